using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Windows.Forms.Design;


namespace Bravaria.Web.UI.WebControls.Design
{
	/// <summary>
	/// WebComboxComponentEditor: Demonstrates how to do a basic properties editor
	/// using a Windows.Form property sheet.
	/// </summary>
	public class WebComboxComponentEditor : WindowsFormsComponentEditor
	{
		/// <summary>
		/// Returns true only when the dialog closes with OK. Without a site, the dialog still runs
		/// but no transaction is opened and no change notifications are raised.
		/// </summary>
		public override bool EditComponent(
			System.ComponentModel.ITypeDescriptorContext context,
			object component,
			System.Windows.Forms.IWin32Window owner)
		{
			WebCombox webComb = component as WebCombox;
			if (webComb == null)
			{
				throw new ArgumentException("组件必须为WebCombox控件", "component");
			}			
			
			// Get services to use in dialog
			IServiceProvider provider = webComb.Site;
			IComponentChangeService changeService = null;
			DesignerTransaction transaction = null;
			bool retVal = false;
			
			try 
			{
				// Start the undo/redo transaction and
				// tell the changeService that the control is going to change
				if (provider != null)
				{
					IDesignerHost host =
						(IDesignerHost)provider.GetService(typeof(IDesignerHost));
					// Groups every property change made in the dialog into one undo step.
					transaction = host.CreateTransaction("属性生成期");
					changeService =
						(IComponentChangeService)provider.GetService(
						typeof(IComponentChangeService));
					if (changeService != null) 
					{
						try 
						{
							// onComponentChanging should throw a checkout exception
							// if it can't get a checkout for the file. Or return true
							changeService.OnComponentChanging(webComb, null);
						}
						catch (CheckoutException ce) 
						{
							// A cancelled checkout ends the edit before the dialog opens. The
							// outer finally then cancels the transaction that was already created.
							if (ce == CheckoutException.Canceled) return false;
							throw ce;
						}						
					}
				}

				try 
				{
					WebComboxComponentForm dlg = new WebComboxComponentForm(webComb);

					if (dlg.ShowDialog(owner) == DialogResult.OK) 
					{
						retVal = true;  
					}
					dlg.Dispose();
				}

				finally 
				{
					// Changed is raised only after OK, and it runs before the outer finally
					// commits the transaction.
					if (retVal && changeService != null)
					{
						// inform the designer that the change is complete
						changeService.OnComponentChanged(webComb, null, null, null);
					}
				}
			}
			finally 
			{
				if (transaction != null)
				{
					// Committed only on OK. A closed dialog, a cancel, or an exception from the
					// dialog rolls the transaction back.
					if (retVal)
							transaction.Commit();
					else
							transaction.Cancel();
				}
			}
			return retVal;
		}
	}
}
