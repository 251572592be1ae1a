using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using MisaRo.Properties;
using System;

namespace GALRANIA.Common
{
	/// <summary>Convenience class to manipulate PNGs.</summary>
	class Png
	{
		/// <summary>A map of all created cursors.</summary>
		static readonly IDictionary<string, CursorData> Cursors = new Dictionary<string, CursorData>();

		/// <summary>Win32 icon data return value.</summary>
		[DllImport("user32.dll")]
		public static extern bool GetIconInfo(IntPtr hIcon, ref IconInfo pIconInfo);

		/// <summary>Win32 icon create handle return value.</summary>
		[DllImport("user32.dll")]
		public static extern IntPtr CreateIconIndirect(ref IconInfo icon);

		/// <summary>Win32 cursor destroy handle return value.</summary>
		[DllImport("user32.dll")]
		public static extern bool DestroyIcon(IntPtr hIcon);

		/// <summary>Win32 delete handle return value.</summary>
		[DllImport("gdi32.dll")]
		public static extern bool DeleteObject(IntPtr hObject);

		/// <summary>Creates a cursor from a PNG resource file.</summary>
		/// <param name="resourceName">name of the PNG resource file.</param>
		/// <returns>The newly created cursor.</returns>
		internal static CursorData CreateCursor(string resourceName)
		{
			CursorData cursorData;
			// Cursors are cached by resource name and never freed here, so each resource creates
			// its handle only once.
			if (Cursors.ContainsKey(resourceName)) return Cursors[resourceName];
			using (Bitmap bitmap = (Bitmap) Resources.ResourceManager.GetObject(resourceName))
			{
				IntPtr handle = bitmap.GetHicon();
				IconInfo tmp; tmp = new IconInfo();
				GetIconInfo(handle, ref tmp);
				// Setting fIcon to false makes the icon data a cursor, so its hotspot can be set;
				// it is placed at 3/8 of the width and height.
				tmp.fIcon = false; // change fIcon to false to lets us set the hotspot
				tmp.xHotspot = bitmap.Width * 3 / 8;
				tmp.yHotspot = bitmap.Height * 3 / 8;
				IntPtr newHandle = CreateIconIndirect(ref tmp);
				Cursor cursor = new Cursor(newHandle);
				// cleanup the handles in "tmp"
				if (IntPtr.Zero != tmp.hbmMask) DeleteObject(tmp.hbmMask);
				if (IntPtr.Zero != tmp.hbmColor) DeleteObject(tmp.hbmColor);
				DestroyIcon(handle);
				cursorData = new CursorData(cursor, newHandle);
			}
			Cursors.Add(resourceName, cursorData);
			return cursorData;
		}
	}
}
