/*
 * Builds a progress message from a text template and the current batch or document context, and
 * passes it to ExportProgress.Show when progress display is enabled. Setup edits the template and
 * description through a dialog. Serialize and the Deserializer constructor store the enabled flag,
 * template and description after a version number, in the same order. Settings and Apply both pick
 * the batch evaluator for byBatch mode and the document evaluator for every other mode.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Kofax.Eclipse.Base;

using GALRANIA;
using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Message.ShowProgress
{
    public class CRuleMessageShowProgress // Show progress
            : IExtractRule
    {
        /// <summary>
        /// Backing flag for Enabled; Apply does not read it.
        /// </summary>
        internal bool On = true;
        public Guid Id { get { return new Guid( "08CA0226-EDB0-4fe7-981F-AB3C00D46501" ); } }
        public string Name { get { return "Show progress"; } }

        public bool Enabled { get { return On; } set { On = value; } }

        /// <summary>
        /// Progress template: Apply evaluates it and Settings localizes it for display.
        /// </summary>
        internal string Text = string.Empty;

        string m_Description = string.Empty;
        public string Description { get { return m_Description; } set { m_Description = value; } }

        public string Settings( BrowseMode browseMode, List<string> indexFieldNames )
        {
            return ( browseMode != BrowseMode.byBatch 
                   ? EvaluateDescriptionDocument.Instance.Localize( Text )
                   : EvaluateDescriptionBatch   .Instance.Localize( Text ) );
        }

        internal CRuleMessageShowProgress()
        {
            On = true;
            Text = string.Empty;
            m_Description = string.Empty;
        }

        /// <summary>
        /// Reads a version number, then the fields in the order Serialize writes them; an unknown
        /// version or any read failure falls back to defaults.
        /// </summary>
        internal CRuleMessageShowProgress( Deserializer reader )
        {
            try
            {
                int version = reader.ReadInt32();
                if ( version == 0 )
                {
                    On            = reader.ReadBoolean();
                    Text          = reader.ReadString();
                    m_Description = reader.ReadString();
                }
                else
                {
                    throw new Exception( "Deserialization: Unexpected version." );
                }
            }
            catch ( Exception )
            {
                // A fresh default instance supplies every field, so values read before the failure
                // are overwritten rather than kept half-loaded.
                CRuleMessageShowProgress r = new CRuleMessageShowProgress(); // Defaults
                On            = r.On;
                Text          = r.Text;
                m_Description = r.Description;
            }
        }
        public void Serialize( Serializer writer )
        {
            // The version must stay 0 and the field order must match the deserializing
            // constructor, or saved rules load as defaults.
            writer.Write( 0 ); // version 
            writer.Write( On );

            writer.Write( Text );
            writer.Write( m_Description );
        }

        public override string ToString()
        {
            return Name;
        }

        public bool Setup( DateTime       setupStart
                         , IList<IExporter> exporters
                         , ProgressSettings progressSettings
                         , BrowseMode       browseMode
                         , string           jobName
                         , string           batchName
                         , ICbDocument[]    documents
                         , int              currentDocument
                         , int              currentPage
                         , List<string>     indexFieldNames )
        {
            // The dialog gets this rule; Text and Description change only on OK, which returns
            // true, while cancelling leaves the rule unchanged and returns false.
            using ( CRuleMessageShowProgressSetupDialog dlg = new CRuleMessageShowProgressSetupDialog( exporters, progressSettings, browseMode, documents, indexFieldNames, this ) )
            {
                if ( DialogResult.OK == dlg.ShowDialog() )
                {
                    Text = dlg.ProgressText;
                    Description = dlg.Description;
                    return true;
                }
            }    
            return false;
        }
        /// <summary>
        /// The rule keeps no per-extract state, so both hooks are empty.
        /// </summary>
        public void StartExtract() {}
        public void EndExtract() {}

        public void Apply( bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel
                 , MisaRoLib.BrowseMode   browseMode        , string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber
                 , MisaRoLib.ICbDocument  document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo )
        {
            // When progress display is disabled nothing is evaluated or shown.
            if ( progressSettings.Enabled )
            {
                List<string> indexValues = new List<string>();
                foreach ( IndexInfo info in indexInfo )
                {
                    // One entry per IndexInfo, in order, with multiple values joined by newlines.
                    indexValues.Add( info.AllValues( "\n" ) );
                }
                // Batch mode passes the batch page number and batch page count; document mode
                // passes the document's number and page count instead.
                string message = ( browseMode == BrowseMode.byBatch ? EvaluateDescriptionBatch   .Instance.Evaluate( Text, batchName, batchDocumentCount, batchExportTime, batchPageNumber      , batchPageCount, indexValues )
                                                                    : EvaluateDescriptionDocument.Instance.Evaluate( Text, batchName, batchDocumentCount, batchExportTime, document.Number, document.PageCount, indexValues ) );

                // Line breaks in the message become spaces, so the display has two lines: "job -
                // batch", then the level and message; "\r\n" is replaced first so "A\r\nB" becomes
                // "A B" rather than "A  B".
                ExportProgress.Show( progressSettings.CmdLine(), jobName + " - " + batchName + "\n" + progressLevel + " " + message.Replace( "\r\n", " " ).Replace( "\r", " " ).Replace( "\n", " " ) );
            }
        }
    }
}
