/*
 * Hosts an editor for an ordered list of extraction rules and lets the user test that list on the
 * pages of a loaded batch. The host calls Initialize, then LoadControl, then sets Batch
 * (Initialize clears m_Batch), and only then DocumentIndex, which reads the documents that Batch
 * built. Each rule object lives in the colCRule cell of its tree-list row, so ExtractRules follows
 * the on-screen order. Navigation updates m_DocumentIndex and m_PageIndex, reloads the page image
 * with the focused rule's selection, and schedules a delayed test through timerTest. Tests run the
 * rules over the document's index values and show the processed values and, in batch mode, whether
 * the page is a separator.
 */
#region Using directives.

using System.Windows.Forms;

using GALRANIA.Common;
using MisaRo.Dialog;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Extract.Edit.CalcDate;
using MisaRo.Rules.Extract.Edit.CalcNumber;
using MisaRo.Rules.Extract.Edit.KeepCharacters;
using MisaRo.Rules.Extract.Edit.RemoveCharacters;
using MisaRo.Rules.Extract.Edit.RemoveText;
using MisaRo.Rules.Extract.Edit.ReplaceText;
using MisaRo.Rules.Extract.Edit.SetFieldValue;
using MisaRo.Rules.Extract.Extract.AdvancedBarcode;
using MisaRo.Rules.Extract.Extract.AdvancedOcr;
using MisaRo.Rules.Extract.Extract.BlankDetection;
using MisaRo.Rules.Extract.Extract.MarkDetection;
using MisaRo.Rules.Extract.Extract.Ocr;
using MisaRo.Rules.Extract.Find.LineLineNumber;
using MisaRo.Rules.Extract.Find.LineMask;
using MisaRo.Rules.Extract.Find.Number;
using MisaRo.Rules.Extract.Find.WordMask;
using MisaRo.Rules.Extract.Message.ShowProgress;
using MisaRo.Rules.Format.Arabic;
using MisaRo.Rules.Format.Case;
using MisaRo.Rules.Format.Date;
using MisaRo.Rules.Format.Number;
using MisaRo.Rules.Format.Text;
using System.IO;
using MisaRoLib;
using System.Collections.Generic;
using DevExpress.Utils;
using System.Drawing;
using System.Diagnostics;
using System;
using System.ComponentModel;

using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using Kofax.Eclipse.Base;
#endregion



namespace MisaRo.Controls
{
    /// <summary>
    /// Summary description for ExtractSetup.
    /// </summary>
    public class ExtractSetup : XtraUserControl
    {
        /// <summary>
        /// Set by the host and handed unchanged to every rule's Setup and Apply call; only the
        /// setter is reachable from outside the class.
        /// </summary>
        internal string JobName { private get; set; }

        #region Document browsing logic.

        /// <summary>
        /// Target opened by btnHelp; Initialize hides and disables the button when this is null or
        /// empty.
        /// </summary>
        private string m_HelpAddress;
        /// <summary>
        /// Document or batch mode, fixed by Initialize; it drives the layout in LoadControl, the
        /// page each rule asks for, and whether any separator logic runs.
        /// </summary>
        private BrowseMode m_BrowseMode;
        /// <summary>
        /// Separator settings, written only by SetExtractSettings and only in batch mode;
        /// m_SeparateField names the index field whose non-empty result marks a separator page.
        /// </summary>
        private bool m_Separate;
        private string m_SeparateField;
        /// <summary>
        /// When true, the first page of every document counts as a separator even if the separator
        /// field stays empty.
        /// </summary>
        private bool m_KeepExpressDocuments;
        private IList<IExporter> m_Exporters;
        /// <summary>
        /// One name per index field; position i matches row i of lstIndexValues and entry i of
        /// every IndexInfo array built for a test.
        /// </summary>
        private List<string> m_IndexFieldNames;

        /// <summary>
        /// Taken when Initialize runs and passed to each rule as the setup start time.
        /// </summary>
        private DateTime m_SetupStart;
        private ICbBatch m_Batch;
        /// <summary>
        /// Sum of the page counts of all documents, filled by the Batch setter; it bounds the
        /// batch-page go-to dialog.
        /// </summary>
        private int m_BatchPageCount;
        /// <summary>
        /// Documents in batch order, each paired with the batch-wide index of its first page; after
        /// Batch is set this is an empty array, not null, even for a null batch.
        /// </summary>
        private DocumentOfBatch[] m_Document;
        private int m_StartDocumentIndex;
        /// <summary>
        /// -1 means no document or page is selected yet; navigation code checks m_DocumentIndex
        /// &gt;= 0 before it indexes m_Document.
        /// </summary>
        private int m_DocumentIndex = -1;
        private int m_PageIndex = -1;
        /// <summary>
        /// Raised by any rule, order or separator change and cleared by LoadControl; it is internal
        /// so the host can check whether the setup was edited.
        /// </summary>
        internal bool SetupHasChanged;

        /// <summary>
        /// Handed to rules during Setup and Apply; it stays null until SetProgressSettings is
        /// called.
        /// </summary>
        private ProgressSettings m_ProgressSettings;
        /// <summary>
        /// While false, lstCRules_FocusedNodeChanged does nothing; the move handlers clear it while
        /// they rebuild the rows.
        /// </summary>
        private bool m_TrackCFocusChange = true;

        internal ICbBatch Batch
        {
            set
            {
                m_Batch = value;
                List<DocumentOfBatch> documentList = new List<DocumentOfBatch>();
                // Documents are read 1..DocumentCount, and each one records the running page total
                // as its start before its own pages are added. Example: documents of 3 and 2 pages
                // start at batch page indices 0 and 3, and m_BatchPageCount ends at 5.
                m_BatchPageCount = 0;
                if (m_Batch != null)
                {
                    for (int documentNr = 1; documentNr <= m_Batch.DocumentCount; documentNr++)
                    {
                        ICbDocument document = m_Batch.GetDocument(documentNr);
                        documentList.Add(
                            new DocumentOfBatch(m_BatchPageCount, document));
                        m_BatchPageCount += document.PageCount;
                    }
                }
                // A null batch still leaves an empty array here, so later Length checks stay
                // valid.
                m_Document = documentList.ToArray();
                txtBatchPageNumber.Text = string.Empty;
                txtBatchPageCount.Text = Convert.ToString(m_BatchPageCount);
                txtDocumentNumber.Text = string.Empty;
                txtDocumentCount.Text = Convert.ToString(m_Document.Length);

                // The go-to buttons are enabled only when there is at least one page or document
                // to go to.
                btnGoToBatchPage.Enabled = 0 < m_BatchPageCount;
                btnGoToDocument.Enabled = 0 < m_Document.Length;
            }
        }

        internal int DocumentIndex
        {
            get
            {
                return m_DocumentIndex;
            }
            set
            {
                // The page is forced to 0 before SetDocument so that SetRulePage starts from the
                // first page; with no documents nothing is selected and the indices keep their
                // values.
                m_StartDocumentIndex = value;
                if (0 < m_Document.Length)
                {
                    m_PageIndex = 0;
                    SetDocument(m_StartDocumentIndex);
                }
            }
        }

        internal int PageIndex
        {
            get
            {
                return m_PageIndex;
            }
        }

        /// <summary>
        /// Load the extraction rules from the list on the GUI.
        /// </summary>
        internal IExtractRule[] ExtractRules
        {
            get
            {
                // The rule objects are read straight from the rows in display order, so the array
                // holds the same instances the list shows.
                IExtractRule[] extractRules = new IExtractRule[lstCRules.Nodes.Count];
                int i = 0;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in lstCRules.Nodes)
                {
                    extractRules[i] = node[colCRule] as IExtractRule;
                    i++;
                }
                return extractRules;
            }
            set
            {
                // Rebuilds all rows; each AppendNewCRule numbers its row and fills its cells,
                // which also raises SetupHasChanged until LoadControl resets it.
                lstCRules.Nodes.Clear();

                foreach (IExtractRule rule in value)
                {
                    AppendNewCRule(rule);
                }
            }
        }

        /// <summary>
        /// Loaded with the correct separator.
        /// Note that {CR} and {LF} are not supported.
        /// </summary>
        private string Separator
        {
            get
            {
                // Turns the combo text back into real characters by swapping each placeholder; any
                // other text, such as ',' or ';', is used exactly as typed.
                string lineSeparator = lstLineSeparator.Text;
                lineSeparator = lineSeparator.Replace("{Line Feed Unix (LF)}", "\n");
                lineSeparator = lineSeparator.Replace("{Line Feed Mac (CR)}", "\r");
                lineSeparator = lineSeparator.Replace("{Line Feed Windows (CR/LF)}", "\r\n");
                lineSeparator = lineSeparator.Replace("{Tab}", "\t");
                lineSeparator = lineSeparator.Replace("{Space}", " ");
                return lineSeparator;
            }
        }

        /// <summary>
        /// Note that {CR} and {LF} are not supported.
        /// </summary>
        internal string LineSeparator
        {
            set
            {
                // Spaces are encoded first because the placeholders inserted below contain spaces
                // themselves, and CR/LF pairs go before lone CR or LF so a Windows break becomes
                // one placeholder. Example: "\r\n" becomes {Line Feed Windows (CR/LF)}, and
                // Separator turns that back into "\r\n".
                value = value.Replace(" ", "{Space}");
                value = value.Replace("\t", "{Tab}");
                value = value.Replace("\r\n", "{Line Feed Windows (CR/LF)}");
                value = value.Replace("\r", "{Line Feed Mac (CR)}");
                value = value.Replace("\n", "{Line Feed Unix (LF)}");
                lstLineSeparator.Text = value;
            }
        }

        #endregion

        public ExtractSetup()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
            InitializePopupMenus();
            // Both verdict labels share one spot; the code shows at most one of them at a time.
            txtNotSeparator.Location = txtSeparator.Location;

            // Set the default line separators.
            lstLineSeparator.Properties.Items.Add(",");
            lstLineSeparator.Properties.Items.Add(";");
            lstLineSeparator.Properties.Items.Add("{Line Feed Mac (CR)}");
            lstLineSeparator.Properties.Items.Add("{Line Feed Unix (LF)}");
            lstLineSeparator.Properties.Items.Add("{Line Feed Windows (CR/LF)}");
            lstLineSeparator.Properties.Items.Add("{Space}");
            lstLineSeparator.Properties.Items.Add("{Tab}");
        }

        #region Browse document.

        /// <summary>
        /// Initialize the control for all the non-batch dependent properties.
        /// </summary>
        internal void Initialize(string helpAddress,
            BrowseMode browseMode, IList<IExporter> exporters,
            List<string> indexFieldNames)
        {
            // Stores the settings that do not depend on the batch and resets navigation; it must
            // run before Batch, since it clears m_Batch, and before ExtractRules or DocumentIndex,
            // which read m_BrowseMode and m_IndexFieldNames.
            m_HelpAddress = helpAddress;
            btnHelp.Enabled = btnHelp.Visible = !string.IsNullOrEmpty(helpAddress);

            m_BrowseMode = browseMode;
            m_Exporters = exporters;
            m_IndexFieldNames = indexFieldNames;

            m_SetupStart = DateTime.Now;
            m_Batch = null;
            m_StartDocumentIndex = 0;
            m_DocumentIndex = -1;
            m_PageIndex = -1;
            txtPageNumber.Text = string.Empty;
            txtPageCount.Text = string.Empty;
            // One row per index field, in the order of m_IndexFieldNames, so later loops can
            // address row i by field index i.
            lstIndexValues.Nodes.Clear();
            foreach (string m_IndexFieldName in m_IndexFieldNames)
            {
                lstIndexValues.AppendNode(new object[] { m_IndexFieldName }, -1);
                lstIndexValues.Nodes[0][colOriginalValue] = string.Empty;
            }

            // Focus is cleared and then moved to the first rule, so the rule buttons and page
            // follow the fresh list through lstCRules_FocusedNodeChanged.
            lstCRules.FocusedNode = null;
            if (0 < lstCRules.Nodes.Count)
            {
                lstCRules.FocusedNode = lstCRules.Nodes[0];
            }

            imgPage.AllowSelection = false;
        }

        /// <summary>
        /// Load the control on the form.
        /// </summary>
        internal void LoadControl()
        {
            // Adjusts the layout for the browse mode and reads m_BrowseMode, so Initialize must
            // run first.
            int diff;
            switch (m_BrowseMode)
            {
                case BrowseMode.DOCUMENT:
                    panelNavigateSeparator.Enabled = panelNavigateSeparator.Visible =        // Document mode has no separator panel.
                        txtSeparator.Visible = txtNotSeparator.Visible = false;              // Document mode has no separator texts.
                    // diff is the vertical gap between the index list and the test button; growing
                    // the list by diff while moving it up by diff keeps its bottom edge where it
                    // was.
                    diff = lstIndexValues.Top - btnCTest.Top;
                    lstIndexValues.Height += diff;                                           // Use the recovered space to increase the height of the index value list.
                    lstIndexValues.Top -= diff;                                              // Move the same space up.
                    panelLineSeparator.Enabled = panelLineSeparator.Visible = false;         // Document mode has no line separator.
                    splitHorizontal.Height += panelLineSeparator.Bottom - splitHorizontal.Bottom; // Extend the size of the split area to cover the line separator area. Note that the splitter can only keep growing.
                    break;
                case BrowseMode.BATCH:
                    grpBatchPage.Location = grpDocument.Location;                            // Batch mode has no document panel, move the batch page panel to its place.
                    grpBatchPage.Enabled = grpBatchPage.Visible = true;                      // Enable the page panel for batch mode.
                    grpDocument.Location = grpPage.Location;                                 // Batch mode has no page panel, move the document panel to its place.
                    grpPage.Enabled = grpPage.Visible = false;                               // Disable the page panel for batch mode.
                    panelLineSeparator.Enabled = panelLineSeparator.Visible = false;         // Batch mode has no line separator.
                    splitHorizontal.Height += panelLineSeparator.Bottom - splitHorizontal.Bottom; // Extend the size of the split area to cover the line separator area. Note that the splitter can only keep growing.
                    break;
            }
            // Layout changes and rules loaded through ExtractRules have already raised the flag;
            // resetting it here means only later user edits count.
            SetupHasChanged = false;
        }

        /// <summary>
        /// Set the new document.
        /// Don't change the page index.
        /// </summary>
        private void SetDocument(int documentIndex)
        {
            // Out-of-range indices are ignored, so navigation handlers can pass m_DocumentIndex
            // plus or minus one without a bounds check. Index values are refreshed per field and
            // the processed column cleared, and then SetRulePage picks a page for the new
            // document.
            if (m_Document.Length > documentIndex && 0 <= documentIndex)
            {
                m_DocumentIndex = documentIndex;
                ICbDocument document = m_Document[m_DocumentIndex];
                txtDocumentNumber.Text = Convert.ToString(document.Number);
                txtPageNumber.Text = string.Empty;                               // The item in the rule grid could be a document rule.
                txtPageCount.Text = Convert.ToString(document.PageCount);
                for (int i = 0; i < m_IndexFieldNames.Count; i++)
                {
                    // A missing index value shows as an empty string; the Tag that holds the
                    // multi-line result is cleared as well.
                    lstIndexValues.Nodes[i][colOriginalValue] = document.GetIndexDataValue(i) ?? string.Empty;
                    lstIndexValues.Nodes[i][colProcessedValue] = string.Empty;
                    lstIndexValues.Nodes[i].Tag = string.Empty;
                }

                // First and Previous need an earlier document, Next and Last a later one.
                btnFirstDocument.Enabled = 0 < m_DocumentIndex;
                btnPreviousDocument.Enabled = 0 < m_DocumentIndex;
                btnNextDocument.Enabled = m_Document.Length > (m_DocumentIndex + 1);
                btnLastDocument.Enabled = m_Document.Length > (m_DocumentIndex + 1);

                SetRulePage(SetRulePageMode.DocumentChanged);
            }
        }

        /// <summary>
        /// Why SetRulePage runs: RefreshRule keeps the current page for a non-extract rule,
        /// RuleChanged follows a focus change or an edit, and DocumentChanged always loads a page.
        /// </summary>
        private enum SetRulePageMode
        {
            RefreshRule,
            RuleChanged,
            DocumentChanged,
        }

        /// <summary>
        /// Only keep m_PageIndex when the document hasn't changed
        /// and we're not changing from page mode to document mode.
        /// </summary>
        private void SetRulePage(SetRulePageMode mode)
        {
            // Defaults: an empty rectangle selection, which is what the viewer gets when no
            // document is selected or no rule supplies a selection.
            SelectionType selectionType = SelectionType.Rectangle;
            RectangleF selectionRectangle = new RectangleF();
            if (0 <= m_DocumentIndex)
            {
                if (null == lstCRules.FocusedNode)                                          // No focused rule.
                {
                    if (SetRulePageMode.DocumentChanged == mode || 0 != m_PageIndex)        // Changed from page to rule mode or new document and pageIndex is not the first page.
                    {
                        SetPage(0);                                                         // Select first page.
                    }
                    else
                    {
                        RefreshPageIndex(0);                                                // Refresh all controls but not the image.
                    }
                    return;
                }

                // Only extract rules own an image selection; in document mode other rules borrow
                // the page of the nearest extract rule above them.
                IExtractRuleExtract extractRule = lstCRules.FocusedNode[colCRule] as IExtractRuleExtract;
                if (null == extractRule)                                                    // Selected item is no extract rule.
                {
                    if (SetRulePageMode.RefreshRule == mode)                                // A refresh keeps the current page.
                    {
                        return;
                    }
                    if (BrowseMode.DOCUMENT == m_BrowseMode)                                // Document mode uses the page of the nearest previous extract rule.
                    {
                        // Walks upward from the focused row and stops at the first extract rule it
                        // meets.
                        for (DevExpress.XtraTreeList.Nodes.TreeListNode previous = lstCRules.FocusedNode.PrevNode; null != previous; previous = previous.PrevNode)
                        {
                            IExtractRuleExtract previousRuleExtract = previous[colCRule] as IExtractRuleExtract;
                            if (null != previousRuleExtract)
                            {
                                int pageIndex = SelectionPageIndex(previousRuleExtract);                       // Get the active page for a new rule.
                                if (SetRulePageMode.DocumentChanged == mode || pageIndex != m_PageIndex) // Changed from page to rule mode or new rule applies to another page then the previous one.
                                {
                                    SetPage(pageIndex);
                                }
                                else
                                {
                                    RefreshPageIndex(pageIndex);    // Refresh all controls but not the image.
                                }
                                return;
                            }
                        }
                    }
                    // No earlier extract rule was found: a new document still gets its first page,
                    // while a plain rule change keeps the page and falls through to clear the
                    // selection.
                    if (SetRulePageMode.DocumentChanged == mode)
                    {
                        SetPage(0);                                                 // Select first page.
                        return;
                    }
                }
                else
                {
                    // The rule's page comes from SelectionPageIndex, which clamps it into the
                    // current document.
                    selectionType = extractRule.SelectionType;
                    int selectionPageIndex = SelectionPageIndex(extractRule);                       // Get the active page for a new rule.
                    // The page is reloaded on a new document, or when the rule's ShowPage, given
                    // the resolved page, differs from the page on screen; otherwise only the
                    // selection below changes.
                    if (SetRulePageMode.DocumentChanged == mode || m_PageIndex != extractRule.ShowPage(m_BrowseMode, selectionPageIndex, m_Document[m_DocumentIndex])) // New document or new rule applies to another page then the previous one.
                    {
                        SetPage(selectionPageIndex);
                    }

                    // SelectionCm is in centimetres and is shifted below for right or bottom
                    // alignment.
                    selectionRectangle = extractRule.SelectionCm;

                    // If the rule is aligned to the right then the selection rectangle X coordinate is calculated from the right.
                    if (ContentAlignment.TopRight == extractRule.Alignment || ContentAlignment.MiddleRight == extractRule.Alignment || ContentAlignment.BottomRight == extractRule.Alignment)
                    {
                        // Example: with a 21 cm wide page and a rule recorded on a 20 cm wide
                        // image at X = 15 cm, X becomes 16 cm, so the selection keeps its distance
                        // from the right edge.
                        selectionRectangle.X += imgPage.ImageSizeCm.Width - extractRule.ImageSizeCm.Width;
                    }
                    // If the rule is aligned to the bottom then the selection rectangle Y coordinate is calculated from the bottom.
                    if (ContentAlignment.BottomLeft == extractRule.Alignment || ContentAlignment.BottomCenter == extractRule.Alignment || ContentAlignment.BottomRight == extractRule.Alignment)
                    {
                        // The same shift vertically, by the height difference between the current
                        // page and the rule's image.
                        selectionRectangle.Y += imgPage.ImageSizeCm.Height - extractRule.ImageSizeCm.Height;
                    }
                }
            }
            // Each branch that reaches here sets a selection, the empty one when no rule applies;
            // the early returns above either went through SetPage or left the selection as it was.
            imgPage.SelectionType = selectionType;
            imgPage.SetSelectionCm(selectionRectangle);
            imgPage.Invalidate();
        }

        /// <summary>
        /// Just select the page.
        /// </summary>
        private void SetPage(int pageIndex)
        {
            // Shortcut that also schedules the automatic test after the page change.
            SetPage(pageIndex, true);
        }

        /// <summary>
        /// Select the page, load its image and optionally start the automatic test.
        /// </summary>
        private void SetPage(int pageIndex, bool test)
        {
            // An invalid page clears the image, and RefreshPageIndex ignores such an index unless
            // the document has no pages, so m_PageIndex then keeps its old value.
            bool pageExists = false;
            if (0 <= m_DocumentIndex)
            {
                if (pageIndex >= 0 && pageIndex < m_Document[m_DocumentIndex].PageCount)
                {
                    // Only change the image when the selected page is correct.
                    pageExists = true;
                }
                else
                {
                    // The selected index is wrong clear the image.
                    imgPage.ClearImage();
                }
            }
            RefreshPageIndex(pageIndex);

            if (pageExists)
            {
                // Uses m_PageIndex, which RefreshPageIndex has just set to pageIndex.
                SetImage(m_DocumentIndex, m_PageIndex);
            }
            // Any earlier separator verdict belonged to the previous page, so both labels stay
            // hidden until a test runs again.
            txtNotSeparator.Visible = txtSeparator.Visible = false;

            if (test)
            {
                // Waits 500 ms; AutoTest does nothing unless Auto test is checked.
                AutoTest(500);
            }
        }

        /// <summary>
        /// Sets the correct labels for the current page. Also updates the toolbar buttons.
        /// </summary>
        private void RefreshPageIndex(int pageIndex)
        {
            if (0 <= m_DocumentIndex)                                                                                  // There is a valid document.
            {
                // An index is accepted when it lies within the document, or always when the
                // document has no pages, so an empty document still updates the labels and
                // buttons.
                if (pageIndex >= 0 && pageIndex < m_Document[m_DocumentIndex].PageCount || 0 == m_Document[m_DocumentIndex].PageCount) // There is a valid page.
                {
                    m_PageIndex = pageIndex;
                    // The batch page number is 1-based: the document's start index plus the page
                    // index plus one. Example: a document starting at batch page index 3, on page
                    // index 1, shows 5.
                    txtBatchPageNumber.Text = Convert.ToString(m_Document[m_DocumentIndex].BatchPageIndex + m_PageIndex + 1);
                    txtPageNumber.Text = string.Empty;                                                                 // The item in the rule grid could be a document rule.
                    if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex)                           // There is page info.
                    {
                        txtPageNumber.Text = Convert.ToString(m_PageIndex + 1);
                    }

                    // Batch-page and separator navigation cross documents, so the backward buttons
                    // need an earlier document or an earlier page, and the forward buttons a later
                    // document or a later page.
                    btnFirstBatchPage.Enabled = btnPreviousBatchPage.Enabled = btnFirstSeparator.Enabled = btnPreviousSeparator.Enabled = 0 < m_DocumentIndex || 0 < m_PageIndex;
                    btnNextBatchPage.Enabled = btnLastBatchPage.Enabled = btnNextSeparator.Enabled = btnLastSeparator.Enabled = m_DocumentIndex < m_Document.Length - 1 || m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
                    btnFirstPage.Enabled = btnPreviousPage.Enabled = 0 < m_PageIndex;
                    btnNextPage.Enabled = btnLastPage.Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;

                    btnGoToPage.Enabled = 0 < m_Document[m_DocumentIndex].PageCount;
                }
            }
        }

        /// <summary>
        /// Get the page index for the selected rule, depending on the browse mode.
        /// </summary>
        private int SelectionPageIndex(IExtractRuleExtract rule)
        {
            // Asks the rule which page it wants for this mode, given the current page and
            // document, and then normalises the answer; negative answers count back from the last
            // page. Examples for 5 pages: -1 gives 4, -7 gives -2 which becomes 0, and 9 becomes
            // 4. For a document with no pages a non-negative answer ends up as -1. A document must
            // be selected, since m_Document[m_DocumentIndex] is read.
            int pageIndex = rule.ShowPage(m_BrowseMode, m_PageIndex, m_Document[m_DocumentIndex]);
            if (0 > pageIndex)
            {
                pageIndex = m_Document[m_DocumentIndex].PageCount + pageIndex; // If the page index is less than zero then count it from the last page.
            }
            if (0 > pageIndex)
            {
                pageIndex = 0;
            }
            else if (pageIndex >= m_Document[m_DocumentIndex].PageCount)
            {
                pageIndex = m_Document[m_DocumentIndex].PageCount - 1;
            }

            return pageIndex;
        }

        /// <summary>
        /// Load the image in the control.
        /// Set the selection type and rectangle.
        /// </summary>
        private void SetImage(int documentIndex, int pageIndex)
        {
            // The old image is cleared even when no page can be loaded, leaving the viewer empty.
            imgPage.ClearImage();
            if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)                   // If page number is defined and belongs to document then load the image.
            {
                SelectionType selectionType = SelectionType.Rectangle;
                RectangleF selectionRectangleCm = new RectangleF();
                float selectionWidth = 0;
                float selectionHeight = 0;
                if (null != lstCRules.FocusedNode)
                {
                    IExtractRuleExtract extractRule = lstCRules.FocusedNode[colCRule] as IExtractRuleExtract;
                    // The focused rule's selection is drawn only when that rule resolves to this
                    // very page.
                    if (null != extractRule && pageIndex == SelectionPageIndex(extractRule)) // The selected rule applies to the loaded page.
                    {
                        selectionType = extractRule.SelectionType;
                        selectionRectangleCm = extractRule.SelectionCm;
                        // Only rectangle selections get an anchor size; for other types width and
                        // height stay 0.
                        if (selectionType == SelectionType.Rectangle)
                        {
                            // If the rule is aligned to the right then the selection rectangle X coordinate is calculated from the right.
                            if (ContentAlignment.TopRight == extractRule.Alignment || ContentAlignment.MiddleRight == extractRule.Alignment || ContentAlignment.BottomRight == extractRule.Alignment)
                            {
                                // Mirrors the alignment check in SetRulePage: the rule's original
                                // image width or height is passed only for right or bottom
                                // alignment and is 0 otherwise.
                                selectionWidth = extractRule.ImageSizeCm.Width;
                            }
                            // If the rule is aligned to the bottom then the selection rectangle Y coordinate is calculated from the bottom.
                            if (ContentAlignment.BottomLeft == extractRule.Alignment || ContentAlignment.BottomCenter == extractRule.Alignment || ContentAlignment.BottomRight == extractRule.Alignment)
                            {
                                selectionHeight = extractRule.ImageSizeCm.Height;
                            }
                        }
                    }
                }
                // GetPage takes a page number, so the 0-based index is raised by one here, just as
                // GetDocument takes a document number in the Batch setter.
                imgPage.SetImage(m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName, selectionType, selectionWidth, selectionHeight, selectionRectangleCm);
            }
        }

        /// <summary>
        /// Clears the image viewer only; the document and page indices keep their values.
        /// </summary>
        internal void Clear()
        {
            imgPage.Clear();
        }

        private void AutoTest(int delay)
        {
            // Restarting the timer on every call means a burst of changes yields one test after
            // the last of them. A delay of 0 or less becomes 1 ms, since a Windows Forms timer
            // interval must be at least 1.
            if (chkCAutoTest.Checked)
            {
                timerTest.Stop();
                timerTest.Interval = 0 >= delay ? 1 : delay;
                timerTest.Start();
            }
        }

        private void timerTest_Tick(object sender, EventArgs e)
        {
            // The timer is stopped before testing, so each AutoTest call leads to a single test.
            timerTest.Stop();
            Test();
        }

        internal void Test()
        {
            // Runs every rule in the list in display order.
            Test(ExtractRules);
        }

        private void Test(IExtractRule[] rules)
        {
            // Without documents there is nothing to test against, so the user is told to reopen
            // the setup with a batch.
            if (0 >= m_Document.Length)
            {
                XtraMessageBox.Show("Please close the setup, open a batch with a document, re-open the setup dialog and try again.", Text);
                return;
            }

            // IndexInfo starts from each field's original value shown in the list, so the rules
            // work on the values the document holds.
            int indexFieldCount = m_IndexFieldNames.Count;
            IndexInfo[] info = new IndexInfo[indexFieldCount];
            for (int i = 0; i < indexFieldCount; i++)
            {
                info[i] = new IndexInfo(m_IndexFieldNames[i], lstIndexValues.Nodes[i][colOriginalValue].ToString());
                lstIndexValues.Nodes[i][colProcessedValue] = string.Empty;
                lstIndexValues.Nodes[i].Tag = string.Empty;
            }
            // Forces an immediate repaint of the cleared values and hidden labels before the rules
            // block the UI thread.
            lstIndexValues.Update();
            txtNotSeparator.Visible = txtSeparator.Visible = false;
            txtNotSeparator.Update();
            txtSeparator.Update();

            using (WaitCursor cursor = new WaitCursor(ParentForm))
            {
                // started[i] records which rules had StartExtract called, so the finally block
                // calls EndExtract only for those, even when a later StartExtract throws.
                bool[] started = new bool[rules.Length];
                try
                {
                    btnCTest.Enabled = false;
                    for (int i = 0; i < rules.Length; i++)
                    {
                        IExtractRule rule = rules[i];
                        rule.StartExtract();
                        started[i] = true;
                    }
                    // m_Document is non-empty at this point, so this picks the selected document;
                    // m_DocumentIndex must already be valid.
                    ICbDocument document = 0 < m_Document.Length ? m_Document[m_DocumentIndex] : null;

                    // info is passed by ref; after the call each entry holds the values the rules
                    // produced for its field.
                    ApplyRules(document, m_PageIndex, rules, ref info);

                    for (int i = 0; i < indexFieldCount; i++)
                    {
                        // The grid shows values joined with the chosen line separator; the Tag
                        // keeps them joined with CR/LF for the detail dialog in
                        // lstIndexValues_ShowingEditor.
                        lstIndexValues.Nodes[i][colProcessedValue] = info[i].AllValues(Separator);
                        lstIndexValues.Nodes[i].Tag = info[i].AllValues("\r\n");
                    }

                    // Batch mode with separator evaluation? 
                    if (BrowseMode.BATCH == m_BrowseMode && m_Separate)
                    {
                        if (string.IsNullOrEmpty(m_SeparateField))
                        {
                            throw new Exception("No separator field selected.");
                        }
                        int separatorIndex = ExtractUtilities.GetIndex(info, m_SeparateField);
                        // A page is a separator when the separator field ends non-empty, or when
                        // Express documents are kept and this is the first page of its document.
                        bool isSeparator = !string.IsNullOrEmpty(info[separatorIndex].AllValues(Separator)) || (m_KeepExpressDocuments && 0 == m_PageIndex);
                        txtSeparator.Visible = isSeparator;
                        txtNotSeparator.Visible = !txtSeparator.Visible;
                    }
                }
                catch (Exception ex)
                {
                    // Every failure, including the wrapped rule errors from ApplyRules, ends up in
                    // a message box instead of propagating.
                    XtraMessageBox.Show(ex.Message, Text);
                }
                finally
                {
                    for (int i = 0; i < rules.Length; i++)
                    {
                        if (started[i])
                        {
                            IExtractRule rule = rules[i];
                            rule.EndExtract();
                            started[i] = false;
                        }
                    }
                    // The manual Test button stays disabled while Auto test is on.
                    btnCTest.Enabled = !chkCAutoTest.Checked;
                }
            }
        }

        private void ApplyRules(ICbDocument document, int pageIndex, IExtractRule[] rules, ref IndexInfo[] indexInfo)
        {
            // Counts from 1 and keeps the current rule's name so an error can name the failing
            // rule, as in "Rule 3, <name>: <message>"; disabled rules are skipped but still
            // counted.
            int ruleNumber = 0;
            string ruleName = string.Empty;
            ExportProgress.Close();
            try
            {
                foreach (IExtractRule t in rules)
                {
                    ruleNumber++;
                    ruleName = t.Name;
                    if (t.Enabled)
                    {
                        // The batch page number is the document's start index plus pageIndex plus
                        // 1, looked up by the document's 1-based Number, so Number is taken to
                        // equal its position in m_Document plus one. m_Batch must be set, since
                        // its name and counts are read on every call.
                        t.Apply(false, m_Exporters, m_ProgressSettings, "1", m_BrowseMode,
                            JobName,
                            m_Batch.Name, m_Batch.DocumentCount, m_Batch.TotalPagesCount, Utilities.BatchSheetCount(m_Batch),
                            m_SetupStart, m_Document[document.Number - 1].BatchPageIndex + pageIndex + 1,
                            document, DateTime.Now, pageIndex + 1,
                            ref indexInfo);
                    }
                }
                ExportProgress.Close();
            }
            catch (Exception e)
            {
                // Only the message of the original exception is kept in the new one.
                throw new Exception(string.Format("Rule {0}, {1}: {2}", ruleNumber, ruleName, e.Message));
            }
        }

        #endregion

        #region Rule list logic.

        private void lstCRules_MouseDoubleClick(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A double-click reuses the Modify button's handler.
            btnCRuleEdit.PerformClick();
        }

        /// <summary>
        /// Enable/disable buttons, reselect page.
        /// </summary>
        private void lstCRules_FocusedNodeChanged(object sender, DevExpress.XtraTreeList.FocusedNodeChangedEventArgs e)
        {
            // Skipped while m_TrackCFocusChange is false; the move handlers set focus themselves
            // once the rows are rebuilt.
            if (m_TrackCFocusChange)
            {
                bool hasFocused = null != lstCRules.FocusedNode;
                // The move buttons also need a neighbour in the direction of the move.
                btnCRuleDuplicate.Enabled = btnCRuleEdit.Enabled = btnCRuleDelete.Enabled = btnCRuleTestToSelected.Enabled = hasFocused;
                btnCRuleMoveUp.Enabled = hasFocused && null != lstCRules.FocusedNode.PrevNode;
                btnCRuleMoveDown.Enabled = hasFocused && null != lstCRules.FocusedNode.NextNode;
                // The page and selection then follow the newly focused rule.
                SetRulePage(SetRulePageMode.RuleChanged);
            }
        }

        private void btnCRuleAdd_Click(object sender, EventArgs e)
        {
            // Show the add menu just above or just below the add button.
            Utilities.ShowMenu(ParentForm, btnCRuleAdd, popupMenuCAdd);
        }

        #region Add/update/insert rule list rule.

        private void AppendNewCRule(IExtractRule rule)
        {
            // The first cell gets the 1-based row number, computed before the node is added;
            // UpdateCRule fills the remaining cells.
            DevExpress.XtraTreeList.Nodes.TreeListNode node = lstCRules.AppendNode(new object[] { lstCRules.Nodes.Count + 1 }, -1);
            UpdateCRule(node, rule);
        }

        private void UpdateCRule(IExtractRule rule)
        {
            // Refreshes the focused row and schedules an immediate test.
            UpdateCRule(lstCRules.FocusedNode, rule);
            AutoTest(0);
        }

        private void UpdateCRule(DevExpress.XtraTreeList.Nodes.TreeListNode node, IExtractRule rule)
        {
            // Enabled, Description and Settings are copied into the row, so a changed rule must be
            // pushed through here before the row shows it.
            node[colCEnabled] = rule.Enabled;
            node[colCDescription] = rule.Description;
            node[colCRule] = rule;
            node[colCSettings] = rule.Settings(m_BrowseMode, m_IndexFieldNames);
            SetupHasChanged = true;
        }

        private void AddCRule(IExtractRule rule)
        {
            // Setup opens the rule's own configuration with the current document and page; the
            // rule is added only when Setup returns true.
            if (rule.Setup(m_SetupStart, m_Exporters, m_ProgressSettings, m_BrowseMode, JobName,
                m_Batch != null ? m_Batch.Name : "", m_Document, m_DocumentIndex, m_PageIndex, m_IndexFieldNames))
            {
                InsertNewCRule(rule);
            }
        }

        /// <summary>
        /// Inserts the rule after the focused rule, or at the start of the list when no rule is focused.
        /// </summary>
        /// <param name="newRule">Rule to be inserted</param>
        private void InsertNewCRule(IExtractRule newRule)
        {
            // Example: rows A, B, C with B focused gives index 2; C is taken out, then the new
            // rule and C are appended, giving A, B, new, C, and Nodes[2] gets focus. With no
            // focus, index is 0 and every row follows the new rule.
            int index = null == lstCRules.FocusedNode ? 0 : 1 + lstCRules.Nodes.IndexOf(lstCRules.FocusedNode);

            lstCRules.FocusedNode = null;   //Set focused rule to null (deselect).

            try
            {
                lstCRules.BeginUnboundLoad();       // Allow fast adding of rules.

                List<IExtractRule> rules = new List<IExtractRule>();
                rules.Add(newRule);
                // Every row from index on is removed and re-appended after the new rule, which
                // also renumbers those rows.
                while (index < lstCRules.Nodes.Count)
                {
                    rules.Add(lstCRules.Nodes[index][colCRule] as IExtractRule);
                    lstCRules.Nodes.RemoveAt(index);
                }
                foreach (IExtractRule rule in rules)
                {
                    AppendNewCRule(rule);
                }
            }
            finally
            {
                lstCRules.EndUnboundLoad();
                m_TrackCFocusChange = true; // Re-enable CFocusedNodeChanged event for reordering of rules and selecting added rule.
                lstCRules.FocusedNode = null;   // Needed to make sure the added rule is focused.
                lstCRules.FocusedNode = lstCRules.Nodes[index];    // Select/focus the added rule.
            }
        }
        #endregion

        #region Add rule list rule.

        /// <summary>
        /// Builds a menu entry on barManagerForPopupMenu; the shorter overloads default to no
        /// separator line and an enabled entry.
        /// </summary>
        private LinkPersistInfo MenuOption(string label, ItemClickEventHandler clickHandler)
        {
            return MenuOption(label, false, true, clickHandler);
        }
        private LinkPersistInfo MenuOption(string label, bool separator, ItemClickEventHandler clickHandler)
        {
            return MenuOption(label, separator, true, clickHandler);
        }
        private LinkPersistInfo MenuOption(string label, bool separator, bool enabled, ItemClickEventHandler clickHandler)
        {
            // The separator flag goes to LinkPersistInfo as its begin-group setting, which puts a
            // dividing line before the entry.
            BarButtonItem option = new BarButtonItem(barManagerForPopupMenu, label);
            option.Enabled = enabled;
            option.ItemClick += clickHandler;
            return new LinkPersistInfo(option, separator);
        }

        private LinkPersistInfo MenuSubMenu(string label, IEnumerable<LinkPersistInfo> options)
        {
            // Wraps the given entries in a submenu, keeping their order.
            BarSubItem me = new BarSubItem(barManagerForPopupMenu, label);
            foreach (LinkPersistInfo option in options)
            {
                me.LinksPersistInfo.Add(option);
            }
            return new LinkPersistInfo(me);
        }

        private void InitializePopupMenus()
        {
            // Context menu for a rule row, opened by lstCRules_MouseUp.
            popupMenuCRight.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                MenuOption("Test up to this rule", btnCRightTest_ItemClick),
            });

            LinkPersistInfo menuZonalExtraction = MenuSubMenu("Zonal extraction", new LinkPersistInfo[] {
                MenuOption("Advanced Barcode", btnCRuleExtractAdvancedBarcode_ItemClick),
                MenuOption("Advanced OCR (recommended)", btnCRuleExtractAdvancedOCR_ItemClick),
                MenuOption("OCR (extra languages)", btnCRuleExtractOCR_ItemClick),
                MenuOption("Blank Detection", btnCRuleExtractBlankDetection_ItemClick),
                MenuOption("Mark Detection", btnCRuleExtractMarkDetection_ItemClick),
            });

            // Add menu tree; each leaf handler builds one new rule of a single type and hands it
            // to AddCRule.
            popupMenuCAdd.LinksPersistInfo.AddRange(new LinkPersistInfo[] {
                menuZonalExtraction,
                MenuSubMenu("Find", new LinkPersistInfo[] {
                    MenuSubMenu("Line", new LinkPersistInfo[] {
                        MenuOption("with Mask / Words", btnCRuleFindLineMask_ItemClick),
                        MenuOption("with Line number", btnCRuleFindLineLineNumber_ItemClick),
                    }),
                    MenuOption("Number", btnCRuleFindNumber_ItemClick),
                    MenuSubMenu("Word", new LinkPersistInfo[] {
                        MenuOption("with Mask / Words", btnCRuleFindWordMask_ItemClick),
                        MenuOption("with Position", false, false, btnCRuleFindWordWordNumber_ItemClick),
                    }),
                }),
                MenuSubMenu("Edit", new LinkPersistInfo[] {
                    MenuOption("Keep characters", btnCRuleEditKeepCharacters_ItemClick),
                    MenuOption("Remove characters", btnCRuleEditRemoveCharacters_ItemClick),
                    MenuOption("Remove text", btnCRuleEditRemoveText_ItemClick),
                    MenuOption("Replace text", btnCRuleEditReplaceText_ItemClick),
                    MenuOption("Set field value", true, btnCRuleEditSetFieldValue_ItemClick),
                    MenuSubMenu("Calculate", new LinkPersistInfo[] {
                        MenuOption("Date", btnCRuleEditCalcDate_ItemClick),
                        MenuOption("Number", btnCRuleEditCalcNumber_ItemClick),
                    }),
                }),
                MenuSubMenu("Message", new LinkPersistInfo[] {
                    MenuOption("Show progress", btnCRuleMessageShowProgress_ItemClick),
                }),
                MenuSubMenu("Format", new LinkPersistInfo[] {
                    MenuOption("Arabic", btnCRuleFormatArabic_ItemClick),
                    MenuOption("Change case", btnCRuleFormatChangeCase_ItemClick),
                    MenuOption("Date", btnCRuleFormatDate_ItemClick),
                    MenuOption("Number", btnCRuleFormatNumber_ItemClick),
                    MenuOption("Text", btnCRuleFormatText_ItemClick),
                }),
            });
        }

        private void btnCRuleExtractAdvancedBarcode_ItemClick(object sender, ItemClickEventArgs e)
        {
            // Each add handler creates a fresh rule; nothing is added when its setup is cancelled.
            AddCRule(new CRuleExtractAdvancedBarcode());
        }

        private void btnCRuleExtractAdvancedOCR_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleExtractAdvancedOcr());
        }

        private void btnCRuleExtractBlankDetection_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleExtractBlankDetection());
        }

        private void btnCRuleExtractMarkDetection_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleExtractMarkDetection());
        }

        private void btnCRuleExtractOCR_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleExtractOcr());
        }

        private void btnCRuleFindLineMask_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFindLineMask());
        }

        private void btnCRuleFindLineLineNumber_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFindLineLineNumber());
        }

        private void btnCRuleFindNumber_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFindNumber());
        }

        private void btnCRuleFindWordMask_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFindWordMask());
        }

        private void btnCRuleFindWordWordNumber_ItemClick(object sender, ItemClickEventArgs e)
        {
        }

        private void btnCRuleEditKeepCharacters_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleEditKeepCharacters());
        }

        private void btnCRuleEditRemoveCharacters_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleEditRemoveCharacters());
        }

        private void btnCRuleEditRemoveText_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleEditRemoveText());
        }

        private void btnCRuleEditReplaceText_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleEditReplaceText());
        }

        private void btnCRuleEditSetFieldValue_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleEditSetFieldValue());
        }

        private void btnCRuleEditCalcDate_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleEditCalcDate());
        }

        private void btnCRuleEditCalcNumber_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleEditCalcNumber());
        }

        private void btnCRuleMessageShowProgress_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleMessageShowProgress());
        }

        private void btnCRuleFormatArabic_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFormatArabic());
        }

        private void btnCRuleFormatChangeCase_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFormatCase());
        }

        private void btnCRuleFormatDate_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFormatDate());
        }

        private void btnCRuleFormatNumber_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFormatNumber());
        }

        private void btnCRuleFormatText_ItemClick(object sender, ItemClickEventArgs e)
        {
            AddCRule(new CRuleFormatText());
        }

        #endregion Add rule list rule.

        #region Mod/del rule list rule.

        /// <summary>
        /// Copies the focused rule by writing it to a memory stream and reading it back by its Id,
        /// which yields a separate rule object built from the stored settings; the copy is inserted
        /// right after the original and focused.
        /// </summary>
        private void btnCRuleDuplicate_Click(object sender, EventArgs e)
        {
            // Clone.
            if (null != lstCRules.FocusedNode)
            {
                IExtractRule rule = lstCRules.FocusedNode[colCRule] as IExtractRule;
                using (MemoryStream stream = new MemoryStream())
                {
                    using (Serializer serializer = new Serializer(stream))
                    {
                        rule.Serialize(serializer);

                        // Rewinds so the deserializer reads from the start of what was just
                        // written.
                        stream.Position = 0;
                        using (Deserializer deserializer = new Deserializer(stream))
                        {
                            IExtractRule duplicate = MetaToolSettings.DeserializeExtractRule(deserializer, rule.Id);
                            InsertNewCRule(duplicate);
                        }
                    }
                }
            }
        }

        private void btnCRuleEdit_Click(object sender, EventArgs e)
        {
            if (null != lstCRules.FocusedNode)
            {
                IExtractRule rule = lstCRules.FocusedNode[colCRule] as IExtractRule;
                // Setup returns true when the user accepted the changes; only then is the row
                // refreshed and a test scheduled.
                if (null != rule && rule.Setup(m_SetupStart, m_Exporters, m_ProgressSettings, m_BrowseMode,
                    JobName,
                    m_Batch != null ? m_Batch.Name : "", m_Document, m_DocumentIndex, m_PageIndex, m_IndexFieldNames))
                {
                    // Enabled and description
                    UpdateCRule(rule);

                    // When we're dealing with a rule to extract data image editing has to be initialized.
                    if (rule is IExtractRuleExtract)
                    {
                        // This will make the image editor adapt.
                        SetRulePage(SetRulePageMode.RuleChanged);
                    }
                }
            }
        }

        private void btnCRuleTestToSelected_Click(object sender, EventArgs e)
        {
            TestToSelected();
        }

        private void chkCRuleEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // sender is the in-place check editor, whose state is written straight to the rule;
            // the 2 s delay lets several quick toggles pass before one test runs.
            if (null != lstCRules.FocusedNode)
            {
                (lstCRules.FocusedNode[colCRule] as IExtractRule).Enabled = CheckState.Checked == (sender as CheckEdit).CheckState;
                SetupHasChanged = true;
                AutoTest(2000);
            }
        }

        private void btnCRuleDelete_Click(object sender, EventArgs e)
        {
            RuleDelete(lstCRules, true);
        }

        private void btnCRuleMoveUp_Click(object sender, EventArgs e)
        {
            if (null != lstCRules.FocusedNode && null != lstCRules.FocusedNode.PrevNode)
            {
                m_TrackCFocusChange = false; // Disable CFocusedNodeChanged event, one to many events occur when reordering.

                // Example: rows A, B, C, D with C focused (index 2). C is taken out, focusIndex
                // drops to 1, and B and D are moved after it, so appending gives A, C, B, D and
                // Nodes[1], which is C, is focused again.
                int focusIndex = lstCRules.Nodes.IndexOf(lstCRules.FocusedNode);
                lstCRules.FocusedNode = null;
                try
                {
                    lstCRules.BeginUnboundLoad();
                    List<IExtractRule> rules = new List<IExtractRule>();
                    rules.Add(lstCRules.Nodes[focusIndex][colCRule] as IExtractRule);
                    lstCRules.Nodes.RemoveAt(focusIndex);
                    focusIndex--;
                    while (focusIndex < lstCRules.Nodes.Count)
                    {
                        rules.Add(lstCRules.Nodes[focusIndex][colCRule] as IExtractRule);
                        lstCRules.Nodes.RemoveAt(focusIndex);
                    }
                    foreach (IExtractRule rule in rules)
                    {
                        AppendNewCRule(rule);
                    }
                }
                finally
                {
                    lstCRules.EndUnboundLoad();
                    m_TrackCFocusChange = true; // Enable CFocusedNodeChanged event for reordering of rules and selecting added rule.
                    lstCRules.FocusedNode = null;
                    lstCRules.FocusedNode = lstCRules.Nodes[focusIndex];
                }
                // A 1 s delay, so repeated moves lead to one test.
                AutoTest(1000);
            }
        }

        private void btnCRuleMoveDown_Click(object sender, EventArgs e)
        {
            if (null != lstCRules.FocusedNode && null != lstCRules.FocusedNode.NextNode)
            {
                m_TrackCFocusChange = false; // Disable CFocusedNodeChanged event, one to many events occur when reordering.
                // Example: rows A, B, C, D with B focused (index 1). C is taken out first, then B
                // and D, so appending gives A, C, B, D and Nodes[2], which is B, is focused again.
                int focusIndex = lstCRules.Nodes.IndexOf(lstCRules.FocusedNode);
                lstCRules.FocusedNode = null;
                try
                {
                    lstCRules.BeginUnboundLoad();
                    List<IExtractRule> rules = new List<IExtractRule>();
                    rules.Add(lstCRules.Nodes[focusIndex + 1][colCRule] as IExtractRule);
                    lstCRules.Nodes.RemoveAt(focusIndex + 1);
                    while (focusIndex < lstCRules.Nodes.Count)
                    {
                        rules.Add(lstCRules.Nodes[focusIndex][colCRule] as IExtractRule);
                        lstCRules.Nodes.RemoveAt(focusIndex);
                    }
                    foreach (IExtractRule rule in rules)
                    {
                        AppendNewCRule(rule);
                    }
                }
                finally
                {
                    lstCRules.EndUnboundLoad();
                    m_TrackCFocusChange = true; // Enable CFocusedNodeChanged event for reordering of rules and selecting added rule.
                    lstCRules.FocusedNode = null;
                    lstCRules.FocusedNode = lstCRules.Nodes[focusIndex + 1];
                }
                AutoTest(1000);
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Launched when the Help button is clicked.
        /// </summary>
        /// <param name="sender">The button.</param>
        /// <param name="e">Not used.</param>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Process.Start hands the address to the shell, which opens it with its default
            // handler.
            if (!string.IsNullOrEmpty(m_HelpAddress))
            {
                Process.Start(m_HelpAddress);
            }
        }

        private void btnFirstDocument_Click(object sender, EventArgs e)
        {
            SetDocument(0);
        }

        private void btnPreviousDocument_Click(object sender, EventArgs e)
        {
            // SetDocument ignores indices outside the list, so stepping before the first or past
            // the last document does nothing.
            SetDocument(m_DocumentIndex - 1);
        }

        private void btnNextDocument_Click(object sender, EventArgs e)
        {
            SetDocument(m_DocumentIndex + 1);
        }

        private void btnLastDocument_Click(object sender, EventArgs e)
        {
            SetDocument(m_Document.Length - 1);
        }

        private void btnGoToDocument_Click(object sender, EventArgs e)
        {
            // Select document number dialog.
            using (GoToDocumentDialog dialog = new GoToDocumentDialog(m_Document.Length))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // The dialog returns a 1-based document number.
                    SetDocument(dialog.DocumentNumber - 1);
                }
            }
        }

        private void btnFirstPage_Click(object sender, EventArgs e)
        {
            // The page buttons pass false, so plain paging within a document does not start the
            // automatic test.
            SetPage(0, false);
        }

        private void btnPreviousPage_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex - 1, false);
        }

        private void btnNextPage_Click(object sender, EventArgs e)
        {
            SetPage(m_PageIndex + 1, false);
        }

        private void btnLastPage_Click(object sender, EventArgs e)
        {
            SetPage(m_Document[m_DocumentIndex].PageCount - 1, false);
        }

        private void bntGoToPage_Click(object sender, EventArgs e)
        {
            // Select page number dialog.
            ICbDocument document = m_Document[m_DocumentIndex];
            // The dialog is bounded by the current document's page count.
            using (GoToPageDialog dialog = new GoToPageDialog(document.PageCount))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    int page = dialog.PageNumber - 1;
                    // Unlike the page buttons, this uses SetPage(int), which also schedules a
                    // test.
                    SetPage(page);
                }
            }
        }

        private void btnFirstBatchPage_Click(object sender, EventArgs e)
        {
            // Batch-page moves set the document first, because SetDocument picks its own page
            // through SetRulePage, and then set the wanted page.
            SetDocument(0);
            SetPage(0);
        }

        private void btnPreviousBatchPage_Click(object sender, EventArgs e)
        {
            if (0 <= m_DocumentIndex)
            {
                // At page 0 this steps to the last page of the previous document.
                if (m_PageIndex > 0)
                {
                    SetPage(m_PageIndex - 1);
                }
                else
                {
                    SetDocument(m_DocumentIndex - 1);
                    SetPage(m_Document[m_DocumentIndex].PageCount - 1);
                }
            }
        }

        private void btnNextBatchPage_Click(object sender, EventArgs e)
        {
            if (0 <= m_DocumentIndex)
            {
                // At the last page of a document this continues on the first page of the next one.
                if (m_PageIndex < m_Document[m_DocumentIndex].PageCount - 1)
                {
                    SetPage(m_PageIndex + 1);
                }
                else
                {
                    SetDocument(m_DocumentIndex + 1);
                    SetPage(0);
                }
            }
        }

        private void btnLastBatchPage_Click(object sender, EventArgs e)
        {
            if (0 <= m_DocumentIndex)
            {
                SetDocument(m_Document.Length - 1);
                SetPage(m_Document[m_DocumentIndex].PageCount - 1);
            }
        }

        private void btnGoToBatchPage_Click(object sender, EventArgs e)
        {
            // Select batch page number dialog.
            using (GoToPageDialog dialog = new GoToPageDialog(m_BatchPageCount))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    int batchPage = dialog.PageNumber - 1;

                    // Searches from the last document back to the first whose start index is at or
                    // before the requested page. Example: documents starting at 0 and 3 with batch
                    // page 5 (index 4) give document index 1, page 1.
                    int index = m_Document.Length;
                    while (0 <= --index)
                    {
                        DocumentOfBatch document = m_Document[index];
                        if (document.BatchPageIndex <= batchPage)
                        {
                            SetDocument(index);
                            SetPage(batchPage - document.BatchPageIndex);
                            break;
                        }
                    }
                }
            }
        }

        private void btnFirstSeparator_Click(object sender, EventArgs e)
        {
            // Each separator button gives a start position and a direction, 1 forwards and -1
            // backwards; next and previous start one page away from the current page.
            FindSeparator(0, 0, 1);
        }

        private void btnPreviousSeparator_Click(object sender, EventArgs e)
        {
            FindSeparator(m_DocumentIndex, m_PageIndex - 1, -1);
        }

        private void btnNextSeparator_Click(object sender, EventArgs e)
        {
            FindSeparator(m_DocumentIndex, m_PageIndex + 1, 1);
        }

        private void btnLastSeparator_Click(object sender, EventArgs e)
        {
            // Starts on the last page of the last document.
            FindSeparator(m_Document.Length - 1, m_Document[m_Document.Length - 1].PageCount - 1, -1);
        }

        private void FindSeparator(int documentIndexStart, int pageIndexStart, int increment)
        {
            // Separator search runs only in batch mode with separation switched on; otherwise the
            // click does nothing.
            if (BrowseMode.BATCH == m_BrowseMode && m_Separate)
            {
                try
                {
                    using (WaitCursor cursor = new WaitCursor(ParentForm))
                    {
                        if (string.IsNullOrEmpty(m_SeparateField))
                        {
                            throw new Exception("No separator field selected.");
                        }

                        // The rules are started once for the whole search and ended in the finally
                        // block, as in Test.
                        IExtractRule[] rules = ExtractRules;
                        bool[] started = new bool[rules.Length];
                        try
                        {
                            for (int ruleIndex = 0; ruleIndex < rules.Length; ruleIndex++)
                            {
                                IExtractRule rule = rules[ruleIndex];
                                rule.StartExtract();
                                started[ruleIndex] = true;
                            }

                            int indexFieldCount = m_IndexFieldNames.Count;
                            IndexInfo[] info = new IndexInfo[indexFieldCount];
                            for (int i = 0; i < indexFieldCount; i++)
                            {
                                // IndexInfo is seeded from the values shown for the current
                                // document and is reused as the search moves to other pages and
                                // documents.
                                info[i] = new IndexInfo(m_IndexFieldNames[i], lstIndexValues.Nodes[i][colOriginalValue].ToString());
                            }
                            int separatorIndex = ExtractUtilities.GetIndex(info, m_SeparateField);

                            int pageIndex = pageIndexStart;
                            // Walks page by page in the given direction across documents. Example
                            // going forward from page index 3 of a 3-page document: the inner loop
                            // does not run, pageIndex resets to 0 and the search goes on in the
                            // next document.
                            for (int documentIndex = documentIndexStart; 0 <= documentIndex && documentIndex < m_Document.Length; documentIndex += increment)
                            {
                                ICbDocument document = m_Document[documentIndex];
                                for (int docuPageIndex = pageIndex; 0 <= docuPageIndex && docuPageIndex < document.PageCount; docuPageIndex += increment)
                                {
                                    // ExtractRules yields the same rule objects as rules, so these
                                    // are the instances started above.
                                    ApplyRules(document, docuPageIndex, ExtractRules, ref info);
                                    // A page counts as a stop when the separator field got a
                                    // value, or when Express documents are kept and it is the
                                    // first page of its document.
                                    if (!string.IsNullOrEmpty(info[separatorIndex].AllValues(Separator)) || (m_KeepExpressDocuments && 0 == docuPageIndex))
                                    {
                                        // SetDocument and SetPage reset the shown values and
                                        // labels, so the found results are written after them.
                                        SetDocument(documentIndex);
                                        SetPage(docuPageIndex);
                                        for (int i = 0; i < indexFieldCount; i++)
                                        {
                                            lstIndexValues.Nodes[i][colProcessedValue] = info[i].AllValues(Separator);
                                            lstIndexValues.Nodes[i].Tag = info[i].AllValues("\r\n");
                                        }
                                        txtSeparator.Visible = true;
                                        return;
                                    }
                                }
                                // Backwards, the next document to visit is searched from its last
                                // page.
                                if (0 < increment)
                                {
                                    pageIndex = 0;
                                }
                                else if (0 < documentIndex)
                                {
                                    pageIndex = m_Document[documentIndex - 1].PageCount - 1;
                                }
                            }
                            // Reached when the walk leaves the batch without a hit; the outer
                            // catch shows the message.
                            throw new Exception("No separator found.");
                        }
                        finally
                        {
                            for (int i = 0; i < rules.Length; i++)
                            {
                                if (started[i])
                                {
                                    IExtractRule rule = rules[i];
                                    rule.EndExtract();
                                    started[i] = false;
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    XtraMessageBox.Show(e.Message, Text);
                }
            }
        }

        private void btnCTest_Click(object sender, EventArgs e)
        {
            Test();
        }

        private void chkCAutoTest_CheckedChanged(object sender, EventArgs e)
        {
            // Turning Auto test on disables the manual button and tests at once; turning it off
            // only re-enables the button, since AutoTest then does nothing.
            btnCTest.Enabled = !chkCAutoTest.Checked;
            AutoTest(0);
        }

        private void lstLineSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new separator changes how multi-value results are joined, so the setup is marked
            // changed and retested.
            SetupHasChanged = true;
            AutoTest(500);
        }

        /// <summary>
        /// Removes the selected rule from the rule list and then 
        /// updates the rule numbers.
        /// </summary>
        /// <param name="lstRules">Rule list instance to remove selected rule from.</param>
        /// <param name="autoTest">Start the automatic test after the removal.</param>
        private void RuleDelete(DevExpress.XtraTreeList.TreeList lstRules, bool autoTest)
        {
            if (null != lstRules.FocusedNode)
            {
                // The remaining rows are renumbered 1..n, since each row otherwise keeps the
                // number it got when appended.
                lstRules.Nodes.Remove(lstRules.FocusedNode);
                int i = 0;
                foreach (DevExpress.XtraTreeList.Nodes.TreeListNode node in lstRules.Nodes)
                {
                    node[colCNumber] = ++i;
                }
                SetupHasChanged = true;
                if (autoTest)
                {
                    AutoTest(0);
                }
            }
        }

        private void lstCRules_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            DevExpress.XtraTreeList.TreeList tree = sender as DevExpress.XtraTreeList.TreeList;
            // Only a plain right-click on a cell, with no modifier keys and the tree in its
            // regular state, focuses that row and opens the context menu.
            if (System.Windows.Forms.MouseButtons.Right == e.Button && Keys.None == Control.ModifierKeys && DevExpress.XtraTreeList.TreeListState.Regular == tree.State)
            {
                DevExpress.XtraTreeList.TreeListHitInfo hit = tree.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
                if (DevExpress.XtraTreeList.HitInfoType.Cell == hit.HitInfoType)
                {
                    lstCRules.FocusedNode = hit.Node;
                    popupMenuCRight.ShowPopup(Control.MousePosition);
                }
            }
        }

        private void btnCRightTest_ItemClick(object sender, ItemClickEventArgs e)
        {
            TestToSelected();
        }

        private void TestToSelected()
        {
            // Collects the rules from the top down to and including the focused one, matched by
            // reference. Example: rows A, B, C with B focused tests A and B.
            if (null != lstCRules.FocusedNode)
            {
                IExtractRule rule = lstCRules.FocusedNode[colCRule] as IExtractRule;

                List<IExtractRule> rules = new List<IExtractRule>();
                foreach (IExtractRule r in ExtractRules)
                {
                    rules.Add(r);
                    if (rule == r)
                    {
                        break;
                    }
                }

                Test(rules.ToArray());
            }
        }

        internal void SetProgressSettings(ProgressSettings progressSettings)
        {
            // Stored for later Setup and Apply calls; nothing on screen is refreshed.
            m_ProgressSettings = progressSettings;
        }

        internal void SetExtractSettings(bool separate, string separateField, bool keepExpressDocuments)
        {
            // Ignored outside batch mode, so the separator checks in Test and FindSeparator stay
            // off there; in batch mode a test is scheduled with the new settings.
            if (BrowseMode.BATCH == m_BrowseMode)
            {
                m_Separate = separate;
                m_SeparateField = separateField;
                m_KeepExpressDocuments = keepExpressDocuments;

                AutoTest(0);
            }
        }

        private void lstIndexValues_ShowingEditor(object sender, CancelEventArgs e)
        {
            // The inline editor is always cancelled; a dialog shows the CR/LF-joined result for
            // the field instead, when there is one.
            string tag = lstIndexValues.FocusedNode.Tag as string;
            if (!string.IsNullOrEmpty(tag))
            {
                ProcessedValueDialog.Show(lstIndexValues.FocusedNode[colIndexName] as string, tag);
            }
            e.Cancel = true;
        }

        internal void CtrlDown()
        {
            // Ctrl and Shift state is forwarded unchanged to the page image control.
            imgPage.CtrlDown();
        }

        internal void CtrlUp()
        {
            imgPage.CtrlUp();
        }

        internal void ShiftDown()
        {
            imgPage.ShiftDown();
        }

        internal void ShiftUp()
        {
            imgPage.ShiftUp();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer-created components before the base class disposal.
            if (disposing && null != components)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.SplitContainerControl splitHorizontal;
        private DevExpress.XtraEditors.GroupControl grpResult;
        private DevExpress.XtraEditors.SimpleButton btnCTest;
        private DevExpress.XtraEditors.CheckEdit chkCAutoTest;
        private DevExpress.XtraEditors.GroupControl grpDocument;
        private DevExpress.XtraEditors.SimpleButton btnGoToDocument;
        private DevExpress.XtraEditors.LabelControl lblDocumentNumber;
        private DevExpress.XtraEditors.LabelControl txtDocumentCount;
        private DevExpress.XtraEditors.SimpleButton btnLastDocument;
        private DevExpress.XtraEditors.LabelControl txtDocumentNumber;
        private DevExpress.XtraEditors.SimpleButton btnNextDocument;
        private DevExpress.XtraEditors.SimpleButton btnPreviousDocument;
        private DevExpress.XtraEditors.SimpleButton btnFirstDocument;
        private DevExpress.XtraEditors.GroupControl grpPage;
        private DevExpress.XtraEditors.LabelControl lblPageNumber;
        private DevExpress.XtraEditors.LabelControl txtPageCount;
        private DevExpress.XtraEditors.LabelControl txtPageNumber;
        private DevExpress.XtraEditors.SimpleButton btnLastPage;
        private DevExpress.XtraEditors.SimpleButton btnNextPage;
        private DevExpress.XtraEditors.SimpleButton btnPreviousPage;
        private DevExpress.XtraEditors.SimpleButton btnFirstPage;
        private DevExpress.XtraEditors.SimpleButton btnCRuleDuplicate;
        private DevExpress.XtraEditors.SplitContainerControl splitVertical;
        /// <summary>
        /// Page viewer that also draws the focused rule's selection.
        /// </summary>
        private DrawSelection imgPage;
        /// <summary>
        /// Rule rows; colCRule holds the rule object itself, and the other cells show values copied
        /// in by UpdateCRule.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList lstCRules;
        /// <summary>
        /// 1-based row position, set by AppendNewCRule and RuleDelete.
        /// </summary>
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCNumber;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCEnabled;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit chkCRuleEnabled;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCDescription;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCRule;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colCSettings;
        private DevExpress.XtraEditors.SimpleButton btnCRuleMoveUp;
        private DevExpress.XtraEditors.SimpleButton btnCRuleAdd;
        private DevExpress.XtraEditors.SimpleButton btnCRuleEdit;
        private DevExpress.XtraEditors.SimpleButton btnCRuleMoveDown;
        private DevExpress.XtraEditors.SimpleButton btnCRuleDelete;
        /// <summary>
        /// Free-text combo whose placeholders Separator decodes.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit lstLineSeparator;
        private DevExpress.XtraEditors.LabelControl lblLineSeparator;
        private DevExpress.XtraEditors.PictureEdit tipLineSeparator;
        /// <summary>
        /// One-shot delay timer armed by AutoTest.
        /// </summary>
        private System.Windows.Forms.Timer timerTest;
        private DevExpress.XtraBars.BarManager barManagerForPopupMenu;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.Utils.ToolTipController toolTipController;
        private DevExpress.XtraBars.PopupMenu popupMenuCAdd;
        private DevExpress.XtraBars.PopupMenu popupMenuCRight;
        private DevExpress.XtraEditors.SimpleButton btnGoToPage;
        private DevExpress.XtraEditors.SimpleButton btnLastSeparator;
        private DevExpress.XtraEditors.SimpleButton btnNextSeparator;
        private DevExpress.XtraEditors.SimpleButton btnPreviousSeparator;
        private DevExpress.XtraEditors.SimpleButton btnFirstSeparator;
        /// <summary>
        /// Hidden in document mode by LoadControl.
        /// </summary>
        private DevExpress.XtraEditors.PanelControl panelNavigateSeparator;
        private DevExpress.XtraEditors.PanelControl panelLineSeparator;
        /// <summary>
        /// Hidden at design time; LoadControl shows it in batch mode in the document group's place.
        /// </summary>
        private DevExpress.XtraEditors.GroupControl grpBatchPage;
        private DevExpress.XtraEditors.SimpleButton btnGoToBatchPage;
        private DevExpress.XtraEditors.LabelControl lblBatchPageNumber;
        private DevExpress.XtraEditors.LabelControl txtBatchPageCount;
        private DevExpress.XtraEditors.LabelControl txtBatchPageNumber;
        private DevExpress.XtraEditors.SimpleButton btnLastBatchPage;
        private DevExpress.XtraEditors.SimpleButton btnNextBatchPage;
        private DevExpress.XtraEditors.SimpleButton btnPreviousBatchPage;
        private DevExpress.XtraEditors.SimpleButton btnFirstBatchPage;
        /// <summary>
        /// Green and red verdict labels at the same spot; at most one is shown after a batch test.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl txtSeparator;
        private DevExpress.XtraEditors.LabelControl txtNotSeparator;
        /// <summary>
        /// One row per index field; colProcessedValue shows the joined result and the row Tag keeps
        /// the CR/LF-joined text.
        /// </summary>
        private DevExpress.XtraTreeList.TreeList lstIndexValues;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colIndexName;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colOriginalValue;
        private DevExpress.XtraTreeList.Columns.TreeListColumn colProcessedValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit txtIndexValue;
        private DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit btnIndexValue;
        private DevExpress.XtraEditors.GroupControl grpTest;
        private DevExpress.XtraEditors.SimpleButton btnCRuleTestToSelected;
        private DevExpress.XtraEditors.SimpleButton btnHelp;

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtractSetup));
            DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
            this.splitHorizontal = new DevExpress.XtraEditors.SplitContainerControl();
            this.btnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRuleTestToSelected = new DevExpress.XtraEditors.SimpleButton();
            this.grpTest = new DevExpress.XtraEditors.GroupControl();
            this.btnCTest = new DevExpress.XtraEditors.SimpleButton();
            this.toolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.chkCAutoTest = new DevExpress.XtraEditors.CheckEdit();
            this.btnCRuleAdd = new DevExpress.XtraEditors.SimpleButton();
            this.grpPage = new DevExpress.XtraEditors.GroupControl();
            this.btnGoToPage = new DevExpress.XtraEditors.SimpleButton();
            this.lblPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtPageCount = new DevExpress.XtraEditors.LabelControl();
            this.txtPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnLastPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstPage = new DevExpress.XtraEditors.SimpleButton();
            this.splitVertical = new DevExpress.XtraEditors.SplitContainerControl();
            this.imgPage = new MisaRo.Controls.DrawSelection();
            this.lstCRules = new DevExpress.XtraTreeList.TreeList();
            this.colCNumber = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCEnabled = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.chkCRuleEnabled = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.colCDescription = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCRule = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colCSettings = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.grpBatchPage = new DevExpress.XtraEditors.GroupControl();
            this.btnGoToBatchPage = new DevExpress.XtraEditors.SimpleButton();
            this.lblBatchPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtBatchPageCount = new DevExpress.XtraEditors.LabelControl();
            this.txtBatchPageNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnLastBatchPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnNextBatchPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousBatchPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstBatchPage = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRuleDuplicate = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRuleDelete = new DevExpress.XtraEditors.SimpleButton();
            this.grpDocument = new DevExpress.XtraEditors.GroupControl();
            this.btnGoToDocument = new DevExpress.XtraEditors.SimpleButton();
            this.lblDocumentNumber = new DevExpress.XtraEditors.LabelControl();
            this.txtDocumentCount = new DevExpress.XtraEditors.LabelControl();
            this.btnLastDocument = new DevExpress.XtraEditors.SimpleButton();
            this.txtDocumentNumber = new DevExpress.XtraEditors.LabelControl();
            this.btnNextDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnFirstDocument = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRuleMoveDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRuleMoveUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnCRuleEdit = new DevExpress.XtraEditors.SimpleButton();
            this.grpResult = new DevExpress.XtraEditors.GroupControl();
            this.lstIndexValues = new DevExpress.XtraTreeList.TreeList();
            this.colIndexName = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colOriginalValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.colProcessedValue = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.txtIndexValue = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.btnIndexValue = new DevExpress.XtraEditors.Repository.RepositoryItemButtonEdit();
            this.panelNavigateSeparator = new DevExpress.XtraEditors.PanelControl();
            this.btnFirstSeparator = new DevExpress.XtraEditors.SimpleButton();
            this.txtNotSeparator = new DevExpress.XtraEditors.LabelControl();
            this.btnLastSeparator = new DevExpress.XtraEditors.SimpleButton();
            this.btnPreviousSeparator = new DevExpress.XtraEditors.SimpleButton();
            this.txtSeparator = new DevExpress.XtraEditors.LabelControl();
            this.btnNextSeparator = new DevExpress.XtraEditors.SimpleButton();
            this.lstLineSeparator = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblLineSeparator = new DevExpress.XtraEditors.LabelControl();
            this.tipLineSeparator = new DevExpress.XtraEditors.PictureEdit();
            this.timerTest = new System.Windows.Forms.Timer(this.components);
            this.barManagerForPopupMenu = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.popupMenuCAdd = new DevExpress.XtraBars.PopupMenu(this.components);
            this.popupMenuCRight = new DevExpress.XtraBars.PopupMenu(this.components);
            this.panelLineSeparator = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitHorizontal)).BeginInit();
            this.splitHorizontal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpTest)).BeginInit();
            this.grpTest.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkCAutoTest.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).BeginInit();
            this.grpPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitVertical)).BeginInit();
            this.splitVertical.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstCRules)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCRuleEnabled)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchPage)).BeginInit();
            this.grpBatchPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).BeginInit();
            this.grpDocument.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).BeginInit();
            this.grpResult.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexValues)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIndexValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIndexValue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNavigateSeparator)).BeginInit();
            this.panelNavigateSeparator.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lstLineSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLineSeparator.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCAdd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCRight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLineSeparator)).BeginInit();
            this.panelLineSeparator.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitHorizontal
            // 
            this.splitHorizontal.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitHorizontal.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitHorizontal.Location = new System.Drawing.Point(2, 3);
            this.splitHorizontal.Name = "splitHorizontal";
            // 
            // splitHorizontal.Panel1
            // 
            this.splitHorizontal.Panel1.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.splitHorizontal.Panel1.Appearance.Options.UseBackColor = true;
            this.splitHorizontal.Panel1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitHorizontal.Panel1.Controls.Add(this.btnHelp);
            this.splitHorizontal.Panel1.Controls.Add(this.btnCRuleTestToSelected);
            this.splitHorizontal.Panel1.Controls.Add(this.grpTest);
            this.splitHorizontal.Panel1.Controls.Add(this.btnCRuleAdd);
            this.splitHorizontal.Panel1.Controls.Add(this.grpPage);
            this.splitHorizontal.Panel1.Controls.Add(this.splitVertical);
            this.splitHorizontal.Panel1.Controls.Add(this.grpBatchPage);
            this.splitHorizontal.Panel1.Controls.Add(this.btnCRuleDuplicate);
            this.splitHorizontal.Panel1.Controls.Add(this.btnCRuleDelete);
            this.splitHorizontal.Panel1.Controls.Add(this.grpDocument);
            this.splitHorizontal.Panel1.Controls.Add(this.btnCRuleMoveDown);
            this.splitHorizontal.Panel1.Controls.Add(this.btnCRuleMoveUp);
            this.splitHorizontal.Panel1.Controls.Add(this.btnCRuleEdit);
            this.splitHorizontal.Panel1.Text = "Panel1";
            // 
            // splitHorizontal.Panel2
            // 
            this.splitHorizontal.Panel2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.splitHorizontal.Panel2.Controls.Add(this.grpResult);
            this.splitHorizontal.Panel2.Text = "Panel2";
            this.splitHorizontal.Size = new System.Drawing.Size(951, 410);
            this.splitHorizontal.SplitterPosition = 647;
            this.splitHorizontal.TabIndex = 0;
            this.splitHorizontal.Text = "splitContainerControl2";
            // 
            // btnHelp
            // 
            this.btnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnHelp.Enabled = false;
            this.btnHelp.Location = new System.Drawing.Point(555, 332);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(90, 23);
            this.btnHelp.TabIndex = 11;
            this.btnHelp.Text = "Help";
            this.btnHelp.Visible = false;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // btnCRuleTestToSelected
            // 
            this.btnCRuleTestToSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCRuleTestToSelected.Appearance.Options.UseTextOptions = true;
            this.btnCRuleTestToSelected.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCRuleTestToSelected.Enabled = false;
            this.btnCRuleTestToSelected.Location = new System.Drawing.Point(555, 183);
            this.btnCRuleTestToSelected.Name = "btnCRuleTestToSelected";
            this.btnCRuleTestToSelected.Size = new System.Drawing.Size(90, 46);
            this.btnCRuleTestToSelected.TabIndex = 8;
            this.btnCRuleTestToSelected.Text = "Test up to selected rule";
            this.btnCRuleTestToSelected.Click += new System.EventHandler(this.btnCRuleTestToSelected_Click);
            // 
            // grpTest
            // 
            this.grpTest.Controls.Add(this.btnCTest);
            this.grpTest.Controls.Add(this.chkCAutoTest);
            this.grpTest.Location = new System.Drawing.Point(514, 0);
            this.grpTest.Name = "grpTest";
            this.grpTest.Size = new System.Drawing.Size(129, 76);
            this.grpTest.TabIndex = 3;
            this.grpTest.Text = "Test";
            // 
            // btnCTest
            // 
            this.btnCTest.AllowFocus = false;
            this.btnCTest.Appearance.Options.UseTextOptions = true;
            this.btnCTest.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnCTest.Image = global::MisaRo.Properties.Resources.test_32;
            this.btnCTest.Location = new System.Drawing.Point(5, 25);
            this.btnCTest.Name = "btnCTest";
            this.btnCTest.Size = new System.Drawing.Size(45, 46);
            toolTipItem1.Text = "Test rules (F5)";
            superToolTip1.Items.Add(toolTipItem1);
            this.btnCTest.SuperTip = superToolTip1;
            this.btnCTest.TabIndex = 0;
            this.btnCTest.Text = "&Test";
            this.btnCTest.ToolTipController = this.toolTipController;
            this.btnCTest.Click += new System.EventHandler(this.btnCTest_Click);
            // 
            // toolTipController
            // 
            this.toolTipController.AutoPopDelay = 20000;
            // 
            // chkCAutoTest
            // 
            this.chkCAutoTest.Location = new System.Drawing.Point(56, 38);
            this.chkCAutoTest.Name = "chkCAutoTest";
            this.chkCAutoTest.Properties.Caption = "Auto te&st";
            this.chkCAutoTest.Size = new System.Drawing.Size(73, 19);
            this.chkCAutoTest.TabIndex = 1;
            this.chkCAutoTest.CheckedChanged += new System.EventHandler(this.chkCAutoTest_CheckedChanged);
            // 
            // btnCRuleAdd
            // 
            this.btnCRuleAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCRuleAdd.Location = new System.Drawing.Point(555, 81);
            this.btnCRuleAdd.Name = "btnCRuleAdd";
            this.btnCRuleAdd.Size = new System.Drawing.Size(90, 23);
            this.btnCRuleAdd.TabIndex = 5;
            this.btnCRuleAdd.Text = "&Add...";
            this.btnCRuleAdd.Click += new System.EventHandler(this.btnCRuleAdd_Click);
            // 
            // grpPage
            // 
            this.grpPage.Controls.Add(this.btnGoToPage);
            this.grpPage.Controls.Add(this.lblPageNumber);
            this.grpPage.Controls.Add(this.txtPageCount);
            this.grpPage.Controls.Add(this.txtPageNumber);
            this.grpPage.Controls.Add(this.btnLastPage);
            this.grpPage.Controls.Add(this.btnNextPage);
            this.grpPage.Controls.Add(this.btnPreviousPage);
            this.grpPage.Controls.Add(this.btnFirstPage);
            this.grpPage.Location = new System.Drawing.Point(257, 0);
            this.grpPage.Name = "grpPage";
            this.grpPage.Size = new System.Drawing.Size(251, 76);
            this.grpPage.TabIndex = 2;
            this.grpPage.Text = "Page";
            // 
            // btnGoToPage
            // 
            this.btnGoToPage.AllowFocus = false;
            this.btnGoToPage.Appearance.Options.UseTextOptions = true;
            this.btnGoToPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGoToPage.Enabled = false;
            this.btnGoToPage.Image = global::MisaRo.Properties.Resources.goto_32;
            this.btnGoToPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnGoToPage.Location = new System.Drawing.Point(201, 25);
            this.btnGoToPage.Name = "btnGoToPage";
            this.btnGoToPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem2.Text = "Go To";
            superToolTip2.Items.Add(toolTipItem2);
            this.btnGoToPage.SuperTip = superToolTip2;
            this.btnGoToPage.TabIndex = 7;
            this.btnGoToPage.Click += new System.EventHandler(this.bntGoToPage_Click);
            // 
            // lblPageNumber
            // 
            this.lblPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblPageNumber.Appearance.Options.UseForeColor = true;
            this.lblPageNumber.Location = new System.Drawing.Point(109, 3);
            this.lblPageNumber.Name = "lblPageNumber";
            this.lblPageNumber.Size = new System.Drawing.Size(4, 13);
            this.lblPageNumber.TabIndex = 1;
            this.lblPageNumber.Text = "/";
            // 
            // txtPageCount
            // 
            this.txtPageCount.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtPageCount.Appearance.Options.UseForeColor = true;
            this.txtPageCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtPageCount.Location = new System.Drawing.Point(118, 4);
            this.txtPageCount.Name = "txtPageCount";
            this.txtPageCount.Size = new System.Drawing.Size(35, 13);
            this.txtPageCount.TabIndex = 2;
            // 
            // txtPageNumber
            // 
            this.txtPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtPageNumber.Appearance.Options.UseForeColor = true;
            this.txtPageNumber.Appearance.Options.UseTextOptions = true;
            this.txtPageNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtPageNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtPageNumber.Location = new System.Drawing.Point(69, 4);
            this.txtPageNumber.Name = "txtPageNumber";
            this.txtPageNumber.Size = new System.Drawing.Size(35, 13);
            this.txtPageNumber.TabIndex = 0;
            // 
            // btnLastPage
            // 
            this.btnLastPage.AllowFocus = false;
            this.btnLastPage.Appearance.Options.UseTextOptions = true;
            this.btnLastPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLastPage.Enabled = false;
            this.btnLastPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_LastPage_32;
            this.btnLastPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLastPage.Location = new System.Drawing.Point(152, 25);
            this.btnLastPage.Name = "btnLastPage";
            this.btnLastPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem3.Text = "Last";
            superToolTip3.Items.Add(toolTipItem3);
            this.btnLastPage.SuperTip = superToolTip3;
            this.btnLastPage.TabIndex = 6;
            this.btnLastPage.ToolTipController = this.toolTipController;
            this.btnLastPage.Click += new System.EventHandler(this.btnLastPage_Click);
            // 
            // btnNextPage
            // 
            this.btnNextPage.AllowFocus = false;
            this.btnNextPage.Appearance.Options.UseTextOptions = true;
            this.btnNextPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNextPage.Enabled = false;
            this.btnNextPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_NextPage_32;
            this.btnNextPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnNextPage.Location = new System.Drawing.Point(103, 25);
            this.btnNextPage.Name = "btnNextPage";
            this.btnNextPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem4.Text = "Next";
            superToolTip4.Items.Add(toolTipItem4);
            this.btnNextPage.SuperTip = superToolTip4;
            this.btnNextPage.TabIndex = 5;
            this.btnNextPage.ToolTipController = this.toolTipController;
            this.btnNextPage.Click += new System.EventHandler(this.btnNextPage_Click);
            // 
            // btnPreviousPage
            // 
            this.btnPreviousPage.AllowFocus = false;
            this.btnPreviousPage.Appearance.Options.UseTextOptions = true;
            this.btnPreviousPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPreviousPage.Enabled = false;
            this.btnPreviousPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_PreviousPage_32;
            this.btnPreviousPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPreviousPage.Location = new System.Drawing.Point(54, 25);
            this.btnPreviousPage.Name = "btnPreviousPage";
            this.btnPreviousPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem5.Text = "Previous";
            superToolTip5.Items.Add(toolTipItem5);
            this.btnPreviousPage.SuperTip = superToolTip5;
            this.btnPreviousPage.TabIndex = 4;
            this.btnPreviousPage.ToolTipController = this.toolTipController;
            this.btnPreviousPage.Click += new System.EventHandler(this.btnPreviousPage_Click);
            // 
            // btnFirstPage
            // 
            this.btnFirstPage.AllowFocus = false;
            this.btnFirstPage.Appearance.Options.UseTextOptions = true;
            this.btnFirstPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFirstPage.Enabled = false;
            this.btnFirstPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_FirstPage_32;
            this.btnFirstPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFirstPage.Location = new System.Drawing.Point(5, 25);
            this.btnFirstPage.Name = "btnFirstPage";
            this.btnFirstPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem6.Text = "First";
            superToolTip6.Items.Add(toolTipItem6);
            this.btnFirstPage.SuperTip = superToolTip6;
            this.btnFirstPage.TabIndex = 3;
            this.btnFirstPage.ToolTipController = this.toolTipController;
            this.btnFirstPage.Click += new System.EventHandler(this.btnFirstPage_Click);
            // 
            // splitVertical
            // 
            this.splitVertical.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitVertical.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
            this.splitVertical.Location = new System.Drawing.Point(0, 82);
            this.splitVertical.Name = "splitVertical";
            // 
            // splitVertical.Panel1
            // 
            this.splitVertical.Panel1.Controls.Add(this.imgPage);
            this.splitVertical.Panel1.MinSize = 150;
            this.splitVertical.Panel1.Text = "Page";
            // 
            // splitVertical.Panel2
            // 
            this.splitVertical.Panel2.Controls.Add(this.lstCRules);
            this.splitVertical.Panel2.MinSize = 150;
            this.splitVertical.Panel2.Text = "Rules";
            this.splitVertical.Size = new System.Drawing.Size(551, 325);
            this.splitVertical.SplitterPosition = 272;
            this.splitVertical.TabIndex = 4;
            this.splitVertical.Text = "splitContainerControl1";
            // 
            // imgPage
            // 
            this.imgPage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imgPage.Location = new System.Drawing.Point(0, 0);
            this.imgPage.Name = "imgPage";
            this.imgPage.Size = new System.Drawing.Size(268, 321);
            this.imgPage.TabIndex = 0;
            // 
            // lstCRules
            // 
            this.lstCRules.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lstCRules.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colCNumber,
            this.colCEnabled,
            this.colCDescription,
            this.colCRule,
            this.colCSettings});
            this.lstCRules.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstCRules.Location = new System.Drawing.Point(0, 0);
            this.lstCRules.Name = "lstCRules";
            this.lstCRules.BeginUnboundLoad();
            this.lstCRules.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null}, -1);
            this.lstCRules.AppendNode(new object[] {
            null,
            null,
            null,
            null,
            null}, 0);
            this.lstCRules.EndUnboundLoad();
            this.lstCRules.OptionsBehavior.AllowIncrementalSearch = true;
            this.lstCRules.OptionsMenu.EnableColumnMenu = false;
            this.lstCRules.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstCRules.OptionsView.ShowFocusedFrame = false;
            this.lstCRules.OptionsView.ShowIndicator = false;
            this.lstCRules.OptionsView.ShowRoot = false;
            this.lstCRules.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.chkCRuleEnabled});
            this.lstCRules.Size = new System.Drawing.Size(269, 321);
            this.lstCRules.TabIndex = 0;
            this.lstCRules.FocusedNodeChanged += new DevExpress.XtraTreeList.FocusedNodeChangedEventHandler(this.lstCRules_FocusedNodeChanged);
            this.lstCRules.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lstCRules_MouseDoubleClick);
            this.lstCRules.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstCRules_MouseUp);
            // 
            // colCNumber
            // 
            this.colCNumber.AppearanceCell.Options.UseTextOptions = true;
            this.colCNumber.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCNumber.Name = "colCNumber";
            this.colCNumber.OptionsColumn.AllowEdit = false;
            this.colCNumber.OptionsColumn.AllowFocus = false;
            this.colCNumber.OptionsColumn.AllowMove = false;
            this.colCNumber.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCNumber.OptionsColumn.AllowSize = false;
            this.colCNumber.OptionsColumn.AllowSort = false;
            this.colCNumber.OptionsColumn.FixedWidth = true;
            this.colCNumber.OptionsColumn.ReadOnly = true;
            this.colCNumber.Visible = true;
            this.colCNumber.VisibleIndex = 0;
            this.colCNumber.Width = 25;
            // 
            // colCEnabled
            // 
            this.colCEnabled.AppearanceHeader.Options.UseTextOptions = true;
            this.colCEnabled.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colCEnabled.Caption = "Enabled";
            this.colCEnabled.ColumnEdit = this.chkCRuleEnabled;
            this.colCEnabled.FieldName = "Enabled";
            this.colCEnabled.Name = "colCEnabled";
            this.colCEnabled.OptionsColumn.AllowMove = false;
            this.colCEnabled.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCEnabled.OptionsColumn.AllowSort = false;
            this.colCEnabled.OptionsColumn.FixedWidth = true;
            this.colCEnabled.Visible = true;
            this.colCEnabled.VisibleIndex = 1;
            this.colCEnabled.Width = 20;
            // 
            // chkCRuleEnabled
            // 
            this.chkCRuleEnabled.AutoHeight = false;
            this.chkCRuleEnabled.Name = "chkCRuleEnabled";
            this.chkCRuleEnabled.CheckedChanged += new System.EventHandler(this.chkCRuleEnabled_CheckedChanged);
            // 
            // colCDescription
            // 
            this.colCDescription.Name = "colCDescription";
            this.colCDescription.OptionsColumn.AllowEdit = false;
            this.colCDescription.OptionsColumn.AllowFocus = false;
            this.colCDescription.OptionsColumn.AllowMove = false;
            this.colCDescription.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCDescription.OptionsColumn.AllowSort = false;
            this.colCDescription.OptionsColumn.FixedWidth = true;
            this.colCDescription.OptionsColumn.ReadOnly = true;
            this.colCDescription.Visible = true;
            this.colCDescription.VisibleIndex = 2;
            this.colCDescription.Width = 20;
            // 
            // colCRule
            // 
            this.colCRule.Caption = "Rule";
            this.colCRule.FieldName = "Rule";
            this.colCRule.MinWidth = 95;
            this.colCRule.Name = "colCRule";
            this.colCRule.OptionsColumn.AllowEdit = false;
            this.colCRule.OptionsColumn.AllowFocus = false;
            this.colCRule.OptionsColumn.AllowMove = false;
            this.colCRule.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCRule.OptionsColumn.AllowSort = false;
            this.colCRule.OptionsColumn.ReadOnly = true;
            this.colCRule.Visible = true;
            this.colCRule.VisibleIndex = 3;
            this.colCRule.Width = 100;
            // 
            // colCSettings
            // 
            this.colCSettings.Caption = "Settings";
            this.colCSettings.FieldName = "Settings";
            this.colCSettings.MinWidth = 135;
            this.colCSettings.Name = "colCSettings";
            this.colCSettings.OptionsColumn.AllowEdit = false;
            this.colCSettings.OptionsColumn.AllowFocus = false;
            this.colCSettings.OptionsColumn.AllowMove = false;
            this.colCSettings.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colCSettings.OptionsColumn.AllowSort = false;
            this.colCSettings.OptionsColumn.ReadOnly = true;
            this.colCSettings.Visible = true;
            this.colCSettings.VisibleIndex = 4;
            this.colCSettings.Width = 150;
            // 
            // grpBatchPage
            // 
            this.grpBatchPage.Controls.Add(this.btnGoToBatchPage);
            this.grpBatchPage.Controls.Add(this.lblBatchPageNumber);
            this.grpBatchPage.Controls.Add(this.txtBatchPageCount);
            this.grpBatchPage.Controls.Add(this.txtBatchPageNumber);
            this.grpBatchPage.Controls.Add(this.btnLastBatchPage);
            this.grpBatchPage.Controls.Add(this.btnNextBatchPage);
            this.grpBatchPage.Controls.Add(this.btnPreviousBatchPage);
            this.grpBatchPage.Controls.Add(this.btnFirstBatchPage);
            this.grpBatchPage.Enabled = false;
            this.grpBatchPage.Location = new System.Drawing.Point(59, 30);
            this.grpBatchPage.Name = "grpBatchPage";
            this.grpBatchPage.Size = new System.Drawing.Size(251, 76);
            this.grpBatchPage.TabIndex = 0;
            this.grpBatchPage.Text = "Batch Page";
            this.grpBatchPage.Visible = false;
            // 
            // btnGoToBatchPage
            // 
            this.btnGoToBatchPage.AllowFocus = false;
            this.btnGoToBatchPage.Appearance.Options.UseTextOptions = true;
            this.btnGoToBatchPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGoToBatchPage.Image = global::MisaRo.Properties.Resources.goto_32;
            this.btnGoToBatchPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnGoToBatchPage.Location = new System.Drawing.Point(201, 25);
            this.btnGoToBatchPage.Name = "btnGoToBatchPage";
            this.btnGoToBatchPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem7.Text = "Go To";
            superToolTip7.Items.Add(toolTipItem7);
            this.btnGoToBatchPage.SuperTip = superToolTip7;
            this.btnGoToBatchPage.TabIndex = 7;
            this.btnGoToBatchPage.ToolTipController = this.toolTipController;
            this.btnGoToBatchPage.Click += new System.EventHandler(this.btnGoToBatchPage_Click);
            // 
            // lblBatchPageNumber
            // 
            this.lblBatchPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBatchPageNumber.Appearance.Options.UseForeColor = true;
            this.lblBatchPageNumber.Location = new System.Drawing.Point(109, 3);
            this.lblBatchPageNumber.Name = "lblBatchPageNumber";
            this.lblBatchPageNumber.Size = new System.Drawing.Size(4, 13);
            this.lblBatchPageNumber.TabIndex = 1;
            this.lblBatchPageNumber.Text = "/";
            // 
            // txtBatchPageCount
            // 
            this.txtBatchPageCount.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtBatchPageCount.Appearance.Options.UseForeColor = true;
            this.txtBatchPageCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtBatchPageCount.Location = new System.Drawing.Point(118, 4);
            this.txtBatchPageCount.Name = "txtBatchPageCount";
            this.txtBatchPageCount.Size = new System.Drawing.Size(35, 13);
            this.txtBatchPageCount.TabIndex = 2;
            // 
            // txtBatchPageNumber
            // 
            this.txtBatchPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtBatchPageNumber.Appearance.Options.UseForeColor = true;
            this.txtBatchPageNumber.Appearance.Options.UseTextOptions = true;
            this.txtBatchPageNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtBatchPageNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtBatchPageNumber.Location = new System.Drawing.Point(69, 4);
            this.txtBatchPageNumber.Name = "txtBatchPageNumber";
            this.txtBatchPageNumber.Size = new System.Drawing.Size(35, 13);
            this.txtBatchPageNumber.TabIndex = 0;
            // 
            // btnLastBatchPage
            // 
            this.btnLastBatchPage.AllowFocus = false;
            this.btnLastBatchPage.Appearance.Options.UseTextOptions = true;
            this.btnLastBatchPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLastBatchPage.Enabled = false;
            this.btnLastBatchPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_LastPage_32;
            this.btnLastBatchPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLastBatchPage.Location = new System.Drawing.Point(152, 25);
            this.btnLastBatchPage.Name = "btnLastBatchPage";
            this.btnLastBatchPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem8.Text = "Last";
            superToolTip8.Items.Add(toolTipItem8);
            this.btnLastBatchPage.SuperTip = superToolTip8;
            this.btnLastBatchPage.TabIndex = 6;
            this.btnLastBatchPage.ToolTipController = this.toolTipController;
            this.btnLastBatchPage.Click += new System.EventHandler(this.btnLastBatchPage_Click);
            // 
            // btnNextBatchPage
            // 
            this.btnNextBatchPage.AllowFocus = false;
            this.btnNextBatchPage.Appearance.Options.UseTextOptions = true;
            this.btnNextBatchPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNextBatchPage.Enabled = false;
            this.btnNextBatchPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_NextPage_32;
            this.btnNextBatchPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnNextBatchPage.Location = new System.Drawing.Point(103, 25);
            this.btnNextBatchPage.Name = "btnNextBatchPage";
            this.btnNextBatchPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem9.Text = "Next";
            superToolTip9.Items.Add(toolTipItem9);
            this.btnNextBatchPage.SuperTip = superToolTip9;
            this.btnNextBatchPage.TabIndex = 5;
            this.btnNextBatchPage.ToolTipController = this.toolTipController;
            this.btnNextBatchPage.Click += new System.EventHandler(this.btnNextBatchPage_Click);
            // 
            // btnPreviousBatchPage
            // 
            this.btnPreviousBatchPage.AllowFocus = false;
            this.btnPreviousBatchPage.Appearance.Options.UseTextOptions = true;
            this.btnPreviousBatchPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPreviousBatchPage.Enabled = false;
            this.btnPreviousBatchPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_PreviousPage_32;
            this.btnPreviousBatchPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPreviousBatchPage.Location = new System.Drawing.Point(54, 25);
            this.btnPreviousBatchPage.Name = "btnPreviousBatchPage";
            this.btnPreviousBatchPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem10.Text = "Previous";
            superToolTip10.Items.Add(toolTipItem10);
            this.btnPreviousBatchPage.SuperTip = superToolTip10;
            this.btnPreviousBatchPage.TabIndex = 4;
            this.btnPreviousBatchPage.ToolTipController = this.toolTipController;
            this.btnPreviousBatchPage.Click += new System.EventHandler(this.btnPreviousBatchPage_Click);
            // 
            // btnFirstBatchPage
            // 
            this.btnFirstBatchPage.AllowFocus = false;
            this.btnFirstBatchPage.Appearance.Options.UseTextOptions = true;
            this.btnFirstBatchPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFirstBatchPage.Enabled = false;
            this.btnFirstBatchPage.Image = global::MisaRo.Properties.Resources.ImgEdtr_FirstPage_32;
            this.btnFirstBatchPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFirstBatchPage.Location = new System.Drawing.Point(5, 25);
            this.btnFirstBatchPage.Name = "btnFirstBatchPage";
            this.btnFirstBatchPage.Size = new System.Drawing.Size(45, 46);
            toolTipItem11.Text = "First";
            superToolTip11.Items.Add(toolTipItem11);
            this.btnFirstBatchPage.SuperTip = superToolTip11;
            this.btnFirstBatchPage.TabIndex = 3;
            this.btnFirstBatchPage.ToolTipController = this.toolTipController;
            this.btnFirstBatchPage.Click += new System.EventHandler(this.btnFirstBatchPage_Click);
            // 
            // btnCRuleDuplicate
            // 
            this.btnCRuleDuplicate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCRuleDuplicate.Enabled = false;
            this.btnCRuleDuplicate.Location = new System.Drawing.Point(555, 107);
            this.btnCRuleDuplicate.Name = "btnCRuleDuplicate";
            this.btnCRuleDuplicate.Size = new System.Drawing.Size(90, 23);
            this.btnCRuleDuplicate.TabIndex = 6;
            this.btnCRuleDuplicate.Text = "Dupli&cate";
            this.btnCRuleDuplicate.Click += new System.EventHandler(this.btnCRuleDuplicate_Click);
            // 
            // btnCRuleDelete
            // 
            this.btnCRuleDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCRuleDelete.Enabled = false;
            this.btnCRuleDelete.Location = new System.Drawing.Point(555, 384);
            this.btnCRuleDelete.Name = "btnCRuleDelete";
            this.btnCRuleDelete.Size = new System.Drawing.Size(90, 23);
            this.btnCRuleDelete.TabIndex = 12;
            this.btnCRuleDelete.Text = "&Delete";
            this.btnCRuleDelete.Click += new System.EventHandler(this.btnCRuleDelete_Click);
            // 
            // grpDocument
            // 
            this.grpDocument.Controls.Add(this.btnGoToDocument);
            this.grpDocument.Controls.Add(this.lblDocumentNumber);
            this.grpDocument.Controls.Add(this.txtDocumentCount);
            this.grpDocument.Controls.Add(this.btnLastDocument);
            this.grpDocument.Controls.Add(this.txtDocumentNumber);
            this.grpDocument.Controls.Add(this.btnNextDocument);
            this.grpDocument.Controls.Add(this.btnPreviousDocument);
            this.grpDocument.Controls.Add(this.btnFirstDocument);
            this.grpDocument.Location = new System.Drawing.Point(0, 0);
            this.grpDocument.Name = "grpDocument";
            this.grpDocument.Size = new System.Drawing.Size(251, 76);
            this.grpDocument.TabIndex = 1;
            this.grpDocument.Text = "Document";
            // 
            // btnGoToDocument
            // 
            this.btnGoToDocument.AllowFocus = false;
            this.btnGoToDocument.Appearance.Options.UseTextOptions = true;
            this.btnGoToDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnGoToDocument.Enabled = false;
            this.btnGoToDocument.Image = global::MisaRo.Properties.Resources.goto_32;
            this.btnGoToDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnGoToDocument.Location = new System.Drawing.Point(201, 25);
            this.btnGoToDocument.Name = "btnGoToDocument";
            this.btnGoToDocument.Size = new System.Drawing.Size(45, 46);
            toolTipItem12.Text = "Go To";
            superToolTip12.Items.Add(toolTipItem12);
            this.btnGoToDocument.SuperTip = superToolTip12;
            this.btnGoToDocument.TabIndex = 7;
            this.btnGoToDocument.ToolTipController = this.toolTipController;
            this.btnGoToDocument.Click += new System.EventHandler(this.btnGoToDocument_Click);
            // 
            // lblDocumentNumber
            // 
            this.lblDocumentNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblDocumentNumber.Appearance.Options.UseForeColor = true;
            this.lblDocumentNumber.Location = new System.Drawing.Point(109, 3);
            this.lblDocumentNumber.Name = "lblDocumentNumber";
            this.lblDocumentNumber.Size = new System.Drawing.Size(4, 13);
            this.lblDocumentNumber.TabIndex = 1;
            this.lblDocumentNumber.Text = "/";
            // 
            // txtDocumentCount
            // 
            this.txtDocumentCount.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtDocumentCount.Appearance.Options.UseForeColor = true;
            this.txtDocumentCount.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtDocumentCount.Location = new System.Drawing.Point(118, 4);
            this.txtDocumentCount.Name = "txtDocumentCount";
            this.txtDocumentCount.Size = new System.Drawing.Size(35, 13);
            this.txtDocumentCount.TabIndex = 2;
            // 
            // btnLastDocument
            // 
            this.btnLastDocument.AllowFocus = false;
            this.btnLastDocument.Appearance.Options.UseTextOptions = true;
            this.btnLastDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLastDocument.Enabled = false;
            this.btnLastDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_Last_32;
            this.btnLastDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLastDocument.Location = new System.Drawing.Point(152, 25);
            this.btnLastDocument.Name = "btnLastDocument";
            this.btnLastDocument.Size = new System.Drawing.Size(45, 46);
            toolTipItem13.Text = "Last";
            superToolTip13.Items.Add(toolTipItem13);
            this.btnLastDocument.SuperTip = superToolTip13;
            this.btnLastDocument.TabIndex = 6;
            this.btnLastDocument.ToolTipController = this.toolTipController;
            this.btnLastDocument.Click += new System.EventHandler(this.btnLastDocument_Click);
            // 
            // txtDocumentNumber
            // 
            this.txtDocumentNumber.Appearance.ForeColor = System.Drawing.Color.White;
            this.txtDocumentNumber.Appearance.Options.UseForeColor = true;
            this.txtDocumentNumber.Appearance.Options.UseTextOptions = true;
            this.txtDocumentNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtDocumentNumber.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtDocumentNumber.Location = new System.Drawing.Point(69, 4);
            this.txtDocumentNumber.Name = "txtDocumentNumber";
            this.txtDocumentNumber.Size = new System.Drawing.Size(35, 13);
            this.txtDocumentNumber.TabIndex = 0;
            // 
            // btnNextDocument
            // 
            this.btnNextDocument.AllowFocus = false;
            this.btnNextDocument.Appearance.Options.UseTextOptions = true;
            this.btnNextDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNextDocument.Enabled = false;
            this.btnNextDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_Next_32;
            this.btnNextDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnNextDocument.Location = new System.Drawing.Point(103, 25);
            this.btnNextDocument.Name = "btnNextDocument";
            this.btnNextDocument.Size = new System.Drawing.Size(45, 46);
            toolTipItem14.Text = "Next";
            superToolTip14.Items.Add(toolTipItem14);
            this.btnNextDocument.SuperTip = superToolTip14;
            this.btnNextDocument.TabIndex = 5;
            this.btnNextDocument.ToolTipController = this.toolTipController;
            this.btnNextDocument.Click += new System.EventHandler(this.btnNextDocument_Click);
            // 
            // btnPreviousDocument
            // 
            this.btnPreviousDocument.AllowFocus = false;
            this.btnPreviousDocument.Appearance.Options.UseTextOptions = true;
            this.btnPreviousDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPreviousDocument.Enabled = false;
            this.btnPreviousDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_Previous_32;
            this.btnPreviousDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPreviousDocument.Location = new System.Drawing.Point(54, 25);
            this.btnPreviousDocument.Name = "btnPreviousDocument";
            this.btnPreviousDocument.Size = new System.Drawing.Size(45, 46);
            toolTipItem15.Text = "Previous";
            superToolTip15.Items.Add(toolTipItem15);
            this.btnPreviousDocument.SuperTip = superToolTip15;
            this.btnPreviousDocument.TabIndex = 4;
            this.btnPreviousDocument.ToolTipController = this.toolTipController;
            this.btnPreviousDocument.Click += new System.EventHandler(this.btnPreviousDocument_Click);
            // 
            // btnFirstDocument
            // 
            this.btnFirstDocument.AllowFocus = false;
            this.btnFirstDocument.Appearance.Options.UseTextOptions = true;
            this.btnFirstDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFirstDocument.Enabled = false;
            this.btnFirstDocument.Image = global::MisaRo.Properties.Resources.ImgEdtr_First_32;
            this.btnFirstDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFirstDocument.Location = new System.Drawing.Point(5, 25);
            this.btnFirstDocument.Name = "btnFirstDocument";
            this.btnFirstDocument.Size = new System.Drawing.Size(45, 46);
            toolTipItem16.Text = "First";
            superToolTip16.Items.Add(toolTipItem16);
            this.btnFirstDocument.SuperTip = superToolTip16;
            this.btnFirstDocument.TabIndex = 3;
            this.btnFirstDocument.ToolTipController = this.toolTipController;
            this.btnFirstDocument.Click += new System.EventHandler(this.btnFirstDocument_Click);
            // 
            // btnCRuleMoveDown
            // 
            this.btnCRuleMoveDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCRuleMoveDown.Enabled = false;
            this.btnCRuleMoveDown.Location = new System.Drawing.Point(555, 282);
            this.btnCRuleMoveDown.Name = "btnCRuleMoveDown";
            this.btnCRuleMoveDown.Size = new System.Drawing.Size(90, 23);
            this.btnCRuleMoveDown.TabIndex = 10;
            this.btnCRuleMoveDown.Text = "Move Do&wn";
            this.btnCRuleMoveDown.Click += new System.EventHandler(this.btnCRuleMoveDown_Click);
            // 
            // btnCRuleMoveUp
            // 
            this.btnCRuleMoveUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCRuleMoveUp.Enabled = false;
            this.btnCRuleMoveUp.Location = new System.Drawing.Point(555, 256);
            this.btnCRuleMoveUp.Name = "btnCRuleMoveUp";
            this.btnCRuleMoveUp.Size = new System.Drawing.Size(90, 23);
            this.btnCRuleMoveUp.TabIndex = 9;
            this.btnCRuleMoveUp.Text = "Move &Up";
            this.btnCRuleMoveUp.Click += new System.EventHandler(this.btnCRuleMoveUp_Click);
            // 
            // btnCRuleEdit
            // 
            this.btnCRuleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCRuleEdit.Enabled = false;
            this.btnCRuleEdit.Location = new System.Drawing.Point(555, 133);
            this.btnCRuleEdit.Name = "btnCRuleEdit";
            this.btnCRuleEdit.Size = new System.Drawing.Size(90, 23);
            this.btnCRuleEdit.TabIndex = 7;
            this.btnCRuleEdit.Text = "&Modify...";
            this.btnCRuleEdit.Click += new System.EventHandler(this.btnCRuleEdit_Click);
            // 
            // grpResult
            // 
            this.grpResult.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.grpResult.Controls.Add(this.lstIndexValues);
            this.grpResult.Controls.Add(this.panelNavigateSeparator);
            this.grpResult.Location = new System.Drawing.Point(3, 0);
            this.grpResult.Name = "grpResult";
            this.grpResult.Size = new System.Drawing.Size(292, 407);
            this.grpResult.TabIndex = 0;
            this.grpResult.Text = "Result";
            // 
            // lstIndexValues
            // 
            this.lstIndexValues.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstIndexValues.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.colIndexName,
            this.colOriginalValue,
            this.colProcessedValue});
            this.lstIndexValues.Location = new System.Drawing.Point(4, 82);
            this.lstIndexValues.Name = "lstIndexValues";
            this.lstIndexValues.BeginUnboundLoad();
            this.lstIndexValues.AppendNode(new object[] {
            null,
            null,
            null}, -1);
            this.lstIndexValues.EndUnboundLoad();
            this.lstIndexValues.OptionsBehavior.AllowIncrementalSearch = true;
            this.lstIndexValues.OptionsMenu.EnableColumnMenu = false;
            this.lstIndexValues.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.lstIndexValues.OptionsView.ShowFocusedFrame = false;
            this.lstIndexValues.OptionsView.ShowIndicator = false;
            this.lstIndexValues.OptionsView.ShowRoot = false;
            this.lstIndexValues.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.btnIndexValue,
            this.txtIndexValue});
            this.lstIndexValues.Size = new System.Drawing.Size(283, 320);
            this.lstIndexValues.TabIndex = 3;
            this.lstIndexValues.ShowingEditor += new System.ComponentModel.CancelEventHandler(this.lstIndexValues_ShowingEditor);
            // 
            // colIndexName
            // 
            this.colIndexName.Caption = "Label";
            this.colIndexName.FieldName = "Label";
            this.colIndexName.MinWidth = 100;
            this.colIndexName.Name = "colIndexName";
            this.colIndexName.OptionsColumn.AllowEdit = false;
            this.colIndexName.OptionsColumn.AllowMove = false;
            this.colIndexName.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colIndexName.OptionsColumn.AllowSort = false;
            this.colIndexName.OptionsColumn.FixedWidth = true;
            this.colIndexName.OptionsColumn.ReadOnly = true;
            this.colIndexName.Visible = true;
            this.colIndexName.VisibleIndex = 0;
            this.colIndexName.Width = 100;
            // 
            // colOriginalValue
            // 
            this.colOriginalValue.Caption = "Original Value";
            this.colOriginalValue.FieldName = "Original Value";
            this.colOriginalValue.MinWidth = 100;
            this.colOriginalValue.Name = "colOriginalValue";
            this.colOriginalValue.OptionsColumn.AllowEdit = false;
            this.colOriginalValue.OptionsColumn.AllowMove = false;
            this.colOriginalValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colOriginalValue.OptionsColumn.AllowSort = false;
            this.colOriginalValue.OptionsColumn.FixedWidth = true;
            this.colOriginalValue.OptionsColumn.ReadOnly = true;
            this.colOriginalValue.Visible = true;
            this.colOriginalValue.VisibleIndex = 1;
            this.colOriginalValue.Width = 100;
            // 
            // colProcessedValue
            // 
            this.colProcessedValue.Caption = "Processed Value";
            this.colProcessedValue.ColumnEdit = this.txtIndexValue;
            this.colProcessedValue.FieldName = "Processed Value";
            this.colProcessedValue.MinWidth = 120;
            this.colProcessedValue.Name = "colProcessedValue";
            this.colProcessedValue.OptionsColumn.AllowMove = false;
            this.colProcessedValue.OptionsColumn.AllowMoveToCustomizationForm = false;
            this.colProcessedValue.OptionsColumn.AllowSort = false;
            this.colProcessedValue.OptionsColumn.ReadOnly = true;
            this.colProcessedValue.Visible = true;
            this.colProcessedValue.VisibleIndex = 2;
            this.colProcessedValue.Width = 500;
            // 
            // txtIndexValue
            // 
            this.txtIndexValue.AutoHeight = false;
            this.txtIndexValue.Name = "txtIndexValue";
            this.txtIndexValue.ReadOnly = true;
            // 
            // btnIndexValue
            // 
            this.btnIndexValue.AutoHeight = false;
            this.btnIndexValue.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.btnIndexValue.Name = "btnIndexValue";
            // 
            // panelNavigateSeparator
            // 
            this.panelNavigateSeparator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelNavigateSeparator.Controls.Add(this.btnFirstSeparator);
            this.panelNavigateSeparator.Controls.Add(this.txtNotSeparator);
            this.panelNavigateSeparator.Controls.Add(this.btnLastSeparator);
            this.panelNavigateSeparator.Controls.Add(this.btnPreviousSeparator);
            this.panelNavigateSeparator.Controls.Add(this.txtSeparator);
            this.panelNavigateSeparator.Controls.Add(this.btnNextSeparator);
            this.panelNavigateSeparator.Location = new System.Drawing.Point(4, 24);
            this.panelNavigateSeparator.Name = "panelNavigateSeparator";
            this.panelNavigateSeparator.Size = new System.Drawing.Size(283, 48);
            this.panelNavigateSeparator.TabIndex = 0;
            // 
            // btnFirstSeparator
            // 
            this.btnFirstSeparator.AllowFocus = false;
            this.btnFirstSeparator.Appearance.Options.UseTextOptions = true;
            this.btnFirstSeparator.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnFirstSeparator.Enabled = false;
            this.btnFirstSeparator.Image = global::MisaRo.Properties.Resources.ImgEdtr_FirstSeparator;
            this.btnFirstSeparator.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnFirstSeparator.Location = new System.Drawing.Point(1, 1);
            this.btnFirstSeparator.Name = "btnFirstSeparator";
            this.btnFirstSeparator.Size = new System.Drawing.Size(45, 46);
            toolTipItem17.Text = "First separator";
            superToolTip17.Items.Add(toolTipItem17);
            this.btnFirstSeparator.SuperTip = superToolTip17;
            this.btnFirstSeparator.TabIndex = 0;
            this.btnFirstSeparator.ToolTipController = this.toolTipController;
            this.btnFirstSeparator.Click += new System.EventHandler(this.btnFirstSeparator_Click);
            // 
            // txtNotSeparator
            // 
            this.txtNotSeparator.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNotSeparator.Appearance.ForeColor = System.Drawing.Color.Red;
            this.txtNotSeparator.Appearance.Options.UseFont = true;
            this.txtNotSeparator.Appearance.Options.UseForeColor = true;
            this.txtNotSeparator.Appearance.Options.UseTextOptions = true;
            this.txtNotSeparator.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtNotSeparator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtNotSeparator.Location = new System.Drawing.Point(199, 29);
            this.txtNotSeparator.Name = "txtNotSeparator";
            this.txtNotSeparator.Size = new System.Drawing.Size(81, 19);
            this.txtNotSeparator.TabIndex = 5;
            this.txtNotSeparator.Text = "No separator";
            this.txtNotSeparator.Visible = false;
            // 
            // btnLastSeparator
            // 
            this.btnLastSeparator.AllowFocus = false;
            this.btnLastSeparator.Appearance.Options.UseTextOptions = true;
            this.btnLastSeparator.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnLastSeparator.Enabled = false;
            this.btnLastSeparator.Image = global::MisaRo.Properties.Resources.ImgEdtr_LastSeparator;
            this.btnLastSeparator.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnLastSeparator.Location = new System.Drawing.Point(148, 1);
            this.btnLastSeparator.Name = "btnLastSeparator";
            this.btnLastSeparator.Size = new System.Drawing.Size(45, 46);
            toolTipItem18.Text = "Last separator";
            superToolTip18.Items.Add(toolTipItem18);
            this.btnLastSeparator.SuperTip = superToolTip18;
            this.btnLastSeparator.TabIndex = 3;
            this.btnLastSeparator.ToolTipController = this.toolTipController;
            this.btnLastSeparator.Click += new System.EventHandler(this.btnLastSeparator_Click);
            // 
            // btnPreviousSeparator
            // 
            this.btnPreviousSeparator.AllowFocus = false;
            this.btnPreviousSeparator.Appearance.Options.UseTextOptions = true;
            this.btnPreviousSeparator.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnPreviousSeparator.Enabled = false;
            this.btnPreviousSeparator.Image = global::MisaRo.Properties.Resources.ImgEdtr_PreviousSeparator;
            this.btnPreviousSeparator.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnPreviousSeparator.Location = new System.Drawing.Point(50, 1);
            this.btnPreviousSeparator.Name = "btnPreviousSeparator";
            this.btnPreviousSeparator.Size = new System.Drawing.Size(45, 46);
            toolTipItem19.Text = "Previous separator";
            superToolTip19.Items.Add(toolTipItem19);
            this.btnPreviousSeparator.SuperTip = superToolTip19;
            this.btnPreviousSeparator.TabIndex = 1;
            this.btnPreviousSeparator.ToolTipController = this.toolTipController;
            this.btnPreviousSeparator.Click += new System.EventHandler(this.btnPreviousSeparator_Click);
            // 
            // txtSeparator
            // 
            this.txtSeparator.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSeparator.Appearance.ForeColor = System.Drawing.Color.Green;
            this.txtSeparator.Appearance.Options.UseFont = true;
            this.txtSeparator.Appearance.Options.UseForeColor = true;
            this.txtSeparator.Appearance.Options.UseTextOptions = true;
            this.txtSeparator.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.txtSeparator.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this.txtSeparator.Location = new System.Drawing.Point(199, 14);
            this.txtSeparator.Name = "txtSeparator";
            this.txtSeparator.Size = new System.Drawing.Size(81, 19);
            this.txtSeparator.TabIndex = 4;
            this.txtSeparator.Text = "Separator";
            this.txtSeparator.Visible = false;
            // 
            // btnNextSeparator
            // 
            this.btnNextSeparator.AllowFocus = false;
            this.btnNextSeparator.Appearance.Options.UseTextOptions = true;
            this.btnNextSeparator.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            this.btnNextSeparator.Enabled = false;
            this.btnNextSeparator.Image = global::MisaRo.Properties.Resources.ImgEdtr_NextSeparator;
            this.btnNextSeparator.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.btnNextSeparator.Location = new System.Drawing.Point(99, 1);
            this.btnNextSeparator.Name = "btnNextSeparator";
            this.btnNextSeparator.Size = new System.Drawing.Size(45, 46);
            toolTipItem20.Text = "Next separator";
            superToolTip20.Items.Add(toolTipItem20);
            this.btnNextSeparator.SuperTip = superToolTip20;
            this.btnNextSeparator.TabIndex = 2;
            this.btnNextSeparator.ToolTipController = this.toolTipController;
            this.btnNextSeparator.Click += new System.EventHandler(this.btnNextSeparator_Click);
            // 
            // lstLineSeparator
            // 
            this.lstLineSeparator.Location = new System.Drawing.Point(97, 2);
            this.lstLineSeparator.Name = "lstLineSeparator";
            this.lstLineSeparator.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.lstLineSeparator.Size = new System.Drawing.Size(209, 20);
            this.lstLineSeparator.TabIndex = 1;
            this.lstLineSeparator.SelectedIndexChanged += new System.EventHandler(this.lstLineSeparator_SelectedIndexChanged);
            // 
            // lblLineSeparator
            // 
            this.lblLineSeparator.Location = new System.Drawing.Point(5, 5);
            this.lblLineSeparator.Name = "lblLineSeparator";
            this.lblLineSeparator.Size = new System.Drawing.Size(73, 13);
            this.lblLineSeparator.TabIndex = 0;
            this.lblLineSeparator.Text = "&Line separator:";
            // 
            // tipLineSeparator
            // 
            this.tipLineSeparator.EditValue = ((object)(resources.GetObject("tipLineSeparator.EditValue")));
            this.tipLineSeparator.Location = new System.Drawing.Point(312, -1);
            this.tipLineSeparator.Name = "tipLineSeparator";
            this.tipLineSeparator.Properties.AllowFocused = false;
            this.tipLineSeparator.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.tipLineSeparator.Properties.Appearance.Options.UseBackColor = true;
            this.tipLineSeparator.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.tipLineSeparator.Size = new System.Drawing.Size(24, 24);
            toolTipItem21.Text = "Used when grouping multi-line values in a single line Express index field.";
            superToolTip21.Items.Add(toolTipItem21);
            this.tipLineSeparator.SuperTip = superToolTip21;
            this.tipLineSeparator.TabIndex = 2;
            // 
            // timerTest
            // 
            this.timerTest.Interval = 500;
            this.timerTest.Tick += new System.EventHandler(this.timerTest_Tick);
            // 
            // barManagerForPopupMenu
            // 
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlTop);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlBottom);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlLeft);
            this.barManagerForPopupMenu.DockControls.Add(this.barDockControlRight);
            this.barManagerForPopupMenu.Form = this;
            this.barManagerForPopupMenu.MaxItemId = 53;
            // 
            // popupMenuCAdd
            // 
            this.popupMenuCAdd.Manager = this.barManagerForPopupMenu;
            this.popupMenuCAdd.Name = "popupMenuCAdd";
            // 
            // popupMenuCRight
            // 
            this.popupMenuCRight.Manager = this.barManagerForPopupMenu;
            this.popupMenuCRight.Name = "popupMenuCRight";
            // 
            // panelLineSeparator
            // 
            this.panelLineSeparator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLineSeparator.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelLineSeparator.Controls.Add(this.lblLineSeparator);
            this.panelLineSeparator.Controls.Add(this.tipLineSeparator);
            this.panelLineSeparator.Controls.Add(this.lstLineSeparator);
            this.panelLineSeparator.Location = new System.Drawing.Point(0, 413);
            this.panelLineSeparator.Name = "panelLineSeparator";
            this.panelLineSeparator.Size = new System.Drawing.Size(953, 28);
            this.panelLineSeparator.TabIndex = 1;
            // 
            // ExtractSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelLineSeparator);
            this.Controls.Add(this.splitHorizontal);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "ExtractSetup";
            this.Size = new System.Drawing.Size(953, 440);
            ((System.ComponentModel.ISupportInitialize)(this.splitHorizontal)).EndInit();
            this.splitHorizontal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpTest)).EndInit();
            this.grpTest.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chkCAutoTest.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpPage)).EndInit();
            this.grpPage.ResumeLayout(false);
            this.grpPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitVertical)).EndInit();
            this.splitVertical.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstCRules)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkCRuleEnabled)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpBatchPage)).EndInit();
            this.grpBatchPage.ResumeLayout(false);
            this.grpBatchPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDocument)).EndInit();
            this.grpDocument.ResumeLayout(false);
            this.grpDocument.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpResult)).EndInit();
            this.grpResult.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstIndexValues)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtIndexValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnIndexValue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelNavigateSeparator)).EndInit();
            this.panelNavigateSeparator.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lstLineSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tipLineSeparator.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManagerForPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCAdd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupMenuCRight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelLineSeparator)).EndInit();
            this.panelLineSeparator.ResumeLayout(false);
            this.panelLineSeparator.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

    }
}
