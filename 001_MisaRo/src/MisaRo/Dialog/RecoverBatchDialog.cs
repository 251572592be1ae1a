using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Dialog
{
    /// <summary>
    /// Asks what to do with a batch whose last export failed and was saved. The answer is the
    /// dialog result: OK validates the saved batch again, Ignore discards it and exports the batch
    /// as it is now, anything else (Retry, or closing) exports the saved batch as saved.
    /// </summary>
    internal class RecoverBatchDialog : XtraForm
    {
        private LabelControl lblMessage;
        private SimpleButton btnValidate;
        private SimpleButton btnExport;
        private SimpleButton btnDiscard;

        internal RecoverBatchDialog()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            lblMessage = new LabelControl();
            btnValidate = new SimpleButton();
            btnExport = new SimpleButton();
            btnDiscard = new SimpleButton();
            SuspendLayout();
            // 
            // lblMessage
            // 
            lblMessage.AutoSize = false;
            lblMessage.Location = new Point(12, 12);
            lblMessage.Name = "lblMessage";
            lblMessage.Size = new Size(456, 80);
            lblMessage.Text = "The last export of this batch failed; the batch was saved as it was exported.\r\n\r\n" +
                "Export the saved batch, validate it again first, or discard it and export the batch as it is now?";
            // 
            // btnValidate
            // 
            btnValidate.DialogResult = DialogResult.OK;
            btnValidate.Location = new Point(12, 100);
            btnValidate.Name = "btnValidate";
            btnValidate.Size = new Size(146, 25);
            btnValidate.TabIndex = 1;
            btnValidate.Text = "&Validate again";
            // 
            // btnExport
            // 
            btnExport.DialogResult = DialogResult.Retry;
            btnExport.Location = new Point(167, 100);
            btnExport.Name = "btnExport";
            btnExport.Size = new Size(146, 25);
            btnExport.TabIndex = 0;
            btnExport.Text = "&Export saved batch";
            // 
            // btnDiscard
            // 
            btnDiscard.DialogResult = DialogResult.Ignore;
            btnDiscard.Location = new Point(322, 100);
            btnDiscard.Name = "btnDiscard";
            btnDiscard.Size = new Size(146, 25);
            btnDiscard.TabIndex = 2;
            btnDiscard.Text = "&Discard saved batch";
            // 
            // RecoverBatchDialog
            // 
            AcceptButton = btnExport;
            ClientSize = new Size(480, 137);
            Controls.Add(lblMessage);
            Controls.Add(btnValidate);
            Controls.Add(btnExport);
            Controls.Add(btnDiscard);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "RecoverBatchDialog";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Saved batch";
            ResumeLayout(false);
        }
    }
}
