/*
 * Site is one shared xUnit fixture for the site tests. Its constructor copies the site to a
 * temporary folder, rewrites the copy's Web.config to a free SQL port, runs start.sh, and polls
 * until the site answers. Dispose stops the script and deletes the copy. Post rebuilds the form a
 * browser would send from a page's inputs, first select and form action, so tests chain calls:
 * each page returned is the input to the next Post. Rows and Ids read the drgSelect grid out of
 * the HTML.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Bravaria.Tests
{
	/// <summary>
	/// The site and the SQL Server stand-in, started by the README's start.sh on free ports, over a copy of
	/// the site whose Web.config points at the stand-in's port.
	/// </summary>
	public class Site : IDisposable
	{
		public const string LookupQuery = "SelectPage.aspx?pagesize=5&DataSourceType=SqlServer&conid=SelectControl1&disindex=1&connstr=SelectconnectString";
		public readonly string Url;
		readonly Process process;
		readonly string root;

		public Site()
		{
			// Four folders above the test binaries is taken as the repository root, which must
			// hold FenroLor/src and start.sh.
			string repo = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../.."));
			int sitePort = FreePort(), sqlPort = FreePort();
			// The folder name carries the site port, so runs on different ports get separate
			// copies.
			root = Path.Combine(Path.GetTempPath(), "bravaria-site-" + sitePort);
			Process.Start("cp", "-r \"" + Path.Combine(repo, "FenroLor/src") + "\" \"" + root + "\"").WaitForExit();
			string config = Path.Combine(root, "Web.config");
			File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1,1433", "127.0.0.1," + sqlPort));

			// start.sh receives the site port, the SQL port and the copied folder, in that order.
			process = Process.Start(new ProcessStartInfo("bash", "\"" + Path.Combine(repo, "start.sh") + "\" " + sitePort + " " + sqlPort + " \"" + root + "\"") { UseShellExecute = false });
			Url = "http://127.0.0.1:" + sitePort + "/";
			// Polls every 500 ms for up to two minutes. A WebException with no response (nothing
			// listening yet) or a 502 means the site is not up, and after the deadline that
			// exception is rethrown. A success or any other HTTP error shows the site is serving
			// and ends the wait.
			for (DateTime end = DateTime.Now.AddMinutes(2); ; System.Threading.Thread.Sleep(500))
			{
				try { Get("Global.asax"); break; }
				catch (WebException e) when (e.Response == null || ((HttpWebResponse)e.Response).StatusCode == HttpStatusCode.BadGateway)
				{
					if (DateTime.Now > end) throw;
				}
				catch (WebException) { break; }
			}
		}

		/// <summary>
		/// Binding to port 0 makes the system pick an unused port. The listener is stopped at once
		/// so the site or the SQL program can bind that port.
		/// </summary>
		static int FreePort()
		{
			var listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint)listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		public void Dispose()
		{
			// Sends SIGTERM to the bash process running start.sh and waits up to 20 seconds before
			// deleting the copied site.
			Process.Start("kill", "-TERM " + process.Id).WaitForExit();
			process.WaitForExit(20000);
			Directory.Delete(root, true);
		}

		WebClient Client()
		{
			// DownloadString and the Post decoding use UTF-8, so the Chinese text in the pages
			// compares equal to the test strings.
			return new WebClient { Encoding = Encoding.UTF8 };
		}

		public string Get(string path)
		{
			return Client().DownloadString(Url + path);
		}

		/// <summary>Gets the page or, for an error, the error page's text.</summary>
		public string GetAnswer(string path)
		{
			try { return Get(path); }
			catch (WebException e) when (e.Response != null)
			{
				// An HTTP error returns the error page's body instead of throwing. Failures with
				// no response at all still throw.
				return new StreamReader(e.Response.GetResponseStream(), Encoding.UTF8).ReadToEnd();
			}
		}

		/// <summary>Posts the page's form back as a browser would, with the given fields changed.</summary>
		public string Post(string page, params string[] fields)
		{
			var form = new NameValueCollection();
			// Each named input except submit buttons is sent with its HTML-decoded value, or an
			// empty string when it has none. Hidden fields such as __VIEWSTATE therefore go back
			// as the page gave them.
			foreach (Match input in Regex.Matches(page, "<input[^>]*>"))
			{
				Match name = Regex.Match(input.Value, "name=\"([^\"]*)\""), value = Regex.Match(input.Value, "value=\"([^\"]*)\"");
				if (name.Success && !input.Value.Contains("type=\"submit\""))
					form[name.Groups[1].Value] = value.Success ? WebUtility.HtmlDecode(value.Groups[1].Value) : "";
			}
			// Only the first select on the page is read, and the lazy match stops at its first
			// option tag. Tests that need another value pass the select's name in fields, as with
			// drpField.
			Match select = Regex.Match(page, "<select name=\"([^\"]*)\"[^>]*>.*?<option (selected=\"selected\" )?value=\"([^\"]*)\"", RegexOptions.Singleline);
			if (select.Success) form[select.Groups[1].Value] = select.Groups[3].Value;
			// fields holds name/value pairs applied last, so they override or add to the scraped
			// values. An odd count throws IndexOutOfRangeException.
			for (int i = 0; i < fields.Length; i += 2) form[fields[i]] = fields[i + 1];
			// The action is appended to Url as written, so it must be relative to the site root.
			string action = WebUtility.HtmlDecode(Regex.Match(page, "<form[^>]*action=\"([^\"]*)\"").Groups[1].Value);
			return Encoding.UTF8.GetString(Client().UploadValues(Url + action, form));
		}

		/// <summary>Opens the lookup page as SelectControl does, then posts what loaddata fills in.</summary>
		public string OpenLookup(string query = LookupQuery, string scriptConid = "selectcontrol1")
		{
			string page = Get(query);
			// scriptConid is the conid as the page writes it into the script, which can differ
			// from the query's conid: SelectControl1 appears as selectcontrol1.
			Assert.Contains("loaddata('" + scriptConid + "')", page);
			return Post(page, "txtSql", "select productid,productname,unitprice from products",
				"txtFE", "productid,productname,unitprice", "txtFC", "编号,名称,单价", "txtFT", "number,varchar,number",
				"txtPage", "产品", "Button1", "");
		}

		public string PostBack(string page, string target)
		{
			// Does what __doPostBack does in a browser: names the control that raised the event,
			// with an empty argument.
			return Post(page, "__EVENTTARGET", target, "__EVENTARGUMENT", "");
		}

		/// <summary>The cells of drgSelect, row by row, the header first.</summary>
		public static List<string[]> Rows(string page)
		{
			var rows = new List<string[]>();
			// Only the first table with id drgSelect is read. A page without that table gives an
			// empty list.
			Match grid = Regex.Match(page, "<table[^>]*id=\"drgSelect\".*?</table>", RegexOptions.Singleline);
			foreach (Match row in Regex.Matches(grid.Value, "<tr[^>]*>(.*?)</tr>", RegexOptions.Singleline))
			{
				var cells = new List<string>();
				// Both th and td cells are taken; tags inside a cell are stripped, then entities
				// are decoded and whitespace is trimmed.
				foreach (Match cell in Regex.Matches(row.Groups[1].Value, "<t[dh][^>]*>(.*?)</t[dh]>", RegexOptions.Singleline))
					cells.Add(WebUtility.HtmlDecode(Regex.Replace(cell.Groups[1].Value, "<[^>]*>", "")).Trim());
				rows.Add(cells.ToArray());
			}
			return rows;
		}

		/// <summary>The first column of the data rows.</summary>
		public static string Ids(string page)
		{
			var rows = Rows(page);
			var ids = new List<string>();
			// Skips the header row. This needs at least that row: with no grid, GetRange(1, -1)
			// throws.
			foreach (string[] row in rows.GetRange(1, rows.Count - 1)) ids.Add(row[0]);
			return string.Join(",", ids);
		}
	}

	/// <summary>
	/// xUnit creates one Site for every class marked [Collection("site")] and disposes it after
	/// they finish.
	/// </summary>
	[CollectionDefinition("site")]
	public class SiteCollection : ICollectionFixture<Site>
	{
	}
}
