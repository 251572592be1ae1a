/*
 * Holds a WinForms Cursor together with a native icon handle supplied at construction.
 */
using System;
using System.Windows.Forms;

namespace GALRANIA.Common
{
	internal class CursorData
	{
		internal readonly Cursor Cursor;
		private readonly IntPtr m_Icon;

		internal CursorData(Cursor cursor, IntPtr icon)
		{
			Cursor = cursor;
			m_Icon = icon;
		}
		internal void Clear()
		{
		}
	}
}
