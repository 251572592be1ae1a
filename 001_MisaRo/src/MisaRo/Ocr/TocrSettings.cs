/*
 * Holds every option for an OCR pass and stores it in a versioned binary layout. The parameterless
 * constructor fills in defaults, Copy overwrites all fields from another instance, and Serialize
 * always writes the newest layout, tagged 7. The Deserializer constructor reads the tag first and
 * then the fields of that layout in a fixed order. Fields a layout lacks get fixed values. Any
 * failure while reading, including an unknown tag, ends in a reset to the defaults. Serialize and
 * the tag 7 branch must list fields in the same order, or every later read would misalign.
 */
using System;
using System.Collections.Generic;
using MisaRoLib;
using MisaRo.Ocr.Format;
using MisaRo.Ocr.Format.None;
using MisaRo.Ocr.Format.Date;
using MisaRo.Ocr.Format.Amount;

namespace MisaRo.Ocr
{
    /// <summary>
    /// Tocr settings to run Ocr in MetaTool
    /// </summary>
    internal class TocrSettings
    {
        internal Int32 Brightness;
        internal ColorDropOut DropOut;
        internal Int32 HorizontalThickness;
        internal Int32 VerticalThickness;
        /// <summary>
        /// One Int16 per entry. It defaults to 256 zeros, but a stored layout gives it whatever
        /// length was written, and Serialize writes it as a list.
        /// </summary>
        internal Int16[] AvoidCharSet;
        internal Boolean Rotate;
        internal Orientation OrientationType;
        internal Speed SpeedType;
        internal Boolean InvertPage;
        internal Boolean Deskew;
        internal Boolean RemoveNoise;
        internal Boolean RemoveLines;
        internal Boolean RemoveShading;
        internal Boolean InvertZones;
        internal Boolean SectionPage;
        internal Boolean MergeBreakChars;
        internal Boolean RejectRubbish;
        internal Boolean RejectPoor;
        internal Boolean OcrB;
        internal Lex LexType;
        internal Int32 Confidence;
        internal Boolean FontSize;
        /// <summary>
        /// Used together with FontSize; the defaults are 8 and 14, and nothing in this class checks
        /// that the minimum stays at or below the maximum.
        /// </summary>
        internal Int32 FontSizeMinimum;
        internal Int32 FontSizeMaximum;
        internal Matching FontMatching;
        internal Boolean RemoveSpacesBefore;
        internal Boolean RemoveSpacesBetween;
        internal Boolean RemoveSpacesAfter;
        internal Boolean DetectLongSpaces;
        /// <summary>
        /// The default depends on the machine's region: 0.50 when RegionInfo reports metric, 0.508
        /// otherwise. Only layout 7 stores a value.
        /// </summary>
        internal Single LongSpaceLength;
        /// <summary>
        /// Only layout 7 stores the symbol; older layouts keep the default assigned before the
        /// version switch.
        /// </summary>
        internal String LongSpaceSymbol;
        internal Boolean Replace;
        internal Boolean WholeWord;
        internal Boolean CaseSensitive;
        /// <summary>
        /// Serialized as its Guid followed by the formatter's own data; DeserializeOcrFormat picks
        /// the type back out by that Guid.
        /// </summary>
        internal IOcrFormatter OcrFormatter;

        /// <summary>
        /// Written as a count followed by each entry. It stays empty unless a stored layout from 1
        /// on supplies entries.
        /// </summary>
        internal Rules.Extract.TextBy[] TextBy = new Rules.Extract.TextBy[0];
  
        /// <summary>
        /// Standard is an alias of Off. All these enums are written and read as Int32, so
        /// reordering or renumbering members changes the meaning of stored settings.
        /// </summary>
        internal enum Lex { Auto, On, Off, Standard = Off }
        internal enum Orientation { Auto, Rotate90, Rotate180, Rotate270 }
        internal enum Speed { Slow, Medium, Fast, Express }
        internal enum Matching { Line, Word, Character }
        internal enum ColorDropOut { None, Red, Green, Blue }

        /// <summary>
        /// Sets the Tocr settings to defaults
        /// </summary>
        internal TocrSettings()
        {
            this.Brightness = 75;
            this.DropOut = ColorDropOut.None;
            this.HorizontalThickness = 0;
            this.VerticalThickness = 0;
            // A fresh array of 256 zeros that belongs to this instance alone.
            this.AvoidCharSet = new Int16[256];
            this.Rotate = true;
            this.OrientationType = Orientation.Auto;
            this.SpeedType = Speed.Slow;
            this.InvertPage = false;
            this.Deskew = true;
            this.RemoveNoise = true;
            this.RemoveLines = true;
            this.RemoveShading = true;
            this.InvertZones = true;
            this.SectionPage = true;
            this.MergeBreakChars = true;
            this.RejectRubbish = true;
            this.RejectPoor = true;
            this.OcrB = false;
            this.LexType = Lex.On;
            this.Confidence = 0;
            this.FontSize = false;
            this.FontSizeMinimum = 8;
            this.FontSizeMaximum = 14;
            this.FontMatching = Matching.Line;

            this.RemoveSpacesBefore = false; 
            this.RemoveSpacesBetween = false;
            this.RemoveSpacesAfter = false;
            this.DetectLongSpaces = false;
            // IsMetric reads the current machine region, so two machines can produce different
            // defaults. The deserializing constructor repeats the same choice.
            this.LongSpaceLength = System.Globalization.RegionInfo.CurrentRegion.IsMetric ? 0.50f : 0.508f;
            this.LongSpaceSymbol = " → ";
            this.Replace = false;
            this.WholeWord = false;
            this.CaseSensitive = false;

            this.TextBy = new Rules.Extract.TextBy[0];

            // OcrFormatter starts non-null, so Serialize can always write its Id and data.
            this.OcrFormatter = new OcrFormatterNone();
        }

        /// <summary>
        /// Overwrites every field from settings. The deserializing constructor calls it with a
        /// fresh default instance to reset after a failed read.
        /// </summary>
        public void Copy(TocrSettings settings)
        {
            this.Brightness = settings.Brightness;
            this.DropOut = settings.DropOut;
            this.HorizontalThickness = settings.HorizontalThickness;
            this.VerticalThickness = settings.VerticalThickness;
            // Clone gives this instance its own array, so later edits to one instance's char set
            // do not show in the other.
            this.AvoidCharSet = (Int16[])settings.AvoidCharSet.Clone();
            this.Rotate = settings.Rotate;
            this.OrientationType = settings.OrientationType;
            this.SpeedType = settings.SpeedType;
            this.InvertPage = settings.InvertPage;
            this.Deskew = settings.Deskew;
            this.RemoveNoise = settings.RemoveNoise;
            this.RemoveLines = settings.RemoveLines;
            this.RemoveShading = settings.RemoveShading;
            this.InvertZones = settings.InvertZones;
            this.SectionPage = settings.SectionPage;
            this.MergeBreakChars = settings.MergeBreakChars;
            this.RejectRubbish = settings.RejectRubbish;
            this.RejectPoor = settings.RejectPoor;
            this.OcrB = settings.OcrB;
            this.LexType = settings.LexType;
            this.Confidence = settings.Confidence;
            this.FontSize = settings.FontSize;
            this.FontSizeMinimum = settings.FontSizeMinimum;
            this.FontSizeMaximum = settings.FontSizeMaximum;
            this.FontMatching = settings.FontMatching;
            this.RemoveSpacesBefore = settings.RemoveSpacesBefore;
            this.RemoveSpacesBetween = settings.RemoveSpacesBetween;
            this.RemoveSpacesAfter = settings.RemoveSpacesAfter;
            this.DetectLongSpaces = settings.DetectLongSpaces;
            this.LongSpaceLength = settings.LongSpaceLength;
            this.LongSpaceSymbol = settings.LongSpaceSymbol;
            this.Replace = settings.Replace;
            this.WholeWord = settings.WholeWord;
            this.CaseSensitive = settings.CaseSensitive;
            // TextBy and the formatter below are assigned by reference. After Copy both instances
            // hold the same array and formatter object, so replacing an element through one shows
            // in the other.
            this.TextBy = settings.TextBy;
            this.OcrFormatter = settings.OcrFormatter;
        }

        /// <summary>
        /// Sets the Tocr setting, based on the reader
        /// The version is ignored if not supported, then the defaults are used
        /// </summary>
        internal TocrSettings(Deserializer reader)
        {
            // Everything from the version tag to the last field runs inside this try, so any
            // exception thrown while reading, from the reader, a TextBy record or a formatter,
            // ends in the catch below.
            try
            {
                // To change default
                this.DetectLongSpaces = false;
                // These are set before the switch because only the tag 7 branch reads the
                // long-space fields; every older layout keeps these values.
                this.LongSpaceLength = System.Globalization.RegionInfo.CurrentRegion.IsMetric ? 0.50f : 0.508f;
                this.LongSpaceSymbol = " → ";

                // The first Int32 is the layout tag written by Serialize. Each branch reads
                // exactly the fields present in that layout, in the order they were written.
                switch (reader.ReadInt32())
                {
                    // Oldest layout: no thickness, space-removal, replace, whole-word, case,
                    // TextBy or formatter data is stored, so those fields get fixed values.
                    case 0:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        // Thickness values are stored only from layout 6 on; before that they are
                        // 0, the same as the default constructor.
                        this.HorizontalThickness = 0;
                        this.VerticalThickness = 0;
                        // The stored list is copied into an array, so its length is whatever was
                        // written rather than 256.
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        // Font matching is stored only from layout 3 on; older settings read back
                        // as Line.
                        this.FontMatching = Matching.Line;
                        this.RemoveSpacesBefore = false;
                        this.RemoveSpacesBetween = false;
                        this.RemoveSpacesAfter = false;
                        this.Replace = false;
                        this.WholeWord = false;
                        // The default constructor sets false, but every layout before 4 reads back
                        // as case sensitive.
                        this.CaseSensitive = true;

                        // This layout has no extraction entries, so TextBy becomes an empty array
                        // rather than null.
                        this.TextBy = new Rules.Extract.TextBy[0];

                        // Formatters are stored from layout 5 on; older layouts get
                        // OcrFormatterNone.
                        this.OcrFormatter = new OcrFormatterNone();
                        break;

                    // Adds Replace, WholeWord and the TextBy list to layout 0; the space-removal
                    // flags are still fixed to false.
                    case 1:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        this.HorizontalThickness = 0;
                        this.VerticalThickness = 0;
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        this.FontMatching = Matching.Line;
                        this.RemoveSpacesBefore = false;
                        this.RemoveSpacesBetween = false;
                        this.RemoveSpacesAfter = false;
                        // In this layout these two booleans sit between the font fields and the
                        // TextBy count, and the read order must match exactly.
                        this.Replace = reader.ReadBoolean();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = true;

                        // An Int32 count followed by that many TextBy records, each read by its
                        // own Deserializer constructor. A count of 0 gives an empty array.
                        this.TextBy = new Rules.Extract.TextBy[reader.ReadInt32()];
                        for (int i = 0; i < this.TextBy.Length; i++)
                            this.TextBy[i] = new Rules.Extract.TextBy(reader);

                        this.OcrFormatter = new OcrFormatterNone();
                        break;

                    // Adds the three space-removal booleans, read just before Replace and
                    // WholeWord.
                    case 2:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        this.HorizontalThickness = 0;
                        this.VerticalThickness = 0;
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        this.FontMatching = Matching.Line;
                        this.RemoveSpacesBefore = reader.ReadBoolean();
                        this.RemoveSpacesBetween = reader.ReadBoolean();
                        this.RemoveSpacesAfter = reader.ReadBoolean();
                        this.Replace = reader.ReadBoolean();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = true;

                        this.TextBy = new Rules.Extract.TextBy[reader.ReadInt32()];
                        for (int i = 0; i < this.TextBy.Length; i++)
                            this.TextBy[i] = new Rules.Extract.TextBy(reader);

                        this.OcrFormatter = new OcrFormatterNone();
                        break;

                    // Adds FontMatching as an Int32 after FontSizeMaximum. The cast takes any
                    // stored number without checking that it names a defined member.
                    case 3:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        this.HorizontalThickness = 0;
                        this.VerticalThickness = 0;
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        this.FontMatching = (Matching)reader.ReadInt32();
                        this.RemoveSpacesBefore = reader.ReadBoolean();
                        this.RemoveSpacesBetween = reader.ReadBoolean();
                        this.RemoveSpacesAfter = reader.ReadBoolean();
                        this.Replace = reader.ReadBoolean();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = true;

                        this.TextBy = new Rules.Extract.TextBy[reader.ReadInt32()];
                        for (int i = 0; i < this.TextBy.Length; i++)
                            this.TextBy[i] = new Rules.Extract.TextBy(reader);

                        this.OcrFormatter = new OcrFormatterNone();
                        break;

                    // Adds CaseSensitive as a stored boolean after WholeWord; from this layout on
                    // it is no longer forced to true.
                    case 4:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        this.HorizontalThickness = 0;
                        this.VerticalThickness = 0;
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        this.FontMatching = (Matching)reader.ReadInt32();
                        this.RemoveSpacesBefore = reader.ReadBoolean();
                        this.RemoveSpacesBetween = reader.ReadBoolean();
                        this.RemoveSpacesAfter = reader.ReadBoolean();
                        this.Replace = reader.ReadBoolean();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = reader.ReadBoolean();

                        this.TextBy = new Rules.Extract.TextBy[reader.ReadInt32()];
                        for (int i = 0; i < this.TextBy.Length; i++)
                            this.TextBy[i] = new Rules.Extract.TextBy(reader);

                        this.OcrFormatter = new OcrFormatterNone();
                        break;

                    // Adds the formatter after the TextBy list and normalizes each TextBy entry as
                    // it is read.
                    case 5:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        this.HorizontalThickness = 0;
                        this.VerticalThickness = 0;
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        this.FontMatching = (Matching)reader.ReadInt32();
                        this.RemoveSpacesBefore = reader.ReadBoolean();
                        this.RemoveSpacesBetween = reader.ReadBoolean();
                        this.RemoveSpacesAfter = reader.ReadBoolean();
                        this.Replace = reader.ReadBoolean();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = reader.ReadBoolean();

                        this.TextBy = new Rules.Extract.TextBy[reader.ReadInt32()];
                        for (int i = 0; i < this.TextBy.Length; i++)
                        {
                            // Each entry is read first, then replaced by a new TextBy built from
                            // its normalized Text and By. Only layout 5 does this.
                            this.TextBy[i] = new Rules.Extract.TextBy(reader);
                            this.TextBy[i] = new Rules.Extract.TextBy(Normalize(this.TextBy[i].Text), Normalize(this.TextBy[i].By));
                        }

                        // Reads a Guid and the matching formatter's data. An unknown Guid or a
                        // failing formatter throws, which resets all settings to defaults.
                        this.OcrFormatter = DeserializeOcrFormat(reader);
                        break;


                    // Adds HorizontalThickness and VerticalThickness right after DropOut, which
                    // moves every later field by two Int32s compared with layout 5. TextBy entries
                    // are used as read, without normalizing.
                    case 6:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        this.HorizontalThickness = reader.ReadInt32();
                        this.VerticalThickness = reader.ReadInt32();
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        this.FontMatching = (Matching)reader.ReadInt32();
                        this.RemoveSpacesBefore = reader.ReadBoolean();
                        this.RemoveSpacesBetween = reader.ReadBoolean();
                        this.RemoveSpacesAfter = reader.ReadBoolean();
                        this.Replace = reader.ReadBoolean();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = reader.ReadBoolean();

                        this.TextBy = new Rules.Extract.TextBy[reader.ReadInt32()];
                        for (int i = 0; i < this.TextBy.Length; i++)
                            this.TextBy[i] = new Rules.Extract.TextBy(reader);

                        this.OcrFormatter = DeserializeOcrFormat(reader);
                        break;

                    // The current layout, the one Serialize writes: it adds the long-space flag,
                    // length and symbol between the space-removal flags and Replace.
                    case 7:
                        // Version
                        this.Brightness = reader.ReadInt32();
                        this.DropOut = (ColorDropOut)reader.ReadInt32();
                        this.HorizontalThickness = reader.ReadInt32();
                        this.VerticalThickness = reader.ReadInt32();
                        this.AvoidCharSet = reader.ReadListInt16().ToArray();
                        this.Rotate = reader.ReadBoolean();
                        this.OrientationType = (Orientation)reader.ReadInt32();
                        this.SpeedType = (Speed)reader.ReadInt32();
                        this.InvertPage = reader.ReadBoolean();
                        this.Deskew = reader.ReadBoolean();
                        this.RemoveNoise = reader.ReadBoolean();
                        this.RemoveLines = reader.ReadBoolean();
                        this.RemoveShading = reader.ReadBoolean();
                        this.InvertZones = reader.ReadBoolean();
                        this.SectionPage = reader.ReadBoolean();
                        this.MergeBreakChars = reader.ReadBoolean();
                        this.RejectRubbish = reader.ReadBoolean();
                        this.RejectPoor = reader.ReadBoolean();
                        this.OcrB = reader.ReadBoolean();
                        this.LexType = (Lex)reader.ReadInt32();
                        this.Confidence = reader.ReadInt32();
                        this.FontSize = reader.ReadBoolean();
                        this.FontSizeMinimum = reader.ReadInt32();
                        this.FontSizeMaximum = reader.ReadInt32();
                        this.FontMatching = (Matching)reader.ReadInt32();
                        this.RemoveSpacesBefore = reader.ReadBoolean();
                        this.RemoveSpacesBetween = reader.ReadBoolean();
                        this.RemoveSpacesAfter = reader.ReadBoolean();
                        this.DetectLongSpaces = reader.ReadBoolean();
                        // Stored as a Single, replacing the region-based default set before the
                        // switch.
                        this.LongSpaceLength = reader.ReadSingle();
                        this.LongSpaceSymbol = reader.ReadString();
                        this.Replace = reader.ReadBoolean();
                        this.WholeWord = reader.ReadBoolean();
                        this.CaseSensitive = reader.ReadBoolean();

                        this.TextBy = new Rules.Extract.TextBy[reader.ReadInt32()];
                        for (int i = 0; i < this.TextBy.Length; i++)
                            this.TextBy[i] = new Rules.Extract.TextBy(reader);

                        this.OcrFormatter = DeserializeOcrFormat(reader);
                        break;

                    default:
                        // Tags outside 0 to 7, including negative ones, end here. The catch below
                        // turns this into a reset to defaults, so the caller sees no error.
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (System.Exception)
            {
                // Resets every field, including those already read before the failure, from a
                // fresh default instance. The exception is not passed on, so callers cannot tell a
                // reset from stored values.
                this.Copy(new TocrSettings());
            }
        }

        /// <summary>
        /// Returns text unchanged when it is null, empty, or wrapped in double quotes, and
        /// otherwise passes it to EvaluateSetFieldValue.Instance.Normalize. For example, abc is
        /// normalized and "abc" is kept. A lone " counts as not wrapped, because its first and last
        /// characters are the same single character, so it is normalized.
        /// </summary>
        private static string Normalize(string text)
        {
            // Set field are already normalized ... not quoted
            if (!string.IsNullOrEmpty(text) && (text[0] != '"' || text[text.Length - 1] != '"' || text == "\""))
                text = EvaluateSetFieldValue.Instance.Normalize(text);

            return text;
        }
        
        /// <summary>
        /// Reads a formatter Guid, then compares it with the Id of a fresh Amount, Date and None
        /// formatter in turn and builds the first type that matches. The Guid read sits outside the
        /// try, so a failure there is not caught here. If the matching constructor throws, that
        /// exception is swallowed and the method falls through to the same exception as an unknown
        /// Guid, with the Guid in its message.
        /// </summary>
        internal static IOcrFormatter DeserializeOcrFormat(Deserializer reader)
        {
            Guid id = reader.ReadGuid();
            try
            {
                // Each comparison makes a throwaway instance only to read its Id; the matching
                // constructor then reads the rest of its data from the reader.
                if (id.Equals(new OcrFormatterAmount().Id)) return new OcrFormatterAmount(reader);
                if (id.Equals(new OcrFormatterDate().Id)) return new OcrFormatterDate(reader);
                if (id.Equals(new OcrFormatterNone().Id)) return new OcrFormatterNone(reader);
            }
            catch (Exception) {}

            throw new Exception(String.Format("Unable to deserialize ocr formatter with Id: {0}", id));
        }

        /// <summary>
        /// Writes the layout 7 record that the deserializing constructor's tag 7 branch reads back.
        /// A field added here needs a new tag, a matching branch, and the same position in both.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            // The layout tag; it must name the version whose branch mirrors the writes below.
            writer.Write((Int32)7);

            writer.Write(this.Brightness);
            writer.Write((Int32)this.DropOut);
            writer.Write(this.HorizontalThickness);
            writer.Write(this.VerticalThickness);
            // Wrapped in a List<Int16> because the branch reads it back with ReadListInt16.
            writer.Write(new List<Int16>(this.AvoidCharSet));
            writer.Write(this.Rotate);
            writer.Write((Int32)this.OrientationType);
            writer.Write((Int32)this.SpeedType);
            writer.Write(this.InvertPage);
            writer.Write(this.Deskew);
            writer.Write(this.RemoveNoise);
            writer.Write(this.RemoveLines);
            writer.Write(this.RemoveShading);
            writer.Write(this.InvertZones);
            writer.Write(this.SectionPage);
            writer.Write(this.MergeBreakChars);
            writer.Write(this.RejectRubbish);
            writer.Write(this.RejectPoor);
            writer.Write(this.OcrB);
            writer.Write((Int32)this.LexType);
            writer.Write(this.Confidence);
            writer.Write(this.FontSize);
            writer.Write(this.FontSizeMinimum);
            writer.Write(this.FontSizeMaximum);
            writer.Write((Int32)this.FontMatching);
            writer.Write(this.RemoveSpacesBefore);
            writer.Write(this.RemoveSpacesBetween);
            writer.Write(this.RemoveSpacesAfter);

            // The long-space fields go here, between the space-removal flags and Replace, matching
            // the tag 7 read order.
            writer.Write(this.DetectLongSpaces);  
            writer.Write(this.LongSpaceLength);
            writer.Write(this.LongSpaceSymbol);
            
            
            writer.Write(this.Replace);
            writer.Write(this.WholeWord);
            writer.Write(this.CaseSensitive);

            // The count comes first, then each entry writes itself, matching the count-prefixed
            // loop on read.
            writer.Write(this.TextBy.Length);
            for (int i = 0; i < this.TextBy.Length; i++)
                this.TextBy[i].Serialize(writer);

            // The Guid comes before the formatter's own data because DeserializeOcrFormat reads
            // the Guid to choose which type to build.
            writer.Write(this.OcrFormatter.Id);
            this.OcrFormatter.Serialize(writer);
        }
    }
}
