/*
 * Design-time support for SelectControl: it draws a static HTML preview of a text box with a
 * drop-down button, using the control's colors, size and child TextBox text. It also adds two
 * designer verbs that open component editors on the same component. Initialize must reject any
 * other component type before the base sets Component, because the preview casts Component to
 * SelectControl. The client file root is worked out once and kept in a static field that all
 * designer instances share.
 */
using System;

using System.Collections;
using System.Configuration;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;

using System.IO;
using System.Reflection;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Bravaria.Web.UI.WebControls.Design
{
	public class SelectDesign : ControlDesigner
	{
		/// <summary>
		/// Shared by every SelectDesign instance, so the first caller's assembly name and version
		/// fix the path for all later calls.
		/// </summary>
		private static string _root;
		private DesignerVerbCollection _verbs = null;

		public string GetClientFilePath( string fileName )
		{
			if (_root == null)
			{
				string webPath = null;
				IDictionary iDic = (IDictionary)
					ConfigurationSettings.GetConfig(
					"system.web/webControls");
				if (iDic != null)
					webPath = (string)iDic["clientScriptsLocation"];
				if (webPath == null)
					webPath = "/aspnet_client/{0}/{1}/";

				if (webPath.IndexOf("{0}") >= 0)
				{
					AssemblyName asm = this.Component.GetType().Assembly.GetName();
					string name = asm.Name.Replace('.', '_').ToLower();
					string ver = asm.Version.ToString().Replace('.', '_');
					webPath = String.Format(webPath, name, ver);
				}

				string inetRoot = Environment.GetFolderPath(Environment.SpecialFolder.System);
				// With a system folder of C:\Windows\System32, the drive root is C:\, so the
				// result becomes C:\inetpub\wwwroot\aspnet_client\...\ plus fileName.
				string drive = Directory.GetDirectoryRoot(inetRoot);
				string mydir =  Path.Combine(drive, "inetpub\\wwwroot");

				_root = mydir + webPath.Replace('/', '\\');
			}

			return _root + fileName;
		}

		public override string GetDesignTimeHtml() 
		{
			//取控件里面的内容
			SelectControl select = (SelectControl)this.Component;
			TextBox txt = select.Controls[0] as TextBox;
			// When there are several TextBox children, the last one found wins.
			foreach (Control o in select.Controls)
			{ 
				if (o is TextBox) 
				{ 
					txt = o as TextBox;
				}
					
			}
			if (txt == null)
			{ 
				txt = new TextBox();
				txt.Text = "";
			}
			string backcolor = ColorTranslator.ToHtml(select.BackColor);
			string forecolor = ColorTranslator.ToHtml(select.ForeColor);
			StringBuilder sb = new StringBuilder();
			double width = select.Width.Value;
			// The text cell leaves room for the 20px button cell plus borders; a width of 150
			// gives a text cell of 127. Unit.Value is written as px whatever its unit type.
			double textWidth = width - 23;
			double height = select.Height.Value+5;
			string strHtml = "<div style=' COLOR: {0}; BACKGROUND-COLOR: {1};" +
				"BORDER-RIGHT: 2px inset; BORDER-TOP: 2px inset; BORDER-LEFT: 2px inset;" + 
				" WIDTH: {2}px; BORDER-BOTTOM: 2px inset; HEIGHT: {3}px;' >";
			strHtml = String.Format(strHtml,forecolor,backcolor, width,height);
			sb.Append(strHtml);
			sb.Append("<table width=100% height=100% border=0 cellpadding=0 " +
				"cellspacing=0 height=100% ><tr><td width=" + textWidth + ">");
			strHtml = "  <div  style='Font:13px;PADDING-LEFT: 2px; COLOR: {0}; BACKGROUND-COLOR:{1}; '>{2}</div>";
			strHtml = String.Format(strHtml, forecolor, backcolor, txt.Text.Trim());
			sb.Append(strHtml); 
			sb.Append("</td> <td width=20 align=right>");
			strHtml = "<div style='BORDER-RIGHT: 2px outset; BORDER-TOP: 2px outset; BACKGROUND: " +
				"buttonface;" +
				" FONT: 12px ; BORDER-LEFT: 2px outset; WIDTH: 20px; BORDER-BOTTOM: 2px outset;" +
				" HEIGHT: 100%; TEXT-ALIGN: center' > ;;</div>";
			sb.Append(strHtml);
			sb.Append("</td></tr></table></div>");
			return sb.ToString();
		}

		public override void Initialize(System.ComponentModel.IComponent component)
		{
			// Runs before base.Initialize so that Component can only ever be a SelectControl.
			if (! (component is SelectControl))
			{
				throw new ArgumentException("Component must be a DatePicker", "component");
			}

			// This also sets the .Component property, if you need access to
			// the control instance
			base.Initialize(component);
		}

		public override DesignerVerbCollection Verbs
		{
			get 
			{
				// Built once per designer instance; the first verb opens the property editor and
				// the second opens the about editor.
				if (this._verbs == null)
				{
					_verbs = new DesignerVerbCollection();
					_verbs.Add(new DesignerVerb("属性生成器...", 
						new EventHandler(DesignerExt_ComponentEditor_Click)));

					_verbs.Add(new DesignerVerb("关于Bravaria Asp.net服务器控件...", 
						new EventHandler(DesignerExt_About_Click)));
				}
				return _verbs;
			}
		}

		void DesignerExt_ComponentEditor_Click(Object sender, EventArgs oe)		
		{
			SelectComponentEditor te = new SelectComponentEditor();
			te.EditComponent(this.Component);
		}

		void DesignerExt_About_Click(Object sender, EventArgs oe)
		{
			AboutComponentEditor te = new AboutComponentEditor();
			te.EditComponent(this.Component);
		}

	}

}
