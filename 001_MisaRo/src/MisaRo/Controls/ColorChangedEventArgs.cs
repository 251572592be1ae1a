using System;
using GALRANIA.Common;

namespace MisaRo.Controls
{
	/// <summary>Event argument for the background or selection color changed event.</summary>
	public class ColorChangedEventArgs : EventArgs
	{
		/// <summary>
		/// Indicates which colour the event concerns, background or selection.
		/// </summary>
		internal readonly BitmapExt.ColorMode ColorMode;
    /// <summary>Color.</summary>
		public readonly System.Drawing.Color Color;

    /// <summary>Constructor for the custom event argument.</summary>
    /// <param name="colorMode">Color change mode.</param>
    /// <param name="color">Color value.</param>
    internal ColorChangedEventArgs(BitmapExt.ColorMode colorMode, System.Drawing.Color color)
		{
			ColorMode = colorMode;
			Color = color;
		}
	}
}
