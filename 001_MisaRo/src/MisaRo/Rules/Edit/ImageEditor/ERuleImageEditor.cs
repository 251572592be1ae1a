/*
 * Holds the settings of an image-editing export rule, saves and loads them in a versioned binary
 * layout, and at export time lets a user edit each batch in a modal editor before it goes on.
 * Setup opens a setup dialog on the open documents and copies the chosen values back into the
 * fields. Batch passes the fields to the editor dialog and either returns the edited batch or
 * throws when the user does not confirm. Serialize always writes layout version 6. The reader
 * constructor accepts versions 0 to 6 and fills fields that older layouts lack with defaults; on
 * any read error it resets every field to the parameterless defaults.
 */
namespace MisaRo.Rules.Edit.ImageEditor
{
    using MisaRoLib;
    using DevExpress.XtraEditors;
    using Kofax.Eclipse.Base;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    internal class ERuleImageEditor : IEditRule, IRule
    {
        internal bool On;
        internal bool VerifyImageList;
        internal string ImageList = string.Empty;
        internal bool VerifyRequired;
        internal bool DefaultSticky;
        /// <summary>
        /// Index into the action names in Settings, so it must stay within 0 to 2. The default 1
        /// selects "Erase inside".
        /// </summary>
        internal int DefaultAction = 1;
        internal bool DefaultSelection;
        /// <summary>
        /// Stored and restored only when the layout is version 3 or later. Older saves keep this
        /// empty rectangle.
        /// </summary>
        internal Rectangle Selection = new Rectangle();
        internal int EraserMode = 1;
        internal int EraserColor;
        internal bool ExportInvalidBatches = true;
        internal bool ShowPreviewPanel = true;
        /// <summary>
        /// Fallback width used for layouts older than version 4, which do not store it.
        /// </summary>
        internal int PreviewPanelWidth = 50;
        internal string m_Description = string.Empty;

        /// <summary>
        /// Repeats the field initializers and adds the description. The reader constructor builds
        /// one of these to recover from a failed read, so its values define what a corrupt save
        /// turns into.
        /// </summary>
        internal ERuleImageEditor()
        {
            this.On = true;
            this.VerifyImageList = false;
            this.ImageList = string.Empty;
            this.VerifyRequired = false;
            this.DefaultSticky = false;
            this.DefaultAction = 1;
            this.DefaultSelection = false;
            this.Selection = new Rectangle();
            this.EraserMode = 1;
            this.EraserColor = 0;
            this.ExportInvalidBatches = true;
            this.ShowPreviewPanel = true;
            this.PreviewPanelWidth = 50;
            this.m_Description = "Use the editor to manually clean up images before exporting them to their final destination";
        }

        /// <summary>
        /// Chains to the parameterless constructor first, so On stays true and the description is
        /// set. Neither of these is a parameter.
        /// </summary>
        internal ERuleImageEditor(bool verifyImageList, string imageList, bool verifyRequired, bool defaultSticky, int defaultAction, bool defaultSelection, Rectangle selection, int eraserMode, int eraserColor, bool exportInvalidBatches, bool showPreviewPanel, int previewPanelWidth) : this()
        {
            this.VerifyImageList = verifyImageList;
            this.ImageList = imageList;
            this.VerifyRequired = verifyRequired;
            this.DefaultSticky = defaultSticky;
            this.DefaultAction = defaultAction;
            this.DefaultSelection = defaultSelection;
            this.Selection = selection;
            this.EraserMode = eraserMode;
            this.EraserColor = eraserColor;
            this.ExportInvalidBatches = exportInvalidBatches;
            this.ShowPreviewPanel = showPreviewPanel;
            this.PreviewPanelWidth = previewPanelWidth;
        }

        /// <summary>
        /// Does not chain to this(), so only the field initializers have run so far. The
        /// description therefore starts empty unless it is read.
        /// </summary>
        internal ERuleImageEditor(MisaRoLib.Deserializer reader)
        {
            try
            {
                // Set before reading because only version 6 stores the eraser values, and only
                // versions 4 to 6 store the preview settings. Any branch that skips them keeps
                // these values.
                this.EraserMode = 1;
                this.EraserColor = 0;
                this.ShowPreviewPanel = true;
                this.PreviewPanelWidth = 50;
                // Leading version tag written by Serialize. Each case reads exactly the fields
                // that version wrote, in the same order. One read out of order shifts every later
                // value.
                switch (reader.ReadInt32())
                {
                    case 0:
                    {
                        this.On = reader.ReadBoolean();
                        this.VerifyImageList = reader.ReadBoolean();
                        this.ImageList = reader.ReadString();
                        this.VerifyRequired = reader.ReadBoolean();
                        // Version 0 stored two integers that are not kept. They must still be
                        // consumed so that the description read lines up with its bytes.
                        reader.ReadInt32();
                        reader.ReadInt32();
                        this.m_Description = reader.ReadString();
                        break;
                    }
                    // Compared with version 0, version 1 adds DefaultAction and
                    // ExportInvalidBatches. Version 2 adds DefaultSticky, version 3 adds the
                    // selection pair, version 4 the panel width, version 5 the panel flag, and
                    // version 6 the eraser settings.
                    case 1:
                    {
                        this.On = reader.ReadBoolean();
                        this.VerifyImageList = reader.ReadBoolean();
                        this.ImageList = reader.ReadString();
                        this.VerifyRequired = reader.ReadBoolean();
                        this.DefaultAction = reader.ReadInt32();
                        this.ExportInvalidBatches = reader.ReadBoolean();
                        this.m_Description = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        this.On = reader.ReadBoolean();
                        this.VerifyImageList = reader.ReadBoolean();
                        this.ImageList = reader.ReadString();
                        this.VerifyRequired = reader.ReadBoolean();
                        this.DefaultSticky = reader.ReadBoolean();
                        this.DefaultAction = reader.ReadInt32();
                        this.ExportInvalidBatches = reader.ReadBoolean();
                        this.m_Description = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        this.On = reader.ReadBoolean();
                        this.VerifyImageList = reader.ReadBoolean();
                        this.ImageList = reader.ReadString();
                        this.VerifyRequired = reader.ReadBoolean();
                        this.DefaultSticky = reader.ReadBoolean();
                        this.DefaultAction = reader.ReadInt32();
                        this.DefaultSelection = reader.ReadBoolean();
                        this.Selection = reader.ReadRectangle();
                        this.ExportInvalidBatches = reader.ReadBoolean();
                        this.m_Description = reader.ReadString();
                        break;
                    }
                    case 4:
                    {
                        this.On = reader.ReadBoolean();
                        this.VerifyImageList = reader.ReadBoolean();
                        this.ImageList = reader.ReadString();
                        this.VerifyRequired = reader.ReadBoolean();
                        this.DefaultSticky = reader.ReadBoolean();
                        this.DefaultAction = reader.ReadInt32();
                        this.DefaultSelection = reader.ReadBoolean();
                        this.Selection = reader.ReadRectangle();
                        this.ExportInvalidBatches = reader.ReadBoolean();
                        this.PreviewPanelWidth = reader.ReadInt32();
                        this.m_Description = reader.ReadString();
                        break;
                    }
                    case 5:
                    {
                        this.On = reader.ReadBoolean();
                        this.VerifyImageList = reader.ReadBoolean();
                        this.ImageList = reader.ReadString();
                        this.VerifyRequired = reader.ReadBoolean();
                        this.DefaultSticky = reader.ReadBoolean();
                        this.DefaultAction = reader.ReadInt32();
                        this.DefaultSelection = reader.ReadBoolean();
                        this.Selection = reader.ReadRectangle();
                        this.ExportInvalidBatches = reader.ReadBoolean();
                        this.ShowPreviewPanel = reader.ReadBoolean();
                        this.PreviewPanelWidth = reader.ReadInt32();
                        this.m_Description = reader.ReadString();
                        break;
                    }
                    // Must mirror Serialize field for field. The rectangle read here pairs with
                    // the Write(Selection) call there.
                    case 6:
                    {
                        this.On = reader.ReadBoolean();
                        this.VerifyImageList = reader.ReadBoolean();
                        this.ImageList = reader.ReadString();
                        this.VerifyRequired = reader.ReadBoolean();
                        this.DefaultSticky = reader.ReadBoolean();
                        this.DefaultAction = reader.ReadInt32();
                        this.DefaultSelection = reader.ReadBoolean();
                        this.Selection = reader.ReadRectangle();
                        this.EraserMode = reader.ReadInt32();
                        this.EraserColor = reader.ReadInt32();
                        this.ExportInvalidBatches = reader.ReadBoolean();
                        this.ShowPreviewPanel = reader.ReadBoolean();
                        this.PreviewPanelWidth = reader.ReadInt32();
                        this.m_Description = reader.ReadString();
                        break;
                    }
                    default:
                    {
                        // An unknown tag lands in the catch below, like any other read failure,
                        // and yields the defaults instead of an exception.
                        throw new Exception("Deserialization: Unexpected version.");
                    }
                }
            }
            catch (Exception)
            {
                // Copies every field from a fresh default instance, so a read that failed partway
                // does not leave a mix of loaded and default values. A failed read of an older
                // layout is also reset completely this way.
                ERuleImageEditor editor = new ERuleImageEditor();
                this.On = editor.On;
                this.VerifyImageList = editor.VerifyImageList;
                this.ImageList = editor.ImageList;
                this.VerifyRequired = editor.VerifyRequired;
                this.DefaultSticky = editor.DefaultSticky;
                this.DefaultAction = editor.DefaultAction;
                this.DefaultSelection = editor.DefaultSelection;
                this.Selection = editor.Selection;
                this.EraserMode = editor.EraserMode;
                this.EraserColor = editor.EraserColor;
                this.ExportInvalidBatches = editor.ExportInvalidBatches;
                this.ShowPreviewPanel = editor.ShowPreviewPanel;
                this.PreviewPanelWidth = editor.PreviewPanelWidth;
                this.m_Description = editor.Description;
            }
        }

        /// <summary>
        /// Any dialog result other than OK aborts the export with an exception. On OK the caller
        /// gets the dialog's BatchEdited, not the batch that was passed in.
        /// </summary>
        public ICbBatch Batch(string connectorStringId, string jobName, ICbBatch batch, IList<IExporter> exporters)
        {
            using (ImageEditorDialog dialog = new ImageEditorDialog(connectorStringId, jobName, batch, this.VerifyImageList, this.ImageList, this.VerifyRequired, this.DefaultSticky, this.DefaultAction, this.EraserMode, this.EraserColor, this.DefaultSelection, this.Selection, this.ExportInvalidBatches, this.ShowPreviewPanel, this.PreviewPanelWidth))
            {
                if (DialogResult.OK != dialog.ShowDialog())
                {
                    throw new Exception("Export cancelled by user.");
                }
                // BatchEdited is read inside the using block, before the dialog is disposed.
                return dialog.BatchEdited;
            }
        }

        public string Description
        {
            get
            {
                return this.m_Description;
            }
            set
            {
                this.m_Description = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return this.On;
            }
            set
            {
                this.On = value;
            }
        }

        public Guid Id
        {
            get
            {
                // Parses the same literal on every call, so every instance reports the same Id.
                return new Guid("{1E08D6CA-7279-4834-97ED-BC294CE2C09D}");
            }
        }

        public string Name
        {
            get
            {
                return "Image Editor";
            }
        }

        public void Serialize(Serializer writer)
        {
            // The version tag must equal the newest case in the reader constructor. A new field
            // needs a higher tag written here and a matching new case there, with the older cases
            // kept as they are.
            writer.Write(6);
            writer.Write(this.On);
            writer.Write(this.VerifyImageList);
            writer.Write(this.ImageList);
            writer.Write(this.VerifyRequired);
            writer.Write(this.DefaultSticky);
            writer.Write(this.DefaultAction);
            writer.Write(this.DefaultSelection);
            writer.Write(this.Selection);
            writer.Write(this.EraserMode);
            writer.Write(this.EraserColor);
            writer.Write(this.ExportInvalidBatches);
            writer.Write(this.ShowPreviewPanel);
            writer.Write(this.PreviewPanelWidth);
            writer.Write(this.m_Description);
        }

        public bool Setup(DateTime setupStart, IList<IExporter> exporters, ICbDocument[] documents, int currentDocument, int currentPage, List<string> indexFieldNames)
        {
            // Without at least one document the setup dialog is never shown, and the rule reports
            // that setup did not complete.
            if (0 >= documents.Length)
            {
                XtraMessageBox.Show("This rule requires that you first open a batch with a document to let you draw a rectangle around the OCR zone.", this.Name);
                return false;
            }
            // The dialog gets this instance, so it can work from the current settings.
            using (ERuleImageEditorSetupDialog dialog = new ERuleImageEditorSetupDialog(exporters, documents, indexFieldNames, currentDocument, this))
            {
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    // Only these nine settings are copied back. On, VerifyImageList, ImageList,
                    // VerifyRequired and the description keep their values through Setup.
                    this.DefaultSticky = dialog.DefaultSticky;
                    this.DefaultAction = dialog.DefaultAction;
                    this.DefaultSelection = dialog.DefaultSelection;
                    this.Selection = dialog.Selection;
                    this.EraserMode = dialog.EraserMode;
                    this.EraserColor = dialog.EraserColor;
                    this.ExportInvalidBatches = dialog.ExportInvalidBatches;
                    this.ShowPreviewPanel = dialog.ShowPreviewPanel;
                    this.PreviewPanelWidth = dialog.PreviewPanelWidth;
                    return true;
                }
            }
            // Reached on cancel as well, and then no field has changed.
            return false;
        }

        /// <summary>
        /// Builds a comma-separated summary by prefixing ", " to each part, then drops the first
        /// two characters. Example: sticky, action 0 and export invalid give ", Sticky, Crop,
        /// Export invalid", which becomes "Sticky, Crop, Export invalid".
        /// </summary>
        public string Settings(BrowseMode browseMode, List<string> indexFieldNames)
        {
            string str = string.Empty;
            if (this.DefaultSticky)
            {
                str = str + ", Sticky";
            }
            string[] strArray = new string[] { "Crop", "Erase inside", "Erase outside" };
            // The action name is always appended, so the string is never empty and the
            // Substring(2) below always has two characters to drop. A DefaultAction outside 0 to 2
            // throws here.
            str = str + ", " + strArray[this.DefaultAction];
            if (this.ExportInvalidBatches)
            {
                str = str + ", Export invalid";
            }
            return str.Substring(2);
        }

        /// <summary>
        /// Lets lists and combo boxes that call ToString show the fixed rule name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }
    }
}
