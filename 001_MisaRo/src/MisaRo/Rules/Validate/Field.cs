using System.Drawing;

using GALRANIA.Common;
using MisaRoLib;

namespace MisaRo.Rules.Validate
{
  /// <summary>Values for a index in the order on the UI. <see cref="FieldManager.AllFields"/>, etc.</summary>
  internal class IndexValue
  {
    internal string Value;
    /// <summary>
    /// Starts null for every new value.
    /// </summary>
    internal object Info;

    internal IndexValue(string value)
    {
      Value = value;
      Info = null;
    }
  }

  /// <summary>Display setting for a index field. Required to restore correct highlight and display type, when it alternates
  ///   between displaying a list and a image display. The user is allowed to switch during the same batch and that requires
  ///   a restore of the latest settings.</summary>
  internal class DisplayInfo
  {
    private readonly SelectionType m_SelectionType;
    private readonly SizeF m_ImageSizeCm;
    private readonly RectangleF m_HighlightCm;
    /// <summary>
    /// The only setting that can change after construction, through SetZoomType. All other settings
    /// are fixed when the field's display is recorded.
    /// </summary>
    private Zoom m_ZoomType;

    internal readonly System.Drawing.ContentAlignment m_Alignment;

    private readonly int m_FontSize;

    internal SelectionType SelectionType
    {
      get { return m_SelectionType; }
    }

    internal SizeF ImageSizeCm
    {
      get { return m_ImageSizeCm; }
    }

    internal RectangleF HighlightCm
    {
      get { return m_HighlightCm; }
    }

    internal Zoom ZoomType
    {
      get { return m_ZoomType; }
    }

    internal System.Drawing.ContentAlignment Alignment
    {
      get { return m_Alignment; }
    }

    internal int FontSize
    {
      get { return m_FontSize; }
    }

    internal DisplayInfo(SelectionType selectionType, SizeF imageSizeCm, RectangleF highlightCm, Zoom zoomtype, bool alignTop, int fontSize)
    {
      m_SelectionType = selectionType;
      m_ImageSizeCm = imageSizeCm;
      m_HighlightCm = highlightCm;
      m_ZoomType = zoomtype;
      // A single top/bottom flag is stored as a left-aligned ContentAlignment.
      m_Alignment = alignTop ? System.Drawing.ContentAlignment.TopLeft : System.Drawing.ContentAlignment.BottomLeft;
      m_FontSize = fontSize;
    }

    internal DisplayInfo(SelectionType selectionType, SizeF imageSizeCm, RectangleF highlightCm, Zoom zoomtype, System.Drawing.ContentAlignment alignment, int fontSize)
    {
      m_SelectionType = selectionType;
      m_ImageSizeCm = imageSizeCm;
      m_HighlightCm = highlightCm;
      m_ZoomType = zoomtype;
      m_Alignment = alignment;
      m_FontSize = fontSize;
    }

    /// <summary>
    /// Lets the zoom choice be updated so it is restored when the display switches back.
    /// </summary>
    internal void SetZoomType(Zoom zoomType)
    {
      m_ZoomType = zoomType;
    }
  }
}
