/*
 * Lets the user edit the settings of an ERuleAddFile rule: a file name, a PDF resolution, a
 * black-and-white flag, what to do when the file is missing, and which documents it applies to.
 * The constructor copies the rule's values into the controls, and the internal properties read the
 * control values back. The file name is localized on the way in and normalized on the way out.
 * Each edit of the file name re-evaluates it into a preview label, and the popup menu inserts
 * index-field items into the name. OK closes the dialog only when a file name has been entered.
 */
using MisaRo.Rules.Edit.AddFolder;
using Kofax.Eclipse.Base;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GALRANIA.Common;

namespace MisaRo.Rules.Edit.AddFile
{
    internal partial class ERuleAddFileSetupDialog : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Captured once in the constructor, so the preview's date-dependent output stays the same
        /// across keystrokes.
        /// </summary>
        private readonly DateTime m_SetupStart;
        private readonly List<string> m_IndexFieldValues;

        internal string ImageFileName
        {
            get { return EvaluateDocumentCopyFile.Instance.Normalize(txtImage.Text.Trim()); }
        }


        internal int PdfDpi
        {
            get
            {
                // The cast drops any fraction, and the designer allows values down to -9999, so a
                // zero or negative entry falls back to 200 (e.g. 0 gives 200).
                int resolution = (int)txtDpi.Value;
                if (0 >= resolution)
                {
                    resolution = 200;
                }
                return resolution;
            }
        }


        internal bool PdfToBw
        {
            get
            {
                return chkPdfToBw.Checked;
            }
        }


        internal ERuleAddFile.ErrorMode Error
        {
            get
            {
                // The combo's item order must match the ErrorMode numbering, because the selected
                // position is cast straight to the enum.
                return (ERuleAddFile.ErrorMode)lstSourceError.SelectedIndex;
            }
        }

        
        internal int Selection
        {
            get { return radSelection.SelectedIndex; }
        }

        public ERuleAddFileSetupDialog(IList<IExporter> exporters, MisaRoLib.ICbDocument[] documents, List<string> indexFieldNames, ERuleAddFile rule)
        {
            InitializeComponent();

            m_IndexFieldValues = new List<string>();
            foreach (string indexFieldValue in indexFieldNames)
            {
                m_IndexFieldValues.Add("@" + indexFieldValue);
            }

            // Called before UpdateMenu fills popupMenuFileName, whose manager is this bar manager.
            barManagerForPopupMenu.ForceLinkCreate();

            m_SetupStart = DateTime.Now;

            EvaluateDocumentCopyFile.Instance.UpdateMenu(popupMenuFileName, popupMenuFileName_ItemClick, indexFieldNames);

            // Setting the text raises EditValueChanged, so the preview label is filled once here,
            // after m_SetupStart and m_IndexFieldValues are ready.
            txtImage.Text = EvaluateDocumentCopyFile.Instance.Localize(rule.ImageFileName);
            txtDpi.Value = rule.PdfDpi;
            chkPdfToBw.Checked = rule.PdfToBw;
            lstSourceError.SelectedIndex = (int)rule.Error;
            radSelection.SelectedIndex = rule.Selection;
        }


        private void ERuleAddFileSetupDialog_Load(Object sender, EventArgs e)
        {
            var screen = Screen.FromControl(this);
            // The width may grow up to the screen's working area, while the height stays locked at
            // the designed height.
            MaximumSize = new System.Drawing.Size(screen.WorkingArea.Width, this.Size.Height);
            MinimumSize = new System.Drawing.Size(this.Size.Width, this.Size.Height);
        }


        private void txtImage_EditValueChanged(object sender, EventArgs e)
        {
            UpdateSampleFolder();
        }


        private void popupMenuFileName_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            EvaluateText.UpdateText(txtImage, e.Item);
        }


        private void UpdateSampleFolder()
        {
            try
            {
                // The name is evaluated with fixed sample arguments, the setup start time and the
                // @field samples, so the user sees an example of what the name expands to.
                txtSampleFolder.Text 
                    = EvaluateDocumentCopyFile.Instance.Evaluate
                    (
                      EvaluateDocumentCopyFile.Instance.Normalize(txtImage.Text)
                    , "Batch001"
                    , m_SetupStart
                    , 12345
                    , 456
                    , m_IndexFieldValues
                    );
                // The file name turns red when the evaluated text contains "<"; otherwise it takes
                // the preview label's colour.
                txtImage.Properties.Appearance.ForeColor = txtSampleFolder.Text.Contains("<") ? System.Drawing.Color.Red : txtSampleFolder.Appearance.ForeColor;
            }
            catch (Exception)
            {
                // When evaluation throws, the preview is cleared and the name is marked red.
                txtSampleFolder.Text = string.Empty;
                txtImage.Properties.Appearance.ForeColor = System.Drawing.Color.Red;
            }
        }



        private void btnBrowseImage_Click(object sender, EventArgs e)
        {
            bool invalidPath = false;
            try
            {
                // True when normalizing the name, then trimming quotes, changes it, e.g. for
                // surrounding spaces or menu-inserted items. If Normalize throws, the flag stays
                // false and only File.Exists decides.
                invalidPath = ImageFileName.Trim(new char[] { '"' }) != txtImage.Text;
            }
            catch (Exception) { }

            using (var dlg = new OpenFileDialog())
            {
                dlg.CheckFileExists = true;
                dlg.Filter = "All valid files|*.bmp;*.gif;*.jpg;*.jpeg;*.pdf;*.png;*.tif;*.tiff"
                             + "|Bitmap Files|*.bmp|GIF|*.gif|JPEG|*.jpg;*.jpeg|PDF|*.pdf|PNG|*.png|TIFF|*.tif;*.tiff";
                dlg.Title = "Select a file";
                // The dialog starts in the user's Personal folder unless the typed text is an
                // existing plain path, in which case it starts in that file's folder.
                dlg.InitialDirectory
                    = invalidPath || !System.IO.File.Exists(txtImage.Text)
                        ? System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
                        : System.IO.Path.GetDirectoryName(txtImage.Text);
                if (DialogResult.OK == dlg.ShowDialog())
                {
                    txtImage.Text = dlg.FileName;
                }
            }
        }


        private void btnImage_Click(Object sender, EventArgs e)
        {
            Utilities.ShowMenu(this, btnImage, popupMenuFileName);
        }


        private void btnOK_Click(object sender, EventArgs e)
        {
            // Resetting to None keeps the form open; it becomes OK only after validation passes.
            // The exception routes the message to the message box below. The check is on the raw
            // text, so a name made only of spaces passes.
            this.DialogResult = DialogResult.None;
            try
            {
                if (String.IsNullOrEmpty(txtImage.Text))
                {
                    txtImage.Focus();
                    throw new Exception("Please select an image to be appended.");
                }
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                DevExpress.XtraEditors.XtraMessageBox.Show(ex.Message, this.Text);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start("https://www.vendor-help.example/metatool/metatool-help/edit/040-020/");
        }
    }
}
