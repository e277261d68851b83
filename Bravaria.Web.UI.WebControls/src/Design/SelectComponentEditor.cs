using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Bravaria.Web.UI.WebControls.Design
{
	/// <summary>
	/// Edits the Sql of a SelectControl in SelectStringEditorForm. Returns true only when the dialog
	/// closes with OK and the Sql changed.
	/// </summary>
	public class SelectComponentEditor : WindowsFormsComponentEditor
	{
		public override bool EditComponent(ITypeDescriptorContext context, object component, IWin32Window owner)
		{
			SelectControl select = component as SelectControl;
			if (select == null)
			{
				throw new ArgumentException("组件必须为SelectControl控件", "component");
			}

			using (SelectStringEditorForm dlg = new SelectStringEditorForm())
			{
				dlg.Value = select.Sql;
				if (dlg.ShowDialog(owner) != DialogResult.OK || dlg.Value == select.Sql)
					return false;

				// Set through the descriptor, so a designer host hears of the change.
				TypeDescriptor.GetProperties(select)["Sql"].SetValue(select, dlg.Value);
				return true;
			}
		}
	}
}
