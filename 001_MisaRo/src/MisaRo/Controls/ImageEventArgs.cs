/*
 * Event argument types for image control events: a right-click location, a finished selection with
 * its tool and a moved flag, a new scale factor, and a selection still being dragged. Every field
 * is readonly and set only through an internal constructor, so only this assembly can create the
 * arguments or read their values.
 */
using System;
using System.Drawing;

namespace MisaRo.Controls
{
    public class RightClickedEventArgs : EventArgs
    {
        internal readonly Point Location;

        internal RightClickedEventArgs(Point location)
        {
            Location = location;
        }
    }

    public class SelectionChangedEventArgs : EventArgs
    {
        internal readonly Rectangle Rectangle;
        internal readonly Tool ToolType;
        internal readonly bool Moved;

        internal SelectionChangedEventArgs(Rectangle rectangle, Tool toolType, bool moved)
        {
            Rectangle = rectangle;
            ToolType = toolType;
            Moved = moved;
        }

        /// <summary>
        /// Nested in SelectionChangedEventArgs, so code outside the class refers to it as
        /// SelectionChangedEventArgs.Tool.
        /// </summary>
        public enum Tool
        {
            Crop,
            BlankInside,
            BlankOutside
        }
    }

    public class ScaleChangedEventArgs : EventArgs
    {
        internal readonly float Scale;

        internal ScaleChangedEventArgs(float scale)
        {
            Scale = scale;
        }
    }

    public class SelectionChangingEventArgs : EventArgs
    {
        internal readonly Rectangle Rectangle;

        internal SelectionChangingEventArgs(Rectangle rectangle)
        {
            Rectangle = rectangle;
        }
    }
}
