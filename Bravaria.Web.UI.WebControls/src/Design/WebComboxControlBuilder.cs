/*
 * Makes the page parser drop whitespace-only literals inside the combo's markup instead of keeping
 * them.
 */
using System.Web.UI;
using System.Web.UI.Design;

namespace Bravaria.Web.UI.WebControls.Design
{
    public class WebComboxControlBuilder :System.Web.UI.ControlBuilder
    {
        public override bool AllowWhitespaceLiterals()
        {
            return false;
        }
    }
}
