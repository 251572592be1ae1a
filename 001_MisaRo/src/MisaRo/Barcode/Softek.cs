/*
 * Runs the Softek barcode library on one image file and returns the decoded values in reading
 * order. Each call builds a fresh reader, copies every option from the nested reader settings onto
 * it, scans, and turns negative results into exceptions. A multi-line value is split into separate
 * entries that share that barcode's position and type. All entries are then sorted top-to-bottom,
 * then left-to-right. Two overloads choose whether the parallel array of type names is filled.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Security.Principal;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using SoftekBarcodeNet;
using System.Linq;

namespace MisaRo.Barcode
{
    internal class Softek
    {
        /// <summary>
        /// Returns the values and fills barcodeTypes with one type name per value, index for index.
        /// </summary>
        internal static string[] Barcodes(string fileName, BarcodeSettings barcodeSettings, out string[] barcodeTypes)
        {
            return Barcodes(fileName, barcodeSettings, true, out barcodeTypes);
        }
        
        /// <summary>
        /// Returns the values only; the type array is discarded.
        /// </summary>
        internal static string[] Barcodes(string fileName, BarcodeSettings barcodeSettings)
        {
            string[] dummy;
            return Barcodes(fileName, barcodeSettings, false, out dummy);
        }
        
        internal static string[] Barcodes(string fileName, BarcodeSettings barcodeSettings, bool setBarcodeTypes, out string[] barcodeTypes)
        {
            // barcodeTypes stays this empty array unless setBarcodeTypes is true.
            barcodeTypes = new string[0];
            var SS = barcodeSettings.SoftekSettings;
            // The using block disposes the reader on normal return and when one of the exceptions
            // below is thrown.
            using (BarcodeReader SoftekBarcodeNETReader = new BarcodeReader("."))
            {
                SoftekBarcodeNETReader.LicenseKey = "YOUR_SOFTEK_LICENSE_KEY";

                //Apply the settings
                SoftekBarcodeNETReader.ReadCodabar = SS.ReadCodabar;
                SoftekBarcodeNETReader.ReadCode25 = SS.ReadCode25;
                SoftekBarcodeNETReader.ReadCode25ni = SS.ReadCode25ni;
                SoftekBarcodeNETReader.ReadCode39 = SS.ReadCode39;
                SoftekBarcodeNETReader.ExtendedCode39 = SS.ExtendedCode39;
                SoftekBarcodeNETReader.ReadCode93 = SS.ReadCode93;
                SoftekBarcodeNETReader.ReadCode128 = SS.ReadCode128;
                SoftekBarcodeNETReader.ReadShortCode128 = SS.ReadShortCode128;
                SoftekBarcodeNETReader.ReadDatabar = SS.ReadDatabar;
                SoftekBarcodeNETReader.ReadDataMatrix = SS.ReadDataMatrix;
                SoftekBarcodeNETReader.ReadMicroPDF417 = SS.ReadMicroPDF417;
                SoftekBarcodeNETReader.ReadEAN8 = SS.ReadEAN8;
                SoftekBarcodeNETReader.ReadEAN13 = SS.ReadEAN13;
                SoftekBarcodeNETReader.ReadUPCA = SS.ReadUPCA;
                SoftekBarcodeNETReader.ReadUPCE = SS.ReadUPCE;
                SoftekBarcodeNETReader.ReadQRCode = SS.ReadQRCode;
                SoftekBarcodeNETReader.ReadPDF417 = SS.ReadPDF417;
                SoftekBarcodeNETReader.ReadPatchCodes = SS.ReadPatchCodes;
                SoftekBarcodeNETReader.ShowCodabarStartStop = SS.ShowCodabarStartStop;
                SoftekBarcodeNETReader.Code25Checksum = SS.Code25Checksum;
                SoftekBarcodeNETReader.Code39Checksum = SS.Code39Checksum;
                SoftekBarcodeNETReader.Code39NeedStartStop = SS.Code39NeedStartStop;
                SoftekBarcodeNETReader.ShortCode128MinLength = SS.ShortCode128MinLength;
                SoftekBarcodeNETReader.ConvertUPCEToEAN13 = SS.ConvertUPCEToEAN13;
                SoftekBarcodeNETReader.NoiseReduction = SS.NoiseReduction;
                SoftekBarcodeNETReader.Despeckle = SS.Despeckle;
                SoftekBarcodeNETReader.MinSpaceBarWidth = SS.MinSpaceBarWidth;
                SoftekBarcodeNETReader.MedianFilter = SS.MedianFilter;
                SoftekBarcodeNETReader.UseOverSampling = SS.UseOverSampling;
                SoftekBarcodeNETReader.ColorProcessingLevel = SS.ColorProcessingLevel;
                SoftekBarcodeNETReader.ColorThreshold = SS.ColorThreshold;
                SoftekBarcodeNETReader.GammaCorrection = SS.GammaCorrection;                
                // The stored timeout is multiplied by 1000 before it reaches the reader, so the
                // default of 5 becomes 5000.
                SoftekBarcodeNETReader.TimeOut = SS.TimeOut * 1000;
                SoftekBarcodeNETReader.MaxBarcodesPerPage = SS.MaxBarcodesPerPage;
                SoftekBarcodeNETReader.MultipleRead = SS.MultipleRead;
                SoftekBarcodeNETReader.UseFastScan = SS.UseFastScan;
                SoftekBarcodeNETReader.BarcodesAtTopOfPage = SS.BarcodesAtTopOfPage;
                SoftekBarcodeNETReader.LineJump = SS.LineJump;
                SoftekBarcodeNETReader.QuietZoneSize = SS.QuietZoneSize;
                SoftekBarcodeNETReader.SkewedLinear = SS.SkewedLinear;
                SoftekBarcodeNETReader.SkewedDatamatrix = SS.SkewedDatamatrix;
                SoftekBarcodeNETReader.SkewTolerance = SS.SkewTolerance;
                SoftekBarcodeNETReader.SkewLineJump = SS.SkewLineJump;
                SoftekBarcodeNETReader.MinLength = SS.MinLength;
                SoftekBarcodeNETReader.MaxLength = SS.MaxLength;
                SoftekBarcodeNETReader.ReadNumeric = SS.ReadNumeric;
                SoftekBarcodeNETReader.Pattern = SS.Pattern;
                SoftekBarcodeNETReader.Encoding = SS.Encoding;
                SoftekBarcodeNETReader.ShowCheckDigit = SS.ShowCheckDigit;
                SoftekBarcodeNETReader.MinOccurrence = SS.MinOccurrence;
                SoftekBarcodeNETReader.PrefOccurrence = SS.PrefOccurrence;
                SoftekBarcodeNETReader.AllowDuplicateValues = SS.AllowDuplicateValues;
                SoftekBarcodeNETReader.ReportUnreadBarcodes = SS.ReportUnreadBarcodes;
                // DatabarOptions here and PageNo below are fixed values and are not taken from the
                // stored settings.
                SoftekBarcodeNETReader.DatabarOptions = 255;
                SoftekBarcodeNETReader.ScanDirection = SS.ScanDirection;
                SoftekBarcodeNETReader.ErrorCorrection = SS.ErrorCorrection;
                SoftekBarcodeNETReader.FastScanLineJump = SS.FastScanLineJump;
                SoftekBarcodeNETReader.MinSeparation = SS.MinSeparation;
                SoftekBarcodeNETReader.PageNo = 0;
                SoftekBarcodeNETReader.Photometric = SS.Photometric;

                //read
                int result = SoftekBarcodeNETReader.ScanBarCode(fileName);

                //throw exception if license is invalid (dont ignore)
                if (result <= -6)
                {
                    // A result of -6 or lower ends the scan with a license message. A result from
                    // -1 to -5 goes to the generic error below with the reader's last error codes.
                    // Zero or more is the number of barcodes found.
                    throw new Exception("Softek barcode reader license key is invalid or has expired.");
                }
                else if (result < 0)
                {
                    throw new Exception(string.Format("Barcode reader cannot process image {0}, error {1}-{2}-{3}.",
                                                      fileName,
                                                      result,
                                                      SoftekBarcodeNETReader.GetLastError(),
                                                      SoftekBarcodeNETReader.GetLastWinError()));
                }

                // Entries are collected before sorting because a single barcode can add several
                // entries.
                var barCodeInfos = new List<BarCodeInfo>();
                // When the count is zero the loop is skipped, and both the values and the types
                // come out as empty arrays.
                for (int count = 0; count < result; count++)
                {
                    // The library numbers barcodes from 1, hence count + 1 for the string, the
                    // rectangle and the type.
                    string barString = SoftekBarcodeNETReader.GetBarString(count + 1);
                    // CRLF and lone CR are both turned into LF, so one split covers every line
                    // ending. For example "A\r\nB\rC" yields A, B and C, each with the same
                    // location and type, and a trailing break adds an empty last entry.
                    string barString2 = barString.Replace("\r\n", "\n").Replace("\r", "\n");
                    foreach (string barString3 in barString2.Split(new[] { '\n' }))
                    { 
                        barCodeInfos.Add(new BarCodeInfo(SoftekBarcodeNETReader.GetBarStringRect(count + 1).Location, barString3, SoftekBarcodeNETReader.GetBarStringType(count + 1)));
                    }
                }
                // Entries are sorted by Y, then by X. OrderBy and ThenBy are stable, so lines
                // split from one barcode keep their order because they share a location.
                var barcodeInfos2 = barCodeInfos.OrderBy(bc => bc.Location.Y).ThenBy(bc => bc.Location.X).ToArray();
                // Values and types are both projected from the same sorted array, so the two
                // outputs stay aligned by index.
                var barcodeValues = barcodeInfos2.Select(bc => bc.Value).ToArray();
                if (setBarcodeTypes)
                {
                    barcodeTypes = barcodeInfos2.Select(bc => bc.Type).ToArray();
                }
                return barcodeValues;
            }
        }
    }
}
