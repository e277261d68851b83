/*
 * Inherits ControlDesigner unchanged: it adds or overrides no design-time behaviour.
 */
using System.Web.UI.Design;

namespace Bravaria.Web.UI.WebControls.Design
{
	public class ReTextBoxDesigner : ControlDesigner
	{
	}
}
