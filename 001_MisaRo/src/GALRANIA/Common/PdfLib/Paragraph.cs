/*
 * Gathers text pieces placed on a page into lines and arranges paragraphs into rows in reading
 * order. AddText adds to a pending line, which is trimmed and committed to the line list whenever
 * Location is set or Text is read. SortedText snaps each paragraph's Y to an earlier row within
 * lineMargin and sorts by descending Y, then ascending X. It can join same-row neighbours
 * separated by a long gap, then joins each row's lines with single spaces into one string. It
 * changes the paragraphs it is given (Location, lines, Right).
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace GALRANIA.Common.PdfLib
{
    internal class Paragraph : IComparable
    {
        private List<string> m_Lines = new List<string>();
        
        private string m_Line = string.Empty;

        /// <summary>
        /// Contains the largest value of the x-axis. Used for mathc search of long spaces.
        /// </summary>
        internal int Right = 0;

        private PointF m_Location = new PointF(-12345678f, -12345678f);
        
        internal Paragraph()
        {
        }

        internal Paragraph(PointF location, int right, string text)
        {
            this.Location = location;
            this.Right = right;
            this.AddText(text);
        }

        internal PointF Location
        {
            get { return this.m_Location; }
            set
            {
                // Commits pending text first, so text added before a move stays a separate line
                // from text added after it.
                this.AddLine();
                this.m_Location = value;
            }
        }
        
        internal string[] Text
        {
            get
            {
                // Reading Text has a side effect: it commits the pending line.
                this.AddLine();
                return this.m_Lines.ToArray();
            }
        }

        internal void AddText(String value)
        {
            this.m_Line += value;
        }

        private void AddLine()
        {
            this.m_Line = this.m_Line.Replace((char)149, '•');
            this.m_Line = this.m_Line.Trim();
            // Text that is empty or whitespace-only after trimming is not added as a line.
            if (!string.IsNullOrEmpty(this.m_Line))
            {
                this.m_Lines.Add(this.m_Line);
                this.m_Line = string.Empty;
            }
        }
        
        internal static String[] SortedText(Paragraph[] paragraphs, float lineMargin, bool detectLongSpaces, float longSpaceLength, String longSpaceSymbol)
        {
            List<string> result = new List<string>();

            // Distinct row Y values, in the order they were first seen.
            List<float> rows = new List<float>();
            foreach (Paragraph paragraph in paragraphs)
            {
                float y = paragraph.Location.Y;
                // The first row within the margin wins, e.g. rows [700] with margin 3 moves y
                // 698.5 to 700; setting Location also commits pending text.
                foreach (float row in rows)
                {
                    float value = (float)row;
                    if (lineMargin > Math.Abs(value - y))
                    {
                        paragraph.Location = new PointF(paragraph.Location.X, value);
                        break;
                    }
                } 

                // A Y left unchanged starts a new row.
                if (y == paragraph.Location.Y)
                {
                    rows.Add(y);
                }
            }
            // Uses CompareTo: higher Y first, then left to right.
            Array.Sort(paragraphs);

            if (detectLongSpaces)
            {
                // Merges paragraphs separated with long spaces into new common paragraph.
                List<Paragraph> temp = new List<Paragraph>();
                Paragraph previous = null;
                foreach (Paragraph paragraph in paragraphs)
                {
                    // Merges when the gap from the previous right edge reaches longSpaceLength,
                    // e.g. Right 100 and X 130 with length 20 gives a gap of 30, so they join.
                    if (null != previous && paragraph.Location.Y == previous.Location.Y && longSpaceLength <= paragraph.Location.X - previous.Right)
                    {
                        // The paragraph must be merged by space.
                        List<string> returnSecond = new List<string>();
                        // Keeps only the first line of each paragraph; both must have at least one
                        // committed line or indexing throws.
                        returnSecond.Add(previous.Text[0] + longSpaceSymbol + paragraph.Text[0]);

                        previous.m_Lines = returnSecond;
                        // Extending Right lets a further paragraph on the same row chain onto the
                        // merged one.
                        previous.Right = paragraph.Right;
                    }
                    else
                    {
                        // Storing new paragraph.
                        previous = paragraph;
                        temp.Add(previous);
                    }
                }

                paragraphs = temp.ToArray();
            }

            float previousTop = -1.0f;
            String[] texts = new String[0];
            foreach (Paragraph paragraph in paragraphs)
            {
                if (previousTop == paragraph.Location.Y)
                {
                    // It is the same row. Merging text into one chunk.
                    int source = texts.Length;
                    // Same row: this paragraph's lines are appended after the ones collected so
                    // far.
                    Array.Resize(ref texts, texts.Length + paragraph.Text.Length);
                    Array.Copy(paragraph.Text, 0, texts, source, paragraph.Text.Length);
                }
                else
                {
                    // It is the next row. Merging previous text before pass to next row.
                    if (0 < texts.Length)
                    {
                        // Row changed: the collected lines are flushed as one string before the
                        // new row starts.
                        result.Add(MergeLines(texts));
                    }

                    previousTop = paragraph.Location.Y;
                    texts = paragraph.Text;
                }
            }

            // Merging column data into one text.
            if (0 < texts.Length)
            {
                result.Add(MergeLines(texts));
            }

            return result.ToArray();
        }

        private static string MergeLines(IEnumerable<string> text)
        {
            StringBuilder value = new StringBuilder();
            foreach (string text1 in text)
            {
                // Joins with a single space and adds no leading space.
                value.Append((value.Length == 0 ? text1 : " " + text1));
            }

            return value.ToString();
        }

        public int CompareTo(object obj)
        {
            Paragraph other = obj as Paragraph;
            if (null == other)
            {
                // Comparing with null or a non-Paragraph throws instead of ordering it.
                throw new ArgumentException("Comparing Paragraph to an unexpected type.");
            }

            int result = this.Location.Y.CompareTo(other.Location.Y);
            if (0 != result)
            {
                // Negated so the larger Y sorts earlier.
                return -result;
            }

            return this.Location.X.CompareTo(other.Location.X);
        }
    }
}
