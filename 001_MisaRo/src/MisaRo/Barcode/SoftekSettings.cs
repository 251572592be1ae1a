/*
 * Holds every option handed to the Softek barcode reader and stores them in a versioned binary
 * layout. The parameterless constructor sets the working defaults, and Copy duplicates each field.
 * Serialize always writes version 1, while the Deserializer constructor accepts version 0 or 1.
 * Both versions share one field order and differ only in whether ReadPatchCodes is stored. The
 * stream carries no field names, so Serialize and the version 1 read branch must list the fields
 * in exactly the same order.
 */
using MisaRoLib;

namespace MisaRo.Barcode
{    
    internal class SoftekSettings
    {
        
        /// <summary>
        /// Only the fields set here differ from the language defaults. Every other flag is false,
        /// every other number zero, and Pattern is empty from its initializer. Among the Read*
        /// flags only ReadCode39 starts on, so a fresh instance enables just the Code 39 symbology
        /// flag.
        /// </summary>
        internal SoftekSettings()
        {
            AllowDuplicateValues = true;
            Code39NeedStartStop = true;
            ColorProcessingLevel = 3;
            Encoding = 3;
            FastScanLineJump = 25;
            GammaCorrection = 100;
            LineJump = 1;
            MaxBarcodesPerPage = 1;
            MaxLength = 999;
            MinLength = 1;
            MinOccurrence = 2;
            MinSeparation = 180;
            MultipleRead = true;
            PrefOccurrence = 3;
            ReadCode39 = true;
            ScanDirection = 15;
            ShortCode128MinLength = 2;
            ShowCodabarStartStop = 1;
            SkewedDatamatrix = true;
            SkewedLinear = true;
            SkewLineJump = 1;
            SkewTolerance = 3;
            // The Softek wrapper multiplies this value by 1000, so the default of 5 reaches the
            // reader as 5000.
            TimeOut = 5;
            UseFastScan = true;
        }

        /// <summary>
        /// Copies each field by plain assignment. BarcodeSettings.Copy calls this on a freshly
        /// constructed instance, so a field left out here would keep its constructor default there.
        /// </summary>
        internal void Copy(SoftekSettings softekSettings)
        {
            AllowDuplicateValues = softekSettings.AllowDuplicateValues;
            BarcodesAtTopOfPage = softekSettings.BarcodesAtTopOfPage;
            Code25Checksum = softekSettings.Code25Checksum;
            Code39Checksum = softekSettings.Code39Checksum;
            Code39NeedStartStop = softekSettings.Code39NeedStartStop;
            ColorProcessingLevel = softekSettings.ColorProcessingLevel;
            ColorThreshold = softekSettings.ColorThreshold;
            ConvertUPCEToEAN13 = softekSettings.ConvertUPCEToEAN13;
            Despeckle = softekSettings.Despeckle;
            Encoding = softekSettings.Encoding;
            ErrorCorrection = softekSettings.ErrorCorrection;
            ExtendedCode39 = softekSettings.ExtendedCode39;
            FastScanLineJump = softekSettings.FastScanLineJump;
            GammaCorrection = softekSettings.GammaCorrection;
            LineJump = softekSettings.LineJump;
            MaxBarcodesPerPage = softekSettings.MaxBarcodesPerPage;
            MaxLength = softekSettings.MaxLength;
            MedianFilter = softekSettings.MedianFilter;
            MinLength = softekSettings.MinLength;
            MinOccurrence = softekSettings.MinOccurrence;
            MinSeparation = softekSettings.MinSeparation;
            MinSpaceBarWidth = softekSettings.MinSpaceBarWidth;
            MultipleRead = softekSettings.MultipleRead;
            NoiseReduction = softekSettings.NoiseReduction;
            Pattern = softekSettings.Pattern;
            Photometric = softekSettings.Photometric;
            PrefOccurrence = softekSettings.PrefOccurrence;
            QuietZoneSize = softekSettings.QuietZoneSize;
            ReadCodabar = softekSettings.ReadCodabar;
            ReadCode128 = softekSettings.ReadCode128;
            ReadCode25 = softekSettings.ReadCode25;
            ReadCode25ni = softekSettings.ReadCode25ni;
            ReadCode39 = softekSettings.ReadCode39;
            ReadCode93 = softekSettings.ReadCode93;
            ReadDatabar = softekSettings.ReadDatabar;
            ReadDataMatrix = softekSettings.ReadDataMatrix;
            ReadEAN13 = softekSettings.ReadEAN13;
            ReadEAN8 = softekSettings.ReadEAN8;
            ReadMicroPDF417 = softekSettings.ReadMicroPDF417;
            ReadNumeric = softekSettings.ReadNumeric;
            ReadPDF417 = softekSettings.ReadPDF417; 
            ReadQRCode = softekSettings.ReadQRCode;
            ReadShortCode128 = softekSettings.ReadShortCode128;
            ReadUPCA = softekSettings.ReadUPCA;
            ReadUPCE = softekSettings.ReadUPCE;
            ReadPatchCodes = softekSettings.ReadPatchCodes;
            ReportUnreadBarcodes = softekSettings.ReportUnreadBarcodes;
            ScanDirection = softekSettings.ScanDirection;
            ShortCode128MinLength = softekSettings.ShortCode128MinLength;
            ShowCheckDigit = softekSettings.ShowCheckDigit;
            ShowCodabarStartStop = softekSettings.ShowCodabarStartStop;
            SkewedDatamatrix = softekSettings.SkewedDatamatrix;
            SkewedLinear = softekSettings.SkewedLinear;
            SkewLineJump = softekSettings.SkewLineJump;
            SkewTolerance = softekSettings.SkewTolerance;
            TimeOut = softekSettings.TimeOut;
            UseFastScan = softekSettings.UseFastScan;
            UseOverSampling = softekSettings.UseOverSampling;
        }

        /// <summary>
        /// This constructor does not chain to the parameterless one. Its fields start at language
        /// defaults (false, zero, empty Pattern) rather than the working defaults.
        /// </summary>
        internal SoftekSettings(Deserializer reader)
        {
            // Every exception inside is swallowed. A failure partway through leaves the earlier
            // fields set and the later ones at language defaults, and the caller sees no error.
            try
            {
                // Version 0 streams lack ReadPatchCodes; version 1 streams store it between
                // ReadUPCE and ReportUnreadBarcodes.
                int version = reader.ReadInt32();
                if (version == 0)
                {
                    // Each read consumes the next value in the order Serialize writes it. A bool
                    // read where an int was written would shift every later field.
                    AllowDuplicateValues = reader.ReadBoolean();
                    BarcodesAtTopOfPage = reader.ReadBoolean();
                    Code25Checksum = reader.ReadBoolean();
                    Code39Checksum = reader.ReadBoolean();
                    Code39NeedStartStop = reader.ReadBoolean();
                    ColorProcessingLevel = reader.ReadInt32();
                    ColorThreshold = reader.ReadInt32();
                    ConvertUPCEToEAN13 = reader.ReadBoolean();
                    Despeckle = reader.ReadBoolean();
                    Encoding = reader.ReadInt32();
                    ErrorCorrection = reader.ReadBoolean();
                    ExtendedCode39 = reader.ReadBoolean();
                    FastScanLineJump = reader.ReadInt32();
                    GammaCorrection = reader.ReadInt32();
                    LineJump = reader.ReadInt32();
                    MaxBarcodesPerPage = reader.ReadInt32();
                    MaxLength = reader.ReadInt32();
                    MedianFilter = reader.ReadBoolean();
                    MinLength = reader.ReadInt32();
                    MinOccurrence = reader.ReadInt32();
                    MinSeparation = reader.ReadInt32();
                    MinSpaceBarWidth = reader.ReadInt32();
                    MultipleRead = reader.ReadBoolean();
                    NoiseReduction = reader.ReadInt32();
                    Pattern = reader.ReadString();
                    Photometric = reader.ReadBoolean();
                    PrefOccurrence = reader.ReadInt32();
                    QuietZoneSize = reader.ReadInt32();
                    ReadCodabar = reader.ReadBoolean();
                    ReadCode128 = reader.ReadBoolean();
                    ReadCode25 = reader.ReadBoolean();
                    ReadCode25ni = reader.ReadBoolean();
                    ReadCode39 = reader.ReadBoolean();
                    ReadCode93 = reader.ReadBoolean();
                    ReadDatabar = reader.ReadBoolean();
                    ReadDataMatrix = reader.ReadBoolean();
                    ReadEAN13 = reader.ReadBoolean();
                    ReadEAN8 = reader.ReadBoolean();
                    ReadMicroPDF417 = reader.ReadBoolean();
                    ReadNumeric = reader.ReadBoolean();
                    ReadPDF417 = reader.ReadBoolean();
                    ReadQRCode = reader.ReadBoolean();
                    ReadShortCode128 = reader.ReadBoolean();
                    ReadUPCA = reader.ReadBoolean();
                    ReadUPCE = reader.ReadBoolean();
                    // Version 0 has no stored value for this flag, so it is forced off and the
                    // stream position does not advance.
                    ReadPatchCodes = false;
                    ReportUnreadBarcodes = reader.ReadInt32();
                    ScanDirection = reader.ReadInt32();
                    ShortCode128MinLength = reader.ReadInt32();
                    ShowCheckDigit = reader.ReadBoolean();
                    ShowCodabarStartStop = reader.ReadInt32();
                    SkewedDatamatrix = reader.ReadBoolean();
                    SkewedLinear = reader.ReadBoolean();
                    SkewLineJump = reader.ReadInt32();
                    SkewTolerance = reader.ReadInt32();
                    TimeOut = reader.ReadInt32();
                    UseFastScan = reader.ReadBoolean();
                    UseOverSampling = reader.ReadBoolean();
                }
                else if (version == 1)
                {
                    // This branch is the same as the version 0 branch except for the
                    // ReadPatchCodes read below.
                    AllowDuplicateValues = reader.ReadBoolean();
                    BarcodesAtTopOfPage = reader.ReadBoolean();
                    Code25Checksum = reader.ReadBoolean();
                    Code39Checksum = reader.ReadBoolean();
                    Code39NeedStartStop = reader.ReadBoolean();
                    ColorProcessingLevel = reader.ReadInt32();
                    ColorThreshold = reader.ReadInt32();
                    ConvertUPCEToEAN13 = reader.ReadBoolean();
                    Despeckle = reader.ReadBoolean();
                    Encoding = reader.ReadInt32();
                    ErrorCorrection = reader.ReadBoolean();
                    ExtendedCode39 = reader.ReadBoolean();
                    FastScanLineJump = reader.ReadInt32();
                    GammaCorrection = reader.ReadInt32();
                    LineJump = reader.ReadInt32();
                    MaxBarcodesPerPage = reader.ReadInt32();
                    MaxLength = reader.ReadInt32();
                    MedianFilter = reader.ReadBoolean();
                    MinLength = reader.ReadInt32();
                    MinOccurrence = reader.ReadInt32();
                    MinSeparation = reader.ReadInt32();
                    MinSpaceBarWidth = reader.ReadInt32();
                    MultipleRead = reader.ReadBoolean();
                    NoiseReduction = reader.ReadInt32();
                    Pattern = reader.ReadString();
                    Photometric = reader.ReadBoolean();
                    PrefOccurrence = reader.ReadInt32();
                    QuietZoneSize = reader.ReadInt32();
                    ReadCodabar = reader.ReadBoolean();
                    ReadCode128 = reader.ReadBoolean();
                    ReadCode25 = reader.ReadBoolean();
                    ReadCode25ni = reader.ReadBoolean();
                    ReadCode39 = reader.ReadBoolean();
                    ReadCode93 = reader.ReadBoolean();
                    ReadDatabar = reader.ReadBoolean();
                    ReadDataMatrix = reader.ReadBoolean();
                    ReadEAN13 = reader.ReadBoolean();
                    ReadEAN8 = reader.ReadBoolean();
                    ReadMicroPDF417 = reader.ReadBoolean();
                    ReadNumeric = reader.ReadBoolean();
                    ReadPDF417 = reader.ReadBoolean();
                    ReadQRCode = reader.ReadBoolean();
                    ReadShortCode128 = reader.ReadBoolean();
                    ReadUPCA = reader.ReadBoolean();
                    ReadUPCE = reader.ReadBoolean();
                    // This is the only field that version 1 adds.
                    ReadPatchCodes = reader.ReadBoolean();
                    ReportUnreadBarcodes = reader.ReadInt32();
                    ScanDirection = reader.ReadInt32();
                    ShortCode128MinLength = reader.ReadInt32();
                    ShowCheckDigit = reader.ReadBoolean();
                    ShowCodabarStartStop = reader.ReadInt32();
                    SkewedDatamatrix = reader.ReadBoolean();
                    SkewedLinear = reader.ReadBoolean();
                    SkewLineJump = reader.ReadInt32();
                    SkewTolerance = reader.ReadInt32();
                    TimeOut = reader.ReadInt32();
                    UseFastScan = reader.ReadBoolean();
                    UseOverSampling = reader.ReadBoolean();
                }
                else
                {
                    // Thrown here and caught just below, so an unknown version leaves every field
                    // at its language default.
                    throw new System.Exception("Deserialization: Unexpected version.");
                }
            }
            catch (System.Exception)
            {}
        }

        public void Serialize(MisaRoLib.Serializer writer)
        {
            // Always writes version 1, and the write order below must match the version 1 read
            // branch field for field.
            writer.Write(1);
            writer.Write(AllowDuplicateValues);
            writer.Write(BarcodesAtTopOfPage);
            writer.Write(Code25Checksum);
            writer.Write(Code39Checksum);
            writer.Write(Code39NeedStartStop);
            writer.Write(ColorProcessingLevel);
            writer.Write(ColorThreshold);
            writer.Write(ConvertUPCEToEAN13);
            writer.Write(Despeckle);
            writer.Write(Encoding);
            writer.Write(ErrorCorrection);
            writer.Write(ExtendedCode39);
            writer.Write(FastScanLineJump);
            writer.Write(GammaCorrection);
            writer.Write(LineJump);
            writer.Write(MaxBarcodesPerPage);
            writer.Write(MaxLength);
            writer.Write(MedianFilter);
            writer.Write(MinLength);
            writer.Write(MinOccurrence);
            writer.Write(MinSeparation);
            writer.Write(MinSpaceBarWidth);
            writer.Write(MultipleRead);
            writer.Write(NoiseReduction);
            // Pattern is the only string in the layout and is read back with ReadString.
            writer.Write(Pattern);
            writer.Write(Photometric);
            writer.Write(PrefOccurrence);
            writer.Write(QuietZoneSize);
            writer.Write(ReadCodabar);
            writer.Write(ReadCode128);
            writer.Write(ReadCode25);
            writer.Write(ReadCode25ni);
            writer.Write(ReadCode39);
            writer.Write(ReadCode93);
            writer.Write(ReadDatabar);
            writer.Write(ReadDataMatrix);
            writer.Write(ReadEAN13);
            writer.Write(ReadEAN8);
            writer.Write(ReadMicroPDF417);
            writer.Write(ReadNumeric);
            writer.Write(ReadPDF417);
            writer.Write(ReadQRCode);
            writer.Write(ReadShortCode128);
            writer.Write(ReadUPCA);
            writer.Write(ReadUPCE);
            // Written right after ReadUPCE to match the position where the version 1 reader
            // expects it.
            writer.Write(ReadPatchCodes);
            writer.Write(ReportUnreadBarcodes);
            writer.Write(ScanDirection);
            writer.Write(ShortCode128MinLength);
            writer.Write(ShowCheckDigit);
            writer.Write(ShowCodabarStartStop);
            writer.Write(SkewedDatamatrix);
            writer.Write(SkewedLinear);
            writer.Write(SkewLineJump);
            writer.Write(SkewTolerance);
            writer.Write(TimeOut);
            writer.Write(UseFastScan);
            writer.Write(UseOverSampling);
        }

        /// <summary>
        /// No range checks are made here. The Softek wrapper passes each field to the library
        /// reader unchanged, except TimeOut, which it multiplies by 1000.
        /// </summary>
        public bool AllowDuplicateValues;
        public bool BarcodesAtTopOfPage;
        public bool Code25Checksum;
        public bool Code39Checksum;
        public bool Code39NeedStartStop;
        public int ColorProcessingLevel;
        public int ColorThreshold;
        public bool ConvertUPCEToEAN13;
        public bool Despeckle;
        public int Encoding;
        public bool ErrorCorrection;
        public bool ExtendedCode39;
        public int FastScanLineJump;
        public int GammaCorrection;
        public int LineJump;
        public int MaxBarcodesPerPage;
        public int MaxLength;
        public bool MedianFilter;
        public int MinLength;
        public int MinOccurrence;
        public int MinSeparation;
        public int MinSpaceBarWidth;
        public bool MultipleRead;
        public int NoiseReduction;
        /// <summary>
        /// Starts empty instead of null, and stays empty even after a failed or unknown-version
        /// read.
        /// </summary>
        public string Pattern = string.Empty;        
        public bool Photometric;
        public int PrefOccurrence;
        public int QuietZoneSize;
        public bool ReadCodabar;
        public bool ReadCode128;
        public bool ReadCode25;
        public bool ReadCode25ni;
        public bool ReadCode39;
        public bool ReadCode93;
        public bool ReadDatabar;
        public bool ReadDataMatrix;
        public bool ReadEAN13;
        public bool ReadEAN8;
        public bool ReadMicroPDF417;
        public bool ReadNumeric;
        public bool ReadPDF417;
        public bool ReadQRCode;
        public bool ReadShortCode128;
        public bool ReadUPCA;
        public bool ReadUPCE;
        /// <summary>
        /// Not stored in version 0 streams, so it is set to false when one of those is read.
        /// </summary>
        public bool ReadPatchCodes;
        public int ReportUnreadBarcodes;
        public int ScanDirection;
        public int ShortCode128MinLength;
        public bool ShowCheckDigit;
        public int ShowCodabarStartStop;
        public bool SkewedDatamatrix;
        public bool SkewedLinear;
        public int SkewLineJump;
        public int SkewTolerance;
        public int TimeOut;
        public bool UseFastScan;
        public bool UseOverSampling;
    }
}
