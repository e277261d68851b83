/*
 * Declares the Select page type, which adds only an empty constructor to SelectWeb.SelectPage and
 * takes all its behaviour from that base.
 */
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.Data.OleDb;
using System.Data.OracleClient;
using Bravaria.Web.UI.WebControls;

namespace Bravaria.Web.UI.WebControls
{
	/// <summary>
	/// Summary description for Select.
	/// </summary>
	public class Select : SelectWeb.SelectPage
	{
		public Select()
		{
		}

	}
}
