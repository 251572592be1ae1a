/*
 * Handles the setup form's user events. These cover F5 test runs, the activation state and
 * caption, connector setup for each export outcome, the checks run before OK, and the upkeep of
 * three ordered rule lists (edit, validate and format). Each rule list is an unbound tree list
 * whose first column holds a 1-based position and whose rule column holds the rule object itself.
 * Inserting or moving a rule removes every node from the affected index onward and re-appends them
 * in the new order, so all positions are renumbered. A tracking flag for each list gates the
 * focus-changed handler that enables its buttons. New and edited rules go through the rule's own
 * Setup call and only reach the list when it returns true.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Kofax.Eclipse.Base;
using GALRANIA.Common;
using MisaRoLib;
using MetaToolLib_AddFile = MisaRo.Rules.Edit.AddFile;
using MetaToolLib_AddFolder = MisaRo.Rules.Edit.AddFolder;
using MetaToolLib_Clip = MisaRo.Rules.Edit.Clip;
using MetaToolLib_ClipEditor = MisaRo.Rules.Edit.ClipEditor;
using MetaToolLib_ImageEditor = MisaRo.Rules.Edit.ImageEditor;
using MetaToolLib_SetFieldValue = MisaRo.Rules.Extract.Edit.SetFieldValue;
using MetaToolLib_KeepCharacters = MisaRo.Rules.Extract.Edit.KeepCharacters;
using MetaToolLib_RemoveCharacters = MisaRo.Rules.Extract.Edit.RemoveCharacters;
using MetaToolLib_RemoveText = MisaRo.Rules.Extract.Edit.RemoveText;
using MetaToolLib_ReplaceText = MisaRo.Rules.Extract.Edit.ReplaceText;
using VDatabase = MisaRo.Rules.Validate.Field.Database;
using VDate = MisaRo.Rules.Validate.Field.Date;
using VMultiLine = MisaRo.Rules.Validate.Field.MultiLine;
using VNumber = MisaRo.Rules.Validate.Field.Number;
using VQuickChoice = MisaRo.Rules.Validate.Field.QuickChoice;
using VText = MisaRo.Rules.Validate.Field.Text;

namespace MisaRo.Dialog
{
	#region Class SetupDialog
	public partial class SetupDialog : XtraForm
	{
		#region Event Overrides
		#region ProcessCmdKey
		/// <summary>
		/// F5 runs a test on whichever of the separate or extract tabs is showing; on any other tab
		/// nothing runs, but F5 is still reported as handled.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			Keys keysCommand = keyData;

			switch (keysCommand)
			{
			case Keys.F5:
				if (tabSeparate == tab.SelectedTabPage)
					separateSetup.Test();
				else if (tabExtract == tab.SelectedTabPage)
					extractSetup.Test();
				// Returning true stops F5 from being passed on to the focused control, even when
				// neither test tab was selected.
				return true;
			}
			// Every other key combination gets the default form handling.
			return base.ProcessCmdKey(ref msg, keyData);
		}
		#endregion ProcessCmdKey
		#endregion Event Overrides

		#region Event Handlers
		#region OnActivated
		/// <summary>
		/// Refreshes the activation button and caption each time the form is activated, so an
		/// activation finished in another dialog shows up at once.
		/// </summary>
		private void OnActivated(object sender, EventArgs e)
		{
			InitExportConnectorSettings();
		}
		#endregion OnActivated

		#region OnExpired
		/// <summary>
		/// Reacts to expiry of the licence state by rebuilding the button and caption from the
		/// current settings.
		/// </summary>
		private void OnExpired(object sender, EventArgs e)
		{
			InitExportConnectorSettings();
		}
		#endregion OnExpired

		#region InitExportConnectorSettings
		/// <summary>
		/// Builds activation-dependent UI from the shared settings instance and writes the same
		/// caption to this form and both embedded setup controls.
		/// </summary>
		private void InitExportConnectorSettings()
		{
			// Init activate button and activate menu item
			btnActivate.Visible = !ExportConnectorSettings.Instance.IsActivated || ExportConnectorSettings.Instance.IsExpiring;
			// The button can only be enabled while visible, and only after express activation;
			// otherwise it stays shown but greyed out.
			btnActivate.Enabled = ExportConnectorSettings.Instance.ExpressActivated && btnActivate.Visible;

			// Set the form caption
			Text = separateSetup.Text = extractSetup.Text = string.Format(m_CaptionFormat,
				Utilities.GetAssemblyVersion(GetType()),
				ExportConnectorSettings.Instance.IsExpiring
					? " - Trial mode" + (ExportConnectorSettings.Instance.IsExpired ? " (Expired)" : "")
					: ExportConnectorSettings.Instance.IsActivated ? "" : " - Demonstration mode",
				m_JobName ?? "",
				m_Batch != null ? m_Batch.Name : "");
		}
		#endregion InitExportConnectorSettings

		#region btnDocument_Click
		#region btnAllDocuments_Click
		/// <summary>
		/// Index 0 selects the connector slot for all documents; the three buttons map to slots 0,
		/// 1 and 2.
		/// </summary>
		private void btnAllDocuments_Click(object sender, EventArgs e)
		{
			ExportSetup(0);
		}
		#endregion btnAllDocuments_Click

		#region btnValidDocuments_Click
		/// <summary>
		/// Slot 1 holds the connector used for valid documents.
		/// </summary>
		private void btnValidDocuments_Click(object sender, EventArgs e)
		{
			ExportSetup(1);
		}
		#endregion btnValidDocuments_Click

		#region btnInvalidDocuments_Click
		/// <summary>
		/// Slot 2 holds the connector used for invalid documents.
		/// </summary>
		private void btnInvalidDocuments_Click(object sender, EventArgs e)
		{
			ExportSetup(2);
		}
		#endregion btnInvalidDocuments_Click

		#region ExportSetup
		/// <summary>
		/// Opens the chosen export connector's own setup for one slot, then stores its changed
		/// state back into that slot. The progress settings are written into the release data first
		/// so the connector sees them, and read back afterwards so any changes it made are kept.
		/// </summary>
		private void ExportSetup(int index)
		{
			// Progress
			Utilities.SetKey(m_ReleaseData, "CB_Progress.Settings", m_Settings.ProgressSettings.ToString());

			// Export
			Guid connector = Connector[index].Guid;
			// Exporter and connector state are rebuilt from their stored settings on every call,
			// so the setup never works on a live object left over from an earlier run.
			IList<IExporter> exporters = Utilities.DeserializeExporters(m_Connector[index].ExporterSettings);
			// The connector is created from the slot's Guid and its stored settings; it must exist
			// before Setup can be called on it.
			IReleaseScript2 script = Utilities.DeserializeConnector(connector, m_Connector[index].ConnectorSettings);
			// Setup receives the job, release data and licence data, and may change both the
			// exporters list and the release data.
			script.Setup(exporters, m_Job, m_ReleaseData, m_LicenseData);
			// The connector settings are passed by ref because serialising can replace the stored
			// value, not just fill it.
			Utilities.SerializeConnector(script, ref m_Connector[index].ConnectorSettings);
			// The exporter settings object is written in place, after Setup has finished changing
			// the exporters.
			Utilities.SerializeExporters(exporters, m_Connector[index].ExporterSettings);

			// Refresh progress settings
			m_Settings.ProgressSettings.Settings = Utilities.GetKey(m_ReleaseData, "CB_Progress.Settings");
		}
		#endregion ExportSetup
		#endregion btnDocument_Click

		#region btnActivate_Click
		/// <summary>
		/// Shows the activation dialog only when express activation exists and the product is not
		/// yet fully activated or is in trial. These are the same conditions that set the button's
		/// visibility and enabled state.
		/// </summary>
		private void btnActivate_Click(object sender, EventArgs e)
		{
			// Only activate if express activated
			if (ExportConnectorSettings.Instance.ExpressActivated)
			{
				// Only activate if not activated or expiring
				if (!ExportConnectorSettings.Instance.IsActivated || ExportConnectorSettings.Instance.IsExpiring)
				{
					// The dialog is given the licence data and disposed of when closed; the form
					// caption refreshes later through OnActivated.
					using (GALRANIA.Common.ActivationDialog activationDialog = new GALRANIA.Common.ActivationDialog(m_LicenseData))
					{
						// Prefills any activation code already held in settings so the user does
						// not have to type it again.
						activationDialog.ActivationCode = ExportConnectorSettings.Instance.ActivationCode;
						activationDialog.ShowDialog();
					}
				}
			}
		}
		#endregion btnActivate_Click

		#region btnHelp_Click
		/// <summary>
		/// Opens the help page in the default handler for web addresses.
		/// </summary>
		private void btnHelp_Click(object sender, EventArgs e)
		{
			Process.Start("http://vendor.example/metatool/metatool-help");
		}
		#endregion btnHelp_Click

		#region btnOK_Click
		/// <summary>
		/// Runs the checks in order: processing field, export choice, merge field. The first
		/// failure switches to the tab that needs fixing, focuses the control and throws; the catch
		/// shows the message and the form stays open because DialogResult is None.
		/// </summary>
		private void btnOK_Click(object sender, EventArgs e)
		{
			try
			{
				// Specify a dialog was cancelled unless OK pressed
				DialogResult = DialogResult.None;

				// Check index fields
				if (1 == Processing)
				{
					// Processing mode 1 needs a delete-page index field; without it the dialog
					// cannot be closed.
					if (String.IsNullOrEmpty(DeletePageField))
					{
						// The tab is switched before Focus is called, because a control on a
						// hidden tab page cannot take focus.
						tab.SelectedTabPage = tabSeparate;
						lstSDeletePageField.Focus();
						// Exceptions serve here as the way out of validation; the text becomes the
						// message box body.
						throw (new Exception("Please select the index field to be used to delete pages."));
					}
				}
				else if (2 == Processing)
				{
					// In mode 2 the separate field is required only while its list is enabled, so
					// a disabled list never blocks OK.
					if (lstSSeparateField.Enabled && String.IsNullOrEmpty(SeparateField))
					{
						tab.SelectedTabPage = tabSeparate;
						lstSSeparateField.Focus();
						throw (new Exception("Please select the index field to be used to separate documents."));
					}
				}

				// Check export options
				if (ValidateExportInvalidBatches)
				{
					// When invalid batches can be exported, any one of the three document choices
					// is enough.
					if (!chkAllDocuments.Checked && !chkValidDocuments.Checked && !chkInvalidDocuments.Checked)
					{
						// Points the user to the export tab at the first checkbox.
						tab.SelectedTabPage = tabExport;
						chkAllDocuments.Focus();
						throw (new Exception("Please select the document types to be exported."));
					}
				}
				else if (!chkAllDocuments.Checked)
				{
					// Without invalid-batch export, only the all-documents choice is accepted.
					tab.SelectedTabPage = tabExport;
					chkAllDocuments.Focus();
					throw (new Exception("Please select 'Valid and invalid documents to' to export the documents."));
				}

				// Check merge options
				if (chkDMergeDocuments.Checked)
				{
					// An index of -1 means no merge field is selected while merging is switched
					// on.
					if (-1 == lstDMergeField.SelectedIndex)
					{
						tab.SelectedTabPage = tabMerge;
						lstDMergeField.Focus();
						throw (new Exception("Please select the index field to be used to merge documents."));
					}
				}

				// Save settings
				Save(m_Settings);

				// Remove batch files;
				try
				{
					// Remove them (session does not remove them)
					string batchesPath = System.IO.Path.Combine(Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory, ExportConnector.StringId), "Batches");
					// The batch folder is found by job folder name under the connector's data
					// directory, so it is tied to this job only.
					string capturePath = System.IO.Path.Combine(batchesPath, System.IO.Path.GetFileName(m_Job.JobPath));
					// Any failure here is ignored by the empty catch, so cleanup can never block
					// saving the dialog.
					Utilities.DeleteDirectory(capturePath);
				}
				catch (Exception) { }

				// Write out the release data also
				Utilities.SetKey(m_ReleaseData, "CB_Progress.Settings", m_Settings.ProgressSettings.ToString());

				// Specify the dialog was created ok
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				// Shows any error raised above, using the form caption as the message box title.
				XtraMessageBox.Show(ex.Message, Text);
			}
		}
		#endregion btnOK_Click
		#endregion Event Handlers

		#region Control Event Handlers
		#region Edit rules
		#region lstERules
		#region lstERules_MouseDoubleClick
		/// <summary>
		/// Double-clicking a rule acts as pressing Edit; PerformClick does nothing while the button
		/// is disabled.
		/// </summary>
		private void lstERules_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnERuleEdit.PerformClick();
		}
		#endregion lstERules_MouseDoubleClick

		#region lstERules_FocusedNodeChanged
		/// <summary>
		/// Enables edit and delete only while a node has focus, and move up or down only when a
		/// node lies before or after it. The flag skips these updates during list rebuilds.
		/// </summary>
		private void lstERules_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (m_TrackEFocusChange)
			{
				// A null focused node occurs while a rebuild is in progress or when the list is
				// empty.
				bool hasFocus = null != lstERules.FocusedNode;
				btnERuleEdit.Enabled = hasFocus;
				btnERuleDelete.Enabled = hasFocus;
				btnERuleMoveUp.Enabled = hasFocus && null != lstERules.FocusedNode.PrevNode;
				btnERuleMoveDown.Enabled = hasFocus && null != lstERules.FocusedNode.NextNode;
			}
		}
		#endregion lstERules_FocusedNodeChanged
		#endregion lstERules

		#region btnERuleAdd_Click
		/// <summary>
		/// Shows the popup menu of edit rule types beside the Add button; each menu item adds one
		/// rule.
		/// </summary>
		private void btnERuleAdd_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnERuleAdd, popupMenuEAdd);
		}

		/// <summary>
		/// Appends a node at the root (parent -1) whose first column is its 1-based position, taken
		/// as the count before appending. Example: with 3 nodes the new node shows 4.
		/// </summary>
		private void AppendNewERule(IEditRule rule, bool focus)
		{
			TreeListNode newNode = lstERules.AppendNode(new object[] { (object)(lstERules.Nodes.Count + 1) }, -1);
			UpdateERule(newNode, rule);
			if (focus)
				lstERules.SetFocusedNode(newNode);
		}

		private void UpdateERule(IEditRule rule)
		{
			UpdateERule(lstERules.FocusedNode, rule);
		}

		/// <summary>
		/// Copies the rule's enabled flag, the rule object and its settings summary into the node;
		/// the rule column is what every later read casts back from.
		/// </summary>
		private void UpdateERule(TreeListNode node, IEditRule rule)
		{
			node[colEEnabled] = rule.Enabled;
			node[colERule] = rule;
			node[colESettings] = rule.Settings(BrowseMode.Edit, m_IndexFieldNames);
		}

		/// <summary>
		/// The rule's own Setup dialog decides whether it is added; if it returns false the new
		/// rule is dropped.
		/// </summary>
		private void AddERule(IEditRule rule)
		{
			if (rule.Setup(m_SetupStart, m_Exporters, m_Documents, extractSetup.DocumentIndex, extractSetup.PageIndex, m_IndexFieldNames))
				InsertNewERule(rule);
		}

		/// <summary>
		/// Inserts directly after the focused rule, or at the top when nothing is focused. Example:
		/// rules A,B,C with B focused gives index 2; C is removed, [new, C] is re-appended, and the
		/// list becomes A,B,new,C with focus on the new rule at index 2.
		/// </summary>
		private void InsertNewERule(IEditRule newRule)
		{
			// Work out where the rule could be placed
			int focusedIndex = null == lstERules.FocusedNode ? 0 : 1 + lstERules.Nodes.IndexOf(lstERules.FocusedNode);
			// Focus is cleared before nodes are removed so the tree list never holds focus on a
			// removed node.
			lstERules.FocusedNode = null;
			try
			{
				// Save the existing rules after the insert point
				lstERules.BeginUnboundLoad();
				// The new rule goes first so it lands at the insert index once the tail is
				// appended again.
				List<IEditRule> rules = new List<IEditRule> { newRule };
				while (focusedIndex < lstERules.Nodes.Count)
				{
					rules.Add((IEditRule)lstERules.Nodes[focusedIndex][colERule]);
					// Removing at the same index shifts the next node down, so the loop empties
					// the list from the insert point to the end.
					lstERules.Nodes.RemoveAt(focusedIndex);
				}

				// Re-add rules
				foreach (IEditRule rule in rules)
					AppendNewERule(rule, false);
			}
			finally
			{
				// Set focus
				lstERules.EndUnboundLoad();
				// Tracking is switched back on before focus is set, so the focus-changed handler
				// refreshes the buttons for the final node.
				m_TrackEFocusChange = true;
				lstERules.FocusedNode = null;
				// Setting focus to null and then to the node makes sure a change event fires even
				// if the node object were unchanged.
				lstERules.FocusedNode = lstERules.Nodes[focusedIndex];
			}
		}
		#endregion btnERuleAdd_Click

		#region btnERuleAddFile_ItemClick
		private void btnERuleAddFile_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddERule(new MetaToolLib_AddFile.ERuleAddFile());
		}
		#endregion btnERuleAddFile_ItemClick

		#region btnERuleAddFolder_ItemClick
		private void btnERuleAddFolder_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddERule(new MetaToolLib_AddFolder.ERuleAddFolder());
		}
		#endregion btnERuleAddFolder_ItemClick

		#region btnERuleClip_ItemClick
		private void btnERuleClip_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddERule(new MetaToolLib_Clip.ERuleClip());
		}
		#endregion btnERuleClip_ItemClick

		#region btnERuleClipEditor_ItemClick
		private void btnERuleClipEditor_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddERule(new MetaToolLib_ClipEditor.ERuleClipEditor());
		}
		#endregion btnERuleClipEditor_ItemClick

		#region btnERuleImageEditor_ItemClick
		private void btnERuleImageEditor_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddERule(new MetaToolLib_ImageEditor.ERuleImageEditor());
		}
		#endregion btnERuleImageEditor_ItemClick

		#region btnERuleEdit_Click
		/// <summary>
		/// Reopens the focused rule's Setup on the same object, and refreshes the node's columns
		/// only when Setup returns true.
		/// </summary>
		private void btnERuleEdit_Click(object sender, EventArgs e)
		{
			if (null != lstERules.FocusedNode)
			{ 
				// The as cast gives null for a node that holds no edit rule, and the check below
				// then skips it.
				IEditRule editRule = lstERules.FocusedNode[colERule] as IEditRule;
				if (null != editRule && editRule.Setup(m_SetupStart, m_Exporters, m_Documents, extractSetup.DocumentIndex, extractSetup.PageIndex, m_IndexFieldNames))
					UpdateERule(editRule);
			}
		}
		#endregion btnERuleEdit_Click

		#region btnERuleDelete_Click
		private void btnERuleDelete_Click(object sender, EventArgs e)
		{
			RuleDelete(lstERules, false);
		}
		#endregion btnERuleDelete_Click

		#region btnERuleMoveUp_Click
		/// <summary>
		/// Moves the focused rule up by one place. Example: A,B,C,D with C focused (index 2)
		/// removes C and lowers the index to 1. It then takes B and D, re-appends [C,B,D] to give
		/// A,C,B,D, and focuses index 1, which is C.
		/// </summary>
		private void btnERuleMoveUp_Click(object sender, EventArgs e)
		{
			if (null != lstERules.FocusedNode && null != lstERules.FocusedNode.PrevNode)
			{
				// Turns off button updates so the focus changes made during the rebuild do not run
				// the handler part way through.
				m_TrackEFocusChange = false;
				int focusedIndex = lstERules.Nodes.IndexOf(lstERules.FocusedNode);
				lstERules.FocusedNode = null;
				try
				{
					// Create a temporary list as we have to remove the many and input the order
					lstERules.BeginUnboundLoad();

					// Order list
					List<IEditRule> rules = new List<IEditRule>();
					rules.Add((IEditRule)lstERules.Nodes[focusedIndex][colERule]);
					// The post-decrement removes the focused node and then points the index at its
					// predecessor, which becomes the second item to append.
					lstERules.Nodes.RemoveAt(focusedIndex--);
					while (focusedIndex < lstERules.Nodes.Count)
					{
						rules.Add((IEditRule)lstERules.Nodes[focusedIndex][colERule]);
						lstERules.Nodes.RemoveAt(focusedIndex);
					}

					// Insert the list
					foreach (IEditRule rule in rules)
						AppendNewERule(rule, false);
				}
				finally
				{
					// Set focus
					lstERules.EndUnboundLoad();
					// The finally block restores tracking and focus even if the rebuild throws.
					m_TrackEFocusChange = true;
					lstERules.FocusedNode = null;
					lstERules.FocusedNode = lstERules.Nodes[focusedIndex];
				}
			}
		}
		#endregion btnERuleMoveUp_Click

		#region btnERuleMoveDown_Click
		/// <summary>
		/// Moves the focused rule down by one place. Example: A,B,C,D with B focused (index 1)
		/// takes C first. The loop then takes B and D, re-appends [C,B,D] to give A,C,B,D, and
		/// focuses index 2, which is B.
		/// </summary>
		private void btnERuleMoveDown_Click(object sender, EventArgs e)
		{
			if (null != lstERules.FocusedNode && null != lstERules.FocusedNode.NextNode)
			{
				m_TrackEFocusChange = false;
				int focusedIndex = lstERules.Nodes.IndexOf(lstERules.FocusedNode);
				lstERules.FocusedNode = null;
				try
				{
					// Create a temporary list as we have to remove the many and input the order
					lstERules.BeginUnboundLoad();

					// Order list
					List<IEditRule> rules = new List<IEditRule>();
					// The following node is taken first so it ends up before the focused one.
					rules.Add((IEditRule)lstERules.Nodes[focusedIndex + 1][colERule]);
					lstERules.Nodes.RemoveAt(focusedIndex + 1);
					while (focusedIndex < lstERules.Nodes.Count)
					{
						rules.Add((IEditRule)lstERules.Nodes[focusedIndex][colERule]);
						lstERules.Nodes.RemoveAt(focusedIndex);
					}

					// Insert the list
					foreach (IEditRule rule in rules)
						AppendNewERule(rule, false);
				}
				finally
				{
					// Set focus
					lstERules.EndUnboundLoad();
					m_TrackEFocusChange = true;
					lstERules.FocusedNode = null;
					// The moved rule now sits one place below its old index.
					lstERules.FocusedNode = lstERules.Nodes[focusedIndex + 1];
				}
			}
		}
		#endregion btnERuleMoveDown_Click

		#region chkERuleEnabled_CheckedChanged
		/// <summary>
		/// Sets Enabled on the focused rule object itself; the node's enabled column is rewritten
		/// only the next time UpdateERule runs.
		/// </summary>
		private void chkERuleEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (null != lstERules.FocusedNode)
				((IEditRule)lstERules.FocusedNode[colERule]).Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
		}
		#endregion chkERuleEnabled_CheckedChanged
		#endregion Edit rules
		#region Validate rules
		#region lstVRules
		#region lstVRules_MouseDoubleClick
		private void lstVRules_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnVRuleEdit.PerformClick();
		}
		#endregion lstVRules_MouseDoubleClick

		#region lstVRules_FocusedNodeChanged
		/// <summary>
		/// Works like the edit-rule handler, and also enables Duplicate, which needs a focused rule
		/// to copy.
		/// </summary>
		private void lstVRules_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (m_TrackVFocusChange)
			{
				bool hasFocus = null != lstVRules.FocusedNode;
				btnVRuleDuplicate.Enabled = hasFocus;
				btnVRuleEdit.Enabled = hasFocus;
				btnVRuleDelete.Enabled = hasFocus;
				btnVRuleMoveUp.Enabled = hasFocus && null != lstVRules.FocusedNode.PrevNode;
				btnVRuleMoveDown.Enabled = hasFocus && null != lstVRules.FocusedNode.NextNode;
			}
		}
		#endregion lstVRules_FocusedNodeChanged
		#endregion lstVRules

		#region btnVRuleAdd_Click
		/// <summary>
		/// Shows the popup menu of validate rule types beside the Add button.
		/// </summary>
		private void btnVRuleAdd_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnVRuleAdd, popupMenuVAdd);
		}

		#region btnVRuleDuplicate_Click
		/// <summary>
		/// Clones the focused validate rule by writing it to a memory stream and reading it back by
		/// its Id, so the copy shares no state with the source. The copy then goes through Setup
		/// like any new rule.
		/// </summary>
		private void btnVRuleDuplicate_Click(object sender, EventArgs e)
		{
			if (null != lstVRules.FocusedNode)
			{
				MisaRo.Rules.Validate.IValidateRule srcRule = lstVRules.FocusedNode[colVRule] as MisaRo.Rules.Validate.IValidateRule;
				using (MemoryStream stream = new MemoryStream())
				{
					// Serialize the rule to the memory stream
					using (Serializer serializer = new Serializer(stream))
					{
						srcRule.Serialize(serializer);
						// The stream is rewound so the deserializer reads from the start of what
						// was just written.
						stream.Position = 0;

						// Create a new rule based on this serialization
						using (Deserializer deserializer = new Deserializer(stream))
						{
							// Create a new rule so we can modify it
							MisaRo.Rules.Validate.IValidateRule cloneRule = MetaToolSettings.DeserializeValidateRule(deserializer, srcRule.Id);
							// Make sure no index field is yet selected
							cloneRule.IndexFieldName = string.Empty;
							// Add rule
							AddVRule(cloneRule);
						}
					}
				}
			}
		}
		#endregion btnVRuleDuplicate_Click

		/// <summary>
		/// Appends a validate node whose first column is its 1-based position, taken from the count
		/// before appending.
		/// </summary>
		private void AppendNewVRule(MisaRo.Rules.Validate.IValidateRule rule, bool focus)
		{
			TreeListNode newNode = lstVRules.AppendNode(new object[] { (object)(lstVRules.Nodes.Count + 1) }, -1);
			UpdateVRule(newNode, rule);
			if (focus)
				lstVRules.SetFocusedNode(newNode);
		}

		private void UpdateVRule(MisaRo.Rules.Validate.IValidateRule rule)
		{
			UpdateVRule(lstVRules.FocusedNode, rule);
		}

		/// <summary>
		/// Turns the rule's values into display text for its node. The page index is shown 1-based
		/// when it is zero or more (0 shows as 1), and a negative value is shown unchanged.
		/// </summary>
		private void UpdateVRule(TreeListNode node, MisaRo.Rules.Validate.IValidateRule rule)
		{
			node[colVEnabled] = rule.Enabled;
			node[colVDescription] = rule.Description;
			node[colVIndexField] = rule.IndexFieldName;
			node[colVRule] = rule;
			node[colVPageIndex] = 0 <= rule.PageIndex ? rule.PageIndex + 1 : rule.PageIndex;
			// View must be 0 to 3 to pick one of the four labels; any other value throws.
			node[colVView] = new string[] { "Input", "Read only", "Hidden", "Input (manual)" }[rule.View];
			node[colVAlwaysCheck] = new string[] { string.Empty, "Yes" }[rule.AlwaysCheck ? 1 : 0];
			node[colVRequired] = new string[] { string.Empty, "Yes" }[rule.Required ? 1 : 0];
			// BatchLevel true picks "Batch" at index 0; false picks "Document".
			node[colVLevel] = new string[] { "Batch", "Document" }[rule.BatchLevel ? 0 : 1];
			node[colVSettings] = rule.Settings(BrowseMode.Add, m_IndexFieldNames);
		}

		/// <summary>
		/// Setup receives every index field name, plus a second list without the names other
		/// validate rules already use, so a new rule is offered only unused fields.
		/// </summary>
		private void AddVRule(MisaRo.Rules.Validate.IValidateRule rule)
		{
			if (rule.Setup(m_SetupStart, m_Exporters, m_JobName, m_Batch != null ? m_Batch.Name : "", m_ExportId, m_Documents, extractSetup.DocumentIndex, extractSetup.PageIndex, m_IndexFieldNames.ToArray(), ValidateIndexFieldNames()))
				InsertNewVRule(rule);
		}

		/// <summary>
		/// Uses the same insertion scheme as edit rules: the new rule goes after the focused one or
		/// at the top, and the rest of the list is re-appended behind it.
		/// </summary>
		private void InsertNewVRule(MisaRo.Rules.Validate.IValidateRule newRule)
		{
			// Work out where the rule could be placed
			int focusedIndex = null == lstVRules.FocusedNode ? 0 : 1 + lstVRules.Nodes.IndexOf(lstVRules.FocusedNode);
			lstVRules.FocusedNode = null;
			try
			{
				// Save the existing rules after the insert point
				lstVRules.BeginUnboundLoad();
				List<MisaRo.Rules.Validate.IValidateRule> rules = new List<MisaRo.Rules.Validate.IValidateRule> { newRule };
				while (focusedIndex < lstVRules.Nodes.Count)
				{
					rules.Add((MisaRo.Rules.Validate.IValidateRule)lstVRules.Nodes[focusedIndex][colVRule]);
					lstVRules.Nodes.RemoveAt(focusedIndex);
				}

				// Re-add rules
				foreach (MisaRo.Rules.Validate.IValidateRule rule in rules)
					AppendNewVRule(rule, false);
			}
			finally
			{
				// Set focus
				lstVRules.EndUnboundLoad();
				// Tracking is turned on before the final focus is set so the validate buttons
				// match the inserted rule.
				m_TrackVFocusChange = true;
				lstVRules.FocusedNode = null;
				lstVRules.FocusedNode = lstVRules.Nodes[focusedIndex];
			}
		}
		#endregion btnVRuleAdd_Click

		#region btnVRuleDatabase_ItemClick
		private void btnVRuleDatabase_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddVRule(new VDatabase.VRuleDatabase());
		}
		#endregion btnVRuleDatabase_ItemClick

		#region btnVRuleDate_ItemClick
		private void btnVRuleDate_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddVRule(new VDate.VRuleDate());
		}
		#endregion btnVRuleDate_ItemClick

		#region btnVRuleMultiLine_ItemClick
		private void btnVRuleMultiLine_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddVRule(new VMultiLine.VRuleMultiLine());
		}
		#endregion btnVRuleMultiLine_ItemClick

		#region btnVRuleNumber_ItemClick
		private void btnVRuleNumber_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddVRule(new VNumber.VRuleNumber());
		}
		#endregion btnVRuleNumber_ItemClick

		#region btnVRuleQuickChoice_ItemClick
		private void btnVRuleQuickChoice_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddVRule(new VQuickChoice.VRuleQuickChoice());
		}
		#endregion btnVRuleQuickChoice_ItemClick

		#region btnVRuleText_ItemClick
		private void btnVRuleText_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddVRule(new VText.VRuleText());
		}
		#endregion btnVRuleText_ItemClick

		/// <summary>
		/// An empty current field means no rule's own field is kept back, as used when adding a new
		/// rule.
		/// </summary>
		private string[] ValidateIndexFieldNames()
		{
			return ValidateIndexFieldNames(string.Empty);
		}

		/// <summary>
		/// Starts from all index field names and removes each one already held by a validate rule,
		/// except the given current field. Example: fields [A,B,C], rules using A and B, editing
		/// the rule with B gives [B,C]. List.Remove drops only the first match.
		/// </summary>
		private string[] ValidateIndexFieldNames(string currentIndexField)
		{
			List<string> indexFieldNames = new List<string>();
			indexFieldNames.AddRange(m_IndexFieldNames);

			foreach (TreeListNode node in lstVRules.Nodes)
			{
				MisaRo.Rules.Validate.IValidateRule rule = node[colVRule] as MisaRo.Rules.Validate.IValidateRule;
				// Keeping the current field lets an edited rule keep the field it already has.
				if (currentIndexField != rule.IndexFieldName)
					indexFieldNames.Remove(rule.IndexFieldName);
			}
			return indexFieldNames.ToArray();
		}

		#region btnVRuleEdit_Click
		/// <summary>
		/// Edits the focused validate rule in place. Its own field is passed as current so it stays
		/// among the available names.
		/// </summary>
		private void btnVRuleEdit_Click(object sender, EventArgs e)
		{
			if (null != lstVRules.FocusedNode)
			{ 
				MisaRo.Rules.Validate.IValidateRule valRule = lstVRules.FocusedNode[colVRule] as MisaRo.Rules.Validate.IValidateRule;
				if (null != valRule && valRule.Setup(m_SetupStart, m_Exporters, m_JobName, m_Batch != null ? m_Batch.Name : "", m_ExportId, m_Documents, extractSetup.DocumentIndex, extractSetup.PageIndex, m_IndexFieldNames.ToArray(), ValidateIndexFieldNames(valRule.IndexFieldName)))
					UpdateVRule(valRule);
			}
		}
		#endregion btnVRuleEdit_Click

		#region btnVRuleDelete_Click
		private void btnVRuleDelete_Click(object sender, EventArgs e)
		{
			RuleDelete(lstVRules, false);
		}
		#endregion btnVRuleDelete_Click

		#region btnVRuleMoveUp_Click
		/// <summary>
		/// Same move-up rebuild as for edit rules, applied to the validate list and its tracking
		/// flag.
		/// </summary>
		private void btnVRuleMoveUp_Click(object sender, EventArgs e)
		{
			if (null != lstVRules.FocusedNode && null != lstVRules.FocusedNode.PrevNode)
			{
				m_TrackVFocusChange = false;
				int focusedIndex = lstVRules.Nodes.IndexOf(lstVRules.FocusedNode);
				lstVRules.FocusedNode = null;
				try
				{
					// Create a temporary list as we have to remove the many and input the order
					lstVRules.BeginUnboundLoad();

					// Order list
					List<MisaRo.Rules.Validate.IValidateRule> rules = new List<MisaRo.Rules.Validate.IValidateRule>();
					rules.Add((MisaRo.Rules.Validate.IValidateRule)lstVRules.Nodes[focusedIndex][colVRule]);
					// The post-decrement points the index at the previous node, which is appended
					// right after the moved rule.
					lstVRules.Nodes.RemoveAt(focusedIndex--);
					while (focusedIndex < lstVRules.Nodes.Count)
					{
						rules.Add((MisaRo.Rules.Validate.IValidateRule)lstVRules.Nodes[focusedIndex][colVRule]);
						lstVRules.Nodes.RemoveAt(focusedIndex);
					}

					// Insert the list
					foreach (MisaRo.Rules.Validate.IValidateRule rule in rules)
						AppendNewVRule(rule, false);
				}
				finally
				{
					// Set focus
					lstVRules.EndUnboundLoad();
					m_TrackVFocusChange = true;
					lstVRules.FocusedNode = null;
					lstVRules.FocusedNode = lstVRules.Nodes[focusedIndex];
				}
			}
		}
		#endregion btnVRuleMoveUp_Click

		#region btnVRuleMoveDown_Click
		/// <summary>
		/// Same move-down rebuild as for edit rules: the next node is taken first, and focus ends
		/// one place below the old index.
		/// </summary>
		private void btnVRuleMoveDown_Click(object sender, EventArgs e)
		{
			if (null != lstVRules.FocusedNode && null != lstVRules.FocusedNode.NextNode)
			{
				m_TrackVFocusChange = false;
				int focusedIndex = lstVRules.Nodes.IndexOf(lstVRules.FocusedNode);
				lstVRules.FocusedNode = null;
				try
				{
					// Create a temporary list as we have to remove the many and input the order
					lstVRules.BeginUnboundLoad();

					// Order list
					List<MisaRo.Rules.Validate.IValidateRule> rules = new List<MisaRo.Rules.Validate.IValidateRule>();
					rules.Add((MisaRo.Rules.Validate.IValidateRule)lstVRules.Nodes[focusedIndex + 1][colVRule]);
					lstVRules.Nodes.RemoveAt(focusedIndex + 1);
					while (focusedIndex < lstVRules.Nodes.Count)
					{
						rules.Add((MisaRo.Rules.Validate.IValidateRule)lstVRules.Nodes[focusedIndex][colVRule]);
						lstVRules.Nodes.RemoveAt(focusedIndex);
					}

					// Insert the list
					foreach (MisaRo.Rules.Validate.IValidateRule rule in rules)
						AppendNewVRule(rule, false);
				}
				finally
				{
					// Set focus
					lstVRules.EndUnboundLoad();
					m_TrackVFocusChange = true;
					lstVRules.FocusedNode = null;
					lstVRules.FocusedNode = lstVRules.Nodes[focusedIndex + 1];
				}
			}
		}
		#endregion btnVRuleMoveDown_Click

		#region chkVRuleEnabled_CheckedChanged
		/// <summary>
		/// Changes Enabled on the rule object only; the node's enabled column changes on its next
		/// update.
		/// </summary>
		private void chkVRuleEnabled_CheckedChanged(object sender, EventArgs e)
		{
			if (null != lstVRules.FocusedNode)
				(lstVRules.FocusedNode[colVRule] as MisaRo.Rules.Validate.IValidateRule).Enabled = CheckState.Checked == ((CheckEdit)sender).CheckState;
		}
		#endregion chkVRuleEnabled_CheckedChanged
		#endregion Validate rules
		#region Extract rules
		#region lstFRules
		#region lstFRules_MouseDoubleClick
		private void lstFRules_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			btnFRuleEdit.PerformClick();
		}
		#endregion lstFRules_MouseDoubleClick

		#region lstFRules_FocusedNodeChanged
		/// <summary>
		/// Gates the format-rule buttons on focus, with Duplicate enabled only while a rule is
		/// focused, as in the validate list.
		/// </summary>
		private void lstFRules_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
			if (m_TrackFFocusChange)
			{
				bool hasFocus = null != lstFRules.FocusedNode;
				btnFRuleDuplicate.Enabled = hasFocus;
				btnFRuleEdit.Enabled = hasFocus;
				btnFRuleDelete.Enabled = hasFocus;
				btnFRuleMoveUp.Enabled = hasFocus && null != lstFRules.FocusedNode.PrevNode;
				btnFRuleMoveDown.Enabled = hasFocus && null != lstFRules.FocusedNode.NextNode;
			}
		}
		#endregion lstFRules_FocusedNodeChanged
		#endregion lstFRules

		#region btnFRuleAdd
		#region btnFRuleAdd_Click
		/// <summary>
		/// Shows the popup menu of format rule types beside the Add button.
		/// </summary>
		private void btnFRuleAdd_Click(object sender, EventArgs e)
		{
			Utilities.ShowMenu(this, btnFRuleAdd, popupMenuFAdd);
		}

		/// <summary>
		/// Format rules also get the progress settings and BrowseMode.Add, and are inserted only
		/// when Setup returns true.
		/// </summary>
		private void AddFRule(IFormatRule rule)
		{
			if (rule.Setup(m_SetupStart, m_Exporters, m_Settings.ProgressSettings, BrowseMode.Add, m_JobName, m_Batch != null ? m_Batch.Name : "", m_Documents, extractSetup.DocumentIndex, extractSetup.PageIndex, m_IndexFieldNames))
				InsertNewFRule(rule);
		}

		/// <summary>
		/// Inserts after the focused format rule, or at the top when none is focused, by removing
		/// the tail and appending it again behind the new rule.
		/// </summary>
		private void InsertNewFRule(IFormatRule newRule)
		{
			// Work out where the rule could be placed
			int focusedIndex = null == lstFRules.FocusedNode ? 0 : 1 + lstFRules.Nodes.IndexOf(lstFRules.FocusedNode);
			lstFRules.FocusedNode = null;
			try
			{
				// Save the existing rules after the insert point
				lstFRules.BeginUnboundLoad();
				List<IFormatRule> rules = new List<IFormatRule> { newRule };
				while (focusedIndex < lstFRules.Nodes.Count)
				{
					rules.Add((IFormatRule)lstFRules.Nodes[focusedIndex][colFRule]);
					lstFRules.Nodes.RemoveAt(focusedIndex);
				}

				// Re-add rules
				foreach (IFormatRule rule in rules)
					AppendNewFRule(rule, false);
			}
			finally
			{
				// Set focus
				lstFRules.EndUnboundLoad();
				m_TrackFFocusChange = true;
				lstFRules.FocusedNode = null;
				// Focus lands on the newly inserted rule at the insert index, after tracking has
				// been turned back on.
				lstFRules.FocusedNode = lstFRules.Nodes[focusedIndex];
			}
		}
		#endregion btnFRuleAdd_Click

		#region btnFRuleFormatSetFieldValue_ItemClick
		/// <summary>
		/// Each menu item creates a new rule of its type and passes it through AddFRule.
		/// </summary>
		private void btnFRuleFormatSetFieldValue_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddFRule(new MetaToolLib_SetFieldValue.CRuleEditSetFieldValue());
		}
		#endregion btnFRuleFormatSetFieldValue_ItemClick

		#region btnFRuleFormatKeepCharacters_ItemClick
		private void btnFRuleFormatKeepCharacters_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddFRule(new MetaToolLib_KeepCharacters.CRuleEditKeepCharacters());
		}
		#endregion btnFRuleFormatKeepCharacters_ItemClick

		#region btnFRuleFormatRemoveCharacters_ItemClick
		private void btnFRuleFormatRemoveCharacters_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddFRule(new MetaToolLib_RemoveCharacters.CRuleEditRemoveCharacters());
		}
		#endregion btnFRuleFormatRemoveCharacters_ItemClick

		#region btnFRuleFormatRemoveText_ItemClick
		private void btnFRuleFormatRemoveText_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddFRule(new MetaToolLib_RemoveText.CRuleEditRemoveText());
		}
		#endregion btnFRuleFormatRemoveText_ItemClick

		#region btnFRuleFormatReplaceText_ItemClick
		private void btnFRuleFormatReplaceText_ItemClick(object sender, ItemClickEventArgs e)
		{
			AddFRule(new MetaToolLib_ReplaceText.CRuleEditReplaceText());
		}
		#endregion btnFRuleFormatReplaceText_ItemClick
		#endregion btnFRuleAdd
		#endregion Extract rules
		#endregion Control Event Handlers
	}
	#endregion Class SetupDialog
}
