/*
 * Checks copyDirectory on DBINSTALL. The test builds a random temporary source folder holding a
 * top-level file and a bin subfolder, plus a destination that already holds a stale file. After
 * the copy, both files must arrive with their contents and the stale file must be gone.
 */
using System.IO;
using InstallControl;
using Xunit;

namespace Bravaria.Tests
{
	public class InstallerTests
	{
		[Fact]
		public void CopyDirectoryCopiesTheTreeAndDropsWhatWasThere()
		{
			string source = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			string destination = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(Path.Combine(source, "bin"));
			File.WriteAllText(Path.Combine(source, "Bravaria.dll"), "top");
			File.WriteAllText(Path.Combine(source, "bin", "webcombobox.js"), "sub");
			Directory.CreateDirectory(destination);
			// This file is not in the source, so the third assertion only passes if copyDirectory
			// clears the destination rather than merging into it.
			File.WriteAllText(Path.Combine(destination, "stale.txt"), "old");

			new DBINSTALL().copyDirectory(source, destination);

			Assert.Equal("top", File.ReadAllText(Path.Combine(destination, "Bravaria.dll")));
			Assert.Equal("sub", File.ReadAllText(Path.Combine(destination, "bin", "webcombobox.js")));
			Assert.False(File.Exists(Path.Combine(destination, "stale.txt")));
			Directory.Delete(source, true);
			Directory.Delete(destination, true);
		}
	}
}
