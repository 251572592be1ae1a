using System;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.QuickChoice
{
	/// <summary>
	/// One choice of a quick choice field: the label shown to the operator and the value stored in
	/// the index field when it is checked.
	/// </summary>
	internal class QuickChoiceOption
	{
		internal string Label;
		internal string Value;

		internal QuickChoiceOption(string label, string value)
		{
			Label = label;
			Value = value;
		}

		internal QuickChoiceOption(Deserializer reader)
		{
			int version = reader.ReadInt32();
			if (0 != version)
			{
				throw new Exception("Deserialization: Unexpected quick choice option version.");
			}
			Label = reader.ReadString();
			Value = reader.ReadString();
		}

		internal void Serialize(Serializer writer)
		{
			writer.Write(0);
			writer.Write(Label);
			writer.Write(Value);
		}

		public override string ToString()
		{
			return Label;
		}
	}
}
