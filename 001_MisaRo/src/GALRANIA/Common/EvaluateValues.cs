using System;
using System.Collections.Generic;
using System.Globalization;

namespace GALRANIA.Common
{
	/// <summary>
	/// Base of the evaluators whose tags stand for values known at export time (batch name,
	/// counts, export time, index values). Each Evaluate sets the values of this call, then the
	/// stored text is evaluated; the options table is built once and kept, so the index field
	/// names set by UpdateMenu stay for Localize.
	/// </summary>
	internal abstract class EvaluateValues : EvaluateText
	{
		/// <summary>
		/// Number of index value options offered; the menu shows only those the job has.
		/// </summary>
		internal const int IndexValueCount = 100;

		private readonly Dictionary<string, string> m_Values = new Dictionary<string, string>();
		private IList<string> m_IndexValues;
		private EvaluateOption[] m_Options = new EvaluateOption[0];

		internal override EvaluateOption[] Options()
		{
			return m_Options;
		}

		internal override Syntax SyntaxCheck()
		{
			return Syntax.Text;
		}

		protected void SetOptions(List<EvaluateOption> options)
		{
			m_Options = options.ToArray();
		}

		protected static EvaluateOption Item(string menu, string text, string value, string help, string tag)
		{
			return new EvaluateOption(menu, string.Empty, text, value, help, tag, true);
		}

		/// <summary>
		/// A separator; the next item starts a new group.
		/// </summary>
		protected static EvaluateOption Separator()
		{
			return new EvaluateOption(string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty);
		}

		/// <summary>
		/// The "Clear" item and an example of literal text, which start every menu.
		/// </summary>
		protected static void AddClear(List<EvaluateOption> options)
		{
			options.Add(Item(string.Empty, "Clear", string.Empty, string.Empty, string.Empty));
			options.Add(Separator());
			options.Add(Item(string.Empty, "My text here", "My text here", "This is an example. You can type in any text you want.", string.Empty));
			options.Add(Separator());
		}

		protected static void AddTime(List<EvaluateOption> options, string menu)
		{
			options.Add(Item(menu, "Year", "{Year}", "Four digits", "<Year>"));
			options.Add(Item(menu, "Month", "{Month}", "Two digits", "<Month>"));
			options.Add(Item(menu, "Day", "{Day}", "Two digits", "<Day>"));
			options.Add(Item(menu, "Hour", "{Hour}", "Two digits, 00 to 23", "<Hour>"));
			options.Add(Item(menu, "Minute", "{Minute}", "Two digits", "<Minute>"));
			options.Add(Item(menu, "Second", "{Second}", "Two digits", "<Second>"));
		}

		protected static void AddIndexValues(List<EvaluateOption> options)
		{
			options.Add(Separator());
			for (int i = 1; i <= IndexValueCount; i++)
			{
				options.Add(Item("Index value", string.Format("Index value {0}", i), string.Format("{{Index value {0}}}", i), string.Empty, string.Format("<IndexValue{0}>", i)));
			}
		}

		/// <summary>
		/// Starts an evaluation: forgets the values of the previous one.
		/// </summary>
		protected void Start(IList<string> indexValues)
		{
			m_Values.Clear();
			m_IndexValues = indexValues;
		}

		protected void Set(string tag, object value)
		{
			m_Values[tag] = Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		protected void SetTime(DateTime time)
		{
			Set("<Year>", time.ToString("yyyy", CultureInfo.InvariantCulture));
			Set("<Month>", time.ToString("MM", CultureInfo.InvariantCulture));
			Set("<Day>", time.ToString("dd", CultureInfo.InvariantCulture));
			Set("<Hour>", time.ToString("HH", CultureInfo.InvariantCulture));
			Set("<Minute>", time.ToString("mm", CultureInfo.InvariantCulture));
			Set("<Second>", time.ToString("ss", CultureInfo.InvariantCulture));
		}

		/// <summary>
		/// The value of a tag of this evaluator; null for an unknown tag. While the menu is
		/// checked (allowAllFields) a known tag without a value gives an empty string.
		/// </summary>
		internal override string OptionValue(string tag, bool allowAllFields)
		{
			int number;
			if (tag.StartsWith("<IndexValue") && int.TryParse(tag.Substring(11, tag.Length - 12), NumberStyles.None, CultureInfo.InvariantCulture, out number) && 0 < number)
			{
				return GetValue(m_IndexValues, number - 1, allowAllFields);
			}
			string value;
			if (m_Values.TryGetValue(tag, out value))
			{
				return value;
			}
			if (allowAllFields)
			{
				foreach (EvaluateOption option in m_Options)
				{
					if (tag == option.Tag)
					{
						return string.Empty;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Splits a stored text the way Evaluate does: the pieces alternate literal text and tag,
		/// starting with literal text. Unbalanced quotes throw.
		/// </summary>
		protected static string[] Pieces(string text)
		{
			string[] pieces = string.Format("\"{0}\"", text).Replace("\"\"", "").Replace("><", ">\"\"<").Split('"');
			if (0 == pieces.Length % 2)
			{
				throw new Exception();
			}
			return pieces;
		}
	}
}
