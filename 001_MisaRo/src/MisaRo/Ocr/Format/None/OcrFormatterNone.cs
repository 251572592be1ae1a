using System;

namespace MisaRo.Ocr.Format.None
{
	/// <summary>
	/// Leaves the recognised text as it is.
	/// </summary>
	public class OcrFormatterNone : IOcrFormatter
	{
		public Guid Id
		{
			get
			{
				return new Guid("{7623403D-5A66-45C4-80B8-5C4AEE6C4FAE}");
			}
		}

		public string Name
		{
			get
			{
				return "None";
			}
		}

		public OcrFormatterNone()
		{
		}

		/// <summary>
		/// Only a version is stored; a bad record is ignored.
		/// </summary>
		public OcrFormatterNone(MisaRoLib.Deserializer reader)
		{
			try
			{
				if (0 != reader.ReadInt32())
				{
					throw new Exception("Deserialization: Unexpected version.");
				}
			}
			catch (Exception)
			{
			}
		}

		public void Serialize(MisaRoLib.Serializer writer)
		{
			writer.Write(0); // Version
		}

		public override string ToString()
		{
			return this.Name;
		}

		public bool HasSetup()
		{
			return false;
		}

		public bool Setup()
		{
			return false;
		}

		public string Apply(string value, bool useDefault)
		{
			return value;
		}
	}
}
