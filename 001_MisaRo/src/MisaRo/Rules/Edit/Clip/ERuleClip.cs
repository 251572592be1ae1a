/*
 * Defines an edit rule that pairs every document of a batch with one fixed clip: a page index and
 * a rectangle in centimetres. Setup opens ERuleClipSetupDialog over the open documents so the user
 * can choose the page and draw the rectangle. Serialize and the reader constructor store and
 * restore the settings in the same versioned field order. Settings formats them for display. Batch
 * wraps each input document in a DocumentWithClip that carries the same page index and rectangle,
 * and appends it to a new output batch.
 */
using MisaRoLib;
using Kofax.Eclipse.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Edit.Clip
{
    #region  ERuleClip ============================================================================
    class ERuleClip : IEditRule
    {
        #region ERuleClip constructors/variables -----------------------------------------------------

        /// <summary>
        /// Backs Enabled and is persisted by Serialize; the default constructor sets it to true.
        /// </summary>
        internal bool On;

        /// <summary>
        /// Zero-based page index; Settings shows a nonnegative value as a one-based page number and
        /// a negative value unchanged.
        /// </summary>
        internal int PageIndex;

        /// <summary>
        /// Clip rectangle in centimetres; Settings divides it by 2.54 to show inches outside metric
        /// regions.
        /// </summary>
        internal System.Drawing.RectangleF ClipCm;

        /// <summary>
        /// These defaults are also the fallback the reader constructor copies when stored data
        /// cannot be read.
        /// </summary>
        internal ERuleClip()
        {
            On = true;
            PageIndex = 0;
            ClipCm = new System.Drawing.RectangleF();
            m_Description = "Append the selected clip to each document";
        }

        internal ERuleClip(int pageIndex, System.Drawing.RectangleF clipCm)
            :this()
        {
            PageIndex = pageIndex;
            ClipCm = clipCm;
        }

        /// <summary>
        /// Reads the fields in exactly the order Serialize writes them. An unknown version or any
        /// read exception is caught, and the rule then loads with default values instead of
        /// failing.
        /// </summary>
        internal ERuleClip(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();

                if (version == 0)
                {
                    On = reader.ReadBoolean();
                    PageIndex = reader.ReadInt32();
                    ClipCm = reader.ReadRectangleF();
                    m_Description = reader.ReadString();
                }
                else
                    throw new Exception("Deserialization: Unexpected version.");
            }
            catch (Exception)
            {
                // Copies from a fresh default instance because this constructor does not chain to
                // the parameterless one.
                ERuleClip rule = new ERuleClip();
                On = rule.On;
                PageIndex = rule.PageIndex;
                ClipCm = rule.ClipCm;
                m_Description = rule.Description;
            }
        }
        #endregion ERuleClip constructors/variables --------------------------------------------------


        #region IEditRule <implementation> -----------------------------------------------------------
        /// <summary>
        /// Parses the same constant GUID on every call, so every instance reports one identity.
        /// </summary>
        public Guid Id { get { return new Guid("{14A0B4C6-F5B3-41ed-A3A7-882A572E0F5A}"); } }

        public string Name { get { return "Clipping"; } }

        public bool Enabled { get { return On; } set { On = value; } }

        internal string m_Description = string.Empty;

        public string Description { get { return m_Description; } set { m_Description = value; } }

        public string Settings(BrowseMode browseMode, System.Collections.Generic.List<string> indexFieldNames)
        {
            // Worked example: in a non-metric region the divisor is 2.54 and decimalPoints is
            // (int)2.54 = 2, so a Left of 5.08 cm shows as 2; in a metric region values are shown
            // in cm rounded to 1 decimal. A PageIndex of 0 shows as "p.1".
            float divisor = System.Globalization.RegionInfo.CurrentRegion.IsMetric ? 1 : 2.54f;
            int decimalPoints = (int)divisor;
            return string.Format("p.{0}, ({1}, {2}) ({3} x {4})",
                PageIndex < 0 ? PageIndex : PageIndex + 1,
                Math.Round(ClipCm.Left / divisor, decimalPoints),
                Math.Round(ClipCm.Top / divisor, decimalPoints),
                Math.Round(ClipCm.Width / divisor, decimalPoints),
                Math.Round(ClipCm.Height / divisor, decimalPoints));
        }

        /// <summary>
        /// Version 0 layout. The write order must match the reader constructor, so any layout
        /// change needs a new version number and a new read branch.
        /// </summary>
        public void Serialize(Serializer writer)
        {
            writer.Write(0); // Version number.
            writer.Write(On);
            writer.Write(PageIndex);
            writer.Write(ClipCm);
            writer.Write(m_Description);
        }

        public override string ToString()
        {
            return Name;
        }

        public bool Setup(DateTime setupStart, IList<IExporter> exporters, ICbDocument[]documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            // With no documents there is nothing to draw on, so the rule returns false and keeps
            // its current settings.
            if (0 >= documents.Length)
            {
                XtraMessageBox.Show("This rule requires that you first open a batch with a document to let " +
                    "you draw a rectangle around the image clip.", Name);
                return false;
            }

            using (ERuleClipSetupDialog f = new ERuleClipSetupDialog(exporters, documents, currentDocument, indexFieldNames, this))
            {
                // Only an OK result copies the page and rectangle back. Cancelling leaves the
                // previous values, and On and Description are never changed here.
                if (DialogResult.OK == f.ShowDialog())
                {
                    PageIndex = f.PageIndex;
                    ClipCm = f.ClipCm;
                    return true;
                }
            }
            return false;
        }

        public ICbBatch Batch(string connectorStringId, string jobName, ICbBatch batch, IList<IExporter> exporters)
        {
            // The output batch is built from the input batch, and the wrapped documents are
            // appended to it below.
            Batch outputBatch = new Batch(batch);
            // Both bounds are inclusive, so every document number from first to last gets the same
            // page index and rectangle.
            for (int documentNumber = batch.FirstDocumentNumber; documentNumber <= batch.LastDocumentNumber; documentNumber++)
            {
                    var updatedDoc = new DocumentWithClip(batch.GetDocument(documentNumber), PageIndex, ClipCm);
                    outputBatch.AppendDocument(updatedDoc);
            }
            return outputBatch;
        }
        #endregion IEditRule <implementation> --------------------------------------------------------
    } // end of: class ERuleClip

    #endregion  ERuleClip =========================================================================
}
