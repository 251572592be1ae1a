/*
 * Defines an edit rule that opens an interactive clip editor while a batch is processed, so the
 * user can pick a clip for each document. The chosen page and rectangle of each document are then
 * wrapped into a new batch. Setup uses ERuleClipEditorSetupDialog to store the editor options:
 * starting page, scroll wheel resize step and whether to always check. Serialize writes these
 * options as version 2, and the reader constructor still accepts versions 0 and 1. Batch passes
 * the options to ClipEditorDialog and throws when the dialog is not confirmed, which stops the
 * export.
 */
using MisaRoLib;
using Kofax.Eclipse.Base;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Management;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Edit.ClipEditor
{
    #region  ERuleClipEditor ======================================================================
    class ERuleClipEditor : IEditRule
    {
        #region ERuleClipEditor constructors/variables -----------------------------------------------

        internal bool On;

        /// <summary>
        /// Zero-based page index; it is persisted only from version 2 onward, and negative values
        /// pass through the setup dialog unchanged.
        /// </summary>
        internal int PageIndex; // The page we're looking at for the clip editor

        /// <summary>
        /// The setup dialog's slider caps this at 4.
        /// </summary>
        internal int ScrollWheelStep = 2;

        /// <summary>
        /// Stored as the inverse of the setup dialog's "Check first document only" checkbox.
        /// </summary>
        internal bool AlwaysCheck = true; // Always run clip editor regardless of other settings

        internal ERuleClipEditor()
        {
            On = true;
            PageIndex = 0;
            ScrollWheelStep = 2;
            AlwaysCheck = true;
            m_Description = "Use the editor to select a clip to be appended to each document";
        }

        internal ERuleClipEditor(int pageIndex, int scrollWheelStep, bool alwaysCheck) 
            : this()
        {
            PageIndex = pageIndex;
            ScrollWheelStep = scrollWheelStep;
            AlwaysCheck = alwaysCheck;
        }

        /// <summary>
        /// Each version branch reads fields in the order that version wrote them. Because this
        /// constructor does not chain to this(), any field a branch skips keeps its field
        /// initializer. An unknown version or a read failure falls back to the defaults.
        /// </summary>
        internal ERuleClipEditor(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();

                if (version == 0)
                {
                    // Versions 0 and 1 store no page, so PageIndex stays at 0, the first page.
                    // Version 0 also lacks AlwaysCheck, so it is forced to true.
                    On = reader.ReadBoolean();
                    ScrollWheelStep = reader.ReadInt32();
                    AlwaysCheck = true; // New in Version 1 - Default to true - Always check
                    m_Description = reader.ReadString();
                }
                else if(version == 1)
                {
                    On = reader.ReadBoolean();
                    ScrollWheelStep = reader.ReadInt32();
                    AlwaysCheck = reader.ReadBoolean();
                    m_Description = reader.ReadString();
                }
                else if(version == 2)
                {
                    // Version 2 inserts PageIndex between On and ScrollWheelStep, which is the
                    // layout Serialize writes today.
                    On = reader.ReadBoolean();
                    PageIndex = reader.ReadInt32();
                    ScrollWheelStep = reader.ReadInt32();
                    AlwaysCheck = reader.ReadBoolean();
                    m_Description = reader.ReadString();
                }
                else
                    throw new Exception("Deserialization: Unexpected version.");
            }
            catch (Exception)
            {
                // Copies from a fresh default instance so a damaged record still yields a usable
                // rule.
                ERuleClipEditor rule = new ERuleClipEditor();
                On = rule.On;
                PageIndex = rule.PageIndex;
                ScrollWheelStep = rule.ScrollWheelStep;
                AlwaysCheck = rule.AlwaysCheck;
                m_Description = rule.Description;
            }
        }
        #endregion ERuleClipEditor constructors/variables ---------------------------------------------


        #region IEditRule <implementation> -----------------------------------------------------------
        public Guid Id { get { return new Guid("{E8C925E4-D76C-4221-8934-ACC041F8406E}"); } }

        public string Name { get { return "Clipping Editor"; } }

        public bool Enabled { get { return On; } set { On = value; } }

        internal string m_Description = string.Empty;

        public string Description { get { return m_Description; } set { m_Description = value; } }

        public string Settings(BrowseMode browseMode, System.Collections.Generic.List<string> indexFieldNames)
        {
            // Only the step appears in the summary; the page and AlwaysCheck are not shown.
            return string.Format("Scroll wheel resize step: {0}", ScrollWheelStep);
        }

        public void Serialize(Serializer writer)
        {
            // The write order must match the version 2 branch. Older branches have to stay so that
            // previously saved rules still load.
            writer.Write(2); // Version number.
            writer.Write(On);
            writer.Write(PageIndex);
            writer.Write(ScrollWheelStep);
            writer.Write(AlwaysCheck);
            writer.Write(m_Description);
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Unlike ERuleClip, this Setup does not require any open documents. Only an OK result
        /// copies the three options; cancelling leaves them as they were.
        /// </summary>
        public bool Setup(DateTime setupStart, IList<IExporter> exporters, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            using (ERuleClipEditorSetupDialog f = new ERuleClipEditorSetupDialog(exporters, documents, indexFieldNames, this))
            {
                if (DialogResult.OK == f.ShowDialog())
                {
                    PageIndex = f.PageIndex;
                    ScrollWheelStep = f.ScrollWheelStep;
                    AlwaysCheck = f.AlwaysCheck;
                    return true;
                }
            }
            return false;
        }

        public ICbBatch Batch(string connectorStringId, string jobName, ICbBatch batch, IList<IExporter> exporters)
        {
            // The editor is shown modally inside Batch, so processing waits for the user. The
            // dialog is disposed only after the output batch has been built from it.
            using (ClipEditorDialog f = new ClipEditorDialog(connectorStringId, jobName, batch, PageIndex, ScrollWheelStep, AlwaysCheck))
            {
                // Any result other than OK throws, so no output batch is returned and the export
                // is aborted.
                if (DialogResult.OK != f.ShowDialog())
                    throw new Exception("Export cancelled by user.");

                Batch outputBatch = new Batch(batch);
                // Uses zero-based positions 0 to DocumentCount-1 and asks the dialog for each
                // document's edited version.
                for (int documentNumber = 0; documentNumber < batch.DocumentCount; documentNumber++)
                {
                    CbEditDocument clipDoc = f.Document(documentNumber);
                    // The clip page comes from ClipPage(0). When the user set no coordinates, an
                    // empty RectangleF is used instead of dereferencing null.
                    ICbDocument updatedDoc = new DocumentWithClip(clipDoc, clipDoc.ClipPage(0), null != clipDoc.ClipCoordinates ? clipDoc.ClipCoordinates.RectangleCm : new RectangleF());
                    outputBatch.AppendDocument(updatedDoc);
                }
                return outputBatch;
            }
        }
        #endregion IEditRule <implementation> --------------------------------------------------------
    } // end of: class ERuleClipEditor

    #endregion  ERuleClipEditor ===================================================================
}
