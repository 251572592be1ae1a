/*
 * A modal dialog for choosing TextTypeVatFr's Format. Format reads and writes the radio group's
 * index: 0 for eleven digits, 1 for "FR" plus eleven, 2 for both. OK sets DialogResult.OK.
 */
using System;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Text
{
    public partial class TextTypeVatFrSetupDialog : XtraForm
    {
        internal int Format
        {
            get { return radFormat.SelectedIndex; }
            set { radFormat.SelectedIndex = value; }
        }

        public TextTypeVatFrSetupDialog()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
