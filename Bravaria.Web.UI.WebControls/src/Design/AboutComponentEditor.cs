using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Bravaria.Web.UI.WebControls.Design
{
	/// <summary>
	/// Shows the name and version of the component's assembly; changes nothing.
	/// </summary>
	public class AboutComponentEditor : WindowsFormsComponentEditor
	{
		public override bool EditComponent(ITypeDescriptorContext context, object component, IWin32Window owner)
		{
			AssemblyName asm = component.GetType().Assembly.GetName();
			MessageBox.Show(owner, asm.Name + " " + asm.Version.ToString(), "关于");
			return false;
		}
	}
}
