/*
 * Exception with its own Message property, which defaults to a fixed invalid-file text unless the
 * constructor is given one.
 */
using System;

namespace GALRANIA.Common.PdfLib
{
    public class InvalidPdfException: Exception
    {
        private readonly string m_Message = "Invalid PDF file.";
        
        public virtual string Message
        {
            get { return this.m_Message; }

        }

        public InvalidPdfException()
        {
        }

        public InvalidPdfException(String message)
        {
            this.m_Message = message;
        }
    }
}
