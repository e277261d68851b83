/*
 * Runs a query text against SQL Server or Oracle and shows the rows in a DataGrid that can be
 * paged, sorted and filtered. The first request only records the conid value and emits a call to
 * the client function loaddata. A later postback of Button1 reads the query, field lists and
 * settings from text boxes and the query string, stores them in view state and binds the grid.
 * Every bind, page move, sort or filter reruns the query through GetData or BindData and renames
 * the columns to the drpField display names. It then sorts and filters the resulting DataView.
 */
namespace SelectWeb
{
	using System;
	using System.Data.OracleClient;
	using System.Data.SqlClient;
	using System.Configuration;
	using System.ComponentModel;
	using System.Data;
	using System.Drawing;
	using System.Web;
	using System.Web.SessionState;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	public class SelectPage : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label Label1;
		protected System.Web.UI.WebControls.Button btnCancel;
		protected System.Web.UI.WebControls.DropDownList drpField;
		protected System.Web.UI.WebControls.Label Label2;
		protected System.Web.UI.WebControls.LinkButton LF;
		protected System.Web.UI.WebControls.LinkButton LN;
		protected System.Web.UI.WebControls.LinkButton LP;
		protected System.Web.UI.WebControls.LinkButton LL;
		protected System.Web.UI.WebControls.Button btnGo;
		protected System.Web.UI.WebControls.TextBox txtPage;
		protected System.Web.UI.WebControls.Button btnQuery;
		protected System.Web.UI.WebControls.DataGrid DataGrid1;
		protected System.Web.UI.HtmlControls.HtmlInputText txtField;
		protected System.Web.UI.WebControls.TextBox disLable;
		protected System.Web.UI.WebControls.TextBox txtSql;
		protected System.Web.UI.WebControls.TextBox txtFC;
		protected System.Web.UI.WebControls.TextBox txtFE;
		protected System.Web.UI.WebControls.TextBox txtFT;
		protected System.Web.UI.WebControls.Button Button1;
		protected System.Web.UI.WebControls.TextBox txtValue;
		protected System.Web.UI.WebControls.DataGrid drgSelect;

		/// <summary>
		/// Backing field for PageCount; as a plain field it starts at 0 on every request and is not
		/// kept in view state.
		/// </summary>
		private int _PageCount=0;

		
		/// <summary>
		/// On the first GET only conid is saved, and loaddata is called with it lowercased, trimmed
		/// and JavaScript-encoded. On each postback the connection string is looked up in
		/// appSettings under the key named by the connstr query value, so connstr must be present.
		/// The window title is also reset from the title attribute Button1_Click stored on txtPage.
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!IsPostBack)
			{
				PageCount=25;
				
				ConId=Request.QueryString["conid"];
				string js2 = "<script language=javascript>loaddata('{0}'); </script>";
				js2 =string.Format(js2,HttpUtility.JavaScriptStringEncode(ConId.ToLower().Trim()));
				Page.RegisterStartupScript("loaddata",js2);
			}
			else
			{
				ConnString=System.Configuration.ConfigurationSettings.AppSettings[Request.QueryString["connstr"].Trim()];
				string js2 = "<script language=javascript> document.title='" +txtPage.Attributes["title"] +"'; </script>";
				Page.RegisterStartupScript("title",js2);

			}
		}
		

		/// <summary>
		/// strFe, strFc and strFt are parallel comma lists of column names, display names and type
		/// names; strFe sets the count, so the other two need at least as many entries. For each
		/// display name, one attribute holds the next sort direction, starting at asc, and another
		/// under the name plus "1" holds the type used by the filter. For example
		/// "id,nm","Id,Name","int,varchar" gives Id=asc, Id1=int, Name=asc, Name1=varchar.
		/// </summary>
		public void fillDropDown(string strFe,string strFc,string strFt)
		{

			string[] strFie=strFe.Split(',');
			string[] strFch=strFc.Split(',');
			string[] strFty=strFt.Split(',');
			drpField.Items.Clear();
			
			for(int i=0;i<strFie.Length;i++)
			{
				drpField.Items.Add(new ListItem(strFch[i],strFie[i]));
				this.drpField.Attributes.Add(strFch[i],"asc");
				this.drpField.Attributes.Add(strFch[i] + "1",strFty[i]);
			
			}
		}



		/// <summary>
		/// Query text taken from txtSql, kept in view state and rerun on every bind, page move,
		/// sort and filter.
		/// </summary>
		public string strSql
		{
			get
			{
				return (string)ViewState["strSql"];
			}

			set
			{
				ViewState["strSql"]=value;
			}

		}


		/// <summary>
		/// Current DataView sort expression such as "Name desc"; Button1_Click resets it to empty
		/// and sortData sets it.
		/// </summary>
		public string Sort
		{
			get
			{
				return (string)ViewState["Sort"];
			}

			set
			{
				ViewState["Sort"]=value;
			}

		}

		public string DataSourceType
		{
			get
			{
				return (string)ViewState["DataSourceType"];
			}

			set
			{
				ViewState["DataSourceType"]=value;
			}

		}

		/// <summary>
		/// Read through Convert.ToString, so a missing value comes back as an empty string rather
		/// than null.
		/// </summary>
		public string ConId
		{
			get
			{
				return Convert.ToString(ViewState["ConId"]);
			}

			set
			{
				ViewState["ConId"]=value;
			}

		}

		/// <summary>
		/// Set only in Page_Load on postbacks and not persisted, so it is empty during the first
		/// request.
		/// </summary>
		private string _ConnString;

		public string ConnString
		{
			get
			{
				return this._ConnString;
			}

			set
			{
				this._ConnString=value;
			}

		}

		/// <summary>
		/// Renames the first table's columns by position to the drpField display texts, so the
		/// query must return at least as many columns, in the order of the field lists. Later sort
		/// and filter expressions use these new names.
		/// </summary>
		public DataSet changetocn(DataSet ds)
		{
			for(int i=0;i<drpField.Items.Count;i++)
			{
				ds.Tables[0].Columns[i].ColumnName=drpField.Items[i].Text;
			}
			return ds;
		}
		/// <summary>
		/// A non-empty search value routes through btnQuery_Click, so the filter stays applied
		/// while paging; otherwise the query is rebound unfiltered. DataSourceType must already be
		/// set, and a value other than sqlserver or oracle binds nothing.
		/// </summary>
		public void BindData()
		{
			if(txtValue.Text.Trim()!="")
				btnQuery_Click(null,null);
			else
			{
	
			switch(DataSourceType.ToLower())
			{
				case "sqlserver":
					bindGrid(executeSqlServer());
					break;
				case "oracle":
					bindGrid(executeOracle());
					break;
			}

			}
		}

		public DataSet GetData()
		{

			switch(DataSourceType.ToLower())
			{
				case "sqlserver":
					return executeSqlServer();

				case "oracle":
					return executeOracle();
			}
			return null;
		}


		/// <summary>
		/// The data adapter opens and closes the connection itself during Fill. An empty first
		/// table yields null, so bindGrid leaves the grid unchanged.
		/// </summary>
		public DataSet executeSqlServer()
		{
			DataSet ds=new DataSet();
		
			SqlConnection myConnection=new SqlConnection(ConnString);
			SqlCommand sqlCommand=new SqlCommand();
			sqlCommand.CommandText=strSql;
			sqlCommand.Connection=myConnection;
			SqlDataAdapter sqlAdapter=new SqlDataAdapter();
			sqlAdapter.SelectCommand=sqlCommand;
			sqlAdapter.Fill(ds);
			if(ds.Tables[0].Rows.Count==0) return null;
			else return changetocn(ds);
		}

		/// <summary>
		/// Same contract as executeSqlServer: null for no rows, otherwise the renamed data set.
		/// </summary>
		public DataSet executeOracle()
		{
			DataSet ds=new DataSet();

			OracleConnection myConnection=new OracleConnection(ConnString);

			OracleDataAdapter da = new OracleDataAdapter();
			OracleCommand cmdSelect = new OracleCommand();
			// CommandText:    SQL语句或存储过程/包的名字
			cmdSelect.CommandText= strSql;
			// CommandType:    SQL语句或存储过程/包
			cmdSelect.CommandType =System.Data.CommandType.Text;
			// Connection:     本命令使用的数据连接

			cmdSelect.Connection = myConnection;
		
			da.SelectCommand=cmdSelect;
			da.Fill(ds);
			
			if(ds.Tables[0].Rows.Count==0) return null;
			else return changetocn(ds);
		}

		/// <summary>
		/// Reapplying the saved Sort keeps the order chosen in sortData while paging.
		/// </summary>
		public void bindGrid(DataSet ds)
		{
			if (ds==null) return ;
			
			DataView dv=ds.Tables[0].DefaultView;

			if (Sort!="")
				dv.Sort=Sort;

			drgSelect.DataSource=dv;
			drgSelect.DataBind();
		}
		#region Web Form Designer generated code
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: This call is required by the ASP.NET Web Form Designer.
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{    
			this.btnQuery.Click += new System.EventHandler(this.btnQuery_Click);
			this.drgSelect.PageIndexChanged += new System.Web.UI.WebControls.DataGridPageChangedEventHandler(this.drgSelect_PageIndexChanged);
			this.drgSelect.SortCommand += new System.Web.UI.WebControls.DataGridSortCommandEventHandler(this.drgSelect_SortCommand);
			this.drgSelect.ItemDataBound += new System.Web.UI.WebControls.DataGridItemEventHandler(this.drgSelect_ItemDataBound);
			this.Button1.Click += new System.EventHandler(this.Button1_Click);
			this.LF.Click += new System.EventHandler(this.LF_Click);
			this.LN.Click += new System.EventHandler(this.LN_Click);
			this.LP.Click += new System.EventHandler(this.LP_Click);
			this.LL.Click += new System.EventHandler(this.LL_Click);
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			this.Load += new System.EventHandler(this.Page_Load);

		}
		#endregion

		/// <summary>
		/// If binding at the new index throws, the grid falls back to the first page and binds
		/// again.
		/// </summary>
		private void drgSelect_PageIndexChanged(object source, System.Web.UI.WebControls.DataGridPageChangedEventArgs e)
		{
			try
			{
				drgSelect.CurrentPageIndex = e.NewPageIndex;
				BindData();

			}
			catch 
			{
				drgSelect.CurrentPageIndex = 0;
				BindData();
			}
		}

		private void LF_Click(object sender, System.EventArgs e)
		{

			drgSelect.CurrentPageIndex = 0;
			BindData();	
		}

		/// <summary>
		/// Moves forward only while the index is below the last page, so on the last page nothing
		/// rebinds.
		/// </summary>
		private void LN_Click(object sender, System.EventArgs e)
		{

			int intPageCount = drgSelect.PageCount-1;
			if (drgSelect.CurrentPageIndex < intPageCount) 
			{
				drgSelect.CurrentPageIndex = drgSelect.CurrentPageIndex+1;
				BindData();	
			}
		}

		private void LP_Click(object sender, System.EventArgs e)
		{

			// Moves back only from an index above zero and inside the current page count.
			int intPageCount = drgSelect.PageCount;
			if (drgSelect.CurrentPageIndex > 0 && (drgSelect.CurrentPageIndex < intPageCount) ) 
			{
				drgSelect.CurrentPageIndex = drgSelect.CurrentPageIndex-1;
				BindData();	
			}

		}

		/// <summary>
		/// With a PageCount of 4 this sets index 3.
		/// </summary>
		private void LL_Click(object sender, System.EventArgs e)
		{

			drgSelect.CurrentPageIndex = drgSelect.PageCount-1;
			BindData();		
		}

		/// <summary>
		/// Takes a 1-based page number; text that is not all digits counts as 0, and a digit string
		/// too large for int makes int.Parse throw. With 5 pages, entering 9 jumps to the last page
		/// through LL_Click, entering 3 sets index 2, and both 0 and 1 set index 0.
		/// </summary>
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			if(!System.Text.RegularExpressions.Regex.IsMatch(txtPage.Text.Trim(),@"^\d+$"))
				txtPage.Text="0";
			
			int nextPage = int.Parse(txtPage.Text.Trim());
			if(nextPage > drgSelect.PageCount - 1)
				LL_Click(null,null);
			else
			{
				if (nextPage>=1) nextPage--;
				drgSelect.CurrentPageIndex =nextPage;
				BindData();
			}
		}

		/// <summary>
		/// Only data rows get the scripts. On mouse over, the text of the cell at the index held in
		/// txtField is copied into disLable, and the row colors are saved in the bg and fg
		/// attributes before the highlight; mouse out clears disLable and restores them. A click
		/// calls dbclick with the row and the lowercased conid.
		/// </summary>
		private void drgSelect_ItemDataBound(object sender, System.Web.UI.WebControls.DataGridItemEventArgs e)
		{
			if (e.Item.ItemType == ListItemType.Item ||e.Item.ItemType == ListItemType.AlternatingItem)
			{
				string rowcolor=System.Drawing.ColorTranslator.ToHtml(Color.Navy);
				string fontcolor=System.Drawing.ColorTranslator.ToHtml(Color.White);
				string fie=HttpUtility.JavaScriptStringEncode(txtField.Value.Trim());
				string js1="document.all['disLable'].value = this.cells['" +fie +"'].innerText;";
				string js11="document.all['disLable'].value = '';";

			e.Item.Attributes["onmouseOver"]=js1 +" this.setAttribute('bg',this.style.backgroundColor,0); this.setAttribute('fg',this.style.color,0); this.style.backgroundColor='" + rowcolor + "' ; this.style.color='"  + fontcolor + "'" ; 
			e.Item.Attributes["onmouseOut"]=js11 +" this.style.backgroundColor=this.getAttribute('bg') ;  this.style.color=this.getAttribute('fg') ;" ;
			e.Item.Attributes["onclick"]="javascript:dbclick(this,'" + HttpUtility.JavaScriptStringEncode(ConId.ToLower()) + "');" ;

			}
		}

		/// <summary>
		/// Requeries instead of reusing the bound rows, then applies the saved sort and a contains
		/// filter on the column selected in drpField. Quotes are doubled, so O'B on Name gives Name
		/// like '%O''B%'. Columns whose stored type is not varchar are wrapped in Convert to
		/// System.String so LIKE can compare them.
		/// </summary>
		private void btnQuery_Click(object sender, System.EventArgs e)
		{
			DataSet ds=GetData();
			if(ds==null)return;
			DataView dv=ds.Tables[0].DefaultView;

			if(dv.Table.Rows.Count==0) return;

			

			string	strField=drpField.SelectedItem.Text.Trim();
			string TypeField=drpField.Attributes[strField +"1"];
			if (Sort!="")
				dv.Sort=Sort;
			if(txtValue.Text.Trim()!="")
				if(TypeField=="varchar")
					dv.RowFilter=strField +" like '%" + txtValue.Text.Trim().Replace("'","''") +"%'";
				else
				{
					
					strField=string.Format("Convert({0}, 'System.String')",strField);
					dv.RowFilter=strField +" like '%" + txtValue.Text.Trim().Replace("'","''") +"%'";
					
				}

			// DataBind throws when the current page index lies past the filtered page count, so
			// the catch retries from page 0.
			try
			{
				drgSelect.DataSource=dv;
				drgSelect.DataBind();
			}
			catch 
			{
				drgSelect.CurrentPageIndex = 0;
				drgSelect.DataSource=dv;
				drgSelect.DataBind();
			}
			
		}

		/// <summary>
		/// Ignored when the current page shows fewer than two rows. The sort string is the column
		/// name plus the direction stored under that name, for example "Name asc".
		/// </summary>
		private void drgSelect_SortCommand(object source, System.Web.UI.WebControls.DataGridSortCommandEventArgs e)
		{
			if(drgSelect.Items.Count<2) return ;
			
			DataSet ds=GetData();
			string strSort=e.SortExpression +" " + drpField.Attributes[e.SortExpression];
			sortData(ds,strSort,e.SortExpression);
			
		}

		/// <summary>
		/// Saves the sort in view state and flips the stored direction, so the first click on Name
		/// sorts "Name asc" and the next "Name desc". The filter and fallback bind match
		/// btnQuery_Click.
		/// </summary>
		public void sortData(DataSet ds,string strSort,string Field)
		{
			
			DataView dv=ds.Tables[0].DefaultView;
			
			dv.Sort=strSort;
			Sort=strSort;
			if (drpField.Attributes[Field].Trim()=="asc")
				drpField.Attributes[Field]="desc";
			else
				drpField.Attributes[Field]="asc";
			string	strField=drpField.SelectedItem.Text.Trim();
			string TypeField=drpField.Attributes[strField +"1"];
			if(txtValue.Text.Trim()!="")
				if(TypeField=="varchar")
					dv.RowFilter=strField +" like '%" + txtValue.Text.Trim().Replace("'","''") +"%'";
				else
				{
					strField=string.Format("Convert({0}, 'System.String')",strField);
					dv.RowFilter=strField +" like '%" + txtValue.Text.Trim().Replace("'","''") +"%'";
				}

			try
			{
				drgSelect.DataSource=dv;
				drgSelect.DataBind();
			}
			catch 
			{
				drgSelect.CurrentPageIndex = 0;
				drgSelect.DataSource=dv;
				drgSelect.DataBind();
			}
		}

		/// <summary>
		/// Starts a fresh query: clears the sort and reads the query and field lists from their
		/// text boxes. The data source type, conid, page size and display column index come from
		/// the query string before binding; pagesize must parse as an integer.
		/// </summary>
		private void Button1_Click(object sender, System.EventArgs e)
		{

			Sort="";
			btnCancel.Attributes["onclick"] =  " javascript:window.close();";
			strSql=txtSql.Text.Trim();
			DataSourceType=Request.QueryString["DataSourceType"];
			ConId=Request.QueryString["conid"];
			PageCount=int.Parse(Request.QueryString["pagesize"]);
			drgSelect.PageSize=PageCount;
			string fe=txtFE.Text.Trim();
			string fc=txtFC.Text.Trim();
			string ft=txtFT.Text.Trim();

			fillDropDown(fe,fc,ft);
			txtField.Value=Request.QueryString["disindex"]; 
			BindData();
			// The text in txtPage now becomes the window title on later postbacks, and the box is
			// cleared for page numbers.
			txtPage.Attributes.Add("title",txtPage.Text.Trim());
			txtPage.Text="";
		}

		/// <summary>
		/// Holds the grid page size, not the number of pages; drgSelect.PageSize is what carries
		/// the value across postbacks.
		/// </summary>
		public int PageCount
		{
			get
			{
				return this._PageCount;
			}
			set
			{
				this._PageCount=value;
			}
		}

		/// <summary>
		/// Requesting a postback reference makes the page render its __doPostBack script, so client
		/// code can post back even when no control needs it.
		/// </summary>
		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			Page.ClientScript.GetPostBackEventReference(this, "");
		}

	}
}
