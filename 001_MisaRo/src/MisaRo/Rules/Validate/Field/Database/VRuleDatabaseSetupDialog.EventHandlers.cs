/*
 * Drives a database validation-rule setup dialog. It connects to the chosen database type, fills
 * table and field lists from it, and maps the other index fields onto database fields. It also
 * previews document pages so the image zone can be defined, and checks every setting before OK.
 * Connect and RefreshDatabases start from Disconnect, which disables the table group, mapping grid
 * and OK until a connection succeeds. Choosing a table loads m_DbQueryFields and m_DbMapFields,
 * which the mapping grid, lookup lists and filter dialog then read. Page navigation shares
 * m_DocumentIndex and m_PageIndex and runs SetDocument, SetRulePage, SetPage, then SetImage.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA;
using GALRANIA.Common;
using MisaRo.Ocr;
using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraTreeList.Nodes;
using MisaRo.Rules.Extract;
using MisaRoLib;
using MisaRo.Rules.Validate.Field.Text;
using MisaRo.Rules.Validate.Field.Database.Odbc;

namespace MisaRo.Rules.Validate.Field.Database
{
  // DatabaseSetupDialog form
  internal partial class VRuleDatabaseSetupDialog : XtraForm
  {
    /// <summary>
    /// Drops any current connection and opens a new one with the selected type, DSN, credentials
    /// and timeout. On failure the message is shown and the dialog stays disconnected. Lists and
    /// mapping cells are cleared only when the attempt failed or a credential changed since the
    /// last attempt, so reconnecting with the same settings keeps the user's choices.
    /// </summary>
    private void Connect()
    {
      using (WaitCursor waitCursor = new WaitCursor(this))
      {
        try
        {
          Disconnect();
          // Copies the resolved DSN, user name and password back into the edit controls before
          // they are used.
          CheckConnectionSettings();
          Cursor.Current = Cursors.WaitCursor;
          string logDirectory = String.Empty;

          if (Log)
          {
            // No is the default button, so pressing Enter cancels. Cancelling throws into the
            // catch below, which leaves m_Connected false.
            if (DialogResult.Yes != XtraMessageBox.Show(String.Format("Logging is enabled.\r\n\r\nThe communication information will be saved in:\r\n{0}\r\n\r\nThis option should only be used temporarily during testing.\r\n\r\nDo you want to continue?", m_LogDirectory), Text, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2))
            {
              throw new System.Exception("Connect cancelled by user.");
            }

            // The log directory is passed on only after the user confirms; otherwise logDirectory
            // keeps its initial value.
            logDirectory = m_LogDirectory;
          }

          List<object> connectionProperties = new List<object>();
          m_Db = DbType.Connect(logDirectory, Dsn, UserName, Password, Timeout, ref connectionProperties);
          // Set only after DbType.Connect returns without throwing, so the reset check below sees
          // a failed attempt as not connected.
          m_Connected = true;
        }
        catch (System.Exception e)
        {
          // The wait cursor is closed before the message box so the user sees the normal cursor
          // while reading the error.
          waitCursor.Close();
          XtraMessageBox.Show(e.Message, Text);
        }

        // Example: after changing only the password, every table and lookup list and every mapping
        // cell is cleared. With identical settings and a successful connection, this block is
        // skipped.
        if (!m_Connected || String.Compare(m_Connected_Dsn, Dsn) != 0 || String.Compare(m_Connected_UserName, UserName) != 0 || String.Compare(m_Connected_Password, Password) != 0)
        {
          // Clear the tables and the lookup fields.
          lstTable.Properties.Items.Clear();
          lstTable.Text = "";
          lstLookupField.Properties.Items.Clear();
          lstLookupField.Text = "";
          lstLookupToField.Properties.Items.Clear();
          lstLookupToField.Text = "";
          lstLookupDescription1.Properties.Items.Clear();
          lstLookupDescription1.Text = "";
          lstLookupDescription2.Properties.Items.Clear();
          lstLookupDescription2.Text = "";
          lstLookupDescription3.Properties.Items.Clear();
          lstLookupDescription3.Text = "";

          // Clear the mapping against the table.
          foreach (TreeListNode node in lstMapping.Nodes)
          {
            node.SetValue(colDb, null);
          }
        }

        // Recorded even after a failed attempt, so the next Connect compares against what was last
        // tried.
        m_Connected_Dsn = Dsn;
        m_Connected_UserName = UserName;
        m_Connected_Password = Password;

        if (m_Connected)
        {
          // The table text is saved before the list is reloaded, so the same table can be selected
          // again by display name.
          string tableName = lstTable.Text;
          lstTable.Properties.Items.Clear();
          lstTable.Properties.Items.AddRange(m_Db.GetTables());

          if (Log && Table != null)
          {
            m_DbQueryFields = m_Db.GetQueryFields(Table);
            m_DbMapFields = m_Db.GetMapFields(Table);
          }

          foreach (TableName table in lstTable.Properties.Items)
          {
            if (table.DisplayName == tableName)
            {
              lstTable.SelectedItem = table;
              break;
            }
          }

          // If the saved name is not found and the database has exactly one table, that table is
          // selected automatically.
          if (-1 == lstTable.SelectedIndex && 1 == lstTable.Properties.Items.Count)
          {
            lstTable.SelectedIndex = 0;
          }

          UpdateIndexFieldMapping();

          AcceptButton = btnOK;

          foreach (Control control in new Control[] { grpTableAndFields, lstMapping, btnOK })
          {
            control.Enabled = true;
          }

          // The filter needs query fields, so it stays disabled until a table's fields have
          // loaded.
          btnFilter.Enabled = m_DbQueryFields != null;
        }
        else
        {
          // Without a connection, Enter triggers Cancel and OK stays disabled.
          AcceptButton = btnCancel;
          btnOK.Enabled = false;
        }
      }
    }

    /// <summary>
    /// Reloads both field sets for the selected table. Lookup-from and lookup-to lists take the
    /// query fields, while the three description lists take the map fields. Loading and the mapping
    /// rebuild run in separate try blocks, so a load failure still lets the mapping grid be
    /// rebuilt.
    /// </summary>
    private void lstTable_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Retrieve the fields in the database table.
      try
      {
        m_DbQueryFields = m_Db.GetQueryFields(Table);
        m_DbMapFields = m_Db.GetMapFields(Table);
        btnFilter.Enabled = m_DbQueryFields != null;
        // Preload is forced off for tables that do not allow it, so an earlier check cannot
        // persist.
        chkPreload.Enabled = Table.AllowPreload;

        if (!Table.AllowPreload)
        {
          chkPreload.Checked = false;
        }

        lstLookupField.Properties.Items.Clear();
        lstLookupToField.Properties.Items.Clear();

        foreach (MisaRoLib.Field field in m_DbQueryFields)
        {
          lstLookupField.Properties.Items.Add(field);
          lstLookupToField.Properties.Items.Add(field);
        }

        lstLookupDescription1.Properties.Items.Clear();
        // The leading empty entry lets the user choose no description field.
        lstLookupDescription1.Properties.Items.Add("");
        lstLookupDescription1.Properties.Items.AddRange(m_DbMapFields);
        lstLookupDescription2.Properties.Items.Clear();
        lstLookupDescription2.Properties.Items.Add("");
        lstLookupDescription2.Properties.Items.AddRange(m_DbMapFields);
        lstLookupDescription3.Properties.Items.Clear();
        lstLookupDescription3.Properties.Items.Add("");
        lstLookupDescription3.Properties.Items.AddRange(m_DbMapFields);
      }
      catch (System.Exception err)
      {
        XtraMessageBox.Show(err.Message, Text);
      }

      try
      {
        UpdateIndexFieldMapping();
      }
      catch (System.Exception ex)
      {
        XtraMessageBox.Show(ex.Message, Text);
      }
    }

    /// <summary>
    /// DialogResult is reset to None first so the form stays open whenever a check throws. It
    /// becomes OK only after every check passes. The checks are: an index field is selected; for
    /// View 0, a default page and, for lasso, a valid rectangle; for View 0 or 2 with the format
    /// text type, a positive minimum length when the field is required; then connection settings, a
    /// table, and the sticky save check.
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      DialogResult = DialogResult.None;
      bool showMatchRequiredDialog = false;

      try
      {
        if (-1 == lstSubValueField.SelectedIndex)
        {
          lstSubValueField.Focus();
          throw new System.Exception("Please select the index field.");
        }

        if (0 == View || 2 == View)
        {
          if (0 == View)
          {
            if (0 == txtPage.Value)
            {
              txtPage.Focus();
              throw new System.Exception("Please select the page to be shown by default.");
            }
            else if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid())
            {
              imgPage.Focus();
              throw new System.Exception("Please draw a rectangle around the image part to be highlighted during indexing.");
            }
          }


          // The text type is identified by comparing its Id with that of a newly created
          // TextTypeFormat.
          if (TextType.Id == new TextTypeFormat().Id)
          {
            if (btnMatchRequired.Enabled && Required && 0 >= MinimumLength)
            {
              // This flag makes the catch open the no-match dialog after the message, so the user
              // can set the minimum length there.
              showMatchRequiredDialog = true;
              throw new System.Exception("Because the field is required, it must have a minimum length.");
            }
          }
        }

        CheckConnectionSettings();
        if (null == Table)
        {
          lstTable.Focus();
          throw new System.Exception("Please select a table.");
        }
        // CheckStickySaveStart can also throw, which keeps the dialog open with its message shown.
        CheckStickySaveStart();
        DialogResult = DialogResult.OK;
      }
      catch (System.Exception ex)
      {
        XtraMessageBox.Show(ex.Message, Text);
        if (showMatchRequiredDialog)
        {
          btnMatchRequired.PerformClick();
        }
      }
    }

    // Update the index field to database field mapping.
    private void UpdateIndexFieldMapping()
    {
      // Rebuilds the grid with one row per index field, except the one being validated, each with
      // an empty database cell. With a table selected, it fills the dropdown with a blank Field
      // plus the map fields. It then restores saved pairs from m_IndexFieldMapping by matching the
      // row name in colExpress and the database field Name. A saved pair whose field is not in the
      // table leaves its cell empty.
      try
      {
        //////////////// Remove the current index field from the index fields and add the database fields.
        lstMapping.Nodes.Clear();

        foreach (string indexFieldName in m_IndexFieldNames)
        {
          if (indexFieldName != IndexFieldName)
          {
            TreeListNode node = lstMapping.AppendNode(new object[] { indexFieldName, "" }, -1);
          }
        }

        // Cleared so the dropdown never keeps fields from a previously selected table.
        lstDbIndexField.Items.Clear();

        foreach (TreeListNode node in lstMapping.Nodes)
        {
          node.SetValue(colDb, null);
        }

        //////////////// Add the database fields to the dropdown list and update the lstMapping.
        if (Table != null)
        {
          // The blank entry first in the dropdown lets a row be set to no database field.
          lstDbIndexField.Items.Add(new MisaRoLib.Field());

          foreach (MisaRoLib.Field field in m_DbMapFields)
          {
            lstDbIndexField.Items.Add(field);
          }

          // Set up the current mapping in the grid.
          foreach (KeyValuePair<string, string> indexFieldPair in m_IndexFieldMapping)
          {
            foreach (TreeListNode node in lstMapping.Nodes)
            {
              if (indexFieldPair.Key == (string)node.GetValue(colExpress))
              {
                foreach (MisaRoLib.Field dbField in lstDbIndexField.Items)
                {
                  if (indexFieldPair.Value == dbField.Name)
                  {
                    node.SetValue(colDb, dbField);
                  }
                }
              }
            }
          }
        }
      }
      catch (System.Exception ex)
      {
        XtraMessageBox.Show(ex.Message, Text);
      }
    }

    private void Disconnect()
    {
      // Enter triggers Connect when that button is enabled, otherwise Cancel. The table group,
      // mapping grid and OK stay disabled until Connect succeeds. m_Db is disconnected but keeps
      // its reference.
      AcceptButton = btnConnect.Enabled ? btnConnect : btnCancel;

      foreach (Control control in new Control[] { grpTableAndFields, lstMapping, btnOK })
      {
        control.Enabled = false;
      }

      m_Connected = false;

      if (m_Db != null)
      {
        m_Db.Disconnect();
      }
    }

    private void CheckConnectionSettings()
    {
      // The DSN goes to both the list and the text box because RefreshDatabases shows only one of
      // them, depending on the database type.
      txtDsn.Text = lstDsn.Text = Dsn;
      txtUserName.Text = UserName;
      txtPassword.Text = Password;
    }

    private void btnFirstDocument_Click(object sender, EventArgs e)
    {
      // Navigation passes raw indices; SetDocument ignores any index outside the document array.
      SetDocument(0);
    }

    private void btnPreviousDocument_Click(object sender, EventArgs e)
    {
      SetDocument(m_DocumentIndex - 1);
    }

    private void btnNextDocument_Click(object sender, EventArgs e)
    {
      SetDocument(m_DocumentIndex + 1);
    }

    private void btnLastDocument_Click(object sender, EventArgs e)
    {
      // With an empty document array this passes -1, which SetDocument ignores.
      SetDocument(m_Document.Length - 1);
    }

    private void btnGoToDocument_Click(object sender, EventArgs e)
    {
      using (Dialog.GoToDocumentDialog goToDocumentDialog = new MisaRo.Dialog.GoToDocumentDialog(m_Document.Length))
      {
        if (DialogResult.OK == goToDocumentDialog.ShowDialog())
        {
          // The dialog returns a 1-based number, converted here to the 0-based index.
          SetDocument(goToDocumentDialog.DocumentNumber - 1);
        }
      }
    }

    private void btnFirstPage_Click(object sender, EventArgs e)
    {
      // Page buttons pass raw indices; SetPage ignores out-of-range ones unless the document has
      // no pages.
      SetPage(0);
    }

    private void btnPreviousPage_Click(object sender, EventArgs e)
    {
      SetPage(m_PageIndex - 1);
    }

    private void btnNextPage_Click(object sender, EventArgs e)
    {
      SetPage(m_PageIndex + 1);
    }

    private void btnLastPage_Click(object sender, EventArgs e)
    {
      SetPage(m_Document[m_DocumentIndex].PageCount - 1);
    }

    private void SetDocument(int documentIndex)
    {
      // Only indices 0 to Length-1 are accepted. The page number is cleared, then SetRulePage
      // picks the page the rule is set to show.
      if (m_Document.Length > documentIndex && 0 <= documentIndex)
      {
        m_DocumentIndex = documentIndex;
        txtDocumentNumber.Text = (m_DocumentIndex + 1).ToString();
        txtPageNumber.Text = string.Empty;
        txtPageCount.Text = m_Document[m_DocumentIndex].PageCount.ToString();
        SetRulePage();
      }
    }

    private void SetPage(int pageIndex)
    {
      // Document button states are refreshed whenever a document is selected, even when the page
      // index is rejected.
      if (0 <= m_DocumentIndex)
      {
        btnFirstDocument.Enabled = 0 < m_DocumentIndex;
        btnPreviousDocument.Enabled = 0 < m_DocumentIndex;
        btnNextDocument.Enabled = m_Document.Length > m_DocumentIndex + 1;
        btnLastDocument.Enabled = m_Document.Length > m_DocumentIndex + 1;

        // && binds tighter than ||, so a document with zero pages accepts any pageIndex, and
        // SetImage then only clears the image. Example: with 3 pages, index 3 is ignored, while
        // index 2 shows "3" and disables Next and Last.
        if (pageIndex >= 0 && pageIndex < m_Document[m_DocumentIndex].PageCount || m_Document[m_DocumentIndex].PageCount == 0)
        {
          m_PageIndex = pageIndex;
          txtPageNumber.Text = string.Empty;

          if (0 <= pageIndex && m_Document[m_DocumentIndex].PageCount > pageIndex)
          {
            txtPageNumber.Text = System.Convert.ToString(m_PageIndex + 1);
          }

          SetImage(m_DocumentIndex, m_PageIndex);
          btnFirstPage.Enabled = 0 < m_PageIndex;
          btnPreviousPage.Enabled = 0 < m_PageIndex;
          btnNextPage.Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
          btnLastPage.Enabled = m_Document[m_DocumentIndex].PageCount > m_PageIndex + 1;
        }
      }
    }

    private void RectangleChanged(object sender, EventArgs e)
    {
      // Keeps m_SelectionCm in step with the clip while clipping is active. An invalid rectangle
      // is cleared rather than stored, so m_SelectionCm keeps the last valid one.
      if (imgPage.Clip && imgPage.Enabled)
      {
        if (imgPage.IsRectangleValid())
        {
          m_SelectionCm = imgPage.ClipCoordinatesRectangleCm;
        }
        else
        {
          imgPage.ClearSelection();
        }
      }
    }

    private void SetImage(int documentIndex, int pageIndex)
    {
      // The size of the image being replaced is kept only when both its width and height are
      // positive, so a cleared viewer does not overwrite m_ImageSizeCm.
      if (0 < imgPage.ImageSizeCm.Width)
      {
        if (0 < imgPage.ImageSizeCm.Height)
        {
          m_ImageSizeCm = imgPage.ImageSizeCm;
        }
      }

      // Cleared first, so an out-of-range page leaves no file name and ValidSnippet reports that
      // no page is selected.
      m_TifFileName = string.Empty;
      imgPage.ClearImage();

      if (0 <= pageIndex && m_Document[documentIndex].PageCount > pageIndex)
      {
        // GetPage takes a 1-based page number, hence pageIndex + 1.
        m_TifFileName = m_Document[documentIndex].GetPage(pageIndex + 1).OutputFileName;

        // Right-aligned settings pass the kept width and bottom-aligned ones pass the kept height;
        // otherwise 0 is passed. Example: BottomRight passes both values, and TopLeft passes 0 and
        // 0.
        imgPage.SetImage
        (
          m_TifFileName,
          SelectionType,
          (ContentAlignment.TopRight == Alignment || ContentAlignment.MiddleRight == Alignment || ContentAlignment.BottomRight == Alignment) ? m_ImageSizeCm.Width : 0,
          (ContentAlignment.BottomLeft == Alignment || ContentAlignment.BottomCenter == Alignment || ContentAlignment.BottomRight == Alignment) ? m_ImageSizeCm.Height : 0,
          m_SelectionCm
        );
      }
    }

    private void txtPage_EditValueChanged(object sender, EventArgs e)
    {
      SetRulePage();
    }

    private void SetRulePage()
    {
      // A negative PageIndex counts from the end. With 5 pages, -1 becomes 4, and -7 becomes -2,
      // which is then clamped to 0. Values past the end clamp to the last page. With zero pages
      // the result is -1, which SetPage accepts so the image is cleared.
      if (0 <= m_DocumentIndex)
      {
        int pageIndex = PageIndex;

        if (0 > pageIndex)
        {
          pageIndex = m_Document[m_DocumentIndex].PageCount + pageIndex;
        }

        if (0 > pageIndex)
        {
          pageIndex = 0;
        }
        else if (pageIndex >= m_Document[m_DocumentIndex].PageCount)
        {
          pageIndex = m_Document[m_DocumentIndex].PageCount - 1;
        }

        SetPage(pageIndex);
      }
    }

    private void btnMnuZoneLasso_ItemClick(object sender, ItemClickEventArgs e)
    {
      ZoneMode(SelectionType.Lasso, btnMnuZoneLasso);
    }

    private void btnMnuZoneFullPage_ItemClick(object sender, ItemClickEventArgs e)
    {
      ZoneMode(SelectionType.FullPage, btnMnuZoneFullPage);
    }

    private void btnMnuZoneTopHalf_ItemClick(object sender, ItemClickEventArgs e)
    {
      ZoneMode(SelectionType.TopHalf, btnMnuZoneTopHalf);
    }

    private void btnMnuZoneBottomHalf_ItemClick(object sender, ItemClickEventArgs e)
    {
      ZoneMode(SelectionType.BottomHalf, btnMnuZoneBottomHalf);
    }

    private void btnMnuZoneAutomatic_ItemClick(object sender, ItemClickEventArgs e)
    {
      ZoneMode(SelectionType.ZonalOcr, btnMnuZoneAutomatic);
    }

    private void ZoneMode(SelectionType selectionType, BarButtonItem button)
    {
      // Shows the chosen item's glyph and caption on the zone button and gives its selection type
      // to imgPage. Alignment is enabled only for lasso, and exactly one of the five menu items is
      // left marked down.
      btnZoneLocation.Image = button.Glyph;
      btnZoneLocation.Text = button.Caption;
      imgPage.SelectionType = selectionType;
      panelZoneAlignment.Enabled = btnMnuZoneLasso == button;

      foreach (BarButtonItem b in new BarButtonItem[] { btnMnuZoneLasso, btnMnuZoneFullPage, btnMnuZoneTopHalf, btnMnuZoneBottomHalf, btnMnuZoneAutomatic })
      {
        b.Down = b == button;
      }
    }

    private void btnZoneLocation_Click(object sender, EventArgs e)
    {
      Utilities.ShowMenu(this, btnZoneLocation, popupMenuZone);
    }

    private void lstSubValueField_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The label follows the chosen index field. The grid is rebuilt because it excludes this
      // field, and sticky settings are loaded for it.
      txtLabel.Text = IndexFieldName;
      UpdateIndexFieldMapping();
      CheckStickyLoad();
    }

    private void lstZoom_SelectedIndexChanged(object sender, EventArgs e)
    {
      // The font size setting applies only when the zoom type is FontSize.
      panelFontSize.Enabled = Zoom.FontSize == ZoomType;
    }

    private void lstView_SelectedIndexChanged(object sender, EventArgs e)
    {
      panelView.Enabled = 2 != View;

      // When looking up we are not using the image but need to deal with index fields that previously had a snippet setup,
      // so that their match on missing failure will occur in the right sequence.
      if (!btnZoneLocation.Enabled)
      {
        imgPage.ClearSelection();
      }

      // Views 1 and 2 disable both settings panels and the sticky list; View 2 also disables the
      // view panel above.
      panelSettings1.Enabled = lstSticky.Enabled = panelSettings2.Enabled = (1 != View && 2 != View);
    }

    private void chkOcr_CheckedChanged(object sender, EventArgs e)
    {
      panelOCR.Enabled = chkOcr.Checked;
    }

    private void btnOcr_Click(object sender, EventArgs e)
    {
      if (ValidSnippet())
      {
        // Receives the current page file, the original input name and the index field names. The
        // settings are replaced only when the OCR dialog returns OK.
        using (OcrSetupDialog ocrSetupDialog = new OcrSetupDialog(m_JobName, m_BatchName, OriginalFileName(m_Document[m_DocumentIndex]), m_TifFileName, SelectionType.FullPage == SelectionType, ClipCm, ImageSizeCm, Alignment, m_OcrSettings, m_IndexFieldNames.ToArray()))
        {
          if (DialogResult.OK == ocrSetupDialog.ShowDialog())
          {
            m_OcrSettings = ocrSetupDialog.OcrSettings;
          }
        }
      }
    }

    private static string OriginalFileName(ICbDocument document)
    {
      // Reads the InputFileName property of the document's first page. The result is empty when
      // there are no pages, the page does not expose extended properties, or the property is
      // missing or null.
      string originalFileName = String.Empty;

      if (0 < document.PageCount)
      {
        Kofax.Eclipse.Base.IPageEx pageEx = document.GetPage(1) as Kofax.Eclipse.Base.IPageEx;

        if (null != pageEx)
        {
          if (!pageEx.Properties.TryGetValue("InputFileName", out originalFileName) || null == originalFileName)
          {
            originalFileName = String.Empty;
          }
        }
      }

      return originalFileName;
    }

    private void btnTestOcr_Click(object sender, EventArgs e)
    {
      if (ValidSnippet())
      {
        GALRANIA.Common.BitmapExt.ColorMode colorMode;
        // OCR runs on a temporary file built from the snippet, and that file's resolution is then
        // read for the text pass.
        string tempOCRFileName = Tocr.OcrSnippet(m_TifFileName, SelectionType.FullPage == SelectionType, ClipCm, ImageSizeCm, Alignment, OcrSettings, out colorMode);
        int resolution = new GALRANIA.Common.Tiff(tempOCRFileName).Resolution;
        TextBy[] textByArray = new TextBy[0];

        // With Replace on, each text and replacement pair is evaluated as a formula before OCR;
        // otherwise an empty array is passed.
        if (OcrSettings.Replace) // Replace ?
        {
          textByArray = new TextBy[OcrSettings.TextBy.Length];

          for (int i = 0; i < textByArray.Length; i++)
          {
            textByArray[i] = new TextBy
            (
              Evaluate(OcrSettings.TextBy[i].Text, 1, m_JobName, m_BatchName, 13579, 54321, 36791, DateTime.Now, 12345, 456, 228, m_IndexFieldNames.ToArray(), OriginalFileName(m_Document[m_DocumentIndex])),
              Evaluate(OcrSettings.TextBy[i].By, 1, m_JobName, m_BatchName, 13579, 54321, 36791, DateTime.Now, 12345, 456, 228, m_IndexFieldNames.ToArray(), OriginalFileName(m_Document[m_DocumentIndex]))
            );
          }
        }

        string[] lines = Tocr.OcrFile(tempOCRFileName, resolution, OcrSettings, textByArray, OcrSettings.OcrFormatter);
        string text = string.Join(Environment.NewLine, lines);

        if (text.Length == 0)
        {
          // A placeholder is shown so the result box is never blank.
          text = "{No text found}";
        }

        XtraMessageBox.Show(text, "OCR Result");
      }
    }

    private static string Evaluate(string formula, int lineNumber, string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime batchExportTime, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName)
    {
      // Any exception from the formula evaluator yields an empty string, so a bad formula does not
      // abort the OCR test.
      string result = string.Empty;

      try
      {
        result = EvaluateSetFieldValue.Instance.Evaluate(formula, lineNumber, jobName, batchName, batchDocumentCount, batchPageCount, batchSheetCount, batchExportTime, documentNumber, documentPageCount, documentSheetCount, indexFieldValues, originalFileName);
      }
      catch (System.Exception)
      {
      }

      return result;
    }

    private bool ValidSnippet()
    {
      // Returns true only when a page file is loaded and, for lasso, a valid rectangle exists;
      // otherwise it shows the reason and returns false.
      try
      {
        if (string.IsNullOrEmpty(m_TifFileName))
        {
          throw new System.Exception("No page is currently selected.");
        }
        else if (SelectionType == SelectionType.Lasso && !imgPage.IsRectangleValid())
        {
          throw new System.Exception("Please draw a rectangle around the image part to be processed.");
        }

        return true;
      }
      catch (System.Exception ex)
      {
        XtraMessageBox.Show(ex.Message, Text);
      }

      return false;
    }

    private void lstLookupType_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Lookup type 1 relabels the first field as the source and enables the target field list.
      bool isLookup = 1 == LookupType;
      lblLookupField.Text = isLookup ? "Lookup field from:" : "Lookup field:";
      lblLookupToField.Enabled = lstLookupToField.Enabled = isLookup;
    }

    private void lstLookupField_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void chkAlwaysCheck_CheckedChanged(object sender, EventArgs e)
    {
      // Level and Always-check together decide the state of Only-first-document; Check-hits is
      // disabled while Always-check is on.
      SetOnlyFirstDocument();
      chkCheckHits.Enabled = !chkAlwaysCheck.Checked;
    }

    private void SetOnlyFirstDocument()
    {
      // Only-first-document is enabled only with Always-check, and becomes read-only at level
      // index 0. In that case it is forced checked.
      chkOnlyFirstDocument.Enabled = chkAlwaysCheck.Checked;
      chkOnlyFirstDocument.Properties.ReadOnly = 0 == lstLevel.SelectedIndex;

      if (chkOnlyFirstDocument.Enabled && chkOnlyFirstDocument.Properties.ReadOnly)
      {
        chkOnlyFirstDocument.Checked = true;
      }
    }

    private void chkRequired_CheckedChanged(object sender, EventArgs e)
    {
      // The blank and not-blank checks are disabled while the field is required.
      chkCheckBlank.Enabled = chkCheckNotBlank.Enabled = !chkRequired.Checked;
    }

    private void chkMatchRequired_CheckedChanged(object sender, EventArgs e)
    {
      panelMatchRequired.Enabled = !MatchRequired;
    }

    private void btnMatchRequired_Click(object sender, EventArgs e)
    {
      // Opens with the current no-match settings; all four values are replaced only when the
      // dialog returns OK.
      using (NoMatchValidationDialog noMatchValidationDialog = new NoMatchValidationDialog(m_TextType, m_Mask, m_MinimumLength, m_CustomCharacterMask))
      {
        if (DialogResult.OK == noMatchValidationDialog.ShowDialog())
        {
          m_TextType = noMatchValidationDialog.TextType;
          m_Mask = noMatchValidationDialog.Mask;
          m_MinimumLength = noMatchValidationDialog.MinimumLength;
          m_CustomCharacterMask = noMatchValidationDialog.CustomCharacterMask;
        }
      }
    }

    private void btnFilter_Click(object sender, EventArgs e)
    {
      // Opens with the current query fields and filter; the four filter values are replaced only
      // when the dialog returns OK.
      using (FilterTableSetupDialog filterTableSetupDialog = new FilterTableSetupDialog(m_IndexFieldNames, m_DbQueryFields, m_FilterTable, m_FilterField, m_FilterType, m_FilterValue))
      {
        if (DialogResult.OK == filterTableSetupDialog.ShowDialog())
        {
          m_FilterTable = filterTableSetupDialog.FilterTable;
          m_FilterField = filterTableSetupDialog.FilterField;
          m_FilterType = filterTableSetupDialog.FilterType;
          m_FilterValue = filterTableSetupDialog.FilterValue;
        }
      }
    }

    private void VRuleDatabaseSetupDialog_KeyDown(object sender, KeyEventArgs e)
    {
      // Ctrl and Shift presses are forwarded to imgPage, and KeyUp forwards the matching releases.
      if (Keys.ControlKey == e.KeyCode)
      {
        imgPage.CtrlDown();
      }
      else if (Keys.ShiftKey == e.KeyCode)
      {
        imgPage.ShiftDown();
      }
    }

    private void VRuleDatabaseSetupDialog_KeyUp(object sender, KeyEventArgs e)
    {
      if (Keys.ControlKey == e.KeyCode)
      {
        imgPage.CtrlUp();
      }
      else if (Keys.ShiftKey == e.KeyCode)
      {
        imgPage.ShiftUp();
      }
    }

    private void lstDbType_SelectedIndexChanged(object sender, EventArgs e)
    {
      RefreshDatabases();
    }

    private void RefreshDatabases()
    {
      // Disconnects and clears the DSN list and credentials, then adapts the form to DbType.
      // DSN-by-field controls appear only for ODBC, and controls whose label is empty are hidden.
      // A null database list means the DSN is typed into the text box; otherwise it is picked from
      // the list.
      Disconnect();
      lstDsn.Properties.Items.Clear();
      bool isOdbc = new OdbcDb().Id == DbTypeId;

      foreach (Control control in new Control[] { lblDsnByField, tipDsnByField, lstDsnByField })
      {
        control.Enabled = control.Visible = isOdbc;
      }

      txtUserName.Text = string.Empty;
      txtPassword.Text = string.Empty;
      // Labels end in exactly one colon: "Server::" and "Server" both become "Server:".
      lblDsn.Text = DbType.DatabaseLabel.TrimEnd(new char[] { ':' }) + ":";
      lblUserName.Text = DbType.UserNameLabel.TrimEnd(new char[] { ':' }) + ":";
      lblPassword.Text = DbType.PasswordLabel.TrimEnd(new char[] { ':' }) + ":";

      foreach (Control control in new Control[] { lblDsn, txtDsn, lstDsn, btnRefreshDsn })
      {
        control.Enabled = control.Visible = !string.IsNullOrEmpty(DbType.DatabaseLabel);
      }

      DevExpress.Utils.ToolTipItem toolTipItem = new DevExpress.Utils.ToolTipItem();
      toolTipItem.Text = DbType.DatabaseToolTip;
      tipDatabase.SuperTip = new DevExpress.Utils.SuperToolTip();
      tipDatabase.SuperTip.Items.Add(toolTipItem);
      // The tooltip icon is shown only when the database type provides tooltip text.
      tipDatabase.Visible = !string.IsNullOrEmpty(toolTipItem.Text);

      foreach (Control control in new Control[] { lblUserName, txtUserName })
      {
        control.Enabled = control.Visible = !string.IsNullOrEmpty(DbType.UserNameLabel);
      }

      foreach (Control control in new Control[] { lblPassword, txtPassword })
      {
        control.Enabled = control.Visible = !string.IsNullOrEmpty(DbType.PasswordLabel);
      }

      string[] dsnNames = DbType.GetDatabases();

      if (null == dsnNames)
      {
        // No valid DSN list, dsn is user entered.
        txtDsn.Visible = !string.IsNullOrEmpty(DbType.DatabaseLabel);
        txtDsn.Text = string.Empty;
        lstDsn.Visible = false;
        btnRefreshDsn.Visible = false;
      }
      else
      {
        lstDsn.Properties.Items.AddRange(dsnNames);
        lstDsn.Visible = !string.IsNullOrEmpty(DbType.DatabaseLabel);
        btnRefreshDsn.Visible = true;
        lstDsn.Text = string.Empty;
        txtDsn.Visible = false;
      }
    }
  }
}
