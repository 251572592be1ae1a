using GALRANIA.Common;
using Xunit;

namespace MisaRo.Tests
{
	public class ProgressTests
	{
		// ExportProgress.Show starts CB_Progress.exe with "/CB 1 " + ProgressSettings.CmdLine(); Main
		// must hand the numbers to MainForm in its order: maxLines location top left bottom right.
		[Fact]
		public void MainReadsCmdLineInTheConstructorOrder()
		{
			ProgressSettings settings = new ProgressSettings { MaxLines = 7, Location = ProgressSettings.PopupLocation.TopRight, TopMargin = 11, LeftMargin = 12, BottomMargin = 13, RightMargin = 14 };
			Assert.Equal(new[] { 7, 2, 11, 12, 13, 14 }, CB_Progress.Program.Arguments(("/CB 1 " + settings.CmdLine()).Split(' ')));
		}
	}
}
