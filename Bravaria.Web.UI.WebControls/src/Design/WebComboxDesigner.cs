/*
 * Design-time support for WebCombox: it renders a static HTML mock-up of the box and adds two
 * designer verbs that open editor dialogs. Initialize rejects any other component type, so
 * GetDesignTimeHtml can cast Component without a check. The verb collection is built on the first
 * request and then cached, so later calls return the same object.
 */
using System;
using System.Drawing;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;

namespace Bravaria.Web.UI.WebControls.Design
{
	public class WebComboxDesigner : ControlDesigner
	{
		public override string GetDesignTimeHtml()
		{
			WebCombox comboxControl=(WebCombox)this.Component;
			TextBox t=null;
			// The last TextBox among the children supplies the displayed text. If there is none,
			// an empty TextBox is used so the mock-up still renders.
			foreach(Control c in comboxControl.Controls)
			{
				if(c is TextBox)
					t=c as TextBox;
			}

			if(t==null)
			{
				t=new TextBox();
				t.Text="";
			}
				

			string backcolor=System.Drawing.ColorTranslator.ToHtml(comboxControl.BackColor);
			string forecolor=System.Drawing.ColorTranslator.ToHtml(comboxControl.ForeColor);
			StringBuilder sb1=new StringBuilder();
			string format="<div style=' COLOR: {0}; BACKGROUND-COLOR: {1};BORDER-RIGHT: 2px inset; BORDER-TOP: 2px inset; BORDER-LEFT: 2px inset; WIDTH: {2}; BORDER-BOTTOM: 2px inset; HEIGHT: {3}px;' >";
			string width=comboxControl.Width.Value.ToString();
			// The text cell leaves 23px beside it for the 18px button cell. For example, a
			// 150px-wide combo gives a 127px text cell, and a 20px height becomes a 25px outer
			// div.
			double w=(comboxControl.Width.Value)-23;
			double h=(comboxControl.Height.Value)+5;
			sb1.Append(string.Format(format,forecolor,backcolor,width,h.ToString()));  //开始组织格式

			sb1.Append("<table width=100% height=100% border=0 cellpadding=0 cellspacing=0 height=100% ><tr><td width="+w+">");
			string text="  <div  style='Font:13px;PADDING-LEFT: 2px; COLOR: {0}; BACKGROUND-COLOR:{1}; '>{2}</div>";
			text=string.Format(text,forecolor,backcolor,t.Text.Trim()); 
			sb1.Append(text);

			sb1.Append("</td> <td width=18 align=right>");
			// With the Marlett font, this character draws as the drop-down arrow glyph.
			sb1.Append("<div style='BORDER-RIGHT: 2px outset; BORDER-TOP: 2px outset; BACKGROUND: buttonface; FONT: 12px marlett; BORDER-LEFT: 2px outset; WIDTH: 16px; BORDER-BOTTOM: 2px outset; HEIGHT: 100%; TEXT-ALIGN: center' >6</div>");
			sb1.Append("</td></tr></table>");  
			sb1.Append("</div>");
			return sb1.ToString(); 
		}

		public override void Initialize(IComponent component) 
		{
			if(!(component is WebCombox))
			{ 
				throw new ArgumentException("Component must be a WebCombox", "component");
			}
			base.Initialize(component);
		}

		#region ItemCreateVerb
		private DesignerVerbCollection _designerVerbColl = null;

		public override DesignerVerbCollection Verbs
		{
			get 
			{
				if(_designerVerbColl == null) 
				{
					_designerVerbColl = new DesignerVerbCollection();
					_designerVerbColl.Add(new DesignerVerb("属性生成器...", new EventHandler(onComponentEditor)));
					_designerVerbColl.Add(new DesignerVerb("关于Bravaria Asp.net服务器控件...", new EventHandler(onAbout))); 
				}
				return _designerVerbColl;
			}
		}

		/// <summary>
		/// Each handler creates a new editor on every call and passes it the WebCombox being
		/// designed.
		/// </summary>
		void onComponentEditor(object sender, EventArgs e)
		{ 
			WebComboxComponentEditor editor = new WebComboxComponentEditor();
			editor.EditComponent(base.Component);       
		}

		void onAbout(object sender, EventArgs e)
		{ 
			AboutComponentEditor editor = new AboutComponentEditor();
			editor.EditComponent(base.Component);       

		}
		#endregion

	}
}
