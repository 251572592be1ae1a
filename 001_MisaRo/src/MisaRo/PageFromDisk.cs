/*
 * Persists a page by writing its metadata to a serializer and copying its image into a directory,
 * and rebuilds a read-only page from that data. Serialize numbers the copied images through a
 * counter the caller owns, so each page in one save gets a distinct file name. Deserialize joins
 * the stored name with the same directory and a .tif extension. Fields and extended properties are
 * written and read in one fixed order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo
{
	internal class PageFromDisk : IPageEx
	{
		public int m_Number;
		public System.DateTime m_CreationDateTime;
		public int m_SheetNumber;
		public string m_OutputFileName;
		public System.Collections.Generic.IDictionary<string, string> m_Properties;

		public int Number
		{
			get
			{
				return m_Number;
			}
		}

		public System.DateTime CreationDateTime
		{
			get
			{
				return m_CreationDateTime;
			}
		}

		public int SheetNumber
		{
			get
			{
				return m_SheetNumber;
			}
		}

		public string OutputFileName
		{
			get
			{
				return m_OutputFileName;
			}
		}

		public IDictionary<string, string> Properties
		{
			get
			{
				return m_Properties;
			}
		}

		/// <summary>
		/// The counter advances once per page. With a starting value of 4, the image is copied to
		/// 4.tif and the caller's counter ends at 5. File.Copy throws if that target already
		/// exists.
		/// </summary>
		internal static void Serialize(Serializer writer, IPage page, string batchFailedDirectory, ref int imageNumber)
		{
			writer.Write(0);
			writer.Write(page.Number);
			writer.Write(page.CreationDateTime);
			File.Copy(page.OutputFileName, Path.Combine(batchFailedDirectory, imageNumber + ".tif"));
			writer.Write(imageNumber);
			imageNumber++;
			writer.Write(page.SheetNumber);

			IPageEx ssPage = page as IPageEx;
			// Pages that are not IPageEx still get a zero property count, so the reader can always
			// read a count.
			if (null == (page as IPageEx))
			{   // Write 0 properties if not extended.
				writer.Write(0);
				return;
			}
			writer.Write(ssPage.Properties.Count);
			foreach (KeyValuePair<string, string> pair in ssPage.Properties)
			{
				writer.Write(pair.Key);
				writer.Write(pair.Value);
			}
		}

		internal static IPage Deserialize(Deserializer reader, string batchFailedDirectory)
		{
			PageFromDisk result = new PageFromDisk();
			int version = reader.ReadInt32();
			if (version == 0)
			{
				result.m_Number = reader.ReadInt32();
				result.m_CreationDateTime = reader.ReadDate();
				result.m_OutputFileName = Path.Combine(batchFailedDirectory, reader.ReadString() + ".tif");
				result.m_SheetNumber = reader.ReadInt32();

				result.m_Properties = new Dictionary<string, string>();
				// The pre-decrement loop runs exactly count times, and a count of zero or less
				// adds nothing. A repeated key makes Add throw.
				int count = reader.ReadInt32();
				while (--count >= 0)
				{
					result.m_Properties.Add(reader.ReadString(), reader.ReadString());
				}
			}
			else
			{
				throw new Exception();
			}
			return result;
		}
	}
}
