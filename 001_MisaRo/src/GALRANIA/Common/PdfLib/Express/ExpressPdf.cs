/*
 * Builds the PDF export settings XML, including OCR options, for the converter with a fixed Guid.
 * AvailableLanguages loads a settings template from resources and reads its language list. It
 * picks the "3.1" or "3.2" layout from Utilities.ExpressVer and a localized resource from the
 * current thread culture's two-letter prefix, with a default as fallback. Serialize writes a new
 * settings document that keeps only the available languages whose id was requested, adds fixed
 * quality flags, and adds PDF/A and picture-format elements for versions other than 3.1. It
 * returns the saved bytes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Xml;

namespace GALRANIA.Common.PdfLib.Express
{
    internal class ExpressPdf
    {
        internal static Guid Id
        {
            // A new Guid is built on each call, but it always has the same value.
            get { return new Guid("{2b1f36cb-d295-45c4-85cb-11d743dfdbe4}"); }
        }

        internal static OcrLanguage[] AvailableLanguages()
        {
            List<OcrLanguage> result = new List<OcrLanguage>();
            try
            {
                XmlDocument doc = new XmlDocument();
                CultureInfo culture = Thread.CurrentThread.CurrentCulture;
                // Any version string other than "3.1" is treated as the 3.2 layout.
                bool olderVersion = "3.1" == Utilities.ExpressVer();
                // For culture "fr-FR" with the newer layout this gives "PDFExportSettings_3_2_fr";
                // a culture name shorter than two characters throws here and ends in an empty
                // result.
                string filter = string.Format(olderVersion ? "PDFExportSettings_3_1_{0}" : "PDFExportSettings_3_2_{0}", culture.Name.Substring(0, 2));
                string lang = Resource.ResourceManager.GetString(filter, Resource.Culture);
                if (string.IsNullOrEmpty(lang))
                {
                    // No localized resource, or an empty one, falls back to the default template
                    // for the layout.
                    lang = olderVersion ? Resource.PDFExportSettings_3_1 : Resource.PDFExportSettings_3_2;
                }
                doc.Load(new StringReader(lang));
                XmlNode xnRoot = doc.DocumentElement;

                XmlNodeList languages = xnRoot.SelectNodes("SelectedLanguages/LanguageSettings");
                foreach (XmlNode languageSettings in languages)
                {
                    // A LanguageSettings node without InternalName or DisplayName throws, and the
                    // catch below keeps the languages added before it.
                    result.Add(new OcrLanguage(languageSettings.SelectSingleNode("InternalName").InnerText, languageSettings.SelectSingleNode("DisplayName").InnerText));
                }
            }
            catch (Exception)
            {
            }

            // Any failure while loading or parsing is swallowed, so callers get a possibly partial
            // or empty array, never an exception.
            return result.ToArray();
        }

        internal static byte[] Serialize(List<string> ocrLanguages, bool ocrFastMode)
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", null, null));
            XmlNode xmlSettings = doc.AppendChild(doc.CreateElement("PDFExportSettings"));
            xmlSettings.AppendChild(doc.CreateElement("SupportOCR")).InnerText = "true";
            xmlSettings.AppendChild(doc.CreateElement("SupportSuperCompression")).InnerText = "false";
            XmlNode xmlLanguages = xmlSettings.AppendChild(doc.CreateElement("SelectedLanguages"));
            // Output order follows the template, not ocrLanguages; requested ids absent from the
            // template are dropped and repeated ids add nothing.
            foreach (OcrLanguage language in AvailableLanguages())
            {
                if (-1 < ocrLanguages.IndexOf(language.Id))
                {
                    XmlNode xmlLanguage = xmlLanguages.AppendChild(doc.CreateElement("LanguageSettings"));
                    xmlLanguage.AppendChild(doc.CreateElement("InternalName")).InnerText = language.Id;
                    xmlLanguage.AppendChild(doc.CreateElement("DisplayName")).InnerText = language.Label;
                }
            }

            xmlSettings.AppendChild(doc.CreateElement("FastMode")).InnerText = ocrFastMode ? "true" : "false";
            xmlSettings.AppendChild(doc.CreateElement("DetectPicture")).InnerText = "false";
            xmlSettings.AppendChild(doc.CreateElement("SnapToWhite")).InnerText = "true";
            xmlSettings.AppendChild(doc.CreateElement("TextQuality")).InnerText = "3";
            xmlSettings.AppendChild(doc.CreateElement("PictureQuality")).InnerText = "3";
            xmlSettings.AppendChild(doc.CreateElement("BackgroundQuality")).InnerText = "5";
            xmlSettings.AppendChild(doc.CreateElement("ImageOverText")).InnerText = "true";
            // The version is read again here, so it should match the value AvailableLanguages saw
            // when it picked the template.
            if ("3.1" != Utilities.ExpressVer())
            {
                xmlSettings.AppendChild(doc.CreateElement("PDFACompliance")).InnerText = "PCM_Pdfa_1a";
                xmlSettings.AppendChild(doc.CreateElement("PictureFormat")).InnerText = "JPEG";
            }

            using (MemoryStream ms = new MemoryStream())
            {
                doc.Save(ms);
                return ms.ToArray();
            }
        }
    }
}
