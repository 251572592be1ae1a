/*
 * Keeps a list of default clip rectangles per image size, in centimetres, loaded and saved through
 * ImageSizeRectangle under the job name, or "CB_Default" when there is none. Rectangle returns the
 * first entry that matches a size, or otherwise a computed fallback. SaveRectangle changes only
 * the in-memory list, and Save must be called to persist it. Because load and save use the same
 * key rule, every job with an empty name shares one list.
 */
using System.Collections.Generic;
using System.Drawing;
using GALRANIA.Common;

namespace MisaRo.Rules.Edit.ClipEditor
{
    /// <summary>
    /// Default clip description for image size
    /// </summary>
    internal class DefaultClip
    {
        private readonly List<ImageSizeRectangle> m_DefaultCm;

        internal DefaultClip(string connectorStringId, string jobName)
        {
            m_DefaultCm = ImageSizeRectangle.DeserializeList(connectorStringId, string.IsNullOrEmpty(jobName) ? "CB_Default" : jobName);
        }

        internal void Save(string connectorStringId, string jobName)
        {
            ImageSizeRectangle.SerializeList(m_DefaultCm, connectorStringId, string.IsNullOrEmpty(jobName) ? "CB_Default" : jobName);
        }

        /// <summary>
        /// Returns the default rectangle given an image size rounded to full centimeters
        /// </summary>
        /// <param name="sizeCm">image size rounded to full centimeters</param>
        /// <returns>default rectangle</returns>
        internal RectangleF Rectangle(SizeF sizeCm)
        {
            // A linear search in which the first matching size wins.
            foreach (ImageSizeRectangle imageSizeRectangle in m_DefaultCm)
            {
                if (imageSizeRectangle.IsImageSize(sizeCm))
                {
                    return imageSizeRectangle.RectangleCm;
                }
            }
            // The fallback puts the rectangle's top-left corner at the image centre, with a size
            // of 7 by 2.54 cm; for example, a 21 x 29.7 size gives (10.5, 14.85, 7, 2.54).
            return new RectangleF(sizeCm.Width / 2, sizeCm.Height / 2, 7, 2.54f);
        }

        internal void SaveRectangle(SizeF sizeCm, RectangleF rectangleCm)
        {
            foreach (ImageSizeRectangle imageSizeRectangle in m_DefaultCm)
            {
                if (imageSizeRectangle.IsImageSize(sizeCm))
                {
                    // The first matching entry is updated in place, so a duplicate size later in
                    // the list would never be read.
                    imageSizeRectangle.RectangleCm = rectangleCm;
                    return;
                }
            }
            // A size with no match is appended, so later Rectangle calls for that size return this
            // rectangle.
            m_DefaultCm.Add(new ImageSizeRectangle(sizeCm, rectangleCm));
        }
    }
}
