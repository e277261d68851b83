/*
 * Builds a drop-down combo box: a text input plus an arrow button, and a hidden data grid rendered
 * to HTML and handed to client script as the pop-up list. The DataSource is bound into PopGrid
 * once, and the grid's markup is cached in view state through Data, so later postbacks reuse that
 * HTML without rebinding. In the grid, rows are coloured alternately from ItemStyle and
 * AlternatingItemStyle, and each gets hover colours and a click script that calls a function in
 * the parent window. The chosen row comes back through a hidden field named after UniqueID, which
 * LoadPostData copies into HiddenValue and SelectItem splits into cells. The three style objects
 * are saved and restored in a fixed four-slot view state array.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace Bravaria.Web.UI.WebControls
{
	/// <summary>
	/// 自定义下拉框控件。
	/// </summary>
	[
		DefaultProperty("DataSource"),
		Designer(typeof(Bravaria.Web.UI.WebControls.Design.WebComboxDesigner)),
		Editor(typeof(Bravaria.Web.UI.WebControls.Design.WebComboxComponentEditor),typeof(System.ComponentModel.ComponentEditor)),
		ControlBuilderAttribute(typeof(Bravaria.Web.UI.WebControls.Design.WebComboxControlBuilder)),
		EditorAttribute(typeof(Bravaria.Web.UI.WebControls.Design.AboutComponentEditor),typeof(System.ComponentModel.ComponentEditor)),
		LicenseProvider(typeof(ExpiringLicenseProvider))
	]
	public class WebCombox: WebControl ,INamingContainer,IPostBackDataHandler
	{
        public enum DataSourceType
        {
            SqlServer,
            Oracle,
            Sybase,
            Access,
        };
        /// <summary>
        /// Child text box that holds the shown text; created in CreateChildControls and then reused
        /// by Text, AutoPostBack and RenderContents.
        /// </summary>
        private TextBox ComboxInput = null;
        //默认为空
        private HtmlGenericControl objArrow;
        private string[] DoubleClick = new  string[0];
        /// <summary>
        /// Backing field for PopGrid, created lazily on first access and never added to Controls,
        /// so it is only rendered by hand in OnPreRender.
        /// </summary>
        private DataGrid dataGrid = null;
        /// <summary>
        /// Not kept in view state, so it must be assigned again on any request where the grid has
        /// to be rebuilt.
        /// </summary>
        private Object dataSource = null;
        /// <summary>
        /// Reused by SelectItem on every read; its cells are replaced only when HiddenValue is
        /// non-empty.
        /// </summary>
        private TableRow selectedRow = new TableRow();
        /// <summary>
        /// These three style objects are created by initStyle and their view state is saved in
        /// slots 1 to 3 by SaveViewState.
        /// </summary>
        private ComboxTableStyle popboxStyle = null;
        private ComboxItemStyle itemStyle = null;
        private ComboxItemStyle alternatingItemStyle = null;
        /// <summary>
        /// TextChanged事件委托。当Text值变化时触发。
        /// </summary>
        private static readonly object EventTextChanged= new object();
        /// <summary>
        /// Handlers are kept in the control's Events list under the static key, and OnTextChanged
        /// raises them.
        /// </summary>
        [Description("TextChanged事件委托。当Text值变化时触发。"),
        Category("Change")]
        public event EventHandler TextChanged
        {
            add{Events.AddHandler(EventTextChanged,value);}
            remove{Events.RemoveHandler(EventTextChanged,value);}
        }
        /// <summary>
        /// Key and event for per-row data binding; PopGrid's own ItemDataBound is forwarded here
        /// through PopGrid_ItemDataBound.
        /// </summary>
        private static readonly object EventItemDataBind = new object();
        [Description("绑定数据事件委"),
        Category("Change")]
        public event DataGridItemEventHandler ItemDataBound
        {
            add{Events.AddHandler(EventItemDataBind,value);}
            remove{Events.RemoveHandler(EventItemDataBind,value);}
        }
        /// <summary>
        /// Runs while bindGrid calls DataBind, before bindGrid applies the row colours, so any
        /// colours a handler sets on e.Item are overwritten afterwards.
        /// </summary>
        protected void OnItemDataBind(DataGridItemEventArgs e)
        {
            DataGridItemEventHandler myEvent = (DataGridItemEventHandler)Events[EventItemDataBind];
            if(myEvent != null)
            {
                myEvent(this,e);
            }
        }
        /// <summary>
        /// Hover colours written into each row's onmouseover script by bindGrid; Navy on White
        /// unless changed.
        /// </summary>
        private Color mouseOverBackColor = Color.Navy;
        private Color mouseOverForeColor = Color.White;
        /// <summary>
        /// The default size, field name and index are set here, and those setters call
        /// EnsureChildControls, so the child controls already exist when the constructor returns.
        /// </summary>
        public WebCombox():base()
        {
            // The license is checked before any state is touched, so a failed check stops
            // construction.
            LicenseManager.Validate(typeof(WebCombox));//验证
            // 17 falls inside the 15 to 21 range that the Height setter accepts, so it is kept as
            // 17px.
            Height=Unit.Parse("17");	
            //高和宽的影响
            Width=Unit.Parse("120");	
            //显示字段
            DataTextField="";
            // Seeds the view state entry, because the index getter casts it straight to int.
            index=0;			
            //初始化样式
            initStyle();
            // These colours are set after initStyle and apply to the outer control; RenderContents
            // copies them to the input box.
            BackColor=Color.White;
            ForeColor=Color.Black;		
        }
        /// <summary>初始化样式</summary>
        public void initStyle()
        {	
            #region 表格样式
            // Pop-up defaults are a 360 by 180 pixel Verdana 8pt table with a 1px solid border,
            // grid lines both ways and no padding or spacing. Calling initStyle again replaces all
            // three style objects and drops any values set on them before.
            popboxStyle = new ComboxTableStyle();
            popboxStyle.Font.Name="Verdana";
            popboxStyle.Font.Size=FontUnit.Point(8);
            popboxStyle.Height=Unit.Pixel(180);
            popboxStyle.Width=Unit.Pixel(360);
            popboxStyle.BorderWidth=Unit.Pixel(1);
            popboxStyle.BorderStyle=BorderStyle.Solid;
            popboxStyle.BorderColor=Color.FromArgb(2023529628);
            popboxStyle.BorderStyle=BorderStyle.Solid;
            popboxStyle.BackColor=Color.Blue;
            popboxStyle.ForeColor=Color.Black;
            popboxStyle.GridLines=GridLines.Both;
            popboxStyle.GridLines=GridLines.Both;
            popboxStyle.CellSpacing=0;
            popboxStyle.CellPadding=0;			
            #endregion
			
            #region 普通行风格样式
            // Style for the rows that bindGrid colours with an even counter, the first row
            // included: 8pt, black on white.
            itemStyle = new ComboxItemStyle();
            //宽度控件的是宽度的百分比
            itemStyle.Font.Size=FontUnit.Parse("8pt");
            itemStyle.BackColor=Color.White;
            itemStyle.ForeColor=Color.Black;
            #endregion
			
            #region 交替行风格
            // Style for rows with an odd counter: 9pt on MistyRose.
            alternatingItemStyle = new ComboxItemStyle();
            //宽度控件的是宽度的百分比
            alternatingItemStyle.Font.Size=FontUnit.Parse("9pt");
            alternatingItemStyle.ForeColor=Color.FromArgb(2017476672);
            alternatingItemStyle.BackColor=Color.MistyRose;
            #endregion

        }
        /// <summary>
        /// 弹出窗口的样式。
        /// </summary>
        [
            Category("样式设定"),
            Description("弹出窗口的样式。."),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            NotifyParentProperty(true),
            PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public virtual ComboxTableStyle PopboxStyle
        {
            // Starts view state tracking on the style when the control is already tracking, so
            // designer or code changes made after that point are saved. ItemStyle and
            // AlternatingItemStyle do the same.
            get
            {
                if (IsTrackingViewState)
                {
                    ((IStateManager) popboxStyle).TrackViewState();
                }
                return popboxStyle;
            }
        }
        /// <summary>
        /// 普通项样式。
        /// </summary>
        [
        Category("样式设定"),
            Description("普通项样式。."),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            NotifyParentProperty(true),
            PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public virtual ComboxItemStyle ItemStyle
        {
            get
            {
                if (IsTrackingViewState)
                {
                    ((IStateManager) itemStyle).TrackViewState();
                }
                return itemStyle;
            }
        }
        /// <summary>
        /// 交替项样式。
        /// </summary>
        [
        Category("样式设定"),
            Description("交替项样式。."),
            DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            NotifyParentProperty(true),
            PersistenceMode(PersistenceMode.InnerProperty)
        ]
        public virtual ComboxItemStyle AlternatingItemStyle
        {
            get
            {
                if (IsTrackingViewState)
                {
                    ((IStateManager) alternatingItemStyle).TrackViewState();
                }
                return alternatingItemStyle;
            }
        }
        /// <summary>
        /// 生成HTML属性
        /// </summary>
        protected override void AddAttributesToRender(HtmlTextWriter writer)
        {
            //生成默认属性
            base.AddAttributesToRender (writer);
            // Emits the pop-up size as plain numbers with no unit, for example popwidth="360" and
            // popheight="180" with the defaults, for the client script to read.
            if(popboxStyle!=null)
            {
                Unit size = popboxStyle.Width;
                if (!size.IsEmpty)
                {
                    writer.AddAttribute("popwidth",size.Value.ToString());
                }
                size = popboxStyle.Height;
                if(!size.IsEmpty)
                {
                    writer.AddAttribute("popheight",size.Value.ToString());
                }
                // When AutoPostBack is on, the attribute carries the page's postback call for this
                // control; otherwise it is empty, so the client script can still find the
                // attribute.
                if(AutoPostBack)
                {
                    writer.AddAttribute("postback",this.Page.GetPostBackEventReference( this, "" ));
                }
                else
                {
                    writer.AddAttribute("postback","");
                }
            }
        }
        /// <summary>
        /// Runs once per instance through EnsureChildControls, which most property accessors call.
        /// Width and colours are read at that moment, and later RenderContents copies colours and
        /// fonts again but not width.
        /// </summary>
        protected override void CreateChildControls()
        {
            // Clearing Controls and child view state lets a rebuild start from empty and not add a
            // second input and arrow.
            Controls.Clear();
            ClearChildViewState();
            // The arrow is a generic element whose CSS class swaps between ARROWSTYLE and
            // ARROWSELECTSTYLE on mouse down and up. Those classes are defined in the style block
            // that OnPreRender registers.
            ComboxInput = new System.Web.UI.WebControls.TextBox();
            objArrow = new HtmlGenericControl();
            objArrow.Attributes["class"]="ARROWSTYLE";
            objArrow.Attributes["onmousedown"]="this.className='ARROWSELECTSTYLE';";
            objArrow.Attributes["onmouseup"]="this.className='ARROWSTYLE';";
            objArrow.InnerText="6";
            // The input's own TextChanged, raised after a postback that changed its text, is
            // forwarded as this control's TextChanged.
            ComboxInput.TextChanged += new System.EventHandler(this.ComboxInput_TextChanged);
            ComboxInput.BackColor=BackColor;
            ComboxInput.ForeColor=ForeColor;
            ComboxInput.Font.Size=Font.Size;
            //如果宽度为空TextBox的宽度会自动缩小
            double inputWidth=0;
            // The input is made 3 units narrower than the control; for example 120 becomes 117,
            // parsed as 117px. Widths of 3 or less leave the input at its natural size.
            if(Width.Value>3)
            {
                inputWidth = Width.Value - 3;
                ComboxInput.Width = System.Web.UI.WebControls.Unit.Parse(inputWidth.ToString());
            }
            // A fixed ID inside this naming container gives each combo box a distinct client ID
            // for its input, which RenderContents passes to popTable.
            ComboxInput.ID = "textBox";
            // The header is hidden, but header items are still created, and PopGrid_ItemCreated
            // reads them to find the display column.
            PopGrid.ShowHeader=false;
            PopGrid.ItemCreated+=new DataGridItemEventHandler(this.PopGrid_ItemCreated);
            PopGrid.Attributes["style"]="border-collapse: collapse;color:Black;background-color:#EEEEEE;font-family;";
            //宽度是全部宽度的控制百分比
            PopGrid.Attributes["width"]="100%";
            // Only the input and the arrow go into Controls; the grid is not added here.
            this.Controls.Add(ComboxInput);
            this.Controls.Add(objArrow);
        }
        /// <summary>
        /// Writes a span with the ALLSTYLE class that holds a borderless one-row table: the input
        /// in the left cell, the arrow in a right-aligned cell.
        /// </summary>
        protected override void RenderContents(HtmlTextWriter output)
        {
            // Width goes into an inline style on the span as well, for example " width:120px".
            output.AddAttribute(HtmlTextWriterAttribute.Class,"ALLSTYLE");
            //由于FireFox不支持属性设置所以只能变通了
            string strWidth = this.Width.ToString().Trim();
            output.AddAttribute(HtmlTextWriterAttribute.Style," width:" + strWidth);
            output.RenderBeginTag(HtmlTextWriterTag.Span);
            output.AddAttribute(HtmlTextWriterAttribute.Style," width:100%;height:100%");
            output.AddAttribute(HtmlTextWriterAttribute.Cellpadding,"0");
            output.AddAttribute(HtmlTextWriterAttribute.Cellspacing,"0");
            output.AddAttribute(HtmlTextWriterAttribute.Border,"0");
            output.RenderBeginTag(HtmlTextWriterTag.Table);
            output.RenderBeginTag(HtmlTextWriterTag.Tr);
            output.RenderBeginTag(HtmlTextWriterTag.Td);
            ComboxInput.BorderStyle=System.Web.UI.WebControls.BorderStyle.None;
            //如果高度为空TextBox的高度会自动缩小
            double inputHeight=0;
            // Height is always 15 to 21 because of the Height getter, so the input gets 1 less: a
            // height of 17 gives "height:16px".
            if(Height.Value>1)
            {
                inputHeight = Height.Value - 1;
            }
            // The input's colours and font are copied from the control on every render, so changes
            // made after child creation still show.
            ComboxInput.Attributes["style"]="height:" + inputHeight.ToString().Trim()+"px";
            ComboxInput.BackColor=BackColor;
            ComboxInput.ForeColor=ForeColor;
            ComboxInput.Font.Size=Font.Size;
            ComboxInput.Font.Italic=Font.Italic;
            ComboxInput.Font.Bold=Font.Bold;
            ComboxInput.Font.Name=Font.Name;
            ComboxInput.Font.Names=Font.Names;			
            ComboxInput.Font.Overline=Font.Overline;
            ComboxInput.Font.Strikeout=Font.Strikeout;
            ComboxInput.Font.Underline=Font.Underline;
            ComboxInput.RenderControl(output);
            output.RenderEndTag();
            output.AddAttribute(HtmlTextWriterAttribute.Align,"right");
            output.AddAttribute(HtmlTextWriterAttribute.Valign,"middle");
            output.RenderBeginTag(HtmlTextWriterTag.Td);
            // The click passes the control element, the input element and index as a string to the
            // client function popTable, which is loaded by the script that OnPreRender registers.
            string strClientClick="javascript:popTable(document.all('{0}'),document.all('{1}'),'{2}');";
            strClientClick = String.Format(strClientClick,this.ClientID,ComboxInput.ClientID,index.ToString());
            objArrow.Attributes["onclick"]=strClientClick;
            objArrow.RenderControl(output);
            output.RenderEndTag();
            output.RenderEndTag();
            output.RenderEndTag();
            output.RenderEndTag();

        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender (e);
            // The grid is bound and rendered only while Data is empty; once its HTML is stored in
            // view state, later requests reuse it and ignore DataSource. Setting Data to empty
            // forces a rebuild.
            if(Data.Trim()=="")
            {
                //初始化表格样式
                PopGrid.Style.Clear();
                // PopGrid is outside the control tree, so the pop-up style is copied onto it
                // property by property before rendering.
                PopGrid.BackColor=popboxStyle.BackColor;
                PopGrid.ForeColor=popboxStyle.ForeColor;
                PopGrid.HorizontalAlign=popboxStyle.HorizontalAlign;
                PopGrid.CssClass=popboxStyle.CssClass;
                PopGrid.BorderStyle=popboxStyle.BorderStyle;
                PopGrid.BorderWidth =popboxStyle.BorderWidth;
                PopGrid.BorderColor =popboxStyle.BorderColor;
                PopGrid.GridLines = popboxStyle.GridLines;
                PopGrid.CellPadding=popboxStyle.CellPadding;
                PopGrid.CellSpacing=popboxStyle.CellSpacing;
                PopGrid.BackImageUrl =popboxStyle.BackImageUrl;
                //字体							
                PopGrid.Font.Size=popboxStyle.Font.Size;
                PopGrid.Font.Italic=popboxStyle.Font.Italic;
                PopGrid.Font.Bold=popboxStyle.Font.Bold;
                PopGrid.Font.Name=popboxStyle.Font.Name;
                PopGrid.Font.Names=popboxStyle.Font.Names;			
                PopGrid.Font.Overline=popboxStyle.Font.Overline;
                PopGrid.Font.Strikeout=popboxStyle.Font.Strikeout;
                PopGrid.Font.Underline=popboxStyle.Font.Underline;
                // bindGrid also runs the ItemCreated handler that sets index, so the onclick
                // written later in RenderContents sees the matched column.
                bindGrid();
                StringWriter mystrw = new StringWriter();
                HtmlTextWriter tw = new HtmlTextWriter(mystrw);
                // The grid is rendered to a string, kept in Data for later requests and written
                // into the control's data attribute for the client script.
                PopGrid.RenderControl(tw);
                String myStr=mystrw.ToString();
                Data=myStr;
                this.Attributes["data"]=myStr;
            }
            string textBoxStyle =@"<STYLE>
			.ALLSTYLE {
	                    BORDER-RIGHT: 2px inset; BORDER-TOP: 2px inset; BORDER-LEFT: 2px inset; WIDTH: 16px;BORDER-BOTTOM: 2px inset; HEIGHT: 100%
}
		  
            .ARROWSTYLETWO{ BORDER-RIGHT: 2px outset; BORDER-TOP: 2px outset; BACKGROUND: buttonface; FONT: 12px marlett; BORDER-LEFT: 2px outset; BORDER-BOTTOM: 2px outset; HEIGHT: 100%;width:16px; TEXT-ALIGN: center}
            .ARROWSELECTSTYLETWO{ BORDER-RIGHT: buttonshadow 1px solid; PADDING-RIGHT: 0px; BORDER-TOP: buttonshadow 1px solid; PADDING-LEFT: 2px; BACKGROUND: buttonface; PADDING-BOTTOM: 0px; FONT: 12px; BORDER-LEFT: buttonshadow 1px solid; WIDTH: 16px; PADDING-TOP: 2px; BORDER-BOTTOM: buttonshadow 1px solid; HEIGHT: 100%; TEXT-ALIGN: center}
  .ARROWSTYLE{ BORDER-RIGHT: 2px outset; BORDER-TOP: 2px outset; BACKGROUND: buttonface; FONT: 12px marlett; BORDER-LEFT: 2px outset; BORDER-BOTTOM: 2px outset; HEIGHT: 100%;width:16px; TEXT-ALIGN: center;Cursor:hand;}            
            .ARROWSELECTSTYLE{ BORDER-RIGHT: buttonshadow 1px solid; PADDING-RIGHT: 0px; BORDER-TOP: buttonshadow 1px solid; PADDING-LEFT: 2px; BACKGROUND: buttonface; PADDING-BOTTOM: 0px; FONT: 12px marlett; BORDER-LEFT: buttonshadow 1px solid; WIDTH: 16px; PADDING-TOP: 2px; BORDER-BOTTOM: buttonshadow 1px solid; HEIGHT: 100%; TEXT-ALIGN: center}
			</STYLE>";
            // The registration keys make the style block and the script include appear once per
            // page, even with several combo boxes on it.
            this.Page.RegisterClientScriptBlock("dkStyle",textBoxStyle);
            //注册回传方法
            this.Page.RegisterRequiresPostBack(this);
            //注册一个隐含域
            this.Page.RegisterHiddenField(this.UniqueID+"_value",HiddenValue);
            // Registering for postback makes LoadPostData run on every postback, because no form
            // field named exactly UniqueID is posted. The hidden field carries the current
            // HiddenValue to the client and back.
            this.Page.RegisterClientScriptBlock("webcombox","<SCRIPT LANGUAGE=\"JScript.Encode\" SRC=\"/aspnet_client/bravaria_client/webcombobox.js\"></SCRIPT>");
        }
        protected override void Render(HtmlTextWriter output)
        {
            if (this.Page != null)
            {
                // Throws unless the control sits inside a server form, which the postback and
                // hidden field need.
                this.Page.VerifyRenderingInServerForm(this);
            }
            base.Render (output);
        }
        /// <summary>
        /// 当Text值改变时详细撰述的回调函数。
        /// </summary>
        private void ComboxInput_TextChanged(object sender, System.EventArgs e)
        {
            // Raises TextChanged with this control as sender and empty arguments, not the inner
            // text box's.
            OnTextChanged(EventArgs.Empty);
        }
        protected void OnTextChanged(EventArgs e)
        {
            EventHandler myEvent=(EventHandler)Events[EventTextChanged];
            if(myEvent!=null)
            {
                myEvent(this,e);
            }
        }
        /// <summary>
        /// On a header item, it stores in index the position of the first cell whose text matches
        /// DataTextField after trimming, ignoring case. For example, with DataTextField "Name" and
        /// header cells "ID" and "Name", index becomes 1; with no match it becomes 0.
        /// </summary>
        private void PopGrid_ItemCreated(object sender, DataGridItemEventArgs e)
        {
            if(e.Item.ItemType==ListItemType.Header)
            {
                int k = 0;
                foreach(TableCell cell in e.Item.Cells)
                {
                    // ToLower is called on DataTextField, so it must not be null; the constructor
                    // sets it to empty.
                    if(this.DataTextField.ToLower().Trim()==cell.Text.ToLower().Trim())
                    {
                        this.index = k;
                        return;
                    }
                    k++;
                }
                this.index = 0;
            }
        }
        private void PopGrid_ItemDataBound(object sender, DataGridItemEventArgs e)
        {
            // Forwards each bound grid item to ItemDataBound subscribers with the grid's own
            // arguments.
            OnItemDataBind(e);
        }
        /// <summary>
        /// 选择的文本
        /// </summary>
        [
        Category("自定义属性"),
            Description("选择的文本"),
            DefaultValue("")
        ]
        public string Text
        {
            get
            {
                // The getter returns the text without surrounding spaces, while the setter stores
                // the value as given.
                this.EnsureChildControls();
                return ComboxInput.Text.Trim();
            }
            set
            {
                this.EnsureChildControls();
                ComboxInput.Text = value;
            }
        }
        /// <summary>
        /// 设置选择显示的字段名称
        /// </summary>
        [
        Category("自定义属性"),
            Description("设置选择显示的字段名称"),
            DefaultValue("")
        ]
        public string DataTextField
        {
            get
            {
                this.EnsureChildControls();
                // Stored in view state, so a value set once survives postbacks.
                return (String)this.ViewState["DataTextField"];
            }
            set
            {
                this.EnsureChildControls();
                this.ViewState["DataTextField"]=value;
            }
        }

        /// <summary>
        /// 选择值
        /// </summary>
        [Browsable(false)]
        public string HiddenValue
        {
            get
            {
                this.EnsureChildControls();
                // Filled from the posted hidden field in LoadPostData and written back to the page
                // in OnPreRender.
                return (String)this.ViewState["HiddenValue"];
            }
            set
            {
                this.EnsureChildControls();
                this.ViewState["HiddenValue"]=value;
            }
        }

        /// <summary>
        /// 设置选择显示的字段名称
        /// </summary>
        [Browsable(false)]
        public int index
        {
            get
            {
                this.EnsureChildControls();
                // Set by PopGrid_ItemCreated; it is the column position that RenderContents passes
                // to popTable.
                return (int)this.ViewState["index"];
            }
            set
            {
                this.EnsureChildControls();
                this.ViewState["index"]=value;
            }
        }
        [NotifyParentProperty(true)]
        public override Unit Height
        {
            get
            {
                this.EnsureChildControls();
                // Values from 15 to 21 are returned as stored; anything else, unset height
                // included, reads as 16px.
                if(base.Height.Value>=15)
                {
                    if(base.Height.Value<=21)
                    {
                        return base.Height;
                    }
                }
                return System.Web.UI.WebControls.Unit.Parse("16");
            }
            set
            {
                this.EnsureChildControls();
                // The setter uses the same range: setting 18 keeps 18, while setting 30 or 10
                // stores 16px.
                if(value.Value>=15)
                {
                    if(value.Value<=21)
                    {
                        base.Height = value;
                        return;
                    }
                }
                base.Height = System.Web.UI.WebControls.Unit.Parse("16");
            }
        }
        /// <summary>
        /// 设置控件值发生变化时是否引起表单自动回传。
        /// </summary>
        [
        Category("Behavior"),
        Description("设置控件值发生变化时是否引起表单自动回传。."),
        DefaultValue(false)
        ]
        public bool AutoPostBack
        {
            get
            {
                this.EnsureChildControls();
                // Delegates to the inner text box, so it also decides whether
                // AddAttributesToRender emits the postback script.
                return ComboxInput.AutoPostBack;
            }
            set
            {
                this.EnsureChildControls();
                ComboxInput.AutoPostBack=value;
            }
        }
        [
        DefaultValue(null),
        Category("Data"),
        Bindable(true),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)
        ]
        public virtual Object DataSource
        {
            get
            {
                return dataSource;
            }
            set
            {
                // Only null, IListSource or IEnumerable values are accepted; any other value is
                // ignored and the earlier source stays.
                if (value == null || value is System.ComponentModel.IListSource || value is IEnumerable)
                {
                    dataSource = value;
                }
            }
        }
        [
        Browsable(false)
        ]
        public DataGrid PopGrid
        {
            get
            {
                // Created on first access, with ItemDataBound wired once here; the ItemCreated
                // handler is attached in CreateChildControls.
                if (dataGrid == null)
                {
                    dataGrid = new DataGrid();
                    dataGrid.ItemDataBound += new DataGridItemEventHandler(PopGrid_ItemDataBound);
                }
                return dataGrid;
            }
        }
        /// <summary>
        /// 获取选择的行
        /// </summary>
        [
        Browsable(false),
        Description("获取选择的行")
        ]
        public TableRow SelectItem
        {
            get
            {
                // HiddenValue is split on commas, one cell per part: "3,Smith,NY" gives three
                // cells. A part that contains a comma itself ends up in two cells.
                if(HiddenValue!=null && HiddenValue!="")
                {
                    string[] strs = HiddenValue.Split(',');
                    TableCell cell = null;
                    // The old cells are cleared before refilling, so repeated reads don't grow the
                    // row. An empty HiddenValue returns the row unchanged.
                    selectedRow.Cells.Clear();
                    for(int i=0; i<strs.Length; i++)
                    {
                        cell = new TableCell();
                        cell.Text = strs[i];
                        selectedRow.Cells.Add(cell);
                    }
                }
                return selectedRow;
            }
        }
         /// <summary>
        /// 获取数据表
        /// </summary>
        [Browsable(false)]
        public string Data
        {
            get
            {
                // Returns an empty string when nothing is stored yet; OnPreRender relies on that
                // to decide whether to build the grid.
                object data = ViewState["Data"];
                if(data==null)
                {
                    return "";
                }
                return (String)this.ViewState["Data"];
            }
            set
            {
                ViewState["Data"]=value;
            }
        }
        /// <summary>
        /// 设置当鼠标移到一行上的背颜色
        /// </summary>
        [
        Category("样式设定"),
        Description("设置当鼠标移到一行上的背颜色")
        ]
        public System.Drawing.Color OnMouseOverBackColor
        {
            get
            {
                return mouseOverBackColor;
            }
            set
            {
                mouseOverBackColor=value;
            }
        }
        /// <summary>
        /// 设置当鼠标移到一行上的前颜色
        /// </summary>
        [
        Category("样式设定"),
        Description("设置当鼠标移到一行上的前颜色")
        ]
        public System.Drawing.Color OnMouseOverForeColor
        {
            get
            {
                return mouseOverForeColor;
            }
            set
            {
                mouseOverForeColor=value;
            }
        }
        /// <summary>
        /// 激活控件所用的保存状态的方法。
        /// </summary>
        protected override void LoadViewState(object savedState)
        {
            object[] state = null;
            // A null saved state means SaveViewState found nothing to store, so the styles keep
            // their initStyle defaults.
            if (savedState == null)
            {
                return;
            }
            state = (object[]) savedState;
            if (state != null)
            {
                // Slot 0 is the base state; slots 1 to 3 go to the pop-up, item and alternating
                // styles, in the same order that SaveViewState writes them.
                base.LoadViewState(state[0]);
            }
            ((IStateManager) PopboxStyle).LoadViewState(state[1]);
            ((IStateManager) ItemStyle).LoadViewState(state[2]);
            ((IStateManager) AlternatingItemStyle).LoadViewState(state[3]);
        }
        /// <summary>
        /// 使用页的持久性框架来储存任何掌控状态。
        /// </summary>
        protected override object SaveViewState()
        {
            // The four slots must stay in step with LoadViewState; reordering either side restores
            // styles into the wrong objects.
            object[] state = new object[4];
            state[0] = base.SaveViewState();
            state[1] = (popboxStyle != null) ? ((IStateManager) popboxStyle).SaveViewState() : null;
            state[2] = (itemStyle != null) ? ((IStateManager) itemStyle).SaveViewState() : null;
            state[3] = (alternatingItemStyle != null) ? ((IStateManager) alternatingItemStyle).SaveViewState() : null;
            // Returns null when all four slots are null, so nothing is written to the page for an
            // unchanged control.
            for (int i = 0; i < state.Length; i++)
            {
                if (state[i] != null)
                {
                    return state;
                }
            }
            return null;
        }
        /// <summary>
        /// 设置激发 StateManaged 对象功能所需的状态管理保存值。
        /// </summary>
        protected override void TrackViewState()
        {
            base.TrackViewState();
            // Tracking on the styles starts together with the control's own, so style changes made
            // after this point are saved.
            if (popboxStyle != null)
            {
                ((IStateManager) popboxStyle).TrackViewState();
            }
            if (itemStyle != null)
            {
                ((IStateManager) itemStyle).TrackViewState();
            }
            if (alternatingItemStyle != null)
            {
                ((IStateManager) alternatingItemStyle).TrackViewState();
            }
        }
        /// <summary>
        /// 根据获取的数据源绑定表格
        /// </summary>
        public void bindGrid()
        {
            // Binds the current DataSource; DataBind raises ItemCreated and ItemDataBound for each
            // item before the loop below adjusts the rows.
            PopGrid.DataSource=DataSource;
            PopGrid.DataBind();
            int k=0;
            foreach(DataGridItem row in PopGrid.Items)
            {
                // ColorTranslator.ToHtml gives a name for known colours and #RRGGBB for others;
                // for example Navy becomes "Navy".
                string backColor=ColorTranslator.ToHtml(OnMouseOverBackColor);
                string foreColor=ColorTranslator.ToHtml(OnMouseOverForeColor);
                string script="this.setAttribute('bg',this.style.backgroundColor,0);this.setAttribute('fg',this.style.color,0);this.style.backgroundColor='{0}';this.style.color='{1}'";
                script=string.Format(script, backColor,foreColor);
                row.Attributes["onmouseOver"]=script;
                row.Attributes["onmouseOut"]="javascript:this.style.backgroundColor=this.getAttribute('bg') ; this.style.color=this.getAttribute('fg') ;";
                //生成选择按钮点击后，设置文本栏的值，设置索引号，设置隐含域的值
                row.Attributes["onclick"]="javascript:window.parent.GetObjData(this);";
                // Rows are counted from 0 over data items only, so the first, third and fifth rows
                // take ItemStyle and the others take AlternatingItemStyle. These values replace
                // any row colours set by ItemDataBound handlers.
                if (k % 2 == 0)
                {
                    row.BackColor = ItemStyle.BackColor;
                    row.ForeColor = ItemStyle.ForeColor;
                    row.HorizontalAlign = ItemStyle.HorizontalAlign;
                    row.Height = ItemStyle.Height;
                    row.CssClass = ItemStyle.CssClass;
                    row.BorderStyle = ItemStyle.BorderStyle;
                    row.BorderWidth = ItemStyle.BorderWidth;
                    row.BorderColor = ItemStyle.BorderColor;
                    row.VerticalAlign = ItemStyle.VerticalAlign;
                    //落单行宽度
                    row.Width = ItemStyle.Width;
                    //字体							
                    row.Font.Size=ItemStyle.Font.Size;
                    row.Font.Italic=ItemStyle.Font.Italic;
                    row.Font.Bold=ItemStyle.Font.Bold;
                    row.Font.Name=ItemStyle.Font.Name;
                    row.Font.Names=ItemStyle.Font.Names;
                    row.Font.Overline=ItemStyle.Font.Overline;
                    row.Font.Strikeout=ItemStyle.Font.Strikeout;
                    row.Font.Underline=ItemStyle.Font.Underline;

                }
                else
                {
                    row.BackColor = AlternatingItemStyle.BackColor;
                    row.ForeColor = AlternatingItemStyle.ForeColor;
                    row.HorizontalAlign = AlternatingItemStyle.HorizontalAlign;
                    row.Height = AlternatingItemStyle.Height;
                    row.CssClass = AlternatingItemStyle.CssClass;
                    row.BorderStyle = AlternatingItemStyle.BorderStyle;
                    row.BorderWidth = AlternatingItemStyle.BorderWidth;
                    row.BorderColor = AlternatingItemStyle.BorderColor;
                    row.VerticalAlign = AlternatingItemStyle.VerticalAlign;
                    //落单行宽度
                    row.Width = AlternatingItemStyle.Width;
                    //字体							
                    row.Font.Size=AlternatingItemStyle.Font.Size;
                    row.Font.Italic=AlternatingItemStyle.Font.Italic;
                    row.Font.Bold=AlternatingItemStyle.Font.Bold;
                    row.Font.Name=AlternatingItemStyle.Font.Name;
                    row.Font.Names=AlternatingItemStyle.Font.Names;
                    row.Font.Overline=AlternatingItemStyle.Font.Overline;
                    row.Font.Strikeout=AlternatingItemStyle.Font.Strikeout;
                    row.Font.Underline=AlternatingItemStyle.Font.Underline;
                }

                k++;
            }
        }
        /// <summary>
        /// 转化64base的字符
        /// </summary>
        /// <param name="strSource"></param>
        /// <returns></returns>
        public string toBase64(string strSource)
        {
            // Each character becomes one byte before encoding; for example "AB" gives bytes 65 and
            // 66 and returns "QUI=". Convert.ToByte throws OverflowException for any character
            // above 255.
            char[] szSource = strSource.ToCharArray();
            byte[] buffer = new byte[szSource.Length];
            for (int i=0; i<szSource.Length; i++)
            {
                // Convert.ToByte takes the character's code directly, so no text encoding is
                // applied.
                buffer[i] = Convert.ToByte(szSource[i]);
            }
            return Convert.ToBase64String(buffer);
        }

        /// <summary>
        /// 重写源
        /// </summary>
        /// <param name="strBase64"></param>
        /// <returns></returns>
        public string getSource(string strBase64)
        {
            // Reverses toBase64 by mapping each decoded byte to the character with the same code;
            // "QUI=" returns "AB". A malformed string makes Convert.FromBase64String throw
            // FormatException.
            byte[] bytes = Convert.FromBase64String(strBase64);
            char[] chars = new char[bytes.Length];
            for (int i=0; i<chars.Length; i++)
            {
                chars[i] = Convert.ToChar(bytes[i]);
            }
            string text = "";
            // The text is built by joining the characters one at a time.
            for(int i=0; i<chars.Length; i++)
            {
                text += chars[i].ToString();
            }
            return text;
        }
        /// <summary>
        /// 回传的数据绑定
        /// </summary>
        public void RaisePostDataChangedEvent()
        {
        }
        /// <summary>
        /// 回传的数据绑定2 
        /// </summary>
        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            // Reads the hidden field registered in OnPreRender under UniqueID plus "_value" and
            // stores it trimmed.
            HiddenValue = postCollection[this.UniqueID+"_value"].Trim();
            // Returning false means the page never calls RaisePostDataChangedEvent for this
            // control; text changes reach TextChanged through the inner text box instead.
            return false ;
        }
        /// <summary>
        /// 回传的数据绑定
        /// </summary>
        public void RaisePostBackEvent(string eventArgument)
        {
        }
	}
}
