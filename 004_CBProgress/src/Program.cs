using System;
using System.Linq;
using System.Windows.Forms;

namespace CB_Progress
{
	public static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			int[] values = Arguments(args);
			Application.Run(new MainForm(values[0], values[1], values[2], values[3], values[4], values[5]));
		}

		/// <summary>
		/// ExportProgress.Show starts this program with "/CB 1 " + ProgressSettings.CmdLine(): the six
		/// numbers after "/CB 1" are the MainForm constructor's, in its order.
		/// </summary>
		public static int[] Arguments(string[] args)
		{
			return args.Skip(2).Take(6).Select(int.Parse).ToArray();
		}
	}
}
