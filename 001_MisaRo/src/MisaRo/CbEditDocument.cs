/*
 * Keeps an editable working copy of a scanned document and its pages. CbEditDocument copies the
 * source pages into CbEditPage wrappers and forwards page edits by 0-based index. It also tracks
 * one clip page with its ClipCoordinates, dropping or shifting that index when pages are rotated,
 * swapped or deleted. Each CbEditPage writes every crop, blank or rotation to a new temporary
 * TIFF, keeps at most one earlier edited file for undo, and never deletes the source page's own
 * file. ClipCoordinates holds a pixel rectangle with the image size and resolution and converts it
 * to and from centimetres.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using CB;
using GALRANIA.Common;
using MisaRo.Rules.Edit.ClipEditor;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
  internal class CbEditDocument : ICbDocument
  {
    private bool m_Valid;
    private readonly ICbDocument m_Document;
    private int m_Number;
    private CbEditPage[] m_Page;
    /// <summary>
    /// 0-based index of the page the stored clip belongs to; -1 or below means no clip page is set.
    /// </summary>
    private int m_ClipPage;
    private ClipCoordinates m_ClipCoordinates;

    /// <summary>
    /// Returns the stored clip page or, when none is set, defaultValue; a negative default counts
    /// back from the end, so with 5 pages a default of -1 yields 3.
    /// </summary>
    internal int ClipPage(int defaultValue)
    {
      if (-1 >= m_ClipPage)
      {
        if (0 > defaultValue)
        {
          return m_Page.Length - 1 + defaultValue;
        } return defaultValue;
      } return m_ClipPage;
    }

    internal ClipCoordinates ClipCoordinates
    {
      get { return m_ClipCoordinates; }
    }

    internal CbEditDocument(ICbDocument document, int documentNumber)
    {
      m_Valid = document.Valid;
      m_Document = document;
      m_Number = documentNumber;
      m_Page = new CbEditPage[document.PageCount];
      for (int index = 0; index < m_Page.Length; index++)
      {
        m_Page[index] = new CbEditPage(document.GetPage(index + 1));
      }
     m_ClipPage = -1;
    }

    /// <summary>
    /// Builds a new array with the existing pages first and the given ones after them, renumbering
    /// only the added pages; with 3 pages and 2 appended, the added ones become numbers 4 and 5.
    /// </summary>
    internal void AppendPages(CbEditPage[] pages)
    {
      CbEditPage[] page = new CbEditPage[m_Page.Length + pages.Length];
      int index;
      for (index = 0; index < m_Page.Length; index++)
      {
        page[index] = m_Page[index];
      }
      int index2 = m_Page.Length;
      for (int index3 = 0; index3 < pages.Length; index3++)
      {
        page[index2] = pages[index3];
        page[index2].Number = index2 + 1;
        index2++;
      }
      m_Page = page;
    }

    internal void ClearClipInfo()
    {
      m_ClipPage = -1;
      m_ClipCoordinates = null;
    }

    /// <summary>
    /// Out-of-range indexes return null with an empty file name. Otherwise the page's current file
    /// is opened, and new coordinates are built from its pixel size and resolution. The stored
    /// rectangle is reused if this is the clip page; otherwise the default clip is derived from the
    /// image size in centimetres. Either way the result replaces m_ClipCoordinates.
    /// </summary>
    internal Clip Clip(int pageIndex, DefaultClip defaultClip, out string fileName)
    {
      if (0 > pageIndex || m_Page.Length <= pageIndex)
      {
        fileName = string.Empty;
        return null;
      }
      fileName = m_Page[pageIndex].OutputFileName;
      Tiff image = new Tiff(fileName);
      m_ClipCoordinates = pageIndex == m_ClipPage ?
        new ClipCoordinates(image.SizePx, image.Resolution, m_ClipCoordinates.Rectangle) :
        new ClipCoordinates(image.SizePx, image.Resolution, defaultClip.Rectangle(image.SizeCm));
      return new Clip(image.SizeCm, m_ClipCoordinates);
    }

    /// <summary>
    /// Valid means at least 10 pixels wide and high and overlapping the image at least partly; for
    /// example a rectangle with left -20 and width 15 ends at -5 and is rejected.
    /// </summary>
    internal static bool IsRectangleValid(ClipCoordinates coordinates)
    {
      if (null == coordinates) return false;
      Rectangle rect = coordinates.Rectangle;
      // Minimum size.
      if (10 > rect.Width || 10 > rect.Height) return false;
      Size sizePx = coordinates.ImageSize;
      // Part of it in the image.
      if (rect.Left > sizePx.Width || rect.Top > sizePx.Height || 0 > rect.Right || 0 > rect.Bottom) return false;
      return true;
    }

    /// <summary>
    /// Stores the page and rectangle only when the index is not past the last page and the
    /// rectangle passes IsRectangleValid; otherwise nothing changes and false is returned.
    /// </summary>
    internal bool SetClipCoordinates(int pageIndex, ClipCoordinates clipCoordinates)
    {
      // Validate the page index
      if (pageIndex > m_Page.Length - 1 || !IsRectangleValid(clipCoordinates)) return false;
      // Save the new data
      m_ClipPage = pageIndex;
      m_ClipCoordinates = clipCoordinates;
      return true;
    }

    internal bool IsClipRectangleValid()
    {
      // A document without pages needs no clip, so it is accepted without looking at the
      // coordinates.
      if (0 == m_Page.Length) return true;
      return IsRectangleValid(m_ClipCoordinates);
    }

    internal CbEditPage Page(int pageIndex)
    {
      return m_Page[pageIndex];
    }

    /// <summary>
    /// A page counts as swappable only when its next or previous neighbour has the same sheet
    /// number, that is, the other side of the same sheet.
    /// </summary>
    internal bool IsSwapFrontBack(int pageIndex)
    {
      if (0 > pageIndex || m_Page.Length - 1 < pageIndex) return false;
      int sheetNumber = m_Page[pageIndex].SheetNumber;
      if (pageIndex < m_Page.Length - 1 && sheetNumber == m_Page[pageIndex + 1].SheetNumber) return true;
      if (0 < pageIndex && sheetNumber == m_Page[pageIndex - 1].SheetNumber) return true;
      return false;
    }

    internal int UndoLevel(int pageIndex)
    {
      if (0 > pageIndex || m_Page.Length - 1 < pageIndex) return 0;
      return Page(pageIndex).UndoLevel();
    }

    internal void Rotate(int pageIndex, RotateFlipType rotation)
    {
      if (0 > pageIndex || m_Page.Length - 1 < pageIndex) return;
      Page(pageIndex).Rotate(rotation);
      // The stored clip page is dropped for the rotated page, while the coordinates object itself
      // is left as is.
      if (pageIndex == m_ClipPage) m_ClipPage = -1;
    }

    internal void SwapFrontBack(int pageIndex)
    {
      if (0 > pageIndex || m_Page.Length - 1 < pageIndex) return;
      int sheetNumber = m_Page[pageIndex].SheetNumber;
      // The next page is tried before the previous one. The swapped pair take the 1-based numbers
      // of their new slots, and a clip set on pageIndex is dropped.
      if (pageIndex < m_Page.Length - 1 && sheetNumber == m_Page[pageIndex + 1].SheetNumber)
      {
        CbEditPage t = m_Page[pageIndex];
        m_Page[pageIndex] = m_Page[pageIndex + 1];
        m_Page[pageIndex].Number = pageIndex + 1;
        m_Page[pageIndex + 1] = t;
        m_Page[pageIndex + 1].Number = pageIndex + 1 + 1;
        if (pageIndex == m_ClipPage) m_ClipPage = -1;
      }
      else if (0 < pageIndex && sheetNumber == m_Page[pageIndex - 1].SheetNumber)
      {
        CbEditPage t = m_Page[pageIndex];
        m_Page[pageIndex] = m_Page[pageIndex - 1];
        m_Page[pageIndex].Number = pageIndex + 1;
        m_Page[pageIndex - 1] = t;
        m_Page[pageIndex - 1].Number = pageIndex - 1 + 1;
        if (pageIndex == m_ClipPage) m_ClipPage = -1;
      }
    }

    internal void DeletePage(int pageIndex)
    {
      // Copies every page except pageIndex and renumbers the rest 1-based; the new array is one
      // shorter, so pageIndex must be in range.
      CbEditPage[] page = new CbEditPage[m_Page.Length - 1];
      int newIndex = 0;
      for (int index = 0; index < m_Page.Length; index++)
      {
        if (index != pageIndex)
        {
          page[newIndex] = m_Page[index];
          page[newIndex].Number = newIndex + 1;
          newIndex++;
        }
      }
      // Keeps the clip on the same page: deleting index 1 while the clip page is 3 moves it to 2.
      if (pageIndex == m_ClipPage) m_ClipPage = -1;
      else if (pageIndex < m_ClipPage) m_ClipPage--;
      m_Page = page;
    }

    internal void Crop(int pageIndex, Rectangle selection)
    {
      if (0 > pageIndex || m_Page.Length - 1 < pageIndex) return;
      Page(pageIndex).Crop(selection);
    }

    internal void BlankSelection(int pageIndex, Rectangle selection, bool inside, Color color)
    {
      if (0 > pageIndex || m_Page.Length - 1 < pageIndex) return;
      Page(pageIndex).BlankSelection(selection, inside, color);
    }

    internal Rectangle Undo(int pageIndex)
    {
      if (0 > pageIndex || m_Page.Length - 1 < pageIndex) return new Rectangle();
      return Page(pageIndex).Undo();
    }

    internal string GetPageFileName(int pageNumber)
    {
      // pageNumber is 1-based here, unlike the 0-based indexes of the editing methods.
      return GetPage(pageNumber).OutputFileName;
    }

    #region ICbDocument Members

    public int Number
    {
      get { return m_Number; }
      set { m_Number = value; }
    }

    public bool Valid
    {
      get { return m_Valid; }
      set { m_Valid = value; }
    }

    public DateTime CreationDateTime
    {
      get { return m_Document.CreationDateTime; }
    }

    public int IndexDataCount
    {
      get { return m_Document.IndexDataCount; }
    }

    public Guid GetIndexDataId(int position)
    {
      return m_Document.GetIndexDataId(position);
    }

    public string GetIndexDataLabel(int position)
    {
      return m_Document.GetIndexDataLabel(position);
    }

    public string GetIndexDataValue(int position)
    {
      return m_Document.GetIndexDataValue(position);
    }

    public int PageCount
    {
      get { return m_Page.Length; }
    }

    public IPage GetPage(int pageNumber)
    {
      // Numbers outside 1 to PageCount give null instead of throwing.
      if (1 <= pageNumber && m_Page.Length >= pageNumber) return m_Page[pageNumber - 1];
      return null;
    }

    #endregion
  }

  internal class CbEditPage : IPageEx
  {
    /// <summary>
    /// The source page; its OutputFileName is the original image, used to tell the unedited state
    /// apart and never deleted here.
    /// </summary>
    private readonly IPage m_Page;
    private int m_Number;
    /// <summary>
    /// Path of the current image, either the source file or the latest temporary edit.
    /// </summary>
    private string m_TifFileName;
    private Rectangle m_SelectionPx;
    /// <summary>
    /// Previous edited file kept for one more undo step; empty when there is none.
    /// </summary>
    private string m_UndoFileName;
    internal bool Validated;

    internal CbEditPage(IPage page)
    {
      m_Page = page;
      m_Number = page.Number;
      m_TifFileName = page.OutputFileName;
      m_UndoFileName = string.Empty;
      Validated = false;
    }

    /// <summary>
    /// Writes the rotated image to a new temporary file and deletes the previous edited file unless
    /// it is the source; the undo file and remembered selection stay unchanged.
    /// </summary>
    internal void Rotate(RotateFlipType rotation)
    {
      string newFileName = TempDirectory.NewShortFileName(".tif");
      Tiff input = new Tiff(m_TifFileName);
      Bitmap bitmap = input.Bitmap;
      input.Bitmap = BitmapExt.Rotate(bitmap, rotation, 1.0f);
      input.Save(newFileName);
      input.DisposeBitmap();
      if (m_TifFileName != m_Page.OutputFileName) File.Delete(m_TifFileName);
      m_TifFileName = newFileName;
    }

    /// <summary>
    /// NewFileName runs before the image is opened so that the current file moves into the undo
    /// slot; the cut-out of selectionPx then becomes the current file.
    /// </summary>
    internal void Crop(Rectangle selectionPx)
    {
			// Create a new image with the crop image data and not change the source image directly.
			var newFileName = NewFileName(selectionPx);
			var input = new Tiff(m_TifFileName);
			input.Bitmap = BitmapExt.Snippet(input.Bitmap, selectionPx);
			input.Save(newFileName);
			input.DisposeBitmap();
			m_TifFileName = newFileName;
    }

    internal void BlankSelection(Rectangle selectionPx, bool inside, Color color)
    {
      string newFileName = NewFileName(selectionPx);
      Tiff input = new Tiff(m_TifFileName);
      Bitmap bitmap = input.Bitmap;
      input.Bitmap = BitmapExt.Fill(bitmap, selectionPx, inside, color);
      input.Save(newFileName);
      input.DisposeBitmap();
      m_TifFileName = newFileName;
    }

    /// <summary>
    /// Shifts the undo history before an edit: deletes the older undo file, keeps the current file
    /// as the undo file when it is not the source, remembers the selection for Undo and returns a
    /// fresh temporary path.
    /// </summary>
    private string NewFileName(Rectangle selectionPx)
    {
      if (!string.IsNullOrEmpty(m_UndoFileName)) File.Delete(m_UndoFileName);
      if (m_TifFileName != m_Page.OutputFileName) m_UndoFileName = m_TifFileName;
      m_SelectionPx = selectionPx;
      return TempDirectory.NewFileName(".tif");
    }

    internal int UndoLevel()
    {
      // 0 means the page shows its source file, 2 that undo returns to an earlier edit, and 1 that
      // undo returns to the source.
      if (m_TifFileName == m_Page.OutputFileName) return 0;
      return !string.IsNullOrEmpty(m_UndoFileName)?2:1;
    }

    /// <summary>
    /// Deletes the current edited file and steps back to the undo file if there is one, else to the
    /// source file; returns the selection of the last crop or blank and resets it to empty.
    /// </summary>
    internal Rectangle Undo()
    {
      if (m_TifFileName != m_Page.OutputFileName) File.Delete(m_TifFileName);
      if (!string.IsNullOrEmpty(m_UndoFileName))
      {
        m_TifFileName = m_UndoFileName;
        m_UndoFileName = string.Empty;
      }
      else
      {
        m_TifFileName = m_Page.OutputFileName;
      }
      Rectangle result = m_SelectionPx;
      m_SelectionPx = new Rectangle(0, 0, 0, 0);
      return result;
    }

    #region IPage Members and IPageEx Members

    public int Number
    {
      get { return m_Number; }
      set { m_Number = value; }
    }

    public int SheetNumber
    {
      get { return m_Page.SheetNumber; }
    }

    public DateTime CreationDateTime
    {
      get { return m_Page.CreationDateTime; }
    }

    public string OutputFileName
    {
      get { return m_TifFileName; }
    }

    public System.Collections.Generic.IDictionary<string, string> Properties
    {
      get {
        // Forwards to the wrapped page when it supports properties; otherwise a new empty
        // dictionary is returned on each call, so entries added to it are not kept.
        IPageEx page = this.m_Page as IPageEx;
        if (null != page)
        {
          return page.Properties;
        }
        return new System.Collections.Generic.Dictionary<string, string>();
      } 
    }

    #endregion
  }

  internal class ClipCoordinates
  {
    /// <summary>
    /// Pixel rectangle in the image; not readonly, and DrawClip assigns it when the drawn selection
    /// changes.
    /// </summary>
    internal Rectangle Rectangle;
    internal readonly int Dpi;
    internal readonly Size ImageSize;

    internal RectangleF RectangleCm
    {
      get
      {
        // pixel is pixels per centimetre: at 300 dpi it is about 118.1, so a left edge of 236 px
        // gives about 2.0 cm.
        float pixel = Dpi / 2.54f;
        return new RectangleF(Rectangle.Left / pixel, Rectangle.Top / pixel,
          Rectangle.Width / pixel, Rectangle.Height / pixel);
      }
      set
      {
        float pixel = Dpi / 2.54f;
        // Adding 0.5 before truncating rounds non-negative values to the nearest pixel: 2.0 cm at
        // 300 dpi gives 236.22, stored as 236.
        this.Rectangle = new Rectangle((int)(value.Left * pixel + 0.5f),
          (int)(value.Top * pixel + 0.5f), (int)(value.Width * pixel + 0.5f), (int)(value.Height * pixel + 0.5f));
      }
    }

    internal ClipCoordinates Clone()
    {
      // Rectangle and Size are structs, so the clone does not share them with this instance.
      return new ClipCoordinates(ImageSize, Dpi, Rectangle);
    }

    internal ClipCoordinates(Size imageSize, int dpi, Rectangle rectangle)
    {
      ImageSize = imageSize;
      Dpi = dpi;
      Rectangle = rectangle;
    }

    internal ClipCoordinates(Size imageSize, int dpi, RectangleF rectangleCm)
    {
      ImageSize = imageSize;
      Dpi = dpi;
      // Dpi must be set before RectangleCm, because its setter converts with Dpi.
      RectangleCm = rectangleCm;
    }
  }
}
