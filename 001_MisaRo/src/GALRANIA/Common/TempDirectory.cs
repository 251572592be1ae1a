using System;

namespace GALRANIA.Common
{
    /// <summary>
    /// <para>Klasse liefert Pfad und speichert Dateien in einem für den Benutzer privaten Verzeichnis.</para>
    /// <para>Eine Client-Instanz muss ihren Pfad vom Server exklusiv erhalten.</para>
    /// </summary>
    internal class TempDirectory
    {
        static private readonly object NewInstanceLock = new Object();
        /// <summary>
        /// Reference count of clients sharing the directory; it is deleted when the count returns
        /// to zero.
        /// </summary>
        static private int m_Clients;
        static private string m_Path = string.Empty;
        static private string m_ShortPath = string.Empty;
        /// <summary>
        /// Shared counter that keeps temp file names unique across all clients of the directory.
        /// </summary>
        static private int m_FileNumber;

        /// <summary>
        /// <para>Directory is only valid for one client.</para>
        /// </summary>
        internal static string Path
        {
            get
            {
                return m_Path;
            }
        }

        /// <summary>
        /// <para>Directory is only valid for one client.</para>
        /// </summary>
        internal static string ShortPath
        {
            get
            {
                return m_ShortPath;
            }
        }

        /// <summary>
        /// <para>Open / create the server directory if necessary.</para>
        /// <para>The directory will be shared by all clients.</para>
        /// <para>Files must have a unique name in the shared directory.</para>
        /// <para>This directory will be deleted after use by Close() of the last client.</para>
        /// </summary>
        internal static void Open(string connectorStringId, int fileNumber)
        {
            lock (NewInstanceLock)
            {
                // Only the first client creates the path and seeds the file counter; later
                // fileNumber arguments are ignored.
                if (string.IsNullOrEmpty(m_Path))
                {
                    m_Clients = 0;
                    // The path depends on the first client's connector id; later clients share it
                    // whatever their own id.
                    m_Path = Utilities.GetSpecialName(Utilities.SpecialName.ExportTempDirectory, connectorStringId);
                    m_ShortPath = Utilities.GetSpecialName(Utilities.SpecialName.ShortPathName, m_Path);
                    m_FileNumber = fileNumber;
                }
                m_Clients++;
            }
        }

        /// <summary>
        /// <para>Notify last client to close the server.</para>
        /// </summary>
        internal static void Close()
        {
            // Like Open, this takes the lock, so the decrement cannot race with a
            // concurrent Open or Close.
            lock (NewInstanceLock)
            {
                if (!string.IsNullOrEmpty(m_Path))
                {
                    // Each Open must be paired with exactly one Close; an extra Close deletes the
                    // directory while others still use it.
                    if (--m_Clients == 0)
                    {
                        Utilities.DeleteDirectory(m_Path);
                        m_Path = string.Empty;
                        m_ShortPath = string.Empty;
                        // Reset so the next first Open starts a fresh counter.
                        m_FileNumber = 0;
                    }
                }
            }
        }

        /// <summary>
        /// <para>Returns a complete new file name of a file within the exclusive Client directory.</para>
        /// </summary>
        /// <param name="fileExtension">required</param>
        /// <returns>fully qualified new file name</returns>
        internal static string NewFileName(string fileExtension)
        {
            // Passing the counter by ref advances it, so consecutive calls return distinct names.
            return Utilities.GetTempFileName(m_Path, ref m_FileNumber, fileExtension);
        }

        /// <summary>
        ///  <para>Returns a complete new file name of a file within the short path of the exclusive Client directory.</para>
        /// </summary>
        /// <param name="fileExtension">required</param>
        /// <returns>fully qualified new file name</returns>
        internal static string NewShortFileName(string fileExtension)
        {
            // Same counter as NewFileName, so long and short names never collide.
            return Utilities.GetTempFileName(m_ShortPath, ref m_FileNumber, fileExtension);
        }
    }
}
