/*
 * Stores a start value for one index field as a UTF-8 text file and loads it back into the
 * dialog's start value box. Saving and loading both look through the first document's index data
 * for the first entry whose label equals IndexFieldName, then use that entry's Guid to name the
 * file. The file sits under the connector data directory, in Sticky, then the job name, then the
 * export id.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Windows.Forms;
using GALRANIA.Common;
using MisaRoLib;
using DevExpress.XtraEditors;

namespace MisaRo.Rules.Validate.Field.Database
{
    internal partial class VRuleDatabaseSetupDialog : XtraForm
    {
        private void lstLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The sticky list is usable only while the second level entry (index 1) is selected.
            lstSticky.Enabled = 1 == lstLevel.SelectedIndex;
            SetOnlyFirstDocument();
        }

        private void chkSaveStartValue_CheckedChanged(object sender, EventArgs e)
        {
            EnableStartAndStep();
            // Runs after the text box is enabled, so turning saving on fills it with any stored
            // value; turning saving off loads nothing.
            CheckStickyLoad();
        }

        private void EnableStartAndStep()
        {
            txtStartValue.Enabled = StickySave;
            SetOnlyFirstDocument();
        }

        private void CheckStickySaveStart()
        {
            if (StickySave)
            {
                for (var i = 0; i < m_Document[0].IndexDataCount; i++)
                {
                    if (IndexFieldName != m_Document[0].GetIndexDataLabel(i))
                        continue;

                    // The break means only the first entry with a matching label is saved, even if
                    // several entries share that label.
                    StickySaveStart(m_Document[0].GetIndexDataId(i), StickyStartValue);
                    break;
                }
            }
        }

        private void StickySaveStart(Guid id, string value)
        {
            File.WriteAllText(StickyFile(id), value, Encoding.UTF8);
        }

        private void CheckStickyLoad()
        {
            if (StickySave)
            {
                for (var i = 0; i < m_Document[0].IndexDataCount; i++)
                {
                    if (IndexFieldName != m_Document[0].GetIndexDataLabel(i))
                        continue;

                    var savedValue = StickyLoad(m_Document[0].GetIndexDataId(i));
                    // A missing or empty file leaves whatever text the user already typed.
                    if (string.IsNullOrEmpty(savedValue))
                        break;

                    txtStartValue.Text = savedValue;
                    break;
                }
            }
        }

        private string StickyLoad(Guid id)
        {
            var file = StickyFile(id);
            return File.Exists(file) ? File.ReadAllText(file, Encoding.UTF8) : string.Empty;
        }

        private string StickyFile(Guid id)
        {
            var dataPath = Utilities.GetSpecialName(Utilities.SpecialName.ConnectorDataDirectory,
                ExportConnector.StringId);
            var stickyPath = Path.Combine(dataPath, "Sticky");
            var jobStickyPath = Path.Combine(stickyPath, m_JobName);
            var exportStickyPath = Path.Combine(jobStickyPath, m_ExportId);
            // Runs on every path lookup, before reads as well as writes.
            Utilities.CreateDirectory(exportStickyPath);
            // The Guid's default string form (hyphenated digits) followed by ".CBSticky" gives the
            // file name.
            var file = Path.Combine(exportStickyPath, id + ".CBSticky");
            return file;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            Process.Start("https://www.vendor.example/metatool/metatool-help/validation/080-160");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
