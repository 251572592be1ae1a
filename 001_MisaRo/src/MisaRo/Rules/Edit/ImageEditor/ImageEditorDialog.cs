/*
 * Runs a modal editor that walks a batch of scanned documents page by page, showing each page's
 * TIFF in an ImageCleaner control with a preview of the following page beside it. Navigation goes
 * through SetDocument and SetPage, which load the image, mark the page as validated, record it in
 * a focus history, and refresh every button's enabled state. Rotate, crop, blank, swap, delete and
 * undo act on the current page through CbEditDocument and then reload it with SetPage or
 * ReloadImage. Toolbar items, right-click menu items and shortcut keys all end in the same few
 * selector methods, which keep each group of check items mutually exclusive. Export checks for
 * pages never shown and closes the dialog with OK; closing with Cancel asks for confirmation
 * first.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using GALRANIA.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using MisaRoLib;
using MisaRo.Controls;
using DevExpress.XtraBars;

namespace MisaRo.Rules.Edit.ImageEditor
{
	public class ImageEditorDialog : XtraForm
	{
		private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl lblPageNumber;
        private DevExpress.XtraEditors.LabelControl txtPageCount;
        private DevExpress.XtraEditors.GroupControl grpDocument;
        private DevExpress.XtraEditors.LabelControl lblDocumentNumber;
        private DevExpress.XtraEditors.LabelControl txtDocumentCount;
        private DevExpress.XtraEditors.SimpleButton btnLastDocument;
        private DevExpress.XtraEditors.LabelControl txtDocumentNumber;
        private DevExpress.XtraEditors.SimpleButton btnNextDocument;
        private DevExpress.XtraEditors.SimpleButton btnPreviousDocument;
        private DevExpress.XtraEditors.SimpleButton btnFirstDocument;
        private DevExpress.XtraEditors.LabelControl txtPageNumber;
        private DevExpress.XtraEditors.SimpleButton btnLastPage;
        private DevExpress.XtraEditors.SimpleButton btnDeletePage;
        private DevExpress.XtraEditors.SimpleButton btnNextPage;
        private DevExpress.XtraEditors.SimpleButton btnPreviousPage;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.SimpleButton btnSwapFrontBack;
        private DevExpress.XtraEditors.SimpleButton btnNextIndex;
        private DevExpress.XtraEditors.GroupControl grpIndex;
        private DevExpress.XtraEditors.SimpleButton btnPreviousIndex;
        private System.Windows.Forms.Timer timerStart;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.SimpleButton btnExport;
        private DevExpress.XtraEditors.SimpleButton btnRotateLeft;
        private DevExpress.XtraEditors.SimpleButton btnRotateRight;
        private DevExpress.XtraEditors.SimpleButton btnRotate180;
        private DevExpress.XtraEditors.GroupControl grpRotate;
        private DevExpress.XtraEditors.SimpleButton btnFirstPage;
        private DevExpress.XtraEditors.GroupControl grpPage;
        private DevExpress.XtraEditors.SimpleButton btnUndo;
        private DevExpress.XtraEditors.SimpleButton btnEraseOutside;
        private DevExpress.XtraEditors.SimpleButton btnEraseInside;
        private DevExpress.XtraEditors.SimpleButton btnCrop;
        private DevExpress.XtraBars.BarManager barManager;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarCheckItem barRadEraseAuto;
        private DevExpress.XtraBars.BarCheckItem barChkSticky;
        private DevExpress.XtraBars.BarCheckItem barRadSelect;
        private DevExpress.XtraBars.BarCheckItem barRadEraser;
        private DevExpress.XtraBars.BarCheckItem barRadZoomOnRectangle;
        private DevExpress.XtraBars.BarCheckItem barRadPan;
        private DevExpress.XtraBars.BarCheckItem barRadFitPage;
        private DevExpress.XtraBars.BarCheckItem barRadFitHorizontal;
        private DevExpress.XtraBars.BarCheckItem barRadFitVertical;
        private DevExpress.XtraEditors.PanelControl panelImage;
        private ImageCleaner imgPage;
        private DevExpress.XtraBars.BarCheckItem barRadPickColor;
        private DevExpress.XtraBars.BarCheckItem barPickerColor;
        private DevExpress.XtraBars.BarEditItem barSliderZoom;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar barSldZoom;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private DevExpress.XtraBars.BarSubItem barMenuScale;
        private DevExpress.XtraBars.BarButtonItem barScale010;
        private DevExpress.XtraBars.BarButtonItem barScale025;
        private DevExpress.XtraBars.BarButtonItem barScale050;
        private DevExpress.XtraBars.BarButtonItem barScale075;
        private DevExpress.XtraBars.BarButtonItem barScale100;
        private DevExpress.XtraBars.BarButtonItem barScale120;
        private DevExpress.XtraBars.BarButtonItem barScale150;
        private DevExpress.XtraBars.BarButtonItem barScale200;
        private DevExpress.XtraBars.BarButtonItem barScale250;
        private DevExpress.XtraBars.BarButtonItem barScale300;
        private DevExpress.XtraBars.BarButtonItem barScale400;
        private DevExpress.XtraEditors.SimpleButton btnApply;
        private DevExpress.XtraBars.BarCheckItem barRadCrop;
        private DevExpress.XtraBars.BarCheckItem barRadEraseInside;
        private DevExpress.XtraBars.BarCheckItem barRadEraseOutside;
        private DevExpress.XtraBars.BarCheckItem barRadScale100;
        private ToolTipController toolTipController;
        private BarSubItem barMenuSelect;
        private BarButtonItem barSelectDefault;
        private BarCheckItem barCheckItem1;
        private PopupMenu popupMenuRightClick;
        private BarCheckItem mnuChkSticky;
        private BarSubItem barSubMenuTools;
        private BarCheckItem mnuRadZoomOnRectangle;
        private BarCheckItem mnuRadPan;
        private BarCheckItem mnuRadSelect;
        private BarCheckItem mnuRadPickColor;
        private BarSubItem barSubMenuColorMode;
        private BarCheckItem mnuRadEraseSelected;
        private BarCheckItem mnuRadEraseAuto;
        private BarSubItem barSubMenuSelection;
        private BarCheckItem mnuRadCrop;
        private BarCheckItem mnuRadEraseInside;
        private BarCheckItem mnuRadEraseOutside;
        private BarSubItem barSubMenuZoomScale;
        private BarSubItem barSubMenuSelect;
        private BarCheckItem mnuRadFitPage;
        private BarButtonItem mnuSelectDefault;
        private BarCheckItem mnuRadFitHorizontal;
        private BarCheckItem mnuRadFitVertical;
        private BarCheckItem mnuRadScale100;
        private BarSubItem barSubMenuScale;
        private BarButtonItem mnuScale400;
        private BarButtonItem mnuScale300;
        private BarButtonItem mnuScale250;
        private BarButtonItem mnuScale200;
        private BarButtonItem mnuScale150;
        private BarButtonItem mnuScale120;
        private BarButtonItem mnuScale100;
        private BarButtonItem mnuScale075;
        private BarButtonItem mnuScale050;
        private BarButtonItem mnuScale025;
        private BarButtonItem mnuScale010;
        private DevExpress.XtraEditors.SplitContainerControl splitVertical;
        private DevExpress.XtraEditors.PictureEdit imgPreview;
        private BarCheckAndDropDownButton barEraserColor;
        private BarButtonItem mnuEraserColorWhite;
        private BarButtonItem mnuEraserColorBlack;
        private PopupMenu popupMenuEraserColor;

        /// <summary>
        /// Exposes the working batch, whose documents are the CbEditDocument wrappers appended in
        /// the constructor.
        /// </summary>
        internal ICbBatch Batch
        {
			get{ return m_Batch; }
        }
		internal ICbBatch BatchEdited
        {
            get
            {
				Batch batchEdited = new Batch( m_Batch );
				for( int pieceIndex = 0; pieceIndex < m_Batch.DocumentCount; pieceIndex++ )
                {
					batchEdited.AppendDocument( Document( pieceIndex ) );
                }
				return Batch;
            }
        }

		/// <summary>
		/// Converts the dialog's zero-based document index to the batch's one-based numbering; the
		/// as-cast yields null for a document that is not a CbEditDocument.
		/// </summary>
		internal CbEditDocument Document( int documentIndex )
        {
			return m_Batch.GetDocument(documentIndex + 1 ) as CbEditDocument;
        }

		/// <summary>
		/// Resolves through m_DocumentIndex, so callers need a document to have been set already;
		/// while the index is still -1 this asks the batch for document number 0.
		/// </summary>
		private CbEditDocument CurrentDocument()
        {
			return Document( m_DocumentIndex );
        }

		/// <summary>
		/// Fields set once from the constructor arguments; m_PanelWidth is a percentage of the
		/// split container's width and is applied when the start timer fires.
		/// </summary>
		private readonly string m_ConnectorStringId;
		private readonly string m_JobName;
		private readonly Batch m_Batch;
		private readonly bool m_ExportInvalidBatches;
		private readonly bool m_ShowPreview;
		private readonly int  m_PanelWidth;
		/// <summary>
		/// Zero-based position of the shown document and page; -1 means nothing is shown yet, which
		/// SetPage checks before touching CurrentDocument.
		/// </summary>
		private int m_DocumentIndex;
		private int m_PageIndex;
		/// <summary>
		/// Output of NextInvalidField; also holds the 0,0 start position that timerStart_Tick
		/// opens.
		/// </summary>
		private int m_NextDocumentIndex;
		private int m_NextPageIndex;
		/// <summary>
		/// Separate erase colors for black-and-white pages and colour pages, chosen by the colour
		/// mode of the image being blanked.
		/// </summary>
		private Color m_BlankColorBw;
		private Color m_BlankColorColor;
		/// <summary>
		/// History of visited document/page positions, appended on each page load and walked back
		/// by LastField_Click.
		/// </summary>
		private readonly FocusList m_FocusList;

        /// <summary>
        /// Selection applied when a page opens with the default requested; empty when the
        /// constructor was told not to use one.
        /// </summary>
        private readonly Rectangle m_DefaultSelection;

		/// <summary>
		/// Updated by every selection change and reused for sticky mode and for front/back swaps.
		/// </summary>
		private Rectangle m_LastSelection;

		private string m_PreviewFileName = string.Empty;
		/// <summary>
		/// Must stay in ascending order: ZoomIn takes the first entry above the current scale and
		/// ZoomOut the last entry below it.
		/// </summary>
		private readonly float[] m_Scales = new float[]{ 0.1F, 0.25F, 0.50F, 0.75F, 1.00F, 1.20F, 1.50F, 2.00F, 2.50F, 3.00F, 4.00F };


		/// <summary>
		/// The order of the later steps matters: InitializeComponent must create the controls
		/// before the preview panel, labels and bar items are set.
		/// </summary>
		internal ImageEditorDialog( string connectorStringId, string jobName, ICbBatch batch,
			bool verifyImageList, string imageList, bool verifyRequired,
            bool defaultSticky, int defaultAction, int defaultEraserMode, int defaultEraserColor,
            bool defaultSelection, Rectangle selection,
			bool exportInvalidBatches, bool showPreviewPanel, int previewPanelWidth )
        {
			InitializeComponent();

			m_ConnectorStringId = connectorStringId;
			m_JobName = jobName;
			// A new Batch is built from the given one and then filled with wrappers in the loop
			// below, so its documents are the editable CbEditDocument wrappers.
			m_Batch = new Batch( batch );
			m_ExportInvalidBatches = exportInvalidBatches;

			m_ShowPreview = showPreviewPanel;
			if( ! m_ShowPreview )
            {
				splitVertical.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel1;
            }

            m_PanelWidth = previewPanelWidth;

			// Wraps each source document, read by one-based number, and passes that same number to
			// the wrapper; source document 1 becomes dialog index 0.
			for( int pieceIndex = 0; pieceIndex < batch.DocumentCount; pieceIndex++ )
            {
				m_Batch.AppendDocument( new CbEditDocument( batch.GetDocument( pieceIndex + 1 ), pieceIndex + 1 ) );
            }

            txtDocumentNumber.Text = string.Empty;
			txtDocumentCount.Text = m_Batch.DocumentCount.ToString();
            txtPageNumber.Text = string.Empty;
            txtPageCount.Text = string.Empty;

            // -1 marks that nothing is shown yet; the next-position fields start at 0,0 so the
            // start timer opens the first page of the first document.
            m_DocumentIndex = -1;
            m_PageIndex = -1;
            m_NextDocumentIndex = 0;
            m_NextPageIndex = 0;

			m_FocusList = new FocusList();

            barChkSticky.Checked = defaultSticky;
			// defaultAction picks Crop (0), Erase Inside (1) or Erase Outside (2); any other value
			// throws IndexOutOfRangeException from the array index.
			SelectAction( new BarCheckItem[]{barRadCrop, barRadEraseInside, barRadEraseOutside}[defaultAction] );
			// Eraser mode 0 selects the fixed-colour eraser button, any other value selects
			// automatic colour.
			SelectEraseMode( defaultEraserMode ==0 ? (BarBaseButtonItem)barEraserColor: barRadEraseAuto );

			// Both erase colors start white; only in fixed-colour mode does defaultEraserColor
			// choose between white (0) and black (anything else).
			m_BlankColorBw = m_BlankColorColor = Color.White;
            if( 0 == defaultEraserMode )
            {
				m_BlankColorBw = m_BlankColorColor = ( 0 == defaultEraserColor ) ? Color.White : Color.Black;
            }


			// With a default selection, the last selection is seeded too, so sticky mode has a
			// rectangle to reuse on the first page; without one, the Select menu is hidden.
			if( defaultSelection )
            {
				m_DefaultSelection = m_LastSelection = selection;
            }
			else
            {
                m_DefaultSelection = new Rectangle();
                barMenuSelect.Visibility = BarItemVisibility.Never;
            }
			
		}

		/// <summary>
		/// Scans forward from the given position for a page whose Validated flag is still false and
		/// leaves the hit in m_NextDocumentIndex and m_NextPageIndex. The page index is incremented
		/// before its first check, so the starting page itself is skipped; passing (0, -1) scans
		/// the whole batch from its first page. When a document runs out, the page resets to -1 so
		/// the next document starts at page 0. Example: at document 0, page 2 of 3 pages, no page
		/// is checked in document 0 and document 1 is tested from page 0. Returns false after the
		/// last document.
		/// </summary>
		private bool NextInvalidField( int documentIndex, int pageIndex )
        {
            m_NextPageIndex = pageIndex;
            m_NextDocumentIndex = documentIndex;
            while( m_NextDocumentIndex < m_Batch.DocumentCount )
            {
                CbEditDocument document = Document( m_NextDocumentIndex );
                while( ++m_NextPageIndex < document.PageCount )
                {
					// Pages are read by one-based number, hence the + 1.
					if( ! ((CbEditPage)document.GetPage( m_NextPageIndex + 1 )).Validated )
                    {
                        return true;
                    }
                }
                m_NextPageIndex = -1;
                ++m_NextDocumentIndex;
            }
            return false;
        }

		/// <summary>
		/// Loading only prepares the form; the first page is opened by timerStart_Tick once the
		/// message loop runs.
		/// </summary>
		private void ImageEditorDialog_Load( object sender, EventArgs e )
		{
			// The designer title holds format placeholders, filled here with the job name and the
			// batch name.
			Text = string.Format( Text, m_JobName, m_Batch.Name );

			// Locks the minimum size to the designed size before the window state changes.
			MinimumSize = new Size( Size.Width, Size.Height );

            // The form stays minimized and behind other windows until timerStart_Tick maximizes
            // it.
            WindowState = FormWindowState.Minimized;
			SendToBack();

			Control[] labels = new Control[]{ txtDocumentNumber, lblDocumentNumber, txtDocumentCount, txtPageNumber, lblPageNumber, txtPageCount };
			foreach( Control label in labels )
			{
				label.ForeColor = Color.White;
			}

            // These subscriptions are removed in ImageEditorDialog_FormClosing; removal with new
            // delegate instances works because delegates compare equal by target and method.
            imgPage.Clicked += new EventHandler( OnClicked );
            imgPage.RightClicked += new MisaRo.Controls.ImageCleaner.RightClickedEventHandler( OnRightClicked );
            imgPage.FitReleased += new EventHandler( OnFitReleased );
            imgPage.ColorSelected += new MisaRo.Controls.ImageCleaner.ColorSelectedEventHandler( OnColorSelected );
            imgPage.ColorChanged += new MisaRo.Controls.ImageCleaner.ColorChangedEventHandler( OnColorChanged );
            imgPage.ScaleChanged += new MisaRo.Controls.ImageCleaner.ScaleChangedEventHandler( OnScaleChanged );
            imgPage.SelectionChanged += new MisaRo.Controls.ImageCleaner.SelectionChangedEventHandler( OnSelectionChanged );

			imgPreview.ForeColor = imgPreview.BackColor = imgPage.BackColor = BackColor;

            imgPage.Tool = MisaRo.Controls.ImageCleaner.ToolType.Select;

			// Starts the glyphs in a known state; the pick colour is fully transparent, which
			// OnColorSelected treats as no colour.
			ShowEraseColor( m_BlankColorColor );
            ShowPickColor( Color.FromArgb( 0, 0, 0, 0 ) );

			timerStart.Start();
		}

        /// <summary>
        /// Closing with Cancel, from Escape or the window close button, asks for confirmation; a No
        /// answer keeps the form open. Any other close, or a Yes, detaches the image control's
        /// events and frees the page, the preview bitmap and the colour glyphs.
        /// </summary>
        private void ImageEditorDialog_FormClosing( object sender, System.Windows.Forms.FormClosingEventArgs e )
        {
			if( DialogResult.Cancel == DialogResult && DialogResult.Yes != SupraMessageBox.Show( DevExpress.LookAndFeel.UserLookAndFeel.Default, MisaRo.Properties.Resources.CancelYesNo, Text ) )
            {
                e.Cancel = true;
            }
            else
            {
				imgPage.Clicked -= new EventHandler( OnClicked );
				imgPage.RightClicked -= new MisaRo.Controls.ImageCleaner.RightClickedEventHandler( OnRightClicked );
				imgPage.FitReleased -= new EventHandler( OnFitReleased );
				imgPage.ColorSelected -= new MisaRo.Controls.ImageCleaner.ColorSelectedEventHandler( OnColorSelected );
				imgPage.ColorChanged -= new MisaRo.Controls.ImageCleaner.ColorChangedEventHandler( OnColorChanged );
				imgPage.ScaleChanged -= new MisaRo.Controls.ImageCleaner.ScaleChangedEventHandler( OnScaleChanged );
				imgPage.SelectionChanged -= new MisaRo.Controls.ImageCleaner.SelectionChangedEventHandler( OnSelectionChanged );

				imgPage.Clear();
				ClearPreview();				

				EraserColorGlyph = null;
				EraseSelectedGlyph = null;
				PickerColorGlyph = null;
            }
        }

		#region Command Handlers

		/// <summary>
		/// The timer is stopped first so the start-up work runs once.
		/// </summary>
		private void timerStart_Tick( object sender, EventArgs e )
		{
			timerStart.Stop();

            WindowState = FormWindowState.Maximized;

			// Gives the preview panel m_PanelWidth percent of the width; for example a 1000-pixel
			// split at 30 puts the splitter at 1000 - 300 = 700.
			splitVertical.SplitterPosition = splitVertical.Width - (int)( splitVertical.Width * m_PanelWidth / 100.0 );

            // The true argument opens the first page with the default selection.
            SetDocument( m_NextDocumentIndex, m_NextPageIndex, true );
			Select_Click();
		}

		/// <summary>
		/// Handles the shortcut keys before the focused control sees them; returning true marks a
		/// key as consumed, and unlisted keys go to the base implementation.
		/// </summary>
		protected override bool ProcessCmdKey( ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData )
		{
            switch( keyData )
            {
                case Keys.MButton | Keys.Control | Keys.Space:  // Go to the first document in batch
                    SetDocument( 0, 0, false );
                    break;
                case Keys.Control | Keys.Back:   // Go to the previous document in batch
                case Keys.LButton | Keys.Control | Keys.Space:           // Go to the previous document in batch
                    PreviousDocument();
                    break;
                case Keys.Control | Keys.Space:  // Go to the next document in batch
                case Keys.RButton | Keys.Control | Keys.Space:           // Go to the next document in batch
                    NextDocument();
                    break;
                case Keys.RButton | Keys.Control | Keys.LButton | Keys.Space:     // Go to the last document in batch
                    SetDocument( m_Batch.DocumentCount-1, 0, false );
                    break;
                case Keys.Home:          // Go to first page
                    SetPage( 0, false );
                    break;
                case Keys.PageUp:        // Go to previous page
                    SetPage( m_PageIndex - 1, false );
                    break;
				case Keys.PageDown:      // Go to next page
                    SetPage( m_PageIndex + 1, false );
                    break;
				case Keys.End:           // Go to last page
                    SetPage( CurrentDocument().PageCount-1, false );
                    break;
				// Return and Space apply a pending selection when there is one, otherwise they
				// move to the next page not yet shown.
				case Keys.Return:        // Go to first invalid field and Apply
                case Keys.Space:         // Go to first invalid field and Apply
					if( btnApply.Enabled )
                    {
						Apply_Click();
                    }
					else
                    {
						NextInvalid_Click();
                    }
                    break;
				case Keys.Back | Keys.LButton | Keys.MButton | Keys.Shift:         // Go to last invalid field
				case Keys.Space | Keys.Shift:         // Go to last invalid field
					LastField_Click();
					break;
				case Keys.Up:           // Rotate horizontal
					Rotate( System.Drawing.RotateFlipType.Rotate180FlipNone );
                    break;
			    case Keys.Left:         // Rotate left to vertical
					Rotate( System.Drawing.RotateFlipType.Rotate270FlipNone );
                    break;
                case Keys.Right:        // Rotate right to vertical
					Rotate( System.Drawing.RotateFlipType.Rotate90FlipNone );
                    break;
                case Keys.Down:         // Rotate 180
					Rotate( System.Drawing.RotateFlipType.Rotate180FlipNone );
                    break;
                case Keys.Control | Keys.D:      // Delete current document
                    DeleteDocument_Click();
                    break;
				case Keys.Delete:       // Delete current page
					DeletePage_Click();
					break;
                // Escape first releases a mouse capture held by the image control, then clears a
                // pending selection, and only when neither applies asks to cancel the dialog.
                case Keys.Escape:       // Revert page and or quit
                    if( imgPage.Capture )
                    {
                        imgPage.Capture = false;
                    }
                    else if( ! ClearSelection() )
                    {
						// Setting the result closes the modal form, with Cancel, so the discard question is asked.
						DialogResult = DialogResult.Cancel;
                    }
                    break;
				case Keys.Back:                 // Undo edits, back to last application
				case Keys.Z | Keys.Control:     // Undo edits, back to last application
					Undo_Click();
                    break;
				case Keys.F5:			// Fit Page
					FitPage_Click();
					break;
				case Keys.F6:			// Fit Horizontal
					FitHorizontal_Click();
					break;
				case Keys.F7:			// Fit Vertical
					FitVertical_Click();
					break;
				case Keys.F8:			// Scale 1:1
				case Keys.NumPad1:
				case Keys.D1:
					Scale100_Click();
					break;
				case Keys.F9:			// Zoom
				case Keys.Z:
					Zoom_Click();
					break;
				case Keys.F10:
					break;
				case Keys.F11:			// Pan
				case Keys.P:
					Pan_Click();
					break;
				case Keys.F12:			// Select
				case Keys.S:
					Select_Click();
					break;
				case Keys.E:			// Pick Color
					PickColor_Click();
					break;
				case Keys.B:			// Blank white/black
					EraserBW_Click();
					break;
				case Keys.T:			// Toggle sticky
					Sticky_Click();
					break;
				case Keys.A:			// Erase Square Auto Color
					SelectEraseMode( barRadEraseAuto );
					break;
				case Keys.M:			// Erase Square Selected Color
					SelectEraseMode( barEraserColor );
					break;
				case Keys.C:			// Crop action for Square Selection
					SelectAction( barRadCrop );
					break;
				case  Keys.I:			// Erase Inside action for Square Selecetion
					SelectAction( barRadEraseInside );
					break;
				case Keys.O:			// Erase Outside action for Square Selecetion
					SelectAction( barRadEraseOutside );
					break;
				case Keys.F:            // Fit Page 
					FitPage_Click();
					break;
				case Keys.W:            // Fit Width
					FitHorizontal_Click();
					break;
				case Keys.H:            // Fit Height
					FitVertical_Click();
					break;
				case Keys.D:			//Default Selection
					SetPage( m_PageIndex, m_DefaultSelection );
					break;
				// Zoom steps are ignored while the image control holds the mouse capture.
				case Keys.Add:			// Zoom in
					if( ! imgPage.Capture )
						ZoomIn();
					break;
				case Keys.Subtract:		// Zoom Out
					if( ! imgPage.Capture )
						ZoomOut();
					break;
                // These two cases return directly; they end the same way as the cases that break
                // to the final return.
                case Keys.S | Keys.Control: //SwapFront and BackSide 
                    SwapFrontBack_Click();
                    return true;
                case Keys.R | Keys.Control: // Export Document
                    Export_Click();
                    return true;
                default:
                    return base.ProcessCmdKey( ref msg, keyData );
            }
            return true;
        }

		/// <summary>
		/// Forwards the Ctrl and Shift state to the image control, which receives no key events of
		/// its own; KeyUp sends the matching release.
		/// </summary>
		private void ImageEditorDialog_KeyDown( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			if( Keys.ControlKey == e.KeyCode )
			{
				imgPage.CtrlDown();
			}
			else if( Keys.ShiftKey == e.KeyCode ) 
            {
				imgPage.ShiftDown();
            }
		}

		private void ImageEditorDialog_KeyUp( object sender, System.Windows.Forms.KeyEventArgs e )
		{
			if( Keys.ControlKey == e.KeyCode )
			{
				imgPage.CtrlUp();
			}
			else if( Keys.ShiftKey == e.KeyCode ) 
            {
				imgPage.ShiftUp();
            }
		}

		#endregion

        #region Document/Page

		private void SaveIndexValue()
		{
		}

        /// <summary>
        /// An index outside 0..DocumentCount-1 is ignored, which is how Previous at the first
        /// document and Next at the last do nothing. Labels and document buttons are refreshed only
        /// when the document actually changes; the page is always set.
        /// </summary>
        private void SetDocument( int documentIndex, int pageIndex, bool defaultSelection )
        {
			SaveIndexValue();

			if( m_Batch.DocumentCount > documentIndex && 0 <= documentIndex )
            {
				if( documentIndex != m_DocumentIndex )
                {
                    // Resets the page so the new document starts from no page until SetPage loads
                    // one.
                    m_PageIndex = -1;

					m_DocumentIndex = documentIndex;

					txtDocumentNumber.Text = ( m_DocumentIndex + 1 ).ToString();
                    txtPageNumber.Text = string.Empty;

                    txtPageCount.Text = CurrentDocument().PageCount.ToString();

                    btnFirstDocument.Enabled = 0 < m_DocumentIndex;
                    btnPreviousDocument.Enabled = 0 < m_DocumentIndex;
                    btnNextDocument.Enabled = m_Batch.DocumentCount > m_DocumentIndex + 1;
                    btnLastDocument.Enabled = m_Batch.DocumentCount > m_DocumentIndex + 1;
                }
				SetPage( pageIndex, defaultSelection );
            }
        }


        /// <summary>
        /// Chooses the selection to open the page with: the default selection when asked, otherwise
        /// an empty rectangle. With sticky mode on and a target page not yet validated, the last
        /// selection is used instead, so the same area can be applied page after page. A page
        /// already shown keeps the chosen default or empty selection.
        /// </summary>
        private void SetPage( int pageIndex, bool defaultSelection )
        {
			Rectangle last_selection = new Rectangle();
			Rectangle defaultOrLast = defaultSelection ? m_DefaultSelection : last_selection;
						
			if( barChkSticky.Checked && 0 <= m_DocumentIndex && CurrentDocument().PageCount > pageIndex && 0 <= pageIndex &&
				! ((CbEditPage)CurrentDocument().GetPage( pageIndex + 1 )).Validated )
            {
				defaultOrLast = m_LastSelection;
            }

			SetPage( pageIndex, defaultOrLast );
        }

		/// <summary>
		/// Loads and shows one page and refreshes all navigation and edit buttons. An index outside
		/// the page range is ignored, except when the document has no pages: then the image is
		/// cleared, m_PageIndex takes the given value, and the buttons are disabled.
		/// </summary>
		private void SetPage( int pageIndex, Rectangle selection )
		{
			if( 0 <= m_DocumentIndex )
			{
                if( CurrentDocument().PageCount > pageIndex && 0 <= pageIndex || 0 == CurrentDocument().PageCount )
                {
                    txtPageNumber.Text = string.Empty;

                    imgPage.ClearImage();

					int pageCount = CurrentDocument().PageCount;

					m_PageIndex = pageIndex;

					if( 0 <= pageIndex && pageCount > pageIndex )
                    {
						txtPageNumber.Text = ( m_PageIndex + 1 ).ToString();
						((CbEditPage)CurrentDocument().GetPage( m_PageIndex + 1 )).Validated = true;

						string fileName = CurrentDocument().GetPageFileName( (m_PageIndex + 1) );
						Tiff tiff = new Tiff( fileName );
						// The image is read from the page's file each time, so edits saved by
						// CbEditDocument appear on reload.
						imgPage.SetImage( fileName, tiff.Bitmap, tiff.ColorMode, selection );
						
						// The erase colour follows the page's colour mode, so black-and-white and
						// colour pages each keep their own last colour.
						ShowEraseColor( imgPage.ColorMode == BitmapExt.ColorMode.BlackWhite ? m_BlankColorBw : m_BlankColorColor );

						m_FocusList.Append( m_DocumentIndex, m_PageIndex );
                    }

					btnPreviousIndex.Enabled = m_FocusList.BackAvailable;

					btnFirstDocument.Enabled = 0 < m_DocumentIndex;
                    btnPreviousDocument.Enabled = 0 < m_DocumentIndex;
                    btnNextDocument.Enabled = m_Batch.DocumentCount > m_DocumentIndex + 1;
                    btnLastDocument.Enabled = m_Batch.DocumentCount > m_DocumentIndex + 1;

                    btnFirstPage.Enabled = 0 < m_PageIndex;
                    btnPreviousPage.Enabled = 0 < m_PageIndex;
                    btnNextPage.Enabled = pageCount > m_PageIndex + 1;
                    btnLastPage.Enabled = pageCount > m_PageIndex + 1;

                    btnRotateLeft.Enabled = 0 < pageCount;
                    btnRotateRight.Enabled = 0 < pageCount;
                    btnRotate180.Enabled = 0 < pageCount;

                    // Apply is enabled only when SetImage left a non-empty selection; RefreshUndo
                    // below reads this state, so this line must come first.
                    btnApply.Enabled = 0 < imgPage.GetSelection().Width && 0 < imgPage.GetSelection().Height;

                    RefreshUndo();
                    // Unlike GetPage, the CbEditDocument edit calls here and below take the
                    // zero-based page index.
                    btnSwapFrontBack.Enabled = CurrentDocument().IsSwapFrontBack( m_PageIndex );

                    btnDeletePage.Enabled = 0 < pageCount;

                    // Passes the zero-based index of the following page to the preview.
                    SetPreview( m_PageIndex + 1 );
				}
			}
		}

		/// <summary>
		/// Shows the page after the current one, or when the current page is the last, the first
		/// page of the next document that has pages. Documents are tried while their index is below
		/// LastDocumentNumber; if none has pages, the preview stays empty.
		/// </summary>
		private void SetPreview( int pageIndex )
		{
			ClearPreview();
			if( m_ShowPreview )
            {
				int documentIndex = m_DocumentIndex;
				int imageIndex = -1;

				if( pageIndex < CurrentDocument().PageCount )
                {
					imageIndex = pageIndex;
                }
				else
				{
					while( ++documentIndex < m_Batch.LastDocumentNumber )
					{
						if( 0 < Document( documentIndex ).PageCount )
                        {
							imageIndex = 0;
							break;
                        }
                    }
                }
                if( -1 != imageIndex )
                {
					string fileName = Document( documentIndex ).GetPageFileName( imageIndex + 1 );
					// Loads the bitmap only when the case-insensitive file name differs from the
					// one remembered, then sizes the preview and repaints.
					if( 0 != string.Compare( m_PreviewFileName, fileName, StringComparison.CurrentCultureIgnoreCase ) )
					{
						m_PreviewFileName = fileName;
						imgPreview.Image = new Tiff( m_PreviewFileName ).Bitmap;
						ResizePreview();
						Update();
					}
                }
            }
        }

		/// <summary>
		/// Disposes the preview bitmap and forgets its file name; called on each preview change and
		/// on close.
		/// </summary>
		private void ClearPreview()
		{
			if( null != imgPreview.Image )
			{
				imgPreview.Image.Dispose();
				imgPreview.Image = null;
			}
			m_PreviewFileName = string.Empty;
		}

        /// <summary>
        /// Fits the preview into Panel2 less a margin equal to its offset on each side, keeping the
        /// image's aspect ratio. Example: a 400x600 area and a 1000x2000 image give ratios 0.667
        /// and 0.5, so height is 600 and width is 1000 / (2000 / 600) + 0.5, truncated to 300.
        /// </summary>
        private void ResizePreview()
        {
			Image image = imgPreview.Image;
			if( null != image )
            {
				int width = splitVertical.Panel2.Width - 2 * imgPreview.Left;
				int height = splitVertical.Panel2.Height - 2 * imgPreview.Top;
				double panel2Ratio = (double)width/(double)height;
				double bitmapRatio = (double)image.Width/(double)image.Height;
				if( panel2Ratio > bitmapRatio )
                {
					imgPreview.Width = (int)((double)image.Width/((double)image.Height/(double)height) + 0.5 );
					imgPreview.Height = height;
                }
                else
                {
					imgPreview.Width = width;
					imgPreview.Height = (int)((double)image.Height/((double)image.Width / (double)width) + 0.5 );
                }
            }
        }

		/// <summary>
		/// With a selection pending, Undo only clears it. Otherwise UndoLevel 0 disables Undo, 2
		/// shows the undo-last tip, and any other value shows the revert tip.
		/// </summary>
		private void RefreshUndo()
		{
			SuperToolTip undoToolTip = new SuperToolTip();

			bool undoEnabled;

			if( btnApply.Enabled )
            {
				undoToolTip.Items.Add( MisaRo.Properties.Resources.ClearSelectionTip );
				undoEnabled = true;
            }
			else
            {
				int undo = CurrentDocument().UndoLevel(m_PageIndex);
				undoEnabled = ! ( 0 == undo );
				undoToolTip.Items.Add( 2 == undo ? MisaRo.Properties.Resources.UndoLastTip : MisaRo.Properties.Resources.RevertTip );
            }
			btnUndo.Enabled = undoEnabled;
			btnUndo.SuperTip = undoToolTip;
		}
		#endregion

		#region Tools

        /// <summary>
        /// Makes the given tool the only checked one in the status bar and passes its designer Tag
        /// (0 zoom, 2 pan, 3 select, 4 eraser, 5 pick colour) to the image control as a ToolType.
        /// Ignored while the image control holds the mouse capture.
        /// </summary>
        private void SelectTool( BarCheckItem selected )
        {
            if( ! imgPage.Capture )
            {
                BarCheckItem[] tools = new BarCheckItem[]{ barRadZoomOnRectangle, barRadPan, barRadSelect, barRadEraser, barRadPickColor };
                foreach( BarCheckItem tool in tools )
                {
                    if( tool != selected )
                    {
                        tool.Checked = false;
                    }
                }
                if( null != selected )
                {
                    selected.Checked = true;
                    imgPage.Tool = (MisaRo.Controls.ImageCleaner.ToolType)System.Convert.ToInt32( selected.Tag );
                }
            }
        }

		/// <summary>
		/// Switches between the fixed-colour eraser and automatic colour. It is ignored during a
		/// mouse capture unless the colour picker is active, so a colour picked while dragging can
		/// still switch to the fixed colour.
		/// </summary>
		private void SelectEraseMode( BarBaseButtonItem selected )
		{
			if( ! imgPage.Capture || barRadPickColor.Checked )
			{
				bool auto = ( barRadEraseAuto == selected ) ? true : false;
				barEraserColor.Down = ! auto;
				barRadEraseAuto.Checked = imgPage.EraseAuto = auto;
			}
		}

		/// <summary>
		/// Like SelectTool for the fit buttons; Tags 0, 1, 2 and 4 are cast to Zoom. A null
		/// argument only unchecks every fit button, which OnFitReleased uses when the user zooms or
		/// pans away from a fit.
		/// </summary>
		private void SelectFit( BarCheckItem selected)
		{
            if( ! imgPage.Capture )
            {
                BarCheckItem[] fits = new BarCheckItem[]{ barRadFitPage, barRadFitHorizontal, barRadFitVertical, barRadScale100 };
                foreach( BarCheckItem fit in fits )
                {
                    if( fit != selected )
                    {
                        fit.Checked = false;
                    }
                }
                if( null != selected )
                {
                    selected.Checked = true;
                    imgPage.SetZoomType( (GALRANIA.Common.Zoom)System.Convert.ToInt32( selected.Tag ) );
                }
            }
        }

		/// <summary>
		/// Example: at 0.9 the first larger entry is 1.0; at 4.0 or more nothing changes.
		/// </summary>
		private void ZoomIn()
		{
			float currentZoom = imgPage.ZoomScale;
            foreach( float scale in m_Scales )
            {
				float newZoom = scale;
				if( newZoom > currentZoom )
                {
                    imgPage.ZoomScale = newZoom;
                    ShowScale( newZoom );
                    return;
                }
            }
        }
		
		/// <summary>
		/// Walks m_Scales from the end; at 0.9 the chosen step is 0.75, and at 0.1 or less nothing
		/// changes.
		/// </summary>
		private void ZoomOut()
		{
			float currentZoom = imgPage.ZoomScale;
            for( int index = m_Scales.Length; 0 <= --index;  )
            {
				float newZoom = m_Scales[index];
                if( newZoom < currentZoom )
                {
                    imgPage.ZoomScale = newZoom;
                    ShowScale( newZoom );
                    return;
                }
            }
        }

		private void barRadZoomOnRectangle_ItemClick( object sender, ItemClickEventArgs e )
		{
			Zoom_Click();
		}

		private void Zoom_Click()
		{
			SelectTool( barRadZoomOnRectangle );
		}

		private void barRadPan_ItemClick( object sender, ItemClickEventArgs e )
		{
			Pan_Click();
		}

		private void Pan_Click()
		{
			SelectTool( barRadPan );
		}

		private void barRadSelect_ItemClick( object sender, ItemClickEventArgs e )
		{
			Select_Click();
		}

		private void Select_Click()
		{
			SelectTool( barRadSelect );
		}

		private void barRadEraser_ItemClick( object sender, ItemClickEventArgs e )
		{
			Eraser_Click();
		}

		private void Eraser_Click()
		{
			SelectTool( barRadEraser );
		}

		private void barRadPickColor_ItemClick( object sender, ItemClickEventArgs e )
		{
			PickColor_Click();
		}

		private void PickColor_Click()
		{
			SelectTool( barRadPickColor );
		}

		private void barEraserColor_ItemClick( object sender, ItemClickEventArgs e )
		{
			EraseSelected_Click();			
		}

		private void EraseSelected_Click()
		{
			SelectEraseMode( barEraserColor );			
		}

		private void barRadEraseAuto_ItemClick( object sender, ItemClickEventArgs e )
		{
			EraseAuto_Click();
		}

		private void EraseAuto_Click()
		{
			SelectEraseMode( barRadEraseAuto );
		}

		private void barRadFitPage_ItemClick( object sender, ItemClickEventArgs e )
		{
			FitPage_Click();
		}

		private void FitPage_Click()
		{
			SelectFit( barRadFitPage );
		}

		private void barRadFitHorizontal_ItemClick( object sender, ItemClickEventArgs e )
		{
			FitHorizontal_Click();
		}

		private void FitHorizontal_Click()
		{
			SelectFit( barRadFitHorizontal );
		}

		private void barRadFitVertical_ItemClick( object sender, ItemClickEventArgs e )
		{
			FitVertical_Click();
		}

		private void FitVertical_Click()
		{
			SelectFit( barRadFitVertical );
		}

		private void barRadScale100_ItemClick( object sender, ItemClickEventArgs e )
		{
			Scale100_Click();
		}

		private void Scale100_Click()
		{
			SelectFit( barRadScale100 );		
		}
        #endregion

		#region Command Handlers
		private void btnPreviousIndex_Click( object sender, EventArgs e )
		{
			LastField_Click();
		}

		/// <summary>
		/// Goes back to the previous position in the focus history. The current page is first
		/// marked not validated so that Next Invalid returns to it later.
		/// </summary>
		private void LastField_Click()
		{
			int documentIndex;
			int pageIndex;

			if( m_FocusList.Back( out documentIndex, out pageIndex, false ) )
			{
				((CbEditPage)CurrentDocument().GetPage( m_PageIndex + 1 )).Validated = false;

				SetDocument( documentIndex, pageIndex, false );
			}
		}	
	
		private void btnNextIndex_Click( object sender, EventArgs e )
		{
			NextInvalid_Click();
		}

		/// <summary>
		/// Searches after the current page first and then wraps from the batch start; when every
		/// page has been shown, offers to export and closes with OK on Yes.
		/// </summary>
		private void NextInvalid_Click()
		{
			if( NextInvalidField( m_DocumentIndex, m_PageIndex ) || NextInvalidField( 0, -1 ))
			{
				SetDocument( m_NextDocumentIndex, m_NextPageIndex, false );
			}
			else if( DialogResult.Yes == SupraMessageBox.Show( DevExpress.LookAndFeel.UserLookAndFeel.Default, MisaRo.Properties.Resources.ExportValidBatchYesNo, Text, 0 ) )
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnExport_Click( object sender, EventArgs e )
		{
			Export_Click();
		}

		/// <summary>
		/// A batch with pages never shown is either refused with a message or, when invalid batches
		/// may be exported, confirmed separately; a fully shown batch gets the normal export
		/// question.
		/// </summary>
		private void Export_Click()
		{
			SaveIndexValue();
			if(  NextInvalidField( 0, -1 ) )
			{
				if( ! m_ExportInvalidBatches )
                {
                    SupraMessageBox.Show( DevExpress.LookAndFeel.UserLookAndFeel.Default, MisaRo.Properties.Resources.BatchIsStillInvalid, Text, false );
                }
				else if( DialogResult.Yes == SupraMessageBox.Show( DevExpress.LookAndFeel.UserLookAndFeel.Default, MisaRo.Properties.Resources.ExportInvalidBatchYesNo, Text ) )
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			else if( DialogResult.Yes == SupraMessageBox.Show( DevExpress.LookAndFeel.UserLookAndFeel.Default, MisaRo.Properties.Resources.ExportValidBatchYesNo, Text, 0 ) )
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}

		private void btnFirstDocument_Click(object sender, EventArgs e)
		{
			SetDocument( 0, 0, false );
		}

        private void btnPreviousDocument_Click(object sender, EventArgs e)
        {
			PreviousDocument();
        }

		private void PreviousDocument()
		{
			SetDocument( m_DocumentIndex -1, 0, false );
		}

		private void btnNextDocument_Click(object sender, EventArgs e)
        {
			NextDocument();
        }

		private void NextDocument()
		{
			SaveIndexValue();
			SetDocument( m_DocumentIndex + 1, 0, false);
		}

		private void btnLastDocument_Click(object sender, EventArgs e)
        {
			SaveIndexValue();
			SetDocument( m_Batch.DocumentCount - 1, 0, false);
        }

		private void btnFirstPage_Click(object sender, EventArgs e)
		{
			SetPage( 0, false );
		}

		private void btnPreviousPage_Click(object sender, EventArgs e)
		{
			SetPage( m_PageIndex - 1, false );
		}

		private void btnNextPage_Click(object sender, EventArgs e)
		{
			SetPage( m_PageIndex + 1, false );
		}

		private void btnLastPage_Click(object sender, EventArgs e)
		{
			SetPage( CurrentDocument().PageCount - 1, false );
		}

		private void btnRotateLeft_Click(object sender, EventArgs e)
		{
			Rotate( System.Drawing.RotateFlipType.Rotate270FlipNone );
		}

		private void btnRotateRight_Click(object sender, EventArgs e)
		{
			Rotate( System.Drawing.RotateFlipType.Rotate90FlipNone );
		}

		private void btnRotate180_Click(object sender, EventArgs e)
		{
			Rotate( System.Drawing.RotateFlipType.Rotate180FlipNone );
		}

		/// <summary>
		/// Rotates the current page's file and reloads it, keeping the current selection; the
		/// page-count check skips documents with no pages.
		/// </summary>
		private void Rotate( RotateFlipType rotation )
		{
			CbEditDocument document = CurrentDocument();
			if( document.PageCount > m_PageIndex )
            {
				using( new WaitCursor( this ) )
                {
					document.Rotate( m_PageIndex, rotation );
					SetPage( m_PageIndex, imgPage.GetSelection() );
                }
            }
		}

        private void btnSwapFrontBack_Click(object sender, EventArgs e)
        {
			SwapFrontBack_Click();
        }

		/// <summary>
		/// Reopens the page with the last selection, after the swap, instead of the default.
		/// </summary>
		private void SwapFrontBack_Click()
		{
			CbEditDocument document = CurrentDocument();
			document.SwapFrontBack( m_PageIndex );
			SetPage( m_PageIndex, m_LastSelection );
		}

        /// <summary>
        /// A batch is never left empty: with one document left the request is ignored. After
        /// deleting, the same index shows the next document, or the previous one when the last was
        /// deleted; for example, deleting index 2 of 3 leaves 2 documents and moves to index 1.
        /// </summary>
        private void DeleteDocument_Click()
        {
            if( 1 == m_Batch.DocumentCount )
            {
                return;
            }
			if( DialogResult.Yes == SupraMessageBox.Show( DevExpress.LookAndFeel.UserLookAndFeel.Default, "Are you sure you want to delete this document?", Text ) )
            {
				m_Batch.DeleteDocument( m_DocumentIndex );
				txtDocumentCount.Text = m_Batch.DocumentCount.ToString();
				int documentIndex = ( m_DocumentIndex >= m_Batch.DocumentCount ) && ( 0 < m_DocumentIndex ) ? m_DocumentIndex - 1 : m_DocumentIndex;
				// Resetting to -1 makes SetDocument treat the target as a new document, so its
				// labels and page count are refreshed even when the index is unchanged.
				m_DocumentIndex = -1;
				SetDocument( documentIndex, 0, false );
			}
        }

		private void btnDeletePage_Click(object sender, EventArgs e)
		{
			DeletePage_Click();
		}

		/// <summary>
		/// Deleting the only page of a document becomes a document deletion, which is ignored when
		/// it is the batch's only document. Otherwise the same index is kept, or the previous page
		/// when the last was deleted.
		/// </summary>
		private void DeletePage_Click()
		{
			if( 1 == CurrentDocument().PageCount )
            {
				DeleteDocument_Click();
				return;
            }
			if( DialogResult.Yes == SupraMessageBox.Show( DevExpress.LookAndFeel.UserLookAndFeel.Default, MisaRo.Properties.Resources.DeletePageYesNo, Text ) )
			{
				CbEditDocument document = CurrentDocument();

                document.DeletePage( m_PageIndex );
				txtPageCount.Text = document.PageCount.ToString();
				SetPage( m_PageIndex >= document.PageCount && 0 < m_PageIndex ? m_PageIndex - 1 : m_PageIndex, false );
			}
		}
		
		private void btnUndo_Click(object sender, EventArgs e)
		{
			Undo_Click();
		}

		/// <summary>
		/// Undo first cancels a pending selection; only with none pending does it roll back the
		/// page's last edit. The rectangle returned by the document becomes the page's selection,
		/// and the last selection is emptied so sticky mode does not reapply it.
		/// </summary>
		private void Undo_Click()
		{
			if( ! ClearSelection() )
			{
				CbEditDocument document = CurrentDocument();
				if( document.PageCount > m_PageIndex )
				{
					Rectangle rectangle = document.Undo( m_PageIndex );
					
					m_LastSelection = new Rectangle();

					SetPage( m_PageIndex, rectangle );
				}
            }
		}

		/// <summary>
		/// Returns true only when a selection was pending and has been cleared, which lets Escape
		/// and Undo stop there; the undo button is then refreshed as RefreshUndo does with Apply
		/// disabled.
		/// </summary>
		private bool ClearSelection()
		{
            if( btnApply.Enabled )
            {
                imgPage.ClearSelection();
                btnApply.Enabled = false;
                SuperToolTip undoToolTip = new SuperToolTip();
				int undo = CurrentDocument().UndoLevel( m_PageIndex );
 				bool undoEnabled = ! ( 0 == undo );
				undoToolTip.Items.Add( 2 == undo ? MisaRo.Properties.Resources.UndoLastTip : MisaRo.Properties.Resources.RevertTip );
				btnUndo.Enabled = undoEnabled;
				btnUndo.SuperTip = undoToolTip;
				return true;
            }
			return false;
		}
		#endregion

        #region ImageCleaner Events
        
		/// <summary>
		/// A click on the image restores the fit-page zoom.
		/// </summary>
		private void OnClicked( object sender, EventArgs e )
        {
			SelectFit( barRadFitPage );
        }

        private void OnRightClicked( object sender, MisaRo.Controls.RightClickedEventArgs e )
        {
        	popupMenuRightClick.ShowPopup( e.Location );
        }

        private void OnFitReleased( object sender, EventArgs e )
        {
			SelectFit( null );
		}
		/// <summary>
		/// A colour with alpha 0, such as the transparent start value, is ignored; any other picked
		/// colour switches to the fixed-colour eraser with that colour.
		/// </summary>
		private void OnColorSelected( object sender, MisaRo.Controls.ColorChangedEventArgs e )
        {
			if( 0 != e.Color.A )
            {
                SelectEraseMode( barEraserColor );
				SetEraseColor( e.ColorMode, e.Color );
            }
		}

        private void mnuEraserColorWhite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			SelectEraseMode( barEraserColor );
			SetEraseColor( imgPage.ColorMode, Color.White );
        }

        private void mnuEraserColorBlack_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
			SelectEraseMode( barEraserColor );
			SetEraseColor( imgPage.ColorMode, Color.Black );
        }

		/// <summary>
		/// Toggles the eraser between white and black by brightness: a channel sum of 381 or less
		/// chooses white, so black (0) gives white and white (765) gives black.
		/// </summary>
		private void EraserBW_Click()
		{
			SelectEraseMode( barEraserColor );
			SetEraseColor( imgPage.ColorMode, 381 >= imgPage.EraseColor.R + imgPage.EraseColor.G + imgPage.EraseColor.B ? Color.White : Color.Black );
		}

		/// <summary>
		/// The colour is stored for the given mode only, so picking black on a black-and-white page
		/// leaves the colour-page eraser unchanged.
		/// </summary>
		private void SetEraseColor( BitmapExt.ColorMode colorMode, Color color )
		{
			if( colorMode == BitmapExt.ColorMode.BlackWhite )
            {
				m_BlankColorBw = color;
            }
			else
            {
				m_BlankColorColor = color;
            }
			ShowEraseColor( color );
        }

		private void ShowEraseColor( Color color )
		{
			EraserColorGlyph = ColorImage( color );
			EraseSelectedGlyph = ColorSmallImage( color );
			imgPage.EraseColor = color;
		}

        /// <summary>
        /// Write-only helper that sets the enabled and disabled glyph together, so the swatch shows
        /// whether or not the button is enabled.
        /// </summary>
        private Image EraserColorGlyph
        {
            set
            {
				barEraserColor.Glyph = barEraserColor.GlyphDisabled = value;
            }
        }

        private Image EraseSelectedGlyph
        {
            set
            {
				mnuRadEraseSelected.Glyph = value;
            }
        }

        private void OnColorChanged( object sender, MisaRo.Controls.ColorChangedEventArgs e )
        {
			ShowPickColor( e.Color );
        }

        private void ShowPickColor( Color color )
        {
            PickerColorGlyph = ColorImage( color );
        }

        /// <summary>
        /// Only the disabled glyph is set because the designer leaves barPickerColor disabled, so
        /// that glyph is the one shown.
        /// </summary>
        private Image PickerColorGlyph
        {
            set
            {
                barPickerColor.GlyphDisabled = value;
            }
        }

		/// <summary>
		/// Draws a 32x32 transparent glyph with a 20x20 swatch at (6,6); DrawRectangle covers one
		/// pixel more than its size, so the outline from (5,5) to (26,26) encloses the fill. The
		/// caller keeps the returned image.
		/// </summary>
		private Image ColorImage( Color color )
		{
			Image image = new Bitmap(32, 32, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			using( System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage( image ) )
			{
				System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush( color );
				graphics.FillRectangle( brush, 6, 6, 20, 20 );
				brush.Dispose();

				System.Drawing.Pen pen = new System.Drawing.Pen( System.Drawing.Color.FromArgb( 255, 0, 130, 227 ) );
				graphics.DrawRectangle( pen, 5, 5, 21, 21 );
				pen.Dispose();
			}

            return image;
        }

        /// <summary>
        /// The 16x16 version of ColorImage, with a 10x10 swatch at (3,3) and its outline from (2,2)
        /// to (13,13).
        /// </summary>
        private Image ColorSmallImage( Color color )
        {
            Image image = new Bitmap(16, 16, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using( System.Drawing.Graphics graphics = System.Drawing.Graphics.FromImage( image ) )
            {
                System.Drawing.SolidBrush brush = new System.Drawing.SolidBrush( color );
                graphics.FillRectangle( brush, 3, 3, 10, 10 );
                brush.Dispose();

                System.Drawing.Pen pen = new System.Drawing.Pen( System.Drawing.Color.FromArgb( 255, 0, 130, 227 ) );
                graphics.DrawRectangle( pen, 2, 2, 11, 11 );
                pen.Dispose();
            }

            return image;
        }

		/// <summary>
		/// Maps a scale to the 0-100 slider: 0.1..1.0 fills 0..50 and 1.0..4.0 fills 50..100.
		/// Examples: 1.0 gives 50, 4.0 gives (4 + 2) * 50 / 3 = 100, 0.1 gives 0. Zoom applies the
		/// inverse mapping.
		/// </summary>
		private void OnScaleChanged( object sender, MisaRo.Controls.ScaleChangedEventArgs e )
		{
			if( 1.0F < e.Scale )
            {
				barSliderZoom.EditValue = ( e.Scale + 2.0F ) * 50.0F / 3.0F;
            }
			else
            {
				barSliderZoom.EditValue = ( e.Scale - 0.1F ) * 500.0F / 9.0F;
            }
			ShowScale( e.Scale );
		}

        /// <summary>
        /// Every change records the rectangle for sticky mode, but the chosen action runs only when
        /// e.Moved is false. Apply is disabled before the action so the undo state later computed
        /// for the reloaded page does not treat the rectangle as pending.
        /// </summary>
        private void OnSelectionChanged( object sender, MisaRo.Controls.SelectionChangedEventArgs e )
        {
			m_LastSelection = e.Rectangle;

            if( ! e.Moved )
            {
                btnApply.Enabled = false;

				using( new WaitCursor( this ) )
                {
					switch( e.ToolType )
					{
						case SelectionChangedEventArgs.Tool.Crop:
                            Crop( e.Rectangle );
							break;
						case SelectionChangedEventArgs.Tool.BlankOutside:
                            Blank( e.Rectangle, false );
							break;
						case SelectionChangedEventArgs.Tool.BlankInside:
                            Blank( e.Rectangle, true );
							break;
					}
				}
			}
		}

        /// <summary>
        /// The slider's EditValue is unboxed as int; any exception from that or from the zoom is
        /// caught and ignored.
        /// </summary>
        private void barSldZoom_EditValueChanged(object sender, EventArgs e)
        {
            DevExpress.XtraEditors.ZoomTrackBarControl zoomTrackBar = sender as DevExpress.XtraEditors.ZoomTrackBarControl;
            if( null != zoomTrackBar )
            {
                try
                {
					Zoom( (int)zoomTrackBar.EditValue );
                }
                catch( System.Exception )
                {
                }
            }
        }
        #endregion

        #region Image Manipulations 

		private void btnCrop_Click(object sender, EventArgs e)
		{
            Crop( imgPage.GetSelection() );
		}

        /// <summary>
        /// Empty selections are ignored. After cropping, the page reopens with no selection and
        /// Crop stays the checked action.
        /// </summary>
        private void Crop( Rectangle selection )
        {
			if( 0 != selection.Width && 0 != selection.Height )
            {
				CbEditDocument document = CurrentDocument();
                if( document.PageCount > m_PageIndex )
                {
                    document.Crop( m_PageIndex, selection );
					SelectAction( barRadCrop );
                    SetPage( m_PageIndex, new Rectangle() );
                }
            }
        }

		private void btnEraseInside_Click(object sender, EventArgs e)
		{
            Blank( imgPage.GetSelection(), true );		
		}

		private void btnEraseOutside_Click(object sender, EventArgs e)
		{
            Blank( imgPage.GetSelection(), false );		
		}

        /// <summary>
        /// Empty selections are ignored. The fill colour depends on the page's colour mode, and the
        /// action used becomes the checked one.
        /// </summary>
        private void Blank( Rectangle selection, bool inside )
        {
			if( 0 != selection.Width && 0 != selection.Height )
            {
				CbEditDocument document = CurrentDocument();
				if( document.PageCount > m_PageIndex )
				{
					document.BlankSelection( m_PageIndex, selection, inside, imgPage.ColorMode == BitmapExt.ColorMode.BlackWhite ? m_BlankColorBw : m_BlankColorColor );
					SelectAction( inside ? barRadEraseInside : barRadEraseOutside );
					// The page is reloaded from its file after blanking, which clears the selection,
					// so Apply is disabled before the undo state is refreshed.
					imgPage.ReloadImage( CurrentDocument().GetPageFileName( m_PageIndex + 1 ) );
					btnApply.Enabled = false;
					RefreshUndo();
				}
			}
        }
        #endregion

        #region Zoom

        private void barScale010_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 0.1F );
		}

		private void barScale025_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 0.25F );
		}

		private void barScale050_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 0.5F );
		}

		private void barScale075_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 0.75F );
		}

		private void barScale100_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 1.0F );
		}

		private void barScale120_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 1.2F );
		}

		private void barScale150_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 1.5F );
		}

		private void barScale200_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 2.0F );
		}

		private void barScale250_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 2.5F );
		}

		private void barScale300_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 3.0F );
		}

		private void barScale400_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetScale( 4.0F );
		}

		/// <summary>
		/// Goes through OnScaleChanged so the slider value and caption update, then feeds the
		/// slider value back through Zoom to set the image scale; any failure there is ignored.
		/// </summary>
		private void SetScale( float scale )
		{
			OnScaleChanged( this, new MisaRo.Controls.ScaleChangedEventArgs( scale ) );
            try
            {
				Zoom( (float)barSliderZoom.EditValue );
			}
			catch( System.Exception )
			{
			}
		}

		/// <summary>
		/// Inverse of the mapping in OnScaleChanged: values above 50 give value * 3 / 50 - 2, so
		/// 100 gives 4.0; otherwise value * 9 / 500 + 0.1, so 50 gives 1.0 and 0 gives 0.1.
		/// </summary>
		private void Zoom( float value )
		{
			float scale;
            if( ( 50.0F < value ) )
			{
				scale = ( value ) * 3.0F / 50.0F - 2.0F;
			}
			else
			{
				scale = ( value ) * 9.0F / 500.0F + 0.1F;
            }

			imgPage.ZoomScale = scale;
			ShowScale( scale );
		}

		/// <summary>
		/// Rounds to whole percent, so 0.755 shows 76%; the 1:1 button is checked exactly when the
		/// rounded value is 100.
		/// </summary>
		private void ShowScale( float scale )
		{
            int percent = (int)( ( scale ) * 100.0F + 0.5F );
            barMenuScale.Caption = string.Format( " {0}% ", percent );
            barRadScale100.Checked = 100 == percent;
		}
		#endregion 

        #region Zoom on Rectangle
		
		private void barRadCrop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SelectAction( barRadCrop );
		}

		private void barRadEraseInside_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SelectAction( barRadEraseInside );
		}

		private void barRadEraseOutside_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SelectAction( barRadEraseOutside );
		}

		/// <summary>
		/// Makes the given action the only checked one and passes its Tag (0 crop, 1 erase inside,
		/// 2 erase outside) to the image control; Apply_Click later casts that same value to
		/// SelectionChangedEventArgs.Tool.
		/// </summary>
		private void SelectAction( BarCheckItem selected)
		{
			foreach( BarCheckItem action in new BarCheckItem[]{ barRadCrop, barRadEraseInside, barRadEraseOutside } )
			{
				if( action != selected )
				{
					action.Checked = false;
				}
			}
			if( null != selected )
			{
				selected.Checked = true;
				imgPage.ActionIndex = Convert.ToInt32( selected.Tag );
			}
		}
		#endregion

		#region Sticky Mode

        private void Sticky_Click()
        {
            barChkSticky.Checked = ! barChkSticky.Checked;
        }

		private void btnApply_Click(object sender, EventArgs e)
		{
			Apply_Click();
		}

		/// <summary>
		/// Replays the current selection as a finished (not moved) selection event, so the checked
		/// action runs just as if the user had released the mouse.
		/// </summary>
		private void Apply_Click()
		{
			Rectangle rectangle = imgPage.GetSelection();
			if( 0 < imgPage.GetSelection().Width )
			{
				if( 0 < imgPage.GetSelection().Height )
				{
					SelectionChangedEventArgs selectionChangedEventArgs = new SelectionChangedEventArgs( rectangle, (MisaRo.Controls.SelectionChangedEventArgs.Tool)imgPage.ActionIndex, false );
					OnSelectionChanged( null, selectionChangedEventArgs );
				}
			}
		}

		private void barSelectDefault_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
		{
			SetPage( m_PageIndex, m_DefaultSelection );
		}

		/// <summary>
		/// The right-click menu keeps no state of its own; before each display its check marks are
		/// copied from the matching status-bar items, and the select submenu is hidden when the
		/// bar's Select menu is.
		/// </summary>
		private void popupMenuRightClick_BeforePopup( object sender, System.ComponentModel.CancelEventArgs e )
		{
			 mnuChkSticky.Checked = barChkSticky.Checked;

			mnuRadZoomOnRectangle.Checked = barRadZoomOnRectangle.Checked;
            mnuRadPan.Checked = barRadPan.Checked;
            mnuRadSelect.Checked = barRadSelect.Checked;
            mnuRadPickColor.Checked = barRadPickColor.Checked;

			mnuRadEraseSelected.Checked = barEraserColor.Down;
            mnuRadEraseAuto.Checked = barRadEraseAuto.Checked;

            mnuRadCrop.Checked = barRadCrop.Checked;
            mnuRadEraseInside.Checked = barRadEraseInside.Checked;
            mnuRadEraseOutside.Checked = barRadEraseOutside.Checked;

			mnuRadFitPage.Checked = barRadFitPage.Checked;
			mnuRadFitHorizontal.Checked = barRadFitHorizontal.Checked;
            mnuRadFitVertical.Checked = barRadFitVertical.Checked;
            mnuRadScale100.Checked = barRadScale100.Checked;

            if( BarItemVisibility.Never == barMenuSelect.Visibility )
            {
                barSubMenuSelect.Visibility = BarItemVisibility.Never;
            }
		}

        private void mnuChkSticky_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Sticky_Click();
        }

        private void mnuRadZoomOnRectangle_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Zoom_Click();
        }

        private void mnuRadPan_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Pan_Click();
        }

        private void mnuRadSelect_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Select_Click();
        }

        private void mnuRadPickColor_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            PickColor_Click();
        }

        private void mnuRadEraseSelected_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectEraseMode( barEraserColor );
        }

        private void mnuRadEraseAuto_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectEraseMode( barRadEraseAuto );
        }
        
        private void mnuRadCrop_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectAction( barRadCrop );
        }

        private void mnuRadEraseInside_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectAction( barRadEraseInside );
        }

        private void mnuRadEraseOutside_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SelectAction( barRadEraseOutside );
        }
        
        private void mnuRadFitPage_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FitPage_Click();
        }

        private void mnuRadFitHorizontal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FitHorizontal_Click();
        }

        private void mnuRadFitVertical_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            FitVertical_Click();
        }

        private void mnuRadScale100_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            Scale100_Click();
        }

        private void mnuScale400_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 4.0F );
        }

        private void mnuScale300_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 3.0F );
        }

        private void mnuScale250_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 2.5F );
        }

        private void mnuScale200_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 2.0F );
        }

        private void mnuScale150_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 1.5F );
        }

        private void mnuScale120_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 1.2F );
        }

        private void mnuScale100_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 1.0F );
        }

        private void mnuScale075_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 0.75F );
        }

        private void mnuScale050_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 0.5F );
        }

        private void mnuScale025_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 0.25F );
        }

        private void mnuScale010_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetScale( 0.1F );
        }


        private void mnuSelectDefault_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SetPage( m_PageIndex, m_DefaultSelection );
        }
		#endregion

        private void splitVertical_Panel2_Resize(object sender, EventArgs e)
        {
			ResizePreview();
        }

        private void grpIndex_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        
        }

		/// <summary>
		/// Disposes the designer components container, which holds the timer, bar manager, popup
		/// menus and tooltip controller.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Designer layout. Some values here are read by the code above: the Tag strings that
		/// SelectTool, SelectFit and SelectAction convert to numbers, the slider Maximum of 100
		/// that the zoom mapping assumes, and AcceptButton set to Export.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ImageEditorDialog ) );
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem12 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem13 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem14 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip15 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem15 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip16 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem16 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip17 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem17 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip18 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipItem toolTipItem18 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip19 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem19 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip20 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem20 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip21 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem21 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip22 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem22 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip23 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem23 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip24 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem24 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip25 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem25 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip26 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem26 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip27 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem27 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip28 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem28 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip29 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem29 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip30 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem30 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip31 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem31 = new DevExpress.Utils.ToolTipItem();
			DevExpress.Utils.SuperToolTip superToolTip32 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem32 = new DevExpress.Utils.ToolTipItem();
			this.splitVertical = new DevExpress.XtraEditors.SplitContainerControl();
			this.panelImage = new DevExpress.XtraEditors.PanelControl();
			this.imgPage = new MisaRo.Controls.ImageCleaner();
			this.imgPreview = new DevExpress.XtraEditors.PictureEdit();
			this.lblPageNumber = new DevExpress.XtraEditors.LabelControl();
			this.txtPageCount = new DevExpress.XtraEditors.LabelControl();
			this.grpDocument = new DevExpress.XtraEditors.GroupControl();
			this.lblDocumentNumber = new DevExpress.XtraEditors.LabelControl();
			this.txtDocumentCount = new DevExpress.XtraEditors.LabelControl();
			this.btnLastDocument = new DevExpress.XtraEditors.SimpleButton();
			this.txtDocumentNumber = new DevExpress.XtraEditors.LabelControl();
			this.btnNextDocument = new DevExpress.XtraEditors.SimpleButton();
			this.btnPreviousDocument = new DevExpress.XtraEditors.SimpleButton();
			this.btnFirstDocument = new DevExpress.XtraEditors.SimpleButton();
			this.txtPageNumber = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.btnApply = new DevExpress.XtraEditors.SimpleButton();
			this.btnSwapFrontBack = new DevExpress.XtraEditors.SimpleButton();
			this.btnDeletePage = new DevExpress.XtraEditors.SimpleButton();
			this.btnUndo = new DevExpress.XtraEditors.SimpleButton();
			this.btnEraseOutside = new DevExpress.XtraEditors.SimpleButton();
			this.btnEraseInside = new DevExpress.XtraEditors.SimpleButton();
			this.btnCrop = new DevExpress.XtraEditors.SimpleButton();
			this.grpIndex = new DevExpress.XtraEditors.GroupControl();
			this.btnNextIndex = new DevExpress.XtraEditors.SimpleButton();
			this.btnPreviousIndex = new DevExpress.XtraEditors.SimpleButton();
			this.timerStart = new System.Windows.Forms.Timer( this.components );
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.btnExport = new DevExpress.XtraEditors.SimpleButton();
			this.grpRotate = new DevExpress.XtraEditors.GroupControl();
			this.btnRotate180 = new DevExpress.XtraEditors.SimpleButton();
			this.btnRotateRight = new DevExpress.XtraEditors.SimpleButton();
			this.btnRotateLeft = new DevExpress.XtraEditors.SimpleButton();
			this.grpPage = new DevExpress.XtraEditors.GroupControl();
			this.btnLastPage = new DevExpress.XtraEditors.SimpleButton();
			this.btnNextPage = new DevExpress.XtraEditors.SimpleButton();
			this.btnPreviousPage = new DevExpress.XtraEditors.SimpleButton();
			this.btnFirstPage = new DevExpress.XtraEditors.SimpleButton();
			this.barManager = new DevExpress.XtraBars.BarManager( this.components );
			this.bar3 = new DevExpress.XtraBars.Bar();
			this.barChkSticky = new DevExpress.XtraBars.BarCheckItem();
			this.barRadZoomOnRectangle = new DevExpress.XtraBars.BarCheckItem();
			this.barRadPan = new DevExpress.XtraBars.BarCheckItem();
			this.barRadSelect = new DevExpress.XtraBars.BarCheckItem();
			this.barRadEraser = new DevExpress.XtraBars.BarCheckItem();
			this.barRadPickColor = new DevExpress.XtraBars.BarCheckItem();
			this.barPickerColor = new DevExpress.XtraBars.BarCheckItem();
			this.barEraserColor = new MisaRo.Controls.BarCheckAndDropDownButton();
			this.popupMenuEraserColor = new DevExpress.XtraBars.PopupMenu( this.components );
			this.mnuEraserColorWhite = new DevExpress.XtraBars.BarButtonItem();
			this.mnuEraserColorBlack = new DevExpress.XtraBars.BarButtonItem();
			this.barRadEraseAuto = new DevExpress.XtraBars.BarCheckItem();
			this.barRadCrop = new DevExpress.XtraBars.BarCheckItem();
			this.barRadEraseInside = new DevExpress.XtraBars.BarCheckItem();
			this.barRadEraseOutside = new DevExpress.XtraBars.BarCheckItem();
			this.barRadFitPage = new DevExpress.XtraBars.BarCheckItem();
			this.barRadFitHorizontal = new DevExpress.XtraBars.BarCheckItem();
			this.barRadFitVertical = new DevExpress.XtraBars.BarCheckItem();
			this.barRadScale100 = new DevExpress.XtraBars.BarCheckItem();
			this.barSliderZoom = new DevExpress.XtraBars.BarEditItem();
			this.barSldZoom = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
			this.barMenuScale = new DevExpress.XtraBars.BarSubItem();
			this.barScale400 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale300 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale250 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale200 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale150 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale120 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale100 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale075 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale050 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale025 = new DevExpress.XtraBars.BarButtonItem();
			this.barScale010 = new DevExpress.XtraBars.BarButtonItem();
			this.barMenuSelect = new DevExpress.XtraBars.BarSubItem();
			this.barSelectDefault = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
			this.mnuChkSticky = new DevExpress.XtraBars.BarCheckItem();
			this.barSubMenuTools = new DevExpress.XtraBars.BarSubItem();
			this.mnuRadZoomOnRectangle = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadPan = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadSelect = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadPickColor = new DevExpress.XtraBars.BarCheckItem();
			this.barSubMenuColorMode = new DevExpress.XtraBars.BarSubItem();
			this.mnuRadEraseSelected = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadEraseAuto = new DevExpress.XtraBars.BarCheckItem();
			this.barSubMenuSelection = new DevExpress.XtraBars.BarSubItem();
			this.mnuRadCrop = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadEraseInside = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadEraseOutside = new DevExpress.XtraBars.BarCheckItem();
			this.barSubMenuZoomScale = new DevExpress.XtraBars.BarSubItem();
			this.mnuRadFitPage = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadFitHorizontal = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadFitVertical = new DevExpress.XtraBars.BarCheckItem();
			this.mnuRadScale100 = new DevExpress.XtraBars.BarCheckItem();
			this.barSubMenuScale = new DevExpress.XtraBars.BarSubItem();
			this.mnuScale400 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale300 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale250 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale200 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale150 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale120 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale100 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale075 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale050 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale025 = new DevExpress.XtraBars.BarButtonItem();
			this.mnuScale010 = new DevExpress.XtraBars.BarButtonItem();
			this.barSubMenuSelect = new DevExpress.XtraBars.BarSubItem();
			this.mnuSelectDefault = new DevExpress.XtraBars.BarButtonItem();
			this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
			this.toolTipController = new DevExpress.Utils.ToolTipController( this.components );
			this.popupMenuRightClick = new DevExpress.XtraBars.PopupMenu( this.components );
			( (System.ComponentModel.ISupportInitialize)( this.splitVertical ) ).BeginInit();
			this.splitVertical.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.panelImage ) ).BeginInit();
			this.panelImage.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.imgPreview.Properties ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.grpDocument ) ).BeginInit();
			this.grpDocument.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.groupControl2 ) ).BeginInit();
			this.groupControl2.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.grpIndex ) ).BeginInit();
			this.grpIndex.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.groupControl3 ) ).BeginInit();
			this.groupControl3.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.grpRotate ) ).BeginInit();
			this.grpRotate.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.grpPage ) ).BeginInit();
			this.grpPage.SuspendLayout();
			( (System.ComponentModel.ISupportInitialize)( this.barManager ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.popupMenuEraserColor ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.barSldZoom ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.repositoryItemComboBox1 ) ).BeginInit();
			( (System.ComponentModel.ISupportInitialize)( this.popupMenuRightClick ) ).BeginInit();
			this.SuspendLayout();
			// 
			// splitVertical
			// 
			resources.ApplyResources( this.splitVertical, "splitVertical" );
			this.splitVertical.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.None;
			this.splitVertical.Name = "splitVertical";
			this.splitVertical.Panel1.Controls.Add( this.panelImage );
			resources.ApplyResources( this.splitVertical.Panel1, "splitVertical.Panel1" );
			this.splitVertical.Panel2.Controls.Add( this.imgPreview );
			resources.ApplyResources( this.splitVertical.Panel2, "splitVertical.Panel2" );
			this.splitVertical.Panel2.Resize += new System.EventHandler( this.splitVertical_Panel2_Resize );
			this.splitVertical.SplitterPosition = 630;
			// 
			// panelImage
			// 
			this.panelImage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.panelImage.Controls.Add( this.imgPage );
			resources.ApplyResources( this.panelImage, "panelImage" );
			this.panelImage.Name = "panelImage";
			// 
			// imgPage
			// 
			this.imgPage.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources( this.imgPage, "imgPage" );
			this.imgPage.Name = "imgPage";
			this.imgPage.TabStop = false;
			// 
			// imgPreview
			// 
			resources.ApplyResources( this.imgPreview, "imgPreview" );
			this.imgPreview.Name = "imgPreview";
			this.imgPreview.Properties.AllowFocused = false;
			this.imgPreview.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.imgPreview.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
			// 
			// lblPageNumber
			// 
			this.lblPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblPageNumber.Appearance.Options.UseForeColor = true;
			resources.ApplyResources( this.lblPageNumber, "lblPageNumber" );
			this.lblPageNumber.Name = "lblPageNumber";
			// 
			// txtPageCount
			// 
			this.txtPageCount.Appearance.ForeColor = System.Drawing.Color.White;
			this.txtPageCount.Appearance.Options.UseForeColor = true;
			resources.ApplyResources( this.txtPageCount, "txtPageCount" );
			this.txtPageCount.Name = "txtPageCount";
			// 
			// grpDocument
			// 
			this.grpDocument.Controls.Add( this.lblDocumentNumber );
			this.grpDocument.Controls.Add( this.txtDocumentCount );
			this.grpDocument.Controls.Add( this.btnLastDocument );
			this.grpDocument.Controls.Add( this.txtDocumentNumber );
			this.grpDocument.Controls.Add( this.btnNextDocument );
			this.grpDocument.Controls.Add( this.btnPreviousDocument );
			this.grpDocument.Controls.Add( this.btnFirstDocument );
			resources.ApplyResources( this.grpDocument, "grpDocument" );
			this.grpDocument.Name = "grpDocument";
			// 
			// lblDocumentNumber
			// 
			this.lblDocumentNumber.Appearance.ForeColor = System.Drawing.Color.White;
			this.lblDocumentNumber.Appearance.Options.UseForeColor = true;
			resources.ApplyResources( this.lblDocumentNumber, "lblDocumentNumber" );
			this.lblDocumentNumber.Name = "lblDocumentNumber";
			// 
			// txtDocumentCount
			// 
			this.txtDocumentCount.Appearance.ForeColor = System.Drawing.Color.White;
			this.txtDocumentCount.Appearance.Options.UseForeColor = true;
			resources.ApplyResources( this.txtDocumentCount, "txtDocumentCount" );
			this.txtDocumentCount.Name = "txtDocumentCount";
			// 
			// btnLastDocument
			// 
			this.btnLastDocument.AllowFocus = false;
			this.btnLastDocument.Appearance.Options.UseTextOptions = true;
			this.btnLastDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnLastDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Last_32;
			this.btnLastDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources( this.btnLastDocument, "btnLastDocument" );
			this.btnLastDocument.Name = "btnLastDocument";
			resources.ApplyResources( toolTipItem1, "toolTipItem1" );
			superToolTip1.Items.Add( toolTipItem1 );
			this.btnLastDocument.SuperTip = superToolTip1;
			this.btnLastDocument.Click += new System.EventHandler( this.btnLastDocument_Click );
			// 
			// txtDocumentNumber
			// 
			this.txtDocumentNumber.Appearance.ForeColor = System.Drawing.Color.White;
			this.txtDocumentNumber.Appearance.Options.UseForeColor = true;
			this.txtDocumentNumber.Appearance.Options.UseTextOptions = true;
			this.txtDocumentNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources( this.txtDocumentNumber, "txtDocumentNumber" );
			this.txtDocumentNumber.Name = "txtDocumentNumber";
			// 
			// btnNextDocument
			// 
			this.btnNextDocument.AllowFocus = false;
			this.btnNextDocument.Appearance.Options.UseTextOptions = true;
			this.btnNextDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnNextDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Next_32;
			this.btnNextDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources( this.btnNextDocument, "btnNextDocument" );
			this.btnNextDocument.Name = "btnNextDocument";
			resources.ApplyResources( toolTipItem2, "toolTipItem2" );
			superToolTip2.Items.Add( toolTipItem2 );
			this.btnNextDocument.SuperTip = superToolTip2;
			this.btnNextDocument.Click += new System.EventHandler( this.btnNextDocument_Click );
			// 
			// btnPreviousDocument
			// 
			this.btnPreviousDocument.AllowFocus = false;
			this.btnPreviousDocument.Appearance.Options.UseTextOptions = true;
			this.btnPreviousDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnPreviousDocument.Image = MisaRo.Properties.Resources.ImgEdtr_Previous_32;
			this.btnPreviousDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources( this.btnPreviousDocument, "btnPreviousDocument" );
			this.btnPreviousDocument.Name = "btnPreviousDocument";
			resources.ApplyResources( toolTipItem3, "toolTipItem3" );
			superToolTip3.Items.Add( toolTipItem3 );
			this.btnPreviousDocument.SuperTip = superToolTip3;
			this.btnPreviousDocument.Click += new System.EventHandler( this.btnPreviousDocument_Click );
			// 
			// btnFirstDocument
			// 
			this.btnFirstDocument.AllowFocus = false;
			this.btnFirstDocument.Appearance.Options.UseTextOptions = true;
			this.btnFirstDocument.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnFirstDocument.Image = MisaRo.Properties.Resources.ImgEdtr_First_32;
			this.btnFirstDocument.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources( this.btnFirstDocument, "btnFirstDocument" );
			this.btnFirstDocument.Name = "btnFirstDocument";
			resources.ApplyResources( toolTipItem4, "toolTipItem4" );
			superToolTip4.Items.Add( toolTipItem4 );
			this.btnFirstDocument.SuperTip = superToolTip4;
			this.btnFirstDocument.Click += new System.EventHandler( this.btnFirstDocument_Click );
			// 
			// txtPageNumber
			// 
			this.txtPageNumber.Appearance.ForeColor = System.Drawing.Color.White;
			this.txtPageNumber.Appearance.Options.UseForeColor = true;
			this.txtPageNumber.Appearance.Options.UseTextOptions = true;
			this.txtPageNumber.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources( this.txtPageNumber, "txtPageNumber" );
			this.txtPageNumber.Name = "txtPageNumber";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add( this.btnApply );
			this.groupControl2.Controls.Add( this.btnSwapFrontBack );
			this.groupControl2.Controls.Add( this.btnDeletePage );
			this.groupControl2.Controls.Add( this.btnUndo );
			this.groupControl2.Controls.Add( this.btnEraseOutside );
			this.groupControl2.Controls.Add( this.btnEraseInside );
			this.groupControl2.Controls.Add( this.btnCrop );
			resources.ApplyResources( this.groupControl2, "groupControl2" );
			this.groupControl2.Name = "groupControl2";
			// 
			// btnApply
			// 
			this.btnApply.AllowFocus = false;
			this.btnApply.Appearance.Options.UseTextOptions = true;
			this.btnApply.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnApply, "btnApply" );
			this.btnApply.Image = MisaRo.Properties.Resources.ImgEdtr_Apply_32;
			this.btnApply.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnApply.Name = "btnApply";
			resources.ApplyResources( toolTipItem5, "toolTipItem5" );
			superToolTip5.Items.Add( toolTipItem5 );
			this.btnApply.SuperTip = superToolTip5;
			this.btnApply.Click += new System.EventHandler( this.btnApply_Click );
			// 
			// btnSwapFrontBack
			// 
			this.btnSwapFrontBack.AllowFocus = false;
			this.btnSwapFrontBack.Appearance.Options.UseTextOptions = true;
			this.btnSwapFrontBack.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnSwapFrontBack, "btnSwapFrontBack" );
			this.btnSwapFrontBack.Image = MisaRo.Properties.Resources.ImgEdtr_SwapFB_32;
			this.btnSwapFrontBack.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnSwapFrontBack.Name = "btnSwapFrontBack";
			resources.ApplyResources( toolTipItem6, "toolTipItem6" );
			superToolTip6.Items.Add( toolTipItem6 );
			this.btnSwapFrontBack.SuperTip = superToolTip6;
			this.btnSwapFrontBack.Click += new System.EventHandler( this.btnSwapFrontBack_Click );
			// 
			// btnDeletePage
			// 
			this.btnDeletePage.AllowFocus = false;
			this.btnDeletePage.Appearance.Options.UseTextOptions = true;
			this.btnDeletePage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnDeletePage, "btnDeletePage" );
			this.btnDeletePage.Image = MisaRo.Properties.Resources.ImgEdtr_DeletePage_32;
			this.btnDeletePage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnDeletePage.Name = "btnDeletePage";
			resources.ApplyResources( toolTipItem7, "toolTipItem7" );
			superToolTip7.Items.Add( toolTipItem7 );
			this.btnDeletePage.SuperTip = superToolTip7;
			this.btnDeletePage.Click += new System.EventHandler( this.btnDeletePage_Click );
			// 
			// btnUndo
			// 
			this.btnUndo.AllowFocus = false;
			this.btnUndo.Appearance.Options.UseTextOptions = true;
			this.btnUndo.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnUndo, "btnUndo" );
			this.btnUndo.Image = MisaRo.Properties.Resources.Undo_32;
			this.btnUndo.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnUndo.Name = "btnUndo";
			resources.ApplyResources( toolTipItem8, "toolTipItem8" );
			superToolTip8.Items.Add( toolTipItem8 );
			this.btnUndo.SuperTip = superToolTip8;
			this.btnUndo.Click += new System.EventHandler( this.btnUndo_Click );
			// 
			// btnEraseOutside
			// 
			this.btnEraseOutside.AllowFocus = false;
			this.btnEraseOutside.Appearance.Options.UseTextOptions = true;
			this.btnEraseOutside.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnEraseOutside, "btnEraseOutside" );
			this.btnEraseOutside.Image = MisaRo.Properties.Resources.ImgEdtr_Erase_Outside_32;
			this.btnEraseOutside.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnEraseOutside.Name = "btnEraseOutside";
			this.btnEraseOutside.Click += new System.EventHandler( this.btnEraseOutside_Click );
			// 
			// btnEraseInside
			// 
			this.btnEraseInside.AllowFocus = false;
			this.btnEraseInside.Appearance.Options.UseTextOptions = true;
			this.btnEraseInside.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnEraseInside, "btnEraseInside" );
			this.btnEraseInside.Image = MisaRo.Properties.Resources.ImgEdtr_Erase_Inside_32;
			this.btnEraseInside.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnEraseInside.Name = "btnEraseInside";
			this.btnEraseInside.Click += new System.EventHandler( this.btnEraseInside_Click );
			// 
			// btnCrop
			// 
			this.btnCrop.AllowFocus = false;
			this.btnCrop.Appearance.Options.UseTextOptions = true;
			this.btnCrop.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnCrop, "btnCrop" );
			this.btnCrop.Image = MisaRo.Properties.Resources.ImgEdtr_Crop_32;
			this.btnCrop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnCrop.Name = "btnCrop";
			this.btnCrop.Click += new System.EventHandler( this.btnCrop_Click );
			// 
			// grpIndex
			// 
			this.grpIndex.Controls.Add( this.btnNextIndex );
			this.grpIndex.Controls.Add( this.btnPreviousIndex );
			resources.ApplyResources( this.grpIndex, "grpIndex" );
			this.grpIndex.Name = "grpIndex";
			this.grpIndex.Paint += new System.Windows.Forms.PaintEventHandler( this.grpIndex_Paint );
			// 
			// btnNextIndex
			// 
			this.btnNextIndex.AllowFocus = false;
			this.btnNextIndex.Appearance.Options.UseTextOptions = true;
			this.btnNextIndex.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnNextIndex.Image = MisaRo.Properties.Resources.next_invalid_32;
			this.btnNextIndex.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources( this.btnNextIndex, "btnNextIndex" );
			this.btnNextIndex.Name = "btnNextIndex";
			resources.ApplyResources( toolTipItem9, "toolTipItem9" );
			superToolTip9.Items.Add( toolTipItem9 );
			this.btnNextIndex.SuperTip = superToolTip9;
			this.btnNextIndex.TabStop = false;
			this.btnNextIndex.Click += new System.EventHandler( this.btnNextIndex_Click );
			// 
			// btnPreviousIndex
			// 
			this.btnPreviousIndex.AllowFocus = false;
			this.btnPreviousIndex.Appearance.Options.UseTextOptions = true;
			this.btnPreviousIndex.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnPreviousIndex, "btnPreviousIndex" );
			this.btnPreviousIndex.Image = MisaRo.Properties.Resources.previous_corrected_32;
			this.btnPreviousIndex.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnPreviousIndex.Name = "btnPreviousIndex";
			resources.ApplyResources( toolTipItem10, "toolTipItem10" );
			superToolTip10.Items.Add( toolTipItem10 );
			this.btnPreviousIndex.SuperTip = superToolTip10;
			this.btnPreviousIndex.TabStop = false;
			this.btnPreviousIndex.Click += new System.EventHandler( this.btnPreviousIndex_Click );
			// 
			// timerStart
			// 
			this.timerStart.Tick += new System.EventHandler( this.timerStart_Tick );
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add( this.btnExport );
			resources.ApplyResources( this.groupControl3, "groupControl3" );
			this.groupControl3.Name = "groupControl3";
			// 
			// btnExport
			// 
			this.btnExport.AllowFocus = false;
			this.btnExport.Appearance.Options.UseTextOptions = true;
			this.btnExport.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.btnExport.Image = MisaRo.Properties.Resources.ImgEdtr_Export_32;
			this.btnExport.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			resources.ApplyResources( this.btnExport, "btnExport" );
			this.btnExport.Name = "btnExport";
			resources.ApplyResources( toolTipItem11, "toolTipItem11" );
			superToolTip11.Items.Add( toolTipItem11 );
			this.btnExport.SuperTip = superToolTip11;
			this.btnExport.Click += new System.EventHandler( this.btnExport_Click );
			// 
			// grpRotate
			// 
			this.grpRotate.Controls.Add( this.btnRotate180 );
			this.grpRotate.Controls.Add( this.btnRotateRight );
			this.grpRotate.Controls.Add( this.btnRotateLeft );
			resources.ApplyResources( this.grpRotate, "grpRotate" );
			this.grpRotate.Name = "grpRotate";
			// 
			// btnRotate180
			// 
			this.btnRotate180.AllowFocus = false;
			this.btnRotate180.Appearance.Options.UseTextOptions = true;
			this.btnRotate180.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnRotate180, "btnRotate180" );
			this.btnRotate180.Image = MisaRo.Properties.Resources.ImgEdtr_Rotate180_16;
			this.btnRotate180.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			this.btnRotate180.Name = "btnRotate180";
			resources.ApplyResources( toolTipItem12, "toolTipItem12" );
			superToolTip12.Items.Add( toolTipItem12 );
			this.btnRotate180.SuperTip = superToolTip12;
			this.btnRotate180.Click += new System.EventHandler( this.btnRotate180_Click );
			// 
			// btnRotateRight
			// 
			this.btnRotateRight.AllowFocus = false;
			this.btnRotateRight.Appearance.Options.UseTextOptions = true;
			this.btnRotateRight.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnRotateRight, "btnRotateRight" );
			this.btnRotateRight.Image = MisaRo.Properties.Resources.ImgEdtr_Rotate90_16;
			this.btnRotateRight.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			this.btnRotateRight.Name = "btnRotateRight";
			resources.ApplyResources( toolTipItem13, "toolTipItem13" );
			superToolTip13.Items.Add( toolTipItem13 );
			this.btnRotateRight.SuperTip = superToolTip13;
			this.btnRotateRight.Click += new System.EventHandler( this.btnRotateRight_Click );
			// 
			// btnRotateLeft
			// 
			this.btnRotateLeft.AllowFocus = false;
			this.btnRotateLeft.Appearance.Options.UseTextOptions = true;
			this.btnRotateLeft.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnRotateLeft, "btnRotateLeft" );
			this.btnRotateLeft.Image = MisaRo.Properties.Resources.ImgEdtr_Rotate270_16;
			this.btnRotateLeft.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopLeft;
			this.btnRotateLeft.Name = "btnRotateLeft";
			resources.ApplyResources( toolTipItem14, "toolTipItem14" );
			superToolTip14.Items.Add( toolTipItem14 );
			this.btnRotateLeft.SuperTip = superToolTip14;
			this.btnRotateLeft.Click += new System.EventHandler( this.btnRotateLeft_Click );
			// 
			// grpPage
			// 
			this.grpPage.Controls.Add( this.lblPageNumber );
			this.grpPage.Controls.Add( this.txtPageCount );
			this.grpPage.Controls.Add( this.txtPageNumber );
			this.grpPage.Controls.Add( this.btnLastPage );
			this.grpPage.Controls.Add( this.btnNextPage );
			this.grpPage.Controls.Add( this.btnPreviousPage );
			this.grpPage.Controls.Add( this.btnFirstPage );
			resources.ApplyResources( this.grpPage, "grpPage" );
			this.grpPage.Name = "grpPage";
			// 
			// btnLastPage
			// 
			this.btnLastPage.AllowFocus = false;
			this.btnLastPage.Appearance.Options.UseTextOptions = true;
			this.btnLastPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnLastPage, "btnLastPage" );
			this.btnLastPage.Image = MisaRo.Properties.Resources.ImgEdtr_LastPage_32;
			this.btnLastPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnLastPage.Name = "btnLastPage";
			resources.ApplyResources( toolTipItem15, "toolTipItem15" );
			superToolTip15.Items.Add( toolTipItem15 );
			this.btnLastPage.SuperTip = superToolTip15;
			this.btnLastPage.Click += new System.EventHandler( this.btnLastPage_Click );
			// 
			// btnNextPage
			// 
			this.btnNextPage.AllowFocus = false;
			this.btnNextPage.Appearance.Options.UseTextOptions = true;
			this.btnNextPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnNextPage, "btnNextPage" );
			this.btnNextPage.Image = MisaRo.Properties.Resources.ImgEdtr_NextPage_32;
			this.btnNextPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnNextPage.Name = "btnNextPage";
			resources.ApplyResources( toolTipItem16, "toolTipItem16" );
			superToolTip16.Items.Add( toolTipItem16 );
			this.btnNextPage.SuperTip = superToolTip16;
			this.btnNextPage.Click += new System.EventHandler( this.btnNextPage_Click );
			// 
			// btnPreviousPage
			// 
			this.btnPreviousPage.AllowFocus = false;
			this.btnPreviousPage.Appearance.Options.UseTextOptions = true;
			this.btnPreviousPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnPreviousPage, "btnPreviousPage" );
			this.btnPreviousPage.Image = MisaRo.Properties.Resources.ImgEdtr_PreviousPage_32;
			this.btnPreviousPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnPreviousPage.Name = "btnPreviousPage";
			resources.ApplyResources( toolTipItem17, "toolTipItem17" );
			superToolTip17.Items.Add( toolTipItem17 );
			this.btnPreviousPage.SuperTip = superToolTip17;
			this.btnPreviousPage.Click += new System.EventHandler( this.btnPreviousPage_Click );
			// 
			// btnFirstPage
			// 
			this.btnFirstPage.AllowFocus = false;
			this.btnFirstPage.Appearance.Options.UseTextOptions = true;
			this.btnFirstPage.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources( this.btnFirstPage, "btnFirstPage" );
			this.btnFirstPage.Image = MisaRo.Properties.Resources.ImgEdtr_FirstPage_32;
			this.btnFirstPage.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnFirstPage.Name = "btnFirstPage";
			resources.ApplyResources( toolTipItem18, "toolTipItem18" );
			superToolTip18.Items.Add( toolTipItem18 );
			this.btnFirstPage.SuperTip = superToolTip18;
			this.btnFirstPage.Click += new System.EventHandler( this.btnFirstPage_Click );
			// 
			// barManager
			// 
			this.barManager.Bars.AddRange( new DevExpress.XtraBars.Bar[] { this.bar3 } );
			this.barManager.DockControls.Add( this.barDockControlTop );
			this.barManager.DockControls.Add( this.barDockControlBottom );
			this.barManager.DockControls.Add( this.barDockControlLeft );
			this.barManager.DockControls.Add( this.barDockControlRight );
			this.barManager.Form = this;
			this.barManager.Items.AddRange( new DevExpress.XtraBars.BarItem[] {
				this.barRadPickColor,
				this.barRadEraseAuto,
				this.barChkSticky,
				this.barRadSelect,
				this.barRadEraser,
				this.barRadZoomOnRectangle,
				this.barRadPan,
				this.barRadFitPage,
				this.barRadFitHorizontal,
				this.barRadFitVertical,
				this.barPickerColor,
				this.barSliderZoom,
				this.barMenuScale,
				this.barScale010,
				this.barScale025,
				this.barScale050,
				this.barScale075,
				this.barScale100,
				this.barScale120,
				this.barScale150,
				this.barScale200,
				this.barScale250,
				this.barScale300,
				this.barScale400,
				this.barRadCrop,
				this.barRadEraseInside,
				this.barRadEraseOutside,
				this.barRadScale100,
				this.barMenuSelect,
				this.barSelectDefault,
				this.barCheckItem1,
				this.mnuChkSticky,
				this.barSubMenuTools,
				this.mnuRadZoomOnRectangle,
				this.mnuRadPan,
				this.mnuRadSelect,
				this.mnuRadPickColor,
				this.barSubMenuColorMode,
				this.mnuRadEraseSelected,
				this.mnuRadEraseAuto,
				this.barSubMenuSelection,
				this.mnuRadCrop,
				this.mnuRadEraseInside,
				this.mnuRadEraseOutside,
				this.barSubMenuZoomScale,
				this.barSubMenuSelect,
				this.mnuRadFitPage,
				this.mnuSelectDefault,
				this.mnuRadFitHorizontal,
				this.mnuRadFitVertical,
				this.mnuRadScale100,
				this.barSubMenuScale,
				this.mnuScale400,
				this.mnuScale300,
				this.mnuScale250,
				this.mnuScale200,
				this.mnuScale150,
				this.mnuScale120,
				this.mnuScale100,
				this.mnuScale075,
				this.mnuScale050,
				this.mnuScale025,
				this.mnuScale010,
				this.barEraserColor,
				this.mnuEraserColorWhite,
				this.mnuEraserColorBlack} );
			this.barManager.MaxItemId = 83;
			this.barManager.RepositoryItems.AddRange( new DevExpress.XtraEditors.Repository.RepositoryItem[] {
				this.barSldZoom,
				this.repositoryItemComboBox1} );
			this.barManager.StatusBar = this.bar3;
			this.barManager.ToolTipController = this.toolTipController;
			// 
			// bar3
			// 
			this.bar3.BarName = "Status bar";
			this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
			this.bar3.DockCol = 0;
			this.bar3.DockRow = 0;
			this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
			this.bar3.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.barChkSticky, true ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadZoomOnRectangle, true ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadPan ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadSelect ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadEraser ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadPickColor ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barPickerColor, true ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barEraserColor ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadEraseAuto ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadCrop, true ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadEraseInside ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadEraseOutside ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadFitPage ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadFitHorizontal ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadFitVertical ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barRadScale100 ),
				new DevExpress.XtraBars.LinkPersistInfo( DevExpress.XtraBars.BarLinkUserDefines.Width, this.barSliderZoom, "", false, true, true, 64 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barMenuScale ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barMenuSelect, true )} );
			this.bar3.OptionsBar.AllowQuickCustomization = false;
			this.bar3.OptionsBar.DrawDragBorder = false;
			this.bar3.OptionsBar.UseWholeRow = true;
			resources.ApplyResources( this.bar3, "bar3" );
			// 
			// barChkSticky
			// 
			resources.ApplyResources( this.barChkSticky, "barChkSticky" );
			this.barChkSticky.Checked = true;
			this.barChkSticky.Glyph = MisaRo.Properties.Resources.ImgEdtr_Sticky_32;
			this.barChkSticky.Id = 6;
			this.barChkSticky.Name = "barChkSticky";
			resources.ApplyResources( toolTipTitleItem1, "toolTipTitleItem1" );
			toolTipItem19.LeftIndent = 6;
			resources.ApplyResources( toolTipItem19, "toolTipItem19" );
			superToolTip19.Items.Add( toolTipTitleItem1 );
			superToolTip19.Items.Add( toolTipItem19 );
			this.barChkSticky.SuperTip = superToolTip19;
			// 
			// barRadZoomOnRectangle
			// 
			resources.ApplyResources( this.barRadZoomOnRectangle, "barRadZoomOnRectangle" );
			this.barRadZoomOnRectangle.Glyph = MisaRo.Properties.Resources.Zoom_On_Rectangle_32;
			this.barRadZoomOnRectangle.Id = 11;
			this.barRadZoomOnRectangle.Name = "barRadZoomOnRectangle";
			resources.ApplyResources( toolTipTitleItem2, "toolTipTitleItem2" );
			toolTipItem20.LeftIndent = 6;
			resources.ApplyResources( toolTipItem20, "toolTipItem20" );
			superToolTip20.Items.Add( toolTipTitleItem2 );
			superToolTip20.Items.Add( toolTipItem20 );
			this.barRadZoomOnRectangle.SuperTip = superToolTip20;
			this.barRadZoomOnRectangle.Tag = "0";
			this.barRadZoomOnRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadZoomOnRectangle_ItemClick );
			// 
			// barRadPan
			// 
			resources.ApplyResources( this.barRadPan, "barRadPan" );
			this.barRadPan.Glyph = MisaRo.Properties.Resources.Pan_32;
			this.barRadPan.Id = 12;
			this.barRadPan.Name = "barRadPan";
			resources.ApplyResources( toolTipTitleItem3, "toolTipTitleItem3" );
			toolTipItem21.LeftIndent = 6;
			resources.ApplyResources( toolTipItem21, "toolTipItem21" );
			superToolTip21.Items.Add( toolTipTitleItem3 );
			superToolTip21.Items.Add( toolTipItem21 );
			this.barRadPan.SuperTip = superToolTip21;
			this.barRadPan.Tag = "2";
			this.barRadPan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadPan_ItemClick );
			// 
			// barRadSelect
			// 
			resources.ApplyResources( this.barRadSelect, "barRadSelect" );
			this.barRadSelect.Glyph = MisaRo.Properties.Resources.ImgEdtr_Select;
			this.barRadSelect.Id = 7;
			this.barRadSelect.Name = "barRadSelect";
			resources.ApplyResources( toolTipTitleItem4, "toolTipTitleItem4" );
			toolTipItem22.LeftIndent = 6;
			resources.ApplyResources( toolTipItem22, "toolTipItem22" );
			superToolTip22.Items.Add( toolTipTitleItem4 );
			superToolTip22.Items.Add( toolTipItem22 );
			this.barRadSelect.SuperTip = superToolTip22;
			this.barRadSelect.Tag = "3";
			this.barRadSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadSelect_ItemClick );
			// 
			// barRadEraser
			// 
			resources.ApplyResources( this.barRadEraser, "barRadEraser" );
			this.barRadEraser.Glyph = MisaRo.Properties.Resources.ImgEdtr_Eraser_32;
			this.barRadEraser.Id = 8;
			this.barRadEraser.Name = "barRadEraser";
			this.barRadEraser.Tag = "4";
			this.barRadEraser.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			this.barRadEraser.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadEraser_ItemClick );
			// 
			// barRadPickColor
			// 
			resources.ApplyResources( this.barRadPickColor, "barRadPickColor" );
			this.barRadPickColor.Glyph = MisaRo.Properties.Resources.ImgEdtr_ColorPicker_32;
			this.barRadPickColor.Id = 3;
			this.barRadPickColor.Name = "barRadPickColor";
			resources.ApplyResources( toolTipTitleItem5, "toolTipTitleItem5" );
			toolTipItem23.LeftIndent = 6;
			resources.ApplyResources( toolTipItem23, "toolTipItem23" );
			superToolTip23.Items.Add( toolTipTitleItem5 );
			superToolTip23.Items.Add( toolTipItem23 );
			this.barRadPickColor.SuperTip = superToolTip23;
			this.barRadPickColor.Tag = "5";
			this.barRadPickColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadPickColor_ItemClick );
			// 
			// barPickerColor
			// 
			resources.ApplyResources( this.barPickerColor, "barPickerColor" );
			this.barPickerColor.Enabled = false;
			this.barPickerColor.Glyph = MisaRo.Properties.Resources.ImgEdtr_SelectedColor;
			this.barPickerColor.GlyphDisabled = MisaRo.Properties.Resources.ImgEdtr_SelectedColor;
			this.barPickerColor.Id = 16;
			this.barPickerColor.Name = "barPickerColor";
			// 
			// barEraserColor
			// 
			this.barEraserColor.ActAsCheck = true;
			this.barEraserColor.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.Check;
			resources.ApplyResources( this.barEraserColor, "barEraserColor" );
			this.barEraserColor.DropDownControl = this.popupMenuEraserColor;
			this.barEraserColor.Glyph = MisaRo.Properties.Resources.ImgEdtr_SelectedColor;
			this.barEraserColor.Id = 80;
			this.barEraserColor.Name = "barEraserColor";
			resources.ApplyResources( toolTipTitleItem6, "toolTipTitleItem6" );
			toolTipItem24.LeftIndent = 6;
			resources.ApplyResources( toolTipItem24, "toolTipItem24" );
			superToolTip24.Items.Add( toolTipTitleItem6 );
			superToolTip24.Items.Add( toolTipItem24 );
			this.barEraserColor.SuperTip = superToolTip24;
			this.barEraserColor.Tag = "0";
			this.barEraserColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barEraserColor_ItemClick );
			// 
			// popupMenuEraserColor
			// 
			this.popupMenuEraserColor.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuEraserColorWhite ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuEraserColorBlack )} );
			this.popupMenuEraserColor.Manager = this.barManager;
			this.popupMenuEraserColor.Name = "popupMenuEraserColor";
			// 
			// mnuEraserColorWhite
			// 
			resources.ApplyResources( this.mnuEraserColorWhite, "mnuEraserColorWhite" );
			this.mnuEraserColorWhite.Glyph = MisaRo.Properties.Resources.Eraser_White_16;
			this.mnuEraserColorWhite.Id = 81;
			this.mnuEraserColorWhite.Name = "mnuEraserColorWhite";
			this.mnuEraserColorWhite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuEraserColorWhite_ItemClick );
			// 
			// mnuEraserColorBlack
			// 
			resources.ApplyResources( this.mnuEraserColorBlack, "mnuEraserColorBlack" );
			this.mnuEraserColorBlack.Glyph = MisaRo.Properties.Resources.Eraser_Black_16;
			this.mnuEraserColorBlack.Id = 82;
			this.mnuEraserColorBlack.Name = "mnuEraserColorBlack";
			this.mnuEraserColorBlack.ShortcutKeyDisplayString = "B";
			this.mnuEraserColorBlack.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuEraserColorBlack_ItemClick );
			// 
			// barRadEraseAuto
			// 
			resources.ApplyResources( this.barRadEraseAuto, "barRadEraseAuto" );
			this.barRadEraseAuto.Checked = true;
			this.barRadEraseAuto.Glyph = MisaRo.Properties.Resources.ImgEdtr_AutoColor32;
			this.barRadEraseAuto.Id = 5;
			this.barRadEraseAuto.Name = "barRadEraseAuto";
			resources.ApplyResources( toolTipTitleItem7, "toolTipTitleItem7" );
			toolTipItem25.LeftIndent = 6;
			resources.ApplyResources( toolTipItem25, "toolTipItem25" );
			superToolTip25.Items.Add( toolTipTitleItem7 );
			superToolTip25.Items.Add( toolTipItem25 );
			this.barRadEraseAuto.SuperTip = superToolTip25;
			this.barRadEraseAuto.Tag = "1";
			this.barRadEraseAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadEraseAuto_ItemClick );
			// 
			// barRadCrop
			// 
			resources.ApplyResources( this.barRadCrop, "barRadCrop" );
			this.barRadCrop.Glyph = MisaRo.Properties.Resources.ImgEdtr_Crop_32;
			this.barRadCrop.Id = 40;
			this.barRadCrop.Name = "barRadCrop";
			resources.ApplyResources( toolTipTitleItem8, "toolTipTitleItem8" );
			toolTipItem26.LeftIndent = 6;
			resources.ApplyResources( toolTipItem26, "toolTipItem26" );
			superToolTip26.Items.Add( toolTipTitleItem8 );
			superToolTip26.Items.Add( toolTipItem26 );
			this.barRadCrop.SuperTip = superToolTip26;
			this.barRadCrop.Tag = "0";
			this.barRadCrop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadCrop_ItemClick );
			// 
			// barRadEraseInside
			// 
			resources.ApplyResources( this.barRadEraseInside, "barRadEraseInside" );
			this.barRadEraseInside.Glyph = MisaRo.Properties.Resources.ImgEdtr_Erase_Inside_32;
			this.barRadEraseInside.Id = 41;
			this.barRadEraseInside.Name = "barRadEraseInside";
			resources.ApplyResources( toolTipTitleItem9, "toolTipTitleItem9" );
			toolTipItem27.LeftIndent = 6;
			resources.ApplyResources( toolTipItem27, "toolTipItem27" );
			superToolTip27.Items.Add( toolTipTitleItem9 );
			superToolTip27.Items.Add( toolTipItem27 );
			this.barRadEraseInside.SuperTip = superToolTip27;
			this.barRadEraseInside.Tag = "1";
			this.barRadEraseInside.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadEraseInside_ItemClick );
			// 
			// barRadEraseOutside
			// 
			resources.ApplyResources( this.barRadEraseOutside, "barRadEraseOutside" );
			this.barRadEraseOutside.Glyph = MisaRo.Properties.Resources.ImgEdtr_Erase_Outside_32;
			this.barRadEraseOutside.Id = 42;
			this.barRadEraseOutside.Name = "barRadEraseOutside";
			resources.ApplyResources( toolTipTitleItem10, "toolTipTitleItem10" );
			toolTipItem28.LeftIndent = 6;
			resources.ApplyResources( toolTipItem28, "toolTipItem28" );
			superToolTip28.Items.Add( toolTipTitleItem10 );
			superToolTip28.Items.Add( toolTipItem28 );
			this.barRadEraseOutside.SuperTip = superToolTip28;
			this.barRadEraseOutside.Tag = "2";
			this.barRadEraseOutside.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadEraseOutside_ItemClick );
			// 
			// barRadFitPage
			// 
			this.barRadFitPage.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
			resources.ApplyResources( this.barRadFitPage, "barRadFitPage" );
			this.barRadFitPage.Checked = true;
			this.barRadFitPage.Glyph = MisaRo.Properties.Resources.Fit_Page_32;
			this.barRadFitPage.Id = 13;
			this.barRadFitPage.Name = "barRadFitPage";
			resources.ApplyResources( toolTipTitleItem11, "toolTipTitleItem11" );
			toolTipItem29.LeftIndent = 6;
			resources.ApplyResources( toolTipItem29, "toolTipItem29" );
			superToolTip29.Items.Add( toolTipTitleItem11 );
			superToolTip29.Items.Add( toolTipItem29 );
			this.barRadFitPage.SuperTip = superToolTip29;
			this.barRadFitPage.Tag = "0";
			this.barRadFitPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadFitPage_ItemClick );
			// 
			// barRadFitHorizontal
			// 
			resources.ApplyResources( this.barRadFitHorizontal, "barRadFitHorizontal" );
			this.barRadFitHorizontal.Glyph = MisaRo.Properties.Resources.Fit_Horizontal_32;
			this.barRadFitHorizontal.Id = 14;
			this.barRadFitHorizontal.Name = "barRadFitHorizontal";
			resources.ApplyResources( toolTipTitleItem12, "toolTipTitleItem12" );
			toolTipItem30.LeftIndent = 6;
			resources.ApplyResources( toolTipItem30, "toolTipItem30" );
			superToolTip30.Items.Add( toolTipTitleItem12 );
			superToolTip30.Items.Add( toolTipItem30 );
			this.barRadFitHorizontal.SuperTip = superToolTip30;
			this.barRadFitHorizontal.Tag = "1";
			this.barRadFitHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadFitHorizontal_ItemClick );
			// 
			// barRadFitVertical
			// 
			resources.ApplyResources( this.barRadFitVertical, "barRadFitVertical" );
			this.barRadFitVertical.Glyph = MisaRo.Properties.Resources.Fit_Vertical_32;
			this.barRadFitVertical.Id = 15;
			this.barRadFitVertical.Name = "barRadFitVertical";
			resources.ApplyResources( toolTipTitleItem13, "toolTipTitleItem13" );
			toolTipItem31.LeftIndent = 6;
			resources.ApplyResources( toolTipItem31, "toolTipItem31" );
			superToolTip31.Items.Add( toolTipTitleItem13 );
			superToolTip31.Items.Add( toolTipItem31 );
			this.barRadFitVertical.SuperTip = superToolTip31;
			this.barRadFitVertical.Tag = "2";
			this.barRadFitVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadFitVertical_ItemClick );
			// 
			// barRadScale100
			// 
			resources.ApplyResources( this.barRadScale100, "barRadScale100" );
			this.barRadScale100.Glyph = MisaRo.Properties.Resources.ImgEdtr_Scale100;
			this.barRadScale100.Id = 43;
			this.barRadScale100.Name = "barRadScale100";
			resources.ApplyResources( toolTipTitleItem14, "toolTipTitleItem14" );
			toolTipItem32.LeftIndent = 6;
			resources.ApplyResources( toolTipItem32, "toolTipItem32" );
			superToolTip32.Items.Add( toolTipTitleItem14 );
			superToolTip32.Items.Add( toolTipItem32 );
			this.barRadScale100.SuperTip = superToolTip32;
			this.barRadScale100.Tag = "4";
			this.barRadScale100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barRadScale100_ItemClick );
			// 
			// barSliderZoom
			// 
			resources.ApplyResources( this.barSliderZoom, "barSliderZoom" );
			this.barSliderZoom.Edit = this.barSldZoom;
			this.barSliderZoom.Enabled = false;
			this.barSliderZoom.Id = 17;
			this.barSliderZoom.Name = "barSliderZoom";
			this.barSliderZoom.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
			// 
			// barSldZoom
			// 
			this.barSldZoom.AllowFocused = false;
			this.barSldZoom.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.barSldZoom.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Buffered;
			this.barSldZoom.Maximum = 100;
			this.barSldZoom.Name = "barSldZoom";
			this.barSldZoom.ScrollThumbStyle = DevExpress.XtraEditors.Repository.ScrollThumbStyle.ArrowDownRight;
			this.barSldZoom.EditValueChanged += new System.EventHandler( this.barSldZoom_EditValueChanged );
			// 
			// barMenuScale
			// 
			resources.ApplyResources( this.barMenuScale, "barMenuScale" );
			this.barMenuScale.Id = 20;
			this.barMenuScale.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale400 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale300 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale250 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale200 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale150 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale120 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale100 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale075 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale050 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale025 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barScale010 )} );
			this.barMenuScale.Name = "barMenuScale";
			// 
			// barScale400
			// 
			resources.ApplyResources( this.barScale400, "barScale400" );
			this.barScale400.Id = 27;
			this.barScale400.Name = "barScale400";
			this.barScale400.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale400_ItemClick );
			// 
			// barScale300
			// 
			resources.ApplyResources( this.barScale300, "barScale300" );
			this.barScale300.Id = 26;
			this.barScale300.Name = "barScale300";
			this.barScale300.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale300_ItemClick );
			// 
			// barScale250
			// 
			resources.ApplyResources( this.barScale250, "barScale250" );
			this.barScale250.Id = 25;
			this.barScale250.Name = "barScale250";
			this.barScale250.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale250_ItemClick );
			// 
			// barScale200
			// 
			resources.ApplyResources( this.barScale200, "barScale200" );
			this.barScale200.Id = 24;
			this.barScale200.Name = "barScale200";
			this.barScale200.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale200_ItemClick );
			// 
			// barScale150
			// 
			resources.ApplyResources( this.barScale150, "barScale150" );
			this.barScale150.Id = 23;
			this.barScale150.Name = "barScale150";
			this.barScale150.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale150_ItemClick );
			// 
			// barScale120
			// 
			resources.ApplyResources( this.barScale120, "barScale120" );
			this.barScale120.Id = 22;
			this.barScale120.Name = "barScale120";
			this.barScale120.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale120_ItemClick );
			// 
			// barScale100
			// 
			resources.ApplyResources( this.barScale100, "barScale100" );
			this.barScale100.Id = 21;
			this.barScale100.Name = "barScale100";
			this.barScale100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale100_ItemClick );
			// 
			// barScale075
			// 
			resources.ApplyResources( this.barScale075, "barScale075" );
			this.barScale075.Id = 31;
			this.barScale075.Name = "barScale075";
			this.barScale075.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale075_ItemClick );
			// 
			// barScale050
			// 
			resources.ApplyResources( this.barScale050, "barScale050" );
			this.barScale050.Id = 32;
			this.barScale050.Name = "barScale050";
			this.barScale050.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale050_ItemClick );
			// 
			// barScale025
			// 
			resources.ApplyResources( this.barScale025, "barScale025" );
			this.barScale025.Id = 33;
			this.barScale025.Name = "barScale025";
			this.barScale025.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale025_ItemClick );
			// 
			// barScale010
			// 
			resources.ApplyResources( this.barScale010, "barScale010" );
			this.barScale010.Id = 34;
			this.barScale010.Name = "barScale010";
			this.barScale010.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barScale010_ItemClick );
			// 
			// barMenuSelect
			// 
			resources.ApplyResources( this.barMenuSelect, "barMenuSelect" );
			this.barMenuSelect.Id = 44;
			this.barMenuSelect.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.barSelectDefault )} );
			this.barMenuSelect.Name = "barMenuSelect";
			// 
			// barSelectDefault
			// 
			resources.ApplyResources( this.barSelectDefault, "barSelectDefault" );
			this.barSelectDefault.Id = 45;
			this.barSelectDefault.Name = "barSelectDefault";
			this.barSelectDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.barSelectDefault_ItemClick );
			// 
			// barCheckItem1
			// 
			resources.ApplyResources( this.barCheckItem1, "barCheckItem1" );
			this.barCheckItem1.Id = 46;
			this.barCheckItem1.Name = "barCheckItem1";
			// 
			// mnuChkSticky
			// 
			resources.ApplyResources( this.mnuChkSticky, "mnuChkSticky" );
			this.mnuChkSticky.Glyph = MisaRo.Properties.Resources.ImgEdtr_Sticky_16;
			this.mnuChkSticky.Id = 48;
			this.mnuChkSticky.Name = "mnuChkSticky";
			this.mnuChkSticky.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuChkSticky_ItemClick );
			// 
			// barSubMenuTools
			// 
			resources.ApplyResources( this.barSubMenuTools, "barSubMenuTools" );
			this.barSubMenuTools.Glyph = MisaRo.Properties.Resources.ImgEdtr_Tools_16;
			this.barSubMenuTools.Id = 49;
			this.barSubMenuTools.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadZoomOnRectangle ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadPan ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadSelect ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadPickColor )} );
			this.barSubMenuTools.Name = "barSubMenuTools";
			// 
			// mnuRadZoomOnRectangle
			// 
			resources.ApplyResources( this.mnuRadZoomOnRectangle, "mnuRadZoomOnRectangle" );
			this.mnuRadZoomOnRectangle.Glyph = MisaRo.Properties.Resources.Zoom_On_Rectangle_16;
			this.mnuRadZoomOnRectangle.Id = 50;
			this.mnuRadZoomOnRectangle.Name = "mnuRadZoomOnRectangle";
			this.mnuRadZoomOnRectangle.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadZoomOnRectangle_ItemClick );
			// 
			// mnuRadPan
			// 
			resources.ApplyResources( this.mnuRadPan, "mnuRadPan" );
			this.mnuRadPan.Glyph = MisaRo.Properties.Resources.Pan_16;
			this.mnuRadPan.Id = 51;
			this.mnuRadPan.Name = "mnuRadPan";
			this.mnuRadPan.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadPan_ItemClick );
			// 
			// mnuRadSelect
			// 
			resources.ApplyResources( this.mnuRadSelect, "mnuRadSelect" );
			this.mnuRadSelect.Glyph = MisaRo.Properties.Resources.ImgEdtr_Select_16;
			this.mnuRadSelect.Id = 52;
			this.mnuRadSelect.Name = "mnuRadSelect";
			this.mnuRadSelect.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadSelect_ItemClick );
			// 
			// mnuRadPickColor
			// 
			resources.ApplyResources( this.mnuRadPickColor, "mnuRadPickColor" );
			this.mnuRadPickColor.Glyph = MisaRo.Properties.Resources.ImgEdtr_ColorPicker_16;
			this.mnuRadPickColor.Id = 53;
			this.mnuRadPickColor.Name = "mnuRadPickColor";
			this.mnuRadPickColor.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadPickColor_ItemClick );
			// 
			// barSubMenuColorMode
			// 
			resources.ApplyResources( this.barSubMenuColorMode, "barSubMenuColorMode" );
			this.barSubMenuColorMode.Glyph = MisaRo.Properties.Resources.ImgEdtr_ColorMode_16;
			this.barSubMenuColorMode.Id = 54;
			this.barSubMenuColorMode.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadEraseSelected ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadEraseAuto )} );
			this.barSubMenuColorMode.Name = "barSubMenuColorMode";
			// 
			// mnuRadEraseSelected
			// 
			resources.ApplyResources( this.mnuRadEraseSelected, "mnuRadEraseSelected" );
			this.mnuRadEraseSelected.Glyph = MisaRo.Properties.Resources.ImgEdtr_SelectedColor_16;
			this.mnuRadEraseSelected.Id = 55;
			this.mnuRadEraseSelected.Name = "mnuRadEraseSelected";
			this.mnuRadEraseSelected.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadEraseSelected_ItemClick );
			// 
			// mnuRadEraseAuto
			// 
			resources.ApplyResources( this.mnuRadEraseAuto, "mnuRadEraseAuto" );
			this.mnuRadEraseAuto.Glyph = MisaRo.Properties.Resources.ImgEdtr_AutoColor_16;
			this.mnuRadEraseAuto.Id = 56;
			this.mnuRadEraseAuto.Name = "mnuRadEraseAuto";
			this.mnuRadEraseAuto.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadEraseAuto_ItemClick );
			// 
			// barSubMenuSelection
			// 
			resources.ApplyResources( this.barSubMenuSelection, "barSubMenuSelection" );
			this.barSubMenuSelection.Glyph = MisaRo.Properties.Resources.ImgEdtr_Edit_16;
			this.barSubMenuSelection.Id = 57;
			this.barSubMenuSelection.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadCrop ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadEraseInside ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadEraseOutside )} );
			this.barSubMenuSelection.Name = "barSubMenuSelection";
			// 
			// mnuRadCrop
			// 
			resources.ApplyResources( this.mnuRadCrop, "mnuRadCrop" );
			this.mnuRadCrop.Glyph = MisaRo.Properties.Resources.ImgEdtr_Crop_16;
			this.mnuRadCrop.Id = 58;
			this.mnuRadCrop.Name = "mnuRadCrop";
			this.mnuRadCrop.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadCrop_ItemClick );
			// 
			// mnuRadEraseInside
			// 
			resources.ApplyResources( this.mnuRadEraseInside, "mnuRadEraseInside" );
			this.mnuRadEraseInside.Glyph = MisaRo.Properties.Resources.ImgEdtr_EraseInside_16;
			this.mnuRadEraseInside.Id = 59;
			this.mnuRadEraseInside.Name = "mnuRadEraseInside";
			this.mnuRadEraseInside.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadEraseInside_ItemClick );
			// 
			// mnuRadEraseOutside
			// 
			resources.ApplyResources( this.mnuRadEraseOutside, "mnuRadEraseOutside" );
			this.mnuRadEraseOutside.Glyph = MisaRo.Properties.Resources.ImgEdtr_EraseOutside_16;
			this.mnuRadEraseOutside.Id = 60;
			this.mnuRadEraseOutside.Name = "mnuRadEraseOutside";
			this.mnuRadEraseOutside.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadEraseOutside_ItemClick );
			// 
			// barSubMenuZoomScale
			// 
			resources.ApplyResources( this.barSubMenuZoomScale, "barSubMenuZoomScale" );
			this.barSubMenuZoomScale.Glyph = MisaRo.Properties.Resources.ImgEdtr_ZoomScale_16;
			this.barSubMenuZoomScale.Id = 61;
			this.barSubMenuZoomScale.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadFitPage ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadFitHorizontal ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadFitVertical ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuRadScale100 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barSubMenuScale )} );
			this.barSubMenuZoomScale.Name = "barSubMenuZoomScale";
			// 
			// mnuRadFitPage
			// 
			resources.ApplyResources( this.mnuRadFitPage, "mnuRadFitPage" );
			this.mnuRadFitPage.Glyph = MisaRo.Properties.Resources.Fit_Page_16;
			this.mnuRadFitPage.Id = 63;
			this.mnuRadFitPage.Name = "mnuRadFitPage";
			this.mnuRadFitPage.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadFitPage_ItemClick );
			// 
			// mnuRadFitHorizontal
			// 
			resources.ApplyResources( this.mnuRadFitHorizontal, "mnuRadFitHorizontal" );
			this.mnuRadFitHorizontal.Glyph = MisaRo.Properties.Resources.Fit_Horizontal_16;
			this.mnuRadFitHorizontal.Id = 65;
			this.mnuRadFitHorizontal.Name = "mnuRadFitHorizontal";
			this.mnuRadFitHorizontal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadFitHorizontal_ItemClick );
			// 
			// mnuRadFitVertical
			// 
			resources.ApplyResources( this.mnuRadFitVertical, "mnuRadFitVertical" );
			this.mnuRadFitVertical.Glyph = MisaRo.Properties.Resources.Fit_Vertical_16;
			this.mnuRadFitVertical.Id = 66;
			this.mnuRadFitVertical.Name = "mnuRadFitVertical";
			this.mnuRadFitVertical.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadFitVertical_ItemClick );
			// 
			// mnuRadScale100
			// 
			resources.ApplyResources( this.mnuRadScale100, "mnuRadScale100" );
			this.mnuRadScale100.Glyph = MisaRo.Properties.Resources.ImgEdtr_Scale100_16;
			this.mnuRadScale100.Id = 67;
			this.mnuRadScale100.Name = "mnuRadScale100";
			this.mnuRadScale100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuRadScale100_ItemClick );
			// 
			// barSubMenuScale
			// 
			resources.ApplyResources( this.barSubMenuScale, "barSubMenuScale" );
			this.barSubMenuScale.Id = 68;
			this.barSubMenuScale.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale400 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale300 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale250 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale200 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale150 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale120 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale100 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale075 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale050 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale025 ),
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuScale010 )} );
			this.barSubMenuScale.Name = "barSubMenuScale";
			// 
			// mnuScale400
			// 
			resources.ApplyResources( this.mnuScale400, "mnuScale400" );
			this.mnuScale400.Id = 69;
			this.mnuScale400.Name = "mnuScale400";
			this.mnuScale400.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale400_ItemClick );
			// 
			// mnuScale300
			// 
			resources.ApplyResources( this.mnuScale300, "mnuScale300" );
			this.mnuScale300.Id = 70;
			this.mnuScale300.Name = "mnuScale300";
			this.mnuScale300.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale300_ItemClick );
			// 
			// mnuScale250
			// 
			resources.ApplyResources( this.mnuScale250, "mnuScale250" );
			this.mnuScale250.Id = 71;
			this.mnuScale250.Name = "mnuScale250";
			this.mnuScale250.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale250_ItemClick );
			// 
			// mnuScale200
			// 
			resources.ApplyResources( this.mnuScale200, "mnuScale200" );
			this.mnuScale200.Id = 72;
			this.mnuScale200.Name = "mnuScale200";
			this.mnuScale200.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale200_ItemClick );
			// 
			// mnuScale150
			// 
			resources.ApplyResources( this.mnuScale150, "mnuScale150" );
			this.mnuScale150.Id = 73;
			this.mnuScale150.Name = "mnuScale150";
			this.mnuScale150.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale150_ItemClick );
			// 
			// mnuScale120
			// 
			resources.ApplyResources( this.mnuScale120, "mnuScale120" );
			this.mnuScale120.Id = 74;
			this.mnuScale120.Name = "mnuScale120";
			this.mnuScale120.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale120_ItemClick );
			// 
			// mnuScale100
			// 
			resources.ApplyResources( this.mnuScale100, "mnuScale100" );
			this.mnuScale100.Id = 75;
			this.mnuScale100.Name = "mnuScale100";
			this.mnuScale100.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale100_ItemClick );
			// 
			// mnuScale075
			// 
			resources.ApplyResources( this.mnuScale075, "mnuScale075" );
			this.mnuScale075.Id = 76;
			this.mnuScale075.Name = "mnuScale075";
			this.mnuScale075.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale075_ItemClick );
			// 
			// mnuScale050
			// 
			resources.ApplyResources( this.mnuScale050, "mnuScale050" );
			this.mnuScale050.Id = 77;
			this.mnuScale050.Name = "mnuScale050";
			this.mnuScale050.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale050_ItemClick );
			// 
			// mnuScale025
			// 
			resources.ApplyResources( this.mnuScale025, "mnuScale025" );
			this.mnuScale025.Id = 78;
			this.mnuScale025.Name = "mnuScale025";
			this.mnuScale025.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale025_ItemClick );
			// 
			// mnuScale010
			// 
			resources.ApplyResources( this.mnuScale010, "mnuScale010" );
			this.mnuScale010.Id = 79;
			this.mnuScale010.Name = "mnuScale010";
			this.mnuScale010.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuScale010_ItemClick );
			// 
			// barSubMenuSelect
			// 
			resources.ApplyResources( this.barSubMenuSelect, "barSubMenuSelect" );
			this.barSubMenuSelect.Id = 62;
			this.barSubMenuSelect.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuSelectDefault )} );
			this.barSubMenuSelect.Name = "barSubMenuSelect";
			// 
			// mnuSelectDefault
			// 
			resources.ApplyResources( this.mnuSelectDefault, "mnuSelectDefault" );
			this.mnuSelectDefault.Id = 64;
			this.mnuSelectDefault.Name = "mnuSelectDefault";
			this.mnuSelectDefault.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler( this.mnuSelectDefault_ItemClick );
			// 
			// repositoryItemComboBox1
			// 
			resources.ApplyResources( this.repositoryItemComboBox1, "repositoryItemComboBox1" );
			this.repositoryItemComboBox1.Buttons.AddRange( new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton( ( (DevExpress.XtraEditors.Controls.ButtonPredefines)( resources.GetObject( "repositoryItemComboBox1.Buttons" ) ) ) )} );
			this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
			// 
			// toolTipController
			// 
			this.toolTipController.AutoPopDelay = 20000;
			// 
			// popupMenuRightClick
			// 
			this.popupMenuRightClick.LinksPersistInfo.AddRange( new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo( this.mnuChkSticky ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barSubMenuTools ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barSubMenuColorMode ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barSubMenuSelection ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barSubMenuZoomScale ),
				new DevExpress.XtraBars.LinkPersistInfo( this.barSubMenuSelect )} );
			this.popupMenuRightClick.Manager = this.barManager;
			this.popupMenuRightClick.Name = "popupMenuRightClick";
			this.popupMenuRightClick.BeforePopup += new System.ComponentModel.CancelEventHandler( this.popupMenuRightClick_BeforePopup );
			// 
			// ImageEditorDialog
			// 
			this.AcceptButton = this.btnExport;
			resources.ApplyResources( this, "$this" );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add( this.splitVertical );
			this.Controls.Add( this.grpDocument );
			this.Controls.Add( this.groupControl2 );
			this.Controls.Add( this.grpIndex );
			this.Controls.Add( this.groupControl3 );
			this.Controls.Add( this.grpRotate );
			this.Controls.Add( this.grpPage );
			this.Controls.Add( this.barDockControlLeft );
			this.Controls.Add( this.barDockControlRight );
			this.Controls.Add( this.barDockControlBottom );
			this.Controls.Add( this.barDockControlTop );
			this.MinimizeBox = false;
			this.Name = "ImageEditorDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.ImageEditorDialog_FormClosing );
			this.Load += new System.EventHandler( this.ImageEditorDialog_Load );
			this.KeyDown += new System.Windows.Forms.KeyEventHandler( this.ImageEditorDialog_KeyDown );
			this.KeyUp += new System.Windows.Forms.KeyEventHandler( this.ImageEditorDialog_KeyUp );
			( (System.ComponentModel.ISupportInitialize)( this.splitVertical ) ).EndInit();
			this.splitVertical.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.panelImage ) ).EndInit();
			this.panelImage.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.imgPreview.Properties ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.grpDocument ) ).EndInit();
			this.grpDocument.ResumeLayout( false );
			this.grpDocument.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.groupControl2 ) ).EndInit();
			this.groupControl2.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.grpIndex ) ).EndInit();
			this.grpIndex.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.groupControl3 ) ).EndInit();
			this.groupControl3.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.grpRotate ) ).EndInit();
			this.grpRotate.ResumeLayout( false );
			( (System.ComponentModel.ISupportInitialize)( this.grpPage ) ).EndInit();
			this.grpPage.ResumeLayout( false );
			this.grpPage.PerformLayout();
			( (System.ComponentModel.ISupportInitialize)( this.barManager ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.popupMenuEraserColor ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.barSldZoom ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.repositoryItemComboBox1 ) ).EndInit();
			( (System.ComponentModel.ISupportInitialize)( this.popupMenuRightClick ) ).EndInit();
			this.ResumeLayout( false );
		}

		#endregion
    }
}
