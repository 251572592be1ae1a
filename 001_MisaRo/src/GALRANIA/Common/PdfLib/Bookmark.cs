/*
 * Immutable pair of a page number and a name, both set once in the constructor and exposed through
 * read-only properties.
 */
namespace GALRANIA.Common.PdfLib
{
    internal class Bookmark
    {
        private readonly int m_PageNumber;
        private readonly string m_Name;

        internal int PageNumber
        {
            get { return this.m_PageNumber; }
        }

        internal string Name
        {
            get { return this.m_Name; }
        }

        internal Bookmark(int pageNumber, string name)
        {
            this.m_PageNumber = pageNumber;
            this.m_Name = name;
        }
    }
}
