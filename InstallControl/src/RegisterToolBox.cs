/*
 * Shows a small borderless, topmost status window, centered on screen and hidden from the taskbar,
 * that displays a fixed message; DBINSTALL.Install shows it before toolbox registration and closes
 * it afterwards.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace InstallControl
{
	/// <summary>
	/// RegisterToolBox 的摘要说明。
	/// </summary>
	public class RegisterToolBox : System.Windows.Forms.Form
	{
		/// <summary>
		/// The form's only control is this text box; it is read-only and uses the form's background
		/// colour, so it reads like a plain label.
		/// </summary>
		private System.Windows.Forms.TextBox textBox1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public RegisterToolBox()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(8)), ((System.Byte)(36)), ((System.Byte)(107)));
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.textBox1.ForeColor = System.Drawing.Color.WhiteSmoke;
			this.textBox1.Location = new System.Drawing.Point(24, 8);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(208, 16);
			this.textBox1.TabIndex = 1;
			this.textBox1.Text = "正在注册控件到工具箱...";
			// 
			// RegisterToolBox
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(8)), ((System.Byte)(36)), ((System.Byte)(107)));
			this.ClientSize = new System.Drawing.Size(248, 32);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RegisterToolBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "RegisterToolBox";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
		#endregion
	}
}
