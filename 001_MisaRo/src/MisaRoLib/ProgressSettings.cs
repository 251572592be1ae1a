using System;
using System.Globalization;
using MisaRoLib;

namespace GALRANIA.Common
{
	/// <summary>
	/// The settings of the progress window CB_Progress.exe: how many lines it keeps, where it
	/// pops up and its margins in pixels. ToString() and Settings carry them to nested connectors
	/// as one line; CmdLine() gives the arguments of CB_Progress.exe after "/CB 1".
	/// </summary>
	public class ProgressSettings
	{
		public enum PopupLocation { TopLeft = 0, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight }

		public bool Enabled = true;
		public int MaxLines = 5;
		public PopupLocation Location = PopupLocation.BottomRight;
		public int TopMargin = 10;
		public int LeftMargin = 10;
		public int RightMargin = 10;
		public int BottomMargin = 10;
		public bool CloseDuringValidation;

		public ProgressSettings()
		{
		}

		public ProgressSettings(Deserializer reader)
		{
			if (0 != reader.ReadInt32())
				throw new Exception("Deserialization: Unexpected version.");
			Enabled = reader.ReadBoolean();
			MaxLines = reader.ReadInt32();
			Location = (PopupLocation)reader.ReadInt32();
			TopMargin = reader.ReadInt32();
			LeftMargin = reader.ReadInt32();
			BottomMargin = reader.ReadInt32();
			RightMargin = reader.ReadInt32();
			CloseDuringValidation = reader.ReadBoolean();
		}

		public void Serialize(Serializer writer)
		{
			writer.Write(0);
			writer.Write(Enabled);
			writer.Write(MaxLines);
			writer.Write((int)Location);
			writer.Write(TopMargin);
			writer.Write(LeftMargin);
			writer.Write(BottomMargin);
			writer.Write(RightMargin);
			writer.Write(CloseDuringValidation);
		}

		/// <summary>
		/// The arguments of the CB_Progress.MainForm constructor: maxLines location topMargin
		/// leftMargin bottomMargin rightMargin.
		/// </summary>
		public string CmdLine()
		{
			return string.Join(" ", new[] { MaxLines, (int)Location, TopMargin, LeftMargin, BottomMargin, RightMargin });
		}

		/// <summary>
		/// CmdLine() followed by CloseDuringValidation and Enabled as 0 or 1.
		/// </summary>
		public override string ToString()
		{
			return CmdLine() + " " + (CloseDuringValidation ? 1 : 0) + " " + (Enabled ? 1 : 0);
		}

		/// <summary>
		/// Takes the values from the text of ToString(); null or text of another form changes
		/// nothing.
		/// </summary>
		public string Settings
		{
			set
			{
				string[] parts = (value ?? string.Empty).Split(' ');
				int[] numbers = new int[8];
				if (numbers.Length != parts.Length)
					return;
				for (int index = 0; index < numbers.Length; index++)
					if (!int.TryParse(parts[index], NumberStyles.Integer, CultureInfo.InvariantCulture, out numbers[index]))
						return;
				MaxLines = numbers[0];
				Location = (PopupLocation)numbers[1];
				TopMargin = numbers[2];
				LeftMargin = numbers[3];
				BottomMargin = numbers[4];
				RightMargin = numbers[5];
				CloseDuringValidation = 0 != numbers[6];
				Enabled = 0 != numbers[7];
			}
		}
	}
}
