/*
 * Collects database connection settings plus a table and lookup column, and writes them back into
 * the DatabaseSettings object passed to the constructor. The constructor fills the controls from
 * those settings. After the form loads, a timer tick reconnects if the settings say the connection
 * was open. Editing the type, database, user name or password calls Disconnect, which disables the
 * table group and OK until Connect succeeds again. Connect fills the table list, and choosing a
 * table loads the query fields used by the column list and the filter dialog. Closing records
 * whether a live connection existed and then disconnects.
 */
using System;
using MisaRoLib;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace MisaRo.Rules.Extract.Find.WordMask
{
    public partial class DatabaseSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Copy of the index field names given to the constructor; it is only passed on to the
        /// filter dialog.
        /// </summary>
        private readonly List<string> m_IndexFieldNames;

        private IDbConnector m_Db;
        /// <summary>
        /// Starts as the saved Connected flag and decides whether the timer tick connects.
        /// FormClosing overwrites it with m_Connected, and the Connected property returns it.
        /// </summary>
        private bool m_ShouldConnect;
        /// <summary>
        /// Set to true only after DbType.Connect returns without throwing; Disconnect resets it.
        /// </summary>
        private bool m_Connected;
        /// <summary>
        /// Query fields of the selected table, set in lstTable_SelectedIndexChanged; while it is
        /// null the Filter button stays disabled.
        /// </summary>
        private Field[] m_DbQueryFields;
        /// <summary>
        /// Values from the last connect attempt. Connect compares them with the current ones to
        /// decide whether to clear the table and column choices.
        /// </summary>
        private string m_Connected_Dsn;
        private string m_Connected_UserName;
        private string m_Connected_Password;

        private readonly DatabaseSettings m_DatabaseSettings;
        /// <summary>
        /// Filter settings start from the settings object and are replaced only when the filter
        /// dialog returns OK.
        /// </summary>
        private bool m_FilterTable;
        private string[] m_FilterField = null;
        private int[] m_FilterType = null;
        private string[] m_FilterValue = null;

        private IDbType DbType
        {
            // Returns null until an item is selected; the constructor selects the type whose Id
            // matches the saved DbTypeId.
            get { return (IDbType)lstDbType.SelectedItem; }
        }

        internal Guid DbTypeId
        {
            get { return DbType.Id; }
        }

        internal string Dsn
        {
            get 
            { 
                // Reads whichever of the two overlapping editors is visible: RefreshDatabases
                // shows the list when the type supplies database names, and the text box
                // otherwise.
                return (lstDsn.Visible ? lstDsn.Text : txtDsn.Text).Trim();
            }
        }

        internal bool Connected
        {
            // Before closing this is the saved flag; after FormClosing it tells whether a
            // connection was open when the dialog closed.
            get { return m_ShouldConnect; }
        }

        internal string UserName
        {
            get { return txtUserName.Text.Trim(); }
        }

        internal string Password
        {
            get { return txtPassword.Text.Trim(); }
        }

        internal int Timeout
        {
            // The numeric mask allows at most five digits. An empty box makes Convert.ToInt32
            // throw FormatException, which Connect's catch reports.
            get { return System.Convert.ToInt32(txtTimeOut.Text); }
        }

        internal TableName Table
        {
            get
            {
                try
                {
                    // Null when no item is selected, and the catch also maps a failed cast to
                    // null; btnOK_Click relies on that null to require a table.
                    return (TableName) lstTable.SelectedItem;
                }
                catch
                {
                    return null;
                }
            }
        }

        internal bool FilterTable
        {
            get { return m_FilterTable; }
        }

        internal string[] FilterField
        {
            get { return m_FilterField; }
        }

        internal int[] FilterType
        {
            get { return m_FilterType; }
        }

        internal string[] FilterValue
        {
            get { return m_FilterValue; }
        }

        internal string LookupField
        {
            get 
            {
                return lstLookupField.Text;
            }
        }

        internal bool Preload
        {
            get { return chkPreload.Checked; }
        }

        internal DatabaseSettings DatabaseSettings
        {
            get
            {
                // Each read copies the current control values into the object received by the
                // constructor and returns that same instance, so the caller's object is updated.
                // DbTypeId and Timeout are read here too and can throw.
                m_DatabaseSettings.Dsn = Dsn;
                m_DatabaseSettings.Connected = Connected;
                m_DatabaseSettings.UserName = UserName;
                m_DatabaseSettings.Password = Password;
                m_DatabaseSettings.DbTypeId = DbTypeId;
                m_DatabaseSettings.Timeout = Timeout;
                m_DatabaseSettings.Table = Table;
                m_DatabaseSettings.FilterTable = FilterTable;
                m_DatabaseSettings.FilterField = FilterField;
                m_DatabaseSettings.FilterType = FilterType;
                m_DatabaseSettings.FilterValue = FilterValue;
                m_DatabaseSettings.LookupField = LookupField;
                m_DatabaseSettings.Preload = Preload;
                return m_DatabaseSettings;
            }
        }

        public DatabaseSetupDialog(DatabaseSettings databaseSettings, IEnumerable<string> indexFieldNames)
        {
            InitializeComponent();

            m_IndexFieldNames = new List<string>();
            foreach (var indexFieldName in indexFieldNames)
            {
                m_IndexFieldNames.Add(indexFieldName);                
            }
            
            // Selecting the matching type raises lstDbType_SelectedIndexChanged, and
            // RefreshDatabases then clears the database, user name and password. The values are
            // restored from the settings after that for this reason.
            lstDbType.Properties.Items.AddRange(GALRANIA.Common.Utilities.LoadDbTypes());
            foreach (IDbType dbType in lstDbType.Properties.Items)
            {
                if (dbType.Id.Equals(databaseSettings.DbTypeId))
                {
                    lstDbType.SelectedItem = dbType;
                    break;
                }
            }
            
            // Puts the text box on top of the list so the two can take turns in the same spot.
            txtDsn.Location = lstDsn.Location;
            lstDsn.Text = txtDsn.Text = databaseSettings.Dsn;
            txtUserName.Text = databaseSettings.UserName;
            txtPassword.Text = databaseSettings.Password;
            txtTimeOut.Text = databaseSettings.Timeout.ToString();
            // Only the text is set here, because the list has no items until Connect. Connect uses
            // this text to reselect a table by DisplayName.
            lstTable.Text = databaseSettings.Table.ToString();

            m_FilterTable = databaseSettings.FilterTable;
            m_FilterField = databaseSettings.FilterField;
            m_FilterType = databaseSettings.FilterType;
            m_FilterValue = databaseSettings.FilterValue;

            lstLookupField.Text = databaseSettings.LookupField;
            chkPreload.Checked = databaseSettings.Preload;

            m_ShouldConnect = databaseSettings.Connected;

            m_DatabaseSettings = databaseSettings;
        }

        /// <summary>
        /// Loads and attempts to connect right after the form has become fully rendered to avoid UI delays.
        /// </summary>
        private void DatabaseSetupDialog_Load(object sender, EventArgs e)
        {
            // A WinForms timer with no Interval set fires after its default of 100 ms, so the
            // connect attempt runs on the UI thread after the first paint.
            timerLoadConnect.Start();
        }

        private void DatabaseSetupDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The live state is captured before Disconnect clears it, so Connected reports whether
            // the user left with a working connection. This runs for OK and Cancel alike.
            m_ShouldConnect = m_Connected;
            Disconnect();
        }

        private void timerLoadConnect_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first so the startup connect runs only once.
            timerLoadConnect.Stop();

            if (m_ShouldConnect)
            {
                // Seeding the last-connected values with the current ones lets Connect treat the
                // startup connection as the same target, so the saved table and column text
                // survive.
                m_Connected_Dsn = Dsn;
                m_Connected_UserName = UserName;
                m_Connected_Password = Password;

                Connect();
            }
        }

        private void Disconnect()
        {
            // With no connection, Enter goes to Connect when it is usable and to Cancel otherwise.
            // The table group and OK stay disabled until Connect succeeds.
            AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;
            foreach (var grp in new Control[] { grpTableAndFields, btnOK }) grp.Enabled = false;
            m_Connected = false;
            if (null != m_Db) m_Db.Disconnect();
        }

        private void CheckConnectionSettings()
        {
            // Writes the trimmed values back into the editors, so what is shown matches what is
            // used for connecting and saving.
            txtDsn.Text = lstDsn.Text = Dsn;
            txtUserName.Text = UserName;
            txtPassword.Text = Password;
        }

        private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
        {
            RefreshDatabases();
        }

        private void RefreshDatabases()
        {
            Disconnect();
            lstDsn.Properties.Items.Clear();
            txtUserName.Text = string.Empty;
            txtPassword.Text = string.Empty;

            // Each label ends with exactly one colon; for example "Server" and "Server:" both
            // become "Server:".
            lblDsn.Text = DbType.DatabaseLabel.Trim(':') + ":";
            lblUserName.Text = DbType.UserNameLabel.Trim(':') + ":";
            lblPassword.Text = DbType.PasswordLabel.Trim(':') + ":";

            foreach (var ctl in new Control[] { lblDsn, txtDsn, lstDsn, btnRefreshDsn })
            {
                // An empty DatabaseLabel hides and disables every database control, and later
                // steps keep the editors hidden in that case.
                ctl.Enabled = ctl.Visible = !string.IsNullOrEmpty(DbType.DatabaseLabel);
            }

            var tip = new DevExpress.Utils.ToolTipItem();
            tip.Text = DbType.DatabaseToolTip;
            tipDatabase.SuperTip = new DevExpress.Utils.SuperToolTip();
            tipDatabase.SuperTip.Items.Add(tip);
            tipDatabase.Visible = !string.IsNullOrEmpty(tip.Text);

            foreach (var ctl in new Control[] { lblUserName, txtUserName })
            {
                ctl.Enabled = ctl.Visible = !string.IsNullOrEmpty(DbType.UserNameLabel);
            }

            foreach (var ctl in new Control[] { lblPassword, txtPassword })
            {
                ctl.Enabled = ctl.Visible = !string.IsNullOrEmpty(DbType.PasswordLabel);
            }

            // A null result means database names are typed freely; otherwise a drop-down list with
            // a Refresh button is shown.
            var databases = DbType.GetDatabases();
            
            if (null == databases)
            {
                txtDsn.Visible = !string.IsNullOrEmpty(DbType.DatabaseLabel);
                txtDsn.Text = string.Empty;
                lstDsn.Visible = false;
                btnRefreshDsn.Visible = false;
            }
            else
            {
                
                lstDsn.Properties.Items.AddRange(databases);
                lstDsn.Visible = !string.IsNullOrEmpty(DbType.DatabaseLabel);
                btnRefreshDsn.Visible = true;
                lstDsn.Text = string.Empty;
                txtDsn.Visible = false;
            }
        }

        private void lstDsn_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Connect is enabled only when a database name has been chosen.
            btnConnect.Enabled = 0 < Dsn.Length;
            Disconnect();
        }

        private void txtDsn_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void txtUserName_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void txtPassword_EditValueChanged(object sender, EventArgs e)
        {
            Disconnect();
        }

        private void btnRefreshDsn_Click(object sender, EventArgs e)
        {
            RefreshDatabases();
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            Connect();
        }

        private void Connect()
        {
            using (var waitCursor = new GALRANIA.Common.WaitCursor(this))
            {
                try
                {
                    Disconnect();

                    CheckConnectionSettings();

                    Cursor.Current = Cursors.WaitCursor;
                    string cancelTo = string.Empty;
                    var forUseInQueries = new List<object>();
                    m_Db = DbType.Connect(cancelTo, Dsn, UserName, Password, Timeout, ref forUseInQueries);
                    m_Connected = true;
                }
                catch (Exception ex)
                {
                    // The wait cursor is closed before the message box so the box does not appear
                    // under a busy cursor.
                    waitCursor.Close();
                    DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text);
                }

                // The table and column choices are kept only when the connection succeeded to the
                // same database, user and password as the last attempt. For example, after the
                // startup connect to the saved target a saved table survives, but changing the
                // user name and reconnecting clears it.
                if (!m_Connected || 
                    0 != string.Compare(m_Connected_Dsn, Dsn, StringComparison.CurrentCulture) ||
                    0 != string.Compare(m_Connected_UserName, UserName, StringComparison.CurrentCulture) ||
                    0 != string.Compare(m_Connected_Password, Password, StringComparison.CurrentCulture))
                {
                    lstTable.Properties.Items.Clear();
                    lstTable.Text = "";
                    lstLookupField.Properties.Items.Clear();
                    lstLookupField.Text = "";
                }

                m_Connected_Dsn = Dsn;
                m_Connected_UserName = UserName;
                m_Connected_Password = Password;

                if (m_Connected)
                {
                    // The previous text is matched by DisplayName against the freshly loaded
                    // tables. If nothing matches and exactly one table exists, that table is
                    // selected automatically.
                    var tableName = lstTable.Text;
                    lstTable.Properties.Items.Clear();
                    lstTable.Properties.Items.AddRange(m_Db.GetTables());
                    foreach (TableName item in lstTable.Properties.Items)
                    {
                        if (item.DisplayName == tableName)
                        {
                            lstTable.SelectedItem = item;
                            break;
                        }
                    }
                    if (lstTable.SelectedIndex == -1 && lstTable.Properties.Items.Count == 1) lstTable.SelectedIndex = 0;

                    AcceptButton = btnOK;
                    foreach (var grp in new Control[] { grpTableAndFields, btnOK }) grp.Enabled = true;
                    btnFilter.Enabled = null == m_DbQueryFields ? false : true;
                }
                else
                {
                    AcceptButton = btnCancel;
                    btnOK.Enabled = false;
                }
            }
        }

        private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // This also runs when Connect selects a table in code. Any exception, such as one
                // from GetQueryFields, is shown in a message box.
                m_DbQueryFields = m_Db.GetQueryFields(Table);
                btnFilter.Enabled = null == m_DbQueryFields ? false : true;
                // Preload can be chosen only for tables that allow it; otherwise it is forced off.
                chkPreload.Enabled = Table.AllowPreload;
                if (!Table.AllowPreload) chkPreload.Checked = false; 

                lstLookupField.Properties.Items.Clear();
                foreach (var field in m_DbQueryFields)
                {
                    lstLookupField.Properties.Items.Add(field);
                }
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text);
            }
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // The filter dialog receives the current filter arrays, and its results are adopted
            // only when it returns OK.
            using (var dlg = new Validate.Field.Database.FilterTableSetupDialog(m_IndexFieldNames, m_DbQueryFields, m_FilterTable, m_FilterField, m_FilterType, m_FilterValue))
            {
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    m_FilterTable = dlg.FilterTable;
                    m_FilterField = dlg.FilterField;
                    m_FilterType = dlg.FilterType;
                    m_FilterValue = dlg.FilterValue;
                }
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // DialogResult is reset first so the form stays open unless the checks below pass;
            // setting it to OK at the end closes the modal dialog.
            DialogResult = DialogResult.None;

            try
            {
                CheckConnectionSettings();

                if (null == Table)
                {
                    lstTable.Focus();
                    throw new Exception("Please select a table.");
                }

                DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, Text);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.metatool-help.example/extraction/060-600/#05");
        }
    }
}
