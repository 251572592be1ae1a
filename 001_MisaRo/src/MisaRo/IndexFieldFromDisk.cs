/*
 * Holds one index field definition read back from a serialized stream and exposes it through
 * read-only properties. Serialize writes any IIndexField as a version tag of zero followed by
 * eight values in a fixed order. Deserialize reads them back in that same order into the public
 * fields. The stream carries no field names, so both methods must change together.
 */
using System;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo
{
	internal class IndexFieldFromDisk : IIndexField
	{
		public string m_Default;
		public string m_Format;
		public Guid m_Id;
		public string m_Label;
		public int m_MinimumLength;
		public bool m_ReadOnly;
		public bool m_Required;
		public bool m_Sticky;

		public string Default
		{
			get
			{
				return m_Default;
			}
		}

		public string Format
		{
			get
			{
				return m_Format;
			}
		}

		public Guid Id
		{
			get
			{
				return m_Id;
			}
		}

		public string Label
		{
			get
			{
				return m_Label;
			}
		}

		public int MinimumLength
		{
			get
			{
				return m_MinimumLength;
			}
		}

		public bool ReadOnly
		{
			get
			{
				return m_ReadOnly;
			}
		}

		public bool Required
		{
			get
			{
				return m_Required;
			}
		}

		public bool Sticky
		{
			get
			{
				return m_Sticky;
			}
		}

		/// <summary>
		/// Accepts any IIndexField, not only this class, so a live field can be written and later
		/// restored as an IndexFieldFromDisk.
		/// </summary>
		internal static void Serialize(Serializer writer, IIndexField indexField)
		{
			writer.Write(0);
			writer.Write(indexField.Default);
			writer.Write(indexField.Format);
			writer.Write(indexField.Id);
			writer.Write(indexField.Label);
			writer.Write(indexField.MinimumLength);
			writer.Write(indexField.ReadOnly);
			writer.Write(indexField.Required);
			writer.Write(indexField.Sticky);
		}

		internal static IIndexField Deserialize(Deserializer reader)
		{
			IndexFieldFromDisk result = new IndexFieldFromDisk();
			int version = reader.ReadInt32();
			// Only version zero is understood, and any other tag throws after the tag has been
			// consumed.
			if (version == 0)
			{
				result.m_Default = reader.ReadString();
				result.m_Format = reader.ReadString();
				result.m_Id = reader.ReadGuid();
				result.m_Label = reader.ReadString();
				result.m_MinimumLength = reader.ReadInt32();
				result.m_ReadOnly = reader.ReadBoolean();
				result.m_Required = reader.ReadBoolean();
				result.m_Sticky = reader.ReadBoolean();
			}
			else
			{
				throw new Exception();
			}
			return result;
		}
	}
}
