using System;
using System.Windows.Forms;

namespace GALRANIA.Common
{
	/// <summary>
	///   Display Wait cursor, restore at end of the wait, e.g. process or function.
	///   Can be used within using(){... Consider  .Close() for Dispose() callers.
	/// </summary>
    internal class WaitCursor : IDisposable
	{
        private readonly Form m_Form;
        private readonly Cursor m_Cursor;

        /// <summary>
        /// A null form is allowed and makes the object a no-op.
        /// </summary>
        public WaitCursor(Form form)
		{
			m_Form = form;
			if (m_Form != null)
			{
				// save original cursor value 
				m_Cursor = m_Form.Cursor;
				m_Form.Cursor = Cursors.WaitCursor;
			}
		}

		/// <summary>
		///  Additionally used to implement IDisposable (enable using), but calling Close is recommended instead.
		/// </summary>
		public void Dispose()
		{
			// Close can run more than once; each call restores the cursor saved at construction.
			Close();
		}

		/// <summary>
		///  Preferred restore of original cursor. Same as Dispose().
		/// </summary>
		internal void Close()
		{
			if (m_Form != null)
			{
				// Restores the cursor saved at construction, not the form's default cursor.
				m_Form.Cursor = m_Cursor;
			}
		}
	}
}
