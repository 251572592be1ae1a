/*
 * Drives an external progress-window process from this application through Win32 messages. Show
 * looks for a top-level window titled "CB_Progress" whose owning process has that name, starts
 * CB_Progress.exe from the startup folder if none is found, and then sends the text as UTF-8 bytes
 * in a WM_COPYDATA message. Close walks the same top-level windows and sends a registered close
 * message to each match. Titles are read with hang-aborting timeouts, and a window must also pass
 * a process-id check, so a window with the same title in another process is not used.
 */
using System;
using System.Runtime.InteropServices;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MisaRo.Rules.Extract.Message.ShowProgress
{
	class ExportProgress
	{
		/**
		 * Structure do exchange data via WM_COPYDATA windows message. Look at MSDN for more information.
		 */
		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}

		/**
		 * Flags for GetWindow function from WinAPI to select requested window.
		 */
		[Flags]
		public enum GetWindowMode : uint
		{
			First = 0,
			Last = 1,
			Next = 2,
			Previous = 3,
			Owner = 4,
			Child = 5,
		};

		//
		//	WinAPI functopn wrappers
		//
		[DllImport("user32.dll")]
		static extern uint RegisterWindowMessage(string lpString);

		[DllImport("user32.dll")]
		static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, ref COPYDATASTRUCT lParam);

		[DllImport("user32.dll")]
		static extern int SendMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

		[DllImport("user32.dll")]
		static extern IntPtr GetDesktopWindow();

		[DllImport("user32.dll")]
		static extern IntPtr GetWindow(IntPtr hWnd, GetWindowMode uCmd);

		[DllImport("user32.dll")]
		static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpProcessId);

		[DllImport("user32.dll")]
		static extern int SendMessageTimeout(IntPtr hWnd, uint uMsg, uint wParam, StringBuilder lParam, uint fuFlags, uint uTimeout, IntPtr lpdwResult);

		[DllImport("user32.dll")]
		static extern int SendMessageTimeout(IntPtr hWnd, uint uMsg, uint wParam, StringBuilder lParam, uint fuFlags, uint uTimeout, out int lpdwResult);

		const int WmGetText = 13;
		const int WmGetTextLength = 14;
		const int SmtoAbortIfHung = 0x0002;
		/// <summary>
		/// 74 is WM_COPYDATA, so the receiver reads a COPYDATASTRUCT from lParam.
		/// </summary>
		const uint WmRcvCommandWithString = 74;
		/// <summary>
		/// RegisterWindowMessage returns the same id for the same string in every process, so the
		/// progress process can recognise this close request.
		/// </summary>
		static readonly uint WmRcvClose = RegisterWindowMessage("CB_Progress_Close");

		internal static void Show(string settings, string text)
		{
			IntPtr progressWindow = ProgressWindow(0, "CB_Progress");

			if(IntPtr.Zero == progressWindow)
			{
				var externalProcess = new Process();
				externalProcess.StartInfo.FileName = Path.Combine(Application.StartupPath, "CB_Progress.exe");
				externalProcess.StartInfo.Arguments = "/CB 1 " + settings;
				externalProcess.Start();
				// WaitForInputIdle gives the new process time to create its window, and the lookup
				// then polls for up to 30 seconds.
				externalProcess.WaitForInputIdle();
				progressWindow = ProgressWindow(30, "CB_Progress");
			}

			if(IntPtr.Zero != progressWindow)
			{
				var data = Encoding.UTF8.GetBytes(text);
				var inputStructure = new COPYDATASTRUCT();
				inputStructure.dwData = IntPtr.Zero;
				// The bytes are copied to unmanaged memory with no terminating zero, so cbData
				// alone gives the length; SendMessage blocks until the receiver has handled the
				// message, which is why the buffer can be freed right after.
				inputStructure.lpData = Marshal.AllocCoTaskMem(data.Length);
				Marshal.Copy(data, 0, inputStructure.lpData, data.Length);
				inputStructure.cbData = data.Length;
				SendMessage(progressWindow, WmRcvCommandWithString, IntPtr.Zero, ref inputStructure);
				Marshal.FreeCoTaskMem(inputStructure.lpData);
			}
		}

		internal static void Close()
		{
			// Every matching window gets the close message, not only the first, with a 500 ms
			// pause after each send.
			for(IntPtr progessWindow = GetWindow(GetDesktopWindow(), GetWindowMode.Child); IntPtr.Zero != progessWindow; progessWindow = GetWindow(progessWindow, GetWindowMode.Next))
			{
				string windowText = GetWindowText(progessWindow);

				if(("CB_Progress" == windowText) && WindowIsProgressWindow(progessWindow, "CB_Progress"))
				{
					SendMessage(progessWindow, WmRcvClose, IntPtr.Zero, IntPtr.Zero);
					Thread.Sleep(500);
				}
			}
		}

		/// <summary>
		/// Scans children of the desktop (top-level windows) for a title match. A timeout of 0 does
		/// one pass; otherwise it rescans every 200 ms until more than timeout seconds have passed,
		/// so 30 gives at most about 150 passes.
		/// </summary>
		static private IntPtr ProgressWindow(int timeout, string windowId)
		{
			var started = DateTime.Now;

			do 
			{
				for(IntPtr progessWindow = GetWindow(GetDesktopWindow(), GetWindowMode.Child); IntPtr.Zero != progessWindow; progessWindow = GetWindow(progessWindow, GetWindowMode.Next))
				{
					string windowTitle = GetWindowText(progessWindow);

					if((windowId == windowTitle) && WindowIsProgressWindow(progessWindow, windowId))
					{
						return progessWindow;
					}
				}

				if(0 == timeout)
				{
					return IntPtr.Zero;
				}

				Thread.Sleep(200);
			}
			while(!(timeout < (DateTime.Now - started).TotalSeconds));

			return IntPtr.Zero;
		}

		static private bool WindowIsProgressWindow(IntPtr window, string windowId)
		{
			int output;
			GetWindowThreadProcessId(window, out output);

			// Process names have no ".exe", so this matches every running CB_Progress process
			// against the window's owner id.
			foreach(var process in Process.GetProcessesByName(windowId))
			{
				if(output == process.Id)
				{
					return true;
				}
			}

			return false;
		}

		static private string GetWindowText(IntPtr window)
		{
			int length;

			// A zero return means the call failed or hit the 500 ms timeout, and a zero length
			// means there is no title; both give an empty string.
			if((0 != SendMessageTimeout(window, WmGetTextLength, 0, null, SmtoAbortIfHung, 500, out length)) && (0 != length))
			{
				// Adds room for the null that WM_GETTEXT writes, so an 11-character title needs a
				// 12-character buffer.
				++length;
				var captionBuilder = new StringBuilder(length);

				if(0 != SendMessageTimeout(window, WmGetText, (uint)captionBuilder.Capacity, captionBuilder, SmtoAbortIfHung, 500, IntPtr.Zero))
				{
					return captionBuilder.ToString();
				}
			}

			return string.Empty;
		}
	}
}
