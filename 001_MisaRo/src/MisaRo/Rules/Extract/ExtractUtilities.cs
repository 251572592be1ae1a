using System;
using System.Collections.Generic;
using MisaRoLib;

namespace MisaRo.Rules.Extract
{
	/// <summary>
	/// Helpers shared by the extract, edit and format rules.
	/// </summary>
	internal static class ExtractUtilities
	{
		/// <summary>
		/// Position of the index field with this label; throws when there is none.
		/// </summary>
		internal static int GetIndex(this IndexInfo[] indexInfo, string indexFieldName)
		{
			for (int i = 0; i < indexInfo.Length; i++)
			{
				if (indexFieldName == indexInfo[i].Label)
				{
					return i;
				}
			}
			throw new Exception(string.Format("Cannot find Index field {0}.", indexFieldName));
		}

		/// <summary>
		/// Word boundaries of a line, in increasing order: 0, the position of each space, the
		/// position after each space and the line length. For "ab cd" this gives 0, 2, 3, 5.
		/// </summary>
		internal static List<int> WordSeparators(string value)
		{
			List<int> separators = new List<int>();
			separators.Add(0);
			for (int i = 0; i < value.Length; i++)
			{
				if (' ' == value[i])
				{
					if (!separators.Contains(i))
					{
						separators.Add(i);
					}
					separators.Add(i + 1);
				}
			}
			if (!separators.Contains(value.Length))
			{
				separators.Add(value.Length);
			}
			return separators;
		}

		/// <summary>
		/// Replaces every occurrence of text by by. With wholeWord an occurrence counts only when no
		/// letter or digit touches it on either side.
		/// </summary>
		internal static string Replace(string value, string text, string by, bool wholeWord, StringComparison comparison)
		{
			if (string.IsNullOrEmpty(value) || string.IsNullOrEmpty(text))
			{
				return value;
			}
			System.Text.StringBuilder result = new System.Text.StringBuilder();
			int start = 0;
			for (int index = value.IndexOf(text, comparison); -1 != index; index = value.IndexOf(text, index + 1, comparison))
			{
				if (index < start)
				{
					continue;
				}
				int end = index + text.Length;
				if (wholeWord && (0 < index && char.IsLetterOrDigit(value[index - 1]) || end < value.Length && char.IsLetterOrDigit(value[end])))
				{
					continue;
				}
				result.Append(value, start, index - start).Append(by);
				start = end;
				if (start >= value.Length)
				{
					break;
				}
			}
			result.Append(value, start, value.Length - start);
			return result.ToString();
		}
	}
}
