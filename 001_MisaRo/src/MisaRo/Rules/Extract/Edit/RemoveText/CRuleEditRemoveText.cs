/*
 * Removes configured pieces of text from the values of one index field during extraction. Setup
 * fills the settings from a dialog. Serialize writes them as version 3, and the reading
 * constructor accepts versions 0 to 3, resetting to defaults if anything fails. Apply joins the
 * field's values with newlines and evaluates each configured text as a formula against job, batch
 * and document data. It removes every non-empty result, then trims and splits the value back into
 * non-empty lines that replace the field's values.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kofax.Eclipse.Base;

using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo.Rules.Extract.Edit.RemoveText {
    class CRuleEditRemoveText : IExtractRule {

        #region Definition

        #region User controllable variables

        internal bool On;
        internal string IndexFieldName;
        /// <summary>
        /// Each entry is a formula, not literal text: it is evaluated again on every Apply, with
        /// its one-based position in this array passed as the line number.
        /// </summary>
        internal string[] Text;
        internal bool WholeWord;
        internal bool CaseSensitive;

        #endregion

        #region Other

        /// <summary>
        /// Backing store for Description; it is serialized from version 1 onward and is empty for
        /// version 0 data.
        /// </summary>
        internal string m_Description = String.Empty;

        #endregion

        #endregion

        #region IRule Members

        /// <summary>
        /// A new Guid is built on each call, but always from the same constant, so every instance
        /// reports the same rule identity.
        /// </summary>
        public Guid Id {
            get { 
                //! This should not change.
                return new Guid( "1DAD3A27-836D-49b6-824F-C8720FEDD6A8" );
            }
        }
        public string Name {
            get { 
                //! This should not change.
                return "Remove text";
            }
        }
        public bool Enabled {
            get { return On; }
            set { On = value; }
        }
        public string Description {
            get { return m_Description; }
            set { m_Description = value; }
        }
        /// <summary>
        /// Builds a one-line summary such as "Amount: [x], [y]" for IndexFieldName "Amount" and
        /// Text {"x","y"}, with each item passed through the evaluator's Localize.
        /// </summary>
        public string Settings( BrowseMode browseMode, List<string> indexFieldNames ) {
            #region Common members.

            //! Common to Find in...
            //! Common to Replace text
            
            string text = string.Format( "{0}:", IndexFieldName );
            // The first item is preceded by a space and every later one by ", ", so no separator
            // trails the last item.
            string separator = " ";
            foreach( string item in Text ) {
                // The evaluator's menu is refreshed with the current field names before each
                // Localize call.
                EvaluateSetFieldValue.Instance.UpdateMenu( null, null, indexFieldNames );
                string textItem = string.Format( "[{0}]", EvaluateSetFieldValue.Instance.Localize( item ) );
                text += string.Format( "{0}{1}", separator, textItem );
                separator = ", ";
            }
            return text;

            #endregion
        }
        #endregion

        #region Definition

        #region User controllable variables

        // See top of class

        #endregion

        #endregion

        #region Construction

        internal CRuleEditRemoveText() {
            On = true;
            IndexFieldName = string.Empty;
            Text = new string[] { };
            WholeWord = false;
            CaseSensitive = false;
            m_Description = String.Empty;
        }
        /// <summary>
        /// Reads a version number and then that version's fields in the exact order Serialize (or
        /// an older writer) emitted them; changing the read order breaks compatibility with stored
        /// rules.
        /// </summary>
        internal CRuleEditRemoveText( Deserializer reader ) {
            try {
                switch( reader.ReadInt32() ) {
                    case 0:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Text = new string[ reader.ReadInt32() ];
                        for( int i = 0; i < Text.Length; i++ ) {
                            // Versions 0 to 2 stored plain strings, so each is normalized on load
                            // into the form that version 3 stores.
                            Text[ i ] = Normalize( reader.ReadString() );
                        }
                        WholeWord = reader.ReadBoolean();
                        // Added in version 2
                        CaseSensitive = true;
                        m_Description = String.Empty;
                        break;
                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Text = new string[ reader.ReadInt32() ];
                        for( int i = 0; i < Text.Length; i++ ) {
                            Text[ i ] = Normalize( reader.ReadString() );
                        }
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = true;
                        m_Description = reader.ReadString();
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Text = new string[ reader.ReadInt32() ];
                        for( int i = 0; i < Text.Length; i++ ) {
                            Text[ i ] = Normalize( reader.ReadString() );
                        }
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = reader.ReadBoolean();
                        m_Description = reader.ReadString();
                        break;
                    case 3:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        Text = new string[ reader.ReadInt32() ];
                        for( int i = 0; i < Text.Length; i++ ) {
                            // Version 3 stores texts in base64 that are already normalized, so no
                            // Normalize call is made here.
                            Text[ i ] = reader.ReadBase64();
                        }
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = reader.ReadBoolean();
                        m_Description = reader.ReadString();
                        break;
                    default: throw new Exception( "Deserialization: Unexpected version." );
                }
            } catch( Exception ) {
                // An unknown version, a truncated stream or any other read error discards whatever
                // was partly read and takes every field from a freshly constructed default rule.
                CRuleEditRemoveText ruleDefaults = new CRuleEditRemoveText();
                On = ruleDefaults.On;
                IndexFieldName = ruleDefaults.IndexFieldName;
                Text = ruleDefaults.Text;
                WholeWord = ruleDefaults.WholeWord;
                CaseSensitive = ruleDefaults.CaseSensitive;
                m_Description = ruleDefaults.Description;
            }
        }

        /// <summary>
        /// Normalize the text for prior versions.
        /// </summary>
        /// <param name="text">The text to normalize.</param>
        /// <returns>Normalized text</returns>
        static string Normalize( string text ) {
            // Raw newlines are turned into the "{Line Separator}" token before the evaluator's own
            // Normalize runs on the text.
            text = text.Replace( "\n", "{Line Separator}" );
            text = EvaluateSetFieldValue.Instance.Normalize( text );
            return text;
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes version 3 followed by the fields in the same order the version 3 branch of the
        /// reading constructor reads them.
        /// </summary>
        public void Serialize( Serializer writer ) {
            writer.Write( 3 ); // Version
            writer.Write( On );
            writer.Write( IndexFieldName );
            writer.Write( Text.Length );
            for( int i = 0; i < Text.Length; i++ ) {
                writer.WriteBase64( Text[ i ] );
            }
            writer.Write( WholeWord );
            writer.Write( CaseSensitive );
            writer.Write( m_Description );
        }

        #endregion

        #region Object overrides

        public override string ToString() {
            return Name;
        }

        #endregion

        #region IRule Members

        /// <summary>
        /// Shows the setup dialog and copies its values back only on OK, returning true. On cancel
        /// nothing changes and false is returned. Enabled is not touched here.
        /// </summary>
        public bool Setup( DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents,
            int currentDocument, int currentPage, List<string> indexFieldNames ) {
            using( CRuleEditRemoveTextSetupDialog dialog = new CRuleEditRemoveTextSetupDialog( exporters, documents, indexFieldNames, this ) ) {
                if( DialogResult.OK == dialog.ShowDialog() ) {
                    IndexFieldName = dialog.IndexFieldName;
                    Text = dialog.Texts;
                    WholeWord = dialog.WholeWord;
                    CaseSensitive = dialog.CaseSensitive;
                    Description = dialog.Description;
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region IExtractRule Members

        public void StartExtract() {
            // Nothing to do.
        }

        public void EndExtract() {
            // Nothing to do.
        }

        public void Apply( bool exporting, IList<IExporter> exporters, ProgressSettings progressSettings, string progressLevel, BrowseMode browseMode, string jobName, string batchName, int batchDocumentCount,
            int batchPageCount, int batchSheetCount, DateTime batchExportTime, int batchPageNumber, ICbDocument document, DateTime documentExportTime, int pageNumber, ref IndexInfo[] indexInfo ) {
            // The case flag is mapped to a current-culture comparison used for every removal in
            // this call.
            StringComparison comparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;

            int index = ExtractUtilities.GetIndex( indexInfo, IndexFieldName );

            // Every field's values are joined with newlines and handed to the evaluator, so
            // formulas can refer to other fields. They are captured before any removal, so the
            // selected field is seen unchanged.
            List<string> indexValues = new List<string>();
            foreach( IndexInfo indexFieldInfo in indexInfo ) {
                indexValues.Add( indexFieldInfo.AllValues("\n") );
            }

            List<string> rebuild = new List<string>();
            // Removal works on the whole field as one newline-joined string, so a text can span
            // lines.
            string value = string.Join( "\n", indexInfo[ index ].Values );
            int textByIndex = 0;
            foreach( string text in Text ) {
                textByIndex++;
                string evaluatedText = Evaluate( text, textByIndex, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount,
                    batchExportTime, document.Number, document.PageCount, Utilities.DocumentSheetCount(document), indexValues.ToArray(), OriginalFileName(document) );
                // An empty evaluation result, which includes a failed evaluation, is skipped
                // rather than passed to Replace.
                if( !string.IsNullOrEmpty( evaluatedText ) ) {
                    value = ExtractUtilities.Replace( value, evaluatedText, string.Empty, WholeWord, comparison );
                }
            }
            // Trimming the whole value and then each line drops blank lines left by the removals.
            // For example, "\nTotal: 10 \n  " becomes the single value "Total: 10". If nothing
            // remains, the field gets an empty array.
            value = value.Trim();
            if( !string.IsNullOrEmpty( value ) ) {
                string[] lines = value.Split( new char[] { '\n' } );
                foreach( string replaced in lines ) {
                    string result = replaced.Trim();
                    if( !string.IsNullOrEmpty( result ) )
                        rebuild.Add( result );
                }
            }
            indexInfo[ index ].Values = rebuild.ToArray();
        }

        /// <summary>
        /// Returns the "InputFileName" property of the first page when the document has pages and
        /// that page is an IPageEx. It returns an empty string in every other case and never
        /// returns null.
        /// </summary>
        private static string OriginalFileName( ICbDocument document ) {
            string originalFileName = string.Empty;
            if( 0 < document.PageCount ) {
                IPageEx page = document.GetPage( 1 ) as IPageEx;
                if( null != page ) {
                    if( !page.Properties.TryGetValue( "InputFileName", out originalFileName ) || null == originalFileName ) {
                        originalFileName = string.Empty;
                    }
                }
            }
            return originalFileName;
        }

        /// <summary>
        /// Wraps the shared evaluator so that any exception becomes an empty string, which Apply
        /// then skips.
        /// </summary>
        private static string Evaluate( string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount,
            DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName ) {
            string evaluatedText = string.Empty;
            try {
                evaluatedText = EvaluateSetFieldValue.Instance.Evaluate( formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime,
                    documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName );
            } catch( Exception ) {
                // Ignore any evaluation errors; just return empty text.
            }
            return evaluatedText;
        }

        #endregion
    }
}
