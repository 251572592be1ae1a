/*
 * A modal dialog for choosing TextTypeVatBe's Format. Format reads and writes the radio group's
 * index: 0 for ten digits, 1 for "BE" plus ten, 2 for both. OK sets DialogResult.OK.
 */
using System;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Text
{
    public partial class TextTypeVatBeSetupDialog : XtraForm
    {
        internal int Format
        {
            get { return radFormat.SelectedIndex; }
            set { radFormat.SelectedIndex = value; }
        }

        public TextTypeVatBeSetupDialog()
        {
            InitializeComponent();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
        }
    }
}
