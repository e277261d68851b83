using System.Web.UI;


namespace Bravaria.Web.UI.WebControls.Design
{	
	/// <summary>
	/// Parser builder whose only change is to drop whitespace-only inner text instead of keeping it
	/// as literal child controls.
	/// </summary>
	public class SelectControlBuilder : ControlBuilder
	{

		/// <summary>
		/// SelectControlBuilder.AllowWhitespaceLiterals Method:
		/// 
		/// This method is called by the ASP.net runtime to determine how to handle 
		/// whitespace in the inner text of a control.  This override returns false so 
		/// that the parser does not consider whitespace to be a literal.
		/// </summary>
        
		public override bool AllowWhitespaceLiterals()
		{
			return false;
		}        

	}
}
