/*
 * Runs the native OCR engine on a TIFF file and turns its per-character results into text. The
 * public OcrFile overloads all funnel into one private OcrFile. That method initialises an engine
 * and submits a job built from TocrSettings. It reads the packed result buffer and cuts the
 * character stream into line segments. Each segment passes through the two NewLine helpers
 * (font-size filter, digit-space cleanup, replace table, formatter) before becoming a Paragraph,
 * and Paragraph.SortedText produces the final lines. EoText reuses the same job setup but returns
 * only the lowest character bottom. OcrSnippet prepares the cropped, thickened temporary TIFF that
 * such a job can read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using GALRANIA.Common;
using GALRANIA.Common.PdfLib;
using MisaRo.Ocr.Format;

namespace MisaRo.Ocr
{
    /// <summary>
    /// All members are static, and each OCR call initialises and shuts down its own engine handle,
    /// so no engine state is kept between calls.
    /// </summary>
    internal class Tocr : TocrDeclares
    {
        /// <summary>
        /// Plain-text OCR with no statistics: the settings' replace table is localized first and
        /// the settings' own formatter is used, with useDefault false.
        /// </summary>
        internal static string[] OcrFile(string tifFileName, int resolution, TocrSettings settings)
        {
            // Routes through the three-out-parameter overload with setCharacterSize false, so font
            // sizes are filtered only when settings.FontSize is on and the discarded out values
            // stay 0.
            return OcrFile(tifFileName, resolution, settings, PlainText(settings.TextBy), settings.OcrFormatter);
        }

        /// <summary>
        /// Same as the first overload, but also reports the lowest kept confidence (percent) and
        /// the smallest and largest letter or digit height (points) seen in accepted lines.
        /// </summary>
        internal static string[] OcrFile(string tifFileName, int resolution, TocrSettings settings,
                                       out int minimumConfidence, out int minimumCharacterSize, out int maximumCharacterSize)
        {
            return OcrFile(tifFileName, resolution, settings, out minimumConfidence, out minimumCharacterSize,
                           out maximumCharacterSize, PlainText(settings.TextBy), settings.OcrFormatter, false);
        }

        /// <summary>
        /// The replace table holds its texts in the stored form of the replace text editor; the
        /// recognised lines are searched for their plain text.
        /// </summary>
        private static MisaRo.Rules.Extract.TextBy[] PlainText(MisaRo.Rules.Extract.TextBy[] textBy)
        {
            // Array.ConvertAll keeps length and order, and each entry is rebuilt rather than
            // changed in place, so the caller's array is left as it was.
            return Array.ConvertAll(textBy, t => new MisaRo.Rules.Extract.TextBy(EvaluateSetFieldValue.Instance.Localize(t.Text), EvaluateSetFieldValue.Instance.Localize(t.By)));
        }

        /// <summary>
        /// Lets the caller supply its own replace table and formatter; statistics are computed into
        /// locals and thrown away.
        /// </summary>
        internal static string[] OcrFile(string tifFileName, int resolution, TocrSettings settings,
                                       MisaRo.Rules.Extract.TextBy[] replace, IOcrFormatter formatter)
        {
            int minimumConfidence;
            int minimumCharacterSize;
            int maximumCharacterSize;
            // setCharacterSize is false here, so the out values stay 0 and the font range is only
            // computed when settings.FontSize is on.
            return OcrFile(tifFileName, resolution, settings, false, out minimumConfidence,
                           out minimumCharacterSize, out maximumCharacterSize, replace, formatter, false);
        }

        internal static string[] OcrFile(string tifFileName, int resolution, TocrSettings settings,
                                       out int minimumConfidence, out int minimumCharacterSize, out int maximumCharacterSize,
                                       MisaRo.Rules.Extract.TextBy[] replace, IOcrFormatter formatter, bool useDefault)
        {
            // setCharacterSize true makes the worker track heights for every line, even when no
            // font-size filter is configured (then a 0–100 pt range is used).
            return OcrFile(tifFileName, resolution, settings, true, out minimumConfidence,
                           out minimumCharacterSize, out maximumCharacterSize, replace, formatter, useDefault);
        }

        /// <summary>
        /// Shared worker. It configures and runs one engine job, unpacks the result buffer into
        /// header and items, and walks the items to build line segments. Each segment is cut at a
        /// line delimiter, at a word space in word-matching mode, or at a long horizontal gap. The
        /// walk also records confidence and height extremes for the out parameters.
        /// </summary>
        private static string[] OcrFile(string tifFileName, int resolution, TocrSettings settings, bool setCharacterSize,
                                       out int minimumConfidence, out int minimumCharacterSize, out int maximumCharacterSize,
                                       MisaRo.Rules.Extract.TextBy[] replace, IOcrFormatter formatter, bool useDefault)
        {
            // Sentinel start value for the lowest confidence; if it is still this value
            // afterwards, no character passed the confidence filter and minimumConfidence stays 0.
            const float MAXIMUM_CONFIDENCE = 12345;
            // Equals the 65535 reset value of a line's minimum height, so a line with no letters
            // or digits (min 65535, max 0) never lowers the running minimum or raises the maximum.
            const int MAXIMUM_CHARACTER_SIZE = 0xFFFF;
            const int MINIMUM_CHARACTER_SIZE = 0;
            float minimumConfidenceValueFound = MAXIMUM_CONFIDENCE;
            int minimumCharacterSizeValueFound = MAXIMUM_CHARACTER_SIZE;
            int maximumCharacterSizeValueFound = MINIMUM_CHARACTER_SIZE;
            // Out parameters get 0 up front so every exit path, including thrown exceptions, has
            // them assigned.
            minimumConfidence = 0;
            minimumCharacterSize = 0;
            maximumCharacterSize = 0;

            TOCRSetConfig(-1, 0, 0);
            int pEngHandle = 0;
            ulong expiryHiLo = 0UL; // licence number
            // A non-zero return is treated as failure and thrown before the try block, so
            // TOCRShutdown is not called for an engine that never started.
            int rval = TOCRInitialise(ref pEngHandle, ref expiryHiLo);
            if (rval != 0)
            {
                throw new Exception(string.Format("Failed to initialize OCR engine (image {0})", tifFileName));
            }

            try
            {
                TocrJobInfo2 jobInfo = new TocrJobInfo2();
                jobInfo.StructId = (int)StructId.JobInfo;
                jobInfo.JobType = (int)JobType.FileInTextOutFmt;
                jobInfo.InputFile = tifFileName;

                jobInfo.ProcessOptions.StructId = (int)StructId.ProcOptions;
                // The options StructId field also carries option flags, ORed onto the structure
                // id.
                jobInfo.ProcessOptions.StructId |= ((int)Ocrpage.Cindotio.SmartUsage);					// Default engine usage.
                if (settings.OcrB)
                {
                    jobInfo.ProcessOptions.StructId |= ((int)Ocrpage.Cindotio.AvoidImageMatch);			// Avoid OCRB
                }
                if (TocrSettings.Lex.Standard == settings.LexType)
                {
                    jobInfo.ProcessOptions.StructId |= ((int)Ocrpage.Cindotio.DisableLexicon);			// Avoid Lex
                }
                // Multiplying by 32 shifts the speed setting left by five bits before it is ORed
                // into the same field.
                jobInfo.ProcessOptions.StructId |= (32 * (int)settings.SpeedType);

                // Convert.ToInt16 on a bool gives 1 or 0; the fields named ...Off take the negated
                // setting so that a true setting turns the feature on.
                jobInfo.ProcessOptions.InvertWholePage = Convert.ToInt16(settings.InvertPage);		// Invert Page
                jobInfo.ProcessOptions.DeskewOff = Convert.ToInt16(!settings.Deskew);				// Deskew
                // With Rotate on, OrientationType is used as an index into this four-entry array,
                // so it must be 0 to 3; with Rotate off the engine is asked to detect orientation.
                jobInfo.ProcessOptions.Orientation = settings.Rotate ? new[] { (byte)Ocrpage.Orientation.Normal, (byte)Ocrpage.Orientation.Right, (byte)Ocrpage.Orientation.Upside, (byte)Ocrpage.Orientation.Left }[(int)settings.OrientationType] : (byte)Ocrpage.Orientation.Detect;
                jobInfo.ProcessOptions.NoiseRemoveOff = Convert.ToInt16(!settings.RemoveNoise);		// Remove noise
                jobInfo.ProcessOptions.LineRemoveOff = Convert.ToInt16(!settings.RemoveLines);		// Remove lines
                jobInfo.ProcessOptions.DeshadeOff = Convert.ToInt16(!settings.RemoveShading);		// Remove shading
                jobInfo.ProcessOptions.InvertOff = Convert.ToInt16(!settings.InvertZones);				// Invert zones
                jobInfo.ProcessOptions.SectioningOn = Convert.ToInt16(settings.SectionPage);			// Section page
                jobInfo.ProcessOptions.MergeBreakOff = Convert.ToInt16(!settings.MergeBreakChars);	// Merge broken characters
                jobInfo.ProcessOptions.LineRejectOff = Convert.ToInt16(!settings.RejectRubbish);		// Reject rubbish lines
                jobInfo.ProcessOptions.CharacterRejectOff = Convert.ToInt16(!settings.RejectPoor);	// Reject poor characters
                jobInfo.ProcessOptions.LexOff = Convert.ToInt16(TocrSettings.Lex.Off == settings.LexType); // Lexical post processing
                jobInfo.ProcessOptions.DisableCharacter = settings.AvoidCharSet;						// Avoid character set

                rval = TOCRDoJob2(pEngHandle, ref jobInfo);

                if (rval == 0)
                {
                    int iJobStatus = (int)Ocrpage.JobStatus.NotComplete;
                    // Non-zero rval falls through to the error reporting after the if blocks; a
                    // zero rval with any status other than Complete throws here.
                    rval = TOCRWaitForJob(pEngHandle, ref iJobStatus);
                    if (rval == 0)
                    {
                        if (iJobStatus != (int)(Ocrpage.JobStatus.Complete))
                        {
                            throw new Exception("Job status error: " + iJobStatus);
                        }
                        
                        int cbResultSize = 0;
                        // First call passes a null buffer only to learn the result size in bytes;
                        // a size of 0 skips parsing and ends in the status error below.
                        rval = TOCRGetJobResults(pEngHandle, ref cbResultSize, IntPtr.Zero);
                        if (rval == 0 && 0 < cbResultSize)
                        {
                            byte[] results = new byte[cbResultSize];
                            // The buffer is pinned so its address stays fixed while native code
                            // writes into it and while structures are read out; it is released in
                            // the finally block.
                            GCHandle d = GCHandle.Alloc(results, GCHandleType.Pinned);
                            try
                            {
                                rval = TOCRGetJobResults(pEngHandle, ref cbResultSize, d.AddrOfPinnedObject());
                                if (rval == 0)
                                {
                                    TocrResults tr = new TocrResults();
                                    tr.Hdr = (TocrResultsHeader)Marshal.PtrToStructure(d.AddrOfPinnedObject(), typeof(TocrResultsHeader));
                                    if (0 < tr.Hdr.NumItems)
                                    {
                                        tr.Item = new TocrResultsItem[tr.Hdr.NumItems];
                                        // Items lie packed right after the header, so the read
                                        // offset starts at the header size and advances by one
                                        // item size per item.
                                        int j = Marshal.SizeOf(typeof(TocrResultsHeader));
                                        for (int i = 0; i <= tr.Hdr.NumItems - 1; ++i)
                                        {
                                            IntPtr q = Marshal.UnsafeAddrOfPinnedArrayElement(results, j);
                                            tr.Item[i] = (TocrResultsItem)Marshal.PtrToStructure(q, typeof(TocrResultsItem));
                                            j = j + Marshal.SizeOf(typeof(TocrResultsItem));
                                        }
                                    }

                                    // The structure ids are checked only after unpacking, so a
                                    // mismatched layout is reported as an error instead of being
                                    // used.
                                    if (tr.Hdr.StructId != (int)(StructId.ResultHdr))
                                    {
                                        throw new Exception("Wrong results header structure: " + tr.Hdr.StructId);
                                    }
                                    if (0 < tr.Hdr.NumItems && tr.Item[0].StructId != (int)(StructId.ResultItem))
                                    {
                                        throw new Exception("Wrong results item structure Id: " + tr.Item[0].StructId);
                                    }

                                    List<Paragraph> paragraphs = new List<Paragraph>();
                                    // Sentinel meaning no character has been placed on the current
                                    // segment yet; the first kept character replaces it with its
                                    // own position.
                                    Point position = new Point(-12345678, 12345678);
                                    Point positionDefault = position;
                                    int horizontalMarker = 0;
                                    // Settings hold confidence as a percent and the engine reports
                                    // a fraction, e.g. 80 becomes 0.8 and items below 0.8 are
                                    // skipped.
                                    float confidence = settings.Confidence / 100f;
                                    int fontSizeMin = 0;
                                    int fontSizeMax = 0;
                                    // Converts points to pixels for this resolution, e.g. 300 dpi
                                    // gives 300 / 72 × 0.72 = 3.0 pixels per point.
                                    var uppercaseScale = UppercaseScale(resolution);
                                    // LongSpaceLength is in centimetres; dividing by 2.54 gives
                                    // inches, so at 300 dpi a 1 cm setting becomes (int)(300 ×
                                    // 0.3937) = 118 pixels.
                                    int longSpaceLength = (int)(resolution * (settings.LongSpaceLength / 2.54f));

                                    // Without a configured font filter but with statistics
                                    // requested, a 0–100 pt range is used so every line passes yet
                                    // heights are still collected.
                                    if (settings.FontSize || setCharacterSize)
                                    {
                                        if (settings.FontSize)
                                        {
                                            fontSizeMin = PointsToPixels(uppercaseScale, settings.FontSizeMinimum);
                                            fontSizeMax = PointsToPixels(uppercaseScale, settings.FontSizeMaximum);
                                        }
                                        else
                                        {
                                            fontSizeMin = PointsToPixels(uppercaseScale, 0);
                                            fontSizeMax = PointsToPixels(uppercaseScale, 100);
                                        }

                                        // Widens the minimum down to the smallest pixel height
                                        // that still rounds to the same point size. At scale 3.0
                                        // and 10 pt: 30 px; 29 px gives 9.67 + 0.5 → 10, 28 px
                                        // gives 9 and stops, so the minimum becomes 29 px.
                                        int f = PixelsToPoints(uppercaseScale, fontSizeMin);
                                        int h = fontSizeMin;
                                        while (--h > 0)
                                        {
                                            int power = PixelsToPoints(uppercaseScale, h);
                                            if (f != power)
                                                break;
                                            fontSizeMin = h;
                                        }

                                        // Widens the maximum the same way upward, capped below
                                        // 1000 px. At scale 3.0 and 12 pt: 36 px; 37 px still
                                        // rounds to 12, 38 px rounds to 13, so the maximum becomes
                                        // 37 px.
                                        f = PixelsToPoints(uppercaseScale, fontSizeMax);
                                        h = fontSizeMax;
                                        while (++h < 1000)
                                        {
                                            int power_1 = PixelsToPoints(uppercaseScale, h);
                                            if (f != power_1) break;
                                            fontSizeMax = h;
                                        }
                                    }

                                    if (0 < tr.Hdr.NumItems)
                                    {
                                        StringBuilder itemText = new StringBuilder();
                                        int characterHeightMin = 65535;
                                        int characterHeightMax = 0;
                                        // Each engine character code is turned into a char through
                                        // Windows code page 1252.
                                        var enc = Encoding.GetEncoding(1252);
                                        for (int i = 0; i < tr.Hdr.NumItems; ++i)
                                        {
                                            // A line delimiter flushes the current segment with
                                            // its height extremes and resets position, right edge,
                                            // text and heights for the next line.
                                            if ((int)Ocrpage.Character.LineDelimiter == tr.Item[i].OCRCha)
                                            {
                                                NewLine(settings, position, horizontalMarker, itemText.ToString(), paragraphs, fontSizeMin, fontSizeMax, characterHeightMin, characterHeightMax, setCharacterSize, ref minimumCharacterSizeValueFound, ref maximumCharacterSizeValueFound, replace, formatter, useDefault);
                                                position = positionDefault;
                                                horizontalMarker = 0;
                                                itemText = new StringBuilder();
                                                characterHeightMin = 65535;
                                                characterHeightMax = 0;
                                                continue;
                                            }
                                            // A word space is added only between text, so a
                                            // segment never starts with a space; any trailing
                                            // space is trimmed later in NewLine.
                                            if ((int)Ocrpage.Character.SpaceBetWords == tr.Item[i].OCRCha)
                                            {
                                                if (0 < itemText.Length)
                                                {
                                                    itemText.Append(" ");
                                                }
                                                // In word matching mode every word becomes its own
                                                // segment, so the font-size check in NewLine is
                                                // applied per word rather than per line.
                                                if (settings.FontSize && settings.FontMatching == TocrSettings.Matching.Word)
                                                {
                                                    NewLine(settings, position, horizontalMarker, itemText.ToString(), paragraphs, fontSizeMin, fontSizeMax, characterHeightMin, characterHeightMax, setCharacterSize, ref minimumCharacterSizeValueFound, ref maximumCharacterSizeValueFound, replace, formatter, useDefault);
                                                    position = positionDefault;
                                                    horizontalMarker = 0;
                                                    itemText = new StringBuilder();
                                                    characterHeightMin = 65535;
                                                    characterHeightMax = 0;
                                                }
                                                continue;
                                            }
                                            // Low-confidence characters are dropped before they
                                            // can affect heights, the confidence statistic or the
                                            // segment position; delimiters and spaces above are
                                            // handled regardless of confidence.
                                            if (confidence > tr.Item[i].Confidence)
                                            {
                                                continue;
                                            }

                                            // Only the low byte of the character code is decoded.
                                            char c = enc.GetChars(new[] { (byte)(tr.Item[i].OCRCha) })[0];
                                            // The heights before this character are kept so that,
                                            // if a long gap splits the segment here, the flushed
                                            // part is measured without the new character.
                                            int previousHeightMin = characterHeightMin;
                                            int previousHeightMax = characterHeightMax;

                                            if (settings.FontSize || setCharacterSize)
                                            {
                                                // Only letters and digits count toward the height
                                                // range; punctuation such as a dash or period would
                                                // otherwise drag the minimum down.
                                                if (Char.IsLetterOrDigit(c))
                                                {
                                                    // YDim includes descender height
                                                    int hght = tr.Item[i].YDim;
                                                    if (characterHeightMin > hght)
                                                        characterHeightMin = hght;
                                                    if (characterHeightMax < hght)
                                                        characterHeightMax = hght;
                                                }
                                            }

                                            if (minimumConfidenceValueFound > tr.Item[i].Confidence)
                                            {
                                                minimumConfidenceValueFound = tr.Item[i].Confidence;
                                            }

                                            // The first kept character fixes the segment's
                                            // location: its left edge and the negated bottom (YPos
                                            // plus YDim).
                                            if (positionDefault == position)
                                            {
                                                position = new Point((int)tr.Item[i].XPos, -(tr.Item[i].YPos + tr.Item[i].YDim));
                                                horizontalMarker = 0;
                                            }

                                            bool t = true;
                                            // In character matching mode each character is checked
                                            // alone by passing its height as both minimum and
                                            // maximum; rejected characters are not appended and do
                                            // not move the right edge.
                                            if (settings.FontSize && settings.FontMatching == TocrSettings.Matching.Character)
                                            {
                                                int lineCharacterHeight = tr.Item[i].YDim;
                                                t = ValidFontSize(settings.FontSize, fontSizeMin, fontSizeMax, lineCharacterHeight, lineCharacterHeight);
                                            }
                                            if (t)
                                            {
                                                // Splits the segment when the gap from the previous
                                                // right edge to this character's left edge reaches
                                                // the long-space length, e.g. right edge 500, next
                                                // XPos 620, 1 cm at 300 dpi (118 px): 120 ≥ 118, so
                                                // a new segment starts. A zero marker means the
                                                // segment is empty and nothing is split.
                                                if (0 < horizontalMarker && settings.DetectLongSpaces && longSpaceLength <= tr.Item[i].XPos - horizontalMarker)
                                                {
                                                    NewLine(settings, position, horizontalMarker, itemText.ToString(), paragraphs, fontSizeMin, fontSizeMax, previousHeightMin, previousHeightMax, setCharacterSize, ref minimumCharacterSizeValueFound, ref maximumCharacterSizeValueFound, replace, formatter, useDefault);
                                                    position = new Point((int)tr.Item[i].XPos, -(tr.Item[i].YPos + tr.Item[i].YDim));
                                                    horizontalMarker = 0;
                                                    itemText = new StringBuilder();
                                                    // The new segment begins with this character, so its
                                                    // heights restart from this character's height when
                                                    // it counts, otherwise from the empty sentinels.
                                                    bool counted = (settings.FontSize || setCharacterSize) && Char.IsLetterOrDigit(c);
                                                    characterHeightMin = counted ? tr.Item[i].YDim : 65535;
                                                    characterHeightMax = counted ? tr.Item[i].YDim : 0;
                                                }
                                                itemText.Append(c);
                                                horizontalMarker = tr.Item[i].XPos + tr.Item[i].XDim;
                                            }
                                        }
                                        // Flushes the last segment, since the item stream need not
                                        // end with a line delimiter.
                                        NewLine(settings, position, horizontalMarker, itemText.ToString(), paragraphs, fontSizeMin, fontSizeMax, characterHeightMin, characterHeightMax, setCharacterSize, ref minimumCharacterSizeValueFound, ref maximumCharacterSizeValueFound, replace, formatter, useDefault);
                                    }

                                    // Derived from the reported vertical resolution, e.g. 300 dpi
                                    // gives 2 + 3 × 3.5 = 12.5, and passed to SortedText.
                                    float expected = 2 + tr.Hdr.YPixelsPerInch / 100f * 3.5f;

                                    if (setCharacterSize)
                                    {
                                        if (MAXIMUM_CONFIDENCE > minimumConfidenceValueFound)
                                        {
                                            // Converts the fraction back to a truncated percent,
                                            // e.g. 0.876 becomes 87.
                                            minimumConfidence = (int)(minimumConfidenceValueFound * 100);
                                        }
                                        // Heights are reported only if some accepted line lowered
                                        // the minimum below its sentinel; the pixel values are
                                        // converted to points with the same scale.
                                        if (MAXIMUM_CHARACTER_SIZE > minimumCharacterSizeValueFound)
                                        {
                                            minimumCharacterSize = PixelsToPoints(uppercaseScale, minimumCharacterSizeValueFound);
                                            maximumCharacterSize = PixelsToPoints(uppercaseScale, maximumCharacterSizeValueFound);
                                        }
                                    }
                                    return Paragraph.SortedText(paragraphs.ToArray(), expected, settings.DetectLongSpaces, longSpaceLength, settings.LongSpaceSymbol);
                                }
                            }
                            finally
                            {
                                d.Free();
                            }
                        }
                    }
                }

                // Reached whenever no text was returned, including an engine error code or an
                // empty result buffer, so those cases throw instead of returning an empty array.
                int m_eng = 0;
                TOCRGetConfig(pEngHandle, 0, ref m_eng);
                if (0 == m_eng)
                {
                    StringBuilder statusMessage1 = new StringBuilder(512);
                    TOCRGetJobStatusMsg(pEngHandle, statusMessage1);
                    throw new Exception(statusMessage1.ToString());
                }

                // rval may be 0 here when the result size was 0.
                throw new Exception("Status error: " + rval);
            }
            catch (Exception exception)
            {
                // Every exception from inside the try, including the ones thrown above, is wrapped
                // once more with the image file name.
                throw new Exception(string.Format("An error occurred when applying ocr on image {0}", tifFileName), exception);
            }
            finally
            {
                // Runs on every exit after a successful initialise, so the engine handle is
                // released whether text is returned or an exception is thrown.
                TOCRShutdown(pEngHandle);
            }
        }

        /// <summary>
        /// Runs the same engine job as OcrFile and returns the largest character bottom (YPos plus
        /// YDim) in pixels over all items other than line delimiters and word spaces. It ignores
        /// confidence and font settings and returns 0 when there are no items.
        /// </summary>
        public static int EoText(string tifFileName, TocrSettings settings)
        {
            TOCRSetConfig(-1, 0, 0);
            int pEngHandle = 0;
            var expiryHiLo = 0UL; // licence number
            var rval = TOCRInitialise(ref pEngHandle, ref expiryHiLo);
            if (rval != 0)
            {
                throw new Exception(string.Format("Failed to initialize OCR engine (image {0})", tifFileName));
            }

            try
            {
                // The job and option setup below matches OcrFile's, so both methods process the
                // page under the same settings.
                var jobInfo = new TocrJobInfo2 {StructId = (int) StructId.JobInfo, JobType = (int) JobType.FileInTextOutFmt, InputFile = tifFileName};

                jobInfo.ProcessOptions.StructId = (int) StructId.ProcOptions;
                jobInfo.ProcessOptions.StructId |= (int) Ocrpage.Cindotio.SmartUsage; // Default engine usage.
                if (settings.OcrB)
                {
                    jobInfo.ProcessOptions.StructId |= (int) Ocrpage.Cindotio.AvoidImageMatch; // Avoid OCRB
                }
                if (TocrSettings.Lex.Standard == settings.LexType)
                {
                    jobInfo.ProcessOptions.StructId |= (int) Ocrpage.Cindotio.DisableLexicon; // Avoid Lex
                }
                jobInfo.ProcessOptions.StructId |= 32 * (int) settings.SpeedType;

                jobInfo.ProcessOptions.InvertWholePage = Convert.ToInt16(settings.InvertPage); // Invert Page
                jobInfo.ProcessOptions.DeskewOff = Convert.ToInt16(!settings.Deskew); // Deskew
                jobInfo.ProcessOptions.Orientation = settings.Rotate ? new[] {(byte) Ocrpage.Orientation.Normal, (byte) Ocrpage.Orientation.Right, (byte) Ocrpage.Orientation.Upside, (byte) Ocrpage.Orientation.Left}[(int) settings.OrientationType] : (byte) Ocrpage.Orientation.Detect;
                jobInfo.ProcessOptions.NoiseRemoveOff = Convert.ToInt16(!settings.RemoveNoise); // Remove noise
                jobInfo.ProcessOptions.LineRemoveOff = Convert.ToInt16(!settings.RemoveLines); // Remove lines
                jobInfo.ProcessOptions.DeshadeOff = Convert.ToInt16(!settings.RemoveShading); // Remove shading
                jobInfo.ProcessOptions.InvertOff = Convert.ToInt16(!settings.InvertZones); // Invert zones
                jobInfo.ProcessOptions.SectioningOn = Convert.ToInt16(settings.SectionPage); // Section page
                jobInfo.ProcessOptions.MergeBreakOff = Convert.ToInt16(!settings.MergeBreakChars); // Merge broken characters
                jobInfo.ProcessOptions.LineRejectOff = Convert.ToInt16(!settings.RejectRubbish); // Reject rubbish lines
                jobInfo.ProcessOptions.CharacterRejectOff = Convert.ToInt16(!settings.RejectPoor); // Reject poor characters
                jobInfo.ProcessOptions.LexOff = Convert.ToInt16(TocrSettings.Lex.Off == settings.LexType); // Lexical post processing
                jobInfo.ProcessOptions.DisableCharacter = settings.AvoidCharSet; // Avoid character set

                rval = TOCRDoJob2(pEngHandle, ref jobInfo);

                if (rval == 0)
                {
                    var iJobStatus = (int) Ocrpage.JobStatus.NotComplete;
                    rval = TOCRWaitForJob(pEngHandle, ref iJobStatus);
                    if (rval == 0)
                    {
                        if (iJobStatus != (int) (Ocrpage.JobStatus.Complete))
                        {
                            throw new Exception("Job status error: " + iJobStatus);
                        }

                        int cbResultSize = 0;
                        // Same two-call pattern as in OcrFile: size query with a null buffer, then
                        // a pinned buffer filled by the second call.
                        rval = TOCRGetJobResults(pEngHandle, ref cbResultSize, IntPtr.Zero);
                        if (rval == 0 && 0 < cbResultSize)
                        {
                            var results = new byte[cbResultSize];
                            var d = GCHandle.Alloc(results, GCHandleType.Pinned);
                            try
                            {
                                rval = TOCRGetJobResults(pEngHandle, ref cbResultSize, d.AddrOfPinnedObject());
                                if (rval == 0)
                                {
                                    var tr = new TocrResults
                                        {
                                            Hdr = (TocrResultsHeader) Marshal.PtrToStructure(d.AddrOfPinnedObject(), typeof (TocrResultsHeader))
                                        };
                                    if (0 < tr.Hdr.NumItems)
                                    {
                                        tr.Item = new TocrResultsItem[tr.Hdr.NumItems];
                                        var j = Marshal.SizeOf(typeof (TocrResultsHeader));
                                        for (var i = 0; i <= tr.Hdr.NumItems - 1; ++i)
                                        {
                                            var q = Marshal.UnsafeAddrOfPinnedArrayElement(results, j);
                                            tr.Item[i] = (TocrResultsItem) Marshal.PtrToStructure(q, typeof (TocrResultsItem));
                                            j += Marshal.SizeOf(typeof (TocrResultsItem));
                                        }
                                    }

                                    if (tr.Hdr.StructId != (int) (StructId.ResultHdr))
                                    {
                                        throw new Exception("Wrong results header structure: " + tr.Hdr.StructId);
                                    }
                                    if (0 < tr.Hdr.NumItems && tr.Item[0].StructId != (int) (StructId.ResultItem))
                                    {
                                        throw new Exception("Wrong results item structure Id: " + tr.Item[0].StructId);
                                    }

                                    var position = 0;
                                    if (0 < tr.Hdr.NumItems)
                                    {
                                        for (var i = 0; i < tr.Hdr.NumItems; ++i)
                                        {
                                            if ((int) Ocrpage.Character.LineDelimiter == tr.Item[i].OCRCha)
                                            {
                                                continue;
                                            }
                                            if ((int) Ocrpage.Character.SpaceBetWords == tr.Item[i].OCRCha)
                                            {
                                                continue;
                                            }

                                            // The bottom edge of a character; the running maximum
                                            // gives the lowest point of text on the page.
                                            int p = tr.Item[i].YPos + tr.Item[i].YDim;
                                            if (position < p)
                                                position = p;
                                        }
                                    }

                                    return position;
                                }
                            }
                            finally
                            {
                                d.Free();
                            }
                        }
                    }
                }

                // Reached on any engine error or empty result, as in OcrFile.
                int m_eng = 0;
                TOCRGetConfig(pEngHandle, 0, ref m_eng);
                if (0 == m_eng)
                {
                    var statusMessage1 = new StringBuilder(512);
                    TOCRGetJobStatusMsg(pEngHandle, statusMessage1);
                    throw new Exception(statusMessage1.ToString());
                }

                throw new Exception("Status error: " + rval);
            }
            catch (Exception exception)
            {
                throw new Exception(string.Format("An error occurred when applying ocr on image {0}", tifFileName), exception);
            }
            finally
            {
                TOCRShutdown(pEngHandle);
            }
        }

        /// <summary>
        /// Rounds half up by adding 0.5 before truncating, e.g. 31 px at scale 3.0 gives 10.33 +
        /// 0.5 → 10 pt.
        /// </summary>
        private static int PixelsToPoints(float scale, int characterSize)
        {
            return (int)((characterSize / scale) + 0.5);
        }

        /// <summary>
        /// Inverse of PixelsToPoints with the same rounding, e.g. 12 pt at scale 3.0 gives 36 px.
        /// </summary>
        private static int PointsToPixels(float scale, int characterSize)
        {
            return (int)((characterSize * scale) + 0.5);
        }

        /// <summary>
        /// Pixels per point scaled by 0.72, e.g. 72 dpi gives 0.72 and 300 dpi gives 3.0.
        /// </summary>
        private static float UppercaseScale(int resolution)
        {
            return ((float)resolution / 72) * 0.72f;
        }

        /// <summary>
        /// Filters a segment by its measured height range and, when statistics are requested, folds
        /// that range into the running extremes before handing the text on. Only segments that pass
        /// the size check count toward the statistics.
        /// </summary>
        private static void NewLine(TocrSettings settings, Point location, int width, string line, List<Paragraph> paragraphs, int minimumFontSize, int maximumFontSize, int lineMinimumFontSize, int lineMaximumFontSize,
                                    bool setCharacterSize, ref int miniCharacterSize, ref int maxiCharacterSize, MisaRo.Rules.Extract.TextBy[] replace, IOcrFormatter formatter, bool useDefault)
        {
            // A segment without letters or digits has min 65535 and max 0; with the font check on
            // it is rejected here, and with it off it passes without changing the running
            // extremes.
            if (ValidFontSize(settings.FontSize, minimumFontSize, maximumFontSize, lineMinimumFontSize, lineMaximumFontSize))
            {
                if (setCharacterSize)
                {
                    if (miniCharacterSize > lineMinimumFontSize)
                    {
                        miniCharacterSize = lineMinimumFontSize;
                    }
                    if (maxiCharacterSize < lineMaximumFontSize)
                    {
                        maxiCharacterSize = lineMaximumFontSize;
                    }
                }
                NewLine(settings, location, width, line, paragraphs, replace, formatter, useDefault);
            }
        }

        /// <summary>
        /// With the check off every segment passes. With it on, a segment is valid only if it
        /// measured at least one character and its range overlaps the allowed range, e.g. allowed
        /// 29–37: 20–30 passes, 38–45 fails.
        /// </summary>
        private static bool ValidFontSize(bool checkFontSize, int minimumFontSize, int maximumFontSize, int lineMinimumFontSize, int lineMaximumFontSize)
        {
            if (checkFontSize)
            {
                if (lineMaximumFontSize < lineMinimumFontSize)
                {
                    return false;
                }
                if (lineMinimumFontSize > maximumFontSize || lineMaximumFontSize < minimumFontSize)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Cleans a segment and adds it as a Paragraph if any text is left. Order matters:
        /// digit-space removal, then the replace table in array order, trimming, the optional
        /// formatter, and a final empty check.
        /// </summary>
        private static void NewLine(TocrSettings settings, Point location, int right, string line, List<Paragraph> paragraphs, MisaRo.Rules.Extract.TextBy[] replace, IOcrFormatter formatter, bool useDefault)
        {
            if (0 < line.Length)
            {
                if (settings.RemoveSpacesBefore)
                {
                    // Removes one whitespace before any digit, e.g. "No 5" becomes "No5".
                    line = Regex.Replace(line, @"\s(\d)", "$1");
                }
                if (settings.RemoveSpacesBetween)
                {
                    // Run twice because matches cannot overlap: "1 2 3" becomes "12 3" on the
                    // first pass, and the second pass gives "123".
                    line = Regex.Replace(line, @"(\d)\s(\d)", "$1$2");
                    line = Regex.Replace(line, @"(\d)\s(\d)", "$1$2");
                }
                if (settings.RemoveSpacesAfter)
                {
                    // Removes one whitespace after any digit, e.g. "5 kg" becomes "5kg".
                    line = Regex.Replace(line, @"(\d)\s", "$1");
                }

                if (settings.Replace)
                {
                    // Each entry works on the output of the previous one, so later entries can
                    // match text produced by earlier ones.
                    foreach (var t in replace)
                    {
                        // An entry with empty search text acts as a default: it replaces the line
                        // only if earlier entries have already emptied it.
                        if (string.IsNullOrEmpty(t.Text))
                        {
                            if (string.IsNullOrEmpty(line))
                            {
                                line = t.By;
                            }
                        }
                        else
                        {
                            // The line is padded with a space on each side for the search and
                            // trimmed again afterwards; WholeWord and CaseSensitive come from the
                            // settings and case-insensitive matching uses the current culture.
                            line = MisaRo.Rules.Extract.ExtractUtilities.Replace(" " + line + " ", t.Text,
                                                                                      t.By, settings.WholeWord,
                                                                                      (settings.CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase)).Trim();
                        }
                    }
                }

                line = line.Trim();

                if (0 < line.Length) {
                    if (formatter != null)
                    {
                      // The formatter may shorten the line to nothing, hence the second length
                      // check.
                      line = formatter.Apply(line, useDefault);
                    }

                    if (0 < line.Length) {
                        paragraphs.Add(new Paragraph(location, right, line));
                    }
                }
            }
        }

        /// <summary>
        /// Maps the boolean alignment to top-left or bottom-left and delegates.
        /// </summary>
        internal static string OcrSnippet(string tifFileName, bool fullPage, RectangleF clipCm, SizeF imageSizeCm, bool alignTop, TocrSettings ocrSettings, out GALRANIA.Common.BitmapExt.ColorMode colorMode)
        {
            return OcrSnippet(tifFileName, fullPage, clipCm, imageSizeCm, alignTop ? ContentAlignment.TopLeft : ContentAlignment.BottomLeft, ocrSettings, out colorMode);
        }

        /// <summary>
        /// Crops, thresholds and thickens a TIFF and saves it as a new temporary TIFF, returning
        /// its path; colorMode reports the source image's colour mode as read before any change.
        /// </summary>
        internal static string OcrSnippet(string tifFileName, bool fullPage, RectangleF clipCm, SizeF imageSizeCm, ContentAlignment alignment, TocrSettings ocrSettings, out GALRANIA.Common.BitmapExt.ColorMode colorMode)
        {
            var ip = new GALRANIA.Common.Tiff(tifFileName);

            colorMode = ip.ColorMode;

            if (!fullPage)
            {
                // The clip is given in centimetres relative to a reference image size; for right
                // or bottom alignment it is shifted by the difference between the actual and the
                // reference size.
                var z = clipCm;

                if (ContentAlignment.TopRight == alignment || ContentAlignment.MiddleRight == alignment || ContentAlignment.BottomRight == alignment)
                {
                    var q = ip.SizeCm;
                    // Example: page 21.0 cm wide, reference 20.0 cm, clip X 5.0 gives 6.0 cm,
                    // keeping the clip the same distance from the right edge. Center and middle
                    // alignments keep the original X or Y.
                    z.X = q.Width - imageSizeCm.Width + clipCm.X;
                }
                if (ContentAlignment.BottomLeft == alignment || ContentAlignment.BottomCenter == alignment || ContentAlignment.BottomRight == alignment)
                {
                    z.Y = ip.SizeCm.Height - imageSizeCm.Height + clipCm.Y;
                }

                // The shifted centimetre rectangle is turned into a pixel rectangle from the
                // image's pixel size and resolution.
                var r = new ClipCoordinates(ip.SizePx, ip.Resolution, z);
                // The brightness setting is passed inverted as 255 minus the setting, together
                // with the drop-out setting.
                ip.Bitmap = GALRANIA.Common.BitmapExt.Snippet(ip.Bitmap, r.Rectangle, true, 255 - ocrSettings.Brightness, ocrSettings.DropOut);
            }
            else
            {
                // A full page is cropped 8 pixels in from the left, top and right edges; starting
                // at y = 8 with height H − 8, the crop reaches the bottom edge.
                var r = new Rectangle(new Point(8, 8), new Size(ip.SizePx.Width - 16, ip.SizePx.Height - 8));
                ip.Bitmap = GALRANIA.Common.BitmapExt.Snippet(ip.Bitmap, r, true, 255 - ocrSettings.Brightness, ocrSettings.DropOut);
            }

            // Thickening is applied to both clipped and full-page images, after cropping.
            ip.Bitmap = GALRANIA.Common.BitmapExt.Thicken(ip.Bitmap, ocrSettings.HorizontalThickness, ocrSettings.VerticalThickness, null);

            var x = GALRANIA.Common.TempDirectory.NewFileName(".tif");

            ip.Save(x);
            // The bitmap is released once saved; only the file path is returned.
            ip.DisposeBitmap();

            return x;
        }
    }
}
