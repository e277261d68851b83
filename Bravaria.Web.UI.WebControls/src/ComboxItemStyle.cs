/*
 * Two style types for the combo control: one for item cells based on TableItemStyle, and one for
 * the table based on TableStyle. Every overridden property only forwards to the base, so these
 * overrides change designer metadata and never change how the control renders.
 */
using System.ComponentModel;
using System.Web.UI.WebControls;

namespace Bravaria.Web.UI.WebControls
{

	#region 样式
	/// <summary>
	/// ComboxItemStyle
	/// </summary>
	public class ComboxItemStyle : System.Web.UI.WebControls.TableItemStyle
	{
		#region Constructor
		public ComboxItemStyle() : base()
		{
		}
		#endregion

		/// <summary>
		/// Browsable(false) hides Wrap from the property grid, but the value is still stored and
		/// read by the base style.
		/// </summary>
		[
		Browsable(false)
		]
		public override bool Wrap 
		{
			get 
			{ 
				return base.Wrap;
			}
			set 
			{ 
				base.Wrap = value;
			}
		}
	}
  #endregion

	#region 样式
	/// <summary>
	/// ComboxTableStyle
	/// </summary>
	public class ComboxTableStyle : System.Web.UI.WebControls.TableStyle
	{
		#region Constructor
		public ComboxTableStyle() : base()
		{
		}
		#endregion

		/// <summary>
		/// NotifyParentProperty makes the designer treat an edit to GridLines, CellSpacing or
		/// CellPadding as a change to the owning style property.
		/// </summary>
		[
			NotifyParentProperty(true)
		]
		public override GridLines GridLines 
		{
			get 
			{ 
				return base.GridLines;
			}
			set 
			{ 
				base.GridLines = value;
			}
		}



		[
			NotifyParentProperty(true)
		]
		public override int CellSpacing 
		{
			get 
			{ 
				return base.CellSpacing;
			}
			set 
			{ 
				base.CellSpacing = value;
			}
		}

		[
			NotifyParentProperty(true)
		]
		public override int CellPadding 
		{
			get 
			{ 
				return base.CellPadding;
			}
			set 
			{ 
				base.CellPadding = value;
			}
		}









	}
  #endregion
}
