/*
 * Setup form whose Format property is the zero-based index of the chosen radio item: 0 nine
 * digits, 1 "PT" plus nine digits, 2 both.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Text
{
    public partial class TextTypeVatPtSetupDialog : XtraForm
    {
        #region Properites
        internal int Format
        {
            get { return radFormat.SelectedIndex; }
            set { radFormat.SelectedIndex = value; }
        }
        #endregion

        #region Construction
        public TextTypeVatPtSetupDialog()
        {
            InitializeComponent();
        }
        #endregion

        #region Event Processing
        #region Controls
        /// <summary>
        /// Setting DialogResult to OK closes the modal form. Cancel gets its result from the
        /// designer setting.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }
        #endregion
        #endregion
    }
}
