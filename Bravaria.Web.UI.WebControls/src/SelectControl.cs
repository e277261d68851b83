/*
 * Builds a lookup field: a text box plus a "::" button that opens SelectPage.aspx in a popup
 * window, with the query, field lists and data-source settings written as attributes on the
 * control's outer tag. Before those attributes are written, fillHidden formats Sql with the
 * Parameters array and joins the Items field names, captions and types into comma lists kept in
 * ViewState. OnPreRender registers a hidden form field named after the lowercased UniqueID plus
 * "_hidden"; on postback LoadPostData splits that field on commas and hands the parts to the Items
 * in order. Items and a parameter collection are saved beside the base ViewState as a three-slot
 * array.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Design;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls; 
using System.Xml;
using Bravaria.Web.UI.WebControls;

namespace Bravaria.Web.UI.WebControls
{
	/// <summary>
	/// Summary description for Select.
	/// </summary>
    [  Designer(typeof(Bravaria.Web.UI.WebControls.Design.SelectDesign)),
	   ValidationProperty("Text"),
	   Editor(typeof(Bravaria.Web.UI.WebControls.Design.SelectComponentEditor),typeof(ComponentEditor)),
	   Editor(typeof(Bravaria.Web.UI.WebControls.Design.AboutComponentEditor),typeof(ComponentEditor)),
	   LicenseProvider(typeof(ExpiringLicenseProvider)),
	   ControlBuilder(typeof(Bravaria.Web.UI.WebControls.Design.SelectControlBuilder)),
	   ParseChildren(true,"Items")   
    ]

    
    

	public class SelectControl : System.Web.UI.WebControls.WebControl, INamingContainer ,IPostBackDataHandler,IPostBackEventHandler 
	{
		//定义控件用
		private System.Web.UI.WebControls.TextBox textbox;
		/// <summary>
		/// Like the popup size, page size, title and connection key below, this is a plain field
		/// rather than ViewState, so the control does not restore it across postbacks and it must
		/// be set on every request.
		/// </summary>
		private bool autoPostBack=false;
		/// <summary>
		/// Values substituted into Sql by fillHidden; replaced by a new array of ParaCount empty
		/// slots whenever ParaCount is set.
		/// </summary>
		private string[] para=new string[0];
		private FieldCollection items;
        private System.Web.UI.HtmlControls.HtmlGenericControl span1;
        /// <summary>
        /// Key object under which TextChanged handlers are stored in the Events list.
        /// </summary>
        private static readonly object EventTextChanged = new object();
		private  int pagewidth=470;
		private   int pageheight=560;
		/// <summary>
		/// Rows per popup page; AddAttributesToRender replaces zero or negative values with 20.
		/// </summary>
		private   int pagesize=25;
		private string title="无标题";
		private string connstring="";

		private ParameterItemCollection _parameters;


		/// <summary>
		/// Setting Height here goes through the overridden setter, which calls EnsureChildControls,
		/// so the child text box is built inside the constructor after Width is already 150 and
		/// gets width 147. The height 17 lies in the accepted 15 to 21 range and is kept.
		/// </summary>
		public SelectControl()
    	{
               
		// 对使用此组件的授权进行验证，如果授权无效则抛出异常
         LicenseManager.Validate(typeof(SelectControl));
		//宽度缺省为150
		this.Width=System.Web.UI.WebControls.Unit.Parse("150");
		
		//初化化隐藏域的值
		hiddenFT="";
		hiddenFC="";
		hiddenFE="";
		hiddenSql="";
		this.Visible=true;
        this.Height=System.Web.UI.WebControls.Unit.Parse("17");
		this.BackColor =System.Drawing.Color.White;
		this.ForeColor =System.Drawing.Color.Black;
        
        
            

		}

		  

      /// <summary>
      /// Rebuilds the children from scratch; ClearChildViewState drops saved child state so it is
      /// not applied to the newly created controls.
      /// </summary>
      protected override void CreateChildControls() {
            Controls.Clear();

            ClearChildViewState(); 
		    
			textbox= new System.Web.UI.WebControls.TextBox();
            span1 = new HtmlGenericControl();
            span1.Attributes["onmousedown"] = "this.style.borderWidth=1;this.style.borderStyle ='outset';";
            span1.Attributes["onmouseup"] = "this.style.borderWidth=2;this.style.borderStyle ='outset';this.style.cursor='hand';";
            span1.Attributes["style"]="BORDER-RIGHT: 2px outset; BORDER-TOP: 2px outset; BACKGROUND: buttonface; FONT: 12px  ; BORDER-LEFT: 2px outset; BORDER-BOTTOM: 2px outset; HEIGHT: 100%; TEXT-ALIGN: center;width:18px;Cursor:hand;";
            span1.InnerText = "::";

			// A fixed ID is enough because INamingContainer prefixes it with this control's
			// UniqueID, so several of these controls on one page do not clash.
			textbox .ID="textbox";

			double widTextBox=0;
			// The text box is 3 narrower than the control, e.g. 150 gives 147; widths of 3 or less
			// leave its width unset. Only the numeric Value is used, so Unit.Parse reads the
			// result as pixels whatever the original unit.
			if (this.Width.Value >3)
			{
				widTextBox=this.Width.Value - 3;
				textbox.Width=System.Web.UI.WebControls.Unit.Parse((widTextBox).ToString());
			}

            // The text box's own change event is forwarded as this control's TextChanged.
            textbox.TextChanged+=new EventHandler(TextBoxTextChanged);
            
			this.Controls.Add(textbox);
            this.Controls.Add(span1);

     
    }

    /// <summary>
    /// Renders an outer span with class ALLSTYLE, defined by the style block from OnPreRender,
    /// holding a one-row table with the text box in the left cell and the button span in the right.
    /// Colours and font are copied to the text box here, at render time, so values changed after
    /// CreateChildControls still reach it.
    /// </summary>
    protected override void RenderContents(HtmlTextWriter writer)
        {
            writer.AddAttribute(HtmlTextWriterAttribute.Class, "ALLSTYLE");
            string wid = Width.ToString().Trim();
            writer.AddAttribute(HtmlTextWriterAttribute.Style, " width:" + wid);
            writer.RenderBeginTag(HtmlTextWriterTag.Span);
			  writer.AddAttribute(HtmlTextWriterAttribute.Style, " width:100%;height:100%");
			writer.AddAttribute(HtmlTextWriterAttribute.Cellpadding, "0");
            writer.AddAttribute(HtmlTextWriterAttribute.Cellspacing, "0");
			writer.AddAttribute(HtmlTextWriterAttribute.Border, "0");
            writer.RenderBeginTag(HtmlTextWriterTag.Table);
            writer.RenderBeginTag(HtmlTextWriterTag.Tr);
            writer.RenderBeginTag(HtmlTextWriterTag.Td);
			textbox.BorderStyle=System.Web.UI.WebControls.BorderStyle.None;
			//调整TextBox的高度
			double hi=0;
			// The text box is 1 shorter than the control, e.g. the default 17 gives 16; heights of
			// 1 or less leave it unset.
			if (this.Height.Value >1)
			{
				hi=this.Height.Value-1;
				textbox.Height=System.Web.UI.WebControls.Unit.Parse((hi).ToString());
			}
			textbox.BackColor=this.BackColor;
			textbox.ForeColor=this.ForeColor;
			textbox.Font.Size=this.Font.Size;
			textbox.Font.Italic=this.Font.Italic;
			textbox.Font.Bold=this.Font.Bold;
			textbox.Font.Name=this.Font.Name;
			textbox.Font.Names=this.Font.Names;
			textbox.Font.Overline=this.Font.Overline;
			textbox.Font.Strikeout=this.Font.Strikeout;
			textbox.Font.Underline=this.Font.Underline;
            textbox.RenderControl(writer);
            writer.RenderEndTag();
            writer.AddAttribute(HtmlTextWriterAttribute.Align, "right");
            writer.AddAttribute(HtmlTextWriterAttribute.Wrap, "this.style.cursor='hand';");
			writer.RenderBeginTag(HtmlTextWriterTag.Td);  
            span1.RenderControl(writer);
            writer.RenderEndTag();
      
            writer.RenderEndTag();
            writer.RenderEndTag();
            writer.RenderEndTag();
 
        }
        		
		/// <summary>
        /// Overrides the <see cref='System.Web.UI.Control.Controls'/> property getter to ensure child controls are created.
        /// </summary>
        public override ControlCollection Controls {
            get {
                EnsureChildControls();
                return base.Controls;
            }
        }







		/// <summary>
		/// RegisterRequiresPostBack makes the page call LoadPostData on the next postback even
		/// though no posted field is named after this control's UniqueID.
		/// </summary>
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);
		  
			//调用Page的客户端回发方法
			this.Page.RegisterRequiresPostBack(this);
			// Widths below 15 are raised to 15 before the outer tag is rendered.
			if (this.Width.Value < 15)
        {
             this.Width =System.Web.UI.WebControls.Unit.Parse("15");
        } 
		    
		//注册回发隐藏域
		this.Page.RegisterHiddenField(UniqueID.ToLower() +"_hidden",hiddenFieldValue);
		       
		//注册客户端样式
		string sb ="<STYLE>\r\n\t\t\t.ALLSTYLE {\r\n\t                    BORDER-RIGHT: 2px inset; BORDER-TOP: 2px inset; BORDER-LEFT: 2px inset; WIDTH: 16px;BORDER-BOTTOM: 2px inset; HEIGHT: 100%\r\n}\r\n\t\t    \r\n\r\n\t\t\t</STYLE>";
		// The fixed key selectStyle keeps the style block to one copy per page.
		this.Page.RegisterClientScriptBlock("selectStyle",sb);        
	   }	
	   
	   
	   private void TextBoxTextChanged (object source,EventArgs e)
		{
			OnTextChanged(EventArgs.Empty);
		}

      /// <summary>
      /// Invokes the registered TextChanged handlers; with none registered nothing happens.
      /// </summary>
      protected void OnTextChanged(EventArgs e) {
            EventHandler textChangedHandler = (EventHandler)Events[EventTextChanged];
            if (textChangedHandler!= null) textChangedHandler(this, e);
        }
	
        /// <summary>
        /// <para>Occurs when the <see cref='System.Web.UI.WebControls.TextBox.Text'/> property changes.</para>
        /// </summary>
        [Category("Change"), Description("TextChanged事件委托。当Text值变化时触发。")]
        public event EventHandler TextChanged {
            add {
                Events.AddHandler(EventTextChanged, value);
            }
            remove {
                Events.RemoveHandler(EventTextChanged, value);
            }
        }

		[Category("Appearance"),
		DefaultValue(0),
		Description("设置输入框的列数。" )			
		]        
		public int Columns {
    		// Reads and writes go straight to the child text box, creating it first if needed.
    		get {
    		    EnsureChildControls();
              return textbox.Columns;
    		}
    		set {
            EnsureChildControls();
    		    textbox.Columns = value;
    		}
      }
	/// <summary>
	/// Heights outside 15 to 21 are replaced by 16 both when stored and when read, e.g. setting 30
	/// stores 16. Only Unit.Value is compared, so the unit type is ignored.
	/// </summary>
	[NotifyParentProperty(true)
	  ]				
		public override System.Web.UI.WebControls.Unit Height {
			get {
				EnsureChildControls();
				if ((base.Height.Value >= 15)&&(base.Height.Value <=21))
				{
					return base.Height;

				}            
				else
				{  
					return System.Web.UI.WebControls.Unit.Parse("16");
				}
    	    }
			set {
				EnsureChildControls();
				if ((value.Value >= 15)&&(value.Value <=21))
				{
					 base.Height=value;

				}            
				else
				{
					base.Height=System.Web.UI.WebControls.Unit.Parse("16");
				}
			}
		}

	/// <summary>
	/// 返回文本的字符串
	/// </summary>
	[ Category("自定义属性"),
	  Description("返回文本的字符串" ),
      DefaultValue(""),
     Bindable(true)
	 ]				     
		public string Text {
			// Reads trim the text box value while writes store it unchanged, so " a " reads back
			// as "a".
			get {
				EnsureChildControls();
				return textbox.Text.Trim();
			}
			set {
				EnsureChildControls();
				textbox.Text=value;
			}
    		
		}
	/// <summary>
	/// 弹出查询页面Title标题
	/// </summary>
	[ Category("自定义属性"),
	  Description("弹出查询页面标题" ),
       DefaultValue("")
	  ]				     
		public string Title {
			get {
				EnsureChildControls();
				return title;
			}
			set {
				EnsureChildControls();
				title=value;
			}
    		
		}


    /// <summary>
    /// 获取或设置控件值发生变化时是否引起表单自动回传。
    /// </summary>
    [Description("设置控件值发生变化时是否引起表单自动回传。."), Category("Behavior"), DefaultValue(false)]
    public bool AutoPostBack {
        get {
    	    EnsureChildControls();
            return autoPostBack;
        }
        set {
    	    EnsureChildControls();
            autoPostBack = value;
        }
    }



		[Category("自定义属性"),
		DefaultValue(""),
		Description("设置显示的字段名称" ),			
		 Bindable(true)
		]        
		public string DisplayField {
			// As with the other ViewState-backed strings below, a missing entry reads as an empty
			// string.
			get {
    			object s = ViewState["DisplayField"];
						if (s == null) return "";
						return (string)ViewState["DisplayField"];
			}
			set {
				ViewState["DisplayField"] = value;
			}
		}




		[
		 Browsable(false)
		]	
		 public string [] Parameters {
			// Returns the live array, so callers fill parameters by assigning its elements. It is
			// replaced only by the ParaCount setter, and restoring ParaCount from ViewState does
			// not run that setter, so after a postback the array keeps its initial length of 0
			// unless ParaCount is set again.
			get {
				if (para==null)
					return new string[0];
				return para;
			}
       
		}


		[DefaultValue(""),
		Description("设置隐藏域的值" ),
		Browsable(false),		
		Bindable(true)		
		]        
		public string hiddenFieldValue {
			// Holds the raw comma-joined string from the posted hidden field; OnPreRender writes
			// it back as that field's value.
			get {
    			object s = ViewState["hiddenFieldValue"];
						if (s == null) return "";
						return (string)ViewState["hiddenFieldValue"];
			}
			set {
				ViewState["hiddenFieldValue"] = value;
			}
		}


		[DefaultValue(""),
		Description("sql" ),			
		 Bindable(true),
		 Browsable(false)
		]        
		public string hiddenSql {
			// This and hiddenFC, hiddenFE and hiddenFT are overwritten by fillHidden on every
			// render where Sql is not blank.
			get {
    			object s = ViewState["hiddenSql"];
						if (s == null) return "";
						return (string)ViewState["hiddenSql"];
			}
			set {
				ViewState["hiddenSql"] = value;
			}
		}

		[DefaultValue(""),
		Description("Fc" ),			
		 Bindable(true),
		 Browsable(false)
		]        
		public string hiddenFC {
			get {
				object s = ViewState["hiddenFC"];
				if (s == null)
					return "";
				return (string)ViewState["hiddenFC"];
			}
			set {
				ViewState["hiddenFC"] = value;
			}
		}


		[DefaultValue(""),
		Description("FE" ),			
		 Bindable(true),
		 Browsable(false)
		]        
		public string hiddenFE {
			get {
    			object s = ViewState["hiddenFE"];
						if (s == null) return "";
						return (string)ViewState["hiddenFE"];
			}
			set {
				ViewState["hiddenFE"] = value;
			}
		}


		[DefaultValue(""),
		Description("hiddenFT" ),			
		 Bindable(true),
		 Browsable(false)
		]        
		public string hiddenFT {
			get {
    			object s = ViewState["hiddenFT"];
						if (s == null) return "";
						return (string)ViewState["hiddenFT"];
			}
			set {
				ViewState["hiddenFT"] = value;
			}
		}


		[Category("自定义属性"),
		DefaultValue(""),
		Description("查询sql语句" ),			
		 Bindable(true),
		 Editor(typeof(Bravaria.Web.UI.WebControls.Design.SelectStringEditor),typeof(UITypeEditor))		
		]        
		public string Sql {
			get {
    			object s = ViewState["Sql"];
						if (s == null) return "";
						return (string)ViewState["Sql"];
			}
			set {
				ViewState["Sql"] = value;
			}
		}

        [Category("自定义属性"),
		DefaultValue(0),
		Description("设定参数个数" )			
		]        
		public int ParaCount {
			get {
    			
    			object s = ViewState["ParaCount"];
				if (s == null) return 0;
            	return (int)ViewState["ParaCount"];
			}
			set {
				// The new array discards parameter values set earlier, so ParaCount must be set
				// before Parameters is filled. A negative count throws OverflowException after the
				// ViewState entry has already been written.
				ViewState["ParaCount"] = value;
				para=new string [value];
			}
    		
		}

        	
        [Category("自定义属性"),
		Description("弹出窗口宽度" )			
		]        
		public   int PageWidth {
				get { return pagewidth; }
				set { pagewidth=value; }
				}

		[Category("自定义属性"),
		 Description("弹出窗口高度" )			
		 ]        
		 public   int PageHeight {
			 get { return pageheight; }
			 set { pageheight=value; }
		 }

		 


		[DefaultValue(DataSourceType.SqlServer),
		 Description("查询数据源" ),			
		  Bindable(true) 
		 ]        
		 public   DataSourceType SelDataSourceType {
		    get {
    			object s = ViewState["SelDataSourceType"];
				// A missing entry defaults to SqlServer.
				if (s == null) return DataSourceType.SqlServer;
            	return (DataSourceType)ViewState["SelDataSourceType"];
			}

			set { ViewState["SelDataSourceType"] = value; }
		 }
		 
		[Description("查询数据源" ),			
		Browsable(false)
		]  
        public  string strSourceType
		{
			// The enum member name, e.g. Oracle.
			get { return SelDataSourceType.ToString(); }
		}
		
		[Category("自定义属性"),
		 Description("连接字符串key值" )
		]        
		 public   string ConnString {
		 	
			 get { return connstring; }
			 set { connstring=value; }
		 }
		  
		[Description("弹出页面单页显示的项目数" )			
		]      	
		 public   int PageSize 
		 {
			 get { return pagesize; }
			 set { pagesize=value; }
		 }


		[
		NotifyParentProperty(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		PersistenceMode(PersistenceMode.InnerDefaultProperty),
		Category("Behavior"),
		Description("字段属性集合。")]   
				public FieldCollection Items {
				// Created on first access; while view state is being tracked the collection starts
				// tracking too, so later changes are saved.
				get {
					if (items == null) {
						items = new FieldCollection();
					}
					if (IsTrackingViewState) {
						items.TrackViewState();
					}
					return items;
				}
			}
			
			
			
        /// <summary>
        /// Expects the three-slot array built by SaveViewState: base state, Items state and
        /// parameter state; any other length is rejected.
        /// </summary>
        protected override void LoadViewState(object savedState) {
            object baseState = null;
            object[] myState = null;

            if (savedState != null) {
                myState = (object[])savedState;
                if (myState.Length != 3)
                    throw new ArgumentException("Invalid view state");

                baseState = myState[0];
            }

            base.LoadViewState(baseState);

            if (myState != null && myState[1] != null) {
                ((IStateManager)items).LoadViewState(myState[1]);
            }
            if (myState != null && myState[2] != null) {
                ((IStateManager)_parameters).LoadViewState(myState[2]);
            }
        }
        /// <summary>
        /// Empty collections contribute no state, and when all three parts are null the method
        /// returns null so nothing is stored for this control.
        /// </summary>
        protected override object SaveViewState() {
            object baseState = base.SaveViewState();
            object itemsState = null;
            object pState = null;

            if (items != null && items.Count > 0) {
                itemsState = ((IStateManager)items).SaveViewState();
            }
            if (_parameters != null && _parameters.Count > 0) {
                pState = ((IStateManager)_parameters).SaveViewState();
            }
 

            if (baseState != null || itemsState != null || pState != null) {
                object[] myState = new object[3];

                myState[0] = baseState;
                myState[1] = itemsState;
                myState[2] = pState;

                return myState;
            }

            return null;
        }




        /// <summary>
        /// Collections that already exist start tracking alongside the base state; an Items
        /// collection created later starts tracking in its getter.
        /// </summary>
        protected override void TrackViewState() {
            base.TrackViewState();

            if (items != null) ((IStateManager)items).TrackViewState();
            if (_parameters != null)((IStateManager)_parameters).TrackViewState();

        }
        
        



		/// <summary>
		/// Loads Web.config from the application's physical folder and returns the key attribute of
		/// every element inside appSettings, joined by commas; keys A and B give "A,B", and no
		/// entries give an empty string. XmlResolver is null, so external resources referenced by
		/// the file are not fetched.
		/// </summary>
		public string readCon()
		{
            
			string  config=System.IO.Path.Combine(Page.Request.PhysicalApplicationPath,"Web.config");
			XmlDocument doc=new XmlDocument();  
			doc.XmlResolver=null;
			doc.Load(config);
			XmlNodeList nodeList=doc.DocumentElement.ChildNodes;
			string strReturn="";
            foreach(XmlElement elem in nodeList)
                if(elem.Name=="appSettings")
                {
                    XmlNodeList strNodes=elem.ChildNodes;
                    if(strNodes.Count>0)
                        foreach(XmlElement setting in strNodes)
                        {
                            if(strReturn=="")
                                strReturn=setting.Attributes["key"].InnerXml;
                            else
                                strReturn+=","+setting.Attributes["key"].InnerXml;
                        }

                }
			return strReturn;
		}

		/// <summary>
		/// The script is registered under the fixed key 01, so only the first message per request
		/// is emitted.
		/// </summary>
		public void showMessage(string p_strShowMessage)
		{
			
			Page.RegisterStartupScript("01","<script language=javascript> alert('" + p_strShowMessage + "')</script>");
		}



        /// <summary>
        /// WebControl writes these attributes on the outer span before RenderContents runs, so the
        /// button's onclick set here is already in place when span1 renders. With a blank Sql the
        /// button only shows an alert and no query attributes are written.
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
			base.AddAttributesToRender(writer);
			if (Sql.Trim()=="")
				span1.Attributes["onclick"]="javascript: alert('查询sql为空!');";
			else
			{
				// fillHidden must run first so the sql, fc, fe and ft attributes carry the current
				// Sql, Parameters and Items.
				fillHidden();
				writer.AddAttribute("values","");
				writer.AddAttribute("value",Text);
				writer.AddAttribute("displayfield",DisplayField);
				writer.AddAttribute("title",Title);
				writer.AddAttribute("sql",hiddenSql);
				writer.AddAttribute("fc",hiddenFC);
				writer.AddAttribute("fe",hiddenFE);
				writer.AddAttribute("ft",hiddenFT);


				string fun;
				// With AutoPostBack on, postBack holds a postback call aimed at this control;
				// otherwise it holds the literal no.
				if (AutoPostBack)
				{
					writer.AddAttribute("postBack",this.Page.GetPostBackEventReference(this,"this.Value"));
				}
				else
				{
					writer.AddAttribute("postBack","no");
				}

				// The replacement value 20 stays in the field, not just in this URL.
				if (this.PageSize<=0)
					this.PageSize=20;
				string strurl="SelectPage.aspx?pagesize="+this.PageSize.ToString();				
				int i=0;
				this.DisplayField=this.DisplayField.Trim();
				// i ends at the index of the first item whose FieldEn equals the trimmed
				// DisplayField ignoring case, or at Items.Count when none matches. Example: items
				// id and name with DisplayField " Name " give i = 1.
				foreach(FieldItem field in Items)
				{
					if (field.FieldEn.ToLower()==this.DisplayField.ToLower())
						break;
					else
						i++;
				}

				// With defaults the URL starts
				// SelectPage.aspx?pagesize=25&DataSourceType=SqlServer, followed by conid,
				// disindex and connstr taken from UniqueID, the index above and ConnString.
				strurl+="&DataSourceType="+this.SelDataSourceType.ToString();
				strurl+="&conid="+this.UniqueID;
				strurl+="&disindex="+i.ToString();
				strurl+="&connstr="+ConnString;
				fun="javascript:window.open('{0}','{1}','height={2},width={3},left=200;top=150;status=no,toolbar=no,menubar=no,location=no'); ";
				// Fills in the URL, Title as the window name, then PageHeight and PageWidth, 560
				// and 470 by default.
				fun=string.Format(fun,strurl,Title,this.PageHeight.ToString(),this.PageWidth.ToString());

				span1.Attributes["onclick"]=fun;
			}
        }
					
		public void fillHidden()
		{
			string strSql=Sql.Trim();
			// The string array is passed as the format arguments, so {0} takes Parameters[0] and
			// so on; a placeholder past the array's end or an unpaired brace throws
			// FormatException. Example: where a='{0}' with Parameters {"5"} becomes where a='5'.
			strSql=string.Format(strSql,this.Parameters);			
			hiddenSql=strSql;
			string strFE="",strFC="",strFT="";
			int j=0;
			// Builds three parallel comma lists in Items order; items id and name give hiddenFE
			// "id,name", with captions in hiddenFC and lowercased type names in hiddenFT. With no
			// items all three become empty strings.
			foreach(FieldItem field in Items)
			{
				if (j==0)
				{
					strFE+=field.FieldEn;	
					strFC+=field.FieldCn;
					strFT+=field.FieldType.ToString().ToLower();
				}
				else
				{
					strFE+=(","+field.FieldEn);	
					strFC+=(","+field.FieldCn);
					strFT+=(","+field.FieldType.ToString().ToLower());
				}
					j++;
			}
			hiddenFT=strFT;
			hiddenFE=strFE;
			hiddenFC=strFC;
		}						

	#region IPostBackDataHandler 成员

	/// <summary>
	/// Empty, so a true result from LoadPostData raises no event here; TextChanged comes only from
	/// the child text box.
	/// </summary>
	public void RaisePostDataChangedEvent()
	{
	}

	public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
	{
        // The key must match the hidden field name registered in OnPreRender.
        string hidden=postCollection[UniqueID.ToLower()+"_hidden"];
		string[] str= hidden.Split(new char[] { ',' });
		if (str.Length==0)
			return false;

		int i=0;
		// Blank text clears the stored value and leaves every item's FieldValue as it was.
		if (this.Text.Trim()=="")
		{
			hiddenFieldValue="";
			return false;
		}
		else
		{
			hiddenFieldValue=hidden;
		}
		// Values go to items by position; extra values are ignored and items past the last value
		// keep their old FieldValue. Example: "1,abc" with items id, name and age sets id and name
		// only.
		foreach(FieldItem field in Items)
		{
			if (i>=str.Length)
				break;
			field.FieldValue=str[i];
			i++;
		}
		
		return true;
	}

	#endregion

    /// <summary>
    /// Member names are sent to the popup page in the DataSourceType URL parameter.
    /// </summary>
    public enum DataSourceType
    {
        SqlServer,
        Oracle,
        Sybase,
        Access
    }

	#region IPostBackEventHandler 成员

	/// <summary>
	/// Empty, so a postback aimed at this control raises no server event here.
	/// </summary>
	public void RaisePostBackEvent(string eventArgument)
	{
	}

	#endregion
}	



}
