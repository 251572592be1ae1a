/*
 * Turns a compact mask string into two parallel per-position arrays, one holding literal
 * characters and one holding mask codes, and uses them to check input and to lay input out. The
 * constructor does all the parsing, and the arrays never change afterwards. Validate and
 * ValidateWholeWord walk the value and the mask in step and report the first failing position.
 * Convert pours value characters into '?' slots from the left or from the right and keeps the
 * literals around them. IsSeparator, Length and MaskHasCustomCharacter read the same arrays.
 */
using System;
using System.Collections.Generic;
using MisaRo.Rules.Extract;
using MisaRo.Rules.Format.Text;
using StringComparison = System.StringComparison;

namespace MisaRo
{
    internal class ExpandedMask
    {
        /// <summary>
        /// At each position only one of the two arrays carries meaning: a literal position has its
        /// character here and '\0' in m_MaskChar, and a code position has '\0' here.
        /// </summary>
        private readonly char[] m_StaticChar;
        /// <summary>
        /// Holds the mask code for each position, or '\0' for a literal. Codes are stored as
        /// written, so any character after '&lt;' is accepted.
        /// </summary>
        private readonly char[] m_MaskChar;

        internal int Length
        {
            get
            {
                return m_StaticChar.Length;
            }
        }

        /// <summary>
        /// Parses quoted runs and angle-bracket codes, and any other character at the top level
        /// throws. Example: a quoted '(' followed by &lt;93&gt; and a quoted ')' gives a literal
        /// '(', three '9' slots and a literal ')', so Length is 5. An empty mask gives Length 0.
        /// </summary>
        internal ExpandedMask(string mask)
        {
            List<char> staticChar = new List<char>();
            List<char> maskChar = new List<char>();
            for (int index = 0; index < mask.Length; )
            {
                switch (mask[index])
                {
                    case '"':
                        // The search starts after the opening quote. Everything between the
                        // quotes, including '<' or spaces, is copied as literals, and an empty
                        // pair adds nothing.
                        int closingQuote = mask.IndexOf('"', ++index);
                        if (-1 == closingQuote)
                        {
                            throw new ArgumentException("Invalid mask: " + mask);
                        }
                        int length = closingQuote - index;
                        for (int i = 0; i < length; i++)
                        {
                            staticChar.Add(mask[index + i]);
                            maskChar.Add('\0');
                        }
                        index = closingQuote + 1;
                        break;
                    case '<':
                        // The single character right after '<' is the code, and any text between
                        // it and '>' is the repeat count.
                        char maskCode = (mask[++index]);
                        int closingAngle = mask.IndexOf('>', ++index);
                        if (-1 == closingAngle)
                        {
                            throw new ArgumentException("Invalid mask: " + mask);
                        }
                        // With no digits, as in <?>, there is one slot, while <A12> gives twelve.
                        // Non-numeric text makes Convert.ToInt32 throw, and a zero or negative
                        // count adds no slots.
                        int repeat = closingAngle == index ? 1 : System.Convert.ToInt32(mask.Substring(index, closingAngle - index));
                        for (int i = 0; i < repeat; i++)
                        {
                            staticChar.Add('\0');
                            maskChar.Add(maskCode);
                        }
                        index = closingAngle + 1;
                        break;
                    default:
                        throw new ArgumentException("Invalid mask: " + mask);
                }
            }
            m_StaticChar = staticChar.ToArray();
            m_MaskChar = maskChar.ToArray();
        }

        /// <summary>
        /// Returns the first failing index, or the point where checking stopped, which is the
        /// smallest of the mask length, the value length and minimumLength. Example: with a literal
        /// '(' and three '9' slots, the value "(1a" and minimumLength 4 return 2 at the 'a'.
        /// </summary>
        internal int Validate(string value, int minimumLength, CustomCharacterMask customCharacterMask, StringComparison comparison)
        {
            int index = 0;
            for (; index < m_MaskChar.Length && index < value.Length; index++)
            {
                if (index >= minimumLength)
                {
                    break;
                }
                switch (m_MaskChar[index])
                {
                    case '\0':
                        // Only CurrentCultureIgnoreCase folds case, through char.ToLower, and
                        // every other comparison value compares literals exactly.
                        if (StringComparison.CurrentCultureIgnoreCase == comparison)
                        {
                            if (char.ToLower(m_StaticChar[index]) != char.ToLower(value[index]))
                            {
                                return index;
                            }
                        }
                        else if (m_StaticChar[index] != value[index])
                        {
                            return index;
                        }
                        break;
                    case '9':
                        if (!char.IsDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'A':
                        if (!char.IsLetter(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'X':
                        if (!char.IsLetterOrDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    // A 'C' slot calls customCharacterMask, so the argument must be non-null when
                    // the mask has 'C' codes. Codes not listed in this switch, such as '?', accept
                    // any character.
                    case 'C':
                        if (!customCharacterMask.IsValid(value[index]))
                        {
                            return index;
                        }
                        break;
                }
            }
            return index;
        }

        /// <summary>
        /// Is true when any position carries the 'C' code. A mask without one never calls the
        /// custom mask during validation.
        /// </summary>
        internal bool MaskHasCustomCharacter
        {
            get
            {
                for (int index = 0; index < m_MaskChar.Length; index++)
                {
                    if ('C' == m_MaskChar[index])
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Works like Validate, except that minimumLength does not cap the walk. Past the minimum,
        /// checking goes on until a space appears, so a longer word is checked to its end or to the
        /// mask's end. A space before minimumLength is checked against the mask like any other
        /// character.
        /// </summary>
        internal int ValidateWholeWord(string value, int minimumLength, CustomCharacterMask customCharacterMask, StringComparison comparison)
        {
            int index = 0;
            for (; index < m_MaskChar.Length && index < value.Length; index++)
            {
                if (' ' == value[index] && index >= minimumLength)
                {
                    break;
                }
                switch (m_MaskChar[index])
                {
                    case '\0':
                        if (StringComparison.CurrentCultureIgnoreCase == comparison)
                        {
                            if (char.ToLower(m_StaticChar[index]) != char.ToLower(value[index]))
                            {
                                return index;
                            }
                        }
                        else if (m_StaticChar[index] != value[index])
                        {
                            return index;
                        }
                        break;
                    case '9':
                        if (!char.IsDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'A':
                        if (!char.IsLetter(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'X':
                        if (!char.IsLetterOrDigit(value[index]))
                        {
                            return index;
                        }
                        break;
                    case 'C':
                        if (!customCharacterMask.IsValid(value[index]))
                        {
                            return index;
                        }
                        break;
                }
            }
            return index;
        }

        /// <summary>
        /// Counts a position as a separator when it holds a literal space or a '?' slot. The index
        /// must lie in 0..Length-1.
        /// </summary>
        internal bool IsSeparator(int index)
        {
            return ' ' == m_StaticChar[index] || '?' == m_MaskChar[index];
        }

        /// <summary>
        /// Places value characters into '?' slots and copies literal positions, while positions
        /// with any other code emit nothing. Value characters beyond the slots are dropped, an
        /// empty value yields an empty string, and an unknown alignment throws.
        /// </summary>
        internal string Convert(string value, CRuleFormatText.Alignment hAlignment)
        {
            switch (hAlignment)
            {
                case CRuleFormatText.Alignment.Near:
                    {
                        List<char> result = new List<char>();
                        int valueIndex = 0;
                        int maskIndex = 0;
                        // The loop stops as soon as the value is used up, so literals after the
                        // last filled slot are not emitted here.
                        for (; maskIndex < m_MaskChar.Length && valueIndex < value.Length; maskIndex++)
                        {
                            switch (m_MaskChar[maskIndex])
                            {
                                case '\0':
                                    result.Add(m_StaticChar[maskIndex]);
                                    continue;
                                case '?':
                                    result.Add(value[valueIndex]);
                                    valueIndex++;
                                    continue;
                            }
                        }
                        // After the value runs out, unused '?' slots are dropped but the literals
                        // after the last '?' are kept. Example: with a literal '(', three '?' and
                        // a literal ')', the value "12" stops at index 3. The backward scan then
                        // finds the '?' at 3, so only ')' is appended, giving "(12)".
                        if (0 < value.Length && maskIndex < m_MaskChar.Length)
                        {
                            int scanIndex;
                            // Scans back from the end to the last '?' at or after maskIndex. If
                            // there is none, scanIndex ends at maskIndex-1 and the whole remaining
                            // tail is appended.
                            for (scanIndex = m_MaskChar.Length; --scanIndex >= 0 && ((scanIndex >= maskIndex) && ('?' != m_MaskChar[scanIndex]));)
                            {
                            }
                            maskIndex = scanIndex + 1;
                            for (; maskIndex < m_MaskChar.Length; maskIndex++)
                            {
                                result.Add(m_StaticChar[maskIndex]);
                            }
                        }
                        return new string(result.ToArray());
                    }
                case CRuleFormatText.Alignment.Far:
                    {
                        List<char> result = new List<char>();
                        // Mirrors Near by walking the value and the mask from their ends and
                        // collecting characters backwards, so unused slots drop from the left. The
                        // same mask and "12" collect ")21(", which becomes "(12)" after the
                        // reversal.
                        int valueIndex = value.Length - 1;
                        int maskIndex = m_MaskChar.Length;
                        // The decrement in the condition runs before the value check. When the
                        // value runs out, maskIndex already points at the first unprocessed
                        // position to the left, or at -1 when the mask is exhausted.
                        while (--maskIndex >= 0 && valueIndex >= 0)
                        {
                            switch (m_MaskChar[maskIndex])
                            {
                                case '\0':
                                    result.Add(m_StaticChar[maskIndex]);
                                    continue;
                                case '?':
                                    result.Add(value[valueIndex]);
                                    valueIndex--;
                                    continue;
                            }
                        }
                        if (0 < value.Length && -1 != maskIndex) // - If there's a character to place and a place to put it.
                        {
                            int scanIndex;
                            // Scans forward to the first '?' at or before maskIndex. The literals
                            // to its left are then added right to left, and the reversal puts them
                            // back in reading order.
                            for (scanIndex = -1; ++scanIndex < m_MaskChar.Length && ((scanIndex <= maskIndex) && ('?' != m_MaskChar[scanIndex]));)
                            {
                            }
                            maskIndex = scanIndex - 1;
                            for (; maskIndex >= 0; maskIndex--)
                            {
                                result.Add(m_StaticChar[maskIndex]);
                            }
                        }
                        result.Reverse();
                        return new string(result.ToArray());
                    }
            }
            throw new ArgumentException("Unexpected alignment " + hAlignment);
        }
    }
}
