/*
 * Handles the setup dialog's events for format rules, document separation, tab switching, copying
 * and pasting settings, and help. Format rules are rows of the lstFRules tree list. Each row holds
 * the rule object in colFRule beside its enabled flag, description, settings text and a 1-based
 * number, and the edit, duplicate, move and delete handlers keep those columns in step. Edits on
 * the separation controls set m_SeparateSetupHasChanged, and leaving the separation tab uses that
 * flag to decide whether to rebuild the separated batch that the extraction preview then shows.
 * Ctrl and Shift presses and releases are passed on to both setup controls.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRo.Controls;
using MisaRo.Rules.Extract.Message.ShowProgress;
using MisaRo.SeparateDocuments;
using MisaRoLib;
using CB_ProductInfo;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Kofax.Eclipse.Base;

namespace MisaRo.Dialog
{
    public partial class SetupDialog : XtraForm
    {
        #region Menu Item 'Paste Setting'

        private void mnuPaste_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The clipboard content is read back as MetaToolSettings. A null result means nothing
            // usable was there, and the dialog is left as it is; otherwise the settings are handed
            // to Display.
            MetaToolSettings settings = (MetaToolSettings)(Utilities.FromClipboard(new MetaToolSettings()));
            if (settings != null)
            {
                Display(settings);
            }
        }

        #endregion

        #region D Field Rules

        #region Fields Rules - Add Rules

        /**************************************************************************************/

        private void btnFRuleEditCalcDate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Each add handler creates a new rule of one type with its default state and passes it
            // to AddFRule; the handlers differ only in the rule class.
            AddFRule(new MisaRo.Rules.Extract.Edit.CalcDate.CRuleEditCalcDate());
        }

        /**************************************************************************************/

        private void btnFRuleEditCalcNumber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFRule(new MisaRo.Rules.Extract.Edit.CalcNumber.CRuleEditCalcNumber());
        }

        /**************************************************************************************/

        private void btnFRuleFormatShowProgress_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFRule(new MisaRo.Rules.Extract.Message.ShowProgress.CRuleMessageShowProgress());
        }

        /**************************************************************************************/

        private void btnFRuleFormatChangeCase_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFRule(new MisaRo.Rules.Format.Case.CRuleFormatCase());
        }

        /**************************************************************************************/

        private void btnFRuleFormatDate_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFRule(new MisaRo.Rules.Format.Date.CRuleFormatDate());
        }

        /**************************************************************************************/

        private void btnFRuleFormatNumber_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFRule(new MisaRo.Rules.Format.Number.CRuleFormatNumber());
        }

        /**************************************************************************************/

        private void btnFRuleFormatText_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            AddFRule(new MisaRo.Rules.Format.Text.CRuleFormatText());
        }

        /**************************************************************************************/

        private void btnFRuleDuplicate_Click(object sender, EventArgs e)
        {
            // Without a focused row there is no rule to copy, so the click does nothing.
            if (lstFRules.FocusedNode != null)
            {
                IFormatRule rule = lstFRules.FocusedNode[colFRule] as IFormatRule;
                // The copy is made by serializing the rule to memory, rewinding the stream and
                // deserializing it under the same rule Id. The clone is a separate object, so
                // later edits to one rule do not change the other.
                using (MemoryStream stream = new MemoryStream())
                {
                    using (Serializer serializer = new Serializer(stream))
                    {
                        rule.Serialize(serializer);
                        stream.Position = 0;

                        using (Deserializer deserializer = new Deserializer(stream))
                        {
                            IFormatRule cloneRule = MetaToolSettings.DeserializeFormatRule(deserializer, rule.Id);
                            InsertNewFRule(cloneRule);
                        }
                    }
                }
            }
        }

        /**************************************************************************************/

        private void AppendNewFRule(IFormatRule rule, bool focus)
        {
            // The new row's number is the current row count plus one. Rows are always added at the
            // end, so numbers stay 1, 2, 3 and so on while rules are appended in order.
            TreeListNode node = lstFRules.AppendNode(new object[] {lstFRules.Nodes.Count + 1}, -1);
            UpdateFRule(node, rule);
            if (focus)
            {
                lstFRules.SetFocusedNode(node);
            }
        }

        /**************************************************************************************/

        private void UpdateFRule(IFormatRule rule)
        {
            // This overload writes into the focused row, so a focused node must exist; the edit
            // handler checks that before calling it.
            UpdateFRule(lstFRules.FocusedNode, rule);
        }

        /**************************************************************************************/

        private void UpdateFRule(TreeListNode node, IFormatRule rule)
        {
            // All four visible columns are rewritten from the rule, so the row matches the rule
            // object after each add or edit.
            node[colFEnabled] = rule.Enabled;
            node[colFDescription] = rule.Description;
            node[colFRule] = rule;
            // The settings text is built in user browse mode against the known index field names.
            node[colFSettings] = rule.Settings(BrowseMode.User, m_IndexFieldNames);
        }

        /**************************************************************************************/

        private void btnFRuleEdit_Click(object sender, EventArgs e)
        {
            if (lstFRules.FocusedNode != null)
            {
                IFormatRule rule = lstFRules.FocusedNode[colFRule] as IFormatRule;
                // Setup returns true only when the user accepted changes, and only then is the row
                // refreshed. When no batch is loaded, an empty name is passed in place of the
                // batch name.
                if (rule != null && rule.Setup(m_SetupStart, m_Exporters, m_Settings.ProgressSettings, BrowseMode.User, m_JobName, m_Batch != null ? m_Batch.Name : "", m_Documents, extractSetup.DocumentIndex, extractSetup.PageIndex, m_IndexFieldNames))
                {
                    UpdateFRule(rule);
                }
            }
        }

        /**************************************************************************************/

        private void btnFRuleDelete_Click(object sender, EventArgs e)
        {
            RuleDelete(lstFRules, false);
        }

        /**************************************************************************************/

        private void btnFRuleMoveUp_Click(object sender, EventArgs e)
        {
            // Moving up needs both a focused row and a row above it. The focused rule and every
            // row after its predecessor are removed and appended again in a new order.
            if ((lstFRules.FocusedNode != null) && (lstFRules.FocusedNode.PrevNode != null))
            {
                // The focus-tracking flag is off and focus is cleared while rows are removed and
                // re-added. The finally turns the flag back on before setting the final focus, so
                // only that last focus change happens with tracking on.
                m_TrackFFocusChange = false;
                int focusedIndex = lstFRules.Nodes.IndexOf(lstFRules.FocusedNode);
                lstFRules.FocusedNode = null;
                try
                {
                    // BeginUnboundLoad groups the removals and appends into one update; the
                    // finally always calls EndUnboundLoad, even if a step throws.
                    lstFRules.BeginUnboundLoad();
                    List<IFormatRule> rules = new List<IFormatRule>();
                    // Example with A B C D and C focused at index 2: C is taken first, leaving A B
                    // D, and the loop then takes B and D, leaving A. Appending C, B, D gives A C B
                    // D, and focus goes to index 1, which is C.
                    rules.Add(lstFRules.Nodes[focusedIndex][colFRule] as IFormatRule);
                    lstFRules.Nodes.RemoveAt(focusedIndex);
                    // focusedIndex now points at the predecessor, which is where the moved rule lands and
                    // the row that gets focus in the finally.
                    focusedIndex--;
                    while (focusedIndex < lstFRules.Nodes.Count)
                    {
                        rules.Add(lstFRules.Nodes[focusedIndex][colFRule] as IFormatRule);
                        lstFRules.Nodes.RemoveAt(focusedIndex);
                    }
                    foreach (IFormatRule rule in rules)
                    {
                        AppendNewFRule(rule, false);
                    }
                }
                finally
                {
                    lstFRules.EndUnboundLoad();
                    m_TrackFFocusChange = true;
                    // Clearing focus first means the assignment below always moves focus from no
                    // row to the target row.
                    lstFRules.FocusedNode = null;
                    lstFRules.FocusedNode = lstFRules.Nodes[focusedIndex];
                }
            }
        }

        /**************************************************************************************/

        private void btnFRuleMoveDown_Click(object sender, EventArgs e)
        {
            if ((lstFRules.FocusedNode != null) && (lstFRules.FocusedNode.NextNode != null))
            {
                m_TrackFFocusChange = false;
                int focusedIndex = lstFRules.Nodes.IndexOf(lstFRules.FocusedNode);
                lstFRules.FocusedNode = null;
                try
                {
                    lstFRules.BeginUnboundLoad();
                    List<IFormatRule> rules = new List<IFormatRule>();
                    // This mirrors move-up. The successor is taken first, then the focused rule
                    // and the rest are appended after it. For A B C D with B focused, the result
                    // is A C B D, and focus goes to focusedIndex + 1.
                    rules.Add(lstFRules.Nodes[focusedIndex + 1][colFRule] as IFormatRule);
                    lstFRules.Nodes.RemoveAt(focusedIndex + 1);
                    while (focusedIndex < lstFRules.Nodes.Count)
                    {
                        rules.Add(lstFRules.Nodes[focusedIndex][colFRule] as IFormatRule);
                        lstFRules.Nodes.RemoveAt(focusedIndex);
                    }
                    foreach (IFormatRule rule in rules)
                    {
                        AppendNewFRule(rule, false);
                    }
                }
                finally
                {
                    lstFRules.EndUnboundLoad();
                    m_TrackFFocusChange = true;
                    lstFRules.FocusedNode = null;
                    lstFRules.FocusedNode = lstFRules.Nodes[focusedIndex + 1];
                }
            }
        }

        /**************************************************************************************/

        private void chkFRuleEnabled_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox writes straight into the focused rule object; the colFEnabled cell is
            // not changed here.
            if (lstFRules.FocusedNode != null)
            {
                (lstFRules.FocusedNode[colFRule] as IFormatRule).Enabled = CheckState.Checked == (sender as CheckEdit).CheckState;
            }
        }

        /**************************************************************************************/

        private void RuleDelete(TreeList lstRules, bool autoTest)
        {
            if (lstRules.FocusedNode != null)
            {
                // Only the focused row is removed, and nothing happens when no row has focus. The
                // autoTest argument is not read here.
                lstRules.Nodes.Remove(lstRules.FocusedNode);

                // The remaining rows are numbered again from 1. For example, deleting row 2 of 4
                // leaves rows numbered 1, 2, 3, with no gap.
                int number = 0;
                foreach (TreeListNode node in lstRules.Nodes)
                {
                    node[colFNumber] = ++number;
                }
            }
        }

        #endregion 

        
        #region Enable/Disable group panel

        private void chkDMergeDocuments_CheckedChanged(object sender, EventArgs e)
        {
            // The merge options panel is usable only while merging is checked.
            panelDMergeDocuments.Enabled = chkDMergeDocuments.Checked;
        }

        /**************************************************************************************/

        #endregion

        /**************************************************************************************/

        private void lstSProcessDocument_SelectedIndexChanged(object sender, EventArgs e)
        {
            // List index 1 enables only the delete-page panel and index 2 enables only the
            // separation panel; any other index disables both.
            panelDeletePage.Enabled = 1 == lstSProcessDocument.SelectedIndex;
            panelSeparate.Enabled = 2 == lstSProcessDocument.SelectedIndex;
            UpdateSeparateSetup();
        }

        /**************************************************************************************/

        private void lstSSeparateField_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateSeparateSetup();
        }

        /**************************************************************************************/

        private void chkSKeepExpressDocuments_CheckedChanged(object sender, EventArgs e)
        {
            UpdateSeparateSetup();
        }

        //Separate batches form the set of documents selected for extraction and use
        //the pages from the selected document to extract metadata
        private void UpdateSeparateSetup()
        {
            m_SeparateSetupHasChanged = true;
            // The separate setup control is told whether separation is active, meaning Processing
            // is 2, along with the chosen field and the keep option.
            separateSetup.SetExtractSettings(2 == Processing, SeparateField, KeepExpressDocuments);
        }

        /**************************************************************************************/

        private void chkSDeleteSeparator_CheckedChanged(object sender, EventArgs e)
        {
            m_SeparateSetupHasChanged = true;
            // Each change to a separation option marks the separation as stale, so the next time
            // the user leaves the separation tab it is applied again. The label and list follow
            // the checkbox.
            lblSDeleteSeparator.Enabled = lstSDeleteSeparator.Enabled = chkSDeleteSeparator.Checked;
        }

        private void lstSDeleteSeparator_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_SeparateSetupHasChanged = true;
        }

        /**************************************************************************************/

        private void tab_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {
            extractSetup.LineSeparator = LineSeparator; //Forcing a little refresh

            //Unless page1 was appended in order to provide a preview for the other setup, keep
            //page0 fully exposed.
            separateSetup.Top %= 10000;
            // Taking the remainder by 10000 removes any offset added on an earlier tab change. For
            // example, a Top of 12 pushed to 10012 goes back to 12. This assumes the controls'
            // normal Top stays under 10000.
            extractSetup.Top %= 10000;

            // A setup control whose tab is not shown is moved 10000 pixels down, out of sight,
            // rather than being hidden.
            if (e.Page != tabSeparate)
            {
                separateSetup.Top += 10000;
            }
            if (e.Page != tabExtract)
            {
                extractSetup.Top += 10000;
            }
            if (tabSeparate == e.PrevPage)
            {
                // The batch is separated again only when this dialog or the separate setup control
                // reports a change. Otherwise the result from the last time is kept.
                if (m_SeparateSetupHasChanged || separateSetup.SetupHasChanged)
                {
                    m_SeparatedBatch = m_Batch;
                    m_SeparatedDocumentIndex = m_DocumentIndex;     //Use user's selected document for extraction: Otherwise use first.

                    // Separation runs only with a loaded batch and Processing set to 2. If either
                    // is missing, the unseparated batch and the user's document index are used,
                    // and the change flags stay set.
                    if (m_Batch != null && (2 == Processing))
                    {
                        ExportProgress.Close();
                        WaitDialogForm waitDialog = new WaitDialogForm("", "Applying document separation...");
                        try
                        {
                            // The method whose Id matches SeparateMethod is applied. If no Id
                            // matches, m_SeparatedBatch stays the original batch.
                            ISeparateMethod[] methods = new ISeparateMethod[2];
                            methods[0] = new SeparateIfIndexField();
                            methods[1] = new SeparateEveryPage();
                            foreach (ISeparateMethod method in methods)
                            {
                                if (method.Id.Equals(SeparateMethod))
                                {
                                    m_SeparatedBatch = method.Apply(false, m_Exporters, m_Settings.ProgressSettings, "1", m_JobName, m_Batch,
                                        SeparateField, DeleteSeparator, SeparateAfter, SeparatorSide, KeepExpressDocuments, SeparateRules);
                                    break;
                                }
                            }

                            // After separation the documents are new, so the preview restarts at
                            // the first one and the change flags are cleared. The wait dialog is
                            // closed in the finally even if Apply throws.
                            m_SeparatedDocumentIndex = 0;
                            separateSetup.SetupHasChanged = false;
                            m_SeparateSetupHasChanged = false;
                        }
                        finally
                        {
                            waitDialog.Close();
                        }
                    }
                }

                // Every time the user leaves the separation tab, the document list and the
                // extraction preview are refreshed from the current separated batch, whether or
                // not it was rebuilt.
                m_Documents = Documents(m_SeparatedBatch);
                extractSetup.Batch = m_SeparatedBatch;
                extractSetup.DocumentIndex = m_SeparatedDocumentIndex;
            }
        }

        /**************************************************************************************/

        private static ICbDocument[] Documents(ICbBatch batch)
        {
            // A missing batch gives an empty array, not null, so callers can loop over the result
            // without a check.
            if (batch == null)
            {
                return new ICbDocument[0];
            }

            ICbDocument[] documents = new ICbDocument[batch.DocumentCount];
            for (int documentIndex = 0; documentIndex < batch.DocumentCount; documentIndex++)
            {
                // Array slots start at 0, but documents are fetched from FirstDocumentNumber. For
                // example, with first number 1 and a count of 3, documents 1, 2 and 3 fill slots
                // 0, 1 and 2.
                documents[documentIndex] = batch.GetDocument(documentIndex + batch.FirstDocumentNumber);
            }

            return documents;
        }

        private void SetupDialog_KeyDown(object sender, KeyEventArgs e)
        {
            // Only the Ctrl and Shift keys are passed on, and both setup controls get each one;
            // any other key is ignored here. KeyUp passes on the matching releases.
            if (Keys.ControlKey == e.KeyCode)
            {
                separateSetup.CtrlDown();
                extractSetup.CtrlDown();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                separateSetup.ShiftDown();
                extractSetup.ShiftDown();
            }
        }

        private void SetupDialog_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.ControlKey == e.KeyCode)
            {
                separateSetup.CtrlUp();
                extractSetup.CtrlUp();
            }
            else if (Keys.ShiftKey == e.KeyCode)
            {
                separateSetup.ShiftUp();
                extractSetup.ShiftUp();
            }
        }

        private void radVExportInvalidBatches_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The invalid-batch export options and the panel width and merge options are enabled
            // in opposite ways. Exporting invalid batches enables the first group and disables the
            // second, and the reverse when it is off.
            panelExportInvalid.Enabled = lblVInvalidErrorField.Enabled = lstVInvalidErrorField.Enabled = ValidateExportInvalidBatches;
            lblIndexPanelWidth.Enabled = lstIndexPanelWidth.Enabled = chkDMergeDocuments.Enabled = panelDMergeDocuments.Enabled = !ValidateExportInvalidBatches;
        }

        private void chkAllDocuments_CheckedChanged(object sender, EventArgs e)
        {
            lstAllDocuments.Enabled = btnAllDocuments.Enabled = chkAllDocuments.Checked;
        }

        private void chkValidDocuments_CheckedChanged(object sender, EventArgs e)
        {
            lstValidDocuments.Enabled = btnValidDocuments.Enabled = chkValidDocuments.Checked;
        }

        private void chkInvalidDocuments_CheckedChanged(object sender, EventArgs e)
        {
            lstInvalidDocuments.Enabled = btnInvalidDocuments.Enabled = chkInvalidDocuments.Checked;
        }

        /**************************************************************************************/
        private void lstSSeparateMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A new instance is created only to read its Id. The separation point, separator panel
            // and separate setup control are usable only when separating on an index field is
            // selected.
            bool showIfIndexField = new SeparateIfIndexField().Id == SeparateMethod;
            lblSSeparationPoint.Enabled = panelSeparator.Enabled = separateSetup.Enabled = showIfIndexField;
            UpdateSeparateSetup();
        }

        /**************************************************************************************/

        private void btnSettings_Click(object sender, EventArgs e)
        {
            Point pt = btnSettings.Location;
            // The popup opens at the button's bottom-left corner, moved down by the button's
            // height and converted to screen coordinates through the form.
            pt.Offset(0, btnSettings.Height);
            popupMenuSettings.ShowPopup(PointToScreen(pt));
        }

        /**************************************************************************************/

        private void popupMenuSettings_BeforePopup(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Paste is enabled only when the clipboard holds data that reads back as
            // MetaToolSettings, which is the same test the paste handler repeats.
            mnuPaste.Enabled = (null != Utilities.FromClipboard(new MetaToolSettings()));
        }

        /**************************************************************************************/

        private void mnuCopy_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MetaToolSettings settings = new MetaToolSettings();
            // ProgressSettings are copied over before Save fills the new settings object from the
            // dialog controls, and the result is then put on the clipboard.
            settings.ProgressSettings = m_Settings.ProgressSettings;
            Save(settings);

            Utilities.ToClipboard(settings);
        }

        /**************************************************************************************/

        #endregion
        #region Separate Documents

        private void lstSSeparationPoint_SelectedIndexChanged(object sender, EventArgs e)
        {
            m_SeparateSetupHasChanged = true;
            // The delete-separator options are usable only when the first separation point is
            // selected.
            chkSDeleteSeparator.Enabled = lblSDeleteSeparator.Enabled = lstSDeleteSeparator.Enabled = 0 == lstSSeparationPoint.SelectedIndex;
        }

        #endregion

        /**************************************************************************************/

        private void btnHelpEdit_Click(object sender, EventArgs e)
        {
            // Each help button opens a fixed help page through Process.Start, which passes it to
            // the system's default handler.
            Process.Start("https://www.vendor.example/metatool/metatool-help/edit/");
        }

        private void btnHelpValidate_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/metatool/metatool-help/validation/#01");
        }

        private void btnHelpFormat_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/metatool/metatool-help/validation/#03");
        }

        private void btnHelpExport_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/metatool/metatool-help/export/");
        }

        protected override void Dispose(bool disposing)
        {
            // The designer's component container is disposed only during explicit disposal, not
            // from a finalizer. The base class then releases the form.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
