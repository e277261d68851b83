/*
 * Drives the shared Site end to end. Each test opens the lookup page through OpenLookup, then
 * posts pages back and checks the grid's headers and first-column ids, or the page text.
 * LookupQuery asks for five rows a page, so each page shows up to five ids. Every test starts from
 * a fresh OpenLookup, so tests do not depend on each other's page state.
 */
using System.Text.RegularExpressions;
using Xunit;

namespace Bravaria.Tests
{
	[Collection("site")]
	public class SiteTests
	{
		readonly Site site;

		public SiteTests(Site site)
		{
			this.site = site;
		}

		[Fact]
		public void DemoPagesStopAtTheLicenceCheck()
		{
			// GetAnswer returns the error page's text, so the exception name is read from the page
			// instead of from an exception.
			Assert.Contains("LicenseException", site.GetAnswer("SelectControl.aspx"));
			Assert.Contains("LicenseException", site.GetAnswer("WebCombox.aspx"));
		}

		[Fact]
		public void LookupPageShowsTheFirstPageOfTheQueryInTheFieldCnColumns()
		{
			string page = site.OpenLookup();

			var rows = Site.Rows(page);
			Assert.Equal(new[] { "编号", "名称", "单价" }, rows[0]);
			Assert.Equal(new[] { "1", "Chai", "18" }, rows[1]);
			Assert.Equal("1,2,3,4,5", Site.Ids(page));
			// Mono sends no charset: without this a browser posts the Chinese text back as entities.
			Assert.Contains("charset=utf-8", page);
		}

		[Fact]
		public void PagerLinksAndGoMoveBetweenPages()
		{
			string page = site.OpenLookup();
			// LN, LP, LL and LF go out as __EVENTTARGET. The expected ids trace next (6–10),
			// previous (1–5), last (16,17) and first (1–5).
			page = site.PostBack(page, "LN");
			Assert.Equal("6,7,8,9,10", Site.Ids(page));
			Assert.Contains("document.title='产品'", page);
			page = site.PostBack(page, "LP");
			Assert.Equal("1,2,3,4,5", Site.Ids(page));
			page = site.PostBack(page, "LL");
			Assert.Equal("16,17", Site.Ids(page));
			page = site.PostBack(page, "LF");
			Assert.Equal("1,2,3,4,5", Site.Ids(page));

			page = site.Post(page, "txtPage", "2", "btnGo", "");
			Assert.Equal("6,7,8,9,10", Site.Ids(page));
			// A page number past the end lands on the last page, and text that is not a number
			// lands on the first.
			page = site.Post(page, "txtPage", "99", "btnGo", "");
			Assert.Equal("16,17", Site.Ids(page));
			page = site.Post(page, "txtPage", "abc", "btnGo", "");
			Assert.Equal("1,2,3,4,5", Site.Ids(page));
		}

		[Fact]
		public void HeaderClickSortsAscendingThenDescending()
		{
			string page = site.OpenLookup();
			// The postback target of the 名称 (name) header link is taken from the page's
			// HTML-encoded __doPostBack call, so the same target can be clicked twice.
			string header = Regex.Match(page, @"__doPostBack\(&#39;(drgSelect[^&]*)&#39;,&#39;&#39;\)"">名称").Groups[1].Value;

			page = site.PostBack(page, header);
			Assert.Equal("17,3,6,4,1", Site.Ids(page));
			page = site.PostBack(page, header);
			Assert.Equal("14,12,11,16,13", Site.Ids(page));
		}

		[Fact]
		public void QueryFiltersOnTheChosenField()
		{
			string page = site.OpenLookup();

			page = site.Post(page, "drpField", "productname", "txtValue", "Queso", "btnQuery", "");
			Assert.Equal("11,12", Site.Ids(page));
			// Filtering on unitprice with ".5" leaves only product 15. An empty value then brings
			// back the unfiltered first page.
			page = site.Post(page, "drpField", "unitprice", "txtValue", ".5", "btnQuery", "");
			Assert.Equal("15", Site.Ids(page));
			page = site.Post(page, "drpField", "unitprice", "txtValue", "", "btnQuery", "");
			Assert.Equal("1,2,3,4,5", Site.Ids(page));
		}

		[Fact]
		public void EveryRowHandsItsCellsToDbclickWithTheConid()
		{
			string page = site.OpenLookup();

			var rows = Regex.Matches(page, "<tr[^>]*onclick=\"javascript:dbclick\\(this,&#39;selectcontrol1&#39;\\);\"");
			Assert.Equal(5, rows.Count);
		}

		[Fact]
		public void ConidIsWrittenIntoTheScriptsAsAJavaScriptString()
		{
			string page = site.OpenLookup(Site.LookupQuery.Replace("SelectControl1", "Tom's"), "tom\\u0027s");

			Assert.Equal(5, Regex.Matches(page, @"onclick=""javascript:dbclick\(this,&#39;tom\\u0027s&#39;\);""").Count);
			Assert.Contains("loaddata('')", site.Get(Site.LookupQuery.Replace("conid=SelectControl1&", "")));
		}

		[Fact]
		public void ViewStateCarriesNoConnectionString()
		{
			string viewState = Regex.Match(site.OpenLookup(), "id=\"__VIEWSTATE\" value=\"([^\"]*)\"").Groups[1].Value;

			// The view state is base64-decoded and searched for the text Password as a sign of a
			// connection string.
			Assert.DoesNotContain("Password", System.Text.Encoding.UTF8.GetString(System.Convert.FromBase64String(viewState)));
		}

		[Fact]
		public void LoadingAgainRefillsTheFieldList()
		{
			string page = site.Post(site.OpenLookup(), "Button1", "");

			Assert.Equal(new[] { "编号", "名称", "单价" }, Site.Rows(page)[0]);
			// Three option tags means one per field in txtFE, so posting Button1 again does not
			// append a second set.
			Assert.Equal(3, Regex.Matches(page, "<option ").Count);
		}
	}
}
