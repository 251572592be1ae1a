using System.Linq;
using Xunit;

namespace MisaRo.Tests
{
	public class ExportTests
	{
		[Fact]
		public void ReleaseWithoutRulesExportsStampedPagesAndIndexValues()
		{
			HostRun run = new HostRun("Number", "Name")
				.Document(new[] { "1", "Acme" }, "Page one", "Page two")
				.Document(new[] { "2", "Bolt" }, "Page three")
				.Release(HostRun.Settings());

			Assert.True(0 == run.ExitCode, run.Output);
			Assert.Equal(2, run.Exported().Length);
			Assert.Equal("Acme", run.Index(0)["Name"]);
			Assert.Equal(new[] { 2, 1 }, new[] { run.PageCount(0), run.PageCount(1) });
		}

		[Fact]
		public void DemonstrationModeRefusesMoreThanTenDocuments()
		{
			HostRun run = new HostRun("Number");
			foreach (int i in Enumerable.Range(1, 11))
				run.Document(new[] { i.ToString() }, "Page");
			run.Release(HostRun.Settings());

			Assert.NotEqual(0, run.ExitCode);
			Assert.Empty(run.Exported());
		}
	}
}
