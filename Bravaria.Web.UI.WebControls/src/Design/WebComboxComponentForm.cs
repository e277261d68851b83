/*
 * Edits three style objects of a WebCombox control in a modal dialog with one tab for each: the
 * popup table style and the normal and alternating item styles. The one-argument constructor reads
 * each style once into its tab's text boxes, combo boxes and font sample box, and from then on
 * those controls hold the edited values. The colour buttons, the font buttons and the checks run
 * on each keystroke or on leaving a box only change the controls, and each colour box previews its
 * value in its own text or background colour. On OK the values are parsed back into the three
 * style objects in the order popup, item, alternating, and each is written to the control through
 * its property descriptor. An exception stops at that section and keeps the dialog open.
 */
using System;

namespace Bravaria.Web.UI.WebControls.Design
{
    /// <summary>
    /// The popup tab has size, cell padding, cell spacing and grid-line fields that the two item
    /// tabs lack, matching the extra members that OK writes to the popup style only.
    /// </summary>
    public class WebComboxComponentForm : System.Windows.Forms.Form
    {
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.GroupBox grpAppearance;
        private System.Windows.Forms.Label lblAppearance;
        private System.Windows.Forms.Label lblForeColor;
        private System.Windows.Forms.Button btnForeColor;
        public System.Windows.Forms.ColorDialog colorDialog;
        private System.Windows.Forms.Button btnBackColor;
        private System.Windows.Forms.Label lblBackColor;
        private System.Windows.Forms.Label lblFont;
        private System.Windows.Forms.Label lblAlign;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.GroupBox grpSize;
        private System.Windows.Forms.Label lblSizeInner;
        private System.Windows.Forms.GroupBox grpSizeInner;
        private System.Windows.Forms.Label lblWidth;
        private System.Windows.Forms.Label lblHeight;
        /// <summary>
        /// The Font of this read-only sample box is the only place the chosen popup font is kept;
        /// OK copies its name, size and style flags into the popup style.
        /// </summary>
        private System.Windows.Forms.TextBox txtFontSample;
        private System.Windows.Forms.TextBox txtWidth;
        private System.Windows.Forms.TextBox txtHeight;
        private System.Windows.Forms.Button btnFont;
        /// <summary>
        /// Shared by the three font buttons. Each button first loads its own tab's sample font into
        /// it, so a choice made on one tab does not carry over to another.
        /// </summary>
        private System.Windows.Forms.FontDialog fontDialog;
        /// <summary>
        /// The fore colour is previewed as this box's text colour, and the colour buttons seed
        /// their dialog from that ForeColor.
        /// </summary>
        private System.Windows.Forms.TextBox txtForeColor;
        /// <summary>
        /// The back colour is previewed as this box's background, which also seeds the colour
        /// dialog for this box.
        /// </summary>
        private System.Windows.Forms.TextBox txtBackColor;
        private System.Windows.Forms.ComboBox cmbAlign;
        private System.Windows.Forms.Label lblBorder;
        private System.Windows.Forms.GroupBox grpBorder;
        private System.Windows.Forms.Label lblBorderInner;
        private System.Windows.Forms.GroupBox grpBorderInner;
        private System.Windows.Forms.Label lblBorderColor;
        private System.Windows.Forms.Label lblBorderWidth;
        /// <summary>
        /// Holds only the unit suffix of the popup border width; OK appends it to the number typed
        /// in txtBorderWidth.
        /// </summary>
        private System.Windows.Forms.ComboBox cmbBorderUnit;
        /// <summary>
        /// Like the back-colour boxes, the border colour is previewed in this box's BackColor.
        /// </summary>
        private System.Windows.Forms.TextBox txtBorderColor;
        private System.Windows.Forms.Button btnBorderColor;
        private System.Windows.Forms.TextBox txtBorderWidth;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ComboBox cmbBorderUnitItem;
        private System.Windows.Forms.TextBox txtBorderWidthItem;
        private System.Windows.Forms.Label lblBorderWidthItem;
        private System.Windows.Forms.Label lblBorderColorItem;
        private System.Windows.Forms.Button btnBorderColorItem;
        private System.Windows.Forms.Label lblBorderItem;
        private System.Windows.Forms.GroupBox grpBorderItem;
        private System.Windows.Forms.Label lblBorderInnerItem;
        private System.Windows.Forms.GroupBox grpBorderInnerItem;
        private System.Windows.Forms.TextBox txtBackColorItem;
        private System.Windows.Forms.TextBox txtForeColorItem;
        private System.Windows.Forms.Button btnFontItem;
        private System.Windows.Forms.ComboBox cmbAlignItem;
        private System.Windows.Forms.Label lblAlignItem;
        /// <summary>
        /// Plays the same role for the normal-item style as txtFontSample does for the popup style.
        /// </summary>
        private System.Windows.Forms.TextBox txtFontSampleItem;
        private System.Windows.Forms.Label lblFontItem;
        private System.Windows.Forms.Label lblBackColorItem;
        private System.Windows.Forms.Button btnBackColorItem;
        private System.Windows.Forms.Button btnForeColorItem;
        private System.Windows.Forms.Label lblForeColorItem;
        private System.Windows.Forms.Label lblAppearanceItem;
        private System.Windows.Forms.GroupBox grpAppearanceItem;
        private System.Windows.Forms.Label lblCellPadding;
        private System.Windows.Forms.Label lblCellSpacing;
        private System.Windows.Forms.TextBox txtCellSpacing;
        private System.Windows.Forms.Label lblGridLines;
        private System.Windows.Forms.ComboBox cmbGridLines;
        private System.Windows.Forms.TextBox txtCellPadding;
        private System.Windows.Forms.TextBox txtBorderColorItem;
        private System.Windows.Forms.ComboBox cmbBorderUnitAlt;
        private System.Windows.Forms.Label lblBorderWidthAlt;
        private System.Windows.Forms.Label lblBorderColorAlt;
        private System.Windows.Forms.Label lblBorderAlt;
        private System.Windows.Forms.GroupBox grpBorderAlt;
        private System.Windows.Forms.Label lblBorderInnerAlt;
        private System.Windows.Forms.GroupBox grpBorderInnerAlt;
        private System.Windows.Forms.Button btnFontAlt;
        private System.Windows.Forms.Label lblAlignAlt;
        private System.Windows.Forms.Label lblFontAlt;
        private System.Windows.Forms.Label lblBackColorAlt;
        private System.Windows.Forms.Button btnBackColorAlt;
        private System.Windows.Forms.Button btnForeColorAlt;
        private System.Windows.Forms.Label lblForeColorAlt;
        private System.Windows.Forms.Label lblAppearanceAlt;
        private System.Windows.Forms.GroupBox grpAppearanceAlt;
        /// <summary>
        /// The tab control the form actually shows; it hosts the three style pages.
        /// </summary>
        private System.Windows.Forms.TabControl tabStyles;
        private System.Windows.Forms.TextBox txtBorderWidthAlt;
        private System.Windows.Forms.Button btnBorderColorAlt;
        private System.Windows.Forms.TextBox txtBorderColorAlt;
        private System.Windows.Forms.TextBox txtBackColorAlt;
        private System.Windows.Forms.ComboBox cmbAlignAlt;
        /// <summary>
        /// Plays the same role for the alternating-item style as txtFontSample does for the popup
        /// style.
        /// </summary>
        private System.Windows.Forms.TextBox txtFontSampleAlt;
        private System.Windows.Forms.TextBox txtForeColorAlt;
        //property
        private WebCombox component = null;
        /// <summary>
        /// Holds whatever the control's PopboxStyle getter returned in the constructor. OK changes
        /// its members and then passes it back through the PopboxStyle property descriptor.
        /// </summary>
        private ComboxTableStyle popboxStyle = null;
        /// <summary>
        /// Filled from ItemStyle in the constructor and written back the same way as popboxStyle.
        /// </summary>
        private ComboxItemStyle itemStyle = null;
        /// <summary>
        /// Filled from AlternatingItemStyle in the constructor and written back the same way as
        /// popboxStyle.
        /// </summary>
        private ComboxItemStyle alternatingItemStyle = null;
        //
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Builds the controls only. The component and the three style fields stay null, so nothing
        /// is loaded for editing.
        /// </summary>
        public WebComboxComponentForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Loads the three styles of the given control into the three tabs. Each tab is filled in
        /// its own try block, so an error in one tab is shown, leaves that tab partly filled and
        /// does not stop the others.
        /// </summary>
        public WebComboxComponentForm(WebCombox webCombox)
        {
            // Must run first: it creates the controls filled below and wires their TextChanged
            // handlers. Setting Text in the lines below therefore runs those handlers too, such as
            // the colour preview and the number checks.
            InitializeComponent();
            component = webCombox;
            // Each getter is read once here. Every later edit and the final write-back use these
            // same references.
            popboxStyle = component.PopboxStyle;
            itemStyle = component.ItemStyle;
            alternatingItemStyle = component.AlternatingItemStyle;
            try
            {
                // The Unit is shown with its unit, so a width of "50%" is saved back as "50%".
                txtWidth.Text = popboxStyle.Width.ToString();
                txtHeight.Text = popboxStyle.Height.ToString();
                // For example, a colour whose Name is "ff336699" is shown as "#336699", which the
                // TextChanged handler can parse for its preview.
                txtForeColor.Text = getHtmlColor(popboxStyle.ForeColor.Name);
                txtForeColor.ForeColor = popboxStyle.ForeColor;
                // BackColor is set before Text. Setting Text then runs txtBackColor_TextChanged,
                // which sets BackColor again from the parsed text when it parses.
                txtBackColor.BackColor = popboxStyle.BackColor;
                txtBackColor.Text = getHtmlColor(popboxStyle.BackColor.Name);
                // CellPadding and CellSpacing are integers, so their text passes the Int32 checks
                // that run on each keystroke.
                txtCellPadding.Text = popboxStyle.CellPadding.ToString();
                txtCellSpacing.Text = popboxStyle.CellSpacing.ToString();
                // GridLines names such as "Both" or "None" match the combo items exactly, so the
                // stored value shows as one of the listed entries.
                cmbGridLines.Text = popboxStyle.GridLines.ToString();
                // The border unit combo box shows the unit of the current width.
                txtBorderWidth.Text = popboxStyle.BorderWidth.Value.ToString();
                // Traced for a 2pt border: the width box gets "2"; new Unit(1, Point) prints
                // "1pt", and Substring(1) drops the leading "1" to leave "pt". This works because
                // the number 1 prints as a single character.
                cmbBorderUnit.Text = new System.Web.UI.WebControls.Unit(1, popboxStyle.BorderWidth.Type).ToString().Substring(1);
                txtBorderColor.Text = getHtmlColor(popboxStyle.BorderColor.Name);
                // HorizontalAlign names such as "Center" match the entries of cmbAlign, which OK
                // compares without regard to case.
                cmbAlign.Text = popboxStyle.HorizontalAlign.ToString();
                // The style's font size is read as a number of its own unit. An unset or named
                // size keeps the size the sample box was given in InitializeComponent.
                System.Drawing.Font font = new System.Drawing.Font(popboxStyle.Font.Name, popboxStyle.Font.Size.Unit.IsEmpty ? txtFontSample.Font.Size : (float)popboxStyle.Font.Size.Unit.Value);
                // The Font constructor used above takes its size in points. A 14px style size is
                // read as the bare value 14, so the sample shows 14 points, and that number is
                // what OK writes back.
                txtFontSample.Font = font;
            }
            catch (Exception ex)
            {
                // Only the exception text is shown. Fields of this tab not yet reached keep the
                // defaults set in InitializeComponent, such as "0" or an empty box.
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
            try
            {
                // The item tab repeats the popup steps, without size, cell padding, cell spacing
                // and grid lines.
                txtForeColorItem.Text = getHtmlColor(itemStyle.ForeColor.Name);
                txtForeColorItem.ForeColor = itemStyle.ForeColor;
                txtBackColorItem.BackColor = itemStyle.BackColor;
                txtBackColorItem.Text = getHtmlColor(itemStyle.BackColor.Name);
                txtBorderWidthItem.Text = itemStyle.BorderWidth.Value.ToString();
                // Same unit trace as the popup tab: a 1.5em width gives "1.5" in the box and "em"
                // in the combo.
                cmbBorderUnitItem.Text = new System.Web.UI.WebControls.Unit(1, itemStyle.BorderWidth.Type).ToString().Substring(1);
                txtBorderColorItem.Text = getHtmlColor(itemStyle.BorderColor.Name);
                cmbAlignItem.Text = itemStyle.HorizontalAlign.ToString();
                // An unset or named item font size keeps the size of txtFontSampleItem set in
                // InitializeComponent.
                System.Drawing.Font font = new System.Drawing.Font(itemStyle.Font.Name, itemStyle.Font.Size.Unit.IsEmpty ? txtFontSampleItem.Font.Size : (float)itemStyle.Font.Size.Unit.Value);
                txtFontSampleItem.Font = font;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }

            try
            {
                // The alternating tab runs the same steps as the item tab, against its own
                // controls.
                txtForeColorAlt.Text = getHtmlColor(alternatingItemStyle.ForeColor.Name);
                txtForeColorAlt.ForeColor = alternatingItemStyle.ForeColor;
                txtBackColorAlt.BackColor = alternatingItemStyle.BackColor;
                txtBackColorAlt.Text = getHtmlColor(alternatingItemStyle.BackColor.Name);
                txtBorderWidthAlt.Text = alternatingItemStyle.BorderWidth.Value.ToString();
                // Same unit trace as the popup tab, with the result going to cmbBorderUnitAlt.
                cmbBorderUnitAlt.Text = new System.Web.UI.WebControls.Unit(1, alternatingItemStyle.BorderWidth.Type).ToString().Substring(1);
                txtBorderColorAlt.Text = getHtmlColor(alternatingItemStyle.BorderColor.Name);
                cmbAlignAlt.Text = alternatingItemStyle.HorizontalAlign.ToString();
                System.Drawing.Font font = new System.Drawing.Font(alternatingItemStyle.Font.Name, alternatingItemStyle.Font.Size.Unit.IsEmpty ? txtFontSampleAlt.Font.Size : (float)alternatingItemStyle.Font.Size.Unit.Value);
                txtFontSampleAlt.Font = font;
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Releases the components container only when disposing is true, then lets the base form
        /// release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates every control, lays out the three tab pages with layout suspended until all
        /// children are added, and wires handlers. Colour boxes get TextChanged for a silent
        /// preview and Leave for a checked one. Number boxes get a TextChanged check, except width
        /// and height, which are checked on Leave. OK carries DialogResult OK and Cancel carries
        /// DialogResult Cancel. Equal minimum and maximum sizes fix the form's size, and it has no
        /// minimize or maximize box.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.cmbBorderUnit = new System.Windows.Forms.ComboBox();
            this.txtBorderWidth = new System.Windows.Forms.TextBox();
            this.lblBorderWidth = new System.Windows.Forms.Label();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.btnBorderColor = new System.Windows.Forms.Button();
            this.txtBorderColor = new System.Windows.Forms.TextBox();
            this.cmbGridLines = new System.Windows.Forms.ComboBox();
            this.lblGridLines = new System.Windows.Forms.Label();
            this.txtCellSpacing = new System.Windows.Forms.TextBox();
            this.lblCellSpacing = new System.Windows.Forms.Label();
            this.txtCellPadding = new System.Windows.Forms.TextBox();
            this.lblCellPadding = new System.Windows.Forms.Label();
            this.lblBorder = new System.Windows.Forms.Label();
            this.grpBorder = new System.Windows.Forms.GroupBox();
            this.lblBorderInner = new System.Windows.Forms.Label();
            this.grpBorderInner = new System.Windows.Forms.GroupBox();
            this.txtBackColor = new System.Windows.Forms.TextBox();
            this.txtForeColor = new System.Windows.Forms.TextBox();
            this.btnFont = new System.Windows.Forms.Button();
            this.txtHeight = new System.Windows.Forms.TextBox();
            this.lblHeight = new System.Windows.Forms.Label();
            this.txtWidth = new System.Windows.Forms.TextBox();
            this.lblWidth = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.grpSize = new System.Windows.Forms.GroupBox();
            this.lblSizeInner = new System.Windows.Forms.Label();
            this.grpSizeInner = new System.Windows.Forms.GroupBox();
            this.cmbAlign = new System.Windows.Forms.ComboBox();
            this.lblAlign = new System.Windows.Forms.Label();
            this.txtFontSample = new System.Windows.Forms.TextBox();
            this.lblFont = new System.Windows.Forms.Label();
            this.lblBackColor = new System.Windows.Forms.Label();
            this.btnBackColor = new System.Windows.Forms.Button();
            this.btnForeColor = new System.Windows.Forms.Button();
            this.lblForeColor = new System.Windows.Forms.Label();
            this.lblAppearance = new System.Windows.Forms.Label();
            this.grpAppearance = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cmbBorderUnitItem = new System.Windows.Forms.ComboBox();
            this.txtBorderWidthItem = new System.Windows.Forms.TextBox();
            this.lblBorderWidthItem = new System.Windows.Forms.Label();
            this.lblBorderColorItem = new System.Windows.Forms.Label();
            this.btnBorderColorItem = new System.Windows.Forms.Button();
            this.txtBorderColorItem = new System.Windows.Forms.TextBox();
            this.lblBorderItem = new System.Windows.Forms.Label();
            this.grpBorderItem = new System.Windows.Forms.GroupBox();
            this.lblBorderInnerItem = new System.Windows.Forms.Label();
            this.grpBorderInnerItem = new System.Windows.Forms.GroupBox();
            this.txtBackColorItem = new System.Windows.Forms.TextBox();
            this.txtForeColorItem = new System.Windows.Forms.TextBox();
            this.btnFontItem = new System.Windows.Forms.Button();
            this.cmbAlignItem = new System.Windows.Forms.ComboBox();
            this.lblAlignItem = new System.Windows.Forms.Label();
            this.txtFontSampleItem = new System.Windows.Forms.TextBox();
            this.lblFontItem = new System.Windows.Forms.Label();
            this.lblBackColorItem = new System.Windows.Forms.Label();
            this.btnBackColorItem = new System.Windows.Forms.Button();
            this.btnForeColorItem = new System.Windows.Forms.Button();
            this.lblForeColorItem = new System.Windows.Forms.Label();
            this.lblAppearanceItem = new System.Windows.Forms.Label();
            this.grpAppearanceItem = new System.Windows.Forms.GroupBox();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.cmbBorderUnitAlt = new System.Windows.Forms.ComboBox();
            this.txtBorderWidthAlt = new System.Windows.Forms.TextBox();
            this.lblBorderWidthAlt = new System.Windows.Forms.Label();
            this.lblBorderColorAlt = new System.Windows.Forms.Label();
            this.btnBorderColorAlt = new System.Windows.Forms.Button();
            this.txtBorderColorAlt = new System.Windows.Forms.TextBox();
            this.lblBorderAlt = new System.Windows.Forms.Label();
            this.grpBorderAlt = new System.Windows.Forms.GroupBox();
            this.lblBorderInnerAlt = new System.Windows.Forms.Label();
            this.grpBorderInnerAlt = new System.Windows.Forms.GroupBox();
            this.txtBackColorAlt = new System.Windows.Forms.TextBox();
            this.txtForeColorAlt = new System.Windows.Forms.TextBox();
            this.btnFontAlt = new System.Windows.Forms.Button();
            this.cmbAlignAlt = new System.Windows.Forms.ComboBox();
            this.lblAlignAlt = new System.Windows.Forms.Label();
            this.txtFontSampleAlt = new System.Windows.Forms.TextBox();
            this.lblFontAlt = new System.Windows.Forms.Label();
            this.lblBackColorAlt = new System.Windows.Forms.Label();
            this.btnBackColorAlt = new System.Windows.Forms.Button();
            this.btnForeColorAlt = new System.Windows.Forms.Button();
            this.lblForeColorAlt = new System.Windows.Forms.Label();
            this.lblAppearanceAlt = new System.Windows.Forms.Label();
            this.grpAppearanceAlt = new System.Windows.Forms.GroupBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.fontDialog = new System.Windows.Forms.FontDialog();
            this.tabStyles = new System.Windows.Forms.TabControl();
            this.tabPage1.SuspendLayout();
            this.grpBorder.SuspendLayout();
            this.grpSize.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.grpBorderItem.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.grpBorderAlt.SuspendLayout();
            this.tabStyles.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.cmbBorderUnit);
            this.tabPage1.Controls.Add(this.txtBorderWidth);
            this.tabPage1.Controls.Add(this.lblBorderWidth);
            this.tabPage1.Controls.Add(this.lblBorderColor);
            this.tabPage1.Controls.Add(this.btnBorderColor);
            this.tabPage1.Controls.Add(this.txtBorderColor);
            this.tabPage1.Controls.Add(this.cmbGridLines);
            this.tabPage1.Controls.Add(this.lblGridLines);
            this.tabPage1.Controls.Add(this.txtCellSpacing);
            this.tabPage1.Controls.Add(this.lblCellSpacing);
            this.tabPage1.Controls.Add(this.txtCellPadding);
            this.tabPage1.Controls.Add(this.lblCellPadding);
            this.tabPage1.Controls.Add(this.lblBorder);
            this.tabPage1.Controls.Add(this.grpBorder);
            this.tabPage1.Controls.Add(this.txtBackColor);
            this.tabPage1.Controls.Add(this.txtForeColor);
            this.tabPage1.Controls.Add(this.btnFont);
            this.tabPage1.Controls.Add(this.txtHeight);
            this.tabPage1.Controls.Add(this.lblHeight);
            this.tabPage1.Controls.Add(this.txtWidth);
            this.tabPage1.Controls.Add(this.lblWidth);
            this.tabPage1.Controls.Add(this.lblSize);
            this.tabPage1.Controls.Add(this.grpSize);
            this.tabPage1.Controls.Add(this.cmbAlign);
            this.tabPage1.Controls.Add(this.lblAlign);
            this.tabPage1.Controls.Add(this.txtFontSample);
            this.tabPage1.Controls.Add(this.lblFont);
            this.tabPage1.Controls.Add(this.lblBackColor);
            this.tabPage1.Controls.Add(this.btnBackColor);
            this.tabPage1.Controls.Add(this.btnForeColor);
            this.tabPage1.Controls.Add(this.lblForeColor);
            this.tabPage1.Controls.Add(this.lblAppearance);
            this.tabPage1.Controls.Add(this.grpAppearance);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Size = new System.Drawing.Size(368, 383);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "弹出窗口样式";
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // cmbBorderUnit
            // 
            this.cmbBorderUnit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmbBorderUnit.Items.AddRange(new object[] {
            "px",
            "pt",
            "pc",
            "mm",
            "cm",
            "in",
            "em",
            "ex"});
            this.cmbBorderUnit.Location = new System.Drawing.Point(304, 272);
            this.cmbBorderUnit.Name = "comboBox2";
            this.cmbBorderUnit.Size = new System.Drawing.Size(48, 20);
            this.cmbBorderUnit.TabIndex = 44;
            // 
            // txtBorderWidth
            // 
            this.txtBorderWidth.Location = new System.Drawing.Point(232, 272);
            this.txtBorderWidth.Name = "txtKD";
            this.txtBorderWidth.Size = new System.Drawing.Size(64, 21);
            this.txtBorderWidth.TabIndex = 43;
            this.txtBorderWidth.Text = "0";
            this.txtBorderWidth.TextChanged += new System.EventHandler(this.txtBorderWidth_TextChanged);
            // 
            // lblBorderWidth
            // 
            this.lblBorderWidth.Location = new System.Drawing.Point(176, 276);
            this.lblBorderWidth.Name = "label16";
            this.lblBorderWidth.Size = new System.Drawing.Size(40, 16);
            this.lblBorderWidth.TabIndex = 42;
            this.lblBorderWidth.Text = "宽度";
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.Location = new System.Drawing.Point(24, 310);
            this.lblBorderColor.Name = "label15";
            this.lblBorderColor.Size = new System.Drawing.Size(56, 16);
            this.lblBorderColor.TabIndex = 41;
            this.lblBorderColor.Text = "边框颜色";
            // 
            // btnBorderColor
            // 
            this.btnBorderColor.Location = new System.Drawing.Point(216, 304);
            this.btnBorderColor.Name = "btnKuang";
            this.btnBorderColor.Size = new System.Drawing.Size(32, 22);
            this.btnBorderColor.TabIndex = 40;
            this.btnBorderColor.Text = "...";
            this.btnBorderColor.Click += new System.EventHandler(this.btnBorderColor_Click);
            // 
            // txtBorderColor
            // 
            this.txtBorderColor.Location = new System.Drawing.Point(88, 304);
            this.txtBorderColor.Name = "txtColor";
            this.txtBorderColor.Size = new System.Drawing.Size(120, 21);
            this.txtBorderColor.TabIndex = 39;
            this.txtBorderColor.Text = "";
            this.txtBorderColor.TextChanged += new System.EventHandler(this.txtBorderColor_TextChanged);
            this.txtBorderColor.Leave += new System.EventHandler(this.txtBorderColor_Leave);
            // 
            // cmbGridLines
            // 
            this.cmbGridLines.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmbGridLines.ItemHeight = 12;
            this.cmbGridLines.Items.AddRange(new object[] {
            "None",
            "Both",
            "Horizontal",
            "Vertical"});
            this.cmbGridLines.Location = new System.Drawing.Point(232, 240);
            this.cmbGridLines.Name = "cmbWG";
            this.cmbGridLines.Size = new System.Drawing.Size(120, 20);
            this.cmbGridLines.TabIndex = 38;
            // 
            // lblGridLines
            // 
            this.lblGridLines.Location = new System.Drawing.Point(176, 246);
            this.lblGridLines.Name = "label14";
            this.lblGridLines.Size = new System.Drawing.Size(48, 16);
            this.lblGridLines.TabIndex = 37;
            this.lblGridLines.Text = "网络线";
            // 
            // txtCellSpacing
            // 
            this.txtCellSpacing.Location = new System.Drawing.Point(88, 272);
            this.txtCellSpacing.Name = "txtJJ";
            this.txtCellSpacing.Size = new System.Drawing.Size(64, 21);
            this.txtCellSpacing.TabIndex = 36;
            this.txtCellSpacing.Text = "0";
            this.txtCellSpacing.TextChanged += new System.EventHandler(this.txtCellSpacing_TextChanged);
            // 
            // lblCellSpacing
            // 
            this.lblCellSpacing.Location = new System.Drawing.Point(16, 276);
            this.lblCellSpacing.Name = "label8";
            this.lblCellSpacing.Size = new System.Drawing.Size(72, 16);
            this.lblCellSpacing.TabIndex = 35;
            this.lblCellSpacing.Text = "单元格间距";
            // 
            // txtCellPadding
            // 
            this.txtCellPadding.Location = new System.Drawing.Point(88, 240);
            this.txtCellPadding.Name = "txtTC";
            this.txtCellPadding.Size = new System.Drawing.Size(64, 21);
            this.txtCellPadding.TabIndex = 34;
            this.txtCellPadding.Text = "0";
            this.txtCellPadding.TextChanged += new System.EventHandler(this.txtCellPadding_TextChanged);
            // 
            // lblCellPadding
            // 
            this.lblCellPadding.Location = new System.Drawing.Point(16, 246);
            this.lblCellPadding.Name = "label13";
            this.lblCellPadding.Size = new System.Drawing.Size(72, 16);
            this.lblCellPadding.TabIndex = 33;
            this.lblCellPadding.Text = "单元格填充";
            // 
            // lblBorder
            // 
            this.lblBorder.Location = new System.Drawing.Point(8, 224);
            this.lblBorder.Name = "label5";
            this.lblBorder.Size = new System.Drawing.Size(32, 16);
            this.lblBorder.TabIndex = 32;
            this.lblBorder.Text = "边框";
            // 
            // grpBorder
            // 
            this.grpBorder.Controls.Add(this.lblBorderInner);
            this.grpBorder.Controls.Add(this.grpBorderInner);
            this.grpBorder.Location = new System.Drawing.Point(32, 224);
            this.grpBorder.Name = "groupBox2";
            this.grpBorder.Size = new System.Drawing.Size(320, 8);
            this.grpBorder.TabIndex = 31;
            this.grpBorder.TabStop = false;
            // 
            // lblBorderInner
            // 
            this.lblBorderInner.Location = new System.Drawing.Point(-28, -4);
            this.lblBorderInner.Name = "label7";
            this.lblBorderInner.Size = new System.Drawing.Size(36, 16);
            this.lblBorderInner.TabIndex = 21;
            this.lblBorderInner.Text = "对齐方式";
            // 
            // grpBorderInner
            // 
            this.grpBorderInner.Location = new System.Drawing.Point(28, -72);
            this.grpBorderInner.Name = "groupBox3";
            this.grpBorderInner.Size = new System.Drawing.Size(236, 17);
            this.grpBorderInner.TabIndex = 20;
            this.grpBorderInner.TabStop = false;
            // 
            // txtBackColor
            // 
            this.txtBackColor.Location = new System.Drawing.Point(88, 56);
            this.txtBackColor.Name = "txtBack";
            this.txtBackColor.Size = new System.Drawing.Size(128, 21);
            this.txtBackColor.TabIndex = 30;
            this.txtBackColor.Text = "";
            this.txtBackColor.TextChanged += new System.EventHandler(this.txtBackColor_TextChanged);
            this.txtBackColor.Leave += new System.EventHandler(this.txtBackColor_Leave);
            // 
            // txtForeColor
            // 
            this.txtForeColor.Location = new System.Drawing.Point(88, 32);
            this.txtForeColor.Name = "txtFore";
            this.txtForeColor.Size = new System.Drawing.Size(128, 21);
            this.txtForeColor.TabIndex = 29;
            this.txtForeColor.Text = "";
            this.txtForeColor.TextChanged += new System.EventHandler(this.txtForeColor_TextChanged);
            this.txtForeColor.Leave += new System.EventHandler(this.txtForeColor_Leave);
            // 
            // btnFont
            // 
            this.btnFont.Location = new System.Drawing.Point(224, 96);
            this.btnFont.Name = "btnFont";
            this.btnFont.Size = new System.Drawing.Size(32, 23);
            this.btnFont.TabIndex = 28;
            this.btnFont.Text = "...";
            this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
            // 
            // txtHeight
            // 
            this.txtHeight.Location = new System.Drawing.Point(224, 184);
            this.txtHeight.Name = "txtHeight";
            this.txtHeight.Size = new System.Drawing.Size(64, 21);
            this.txtHeight.TabIndex = 27;
            this.txtHeight.Text = "0";
            this.txtHeight.TextChanged += new System.EventHandler(this.txtHeight_TextChanged);
            this.txtHeight.Leave += new System.EventHandler(this.txtHeight_Leave);
            // 
            // lblHeight
            // 
            this.lblHeight.Location = new System.Drawing.Point(160, 190);
            this.lblHeight.Name = "label12";
            this.lblHeight.Size = new System.Drawing.Size(56, 16);
            this.lblHeight.TabIndex = 26;
            this.lblHeight.Text = "窗口高度";
            // 
            // txtWidth
            // 
            this.txtWidth.Location = new System.Drawing.Point(88, 184);
            this.txtWidth.Name = "txtWidth";
            this.txtWidth.Size = new System.Drawing.Size(64, 21);
            this.txtWidth.TabIndex = 25;
            this.txtWidth.Text = "0";
            this.txtWidth.TextChanged += new System.EventHandler(this.txtWidth_TextChanged);
            this.txtWidth.Leave += new System.EventHandler(this.txtWidth_Leave);
            // 
            // lblWidth
            // 
            this.lblWidth.Location = new System.Drawing.Point(24, 190);
            this.lblWidth.Name = "label11";
            this.lblWidth.Size = new System.Drawing.Size(56, 16);
            this.lblWidth.TabIndex = 24;
            this.lblWidth.Text = "窗口宽度";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(8, 160);
            this.lblSize.Name = "label9";
            this.lblSize.Size = new System.Drawing.Size(56, 16);
            this.lblSize.TabIndex = 23;
            this.lblSize.Text = "大小设定";
            // 
            // grpSize
            // 
            this.grpSize.Controls.Add(this.lblSizeInner);
            this.grpSize.Controls.Add(this.grpSizeInner);
            this.grpSize.Location = new System.Drawing.Point(40, 160);
            this.grpSize.Name = "groupBox4";
            this.grpSize.Size = new System.Drawing.Size(312, 8);
            this.grpSize.TabIndex = 22;
            this.grpSize.TabStop = false;
            // 
            // lblSizeInner
            // 
            this.lblSizeInner.Location = new System.Drawing.Point(-28, -4);
            this.lblSizeInner.Name = "label10";
            this.lblSizeInner.Size = new System.Drawing.Size(36, 16);
            this.lblSizeInner.TabIndex = 21;
            this.lblSizeInner.Text = "对齐方式";
            // 
            // grpSizeInner
            // 
            this.grpSizeInner.Location = new System.Drawing.Point(28, -72);
            this.grpSizeInner.Name = "groupBox5";
            this.grpSizeInner.Size = new System.Drawing.Size(236, 17);
            this.grpSizeInner.TabIndex = 20;
            this.grpSizeInner.TabStop = false;
            // 
            // cmbAlign
            // 
            this.cmbAlign.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmbAlign.Items.AddRange(new object[] {
            "NotSet",
            "Left",
            "Center",
            "Right",
            "Justify"});
            this.cmbAlign.Location = new System.Drawing.Point(88, 128);
            this.cmbAlign.Name = "cmbH";
            this.cmbAlign.Size = new System.Drawing.Size(128, 20);
            this.cmbAlign.TabIndex = 20;
            // 
            // lblAlign
            // 
            this.lblAlign.Location = new System.Drawing.Point(16, 130);
            this.lblAlign.Name = "label6";
            this.lblAlign.Size = new System.Drawing.Size(56, 16);
            this.lblAlign.TabIndex = 19;
            this.lblAlign.Text = "对齐方式";
            // 
            // txtFontSample
            // 
            this.txtFontSample.BackColor = System.Drawing.Color.White;
            this.txtFontSample.Enabled = false;
            this.txtFontSample.Location = new System.Drawing.Point(88, 96);
            this.txtFontSample.Multiline = true;
            this.txtFontSample.Name = "txtFontSizeAll";
            this.txtFontSample.ReadOnly = true;
            this.txtFontSample.Size = new System.Drawing.Size(128, 24);
            this.txtFontSample.TabIndex = 12;
            this.txtFontSample.Text = "Bravaria 服务器控件";
            this.txtFontSample.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFont
            // 
            this.lblFont.Location = new System.Drawing.Point(32, 96);
            this.lblFont.Name = "label4";
            this.lblFont.Size = new System.Drawing.Size(40, 16);
            this.lblFont.TabIndex = 8;
            this.lblFont.Text = "字体";
            // 
            // lblBackColor
            // 
            this.lblBackColor.Location = new System.Drawing.Point(32, 67);
            this.lblBackColor.Name = "label3";
            this.lblBackColor.Size = new System.Drawing.Size(48, 16);
            this.lblBackColor.TabIndex = 6;
            this.lblBackColor.Text = "背景色";
            // 
            // btnBackColor
            // 
            this.btnBackColor.Location = new System.Drawing.Point(224, 62);
            this.btnBackColor.Name = "btnB";
            this.btnBackColor.Size = new System.Drawing.Size(32, 22);
            this.btnBackColor.TabIndex = 5;
            this.btnBackColor.Text = "...";
            this.btnBackColor.Click += new System.EventHandler(this.btnBackColor_Click);
            // 
            // btnForeColor
            // 
            this.btnForeColor.Location = new System.Drawing.Point(224, 32);
            this.btnForeColor.Name = "btnForeColor";
            this.btnForeColor.Size = new System.Drawing.Size(32, 22);
            this.btnForeColor.TabIndex = 4;
            this.btnForeColor.Text = "...";
            this.btnForeColor.Click += new System.EventHandler(this.btnForeColor_Click);
            // 
            // lblForeColor
            // 
            this.lblForeColor.Location = new System.Drawing.Point(32, 40);
            this.lblForeColor.Name = "label2";
            this.lblForeColor.Size = new System.Drawing.Size(48, 16);
            this.lblForeColor.TabIndex = 2;
            this.lblForeColor.Text = "前景色";
            // 
            // lblAppearance
            // 
            this.lblAppearance.Location = new System.Drawing.Point(8, 16);
            this.lblAppearance.Name = "label1";
            this.lblAppearance.Size = new System.Drawing.Size(32, 16);
            this.lblAppearance.TabIndex = 1;
            this.lblAppearance.Text = "外观";
            // 
            // grpAppearance
            // 
            this.grpAppearance.Location = new System.Drawing.Point(8, 16);
            this.grpAppearance.Name = "groupBox1";
            this.grpAppearance.Size = new System.Drawing.Size(344, 8);
            this.grpAppearance.TabIndex = 0;
            this.grpAppearance.TabStop = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cmbBorderUnitItem);
            this.tabPage2.Controls.Add(this.txtBorderWidthItem);
            this.tabPage2.Controls.Add(this.lblBorderWidthItem);
            this.tabPage2.Controls.Add(this.lblBorderColorItem);
            this.tabPage2.Controls.Add(this.btnBorderColorItem);
            this.tabPage2.Controls.Add(this.txtBorderColorItem);
            this.tabPage2.Controls.Add(this.lblBorderItem);
            this.tabPage2.Controls.Add(this.grpBorderItem);
            this.tabPage2.Controls.Add(this.txtBackColorItem);
            this.tabPage2.Controls.Add(this.txtForeColorItem);
            this.tabPage2.Controls.Add(this.btnFontItem);
            this.tabPage2.Controls.Add(this.cmbAlignItem);
            this.tabPage2.Controls.Add(this.lblAlignItem);
            this.tabPage2.Controls.Add(this.txtFontSampleItem);
            this.tabPage2.Controls.Add(this.lblFontItem);
            this.tabPage2.Controls.Add(this.lblBackColorItem);
            this.tabPage2.Controls.Add(this.btnBackColorItem);
            this.tabPage2.Controls.Add(this.btnForeColorItem);
            this.tabPage2.Controls.Add(this.lblForeColorItem);
            this.tabPage2.Controls.Add(this.lblAppearanceItem);
            this.tabPage2.Controls.Add(this.grpAppearanceItem);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(368, 383);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "普通项";
            // 
            // cmbBorderUnitItem
            // 
            this.cmbBorderUnitItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmbBorderUnitItem.Items.AddRange(new object[] {
            "px",
            "pt",
            "pc",
            "mm",
            "cm",
            "in",
            "em",
            "ex"});
            this.cmbBorderUnitItem.Location = new System.Drawing.Point(160, 176);
            this.cmbBorderUnitItem.Name = "comboBox1";
            this.cmbBorderUnitItem.Size = new System.Drawing.Size(48, 20);
            this.cmbBorderUnitItem.TabIndex = 71;
            // 
            // txtBorderWidthItem
            // 
            this.txtBorderWidthItem.Location = new System.Drawing.Point(92, 176);
            this.txtBorderWidthItem.Name = "txtKDItem";
            this.txtBorderWidthItem.Size = new System.Drawing.Size(64, 21);
            this.txtBorderWidthItem.TabIndex = 70;
            this.txtBorderWidthItem.Text = "0";
            this.txtBorderWidthItem.TextChanged += new System.EventHandler(this.txtBorderWidthItem_TextChanged);
            // 
            // lblBorderWidthItem
            // 
            this.lblBorderWidthItem.Location = new System.Drawing.Point(24, 184);
            this.lblBorderWidthItem.Name = "label17";
            this.lblBorderWidthItem.Size = new System.Drawing.Size(56, 16);
            this.lblBorderWidthItem.TabIndex = 69;
            this.lblBorderWidthItem.Text = "边框宽度";
            // 
            // lblBorderColorItem
            // 
            this.lblBorderColorItem.Location = new System.Drawing.Point(28, 216);
            this.lblBorderColorItem.Name = "label18";
            this.lblBorderColorItem.Size = new System.Drawing.Size(56, 16);
            this.lblBorderColorItem.TabIndex = 68;
            this.lblBorderColorItem.Text = "边框颜色";
            // 
            // btnBorderColorItem
            // 
            this.btnBorderColorItem.Location = new System.Drawing.Point(220, 208);
            this.btnBorderColorItem.Name = "btnKuangItem";
            this.btnBorderColorItem.Size = new System.Drawing.Size(32, 22);
            this.btnBorderColorItem.TabIndex = 67;
            this.btnBorderColorItem.Text = "...";
            this.btnBorderColorItem.Click += new System.EventHandler(this.btnBorderColorItem_Click);
            // 
            // txtBorderColorItem
            // 
            this.txtBorderColorItem.Location = new System.Drawing.Point(92, 208);
            this.txtBorderColorItem.Name = "txtColorItem";
            this.txtBorderColorItem.Size = new System.Drawing.Size(120, 21);
            this.txtBorderColorItem.TabIndex = 66;
            this.txtBorderColorItem.Text = "";
            this.txtBorderColorItem.TextChanged += new System.EventHandler(this.txtBorderColorItem_TextChanged);
            this.txtBorderColorItem.Leave += new System.EventHandler(this.txtBorderColorItem_Leave);
            // 
            // lblBorderItem
            // 
            this.lblBorderItem.Location = new System.Drawing.Point(12, 160);
            this.lblBorderItem.Name = "label22";
            this.lblBorderItem.Size = new System.Drawing.Size(32, 16);
            this.lblBorderItem.TabIndex = 59;
            this.lblBorderItem.Text = "边框";
            // 
            // grpBorderItem
            // 
            this.grpBorderItem.Controls.Add(this.lblBorderInnerItem);
            this.grpBorderItem.Controls.Add(this.grpBorderInnerItem);
            this.grpBorderItem.Location = new System.Drawing.Point(36, 160);
            this.grpBorderItem.Name = "groupBox6";
            this.grpBorderItem.Size = new System.Drawing.Size(320, 8);
            this.grpBorderItem.TabIndex = 58;
            this.grpBorderItem.TabStop = false;
            // 
            // lblBorderInnerItem
            // 
            this.lblBorderInnerItem.Location = new System.Drawing.Point(-28, -4);
            this.lblBorderInnerItem.Name = "label23";
            this.lblBorderInnerItem.Size = new System.Drawing.Size(36, 16);
            this.lblBorderInnerItem.TabIndex = 21;
            this.lblBorderInnerItem.Text = "对齐方式";
            // 
            // grpBorderInnerItem
            // 
            this.grpBorderInnerItem.Location = new System.Drawing.Point(28, -72);
            this.grpBorderInnerItem.Name = "groupBox7";
            this.grpBorderInnerItem.Size = new System.Drawing.Size(236, 17);
            this.grpBorderInnerItem.TabIndex = 20;
            this.grpBorderInnerItem.TabStop = false;
            // 
            // txtBackColorItem
            // 
            this.txtBackColorItem.Location = new System.Drawing.Point(92, 68);
            this.txtBackColorItem.Name = "txtBackItem";
            this.txtBackColorItem.Size = new System.Drawing.Size(128, 21);
            this.txtBackColorItem.TabIndex = 57;
            this.txtBackColorItem.Text = "";
            this.txtBackColorItem.TextChanged += new System.EventHandler(this.txtBackColorItem_TextChanged);
            this.txtBackColorItem.Leave += new System.EventHandler(this.txtBackColorItem_Leave);
            // 
            // txtForeColorItem
            // 
            this.txtForeColorItem.Location = new System.Drawing.Point(92, 36);
            this.txtForeColorItem.Name = "txtForeItem";
            this.txtForeColorItem.Size = new System.Drawing.Size(128, 21);
            this.txtForeColorItem.TabIndex = 56;
            this.txtForeColorItem.Text = "";
            this.txtForeColorItem.TextChanged += new System.EventHandler(this.txtForeColorItem_TextChanged);
            this.txtForeColorItem.Leave += new System.EventHandler(this.txtForeColorItem_Leave);
            // 
            // btnFontItem
            // 
            this.btnFontItem.Location = new System.Drawing.Point(228, 100);
            this.btnFontItem.Name = "btnFontItem";
            this.btnFontItem.Size = new System.Drawing.Size(32, 23);
            this.btnFontItem.TabIndex = 55;
            this.btnFontItem.Text = "...";
            this.btnFontItem.Click += new System.EventHandler(this.btnFontItem_Click);
            // 
            // cmbAlignItem
            // 
            this.cmbAlignItem.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmbAlignItem.Items.AddRange(new object[] {
            "NotSet",
            "Left",
            "Center",
            "Right",
            "Justify"});
            this.cmbAlignItem.Location = new System.Drawing.Point(92, 132);
            this.cmbAlignItem.Name = "cmbHItem";
            this.cmbAlignItem.Size = new System.Drawing.Size(128, 20);
            this.cmbAlignItem.TabIndex = 54;
            // 
            // lblAlignItem
            // 
            this.lblAlignItem.Location = new System.Drawing.Point(20, 134);
            this.lblAlignItem.Name = "label24";
            this.lblAlignItem.Size = new System.Drawing.Size(56, 16);
            this.lblAlignItem.TabIndex = 53;
            this.lblAlignItem.Text = "对齐方式";
            // 
            // txtFontSampleItem
            // 
            this.txtFontSampleItem.BackColor = System.Drawing.Color.White;
            this.txtFontSampleItem.Enabled = false;
            this.txtFontSampleItem.Location = new System.Drawing.Point(92, 100);
            this.txtFontSampleItem.Multiline = true;
            this.txtFontSampleItem.Name = "txtFontSizeAllItem";
            this.txtFontSampleItem.ReadOnly = true;
            this.txtFontSampleItem.Size = new System.Drawing.Size(128, 24);
            this.txtFontSampleItem.TabIndex = 52;
            this.txtFontSampleItem.Text = "Bravaria 服务器控件";
            this.txtFontSampleItem.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFontItem
            // 
            this.lblFontItem.Location = new System.Drawing.Point(36, 100);
            this.lblFontItem.Name = "label25";
            this.lblFontItem.Size = new System.Drawing.Size(40, 16);
            this.lblFontItem.TabIndex = 51;
            this.lblFontItem.Text = "字体";
            // 
            // lblBackColorItem
            // 
            this.lblBackColorItem.Location = new System.Drawing.Point(36, 71);
            this.lblBackColorItem.Name = "label26";
            this.lblBackColorItem.Size = new System.Drawing.Size(48, 16);
            this.lblBackColorItem.TabIndex = 50;
            this.lblBackColorItem.Text = "背景色";
            // 
            // btnBackColorItem
            // 
            this.btnBackColorItem.Location = new System.Drawing.Point(228, 66);
            this.btnBackColorItem.Name = "btnBItem";
            this.btnBackColorItem.Size = new System.Drawing.Size(32, 22);
            this.btnBackColorItem.TabIndex = 49;
            this.btnBackColorItem.Text = "...";
            this.btnBackColorItem.Click += new System.EventHandler(this.btnBackColorItem_Click);
            // 
            // btnForeColorItem
            // 
            this.btnForeColorItem.Location = new System.Drawing.Point(228, 36);
            this.btnForeColorItem.Name = "btnForeColorItem";
            this.btnForeColorItem.Size = new System.Drawing.Size(32, 22);
            this.btnForeColorItem.TabIndex = 48;
            this.btnForeColorItem.Text = "...";
            this.btnForeColorItem.Click += new System.EventHandler(this.btnForeColorItem_Click);
            // 
            // lblForeColorItem
            // 
            this.lblForeColorItem.Location = new System.Drawing.Point(36, 44);
            this.lblForeColorItem.Name = "label27";
            this.lblForeColorItem.Size = new System.Drawing.Size(48, 16);
            this.lblForeColorItem.TabIndex = 47;
            this.lblForeColorItem.Text = "前景色";
            // 
            // lblAppearanceItem
            // 
            this.lblAppearanceItem.Location = new System.Drawing.Point(12, 20);
            this.lblAppearanceItem.Name = "label28";
            this.lblAppearanceItem.Size = new System.Drawing.Size(32, 16);
            this.lblAppearanceItem.TabIndex = 46;
            this.lblAppearanceItem.Text = "外观";
            // 
            // grpAppearanceItem
            // 
            this.grpAppearanceItem.Location = new System.Drawing.Point(12, 20);
            this.grpAppearanceItem.Name = "groupBox8";
            this.grpAppearanceItem.Size = new System.Drawing.Size(344, 8);
            this.grpAppearanceItem.TabIndex = 45;
            this.grpAppearanceItem.TabStop = false;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.cmbBorderUnitAlt);
            this.tabPage3.Controls.Add(this.txtBorderWidthAlt);
            this.tabPage3.Controls.Add(this.lblBorderWidthAlt);
            this.tabPage3.Controls.Add(this.lblBorderColorAlt);
            this.tabPage3.Controls.Add(this.btnBorderColorAlt);
            this.tabPage3.Controls.Add(this.txtBorderColorAlt);
            this.tabPage3.Controls.Add(this.lblBorderAlt);
            this.tabPage3.Controls.Add(this.grpBorderAlt);
            this.tabPage3.Controls.Add(this.txtBackColorAlt);
            this.tabPage3.Controls.Add(this.txtForeColorAlt);
            this.tabPage3.Controls.Add(this.btnFontAlt);
            this.tabPage3.Controls.Add(this.cmbAlignAlt);
            this.tabPage3.Controls.Add(this.lblAlignAlt);
            this.tabPage3.Controls.Add(this.txtFontSampleAlt);
            this.tabPage3.Controls.Add(this.lblFontAlt);
            this.tabPage3.Controls.Add(this.lblBackColorAlt);
            this.tabPage3.Controls.Add(this.btnBackColorAlt);
            this.tabPage3.Controls.Add(this.btnForeColorAlt);
            this.tabPage3.Controls.Add(this.lblForeColorAlt);
            this.tabPage3.Controls.Add(this.lblAppearanceAlt);
            this.tabPage3.Controls.Add(this.grpAppearanceAlt);
            this.tabPage3.Location = new System.Drawing.Point(4, 21);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(368, 383);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "交替项";
            // 
            // cmbBorderUnitAlt
            // 
            this.cmbBorderUnitAlt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmbBorderUnitAlt.Items.AddRange(new object[] {
            "px",
            "pt",
            "pc",
            "mm",
            "cm",
            "in",
            "em",
            "ex"});
            this.cmbBorderUnitAlt.Location = new System.Drawing.Point(160, 168);
            this.cmbBorderUnitAlt.Name = "comboBox3";
            this.cmbBorderUnitAlt.Size = new System.Drawing.Size(48, 20);
            this.cmbBorderUnitAlt.TabIndex = 92;
            // 
            // txtBorderWidthAlt
            // 
            this.txtBorderWidthAlt.Location = new System.Drawing.Point(96, 168);
            this.txtBorderWidthAlt.Name = "txtKDItemB";
            this.txtBorderWidthAlt.Size = new System.Drawing.Size(64, 21);
            this.txtBorderWidthAlt.TabIndex = 91;
            this.txtBorderWidthAlt.Text = "0";
            this.txtBorderWidthAlt.TextChanged += new System.EventHandler(this.txtBorderWidthAlt_TextChanged);
            // 
            // lblBorderWidthAlt
            // 
            this.lblBorderWidthAlt.Location = new System.Drawing.Point(24, 176);
            this.lblBorderWidthAlt.Name = "label19";
            this.lblBorderWidthAlt.Size = new System.Drawing.Size(56, 16);
            this.lblBorderWidthAlt.TabIndex = 90;
            this.lblBorderWidthAlt.Text = "边框宽度";
            // 
            // lblBorderColorAlt
            // 
            this.lblBorderColorAlt.Location = new System.Drawing.Point(32, 208);
            this.lblBorderColorAlt.Name = "label20";
            this.lblBorderColorAlt.Size = new System.Drawing.Size(56, 16);
            this.lblBorderColorAlt.TabIndex = 89;
            this.lblBorderColorAlt.Text = "边框颜色";
            // 
            // btnBorderColorAlt
            // 
            this.btnBorderColorAlt.Location = new System.Drawing.Point(224, 200);
            this.btnBorderColorAlt.Name = "btnKuangItemB";
            this.btnBorderColorAlt.Size = new System.Drawing.Size(32, 22);
            this.btnBorderColorAlt.TabIndex = 88;
            this.btnBorderColorAlt.Text = "...";
            this.btnBorderColorAlt.Click += new System.EventHandler(this.btnBorderColorAlt_Click);
            // 
            // txtBorderColorAlt
            // 
            this.txtBorderColorAlt.Location = new System.Drawing.Point(96, 200);
            this.txtBorderColorAlt.Name = "txtColorItemB";
            this.txtBorderColorAlt.Size = new System.Drawing.Size(120, 21);
            this.txtBorderColorAlt.TabIndex = 87;
            this.txtBorderColorAlt.Text = "";
            this.txtBorderColorAlt.TextChanged += new System.EventHandler(this.txtBorderColorAlt_TextChanged);
            this.txtBorderColorAlt.Leave += new System.EventHandler(this.txtBorderColorAlt_Leave);
            // 
            // lblBorderAlt
            // 
            this.lblBorderAlt.Location = new System.Drawing.Point(16, 152);
            this.lblBorderAlt.Name = "label21";
            this.lblBorderAlt.Size = new System.Drawing.Size(32, 16);
            this.lblBorderAlt.TabIndex = 86;
            this.lblBorderAlt.Text = "边框";
            // 
            // grpBorderAlt
            // 
            this.grpBorderAlt.Controls.Add(this.lblBorderInnerAlt);
            this.grpBorderAlt.Controls.Add(this.grpBorderInnerAlt);
            this.grpBorderAlt.Location = new System.Drawing.Point(40, 152);
            this.grpBorderAlt.Name = "groupBox9";
            this.grpBorderAlt.Size = new System.Drawing.Size(320, 8);
            this.grpBorderAlt.TabIndex = 85;
            this.grpBorderAlt.TabStop = false;
            // 
            // lblBorderInnerAlt
            // 
            this.lblBorderInnerAlt.Location = new System.Drawing.Point(-28, -4);
            this.lblBorderInnerAlt.Name = "label29";
            this.lblBorderInnerAlt.Size = new System.Drawing.Size(36, 16);
            this.lblBorderInnerAlt.TabIndex = 21;
            this.lblBorderInnerAlt.Text = "对齐方式";
            // 
            // grpBorderInnerAlt
            // 
            this.grpBorderInnerAlt.Location = new System.Drawing.Point(28, -72);
            this.grpBorderInnerAlt.Name = "groupBox10";
            this.grpBorderInnerAlt.Size = new System.Drawing.Size(236, 17);
            this.grpBorderInnerAlt.TabIndex = 20;
            this.grpBorderInnerAlt.TabStop = false;
            // 
            // txtBackColorAlt
            // 
            this.txtBackColorAlt.Location = new System.Drawing.Point(96, 64);
            this.txtBackColorAlt.Name = "txtBackItemB";
            this.txtBackColorAlt.Size = new System.Drawing.Size(128, 21);
            this.txtBackColorAlt.TabIndex = 84;
            this.txtBackColorAlt.Text = "";
            this.txtBackColorAlt.TextChanged += new System.EventHandler(this.txtBackColorAlt_TextChanged);
            this.txtBackColorAlt.Leave += new System.EventHandler(this.txtBackColorAlt_Leave);
            // 
            // txtForeColorAlt
            // 
            this.txtForeColorAlt.Location = new System.Drawing.Point(96, 32);
            this.txtForeColorAlt.Name = "txtForeItemB";
            this.txtForeColorAlt.Size = new System.Drawing.Size(128, 21);
            this.txtForeColorAlt.TabIndex = 83;
            this.txtForeColorAlt.Text = "";
            this.txtForeColorAlt.TextChanged += new System.EventHandler(this.txtForeColorAlt_TextChanged);
            this.txtForeColorAlt.Leave += new System.EventHandler(this.txtForeColorAlt_Leave);
            // 
            // btnFontAlt
            // 
            this.btnFontAlt.Location = new System.Drawing.Point(232, 96);
            this.btnFontAlt.Name = "button2";
            this.btnFontAlt.Size = new System.Drawing.Size(32, 23);
            this.btnFontAlt.TabIndex = 82;
            this.btnFontAlt.Text = "...";
            this.btnFontAlt.Click += new System.EventHandler(this.btnFontAlt_Click);
            // 
            // cmbAlignAlt
            // 
            this.cmbAlignAlt.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.cmbAlignAlt.Items.AddRange(new object[] {
            "NotSet",
            "Left",
            "Center",
            "Right",
            "Justify"});
            this.cmbAlignAlt.Location = new System.Drawing.Point(96, 128);
            this.cmbAlignAlt.Name = "cmbHItemB";
            this.cmbAlignAlt.Size = new System.Drawing.Size(128, 20);
            this.cmbAlignAlt.TabIndex = 81;
            // 
            // lblAlignAlt
            // 
            this.lblAlignAlt.Location = new System.Drawing.Point(24, 128);
            this.lblAlignAlt.Name = "label30";
            this.lblAlignAlt.Size = new System.Drawing.Size(56, 16);
            this.lblAlignAlt.TabIndex = 80;
            this.lblAlignAlt.Text = "对齐方式";
            // 
            // txtFontSampleAlt
            // 
            this.txtFontSampleAlt.BackColor = System.Drawing.Color.White;
            this.txtFontSampleAlt.Enabled = false;
            this.txtFontSampleAlt.Location = new System.Drawing.Point(96, 96);
            this.txtFontSampleAlt.Multiline = true;
            this.txtFontSampleAlt.Name = "txtFontSizeAllItemB";
            this.txtFontSampleAlt.ReadOnly = true;
            this.txtFontSampleAlt.Size = new System.Drawing.Size(128, 24);
            this.txtFontSampleAlt.TabIndex = 79;
            this.txtFontSampleAlt.Text = "Bravaria 服务器控件";
            this.txtFontSampleAlt.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblFontAlt
            // 
            this.lblFontAlt.Location = new System.Drawing.Point(40, 96);
            this.lblFontAlt.Name = "label31";
            this.lblFontAlt.Size = new System.Drawing.Size(40, 16);
            this.lblFontAlt.TabIndex = 78;
            this.lblFontAlt.Text = "字体";
            // 
            // lblBackColorAlt
            // 
            this.lblBackColorAlt.Location = new System.Drawing.Point(40, 64);
            this.lblBackColorAlt.Name = "label32";
            this.lblBackColorAlt.Size = new System.Drawing.Size(48, 16);
            this.lblBackColorAlt.TabIndex = 77;
            this.lblBackColorAlt.Text = "背景色";
            // 
            // btnBackColorAlt
            // 
            this.btnBackColorAlt.Location = new System.Drawing.Point(232, 61);
            this.btnBackColorAlt.Name = "button3";
            this.btnBackColorAlt.Size = new System.Drawing.Size(32, 22);
            this.btnBackColorAlt.TabIndex = 76;
            this.btnBackColorAlt.Text = "...";
            this.btnBackColorAlt.Click += new System.EventHandler(this.btnBackColorAlt_Click);
            // 
            // btnForeColorAlt
            // 
            this.btnForeColorAlt.Location = new System.Drawing.Point(232, 32);
            this.btnForeColorAlt.Name = "button4";
            this.btnForeColorAlt.Size = new System.Drawing.Size(32, 22);
            this.btnForeColorAlt.TabIndex = 75;
            this.btnForeColorAlt.Text = "...";
            this.btnForeColorAlt.Click += new System.EventHandler(this.btnForeColorAlt_Click);
            // 
            // lblForeColorAlt
            // 
            this.lblForeColorAlt.Location = new System.Drawing.Point(40, 40);
            this.lblForeColorAlt.Name = "label33";
            this.lblForeColorAlt.Size = new System.Drawing.Size(48, 16);
            this.lblForeColorAlt.TabIndex = 74;
            this.lblForeColorAlt.Text = "前景色";
            // 
            // lblAppearanceAlt
            // 
            this.lblAppearanceAlt.Location = new System.Drawing.Point(16, 16);
            this.lblAppearanceAlt.Name = "label34";
            this.lblAppearanceAlt.Size = new System.Drawing.Size(32, 16);
            this.lblAppearanceAlt.TabIndex = 73;
            this.lblAppearanceAlt.Text = "外观";
            // 
            // grpAppearanceAlt
            // 
            this.grpAppearanceAlt.Location = new System.Drawing.Point(16, 16);
            this.grpAppearanceAlt.Name = "groupBox11";
            this.grpAppearanceAlt.Size = new System.Drawing.Size(344, 8);
            this.grpAppearanceAlt.TabIndex = 72;
            this.grpAppearanceAlt.TabStop = false;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnCancel.Location = new System.Drawing.Point(312, 420);
            this.btnCancel.Name = "btnCancle";
            this.btnCancel.Size = new System.Drawing.Size(64, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "取消";
            // 
            // btnOk
            // 
            this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btnOk.Location = new System.Drawing.Point(240, 420);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(64, 23);
            this.btnOk.TabIndex = 5;
            this.btnOk.Text = "确定";
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // colorDialog
            // 
            this.colorDialog.AnyColor = true;
            this.colorDialog.FullOpen = true;
            // 
            // fontDialog
            // 
            this.fontDialog.ShowApply = true;
            // 
            // tabStyles
            // 
            this.tabStyles.Controls.Add(this.tabPage1);
            this.tabStyles.Controls.Add(this.tabPage2);
            this.tabStyles.Controls.Add(this.tabPage3);
            this.tabStyles.Location = new System.Drawing.Point(6, 8);
            this.tabStyles.Name = "txtForeItemA";
            this.tabStyles.SelectedIndex = 0;
            this.tabStyles.Size = new System.Drawing.Size(376, 408);
            this.tabStyles.TabIndex = 7;
            // 
            // WebComboxComponentForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(387, 448);
            this.Controls.Add(this.tabStyles);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOk);
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(395, 475);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(395, 475);
            this.Name = "WebComboxComponentForm";
            this.ShowInTaskbar = false;
            this.Text = "WebCombox属性设定";
            this.Load += new System.EventHandler(this.WebComboxComponentForm_Load);
            this.tabPage1.ResumeLayout(false);
            this.grpBorder.ResumeLayout(false);
            this.grpSize.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.grpBorderItem.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.grpBorderAlt.ResumeLayout(false);
            this.tabStyles.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Wired to Load, but it does nothing; all loading happens in the constructor.
        /// </summary>
        private void WebComboxComponentForm_Load(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// Parses the three tabs back into their style objects and writes each one to the control,
        /// stopping at the first section that throws.
        /// </summary>
        private void btnOk_Click(object sender, System.EventArgs e)
        {
            // Reused for each combo box read below, so it only holds the current section's value.
            string text = "";
            // Properties are looked up by name. A name that is not found gives null, and that
            // section is skipped without an error.
            System.ComponentModel.PropertyDescriptorCollection properties = System.ComponentModel.TypeDescriptor.GetProperties(this.component);
            System.ComponentModel.PropertyDescriptor property;
            // Each style section has its own try block. A parse error is shown and the dialog stays
            // open, so the value can be corrected; the sections before it are already saved.
            try
            {
                property = properties["PopboxStyle"];
                if (property != null)
                {
                    // An empty alignment box is turned into NotSet before the switch.
                    text = this.cmbAlign.Text.Trim();
                    if (text == "")
                    {
                        text = "NotSet";
                    }
                    // Lower-casing lets "LEFT" and "left" match alike. Any text not listed, such
                    // as a typo, falls to the default and gives NotSet without a message.
                    switch (text.Trim().ToLower())
                    {
                        case "notset":
                            this.popboxStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
                            break;
                        case "left":
                            this.popboxStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                            break;
                        case "right":
                            this.popboxStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                            break;
                        case "center":
                            this.popboxStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                            break;
                        case "justify":
                            this.popboxStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Justify;
                            break;
                        default:
                            this.popboxStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
                            break;
                    }
                    // Both an empty box and the text "None" end in the default branch, which gives
                    // GridLines.None.
                    text = this.cmbGridLines.Text.Trim();
                    if (text == "")
                    {
                        text = "None";
                    }
                    switch (text.Trim().ToLower())
                    {
                        case "both":
                            this.popboxStyle.GridLines = System.Web.UI.WebControls.GridLines.Both;
                            break;
                        case "horizontal":
                            this.popboxStyle.GridLines = System.Web.UI.WebControls.GridLines.Horizontal;
                            break;
                        case "vertical":
                            this.popboxStyle.GridLines = System.Web.UI.WebControls.GridLines.Vertical;
                            break;
                        default:
                            this.popboxStyle.GridLines = System.Web.UI.WebControls.GridLines.None;
                            break;
                    }
                    // Name, size and the four style flags all come from the sample box, which the
                    // font button and the constructor keep up to date.
                    this.popboxStyle.Font.Name = this.txtFontSample.Font.Name;
                    this.popboxStyle.Font.Underline = this.txtFontSample.Font.Underline;
                    this.popboxStyle.Font.Bold = this.txtFontSample.Font.Bold;
                    this.popboxStyle.Font.Italic = this.txtFontSample.Font.Italic;
                    // The float size is printed without a unit, so 10.5 becomes "10.5", and
                    // FontUnit.Parse applies its own default unit to it.
                    this.popboxStyle.Font.Size = System.Web.UI.WebControls.FontUnit.Parse(this.txtFontSample.Font.Size.ToString().Trim());
                    this.popboxStyle.Font.Strikeout = this.txtFontSample.Font.Strikeout;
                    // FromHtml accepts forms such as "#336699" or a colour name, which is what
                    // getHtmlColor and the colour buttons write into these boxes.
                    this.popboxStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColor.Text.Trim());
                    this.popboxStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColor.Text.Trim());
                    // Unit.Parse accepts text such as "120", "120px" or "50%"; text without a unit
                    // is read as pixels.
                    this.popboxStyle.Height = System.Web.UI.WebControls.Unit.Parse(this.txtHeight.Text.Trim());
                    this.popboxStyle.Width = System.Web.UI.WebControls.Unit.Parse(this.txtWidth.Text.Trim());
                    this.popboxStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColor.Text);
                    // The number comes from the text box and its unit from the unit combo box.
                    this.popboxStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse(this.txtBorderWidth.Text.Trim() + this.cmbBorderUnit.Text.Trim());
                    // An empty box passes the keystroke check but makes Int32.Parse throw here,
                    // which shows the message and keeps the dialog open.
                    this.popboxStyle.CellPadding = System.Int32.Parse(this.txtCellPadding.Text.Trim());
                    this.popboxStyle.CellSpacing = System.Int32.Parse(this.txtCellSpacing.Text.Trim());
                    // Runs only after every member above was set, so a throw anywhere earlier in
                    // this section skips the write-back for this style.
                    property.SetValue(this.component, this.popboxStyle);
                }
            }
            catch (Exception ex)
            {
                // The exception text is all the user sees. It does not say which field failed.
                System.Windows.Forms.MessageBox.Show(ex.Message);
                // The OK button's own DialogResult of OK would close a modal form. Resetting it to
                // None keeps the form open, and the return skips the later sections.
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            try
            {
                // The item section runs only after the popup section has been written back.
                property = properties["ItemStyle"];
                if (property != null)
                {
                    text = this.cmbAlignItem.Text.Trim();
                    if (text == "")
                    {
                        text = "NotSet";
                    }
                    switch (text.Trim().ToLower())
                    {
                        case "notset":
                            this.itemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
                            break;
                        case "left":
                            this.itemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                            break;
                        case "right":
                            this.itemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                            break;
                        case "center":
                            this.itemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                            break;
                        case "justify":
                            this.itemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Justify;
                            break;
                        default:
                            this.itemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
                            break;
                    }
                    // The item font comes from txtFontSampleItem, which only btnFontItem_Click and
                    // the constructor change.
                    this.itemStyle.Font.Name = this.txtFontSampleItem.Font.Name;
                    this.itemStyle.Font.Underline = this.txtFontSampleItem.Font.Underline;
                    this.itemStyle.Font.Bold = this.txtFontSampleItem.Font.Bold;
                    this.itemStyle.Font.Italic = this.txtFontSampleItem.Font.Italic;
                    this.itemStyle.Font.Size = System.Web.UI.WebControls.FontUnit.Parse(this.txtFontSampleItem.Font.Size.ToString().Trim());
                    this.itemStyle.Font.Strikeout = this.txtFontSampleItem.Font.Strikeout;
                    this.itemStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColorItem.Text.Trim());
                    this.itemStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColorItem.Text.Trim());
                    this.itemStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColorItem.Text);
                    // The number and unit are joined here too: "1.5" and "em" give "1.5em", and an
                    // empty unit combo with "2" gives 2 pixels.
                    this.itemStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse(this.txtBorderWidthItem.Text.Trim() + this.cmbBorderUnitItem.Text.Trim());
                    // Written back only if every item field above parsed.
                    property.SetValue(this.component, this.itemStyle);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            try
            {
                // The alternating section runs last, after both earlier styles were written back.
                property = properties["AlternatingItemStyle"];
                if (property != null)
                {
                    text = this.cmbAlignAlt.Text.Trim();
                    if (text == "")
                    {
                        text = "NotSet";
                    }
                    switch (text.Trim().ToLower())
                    {
                        case "notset":
                            this.alternatingItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
                            break;
                        case "left":
                            this.alternatingItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Left;
                            break;
                        case "right":
                            this.alternatingItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Right;
                            break;
                        case "center":
                            this.alternatingItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Center;
                            break;
                        case "justify":
                            this.alternatingItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.Justify;
                            break;
                        default:
                            this.alternatingItemStyle.HorizontalAlign = System.Web.UI.WebControls.HorizontalAlign.NotSet;
                            break;
                    }
                    this.alternatingItemStyle.Font.Name = this.txtFontSampleAlt.Font.Name;
                    this.alternatingItemStyle.Font.Underline = this.txtFontSampleAlt.Font.Underline;
                    this.alternatingItemStyle.Font.Bold = this.txtFontSampleAlt.Font.Bold;
                    this.alternatingItemStyle.Font.Italic = this.txtFontSampleAlt.Font.Italic;
                    this.alternatingItemStyle.Font.Size = System.Web.UI.WebControls.FontUnit.Parse(this.txtFontSampleAlt.Font.Size.ToString().Trim());
                    this.alternatingItemStyle.Font.Strikeout = this.txtFontSampleAlt.Font.Strikeout;
                    this.alternatingItemStyle.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColorAlt.Text.Trim());
                    this.alternatingItemStyle.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColorAlt.Text.Trim());
                    this.alternatingItemStyle.BorderColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColorAlt.Text);
                    // Traced: "3" with "pt" gives "3pt"; a width box that is empty while a unit is
                    // chosen leaves only the suffix for Unit.Parse.
                    this.alternatingItemStyle.BorderWidth = System.Web.UI.WebControls.Unit.Parse(this.txtBorderWidthAlt.Text.Trim() + this.cmbBorderUnitAlt.Text.Trim());
                    property.SetValue(this.component, this.alternatingItemStyle);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
                this.DialogResult = System.Windows.Forms.DialogResult.None;
                return;
            }
            // Reached only when every section was saved.
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // Closes with the OK result set just above, so the caller sees OK only when no section
            // threw.
            this.Close();
        }

        /// <summary>
        /// Empty: width is checked in txtWidth_Leave instead, so typing partial values such as "5"
        /// on the way to "50%" gives no message.
        /// </summary>
        private void txtWidth_TextChanged(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// Empty: height is checked in txtHeight_Leave.
        /// </summary>
        private void txtHeight_TextChanged(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// Runs when focus leaves the height box. Text must parse as a Unit, as on OK, so "12px"
        /// and "50%" are accepted.
        /// </summary>
        private void txtHeight_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // The parsed value is thrown away. Only whether Parse throws matters; OK parses
                // the text again.
                System.Web.UI.WebControls.Unit.Parse(this.txtHeight.Text.Trim());
            }
            catch
            {
                // Focus is moved back before the message, so the user returns to the bad field.
                this.txtHeight.Focus();
                System.Windows.Forms.MessageBox.Show("高度必须为数字类型!");
            }
        }

        /// <summary>
        /// 宽度
        /// </summary>
        private void txtWidth_Leave(object sender, System.EventArgs e)
        {
            // Same rule as for height, checked when focus leaves the box.
            try
            {
                // Accepts the same forms OK accepts for width, such as "200" or "80%".
                System.Web.UI.WebControls.Unit.Parse(this.txtWidth.Text.Trim());
            }
            catch
            {
                this.txtWidth.Focus();
                // Shown after focus is moved back, so the user returns to this box once the
                // message is closed.
                System.Windows.Forms.MessageBox.Show("宽度必须为数字类型!");
            }
        }

        /// <summary>
        /// Wired to the popup page's Click event, but it does nothing.
        /// </summary>
        private void tabPage1_Click(object sender, System.EventArgs e)
        { }

        /// <summary>
        /// Builds a new colour dialog on each click, seeded with the box's current BackColor. On OK
        /// it updates the preview and writes the colour's name as HTML-style text.
        /// </summary>
        private void btnBorderColor_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            dialog.Color = this.txtBorderColor.BackColor;
            string colorName = "";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBorderColor.BackColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                // Color.Name of a custom colour is eight hex digits, alpha first. An "ff" alpha is
                // dropped: "ff8040c0" becomes "#8040c0". A named colour such as "Red" is only
                // lower-cased, to "red".
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                // Setting Text runs txtBorderColor_TextChanged, which sets the same BackColor
                // again from the text.
                this.txtBorderColor.Text = colorName;
            }
            // Disposed whether or not the user pressed OK.
            dialog.Dispose();
        }

        /// <summary>
        /// Checks the border colour when focus leaves the box, and shows it as the box's background.
        /// Text that cannot be parsed gets a message.
        /// </summary>
        private void txtBorderColor_Leave(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBorderColor.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColor.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }

        }

        /// <summary>
        /// 单元格填充
        /// </summary>
        private void txtCellPadding_TextChanged(object sender, System.EventArgs e)
        {
            // This check runs on every keystroke. An empty box is left alone; a lone "-" typed
            // before any digit gets the message.
            try
            {
                // The parsed number is discarded; the check only decides whether to show the
                // message.
                if (this.txtCellPadding.Text.Trim() != "")
                    System.Int32.Parse(this.txtCellPadding.Text.Trim());
            }
            catch
            {
                // Focus returns to this box before the message, because this handler runs on each
                // keystroke and not on leaving the box.
                this.txtCellPadding.Focus();
                System.Windows.Forms.MessageBox.Show("单元格填充必须为整数类型!");
            }
        }

        /// <summary>
        /// 单元格间距
        /// </summary>
        private void txtCellSpacing_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Same keystroke check as cell padding, with its own message.
                if (this.txtCellSpacing.Text.Trim() != "")
                    System.Int32.Parse(this.txtCellSpacing.Text.Trim());
            }
            catch
            {
                this.txtCellSpacing.Focus();
                System.Windows.Forms.MessageBox.Show("单元格间距必须为整数类型!");
            }
        }

        /// <summary>
        /// 边框宽度
        /// </summary>
        private void txtBorderWidth_TextChanged(object sender, System.EventArgs e)
        {
            // Checked on every keystroke, so border width must stay a number while being typed. A
            // decimal such as "1.5" is accepted, as Unit.Parse on OK accepts it.
            try
            {
                if (this.txtBorderWidth.Text.Trim() != "")
                    System.Double.Parse(this.txtBorderWidth.Text.Trim());
            }
            catch
            {
                this.txtBorderWidth.Focus();
                System.Windows.Forms.MessageBox.Show("边框必须为数字类型!");
            }

        }
        /// <summary>
        /// Runs on each keystroke and ignores text that does not parse, such as "#12" while typing.
        /// The Leave handler reports errors instead.
        /// </summary>
        private void txtBorderColor_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBorderColor.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColor.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Seeded from the box's ForeColor, because the fore colour is previewed as text colour and
        /// not as background.
        /// </summary>
        private void btnForeColor_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            string colorName = "";
            // The dialog opens on the colour currently previewed, which is either what the
            // constructor loaded or the last colour typed that parsed.
            dialog.Color = this.txtForeColor.ForeColor;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtForeColor.ForeColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtForeColor.Text = colorName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Turns a Color.Name into text that ColorTranslator.FromHtml can read back. The test is
        /// case-sensitive, so it only works on the lower-case hex that Color.Name produces for
        /// unnamed colours. For example, "ff00ff00" returns "#00ff00", and "Blue" or the "0" of an
        /// unset colour is returned unchanged.
        /// </summary>
        public string getHtmlColor(string strColor)
        {
            // Only an "ff" alpha prefix is removed, so a colour whose name begins with another
            // alpha, such as "80336699", is returned whole.
            if (strColor.StartsWith("ff"))
            {
                strColor = "#" + strColor.Substring(2);
            }
            return strColor;
        }

        /// <summary>
        /// Same steps as the border colour button, for the popup back colour.
        /// </summary>
        private void btnBackColor_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            dialog.Color = this.txtBackColor.BackColor;
            string colorName = "";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBackColor.BackColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtBackColor.Text = colorName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Loads the shared dialog with the sample font. Any result other than Cancel applies the
        /// chosen font, which changes only the sample box until OK copies it.
        /// </summary>
        private void btnFont_Click(object sender, System.EventArgs e)
        {
            this.fontDialog.Font = this.txtFontSample.Font;
            if (this.fontDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                this.txtFontSample.Font = this.fontDialog.Font;
            }
        }

        /// <summary>
        /// 项头文字颜色
        /// </summary>
        private void txtForeColor_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Runs on each keystroke and stays silent on text that does not parse, so the
                // preview keeps the last good colour.
                this.txtForeColor.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColor.Text);
            }
            catch
            {
            }

        }
        /// <summary>
        /// Final check of the fore colour when focus leaves the box. Focus is returned to the box
        /// before the message is shown.
        /// </summary>
        private void txtForeColor_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Parses the same text again on leave; this time a failure is reported.
                this.txtForeColor.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColor.Text);
            }
            catch
            {
                this.txtForeColor.Focus();
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }
        }

        private void txtBackColor_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Silent preview of the back colour while typing; failures are left to
                // txtBackColor_Leave.
                this.txtBackColor.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColor.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Like the other colour boxes, this one reports a bad value with a message box. Focus is
        /// then put back so the user can correct it.
        /// </summary>
        private void txtBackColor_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Shows the message first and then moves focus back, the reverse of the order used
                // by the fore-colour box.
                this.txtBackColor.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColor.Text);
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
                this.txtBackColor.Focus();
            }

        }

        /// <summary>
        /// Item-tab copy of btnForeColor_Click, seeded from txtForeColorItem's ForeColor.
        /// </summary>
        private void btnForeColorItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            string colorName = "";
            dialog.Color = this.txtForeColorItem.ForeColor;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtForeColorItem.ForeColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtForeColorItem.Text = colorName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Item-tab copy of btnBackColor_Click, seeded from txtBackColorItem's BackColor.
        /// </summary>
        private void btnBackColorItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            dialog.Color = this.txtBackColorItem.BackColor;
            string colorName = "";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBackColorItem.BackColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtBackColorItem.Text = colorName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Uses the same shared fontDialog as the popup tab, reloaded with the item sample font
        /// first.
        /// </summary>
        private void btnFontItem_Click(object sender, System.EventArgs e)
        {
            this.fontDialog.Font = this.txtFontSampleItem.Font;
            if (this.fontDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                this.txtFontSampleItem.Font = this.fontDialog.Font;
            }
        }

        /// <summary>
        /// Item-tab copy of btnBorderColor_Click; the chosen colour goes to txtBorderColorItem's
        /// text and background.
        /// </summary>
        private void btnBorderColorItem_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            dialog.Color = this.txtBorderColorItem.BackColor;
            string colorName = "";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBorderColorItem.BackColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtBorderColorItem.Text = colorName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Silent preview of the item border colour while typing.
        /// </summary>
        private void txtBorderColorItem_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBorderColorItem.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColorItem.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same numeric check as the popup border width, but focus is not moved back before the
        /// message.
        /// </summary>
        private void txtBorderWidthItem_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.txtBorderWidthItem.Text.Trim() != "")
                    System.Double.Parse(this.txtBorderWidthItem.Text.Trim());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("边框必须为数字类型!");
            }

        }

        /// <summary>
        /// Checked on leave, as the popup fore colour is: focus first, then the message.
        /// </summary>
        private void txtForeColorItem_Leave(object sender, System.EventArgs e)
        {
            try
            {
                this.txtForeColorItem.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColorItem.Text);
            }
            catch
            {
                this.txtForeColorItem.Focus();
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }

        }
        /// <summary>
        /// Leave check for the item back colour: focus is moved back, then the message is shown.
        /// </summary>
        private void txtBackColorItem_Leave(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBackColorItem.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColorItem.Text);
            }
            catch
            {
                this.txtBackColorItem.Focus();
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }
        }

        /// <summary>
        /// Leave check for the item border colour, shown in the box's background when it parses.
        /// </summary>
        private void txtBorderColorItem_Leave(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBorderColorItem.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColorItem.Text);
            }
            catch
            {
                this.txtBorderColorItem.Focus();
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }
        }

        /// <summary>
        /// Silent preview of the item fore colour while typing; errors are left to the Leave
        /// handler.
        /// </summary>
        private void txtForeColorItem_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.txtForeColorItem.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColorItem.Text);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Silent preview of the item back colour while typing.
        /// </summary>
        private void txtBackColorItem_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBackColorItem.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColorItem.Text);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Silent preview of the alternating fore colour while typing.
        /// </summary>
        private void txtForeColorAlt_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.txtForeColorAlt.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColorAlt.Text);
            }
            catch
            {
            }

        }

        /// <summary>
        /// Leave check for the alternating fore colour: focus is moved back, then the message is
        /// shown.
        /// </summary>
        private void txtForeColorAlt_Leave(object sender, System.EventArgs e)
        {
            try
            {
                this.txtForeColorAlt.ForeColor = System.Drawing.ColorTranslator.FromHtml(this.txtForeColorAlt.Text);
            }
            catch
            {
                this.txtForeColorAlt.Focus();
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }
        }

        /// <summary>
        /// Alternating-tab copy of btnForeColor_Click, seeded from txtForeColorAlt's ForeColor.
        /// </summary>
        private void btnForeColorAlt_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            string colorName = "";
            dialog.Color = this.txtForeColorAlt.ForeColor;
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtForeColorAlt.ForeColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtForeColorAlt.Text = colorName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Silent preview of the alternating back colour while typing.
        /// </summary>
        private void txtBackColorAlt_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBackColorAlt.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColorAlt.Text);
            }
            catch
            {
            }
        }

        private void txtBackColorAlt_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // Same as the normal-item back colour: Leave sets BackColor, as typing does.
                this.txtBackColorAlt.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBackColorAlt.Text);
            }
            catch
            {
                this.txtBackColorAlt.Focus();
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }
        }

        /// <summary>
        /// Alternating-tab copy of btnBackColor_Click; the chosen colour goes to txtBackColorAlt's
        /// text and background.
        /// </summary>
        private void btnBackColorAlt_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            dialog.Color = this.txtBackColorAlt.BackColor;
            string colorName = "";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBackColorAlt.BackColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtBackColorAlt.Text = colorName;
            }
            dialog.Dispose();
        }

        /// <summary>
        /// Reloads the shared fontDialog with the alternating sample font, so the item tab's last
        /// choice does not carry over.
        /// </summary>
        private void btnFontAlt_Click(object sender, System.EventArgs e)
        {
            this.fontDialog.Font = this.txtFontSampleAlt.Font;
            if (this.fontDialog.ShowDialog() != System.Windows.Forms.DialogResult.Cancel)
            {
                this.txtFontSampleAlt.Font = this.fontDialog.Font;
            }
        }

        /// <summary>
        /// Same keystroke check as the item border width, also without moving focus back.
        /// </summary>
        private void txtBorderWidthAlt_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                if (this.txtBorderWidthAlt.Text.Trim() != "")
                    System.Double.Parse(this.txtBorderWidthAlt.Text.Trim());
            }
            catch
            {
                System.Windows.Forms.MessageBox.Show("边框必须为数字类型!");
            }

        }

        /// <summary>
        /// Silent preview of the alternating border colour while typing.
        /// </summary>
        private void txtBorderColorAlt_TextChanged(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBorderColorAlt.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColorAlt.Text);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Leave check for the alternating border colour: focus is moved back, then the message is
        /// shown.
        /// </summary>
        private void txtBorderColorAlt_Leave(object sender, System.EventArgs e)
        {
            try
            {
                this.txtBorderColorAlt.BackColor = System.Drawing.ColorTranslator.FromHtml(this.txtBorderColorAlt.Text);
            }
            catch
            {
                this.txtBorderColorAlt.Focus();
                System.Windows.Forms.MessageBox.Show("颜色格式错误!");
            }
        }

        /// <summary>
        /// Alternating-tab copy of btnBorderColor_Click, seeded from and writing to
        /// txtBorderColorAlt.
        /// </summary>
        private void btnBorderColorAlt_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.ColorDialog dialog = new System.Windows.Forms.ColorDialog();
            dialog.AllowFullOpen = true;
            dialog.AnyColor = true;
            dialog.SolidColorOnly = false;
            dialog.FullOpen = true;
            dialog.ShowHelp = true;
            dialog.Color = this.txtBorderColorAlt.BackColor;
            string colorName = "";
            if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.txtBorderColorAlt.BackColor = dialog.Color;
                colorName = dialog.Color.Name.ToLower();
                if (colorName.Substring(0, 2) == "ff")
                {
                    colorName = "#" + colorName.Substring(2);
                }
                this.txtBorderColorAlt.Text = colorName;
            }
            dialog.Dispose();
        }
    }
}
