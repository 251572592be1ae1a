/*
 * Read-only pair of an OCR language's internal id and display label; ToString returns the label.
 */
namespace GALRANIA.Common.PdfLib.Express
{
    internal class OcrLanguage
    {
        internal readonly string Id;
        internal readonly string Label;

        internal OcrLanguage(string id, string label)
        {
            this.Id = id;
            this.Label = label;
        }

        public override string ToString()
        {
            return this.Label;
        }
    }
}
