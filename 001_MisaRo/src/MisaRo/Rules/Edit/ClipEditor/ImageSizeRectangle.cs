/*
 * Keeps a snippet rectangle for each image size and stores a list of these as XML in a per-job
 * folder under the connector data directory. SerializeList writes the list to
 * List.CBSnippetPerSize and DeserializeList reads it back. Both use the same element names and
 * invariant-culture number text, so entries round-trip. IsImageSize matches a measured size
 * against the stored one, allowing a tolerance on each dimension.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Drawing;
using GALRANIA.Common;

namespace MisaRo.Rules.Edit.ClipEditor
{
    class ImageSizeRectangle
    {
        /// <summary>
        /// Key that IsImageSize compares against; it is set only by the constructor and is written
        /// out as ImageWidth and ImageHeight.
        /// </summary>
        SizeF m_ImageSizeCm;
        internal RectangleF RectangleCm;

        internal ImageSizeRectangle(SizeF imageSizeCm, RectangleF rectangleCm)
        {
            m_ImageSizeCm = imageSizeCm;
            RectangleCm = rectangleCm;
        }

        /// <summary>
        /// Both dimensions must fall strictly within one unit of the stored size. For example, a
        /// stored width of 21.0 matches 20.5 and 21.9 but not 20.0 or 22.0.
        /// </summary>
        internal bool IsImageSize(SizeF sizeCm)
        {
            if ((m_ImageSizeCm.Width - 1.0f < sizeCm.Width) && (sizeCm.Width < m_ImageSizeCm.Width + 1.0f)
                && (m_ImageSizeCm.Height - 1.0f < sizeCm.Height) && (sizeCm.Height < m_ImageSizeCm.Height + 1.0f))
            {
                return true;
            }
            return false;
        }


        /// <summary>
        /// Any failure is swallowed by the catch, such as a missing file, a missing element or an
        /// unparsable number. Whatever was added before the failure is returned, so a partly bad
        /// file gives a partial list and a missing file gives an empty one.
        /// </summary>
        internal static List<ImageSizeRectangle> DeserializeList(string connectorStringId, string jobName)
        {
            List<ImageSizeRectangle> list = new List<ImageSizeRectangle>();
            try
            {
                string rootPath = Path.Combine(Path.Combine(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory, connectorStringId), "Jobs"), jobName);
                // The job folder is created even on a read, so it exists after a load even when
                // the file does not.
                Directory.CreateDirectory(rootPath);
                string fileName = Path.Combine(rootPath, "List.CBSnippetPerSize");
                XmlDocument document = new XmlDocument();
                document.Load(fileName);
                XmlNode documentElement = document.DocumentElement;
                XmlNode firstChild = documentElement.SelectSingleNode("SnippetPerSize");
                // The version selects the layout. Any value other than 0 matches no case and
                // leaves the list empty.
                int version = Convert.ToInt32(firstChild.SelectSingleNode("Version").InnerText);
                XmlNode members = firstChild.SelectSingleNode("Members");
                switch (version)
                {
                    case 0:
                        foreach (XmlNode snippet in members.SelectNodes("Snippet"))
                        {
                            // The invariant culture matches the writer, so text such as "2.5"
                            // parses the same under any locale.
                            Single imageWidth = Convert.ToSingle(snippet.SelectSingleNode("ImageWidth").InnerText, CultureInfo.InvariantCulture);
                            Single imageHeight = Convert.ToSingle(snippet.SelectSingleNode("ImageHeight").InnerText, CultureInfo.InvariantCulture);
                            Single snippetLeft = Convert.ToSingle(snippet.SelectSingleNode("SnippetLeft").InnerText, CultureInfo.InvariantCulture);
                            Single snippetTop = Convert.ToSingle(snippet.SelectSingleNode("SnippetTop").InnerText, CultureInfo.InvariantCulture);
                            Single snippetWidth = Convert.ToSingle(snippet.SelectSingleNode("SnippetWidth").InnerText, CultureInfo.InvariantCulture);
                            Single snippetHeight = Convert.ToSingle(snippet.SelectSingleNode("SnippetHeight").InnerText, CultureInfo.InvariantCulture);
                            ImageSizeRectangle size = new ImageSizeRectangle(new SizeF(imageWidth, imageHeight), new RectangleF(snippetLeft, snippetTop, snippetWidth, snippetHeight));
                            list.Add(size);
                        }
                        break;
                }
            }
            catch (Exception) { }
            return list;
        }

        /// <summary>
        /// There is no catch here, so IO and XML errors reach the caller. An existing file is
        /// replaced, and an empty list writes a Members element with no children.
        /// </summary>
        internal static void SerializeList(List<ImageSizeRectangle> defaultCm, string connectorStringId, string jobName)
        {
            string rootPath = Path.Combine(Path.Combine(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory, connectorStringId), "Jobs"), jobName);
            Directory.CreateDirectory(rootPath);
            string fileName = Path.Combine(rootPath, "List.CBSnippetPerSize");
            XmlDocument xmlDocument = new XmlDocument();
            xmlDocument.AppendChild(xmlDocument.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlNode nodeRoot = xmlDocument.AppendChild(xmlDocument.CreateElement("SerializedRoot"));
            XmlNode snippetPerSize = nodeRoot.AppendChild(xmlDocument.CreateElement("SnippetPerSize"));
            // This must stay equal to the case handled in DeserializeList; otherwise saved lists
            // load back empty.
            snippetPerSize.AppendChild(xmlDocument.CreateElement("Version")).InnerText = "0";
            XmlNode snippets = snippetPerSize.AppendChild(xmlDocument.CreateElement("Members"));
            for (int i = 0; i < defaultCm.Count; i++)
            {
                XmlNode snippet = snippets.AppendChild(xmlDocument.CreateElement("Snippet"));
                snippet.AppendChild(xmlDocument.CreateElement("ImageWidth")).InnerText = defaultCm[i].m_ImageSizeCm.Width.ToString(CultureInfo.InvariantCulture);
                snippet.AppendChild(xmlDocument.CreateElement("ImageHeight")).InnerText = defaultCm[i].m_ImageSizeCm.Height.ToString(CultureInfo.InvariantCulture);
                // Left and Top are the rectangle's X and Y, which the reader passes back as the
                // first two RectangleF arguments.
                snippet.AppendChild(xmlDocument.CreateElement("SnippetLeft")).InnerText = defaultCm[i].RectangleCm.Left.ToString(CultureInfo.InvariantCulture);
                snippet.AppendChild(xmlDocument.CreateElement("SnippetTop")).InnerText = defaultCm[i].RectangleCm.Top.ToString(CultureInfo.InvariantCulture);
                snippet.AppendChild(xmlDocument.CreateElement("SnippetWidth")).InnerText = defaultCm[i].RectangleCm.Width.ToString(CultureInfo.InvariantCulture);
                snippet.AppendChild(xmlDocument.CreateElement("SnippetHeight")).InnerText = defaultCm[i].RectangleCm.Height.ToString(CultureInfo.InvariantCulture);
            }
            xmlDocument.Save(fileName);
        }

    }
}
