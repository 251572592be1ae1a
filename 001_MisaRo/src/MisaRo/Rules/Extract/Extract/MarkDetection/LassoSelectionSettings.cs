/*
 * Two settings objects, one holding a rectangle and one a size, each write themselves to a
 * Serializer and rebuild from a Deserializer. Each layout starts with a version number, and only
 * version 0 is understood. Deserialize returns the same instance it filled.
 */
using System;
using System.Drawing;
using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Extract.MarkDetection
{
    class LassoSelectionSettings : ISerializable
    {
        internal RectangleF SelectionCm;

        public Guid TypeId { get { return new Guid("{63E3B082-2959-4845-9AAB-157D363BEFDB}"); } }
        public string Label { get { return "Lasso Selection"; } }

        public ISerializable Deserialize(Deserializer reader)
        {
            try
            {
                // Any version other than 0 becomes an exception, so it takes the same fallback
                // path as a truncated or unreadable stream.
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    SelectionCm = reader.ReadRectangleF();
                }
                else
                {
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // On any read failure the rectangle defaults to position (2, 2) with width 3 and
                // height 1, so SelectionCm is set on every path.
                SelectionCm = new RectangleF(2, 2, 3, 1);
            }

            return this;
        }

        public void Serialize(Serializer writer)
        {
            // The version goes first because Deserialize reads an Int32 before the value.
            writer.Write(0); // Version

            writer.Write(SelectionCm);
        }
    }

    class LassoSizeSettings : ISerializable
    {
        internal SizeF SizeCm;

        public Guid TypeId { get { return new Guid("{273442C8-073A-43ee-B9FE-4BECE4798422}"); } }
        public string Label { get { return "Lasso Size"; } }

        public ISerializable Deserialize(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    SizeCm = reader.ReadSizeF();
                }
                else
                {
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // The fallback size is 3 by 1 when the version is unknown or reading fails.
                SizeCm = new SizeF(3, 1);
            }

            return this;
        }

        public void Serialize(Serializer writer)
        {
            writer.Write(0); // Version

            writer.Write(SizeCm);
        }
    }
}
