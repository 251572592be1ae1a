/*
 * Replaces text in the values of one index field during extraction, using a list of find/replace
 * formula pairs. Apply uses per-line mode when a replacement formula uses a line-number tag or
 * when ToSelectedLines is set, and otherwise edits the whole newline-joined value. When
 * ToSelectedLines is set, FilterMaskOrWords picks the lines to edit, using the SelectLines accept
 * and reject masks and words plus a match type and line selection. That helper chain shares
 * m_Comparison. Settings are serialized as version 4, older versions load with defaults for fields
 * they lack, and any read failure resets the rule.
 */
using System;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Collections.Generic;
using Kofax.Eclipse.Base;

using GALRANIA.Common;
using MisaRoLib;
using MisaRo.Rules.Extract.Find.LineMask;

namespace MisaRo.Rules.Extract.Edit.ReplaceText {
    class CRuleEditReplaceText : IExtractRule {

        #region Definition

        #region User controllable variables

        internal bool On;
        internal string IndexFieldName;
        /// <summary>
        /// Each pair holds a Text formula to find and a By formula to put in its place; both are
        /// evaluated on every Apply.
        /// </summary>
        internal TextBy[] TextBy;
        /// <summary>
        /// Caches whether any By formula uses a line-number tag. It is recomputed after
        /// deserialization and after Setup, and must be refreshed whenever TextBy is replaced.
        /// </summary>
        bool m_ByUsesLineNumber;
        internal bool WholeWord;
        internal bool CaseSensitive;
        internal bool ToSelectedLines;
        internal SelectLines SelectLines;

        /// <summary>
        /// Set by FilterMaskOrWords from SelectLines.CaseSensitive and read by both Contains
        /// overloads, so those helpers rely on FilterMaskOrWords having set it first.
        /// </summary>
        private StringComparison m_Comparison;

        #endregion

        #region Other

        internal string m_Description = String.Empty;

        #endregion

        #endregion

        #region IRule Members

        public Guid Id {
            get {
                //! This should not change.
                return new Guid( "B7FFE6DD-AEE3-4672-BDBB-30F2507675AC" );
            }
        }
        public string Name {
            get {
                //! This should not change.
                return "Replace text";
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
        /// Builds a summary such as "Amount: [a, b], [c, d]", with each pair's Text and By
        /// localized and joined by ", ".
        /// </summary>
        public string Settings( BrowseMode browseMode, List<string> indexFieldNames ) {
            #region Common members.

            //! Common to Find in...
            //! Common to Replace text...

            string text = string.Format( "{0}:", IndexFieldName );
            string separator = " ";
            foreach( TextBy item in TextBy ) {
                EvaluateSetFieldValue.Instance.UpdateMenu( null, null, indexFieldNames );
                string textItem = string.Format( "[{0}, {1}]", EvaluateSetFieldValue.Instance.Localize( item.Text ), EvaluateSetFieldValue.Instance.Localize( item.By ) );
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

        #region Other

        // See top of class

        #endregion

        #endregion

        #region Construction

        internal CRuleEditReplaceText() {
            On = true;
            IndexFieldName = string.Empty;
            TextBy = new TextBy[] { };
            m_ByUsesLineNumber = false;
            WholeWord = false;
            CaseSensitive = false;
            ToSelectedLines = false;
            SelectLines = new SelectLines();
            m_Description = String.Empty;
        }
        /// <summary>
        /// ToSelectedLines and SelectLines get defaults before the switch, so versions 0 to 3,
        /// which do not store them, load with line selection off.
        /// </summary>
        internal CRuleEditReplaceText( Deserializer reader ) {
            try {
                ToSelectedLines = false;
                SelectLines = new SelectLines();
                switch( reader.ReadInt32() ) {
                    case 0:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        TextBy = new TextBy[ reader.ReadInt32() ];
                        for( int i = 0; i < TextBy.Length; i++ ) {
                            TextBy[ i ] = new TextBy( reader );
                        }
                        // Added in version 1
                        WholeWord = true;
                        // Added in version 3
                        CaseSensitive = true;
                        m_Description = String.Empty;
                        break;
                    case 1:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        TextBy = new TextBy[ reader.ReadInt32() ];
                        for( int i = 0; i < TextBy.Length; i++ ) {
                            TextBy[ i ] = new TextBy( reader );
                        }
                        WholeWord = reader.ReadBoolean();
                        // Added in version 3
                        CaseSensitive = true;
                        m_Description = String.Empty;
                        break;
                    case 2:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        TextBy = new TextBy[ reader.ReadInt32() ];
                        for( int i = 0; i < TextBy.Length; i++ ) {
                            TextBy[ i ] = new TextBy( reader );
                        }
                        WholeWord = reader.ReadBoolean();
                        // Added in version 3
                        CaseSensitive = true;
                        m_Description = reader.ReadString();
                        break;
                    case 3:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        TextBy = new TextBy[ reader.ReadInt32() ];
                        for( int i = 0; i < TextBy.Length; i++ ) {
                            TextBy[ i ] = new TextBy( reader );
                        }
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = reader.ReadBoolean();
                        m_Description = reader.ReadString();
                        break;
                    case 4:
                        On = reader.ReadBoolean();
                        IndexFieldName = reader.ReadString();
                        TextBy = new TextBy[ reader.ReadInt32() ];
                        for( int i = 0; i < TextBy.Length; i++ ) {
                            TextBy[ i ] = new TextBy( reader );
                        }
                        WholeWord = reader.ReadBoolean();
                        CaseSensitive = reader.ReadBoolean();
                        // Only version 4 stores the line-selection settings, read between the case
                        // flag and the description.
                        ToSelectedLines = reader.ReadBoolean();
                        SelectLines = new SelectLines( reader );
                        m_Description = reader.ReadString();
                        break;
                    default: throw new Exception( "Deserialization: Unexpected version." );
                }
            } catch( Exception ) {
                // Any read failure, including an unexpected version, replaces every field with the
                // values of a default rule, including the line-selection settings.
                CRuleEditReplaceText ruleDefaults = new CRuleEditReplaceText();
                On = ruleDefaults.On;
                IndexFieldName = ruleDefaults.IndexFieldName;
                TextBy = ruleDefaults.TextBy;
                WholeWord = ruleDefaults.WholeWord;
                CaseSensitive = ruleDefaults.CaseSensitive;
                m_Description = ruleDefaults.Description;
                ToSelectedLines = ruleDefaults.ToSelectedLines;
                SelectLines = ruleDefaults.SelectLines;
            }
            // Placed after the try/catch so the cache reflects whichever TextBy ended up loaded,
            // including the empty default.
            m_ByUsesLineNumber = ByUsesLineNumber( TextBy );
        }

        /// <summary>
        /// Returns true as soon as any non-null pair's By formula contains the tag
        /// "&lt;LineNumber&gt;" or a tag beginning with "&lt;LineNumberWithZero". Text formulas are
        /// not checked, so a line number used only in Text does not switch Apply to per-line mode.
        /// </summary>
        static bool ByUsesLineNumber( TextBy[] textBy ) {
            foreach( TextBy item in textBy ) {
                if( null != item ) {
                    foreach( string tag in EvaluateSetFieldValue.Instance.Tags( item.By ) ) {
                        if( tag == "<LineNumber>" || tag.StartsWith( "<LineNumberWithZero" ) ) {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        #region Serialization

        /// <summary>
        /// Writes version 4 and then the fields in the order the version 4 branch of the reading
        /// constructor reads them.
        /// </summary>
        public void Serialize( Serializer writer ) {
            writer.Write( 4 ); // Version
            writer.Write( On );
            writer.Write( IndexFieldName );
            writer.Write( TextBy.Length );
            for( int i = 0; i < TextBy.Length; i++ ) {
                TextBy[ i ].Serialize( writer );
            }
            writer.Write( WholeWord );
            writer.Write( CaseSensitive );
            writer.Write( ToSelectedLines );
            SelectLines.Serialize( writer );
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
        /// On OK, copies the dialog's settings and refreshes the line-number cache right after
        /// TextBy changes, then returns true. On cancel it returns false and leaves the rule
        /// unchanged.
        /// </summary>
        public bool Setup( DateTime setupStart, IList<IExporter> exporters, ProgressSettings progressSettings, BrowseMode browseMode, string jobName, string batchName, ICbDocument[] documents,
            int currentDocument, int currentPage, List<string> indexFieldNames ) {
            using( CRuleEditReplaceTextSetupDialog dialog = new CRuleEditReplaceTextSetupDialog( exporters, documents, indexFieldNames, this ) ) {
                if( DialogResult.OK == dialog.ShowDialog() ) {
                    IndexFieldName = dialog.IndexFieldName;
                    TextBy = dialog.TextBy;
                    m_ByUsesLineNumber = ByUsesLineNumber( TextBy );

                    WholeWord = dialog.WholeWord;
                    CaseSensitive = dialog.CaseSensitive;
                    ToSelectedLines = dialog.ToSelectedLines;
                    SelectLines = dialog.SelectLines;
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

            StringComparison comparison = CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;

            int index = ExtractUtilities.GetIndex( indexInfo, IndexFieldName );

            List<string> indexValues = new List<string>();
            foreach( IndexInfo indexFieldInfo in indexInfo ) {
                indexValues.Add( indexFieldInfo.AllValues( "\n" ) );
            }

            List<string> rebuild = new List<string>();

            // Holds zero-based indexes of the lines to edit; it stays empty unless ToSelectedLines
            // is set.
            List<int> filterMask = new List<int>();
            if( ToSelectedLines ) {
                filterMask = FilterMaskOrWords( indexInfo[ index ].Values );
            }

            string originalFileName = OriginalFileName( document );

            // Line-number formulas need one evaluation per line, and line selection needs per-line
            // edits, so either one forces this branch.
            if( m_ByUsesLineNumber || ToSelectedLines ) {
                int lineNumber = 0;
                foreach( string line in indexInfo[ index ].Values ) {
                    lineNumber++;
                    // lineNumber is one-based for the evaluator while the mask is zero-based,
                    // hence the minus one. Unselected lines are kept exactly as they are, without
                    // trimming.
                    if( ToSelectedLines && !filterMask.Contains( lineNumber - 1 ) ) {
                        // Not selected so must leave the line unchanged.
                        rebuild.Add( line );
                    } else { // Selected, so process.
                        string value = line;
                        foreach( TextBy item in TextBy ) {
                            string text = Evaluate( item.Text, lineNumber, jobName, batchName, batchDocumentCount,
                                batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount,
                                Utilities.DocumentSheetCount( document ), indexValues.ToArray(), originalFileName );
                            string by = Evaluate( item.By, lineNumber, jobName, batchName, batchDocumentCount,
                                batchPageCount, batchSheetCount, batchExportTime, document.Number, document.PageCount,
                                Utilities.DocumentSheetCount( document ), indexValues.ToArray(), originalFileName );
                            // A pair with empty Text acts as a fill: its By value is used only
                            // when the original line is empty. Otherwise that pair changes
                            // nothing.
                            if( string.IsNullOrEmpty( text ) ) {
                                if( string.IsNullOrEmpty( line ) ) {
                                    value = by;
                                }
                            } else {
                                value = ExtractUtilities.Replace( value, text, by, WholeWord, comparison );
                            }
                        }
                        // Edited lines are trimmed, and a selected line that ends up empty is
                        // dropped from the field.
                        value = value.Trim();
                        if( !string.IsNullOrEmpty( value ) ) {
                            rebuild.Add( value );
                        }
                    }
                }
                // The rebuilt list replaces the field's values, so lines removed here are gone for
                // every later rule.
                indexInfo[ index ].Values = rebuild.ToArray();
            } else {
                // In this case the "=" or "<TextBy> specify the entire index value and not a single line.

                string value = string.Join( "\n", indexInfo[ index ].Values );
                foreach( TextBy item in TextBy ) {
                    string text = Evaluate( item.Text, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount,
                        batchExportTime, document.Number, document.PageCount, Utilities.DocumentSheetCount(document), indexValues.ToArray(), originalFileName );
                    string by = Evaluate( item.By, 1, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount,
                        batchExportTime, document.Number, document.PageCount, Utilities.DocumentSheetCount(document), indexValues.ToArray(), originalFileName );
                    // With empty Text, the pair fills an empty field value with its By result and
                    // otherwise leaves the value unchanged.
                    if( string.IsNullOrEmpty( text ) ) {
                        if( string.IsNullOrEmpty( value ) ) {
                            value = by;
                        }
                    } else {
                        value = ExtractUtilities.Replace( value, text, by, WholeWord, comparison );
                    }
                }
                // After all pairs, the value is split back into trimmed non-empty lines. A
                // replacement containing newlines can therefore add lines, and one that empties
                // the value leaves the field with no values.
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
        }

        /// <summary>
        /// Same lookup as the remove rule: the page 1 "InputFileName" property, or an empty string
        /// when there are no pages, the page is not an IPageEx, or the property is missing or null.
        /// </summary>
        private static string OriginalFileName(ICbDocument document)
        {
            string originalFileName = string.Empty;
            if (0 < document.PageCount)
            {
                IPageEx page = document.GetPage(1) as IPageEx;
                if (null != page)
                {
                    if (!page.Properties.TryGetValue("InputFileName", out originalFileName) || null == originalFileName)
                    {
                        originalFileName = string.Empty;
                    }
                }
            }
            return originalFileName;
        }




        /// <summary>
        /// Selects lines in two phases. First, it finds lines that pass the accept test (mask or
        /// words) and fail neither reject test. Then it maps those hits to lines to edit according
        /// to SelectLines.Lines. For example, with a single hit at index 2 in five lines: Second
        /// gives {3}, FirstAndSecond gives {2,3}, and a custom list "1,3" gives indexes 2+1-1 and
        /// 2+3-1, that is {2,4}.
        /// </summary>
        private List<int> FilterMaskOrWords( string[] sourceValues ) {
            m_Comparison = SelectLines.CaseSensitive ? StringComparison.CurrentCulture : StringComparison.CurrentCultureIgnoreCase;

            List<int> filterMask = new List<int>();
            for( int i = 0; i < sourceValues.Length; i++ ) {
                string value = sourceValues[ i ];
                List<int> wordSeparators = ExtractUtilities.WordSeparators( value );
                // Passing null switches word matching to plain substring search; the mask helpers
                // always receive the real separator list.
                List<int> wordSeparatorsOrNull = SelectLines.WholeWord ? wordSeparators : null;
                // The line is accepted when either the mask or the words accept it. Each of those
                // accepts by default only when both are unset, so with nothing configured every
                // line is accepted.
                if( AcceptedMask( value, wordSeparators ) || AcceptedWords( value, wordSeparatorsOrNull ) ) {
                    if( !RejectedMask( value, wordSeparators ) && !RejectedWords( value, wordSeparatorsOrNull ) ) {
                        // With match type Any, every hit is kept. Otherwise each hit restarts the
                        // list, so only one index survives: the first hit when the type is First,
                        // because the loop stops there, and the last hit otherwise.
                        if( CRuleFindLineMask.Match.Any == SelectLines.MatchType ) {
                            filterMask.Add( i );
                        } else {
                            // New consecutive matches? Start over.
                            filterMask = new List<int>();
                            filterMask.Add( i );
                            if( CRuleFindLineMask.Match.First == SelectLines.MatchType ) break;
                        }
                    }
                }
            }
            // The indexes in filter mask so far point to first lines found.
            List<int> editMask = new List<int>();
            switch( SelectLines.Lines ) {
                case CRuleFindLineMask.LineSelection.First:
                    editMask = filterMask;
                    break;
                case CRuleFindLineMask.LineSelection.Second:
                    foreach( int index in filterMask ) {
                        int second = index + 1;
                        // The line after a hit is added only if Utilities.In accepts it against 0
                        // and the last index, so a hit on the final line contributes nothing.
                        if( Utilities.In( second, 0, sourceValues.Length - 1 ) ) editMask.Add( second );
                    }
                    break;
                case CRuleFindLineMask.LineSelection.FirstAndSecond:
                    foreach( int index in filterMask ) {
                        // Contains checks keep an index out of the list twice when one hit's
                        // second line is another hit.
                        if( !editMask.Contains( index ) ) editMask.Add( index );
                        int second = index + 1;
                        if( !editMask.Contains( second ) && Utilities.In( second, 0, sourceValues.Length - 1 ) ) editMask.Add( second );
                    }
                    break;
                case CRuleFindLineMask.LineSelection.CustomList:
                    try {
                        List<int> lines = NumberList.Evaluate( SelectLines.CustomSelection );
                        foreach( int index in filterMask ) {
                            foreach( int line in lines ) {
                                // Custom entries are one-based offsets from each hit, so entry 1
                                // is the hit line itself; results outside the line range are
                                // skipped.
                                int custom = index + line - 1;
                                if( !editMask.Contains( custom ) && Utilities.In( custom, 0, sourceValues.Length - 1 ) ) editMask.Add( custom );
                            }
                        }
                    } catch( InvalidListException ) {
                        // Ignore error, just don't edit anything.
                    }
                    // Offsets from several hits can arrive out of order, so the indexes are
                    // sorted.
                    editMask.Sort();
                    break;
                default:
                    break;
            }

            return editMask;
        }

        /// <summary>
        /// With no accept mask, this returns true only when there are no accept words either,
        /// leaving the decision to AcceptedWords. A line shorter than AcceptLength can never match
        /// the mask.
        /// </summary>
        bool AcceptedMask( string value, List<int> wordSeparators ) {
            if( string.IsNullOrEmpty( SelectLines.AcceptMask ) ) {
                // If there is no accept mask then we accept if there are no accept words.
                return 0 == SelectLines.AcceptWords.Length;
            }
            int length = value.Length;
            if( length < SelectLines.AcceptLength ) return false;
            return Contains( value, SelectLines.AcceptMask, SelectLines.AcceptLength, SelectLines.AcceptCustomCharacterMask, wordSeparators );
        }

        /// <summary>
        /// A line is never rejected by mask when no reject mask is set or when the line is shorter
        /// than RejectLength.
        /// </summary>
        bool RejectedMask( string value, List<int> wordSeparators ) {
            int length = value.Length;
            if( length < SelectLines.RejectLength || string.IsNullOrEmpty( SelectLines.RejectMask ) ) return false;
            return Contains( value, SelectLines.RejectMask, SelectLines.RejectLength, SelectLines.RejectCustomCharacterMask, wordSeparators );
        }

        /// <summary>
        /// Matches a character mask inside a line. Without whole word, any non-space start position
        /// is tried, and the line matches when the matched length reaches minimumLength and some
        /// word separator lies at or after the end of the match. With whole word, only separator
        /// positions are tried as starts, and the match must end on a separator with no unexpected
        /// space inside it.
        /// </summary>
        bool Contains( string line, string mask, int minimumLength, CustomCharacterMask customCharacterMask, List<int> wordSeparators ) {
            ExpandedMask maskValidator = new ExpandedMask( mask );
            if( !SelectLines.WholeWord ) {

                // A mask at line.SubString(0), or at each word start, is accepted.
                for( int i = 0; i <= line.Length - minimumLength; i++ ) {
                    // Start positions on a space are skipped, so a match never begins with a
                    // blank.
                    if( ' ' == line[ i ] ) continue; // Don't bother.
                    int length = maskValidator.Validate( line.Substring( i ), minimumLength, customCharacterMask, m_Comparison );
                    string hit = line.Substring( i, length );
                    if( hit.Length >= minimumLength ) {
                        // Mask matches a word separator position, hence considered a match.
                        foreach( int column in wordSeparators ) {
                            // Any separator column at or beyond the match end is enough, so the
                            // match does not need to end exactly on a word boundary.
                            if( column >= i + length )
                                return true;
                        }
                    }
                }
            } else {
                // Whole word. A complete word match at any word starting position is a valid match.
                for( int m = 0; m < wordSeparators.Count; m++ ) {
                    int i = wordSeparators[ m ];
                    if( i < line.Length && ' ' != line[ i ] ) {
                        int length = maskValidator.ValidateWholeWord( line.Substring( i ), minimumLength, customCharacterMask, m_Comparison );
                        string hit = line.Substring( i, length );
                        if( hit.Length >= minimumLength ) {
                            if( wordSeparators.Contains( i + length ) ) {
                                // Entire mask length is consume as a valid word - hence a match.
                                // But need to double-check for whole word match. The word may truly be
                                // several words, compromised by the mask. This is why we may have
                                // earlier encountered null at a wordSeparator position in the mask.
                                // You can't just take any match, you need to confim a match.
                                bool confirmed = true;
                                for( int n = m + 1; n < wordSeparators.Count; n++ ) {
                                    int column = wordSeparators[ n ];
                                    // Only separator columns strictly inside the matched span,
                                    // excluding its last character, are checked.
                                    if( i < column && column < i + length - 1 ) {
                                        // Possible word separator in word.
                                        if( ' ' == line[ column ] && !maskValidator.IsSeparator( column - i ) ) {
                                            confirmed = false;
                                            break;
                                        }
                                    }
                                }
                                if( confirmed )
                                    return true;
                            }
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// With no accept words, this returns true only when there is no accept mask either;
        /// otherwise any one listed word found in the line accepts it.
        /// </summary>
        bool AcceptedWords( string value, List<int> wordSeparators ) {
            if( SelectLines.AcceptWords.Length == 0 ) {
                // If there are no accept words then we accept if there is no accept mask.
                return string.IsNullOrEmpty( SelectLines.AcceptMask );
            }
            foreach( string word in SelectLines.AcceptWords ) {
                if( Contains( value, word, wordSeparators ) ) return true;
            }
            return false;
        }

        /// <summary>
        /// Any listed reject word found in the line rejects it; with an empty list nothing is
        /// rejected.
        /// </summary>
        bool RejectedWords( string value, List<int> wordSeparators ) {
            foreach( string word in SelectLines.RejectWords ) {
                if( Contains( value, word, wordSeparators ) ) return true;
            }
            return false;
        }

        /// <summary>
        /// Searches repeatedly with m_Comparison. When separators are null, the first occurrence is
        /// enough. Otherwise an occurrence counts only if it starts and ends at separator
        /// positions. After a failed occurrence, the loop's increment restarts the search one
        /// character further on.
        /// </summary>
        bool Contains( string line, string word, List<int> wordSeparators ) {
            for( int i = 0; i < line.Length; i++ ) {
                i = line.IndexOf( word, i, m_Comparison );
                if( -1 == i ) break;
                if( null == wordSeparators ) return true;
                if( wordSeparators.Contains( i ) && wordSeparators.Contains( i + word.Length ) ) {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Same wrapper as in the remove rule: any evaluator exception gives an empty string, which
        /// Apply treats as empty Text or an empty replacement.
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
