/*
 * Holds one decoded barcode's value, its position and its type name, all fixed at construction in
 * readonly fields.
 */
using System.Drawing;

namespace MisaRo.Barcode
{
    internal class BarCodeInfo
    {
        internal BarCodeInfo(Point location, string value, string type)
        {
            Location = location;
            Value = value;
            Type = type;
        }

        internal readonly Point Location;
        internal readonly string Value;
        internal readonly string Type;
    }
}
