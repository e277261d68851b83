/*
 * Declares a public WebNumericUpDown class that has no fields or members beyond an empty
 * parameterless constructor.
 */
namespace Bravaria.Web.UI.WebControls
{
    using System.CodeDom;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Data.OracleClient;
    using System.Drawing.Design;
    using System.Runtime.CompilerServices;
    using System.Security;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.Design;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;

    public class WebNumericUpDown
    {
        /// <summary>
        /// Sets no state, so a new instance has nothing that needs setting up before use.
        /// </summary>
        public WebNumericUpDown()
        {
        }
    }
}
