/*
 * Edits a MetaToolSettings object in a tabbed DevExpress form that covers separation, editing,
 * extraction, validation, formatting, merging and export. The constructor gathers context from the
 * job and the release data: the batch, the current document, the index field labels and the
 * connector list. It fills the combo boxes and only then calls Display, so that stored selections
 * can be matched against the loaded items. The Load handler sizes the window and hands the job
 * name, batch and document index to the two ExtractSetup controls, which must be loaded first.
 * Save reads the controls back into a settings object through small getter properties, and
 * FormClosing asks before discarding changes and detaches the static event handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using GALRANIA;
using GALRANIA.Common;
using MisaRo.Rules.Validate;
using MisaRo.SeparateDocuments;
using MisaRoLib;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using Kofax.Eclipse.Base;

namespace MisaRo.Dialog
{
    public partial class SetupDialog : XtraForm
    {
        #region Internal

        /// <summary>
        /// Order matters here: the progress settings are restored from the release data before
        /// InitializeComponent. Every list is filled before the final Display call, because Display
        /// selects items by matching stored values against the lists' contents.
        /// </summary>
        internal SetupDialog(
            MetaToolSettings settings, 
            ExportConnector connector,
            IList<IExporter> exporters,
            IJob job, 
            IDictionary<string, string> releaseData, 
            IApplication licenseData)
        {
            m_Settings = settings;
            m_ReleaseData = releaseData;
            m_LicenseData = licenseData;
            m_ExportId = Utilities.ExportId(releaseData, ExportConnector.StringId);

            // A missing CB_Progress key marks a setup opened for the first time. The key is
            // written at once as an empty string, so the next time this dialog opens it loads the
            // saved progress settings from CB_Progress.Settings instead of keeping those already
            // in m_Settings.
            Boolean isNew = null == Utilities.GetKey(m_ReleaseData, "CB_Progress");
            Utilities.SetKey(m_ReleaseData, "CB_Progress", "");
            if (false == isNew)
            {
                m_Settings.ProgressSettings.Settings = Utilities.GetKey(m_ReleaseData, "CB_Progress.Settings");
            }

            InitializeComponent();

            // Fixed separator choices. The brace tokens are display names that Display and the
            // LineSeparator property translate to and from the real characters.
            lstLineSeparator.Properties.Items.Add(",");
            lstLineSeparator.Properties.Items.Add(";");
            lstLineSeparator.Properties.Items.Add("{Line Feed Mac (CR)}");
            lstLineSeparator.Properties.Items.Add("{Line Feed Unix (LF)}");
            lstLineSeparator.Properties.Items.Add("{Line Feed Windows (CR/LF)}");
            lstLineSeparator.Properties.Items.Add("{Space}");
            lstLineSeparator.Properties.Items.Add("{Tab}");
        
            m_Exporters = exporters;
            m_Job = job;
            m_JobName = (string) Utilities.GetProperty(job, "Name");

            m_Batch = null;
            Boolean deleteFirstPageWhenSeparating = false;

            // Reads the job's Profile property by reflection and casts it to a JobProfile, so an
            // object of another type throws InvalidCastException. Its DeleteFirstPageWhenReleasing
            // flag is passed on to the batch wrapper.
            deleteFirstPageWhenSeparating = 
                ((Kofax.Eclipse.EclipseStorage.Metadata.JobProfile) job.GetType().InvokeMember("Profile", BindingFlags.GetProperty, null, job, null)).DeleteFirstPageWhenReleasing;

            // A batch is wrapped only when the release data names the current batch; otherwise
            // m_Batch stays null and the setup control is handed a null batch at load.
            if (releaseData.ContainsKey("CurrentBatchName"))
            {
                m_Batch = new CbBatch((IBatchEx)job.GetBatch(releaseData["CurrentBatchName"]), deleteFirstPageWhenSeparating);
            }

            m_DocumentIndex = 0;
            string index;
            if (releaseData.TryGetValue("CurrentDocumentNumber", out index))
            {
                // CurrentDocumentNumber is one-based while the index is zero-based, so a value of
                // "3" gives 2. A missing key leaves 0, and a non-numeric value makes
                // Convert.ToInt32 throw FormatException.
                m_DocumentIndex = Convert.ToInt32(index) - 1;
            }

            // The separated batch starts as the same batch object. m_SeparatedBatch and
            // m_SeparatedDocumentIndex are the values handed to the separation setup control in
            // the Load handler.
            m_SeparatedBatch = m_Batch;
            m_Documents = Documents(m_SeparatedBatch);

            m_IndexFieldNames = new List<string>();
            // Collects the labels of the job's index fields in job order. The list stays empty
            // when the job has none, and it feeds every field picker below as well as both setup
            // controls.
            if (null != job.IndexFields)
            {
                foreach (IIndexField field in job.IndexFields)
                {
                    m_IndexFieldNames.Add(field.Label);
                }
            }

            m_SetupStart = DateTime.Now;

            m_SeparatedDocumentIndex = m_DocumentIndex;
            // The separation control is given a single space as its line separator, separate from
            // the LineSeparator setting shown for extraction.
            separateSetup.LineSeparator = " ";
            separateSetup.Initialize(
                "https://help.vendor.example/metatool/metatool-help/separation/",
                BrowseMode.Separate, 
                m_Exporters, 
                m_IndexFieldNames);
            
            extractSetup.Initialize(
                "https://help.vendor.example/metatool/metatool-help/extraction/",
                BrowseMode.Extract, 
                m_Exporters, 
                m_IndexFieldNames);

            //
            // Separate
            //

            ISeparateMethod[] separateMethods = new ISeparateMethod[]
                {
                    new MisaRo.SeparateDocuments.SeparateIfIndexField(),
                    new MisaRo.SeparateDocuments.SeparateEveryPage()
                };
            // The method objects themselves are the combo items, so Display can match them on Id
            // and the SeparateMethod property can cast SelectedItem back.
            foreach (ISeparateMethod separateMethod in separateMethods)
            {
                lstSSeparateMethod.Properties.Items.Add(separateMethod);
            }

            lstSDeletePageField.Properties.Items.AddRange(m_IndexFieldNames);
            lstSSeparateField.Properties.Items.AddRange(m_IndexFieldNames);
         
            //
            // Format
            //
            
            lstDMergeField.Properties.Items.AddRange(m_IndexFieldNames);

            //
            // Validate
            //

            lstVInvalidErrorField.Properties.Items.Add(string.Empty);
            // The empty first entry gives a "no field" choice. Save stores an empty string both
            // for it and for no selection at all.
            lstVInvalidErrorField.Properties.Items.AddRange(m_IndexFieldNames);

            //
            // Export
            //

            List<GALRANIA.Common.ConnectorInfo> connectorInfo = Utilities.LoadConnectorInfo(ExportConnector.StringId);
            // All three export pickers get the same connector list. That is why Display can walk
            // one list's items and select the match in each of the three.
            lstAllDocuments.Properties.Items.AddRange(connectorInfo);
            lstValidDocuments.Properties.Items.AddRange(connectorInfo);
            lstInvalidDocuments.Properties.Items.AddRange(connectorInfo);
            
            // Runs last, once every list has its items.
            Display(m_Settings);
        }

        private void SetupDialog_Load(object sender, EventArgs e)
        {
            // The window is limited to the working area of the screen it opens on, and it cannot
            // shrink below its designer size.
            Screen screen = Screen.FromControl(this); 
            MaximumSize = new Size(
                screen.WorkingArea.Width,
                screen.WorkingArea.Height);
            MinimumSize = new Size(Size.Width, Size.Height);


            // The normal-state bounds are at most 1200 x 750 and centred in the working area. On a
            // 1920 x 1080 area with origin 0,0 this gives Left 360 and Top 165. The form is then
            // maximized, so these are the bounds it returns to when restored.
            Height = Math.Min(750, MaximumSize.Height);
            Top = screen.WorkingArea.Top + (MaximumSize.Height - Height) / 2;
            Width = Math.Min(1200, MaximumSize.Width);
            Left = screen.WorkingArea.Left + (MaximumSize.Width - Width) / 2;
            WindowState = FormWindowState.Maximized;

            // Keeps the designer caption as a format string before anything else changes Text.
            m_CaptionFormat = Text;

            // These are static events, so the form must detach these handlers in FormClosing;
            // otherwise the event source keeps a reference to it after it closes.
            ExportConnectorSettings.Activated += OnActivated;
            ExportConnectorSettings.Expired += OnExpired;

            // Both controls are loaded before their JobName, Batch and DocumentIndex are set.
            separateSetup.LoadControl();
            extractSetup.LoadControl();

            extractSetup.JobName = separateSetup.JobName = m_JobName;

            separateSetup.Batch = m_SeparatedBatch;
            separateSetup.DocumentIndex = m_SeparatedDocumentIndex;
            // Both change flags start true, so the separation setup counts as changed on first
            // display.
            separateSetup.SetupHasChanged = true;

            m_SeparateSetupHasChanged = true;

            InitExportConnectorSettings();

            // When another page is selected at start, switching to the Separate page and back
            // raises the tab control's page-change events for both pages. Any handling tied to
            // those changes therefore runs once before the user sees the form. The cast to object
            // makes the comparison a reference check.
            if ((object) tabSeparate != tab.SelectedTabPage)
            {
                XtraTabPage page = tab.SelectedTabPage;
                tab.SelectedTabPage = tabSeparate;
                tab.SelectedTabPage = page;
            }
        }

        private void SetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Any close other than OK, such as Cancel or the window's close box, asks first. The
            // default button is No, and answering No cancels the close and keeps the dialog open
            // with its edits.
            if (DialogResult != DialogResult.OK)
            {
                if (DialogResult.No == XtraMessageBox.Show("Are you sure you want to cancel all your changes to your setup?", Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
                {
                    e.Cancel = true;
                    return;
                }
            }

            // Cleanup runs only once closing goes ahead: the progress window is closed, both setup
            // controls are cleared and the static handlers are removed.
            MisaRo.Rules.Extract.Message.ShowProgress.ExportProgress.Close();
            separateSetup.Clear();
            extractSetup.Clear();

            ExportConnectorSettings.Activated -= OnActivated;
            ExportConnectorSettings.Expired -= OnExpired;
        }

        #endregion

        #region Private

        // ReSharper disable UnusedMember.Local
        // ReSharper disable UnusedField.Local
        private readonly int[] m_PanelWidths = new int[] { 20, 25, 30, 35, 40, 45, 50 };

        private bool m_TrackEFocusChange = true;

        private bool m_TrackVFocusChange = true;

        private bool m_TrackFFocusChange = true;

        /// <summary>
        /// Pushes every stored setting into the controls. Where a value is looked up in a list
        /// (separation method by Id, field names by text, connectors by Guid) and no item matches,
        /// that control keeps its current selection.
        /// </summary>
        private void Display(MetaToolSettings settings)
        {
            // Separate/Extract
            separateSetup.SetProgressSettings(settings.ProgressSettings);
            extractSetup.SetProgressSettings(settings.ProgressSettings);

            // Index-based settings map straight onto SelectedIndex, so their stored numbers must
            // follow the order of the items defined in the designer.
            lstSProcessDocument.SelectedIndex = settings.Processing;

            foreach (ISeparateMethod item in lstSSeparateMethod.Properties.Items)
            {
                if (item.Id == settings.SeparateMethod)
                {
                    lstSSeparateMethod.SelectedItem = item;
                    break;
                }
            }

            // The separation rules are held by the separate setup control, and Save reads them
            // back through SeparateRules.
            separateSetup.ExtractRules = settings.SeparateRules;

            foreach (string item in lstSDeletePageField.Properties.Items)
            {
                if (item == settings.DeletePageField)
                {
                    lstSDeletePageField.SelectedItem = item;
                    break;
                }
            }
            lstSDeletePageFieldCondition.SelectedIndex = settings.DeletePageFieldCondition;

            foreach (string item in lstSSeparateField.Properties.Items)
            {
                if (item == settings.SeparateField)
                {
                    lstSSeparateField.SelectedItem = item;
                    break;
                }
            }

            chkSDeleteSeparator.Checked = settings.DeleteSeparator;
            // SeparatorSide is an enum shown by its integer value, so the enum order must match
            // the list order. SeparateAfter set to true selects the second entry.
            lstSDeleteSeparator.SelectedIndex = (int)settings.SeparatorSide;
            chkSKeepExpressDocuments.Checked = settings.KeepExpressDocuments;
            lstSSeparationPoint.SelectedIndex = (settings.SeparateAfter) ? 1 : 0;

            // Edit
            lstERules.Nodes.Clear();
            // The tree is cleared first so that repeated Display calls do not duplicate rows.
            // Rules are appended in their stored order.
            foreach (var rule in settings.EditRules)
            {
                AppendNewERule(rule, false);
            }

            //
            // Extract 
            //

            extractSetup.ExtractRules = settings.ExtractRules;
            // Converts real separator characters into display tokens. Space is replaced first, so
            // the spaces inside tokens added afterwards are left alone. CR/LF is replaced before
            // lone CR and LF, so "\r\n" becomes one Windows token rather than a Mac token and a
            // Unix token.
            lstLineSeparator.Text = settings.LineSeparator.Replace(" ", "{Space}").Replace("\t", "{Tab}").Replace("\r\n", "{Line Feed Windows (CR/LF)}").Replace("\r", "{Line Feed Mac (CR)}").Replace("\n", "{Line Feed Unix (LF)}");

            // Validate
            lstVRules.Nodes.Clear();
            foreach (IValidateRule rule in settings.ValidateRules)
            {
                AppendNewVRule(rule, false);
            }

            radVExportInvalidBatches.SelectedIndex = (settings.ValidateExportInvalidBatches) ? 1 : 0;

            try
            {
                // Looks the stored width up among the allowed widths, 20 to 50 in steps of 5, and
                // uses its position as the selected index, so 35 gives 3. A width that is not in
                // the list gives -1, which leaves nothing selected.
                lstIndexPanelWidth.SelectedIndex = new List<int>(m_PanelWidths).IndexOf(settings.ValidatePanelWidth);
            }
            catch (Exception)
            {
                // Ignore...
            }

            foreach (string item in lstVInvalidErrorField.Properties.Items)
            {
                if (item == settings.InvalidErrorField)
                {
                    lstVInvalidErrorField.SelectedItem = item;
                    break;
                }
            }

            // Format
            lstFRules.Nodes.Clear();
            foreach (var rule in settings.FormatRules)
            {
                AppendNewFRule(rule, false);
            }

            chkDMergeDocuments.Checked = settings.MergeDocuments;

            foreach (string item in lstDMergeField.Properties.Items)
            {
                if (item == settings.MergeField)
                {
                    lstDMergeField.SelectedItem = item;
                    break;
                }
            }

            // Export

            lstIndexDocument.SelectedIndex = settings.IndexDocumentIndex;

            // m_Connector holds three slots in a fixed order: 0 for all documents, 1 for valid
            // documents and 2 for invalid documents. The Connector property later writes the
            // current choices back into these same elements.
            m_Connector = settings.Connector;

            CheckEdit[] checkEdits = {
                                     chkAllDocuments, chkValidDocuments, chkInvalidDocuments
                                 };
  
            for (int i = 0; i < checkEdits.Length; i++)
            {
                // Expects settings.Connector to have at least three entries.
                checkEdits[i].Checked = m_Connector[i].Enabled;
            }

            foreach (GALRANIA.Common.ConnectorInfo connector in lstValidDocuments.Properties.Items)
            {
                if (connector.Guid.Equals(m_Connector[0].Guid))
                {
                    lstAllDocuments.SelectedItem = connector;
                }

                if (connector.Guid.Equals(m_Connector[1].Guid))
                {
                    lstValidDocuments.SelectedItem = connector;
                }

                if (connector.Guid.Equals(m_Connector[2].Guid))
                {
                    lstInvalidDocuments.SelectedItem = connector;
                }
            }

            chkRetry.Checked = settings.Retry;
            chkConfirmExport.Checked = settings.ConfirmExport;
            chkShowErrorMessage.Checked = settings.ShowErrorMessage;
        }

        /// <summary>
        /// Reads the controls into the given settings object, the reverse of Display. Rule arrays
        /// are rebuilt from the trees' top-level nodes in their current order.
        /// </summary>
        private void Save(MetaToolSettings settings)
        {
            // Separate/Extract
            settings.Processing = Processing;               // process document, bypass document, separate document
            settings.DeletePageField = DeletePageField;             // delete separator pages condition - index field name
            settings.DeletePageFieldCondition = DeletePageFieldCondition;
            settings.SeparateMethod = SeparateMethod;            // separate after identifing from rule, separate every page
            settings.SeparateRules = SeparateRules;                 // identify rules
            settings.SeparateField = SeparateField;             // separate after extracting into index field
            settings.DeleteSeparator = DeleteSeparator;
            settings.SeparatorSide = SeparatorSide;
            settings.KeepExpressDocuments = KeepExpressDocuments;
            settings.SeparateAfter = SeparateAfter;

            // Edit
            settings.EditRules = new IEditRule[this.lstERules.Nodes.Count];
            int i = 0;
            foreach (TreeListNode node in this.lstERules.Nodes)
            {
                // The rule object is kept in each node's colERule cell. A cell that does not hold
                // an IEditRule gives a null entry.
                settings.EditRules[i] = node[this.colERule] as IEditRule;
                i++;
            }

            // Extract
            settings.ExtractRules = extractSetup.ExtractRules;
            settings.LineSeparator = LineSeparator;

            // Validate
            settings.ValidateRules = new IValidateRule[lstVRules.Nodes.Count];
            i = 0; foreach (TreeListNode node in lstVRules.Nodes) { settings.ValidateRules[i] = node[colVRule] as IValidateRule; i++; }

            settings.ValidateExportInvalidBatches = ValidateExportInvalidBatches;

            try
            {
                // Maps the selected position back to a width, so index 3 gives 35. With nothing
                // selected the index is -1, the array access throws, and the width falls back to
                // 30.
                settings.ValidatePanelWidth = m_PanelWidths[lstIndexPanelWidth.SelectedIndex];
            }
            catch (Exception)
            {
                settings.ValidatePanelWidth = 30;
            }

            settings.InvalidErrorField = (-1 == lstVInvalidErrorField.SelectedIndex) ? string.Empty : (string)lstVInvalidErrorField.SelectedItem;

            // Format
            settings.FormatRules = new IFormatRule[lstFRules.Nodes.Count];
            i = 0; foreach (TreeListNode node in lstFRules.Nodes) { settings.FormatRules[i] = node[colFRule] as IFormatRule; i++; }

            settings.MergeDocuments = chkDMergeDocuments.Checked;
            settings.MergeField = (-1 == lstDMergeField.SelectedIndex) ? string.Empty : (string)lstDMergeField.SelectedItem;

            // Export
            settings.IndexDocumentIndex = lstIndexDocument.SelectedIndex;
            // Reading Connector refreshes m_Connector from the three pickers and their check
            // boxes.
            settings.Connector = Connector;
            settings.Retry = chkRetry.Checked;
            settings.ConfirmExport = chkConfirmExport.Checked;
            settings.ShowErrorMessage = chkShowErrorMessage.Checked;
        }

        // ReSharper restore UnusedField.Local
        // ReSharper restore UnusedMember.Local


        private int Processing
        {
            get
            {
                return lstSProcessDocument.SelectedIndex;
            }
        }

        private string DeletePageField
        {
            get
            {
                // No selection yields an empty string rather than null.
                return (lstSDeletePageField.SelectedIndex == -1) ? string.Empty : (string)lstSDeletePageField.SelectedItem;
            }
        }

        private int DeletePageFieldCondition
        {
            get
            {
                return lstSDeletePageFieldCondition.SelectedIndex;
            }
        }

        /// <summary>
        /// Requires a selected method: with none, the cast gives null and reading Id throws.
        /// </summary>
        private Guid SeparateMethod
        {
            get
            {
                return ((ISeparateMethod) lstSSeparateMethod.SelectedItem).Id;
            }
        }

        private IExtractRule[] SeparateRules
        {
            get
            {
                return separateSetup.ExtractRules;
            }
        }

        private string SeparateField
        {
            get
            {
                return (lstSSeparateField.SelectedIndex == -1) ? string.Empty : (string)lstSSeparateField.SelectedItem;
            }
        }

        private bool DeleteSeparator
        {
            get
            {
                return chkSDeleteSeparator.Checked;
            }
        }

        private MetaToolSettings.DeleteSeparatorSide SeparatorSide
        {
            get
            {
                // The reverse of the cast in Display, where the list position is the enum's
                // integer value.
                return (MetaToolSettings.DeleteSeparatorSide)lstSDeleteSeparator.SelectedIndex;
            }
        }

        private bool KeepExpressDocuments
        {
            get
            {
                return chkSKeepExpressDocuments.Checked;
            }
        }

        private bool SeparateAfter
        {
            get
            {
                return 1 == lstSSeparationPoint.SelectedIndex;
            }
        }

        private string LineSeparator
        {
            get
            {
                // Turns display tokens back into characters, so the text ";{Tab}" yields ";\t".
                // Text typed without tokens passes through unchanged.
                return lstLineSeparator.Text.Replace("{Line Feed Unix (LF)}", "\n").Replace("{Line Feed Mac (CR)}", "\r").Replace("{Line Feed Windows (CR/LF)}", "\r\n").Replace("{Tab}", "\t").Replace("{Space}", " ");
            }
        }

        private bool ValidateExportInvalidBatches
        {
            get
            {
                return (1 == radVExportInvalidBatches.SelectedIndex);
            }
        }

        /// <summary>
        /// The settings object passed in by the caller. The constructor may overwrite its progress
        /// settings from the release data.
        /// </summary>
        private readonly MetaToolSettings m_Settings;
        
        private Connector[] Connector
        {
            get
            {
                object[] selectedItems = {
                                             lstAllDocuments.SelectedItem, 
                                             lstValidDocuments.SelectedItem, 
                                             lstInvalidDocuments.SelectedItem
                                         };
                CheckEdit[] checkEdits = {
                                             chkAllDocuments, chkValidDocuments, chkInvalidDocuments
                                         };

                for (int i = 0; i < selectedItems.Length; i++)
                {
                    // An empty picker stores the Guid of a newly constructed Connector, whatever
                    // default that type gives. Otherwise the slot gets the chosen connector's
                    // Guid.
                    m_Connector[i].Guid = (null == selectedItems[i]) ? new Connector().Guid : ((GALRANIA.Common.ConnectorInfo)selectedItems[i]).Guid;
                    m_Connector[i].Enabled = checkEdits[i].Checked;
                }

                // Returns the same array Display took from the settings, updated in place.
                return m_Connector;
            }
        }
        private readonly string m_ExportId;

        private string m_CaptionFormat;

        private readonly IList<IExporter> m_Exporters;

        private readonly IJob m_Job;
        private readonly string m_JobName;
        /// <summary>
        /// The batch built from the release data, or null when no current batch is named.
        /// </summary>
        private readonly ICbBatch m_Batch;
        private readonly int m_DocumentIndex;
        /// <summary>
        /// The documents of the separated batch, as returned by Documents at construction.
        /// </summary>
        private ICbDocument[] m_Documents;
        /// <summary>
        /// Set to true when the form loads, together with the separation control's SetupHasChanged.
        /// </summary>
        internal Boolean m_SeparateSetupHasChanged;
        private ICbBatch m_SeparatedBatch;

        private int m_SeparatedDocumentIndex;
        private readonly List<String> m_IndexFieldNames;
        
        /// <summary>
        /// The constructor changes this release data: it always ends up with a CB_Progress key.
        /// </summary>
        private readonly IDictionary<string, string> m_ReleaseData;
        private readonly IApplication m_LicenseData;

        /// <summary>
        /// The time the dialog was constructed.
        /// </summary>
        private readonly DateTime m_SetupStart;

        private Connector[] m_Connector;
        #endregion

        #region Controls

        /// <summary>
        /// Controls created by InitializeComponent. Display writes the settings into them, and Save
        /// and the getter properties read them back.
        /// </summary>
        private ComboBoxEdit lstValidDocuments;
        private SimpleButton btnValidDocuments;
        private SimpleButton btnActivate;
        private SimpleButton btnCancel;
        private SimpleButton btnOK;
        private XtraTabControl tab;
        private XtraTabPage tabEdit;
        private XtraTabPage tabExport;
        private BarManager barManagerForPopupMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private System.Windows.Forms.Timer timerTest;
        private SimpleButton btnHelp;
        private XtraTabPage tabValidate;
        private SplitContainerControl splitContainerControl1;
        private GroupControl grpVRules;
        private GroupControl grpFRules;
        private TreeList lstFRules;
        private TreeListColumn colFRule;
        private TreeListColumn colFSettings;
        private TreeListColumn colFEnabled;
        private RepositoryItemCheckEdit chkFRuleEnabled;
        private TreeListColumn colFNumber;
        private SimpleButton btnFRuleDuplicate;
        private SimpleButton btnFRuleMoveUp;
        private SimpleButton btnFRuleAdd;
        private SimpleButton btnFRuleEdit;
        private SimpleButton btnFRuleMoveDown;
        private SimpleButton btnFRuleDelete;
        private TreeListColumn treeListColumn1;
        private TreeListColumn treeListColumn2;
        private TreeListColumn treeListColumn3;
        private RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private TreeListColumn treeListColumn4;
        private TreeListColumn treeListColumn5;
        private TreeList lstVRules;
        private TreeListColumn colVIndexField;
        private TreeListColumn colVSettings;
        private TreeListColumn colVEnabled;
        private RepositoryItemCheckEdit chkVRuleEnabled;
        private TreeListColumn colVNumber;
        private SimpleButton btnVRuleMoveUp;
        private SimpleButton btnVRuleAdd;
        private SimpleButton btnVRuleEdit;
        private SimpleButton btnVRuleMoveDown;
        private SimpleButton btnVRuleDelete;
        private TreeListColumn colVRequired;
        private RepositoryItemCheckEdit chkVRuleRequired;
        private TreeListColumn colVPageIndex;
        private TreeListColumn colVView;
        private RepositoryItemCheckEdit chkVRuleReadOnly;
        private TreeListColumn colVRule;
        private TreeListColumn colVAlwaysCheck;
        private RepositoryItemCheckEdit chkVRuleAlwaysCheck;
        private SimpleButton btnERuleMoveUp;
        private SimpleButton btnERuleAdd;
        private SimpleButton btnERuleEdit;
        private SimpleButton btnERuleMoveDown;
        private SimpleButton btnERuleDelete;
        private TreeList lstERules;
        private TreeListColumn colENumber;
        private TreeListColumn colEEnabled;
        private RepositoryItemCheckEdit chkERuleEnabled;
        private TreeListColumn colERule;
        private TreeListColumn colESettings;
        private PopupMenu popupMenuEAdd;
        private PopupMenu popupMenuVAdd;
        private PopupMenu popupMenuFAdd;
        private BarButtonItem btnERuleClipEditor;
        private TreeListColumn colFDescription;
        private BarButtonItem btnVRuleText;
        private BarButtonItem btnVRuleQuickChoice;
        private BarButtonItem btnERuleClip;
        private BarButtonItem btnVRuleNumber;
        private BarButtonItem btnFRuleFormatDate;
        private BarButtonItem btnFRuleFormatTime;
        private BarButtonItem btnFRuleFormatNumber;
        private BarButtonItem btnFRuleFormatText;
        private BarButtonItem btnFRuleFormatChangeCase;
        private TreeListColumn colVDescription;
        private BarButtonItem btnVRuleDate;
        private BarButtonItem btnERuleImageEditor;
        private XtraTabPage tabMerge;
        private PictureEdit tipDMergeDocuments;
        private PanelControl panelDMergeDocuments;
        private ComboBoxEdit lstDMergeField;
        private CheckEdit chkDMergeDocuments;
        private LabelControl lblDMergeField;
        private ToolTipController toolTipController;
        private BarButtonItem btnVRuleDatabase;
        private BarSubItem mnuFRuleEdit;
        private BarButtonItem btnFRuleFormatKeepCharacters;
        private BarButtonItem btnFRuleFormatRemoveCharacters;
        private BarButtonItem btnFRuleFormatRemoveText;
        private BarButtonItem btnFRuleFormatReplaceText;
        private BarSubItem mnuFRuleFormat;
        private BarButtonItem btnFRuleFormatSetFieldValue;
        private BarButtonItem btnCRightTest;
        private BarSubItem mnuFRuleCalculation;
        private BarButtonItem btnFRuleEditCalcDate;
        private XtraTabPage tabSeparate;
        private PictureEdit tipSSeparateDocuments;
        private XtraTabPage tabExtract;
        private MisaRo.Controls.ExtractSetup extractSetup;
        private PanelControl panelSeparator;
        private ComboBoxEdit lstSDeleteSeparator;
        private ComboBoxEdit lstSSeparateField;
        private LabelControl lblSSeparateField;
        private CheckEdit chkSDeleteSeparator;
        private MisaRo.Controls.ExtractSetup separateSetup;
        private LabelControl lblSDeleteSeparator;
        private ComboBoxEdit lstVInvalidErrorField;
        private CheckEdit chkAllDocuments;
        private SimpleButton btnAllDocuments;
        private ComboBoxEdit lstAllDocuments;
        private CheckEdit chkInvalidDocuments;
        private SimpleButton btnInvalidDocuments;
        private ComboBoxEdit lstInvalidDocuments;
        private CheckEdit chkValidDocuments;
        private PanelControl panelExportInvalid;
        private RadioGroup radVExportInvalidBatches;
        private PictureEdit tipVInvalidError;
        private LabelControl lblVInvalidErrorField;
        private LabelControl lblIndexPanelWidth;
        private ImageComboBoxEdit lstIndexPanelWidth;
        private ImageCollection imagesIndex32;
        private ImageCollection imagesIndex16;
        private ComboBoxEdit lstSSeparateMethod;
        private PanelControl panelSeparate;
        private LabelControl lblLineSeparator;
        private PictureEdit tipLineSeparator;
        private ComboBoxEdit lstLineSeparator;
        private SimpleButton btnSettings;
        private PopupMenu popupMenuSettings;
        private BarButtonItem mnuCopy;
        private BarButtonItem mnuPaste;
        private CheckEdit chkSKeepExpressDocuments;
        private BarButtonItem btnVRuleMultiLine;
        private CheckEdit chkRetry;
        private PictureEdit tipRetry;
        private LabelControl lblSSeparationPoint;
        private ComboBoxEdit lstSSeparationPoint;
        private TreeListColumn colVLevel;
        private BarButtonItem btnERuleAddFile;
        private BarButtonItem btnERuleAddFolder;
        private BarButtonItem btnFRuleEditCalcNumber;
        private SimpleButton btnVRuleDuplicate;
        private CheckEdit chkConfirmExport;
        private BarSubItem mnuFRuleMessage;
        private BarButtonItem btnFRuleFormatShowProgress;
        private SimpleButton btnHelpEdit;
        private SimpleButton btnHelpValidate;
        private SimpleButton btnHelpFormat;
        private SimpleButton btnHelpExport;
        private CheckEdit chkShowErrorMessage;
        private LabelControl lblIndexDocument;
        private RadioGroup lstIndexDocument;
        private PanelControl panelDeletePage;
        private ComboBoxEdit lstSDeletePageFieldCondition;
        private ComboBoxEdit lstSDeletePageField;
        /// <summary>
        /// Its selected index is stored directly as the Processing setting.
        /// </summary>
        private RadioGroup lstSProcessDocument;

        #endregion
    }
}
