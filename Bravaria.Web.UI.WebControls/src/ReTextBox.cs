/*
 * Implements a text box that checks its whole text against a regular expression on the server and
 * renders matching attributes for browser-side checking. The expression is stored in ViewState and
 * is test-parsed whenever it is set, while the order index and blur flag live in plain fields. At
 * render time the control writes its order index and blur flag, plus the evaluation function name
 * and expression when RenderUplevel is true. OnPreRender registers an external script block.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Data.OleDb;
using System.Data.SqlClient;
using System.Drawing.Design;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;

namespace Bravaria.Web.UI.WebControls 
{
	[LicenseProvider(typeof(ExpiringLicenseProvider))] 
	public class ReTextBox : Bravaria.Web.UI.WebControls.BaseTextBox,INamingContainer
	{
		private int vertorIndex = 0;
		private bool vertorOnblur = true;
		
		public ReTextBox()
		{
			// 对使用此组件的授权进行验证，如果授权无效则抛出异常

			
			LicenseManager.Validate(typeof(ReTextBox));

			// The blur handler calls Page_BlurValidate only when a Page_ClientValidateZero
			// function is defined on the page, so nothing runs where that function is missing.
			this.Attributes["onblur"]= "if (typeof(Page_ClientValidateZero) == 'function') Page_BlurValidate(this); ";
		}

	  
			[Editor(typeof(Bravaria.Web.UI.WebControls.Design.SelectStringEditor), typeof(UITypeEditor)),
     DefaultValue(""), 
     Description("进行验证的正则表达式"),
     Bindable(true), 
     Category("自定义属性")
     ]
		public string ValidationExpression {
			// A null or empty stored value falls back to \w*, so the getter never returns an empty
			// string.
			get {
				object expression = ViewState["ValidationExpression"];
				if ((expression != null) && (((string)expression)!="")) {
					return (string)expression;
				}

				return "\\w*";
			}
			set {
				try
				{
					// Matching against an empty string forces the pattern to be parsed; an invalid
					// or null pattern throws, is wrapped in HttpException and leaves the stored
					// value unchanged.
					Regex.IsMatch("", value);
				}
				catch (Exception ex)
				{
					throw new HttpException("不正确的表达式", ex);
				}
				ViewState["ValidationExpression"] = value;
			}
		}

        protected override void AddAttributesToRender(HtmlTextWriter writer) {
            base.AddAttributesToRender(writer);

            writer.AddAttribute("vertorIndex", VertorIndex.ToString());
			// Lowercased so the attribute reads true or false rather than True or False.
			writer.AddAttribute("isVertorOnblur", isVertorOnblur.ToString().ToLower());

            if (RenderUplevel) {
                writer.AddAttribute("evaluationfunction", "RegularExpressionValidatorEvaluateIsValidZero");

                if (ValidationExpression.Length > 0) {
                    writer.AddAttribute("validationexpression", ValidationExpression);
                }
            }
        }

		[Category("自定义属性"),
	 Description("是否验证失去焦点事件" )
	 ]				     
        public bool isVertorOnblur {
             get { return vertorOnblur; }
		     set { vertorOnblur = value; }
      }
	   	[Description("设定进行验证的顺序" ),
	     Category("自定义属性")
	   ]				     
		public int VertorIndex 
		{
			get 
			{
				return vertorIndex;
			}
			set
			{
				int v = 0;
                try
                {
                    v = value;
                   
                }
                catch
                {
                    throw new System.Exception("必须为数字！");
                }
				vertorIndex = v;
			}
		}  
  
		protected override bool EvaluateIsValid() {
			string controlValue = this.Text;
			// Empty or missing text counts as valid, so this check never rejects a blank box.
			if ((controlValue == null) || (controlValue.Length == 0)) {
				return true;
			}

			try {
				// 只有使整个字符串全部匹配，才当做成功
				Match m = Regex.Match(controlValue, this.ValidationExpression);
				// Example: with pattern \d+ and text 12a the first match is 12 at index 0 with
				// length 2, shorter than 3, so the text is invalid.
				return (m.Success && (m.Index == 0) && (m.Length == controlValue.Length));
			}
			catch {
				// Any exception from the regex engine is treated as a pass.
				return true;
			}
		}


       
		protected override void OnPreRender(EventArgs e) {
			base.OnPreRender(e);

			// The fixed key ReTextBox means several of these controls on one page emit the script
			// tag only once.
			this.Page.RegisterClientScriptBlock("ReTextBox", "<SCRIPT LANGUAGE=\"JScript.Encode\" SRC=\""+"/aspnet_client/bravaria_client/ReTextBox.js"+"\"></SCRIPT>");
		}





	}
}
