using System;
using System.Collections.Generic;

namespace GALRANIA.Common
{
	/// <summary>Convenience class to throw on errors.</summary>
	class InvalidListException : Exception
	{
		/// <summary>The error message.</summary>
		public override String Message { get { return m_Message; } }
		/// <summary>The error message.</summary>
		readonly string m_Message = "This is an invalid list.";
		/// <summary>Constructor for this exception.</summary>
		internal InvalidListException() {}
		/// <summary>Constructor for this exception.</summary>
		/// <param name="message">The error message.</param>
		internal InvalidListException(string message)
		{
			m_Message = message;
		}
	}

	/// <summary>Allows validation and evaluation of a list of numbers and ranges of numbers. <br/>
	/// For example 1, 2, 17-21, -1 in a count of 25 equals 1, 2, 17, 18, 19, 20, 21, 25.</summary>
	class NumberList
	{
		/// <summary>Checks for minus sign.</summary>
		/// <param name="ch">character to check.</param>
		/// <returns>True: character is minus sign.</returns>
		static private bool IsMinus(char ch)
		{
			return '-' == ch;
		}

		/// <summary>Checks for comma. </summary>
		/// <param name="ch">character to check.</param>
		/// <returns>True: character is a comma.</returns>
		static bool IsComma(char ch)
		{
			return ',' == ch;
		}

		/// <summary>Check for decimal digit which is not 0.</summary>
		/// <param name="ch">character to check.</param>
		/// <returns>True: character is a decimal digit and it's not 0.</returns>
		static bool IsDigitNot0(char ch)
		{
			return char.IsDigit(ch) && !('0' == ch);
		}

		/// <summary>Check for decimal digit.</summary>
		/// <param name="ch">character to check.</param>
		/// <returns>True: character is a decimal digit.</returns>
		static bool IsDigit(char ch)
		{
			return char.IsDigit(ch);
		}

		/// <summary>Skips leading and trailing white spaces.</summary>
		/// <param name="str">The string to check.</param>
		/// <returns>The new position.</returns>
		static string GetSpaces(string str)
		{
			return str.Trim();
		}

		/// <summary>Isolates the leading minus sign.</summary>
		/// <param name="str">The string to check.</param>
		/// <returns>The new position.</returns>
		static string GetMinus(string str)
		{
			if (0 == str.Length || !IsMinus(str[0])) throw new InvalidListException();
			return GetSpaces(str.Substring(1));
		}

		/// <summary>Isolates the leading comma.</summary>
		/// <param name="str">The string to check.</param>
		/// <returns>The new position.</returns>
		static string GetComma(string str)
		{
			if (0 == str.Length || !IsComma(str[0])) throw new InvalidListException();
			return GetSpaces(str.Substring(1));
		}

		/// <summary>Isolates the leading decimal digit which is not 0.</summary>
		/// <param name="str">The string to check.</param>
		/// <returns>The new position.</returns>
		static string GetDigitNot0(string str)
		{
			if (0 == str.Length || !IsDigitNot0(str[0])) throw new InvalidListException();
			return str.Substring(1);
		}

		/// <summary>Isolates the leading decimal digit.</summary>
		/// <param name="str">The string to check.</param>
		/// <returns>The new position.</returns>
		static string GetDigit(string str)
		{
			if (0 == str.Length || !IsDigit(str[0])) throw new InvalidListException();
			return str.Substring(1);
		}

		/// <summary>Isolates the leading decimal digits (including trailing 0s).</summary>
		/// <param name="str">The string to check.</param>
		/// <returns>The new position.</returns>
		static string GetDigits(string str)
		{
			str = GetDigitNot0(str);
			while (0 != str.Length && IsDigit(str[0])) str = GetDigit(str);
			return GetSpaces(str);
		}

		/// <summary>Isolates the leading number at the current position.</summary>
		/// <param name="str">The string to check.</param>
		/// <param name="value">The number</param>
		/// <returns>A number.</returns>
		static string GetNumber(string str, out int value)
		{
			bool fMinus = false;
			if (0 != str.Length && IsMinus(str[0]))
			{
				str = GetMinus(str);
				fMinus = true;
			}
			string s = str;
			str = GetDigits(str);
			// The digit text is the part that GetDigits consumed. The leading digit must be
			// non-zero, so 0 and numbers such as 05 are rejected.
			value = (fMinus ? -1 : 1) * Convert.ToInt32(s.Substring(0, s.Length - str.Length));
			return GetSpaces(str);
		}

		/// <summary>Isolates the leading range of the current string.</summary>
		/// <param name="str">The string to check.</param>
		/// <param name="selectedItems">List of selected items, null for validation.</param>
		/// <returns>A string.</returns>
		static string GetRange(string str, ICollection<int> selectedItems, int count)
		{
			bool fRange = false;
			int start;
			int end = 0;
			str = GetNumber(str, out start);
			if (0 != str.Length && IsMinus(str[0]))
			{
				str = GetMinus(str);
				str = GetNumber(str, out end);
				fRange = true;
			}
			if (null == selectedItems)
			{
				// When validating, the only range rejected is one running downwards with both ends
				// of the same sign. Mixed signs such as 3--1 depend on the count and pass here.
				if (fRange && (0 < start && 0 < end || 0 > start && 0 > end) && start > end)
				{
					throw new InvalidListException(string.Format("Invalid range: {0} - {1}", start, end));
				}
			}
			else
			{
				int c = 0 > count ? 0 : count;
				// Negative numbers count from the end: with 25 items, -1 becomes 25 and -3 becomes
				// 23.
				if (0 > start) start = c + 1 + start;
				if (0 > end) end = c + 1 + end;
				if (!fRange)
				{
					// Single numbers are added without a range check against count, while range
					// members outside 1..count are dropped. Duplicates are added only once, in
					// first-seen order.
					if (!selectedItems.Contains(start)) selectedItems.Add(start);
				}
				else
				{
					if (start > end) throw new InvalidListException(string.Format("Invalid range: {0} - {1}", start, end));
					if (-1 < count)
					{
						for (int item = start; item <= end; item++)
						{
							if (!Utilities.In(item, 1, count)) continue;
							if (!selectedItems.Contains(item)) selectedItems.Add(item);
						}
					}
					else
					{
						// With no count, negatives resolve against 0, so -1 becomes 0.
						for (int item = start; item <= end; item++)
						{
							if (!selectedItems.Contains(item)) selectedItems.Add(item);
						}
					}
				}
			}
			return GetSpaces(str);
		}

		/// <summary>Validates a list of numbers and ranges of numbers.</summary>
		/// <param name="list">A list of numbers and ranges of numbers.</param>
		/// <exception cref="InvalidListException">Thrown when the list is not valid.</exception>
		internal static void Validate(string list)
		{
			// The list must begin with a number or range; an empty or blank list throws.
			string str = GetSpaces(list);
			str = GetRange(str, null, 0);
			while (0 != str.Length)
			{
				str = GetComma(str);
				str = GetRange(str, null, 0);
			}
		}

		/// <summary>Evaluates a list of numbers and ranges of numbers with a total count.</summary>
		/// <param name="list">A list of numbers and ranges of numbers.</param>
		/// <param name="count">The total count.</param>
		/// <returns>All numbers in the list.</returns>
		/// <exception cref="InvalidListException">Thrown when the list is not valid.</exception>
		internal static List<int> Evaluate(string list, int count)
		{
			// A count of 0 is allowed, and then every range member falls outside 1..count.
			if (0 > count) throw new InvalidListException(string.Format("Invalid count: {0}", count));
			List<int> items = new List<int>();
			string str = GetSpaces(list);
			str = GetRange(str, items, count);
			while (0 != str.Length)
			{
				str = GetComma(str);
				str = GetRange(str, items, count);
			}
			return items;
		}

		/// <summary>Evaluates a list of numbers and ranges of numbers.</summary>
		/// <param name="list">A list of numbers and ranges of numbers.</param>
		/// <returns>All numbers in the list.</returns>
		/// <exception cref="InvalidListException">Thrown when the list is not valid.</exception>
		internal static List<int> Evaluate(string list)
		{
			List<int> items = new List<int>();
			string str = GetSpaces(list);
			str = GetRange(str, items, -1);
			while (0 != str.Length)
			{
				str = GetComma(str);
				str = GetRange(str, items, -1);
			}
			return items;
		}
	}
}
