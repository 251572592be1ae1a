/*
 * Shared declarations: a contract for objects that carry a Guid and a label, write themselves to a
 * Serializer and rebuild from a Deserializer, plus cursor-placement and zoom choices and a
 * sequentially laid out icon struct for native interop.
 */
using System;
using System.Runtime.InteropServices;
using Kofax.Eclipse.Base;
using MisaRoLib;
using MisaRo.Ocr.Format;

namespace GALRANIA.Common
{
    #region Interfaces
    public interface ISerializable
    {
        Guid TypeId { get;}
        string Label { get; }

        ISerializable Deserialize(Deserializer reader);
        void Serialize(Serializer writer);
    }

    public enum FieldCursorInfo
    { 
        SelectAll,
        InFront,
        AtEnd
    }
    #endregion Interfaces

    #region Common Structures
    /// <summary>
    /// Clip is an alias that takes Fit's value, so the two compare equal.
    /// </summary>
    internal enum Zoom { Fit, FitHorizontal, FitVertical, FontSize, ScanResolution, None, FitZone, Clip = Fit }

    [StructLayout(LayoutKind.Sequential)]
    public struct IconInfo
    {
        public bool fIcon;
        public int xHotspot;
        public int yHotspot;
        public IntPtr hbmMask;
        public IntPtr hbmColor;
    }
    #endregion Common Structures
}
