/*
 * Lets the user pick the index field and type a description for a CRuleFormatArabic rule: the
 * constructor fills the combo with the given field names and presets both controls from the rule,
 * and the rule reads IndexFieldName and Description back after the dialog closes with OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRoLib;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Format.Arabic {
    public partial class CRuleFormatArabicSetupDialog : XtraForm {
        //================================================================================================
        // Attributes
        //================================================================================================

        internal string IndexFieldName { get { return lstIndexField.Text; } }
        internal string Description    { get { return txtDescription.Text; } }

        //================================================================================================
        // Construction
        //================================================================================================

        internal CRuleFormatArabicSetupDialog(IList<IExporter> exporters, ICbDocument[] documents, List<string> indexFieldNames, CRuleFormatArabic rule) {
            // InitializeComponent creates the controls, so it must run before they are filled.
            InitializeComponent();
            foreach (ComboBoxEdit combobox in new ComboBoxEdit[] {lstIndexField}) {
                combobox.Properties.Items.AddRange(indexFieldNames);
            }

            lstIndexField.Text = rule.IndexFieldName;
            txtDescription.Text = rule.Description;
        }

        //================================================================================================
        // Event handlers
        //================================================================================================

        private void btnOK_Click(object sender, EventArgs e) {
            // Resetting to None keeps the modal form open; only a passing check sets OK, which
            // closes it and makes ShowDialog return OK.
            DialogResult = DialogResult.None;
            try {
                // SelectedIndex -1 means no list item is chosen; the thrown message is shown with
                // the dialog's title and the form stays open.
                if (lstIndexField.SelectedIndex == -1) {
                    lstIndexField.Focus();
                    throw (new Exception("Please select the index field to be modified."));
                }
                DialogResult = DialogResult.OK;
            }
            catch (Exception exc) {
                DevExpress.XtraEditors.XtraMessageBox.Show(exc.Message, Text);
            }
        }

        private void btnHelp_Click(object sender, EventArgs e) {
            // Process.Start hands the address to the shell, which opens it with the default
            // handler.
            Process.Start("https://www.vendor.example/metatool/metatool-help/extraction/060-750/");
        }

    }
}
