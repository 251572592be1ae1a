/*
 * Writes a batch, with its index fields and documents, to Batch.CBBatch in a given directory and
 * rebuilds an in-memory batch from that file. Serialize walks the source batch in the same order
 * that Deserialize reads it. That order is: version 0, name, creation time, counted index fields,
 * first and last document numbers, counted documents, then seven image and page totals. The
 * rebuilt object answers the batch interface from its own fields, and it hands documents to
 * DocumentFromDisk and index fields to IndexFieldFromDisk.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo
{
    internal class BatchFromDisk : ICbBatch
    {
        internal static void Serialize(ICbBatch batch, string batchFailedDirectory)
        {
            // The directory is created first so the FileStream can open the file even if the
            // directory does not exist yet. FileMode.Create then replaces any earlier batch file.
            Directory.CreateDirectory(batchFailedDirectory);
            string filePathBatch = Path.Combine(batchFailedDirectory, "Batch.CBBatch");
            using (Stream outText = new FileStream(filePathBatch, FileMode.Create, FileAccess.Write))
            {
                using (Serializer writer = new Serializer(outText))
                {
                    const int fileFormatVersion1 = 0;
                    writer.Write(fileFormatVersion1);

                    writer.Write(batch.Name);
                    writer.Write(batch.CreationDateTime);
                    // This count is the length prefix that DeserializeIndexFields reads to size
                    // its array.
                    writer.Write(batch.IndexFieldCount);
                    int i;
                    for (i = 0; i < batch.IndexFieldCount; i++)
                    {
                        IndexFieldFromDisk.Serialize(writer, batch.GetIndexField(i));
                    }
                    writer.Write(batch.FirstDocumentNumber);
                    writer.Write(batch.LastDocumentNumber);
                    writer.Write(batch.DocumentCount);
                    // Passed by ref to every document call, so any value one document sets carries
                    // over to the next document in the batch.
                    var maxWidth = 0;
                    // Documents are numbered from 1 to match GetDocument, while the index fields
                    // above start at 0.
                    for (int i1 = 1; i1 <= batch.DocumentCount; i1++)
                    {
                        DocumentFromDisk.Serialize(writer, batch.GetDocument(i1), batchFailedDirectory, ref maxWidth);
                    }

                    // Seven totals follow, in the fixed order that Deserialize assigns them.
                    writer.Write(batch.BitonalImagesCount);
                    writer.Write(batch.ColorImagesCount);
                    writer.Write(batch.GrayscaleImagesCount);
                    writer.Write(batch.ManuallyDeletedPagesCount);
                    writer.Write(batch.TotalImagesCount);
                    writer.Write(batch.TotalPagesCount);
                    writer.Write(batch.VRSDeletedPagesCount);
                }
            }
        }

        internal static ICbBatch Deserialize(string batchFailedDirectory)
        {
            BatchFromDisk newbatch = new BatchFromDisk();
            Directory.CreateDirectory(batchFailedDirectory);
            string filePathBatch = Path.Combine(batchFailedDirectory, "Batch.CBBatch");
            using (Stream inText = new FileStream(filePathBatch, FileMode.Open, FileAccess.Read))
            {
                using (Deserializer reader = new Deserializer(inText))
                {
                    const int expectedFileFormatVersion1 = 0;
                    var fileFormatVersion1 = reader.ReadInt32();
                    // Any version other than 0 throws an exception with no message, and no batch
                    // is returned.
                    if (fileFormatVersion1 == expectedFileFormatVersion1)
                    {
                        // Starts empty, and nothing in the file fills it.
                        newbatch.m_ReleaseData = new Dictionary<string, string>();

                        newbatch.m_Name = reader.ReadString();
                        newbatch.m_CreationDateTime = reader.ReadDate();
                        newbatch.m_IndexField = DeserializeIndexFields(reader);
                        newbatch.m_FirstDocumentNumber = reader.ReadInt32();
                        // The stored last number is read to keep the stream aligned. The
                        // LastDocumentNumber property recomputes it from the first number and the
                        // document count instead.
                        newbatch.m_LastDocumentNumber = reader.ReadInt32();
                        // Documents also receive the directory path, just as on the writing side.
                        newbatch.m_Document = DeserializeDocuments(reader, batchFailedDirectory);

                        newbatch.m_BitonalImages = reader.ReadInt32();
                        newbatch.m_ColorImages = reader.ReadInt32();
                        newbatch.m_GrayscaleImages = reader.ReadInt32();
                        newbatch.m_ManuallyDeletedPages = reader.ReadInt32();
                        newbatch.m_TotalImages = reader.ReadInt32();
                        newbatch.m_TotalPages = reader.ReadInt32();
                        newbatch.m_VrsDeletedPages = reader.ReadInt32();
                    }
                    else
                    {
                        throw new Exception();
                    }
                }
            }
            return newbatch;
        }

        /// <summary>
        /// Reads the count that Serialize wrote, then that many index fields. A count of 0 gives an
        /// empty array.
        /// </summary>
        private static IIndexField[] DeserializeIndexFields(Deserializer reader)
        {
            var result = new IIndexField[reader.ReadInt32()];
            for (int pos = 0; pos < result.Length; pos++)
            {
                result[pos] = IndexFieldFromDisk.Deserialize(reader);
            }
            return result;
        }

        /// <summary>
        /// Works the same way for documents. The array is 0-based even though GetDocument takes
        /// 1-based numbers.
        /// </summary>
        private static ICbDocument[] DeserializeDocuments(Deserializer reader, string batchFailedDirectory)
        {
            ICbDocument[] result = new ICbDocument[reader.ReadInt32()];
            for (int pos = 0; pos < result.Length; pos++)
            {
                result[pos] = DocumentFromDisk.Deserialize(reader, batchFailedDirectory);
            }
            return result;
        }

        #region ICbBatch Members

        public string Name
        {
            get { return m_Name; }
        }

        public DateTime CreationDateTime
        {
            get { return m_CreationDateTime; }
        }

        public int IndexFieldCount
        {
            // Counts come from the array lengths, not from stored values.
            get { return m_IndexField.Length; }
        }

        public IIndexField GetIndexField(int position)
        {
            return m_IndexField[position];
        }

        public int DocumentCount
        {
            get { return m_Document.Length; }
        }

        public int FirstDocumentNumber
        {
            get { return m_FirstDocumentNumber; }
        }

        /// <summary>
        /// Computed rather than stored: a first number of 5 with 3 documents gives 7.
        /// </summary>
        public int LastDocumentNumber
        {
            get { return m_FirstDocumentNumber + DocumentCount - 1; }
        }

        public ICbDocument GetDocument(int docNumber)
        {
            // docNumber is 1-based, so document 1 is element 0. A number of 0 or one above
            // DocumentCount throws IndexOutOfRangeException.
            return m_Document[docNumber - 1];
        }

        public int BitonalImagesCount
        {
            get { return m_BitonalImages; }
        }

        public int ColorImagesCount
        {
            get { return m_ColorImages; }
        }

        public int GrayscaleImagesCount
        {
            get { return m_GrayscaleImages; }
        }

        public int ManuallyDeletedPagesCount
        {
            get { return m_ManuallyDeletedPages; }
        }

        public int TotalImagesCount
        {
            get { return m_TotalImages; }
        }

        public int TotalPagesCount
        {
            get { return m_TotalPages; }
        }

        public int VRSDeletedPagesCount
        {
            get { return m_VrsDeletedPages; }
        }

        #endregion

        /// <summary>
        /// These fields are public so they can be set directly. Deserialize fills them, and the
        /// interface members read them.
        /// </summary>
        public IDictionary<string, string> m_ReleaseData;
        public string m_Name;
        public DateTime m_CreationDateTime;
        public IIndexField[] m_IndexField;
        public int m_FirstDocumentNumber;
        public int m_LastDocumentNumber;
        public ICbDocument[] m_Document;
        public int m_BitonalImages;
        public int m_ColorImages;
        public int m_GrayscaleImages;
        public int m_ManuallyDeletedPages;
        public int m_TotalImages;
        public int m_TotalPages;
        public int m_VrsDeletedPages;
    }
}
