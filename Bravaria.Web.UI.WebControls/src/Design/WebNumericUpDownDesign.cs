/*
 * A class with only an empty constructor; it holds no state and does nothing when created.
 */
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Web.UI;
using System.ComponentModel.Design;

namespace Bravaria.Web.UI.WebControls.Design
{
    public class WebNumericUpDownDesign
    {
        public WebNumericUpDownDesign()
        {
        }
    }
}
