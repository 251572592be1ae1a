/*
 * Shows a borderless, topmost popup that other processes feed with text by sending it a message
 * whose lParam carries a COPYDATASTRUCT, and that closes on a registered window message. ShowText
 * splits each UTF-8 string into a caption line and a body line. The body's first word goes to the
 * tree column, the rest to the balloon column, and the current time to the time column. Each
 * column keeps at most m_MaxLines rows, dropping the oldest. After each update the form measures
 * its text, sizes the columns through ResizeLists and, when its size changed, moves itself into
 * the configured screen corner.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using HorzAlignment = DevExpress.Utils.HorzAlignment;
using Label=DevExpress.XtraEditors.LabelControl;
using LabelAutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode;
using VertAlignment = DevExpress.Utils.VertAlignment;

namespace CB_Progress
{
	public partial class MainForm : Form
	{
		/// <summary>
		/// RegisterWindowMessage returns the same id to every caller in the session that passes the
		/// same string, so another process registering this name can close the popup.
		/// </summary>
		private static readonly uint WmRcvClose = RegisterWindowMessage("CB_Progress_Close");
		[DllImport("user32.dll")]
		private static extern uint RegisterWindowMessage(string lpString);
		private const uint WmRcvCommandWithString = 74u;

		private readonly int m_MaxLines;
		private readonly PopupLocation m_Location;
		private readonly int m_TopMargin;
		private readonly int m_LeftMargin;
		private readonly int m_RightMargin;
		private readonly int m_BottomMargin;

		public MainForm(int maxLines, int location, int topMargin, int leftMargin, int bottomMargin, int rightMargin)
		{
			this.m_MaxLines = maxLines;
			this.m_Location = (PopupLocation)location;
			this.m_TopMargin = topMargin;
			this.m_LeftMargin = leftMargin;
			this.m_RightMargin = rightMargin;
			this.m_BottomMargin = bottomMargin;

			this.InitializeComponent();
			// A zero size makes the first ShowText see a size change, so the form is positioned
			// once before it is first laid out.
			this.Size = new Size(0, 0);
		}

		protected override void WndProc(ref Message message)
		{
			if ((uint)message.Msg == WmRcvClose)
			{
				this.Close();
				message.Result = new IntPtr(1);
				return;
			}
			if (message.Msg == WmRcvCommandWithString) 
			{
				// The sender's buffer is copied here because it is only readable while this
				// message is handled; the reply is 1 when the text was shown and 0 when it was
				// rejected.
				COPYDATASTRUCT data = (COPYDATASTRUCT)message.GetLParam(typeof (COPYDATASTRUCT));
				byte[] buff = new byte[data.cbData];
				Marshal.Copy(data.lpData, buff, 0, data.cbData);
				message.Result = new IntPtr(this.ShowText(Encoding.UTF8.GetString(buff)));
				return;
			}

			base.WndProc(ref message);
		}

		public struct COPYDATASTRUCT
		{
			public IntPtr dwData;
			public int cbData;
			public IntPtr lpData;
		}
		private enum ClassStyle : int
		{
			DropShadow = 0x00020000
		}
		private enum ExStyle : int
		{
			ToolWindow = 0x00000080
		}

		protected override CreateParams CreateParams
		{
			get
			{
				CreateParams baseParams = base.CreateParams;
				// The drop shadow class style gives the borderless form a shadow, and the tool
				// window style keeps it out of the Alt+Tab list.
				baseParams.ClassStyle |= (int)ClassStyle.DropShadow;
				baseParams.ExStyle |= (int) ExStyle.ToolWindow;
				return baseParams;
			}
		}

		private int ShowText(string text)
		{
			// Ampersands are doubled so the labels show them literally instead of treating them as
			// mnemonic prefixes.
			text = text.Replace("&", "&&");
			string[] parts = text.Split('\n');
			// Only a caption line followed by exactly one body line is accepted; anything else
			// returns 0 and leaves the display unchanged. For "Job\nstep1 copying files", the
			// caption is "Job", the tree gets "step1" and the balloon gets "copying files".
			if (parts.Length == 2)
			{
				this.txtCaptionGradient.Text = txtCaption.Text = parts[0];
				string left = parts[1].Split(new char[] {' '})[0];
				text = parts[1].Substring(left.Length + 1);
				string now = DateTime.Now.ToString("HH:mm:ss");
				string[] tree = !String.IsNullOrEmpty(txtTree.Text) ? txtTree.Text.Replace("\r\n", "\n").Split('\n'):new string[]{};
				string[] balloon = !String.IsNullOrEmpty(txtBalloon.Text) ? txtBalloon.Text.Replace("\r\n", "\n").Split('\n') : new string[] { };
				string[] time = !String.IsNullOrEmpty(txtTime.Text) ? txtTime.Text.Replace("\r\n", "\n").Split('\n') : new string[] { };
				// The balloon row count decides the branch: no rows starts fresh, fewer than
				// m_MaxLines appends, otherwise the oldest row is dropped.
				if (balloon.Length == 0)
				{
					txtTree.Text = left; 
					txtBalloon.Text = text;
					txtTime.Text = now;
				}
				else if (m_MaxLines > balloon.Length)
				{
					txtTree.Text += "\r\n" + left;
					txtBalloon.Text += "\r\n" + text;
					txtTime.Text += "\r\n" + now;
				}
				else
				{
					txtTree.Text = TruncateList(tree, left);
					txtBalloon.Text = TruncateList(balloon, text);
					txtTime.Text = TruncateList(time, now);
				}

				var captionSize = new Size();
				captionSize = TextRenderer.MeasureText(txtCaption.Text, txtCaption.Font,captionSize);
				int minWidth = captionSize.Width+this.btnClose.Width+8;

				var newSize = new Size();
				newSize = TextRenderer.MeasureText(txtBalloon.Text, txtBalloon.Font, newSize);

				int textWidth = newSize.Width;

				var treeSize = new Size();
				treeSize = TextRenderer.MeasureText(txtTree.Text, txtTree.Font, treeSize);
				// The width adds the balloon, tree and time text widths plus the tree's left
				// offset, but never drops below the caption width plus the close button plus 8.
				newSize.Width = textWidth + (treeSize.Width + txtTree.Left + TextRenderer.MeasureText(txtTime.Text, txtTime.Font, new Size()).Width);
				if (newSize.Width < minWidth) newSize.Width = minWidth;

				newSize.Height += this.panelCaption.Height + 7;

				// The position is recomputed only when the size changes; the center and middle
				// locations leave Location as it was.
				if (this.Size.Width != newSize.Width || this.Size.Height != newSize.Height)
				{
					var ma = Screen.FromControl(this).WorkingArea;

					switch (this.m_Location)
					{
						case PopupLocation.TopLeft:
							this.Location = new Point(ma.Left + this.m_LeftMargin, ma.Top + this.m_TopMargin);
							break;
						case PopupLocation.TopRight:
							this.Location = new Point(ma.Right - newSize.Width - this.m_RightMargin, ma.Top + this.m_TopMargin);
							break;
						case PopupLocation.BottomLeft:
							this.Location = new Point(ma.Left + this.m_LeftMargin, ma.Bottom - newSize.Height - this.m_BottomMargin);
							break;
						case PopupLocation.BottomRight:
							this.Location = new Point(ma.Right - newSize.Width - this.m_RightMargin, ma.Bottom - newSize.Height - this.m_BottomMargin);
							break;
						case PopupLocation.TopCenter:
							break;
						case PopupLocation.BottomCenter:
							break;
					}

				}

				this.ResizeLists(newSize.Width, newSize.Height);

				this.Width = newSize.Width;
				this.Height = newSize.Height;
				return 1;

			}

			return 0;
		}

		private string TruncateList(string[] list, string appendText)
		{
			// With 5 rows and m_MaxLines 5, start is 1, so rows 1 to 4 are kept and the new text
			// becomes the fifth row.
			int start = list.Length - m_MaxLines + 1;
			string[] newList = new string[m_MaxLines];
			for (int i = 0; i < m_MaxLines - 1; i++)
			{
				newList[i] = list[start + i];
			}
			newList[m_MaxLines-1] = appendText;
			return string.Join("\r\n", newList);
		}

		private void ResizeLists(int width, int height)
		{
			var treeSize = new Size();
			treeSize = TextRenderer.MeasureText(txtTree.Text, txtTree.Font, treeSize);
			int treeWidth = treeSize.Width;
			this.txtTree.Width = treeWidth;

			int timeWidth = TextRenderer.MeasureText(txtTime.Text, txtTime.Font, new Size()).Width;
			// The time column ends txtTree.Left pixels from the form's right edge, and the balloon
			// fills the gap between tree and time.
			this.txtTime.Width = timeWidth - (txtTree.Left / 2);
			this.txtTime.Left = width - txtTree.Left - txtTime.Width;

			this.txtBalloon.Left = this.txtTree.Right;
			this.txtBalloon.Width = this.txtTime.Left - this.txtBalloon.Left;

			// All three columns stretch to one pixel above the form's bottom.
			this.txtTree.Height = this.txtBalloon.Height = this.txtTime.Height = height - this.txtTime.Top - 1;
		}

		private void btnCloseGradient_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void btnClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Values follow the int passed to the constructor, from 0 for TopLeft to 8 for
		/// BottomRight.
		/// </summary>
		public enum PopupLocation
		{
			TopLeft=0,
			TopCenter,
			TopRight,
			MiddleLeft,
			MiddleCenter,
			MiddleRight,
			BottomLeft,
			BottomCenter,
			BottomRight
		}
	}
}
