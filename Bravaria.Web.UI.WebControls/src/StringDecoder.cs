/*
 * Decodes a string by shifting each character down by a key that grows by 1789 per position.
 */
namespace Bravaria.Web.UI.WebControls {
  internal class StringDecoder {
    public static string Decode(string encoded, int key) {
      string by = encoded;
      var o = by.ToCharArray();
      for(int b = 0; b < o.Length; ++b) {
        // Casting to char keeps the low 16 bits, so negative results wrap around; with key 10,
        // char 75 becomes 65 and the next key is 1799.
        o[b] = (char)(o[b] - key);
        key += 1789;
      }
      return new string(o);
    }
  }
}
