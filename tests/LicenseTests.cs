/*
 * Constructs SelectControl, WebCombox and ReTextBox in a plain test run and requires each
 * constructor to throw LicenseException.
 */
using System.ComponentModel;
using Bravaria.Web.UI.WebControls;
using Xunit;

namespace Bravaria.Tests
{
	public class LicenseTests
	{
		[Fact]
		public void EveryLicensedControlIsRefusedWithoutAKey()
		{
			Assert.Throws<LicenseException>(() => new SelectControl());
			Assert.Throws<LicenseException>(() => new WebCombox());
			Assert.Throws<LicenseException>(() => new ReTextBox());
		}
	}
}
