/*
 * Holds one option entry (menu, submenu, text, value, help, tag) and works out the text shown for
 * it. When the tag starts with either of the two checked prefixes, Caption takes its value from a
 * list of index field values, picked by Id relative to a first field id, and UpdateShow sets
 * ShowValue to a placeholder built from index field names, picked by the number inside the tag.
 * The copy constructor replaces only the value and keeps Id and ShowValue from the source.
 */
using System.Collections.Generic;

namespace GALRANIA.Common
{
    internal class EvaluateOption
    {
        internal string Menu;
        internal string SubMenu;
        internal string Text;
        internal string Help;
        internal string Tag;
        internal string Value;

        internal int Id;
        internal string ShowValue;

        internal EvaluateOption(string menu, string subMenu, string text, string value, string help, string tag, bool id)
        {
            this.Menu = menu;
            this.SubMenu = subMenu;
            this.Text = text;
            this.Value = value;
            this.Help = help;
            this.Tag = tag;
            // Id is 0 when the flag is true and -1 otherwise; ShowValue starts empty until
            // UpdateShow fills it.
            this.Id = id ? 0 : -1;
            this.ShowValue = string.Empty;
        }

        internal EvaluateOption(string menu, string subMenu, string text, string value, string help, string tag)
            : this(menu, subMenu, text, value, help, tag, false)
        {
        }

        internal EvaluateOption(EvaluateOption option, string value)
            : this(option.Menu, option.SubMenu, option.Text, value, option.Help, option.Tag)
        {
            this.Id = option.Id;
            this.ShowValue = option.ShowValue;
        }

        internal string Caption(int firstIndexFieldId, List<string> indexFieldValues)
        {
            if (this.Tag.StartsWith("<IndexValue") || this.Tag.StartsWith("<çàùexValue"))
            {
                // Ids past the end of the supplied values give an empty caption, e.g. first id 5
                // with 3 values covers ids 5 to 7, so Id 8 returns empty.
                if (firstIndexFieldId + indexFieldValues.Count <= this.Id)
                {
                    return string.Empty;
                }
                string value = Utilities.GetValue(indexFieldValues, this.Id - firstIndexFieldId);
                if (!string.IsNullOrEmpty(value))
                {
                    return value;
                }
            }
            // A tag without an index prefix, or an empty looked-up value, falls back to Text.
            return this.Text;
        }

        internal void UpdateShow(List<string> indexFieldNames)
        {
            if (this.Tag.StartsWith("<IndexValue") || this.Tag.StartsWith("<çàùexValue"))
            {
                this.ShowValue = string.Empty;
                // Drops the 11-character prefix and the last character, so "<IndexValue3>" yields
                // 3; Convert.ToInt32 throws on text that is not a number.
                int index = System.Convert.ToInt32(this.Tag.Substring(11, this.Tag.Length - 12));
                // The number is 1-based; out of range leaves ShowValue empty.
                if (0 < index && index <= indexFieldNames.Count)
                {
                    // The doubled braces are escapes, giving for example "{@Name}".
                    this.ShowValue = string.Format("{{@{0}}}", indexFieldNames[index - 1]);
                }
            }
        }
    }
}
