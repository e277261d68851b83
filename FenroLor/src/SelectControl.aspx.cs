/*
 * Web Forms page that exercises three library select controls and shows their results in labels.
 * Every load sets two parameters on SelectControl2, a text change in Selectcontrol3 copies its
 * text into Label1, and Button2 lists SelectControl1's item values in Label1.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Bravaria.Web.UI.WebControls;


namespace FenroLor
{
	public class SelectControl : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label2;
		protected Bravaria.Web.UI.WebControls.SelectControl SelectControl1;
		protected Bravaria.Web.UI.WebControls.SelectControl SelectControl2;
		protected Bravaria.Web.UI.WebControls.SelectControl Selectcontrol3;
		protected System.Web.UI.WebControls.Label Label3;
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button Button2;


		/// <summary>
		/// Runs on every request, postbacks included, so the parameters are in place before the
		/// postback change and click handlers run.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			SelectControl2.Parameters[0]="10271";
			SelectControl2.Parameters[1]="2";
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			// InitializeComponent comes before base.OnInit so that every handler, including Load,
			// is attached before the Init phase is raised.
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Button2.Click += new System.EventHandler(this.Button2_Click);
			this.Selectcontrol3.TextChanged += new System.EventHandler(this.Selectcontrol3_TextChanged);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void Selectcontrol3_TextChanged(object sender, System.EventArgs e)
		{
			Label1.Text=Selectcontrol3.Text;
		}

		private void Button2_Click(object sender, System.EventArgs e)
		{
			Label1.Text="";
			// Each value gets a leading comma, so values "a" and "b" give ",a,b"; with no items
			// the label stays empty.
			foreach(FieldItem item in SelectControl1.Items)
				Label1.Text+=","+item.FieldValue;
		}

	}
}
