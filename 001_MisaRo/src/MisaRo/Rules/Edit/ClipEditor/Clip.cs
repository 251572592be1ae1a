/*
 * Pairs a size with a set of clip coordinates, both held in readonly fields that only the
 * constructor sets.
 */
using System.Drawing;

namespace MisaRo.Rules.Edit.ClipEditor;

internal class Clip
{
    internal readonly SizeF SizeCm;
    internal readonly ClipCoordinates Coordinates;
    internal Clip(SizeF sizeCm, ClipCoordinates coordinates)
    {
        SizeCm = sizeCm;
        Coordinates = coordinates;
    }
}
