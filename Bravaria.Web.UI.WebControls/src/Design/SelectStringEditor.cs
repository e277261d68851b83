/*
 * Property-grid editor for a string value that opens SelectStringEditorForm as a modal dialog. The
 * current value is loaded into the form, and the edited text is returned only when the dialog ends
 * with OK. A missing context, service provider or editor service leaves the value unchanged.
 */
using System;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.Drawing.Design;

namespace Bravaria.Web.UI.WebControls.Design
{
	/// <summary>
	/// SelectStringEditor
	/// </summary>
	/// 
	
	public class SelectStringEditor : UITypeEditor
	{
		public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider serviceProvider, object value)
		{
			if ((context != null) && (serviceProvider != null))
			{
				IWindowsFormsEditorService editorService = (IWindowsFormsEditorService)serviceProvider.GetService(typeof(IWindowsFormsEditorService));
				if (editorService != null)
				{
					SelectStringEditorForm editorForm = new SelectStringEditorForm();
					editorForm.Value = (String)value;
					DialogResult dr = editorService.ShowDialog(editorForm);
					// Cancel or closing the dialog returns the original value.
					if (dr == DialogResult.OK)
					{
						value = editorForm.Value;
					}
					editorForm.Dispose();
				}
			}

			return value;
		}
		
		public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
		{
			if (context != null)
			{
				return UITypeEditorEditStyle.Modal;
			}

			// Without a context, the base style is used, so no dialog button is offered.
			return base.GetEditStyle(context);
		}

	}
}
