/*
 * Web Forms page that binds two library combo controls to the same product query and reports the
 * selected row. On the first request Page_Load gives each combo its own DataSet from getData. As
 * rows bind, the ItemDataBound handlers overwrite the first cell with an image tag. Button1 writes
 * the cell texts of WebCombox1's selected row into Label1.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Configuration;

using Bravaria.Web.UI.WebControls;


namespace FenroLor
{
	public class WebCombox : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.Label Label1;
		protected Bravaria.Web.UI.WebControls.WebCombox WebCombox2;
		protected System.Web.UI.WebControls.Label Label2;
		protected Bravaria.Web.UI.WebControls.WebCombox WebCombox1;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// No data source is assigned here on postbacks.
			if(!this.IsPostBack)
			{
				WebCombox1.DataSource=getData();
				WebCombox2.DataSource=getData();
			}
		}

		/// <summary>
		/// Each call runs a new query and builds a new DataSet, so the first request queries the
		/// products table twice. The connection string comes from the "SelectconnectString" app
		/// setting. Fill opens and closes the connection itself.
		/// </summary>
		public DataSet getData()
		{
			string strSQL="select productid,productname,unitprice  from products";
			string connectionString= ConfigurationSettings.AppSettings["SelectconnectString"];  
			SqlConnection sqlConnection1 = new SqlConnection(connectionString);
			SqlCommand sqlSelectCommand1 = new SqlCommand();
			sqlSelectCommand1.CommandText=strSQL;
			sqlSelectCommand1.Connection=sqlConnection1;

			SqlDataAdapter sqlDataAdapter1 = new SqlDataAdapter();
			sqlDataAdapter1.SelectCommand=sqlSelectCommand1;

			DataSet myDataSet1 = new DataSet();
			sqlDataAdapter1.Fill(myDataSet1);
			return myDataSet1;
		}

		#region Web 窗体设计器生成的代码
		protected override void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.WebCombox1.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.WebCombox1_ItemDataBound);
			this.WebCombox2.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.WebCombox2_ItemDataBound);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		private void WebCombox2_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Alternating rows show the OPEN image, and every other item type shows the UPDATE
			// image, which replaces the bound text.
			if(e.Item.ItemType == ListItemType.AlternatingItem ) 
				e.Item.Cells[0].Text="<img src=img/OPEN.BMP>";
			else
				e.Item.Cells[0].Text="<img src=img/UPDATE.bmp>";
			 
		}

		private void Button1_Click(object sender, System.EventArgs e)
		{
			Label1.Text="";
			// Each cell is trimmed and prefixed with a comma, so cells "1" and " Tea " give
			// ",1,Tea".
			foreach(TableCell item in WebCombox1.SelectItem.Cells)
				Label1.Text+=","+item.Text.Trim();
		}

		private void WebCombox1_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			// Unlike WebCombox2, every bound item gets the same image.
			e.Item.Cells[0].Text="<img src=img/UPDATE.bmp>";
		}
	}
}
