/*
 * Dialog with a multiline text box and OK/Cancel buttons that set its DialogResult;
 * SelectStringEditor reads Value after it closes. A hidden button shows a connection string from
 * the application settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Data.OracleClient;
using System.Data.SqlClient;

namespace Bravaria.Web.UI.WebControls.Design
{
	/// <summary>
	/// SelectStringEditorForm 的摘要说明。
	/// </summary>
	public class SelectStringEditorForm : Form
	{ 
		System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button btnCheckSql;
		public SelectStringEditorForm()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// Passes straight through to the text box, so setting it before ShowDialog fills the
		/// editor.
		/// </summary>
		public string Value
		{
			get{return this.textBox1.Text;}
			set{this.textBox1.Text = value;}
		}


		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 初始化积器支持 - 不要使用代码编辑器
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.btnCheckSql = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.AcceptsReturn = true;
			this.textBox1.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.textBox1.Location = new System.Drawing.Point(9, 8);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.textBox1.Size = new System.Drawing.Size(372, 179);
			this.textBox1.TabIndex = 0;
			this.textBox1.Text = "";
			this.textBox1.WordWrap = false;
			this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
			// 
			// okButton
			// 
			this.okButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.okButton.Location = new System.Drawing.Point(216, 195);
			this.okButton.Name = "okButton";
			this.okButton.Size = new System.Drawing.Size(79, 24);
			this.okButton.TabIndex = 1;
			this.okButton.Text = "确  定";
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.Location = new System.Drawing.Point(304, 195);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(80, 24);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "取  消";
			// 
			// btnCheckSql
			// 
			this.btnCheckSql.Anchor = (System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right);
			this.btnCheckSql.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnCheckSql.Location = new System.Drawing.Point(8, 192);
			this.btnCheckSql.Name = "btnCheckSql";
			this.btnCheckSql.Size = new System.Drawing.Size(79, 24);
			this.btnCheckSql.TabIndex = 3;
			this.btnCheckSql.Text = "测试SQL";
			this.btnCheckSql.Visible = false;
			this.btnCheckSql.Click += new System.EventHandler(this.btnCheckSql_Click);
			// 
			// SelectStringEditorForm
			// 
			this.AcceptButton = this.okButton;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(388, 225);
			this.Controls.Add(this.btnCheckSql);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.textBox1);
			this.Font = new System.Drawing.Font("Tahoma", 8F);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SelectStringEditorForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "编辑器";
			this.ResumeLayout(false);

		}
		#endregion

		private void textBox1_TextChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Because this button's DialogResult is OK, a click also closes the form as accepted.
		/// </summary>
		private void btnCheckSql_Click(object sender, System.EventArgs e)
		{
			MessageBox.Show(System.Configuration.ConfigurationSettings.AppSettings["SelectconnectString"]);
		}
	}
}
