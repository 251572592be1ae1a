/*
 * Writes a document to a serializer stream and reads it back as a plain in-memory document.
 * Serialize writes a version tag, then the number, creation time and valid flag, then a count
 * followed by id, label and value for each index field, then a count followed by each page.
 * Deserialize reads the same fields in the same order into the public fields, so the two methods
 * must change together. Pages are written and read through PageFromDisk, which also receives the
 * directory and, when writing, a running image number.
 */
using System;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo
{
	internal class DocumentFromDisk : ICbDocument
	{
        /// <summary>
        /// These fields are filled only by Deserialize, and the interface members read them
        /// directly.
        /// </summary>
        public int m_Number;
        public DateTime m_CreationDateTime;
        public bool m_Valid;
        public Guid[] m_IndexId;
        public string[] m_IndexLabel;
        public string[] m_IndexValue;
        public IPage[] m_Page;

		public int Number
		{
			get { return m_Number; }
		}
		public DateTime CreationDateTime
		{
			get { return m_CreationDateTime; }
		}
		public bool Valid
		{
			get { return m_Valid; }
		}
		public int IndexDataCount
		{
			// The count comes from the id array. Deserialize allocates the label and value arrays
			// with the same length.
			get { return m_IndexId.Length; }
		}
		public Guid GetIndexDataId(int position)
		{
			// Out-of-range positions return Guid.Empty here, and null in the label and value
			// getters, rather than throwing.
			if (0 <= position && m_IndexId.Length > position)
				return m_IndexId[position];
			return Guid.Empty;
		}
		public string GetIndexDataLabel(int position)
		{
			if (0 <= position && m_IndexLabel.Length > position)
				return m_IndexLabel[position];
			return null;
		}
		public string GetIndexDataValue(int position)
		{
			if (0 <= position && m_IndexValue.Length > position)
				return m_IndexValue[position];
			return null;
		}
		public int PageCount
		{
			get { return m_Page.Length; }
		}
		public IPage GetPage(int pageNumber)
		{
			if (1 <= pageNumber && m_Page.Length >= pageNumber)
				return m_Page[pageNumber - 1];
			return null;
		}

		// Serialize/Deserialize:

		internal static void Serialize(MisaRoLib.Serializer writer, ICbDocument document, string batchFailedDirectory, ref int imageNumber)
		{
			// Version tag. Deserialize accepts only 0.
			writer.Write((int)0);

			writer.Write(document.Number);
			writer.Write(document.CreationDateTime);
			writer.Write(document.Valid);

			writer.Write((int)document.IndexDataCount);
			for (int i = 0; i < document.IndexDataCount; i++)
			{
				writer.Write(document.GetIndexDataId(i));
				writer.Write(document.GetIndexDataLabel(i));
				writer.Write(document.GetIndexDataValue(i));
			}

			writer.Write((int)document.PageCount);
			// Pages are fetched 1-based. imageNumber is passed by ref so PageFromDisk can advance
			// one counter across pages and documents.
			for (int p = 1; p <= document.PageCount; p++)
				PageFromDisk.Serialize(writer, document.GetPage(p), batchFailedDirectory, ref imageNumber);
		}

		internal static ICbDocument Deserialize(MisaRoLib.Deserializer reader, string batchFailedDirectory)
		{
			DocumentFromDisk doc = new DocumentFromDisk();
			
			int version = reader.ReadInt32();

			// Any other version throws an Exception with no message.
			if (0 == version)
			{
				doc.m_Number = reader.ReadInt32();
				doc.m_CreationDateTime = reader.ReadDate();
				doc.m_Valid = reader.ReadBoolean();

				int k = reader.ReadInt32();
				doc.m_IndexId = new Guid[k];
				doc.m_IndexLabel = new string[doc.m_IndexId.Length];
				doc.m_IndexValue = new string[doc.m_IndexId.Length];
				for (int i = 0; i < doc.m_IndexId.Length; i++)
				{
					doc.m_IndexId[i] = reader.ReadGuid();
					doc.m_IndexLabel[i] = reader.ReadString();
					doc.m_IndexValue[i] = reader.ReadString();
				}
				doc.m_Page = DeserializePages(reader, batchFailedDirectory);
			}
			else
				throw new Exception();

			return doc;
		}
		private static IPage[] DeserializePages(MisaRoLib.Deserializer reader, string batchFailedDirectory)
		{
			// The page count is read first, then exactly that many pages are read.
			IPage[] p = new IPage[reader.ReadInt32()];
			for (int i = 0; i < p.Length; i++)
				p[i] = PageFromDisk.Deserialize(reader, batchFailedDirectory);
			return p;
		}
	}
}
