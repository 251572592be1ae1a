/*
 * Holds image-preparation options for barcode reading plus a nested object of reader options, and
 * moves them to and from a versioned binary stream. Serialize writes version 0, then the fields,
 * then the nested settings. The Deserializer constructor reads them back in the same order and
 * falls back to defaults on any failure. A static helper picks an OCR formatter type by the Guid
 * stored ahead of its data.
 */
using System;
using System.Windows.Forms;
using MisaRo.Ocr.Format.Amount;
using MisaRo.Ocr.Format.Date;
using MisaRo.Ocr.Format.None;
using MisaRoLib;

namespace MisaRo.Barcode
{
    internal class BarcodeSettings
    {
        /// <summary>
        /// Defaults are: color images off, brightness 75, no color dropout, zero line thickness,
        /// and a fresh reader-options object with its own defaults.
        /// </summary>
        internal BarcodeSettings()
        {
            ProcessColorImages = false;
            Brightness = 75;
            DropOut = ColorDropOut.None;
            HorizontalThickness = 0;
            VerticalThickness = 0;
            SoftekSettings = new SoftekSettings();
        }

        public void Copy(BarcodeSettings settings)
        {
            ProcessColorImages = settings.ProcessColorImages;
            Brightness = settings.Brightness;
            DropOut = settings.DropOut;
            HorizontalThickness = settings.HorizontalThickness;
            VerticalThickness = settings.VerticalThickness;
            // A new nested object is created before copying, so after Copy the two instances do
            // not share one nested object.
            SoftekSettings = new SoftekSettings();
            SoftekSettings.Copy(settings.SoftekSettings);
        }

        internal BarcodeSettings(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    ProcessColorImages = reader.ReadBoolean();
                    Brightness = reader.ReadInt32();
                    DropOut = (ColorDropOut) reader.ReadInt32();
                    HorizontalThickness = reader.ReadInt32();
                    VerticalThickness = reader.ReadInt32();
                    SoftekSettings = new SoftekSettings(reader);
                }
                else
                {
                    throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // Any read error or unknown version resets every field to the parameterless
                // defaults. Errors swallowed inside the nested settings constructor never reach
                // this catch.
                Copy(new BarcodeSettings());
            }
        }

        internal static Ocr.Format.IOcrFormatter DeserializeOcrFormat(Deserializer reader)
        {
            // The Guid is read outside the try, so a failed read propagates unchanged. Each
            // candidate formatter is instantiated only to compare its Id.
            Guid id = reader.ReadGuid();
            try
            {
                OcrFormatterAmount oaf = new OcrFormatterAmount();
                if (id.Equals(oaf.Id))
                {
                    return new OcrFormatterAmount(reader);
                }
                OcrFormatterDate odf = new OcrFormatterDate();
                if (id.Equals(odf.Id))
                {
                    return new OcrFormatterDate(reader);
                }
                OcrFormatterNone onf = new OcrFormatterNone();
                if (id.Equals(onf.Id))
                {
                    return new OcrFormatterNone(reader);
                }
            }
            catch (Exception) { }
            // Reached when no Id matches or when the matching formatter's constructor throws; both
            // cases give this one message with the Guid.
            throw new Exception(string.Format("Unable to deserialize ocr formatter with Id: {0}", id));
        }

        public void Serialize(Serializer writer)
        {
            // This is the version marker the Deserializer constructor accepts, and the field order
            // below must match its reads.
            writer.Write(0);
            writer.Write(ProcessColorImages);
            writer.Write(Brightness);
            writer.Write((int)DropOut);
            writer.Write(HorizontalThickness);
            writer.Write(VerticalThickness);
            SoftekSettings.Serialize(writer);
        }

        internal bool ProcessColorImages;
        internal int Brightness;
        internal ColorDropOut DropOut;
        internal int HorizontalThickness;
        internal int VerticalThickness;
        internal SoftekSettings SoftekSettings;

        internal enum ColorDropOut
        {
            None = 0,
            Red = 1,
            Green = 2,
            Blue = 3,
        }

    }
}
