/*
 * A TextBox that also acts as a page validator. OnInit adds it to Page.Validators, OnUnload
 * removes it, and Validate stores the derived class's EvaluateIsValid result in IsValid.
 * OnPreRender decides once per request whether to render uplevel, which needs client script on,
 * DOM level 1 or later and ECMAScript 1.2 or later; when it does, it registers a submit statement.
 * Render and AddAttributesToRender both read that decision: uplevel output always includes the
 * element, validation attributes and a client array entry, while downlevel tags appear only for an
 * enabled, invalid box. ErrorMessage, EnableClientScript and Display live in view state, while
 * EnableEmpty and the empty message are plain fields.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Drawing;
using System.Web;
using System.Web.UI;
using System.Security.Permissions;
using System.Web.UI.WebControls;

namespace Bravaria.Web.UI.WebControls
{
    /// <summary>
    /// ReTextbox 的摘要说明。
    /// </summary>
    [
    DesignerAttribute(typeof(Design.ReTextBoxDesigner),typeof(System.ComponentModel.Design.IDesigner)),
    Editor(typeof(Design.AboutComponentEditor),typeof(System.ComponentModel.ComponentEditor)),
    DefaultProperty("ErrorMessage")
    ]
    public abstract class BaseTextBox:System.Web.UI.WebControls.TextBox,IValidator
    {
        
            
            #region Static fields
        private const string validatorIncludeScriptKey = "DomValidatorIncludeScript";
        private const string scriptBlockFormat = @"
<script language=""{0}"" src=""{1}{2}""></script>";
        #endregion
            
            #region Private Fields
        /// <summary>
        /// Result of the last Validate call; starts true and is also reset to true whenever Enabled
        /// is set to false.
        /// </summary>
        bool isValid = true;
        /// <summary>
        /// Lets Render tell whether OnPreRender ran in this request; when it did not, Render falls
        /// back to downlevel output with tags forced on.
        /// </summary>
        bool preRenderCalled = false;
        /// <summary>
        /// Cleared in OnPreRender so the next PropertiesValid read recomputes propertiesValid.
        /// </summary>
        bool propertiesChecked;
        bool propertiesValid;
        /// <summary>
        /// Set in OnPreRender from DetermineRenderUplevel, or forced false by Render when prerender
        /// was skipped; AddAttributesToRender and Render both read it.
        /// </summary>
        bool renderUplevel;
        /// <summary>
        /// Backing value for EmptyErrorMessage; it is not kept in view state, so a value set in
        /// code must be set again on each request.
        /// </summary>
        string EmptyMessage="不能为空";
        #endregion
            
#region Constructor
        protected BaseTextBox()
        {
            isValid = true;
            propertiesValid = true;
            propertiesChecked = false;
            renderUplevel = false;
            // Red here matches the DefaultValue attribute on the ForeColor override, so a designer
            // treats red as the default and does not write it into markup.
            ForeColor =Color.Red;
        }
#endregion

#region Public Properties
        [DefaultValue(typeof(Color), "Red")]
        public override Color ForeColor 
        {
            get  {return base.ForeColor;}
            set  {base.ForeColor = value;}
        }

        [Category("自定义属性"), Description("格式错误时弹出的错误提示")]
        public string ErrorMessage 
        {
            get 
            {
                // With nothing stored, a fixed default message is returned; assigning an empty
                // string makes AddAttributesToRender omit the errormessage attribute.
                object s = ViewState["ErrorMessage"];
                return((s != null) ? (string)s : "格式错误");
            }
            set 
            {
                ViewState["ErrorMessage"] = value;
            }
        }

        [Category("Behavior"), DefaultValue(true), Description("Enable Client Script")]
        public bool EnableClientScript 
        {
            get 
            {
                // Unset means true; false makes DetermineRenderUplevel return false and forces
                // downlevel output.
                object enable = ViewState["EnableClientScript"];
                return((enable == null) ? true : (bool)enable);
            }
            set 
            {
                ViewState["EnableClientScript"] = value;
            }
        }

        public override bool Enabled 
        {
            get 
            {
                return base.Enabled;
            }
            set {
                base.Enabled = value;
                // Disabling resets isValid to true, and Render draws downlevel tags only for an
                // enabled, invalid box, so a disabled box gets none.
                if (!value)
                    isValid = true;
            }
        }

        [Browsable(false),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
        DefaultValue(true),
        Category("Behavior"),
        Description("Is Valid")]
        public bool IsValid
        {
            get {return isValid;}
            set {isValid = value;}
        }

        protected bool PropertiesValid 
        {
            // The first read after OnPreRender clears propertiesChecked sets both flags to true,
            // so the getter returns true.
            get {
				if (!propertiesChecked){
                    propertiesValid = true;
                    propertiesChecked = true; 
				}
                return propertiesValid;
            }
        }

        protected bool RenderUplevel 
        {
            get  {return renderUplevel;}
        }

        [Category("Appearance"), DefaultValue(ValidatorDisplay.Static), Bindable(true), Description("Display")]
        public ValidatorDisplay Display 
        {
            get 
            {
                object e = ViewState["Display"];
                return((e != null) ? (ValidatorDisplay)e : ValidatorDisplay.Static);
            }
            set 
            {
                // Rejects any number outside the None..Dynamic range, because an enum property can
                // be handed a cast integer that names no member.
                if ((value < ValidatorDisplay.None) || (value > ValidatorDisplay.Dynamic))
                    throw new ArgumentException();
                ViewState["Display"] = value;
            }
        }
#endregion

#region Override Functions 
            //从父类继承的函数
            protected override void AddAttributesToRender(HtmlTextWriter writer) 
            {
                // The box is switched on while the base writes its attributes, so the base emits
                // no disabled attribute; uplevel output reports the state through enabled="False"
                // instead.
                bool disabled = !Enabled;
                if (disabled)
                    Enabled = true;

                if (ErrorMessage.Length > 0)
                    writer.AddAttribute("errormessage",ErrorMessage);
                base.AddAttributesToRender(writer);
			
                if (RenderUplevel) 
                {
                    // The base writes id only when ID is set, so a control without an ID gets its
                    // generated ClientID here for client lookups.
                    if (ID == null)
                        writer.AddAttribute("id", ClientID);
					writer.AddAttribute("enabledempty",EnableEmpty?"true":"false");
                    writer.AddAttribute(" emptyerrormessage",EmptyErrorMessage);
                    writer.AddAttribute("otype","retextbox");
                    // The display attribute is always written as Static, whatever the Display
                    // property holds.
                    writer.AddAttribute("display", PropertyConverter.EnumToString(typeof(ValidatorDisplay), ValidatorDisplay.Static));
                    if (!IsValid)
                        writer.AddAttribute("isvalid", "False");
                    if (disabled)
                        writer.AddAttribute("enabled", "False");
                }
                // Restoring Enabled goes through the overridden setter, which also sets isValid
                // back to true.
                if (disabled)
                    Enabled = false;
            }

            protected override void OnInit(EventArgs e) 
            {
                base.OnInit(e);

                // Being in Page.Validators makes Page.Validate call Validate on this box and folds
                // its IsValid into Page.IsValid.
                Page.Validators.Add(this);
            }

            protected override void OnUnload(EventArgs e) 
            {
                if (Page != null)
                    Page.Validators.Remove(this);
                base.OnUnload(e);
            }

            protected override void OnPreRender(EventArgs e) 
            {
                base.OnPreRender(e);
                preRenderCalled = true;
                // Resetting propertiesChecked makes the next PropertiesValid read recompute;
                // renderUplevel is fixed here for the whole render.
                propertiesChecked = false;
                renderUplevel = DetermineRenderUplevel();
                if (renderUplevel) 
                {
                    RegisterValidatorCommonScript();
                }
            }
            protected virtual bool DetermineRenderUplevel() 
            {
                Page page = Page;

                if (page == null || page.Request == null)
                    return false;

                // Example: a browser reporting W3CDomVersion 1.0 and EcmaScriptVersion 1.5
                // compares 1.5 against 1.2 as 1 and goes uplevel if client script is enabled; one
                // reporting 1.1 compares as -1 and stays downlevel.
                return (EnableClientScript &&
                    (page.Request.Browser.W3CDomVersion.Major >= 1) &&
                    (page.Request.Browser.EcmaScriptVersion.CompareTo(new Version(1, 2)) >= 0));
            }
            //固定的函数名称
            protected void RegisterValidatorCommonScript() 
            {       
               // The fixed key registers the statement once per page, however many boxes render
               // uplevel; the form submit returns whatever the client function zeroSubmit returns,
               // so false cancels it.
               Page.RegisterOnSubmitStatement("ValidatorOnSubmit11", " return zeroSubmit();");           
            }

            protected virtual void RegisterValidatorDeclaration() 
            {
                // Each uplevel box appends a lookup of its own element by ClientID to the client
                // array Page_ValidatorsZero, one entry per rendered instance.
                string arrayDeclaration = "document.getElementById(\"" + ClientID + "\")";
                Page.RegisterArrayDeclaration("Page_ValidatorsZero", arrayDeclaration);
            }




            #region 添加属性允许文本框为空值
        /// <summary>
        /// Defaults to true; it reaches the page only as the enabledempty attribute in uplevel
        /// output.
        /// </summary>
        bool _enableEmpty=true;
        [Category("自定义属性"),
        Description("是否可以为空")
        ]
           public bool EnableEmpty
        {
            get{return _enableEmpty;}
            set{_enableEmpty=value;}
        }
        [Category("自定义属性"), 
        Description("当不能为空时设定弹出的错误信息")]
        public string EmptyErrorMessage
        {
            get{return EmptyMessage;}
            set{EmptyMessage=value;}
        }
            #endregion


            protected override void Render(HtmlTextWriter writer) 
            {
                bool renderTags;
                // Without OnPreRender, for example when Render is called directly, the box renders
                // downlevel with tags forced on.
                if (!preRenderCalled) 
                {
                    propertiesChecked = true;
                    propertiesValid = true;
                    renderUplevel = false;
                    renderTags = true;
                } 
                else
                {
	                // Downlevel tags appear only for an enabled box that failed validation.
	                renderTags = Enabled && !IsValid;
                }
	            if (!PropertiesValid)
	            {
		            return;
	            }
                    
                ValidatorDisplay display = Display;
                bool renderInvalidTags;
                bool renderContents;
                if (renderUplevel) {
                    // Uplevel output always writes the element so the client array entry can find
                    // it; only Display None suppresses contents.
                    renderInvalidTags = true;
                    renderContents =  display != ValidatorDisplay.None;
                }
                else 
                {
                    // Example: downlevel, Display Static and valid gives renderTags false, so
                    // renderContents and renderInvalidTags are both false and only a non-breaking
                    // space is written.
                    renderContents = (display != ValidatorDisplay.None) && (renderTags);
                    renderInvalidTags = renderContents;
                }

                if (renderInvalidTags && renderUplevel) 
                {
                    RegisterValidatorDeclaration();
                    // Hides the element for Display None, or for Dynamic when the box is not both
                    // enabled and invalid.
                    if ((display == ValidatorDisplay.None) || (!renderTags && (display == ValidatorDisplay.Dynamic)))
                       base.Style["display"] = "none";
                }

                if (renderInvalidTags)
                    RenderBeginTag(writer);
                if (renderContents) 
                {
                    // Contents are written only when Text holds something other than whitespace.
                    if (this.Text.Trim().Length > 0)
                    {
                        RenderContents(writer);
                    }
                }
                else if (!renderUplevel && display ==ValidatorDisplay.Static)
                    writer.Write("&nbsp;");

                if (renderInvalidTags)
                    RenderEndTag(writer);
            }
        /// <summary>
        /// 验证函数
        /// </summary>
        public void Validate()
        {
           
            // Page.Validate calls this through the Validators list; Render and the isvalid
            // attribute read the stored result.
            isValid=EvaluateIsValid();
        }
#endregion
       
        /// <summary>
        /// Derived controls supply the actual check; false marks the box invalid until the next
        /// Validate or until it is disabled.
        /// </summary>
        protected abstract bool EvaluateIsValid();
    }
}
