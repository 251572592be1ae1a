/*
 * Converts template text between a stored form, a displayed form and a final evaluated string,
 * using option tags and values that each subclass supplies. In the stored form, literal runs sit
 * inside double quotes and tags such as <Tag> sit between them, so splitting on '"' alternates
 * between literal and tag. UpdateMenu lists the options in a popup menu and attaches a converted
 * copy of each option to its item, which UpdateText and ToolTip read back. Localize and Normalize
 * map between the stored and displayed forms, while Evaluate resolves each tag through OptionValue
 * and applies the path separator rules.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using GALRANIA.Proj;

namespace GALRANIA.Common
{
    /// <summary>
    /// Evaluate text
    /// </summary>
    abstract class EvaluateText
    {
        /// <summary>
        /// Chooses separator handling: WindowsPath turns '/' into '\', UnixPath turns '\' into '/',
        /// and Text leaves separators unchanged.
        /// </summary>
        internal enum Syntax
        {
            Text,
            WindowsPath,
            UnixPath
        }

        /// <summary>
        /// Returns source label
        /// </summary>
        internal abstract string Label();

        /// <summary>
        /// Returns options' data
        /// </summary>
        internal abstract EvaluateOption[] Options();

        /// <summary>
        /// Returns text syntax type
        /// </summary>
        internal abstract Syntax SyntaxCheck();

        /// <summary>
        /// Travese the menu to show all options
        /// </summary>
        internal void UpdateMenu(PopupMenu menu, ItemClickEventHandler clickHandler)
        {
            // Passes no index field names, so captions are built without them.
            UpdateMenu(menu, clickHandler, new List<string>());
        }

        internal void UpdateMenu(PopupMenu menu, ItemClickEventHandler clickHandler, List<string> indexFieldNames)
        {
            // Before any item is built, every tagged option must resolve with all fields allowed;
            // otherwise the menu setup throws an error that names the label and the tag.
            if (menu != null)
            {
                foreach (EvaluateOption t in Options())
                {
                    if (!string.IsNullOrEmpty(t.Tag) && OptionValue(t.Tag, true) == null)
                    {
                        throw new Exception(string.Format(
                            "Setup menu {0}: option {1} can't be evaluated", Label(), t.Tag));
                    }
                }
            }

            int indexField1 = -1;
            string show, value;
            BarSubItem[] menus = new BarSubItem[2];
            bool beginNewMenuLevelOne = false;
            int id = 0;
            // Ids are reassigned in display order, so the Ids that Options() returns are changed
            // by this call.
            foreach (EvaluateOption t in Options())
            {
                // Options with a negative Id are never shown, and one with no tag marks the start
                // of a new group for the next shown item.
                if (0 > t.Id)
                {
                    if (string.IsNullOrEmpty(t.Tag))
                    {
                        beginNewMenuLevelOne = true;
                    }
                    continue;
                }

                // A lone backslash value means nothing in plain text syntax, so it gets neither an
                // item nor an Id.
                if ("\\" == t.Value && Syntax.Text == SyntaxCheck())
                {
                    continue;
                }

                t.Id = id++;
                t.UpdateShow(indexFieldNames);
                if ("<IndexValue1>" == t.Tag || "<çàùexValue1>" == t.Tag)
                {
                    indexField1 = t.Id;
                }
                // indexField1 keeps the Id of the first-index-value option once it has been
                // reached, so only later captions can refer to it.
                show = t.Caption(indexField1, indexFieldNames);
                value = t.Value;
                switch (SyntaxCheck())
                {
                    case Syntax.WindowsPath:
                        show = show.Replace('/', '\\');
                        value = value.Replace('/', '\\');
                        break;
                    case Syntax.UnixPath:
                        show = show.Replace('\\', '/');
                        value = value.Replace('\\', '/');
                        break;
                }

                if (menu != null && clickHandler != null && !string.IsNullOrEmpty(show))
                {
                    BarButtonItem itemAdd = new BarButtonItem(menu.Manager, show);
                    itemAdd.Id = t.Id;
                    // The item carries a copy holding the separator-converted value, and
                    // UpdateText later reads that copy.
                    itemAdd.Tag = new EvaluateOption(t, value);
                    itemAdd.ItemClick += clickHandler;

                    if (string.IsNullOrEmpty(t.Menu))
                    {
                        menu.ItemLinks.Add(itemAdd, beginNewMenuLevelOne);
                    }
                    else if (string.IsNullOrEmpty(t.SubMenu))
                    {
                        // A first-level submenu is reused only while consecutive options share its
                        // caption; the same caption after a break creates a new submenu. Starting
                        // one clears the current second-level submenu.
                        if (null == menus[0] || menus[0].Caption != t.Menu)
                        {
                            menus[0] = new BarSubItem(menu.Manager, t.Menu);
                            menus[1] = null;
                            menu.ItemLinks.Add(menus[0], beginNewMenuLevelOne);
                        }
                        menus[0].ItemLinks.Add(itemAdd);
                    }
                    else
                    {
                        // Second-level submenus hang from the most recently created first-level
                        // submenu.
                        if (null == menus[1] || menus[1].Caption != t.SubMenu)
                        {
                            menus[1] = new BarSubItem(menu.Manager, t.SubMenu);
                            menus[0].ItemLinks.Add(menus[1]);
                        }
                        menus[1].ItemLinks.Add(itemAdd);
                    }
                }
                beginNewMenuLevelOne = false;
            }
        }

        /// <summary>
        /// Localize text
        /// </summary>
        internal string Localize(string text)
        {
            // Stored quotes are removed before <Quote> becomes '"', so the literal quote it yields
            // is kept. For example, "a"<Quote>"b" becomes a"b.
            string s = text.Replace("\"", "").Replace("<Quote>", "\"");
            foreach (EvaluateOption t in Options())
            {
                if (!string.IsNullOrEmpty(t.Tag))
                {
                    // ShowValue is substituted first, and Value only replaces whatever occurrences
                    // of the tag are left.
                    if (!string.IsNullOrEmpty(t.ShowValue))
                    {
                        s = s.Replace(t.Tag, t.ShowValue);
                    }
                    s = s.Replace(t.Tag, t.Value);
                }
            }

            switch (SyntaxCheck())
            {
                case Syntax.WindowsPath:
                    return s.Replace('/', '\\');
                case Syntax.UnixPath:
                    return s.Replace('\\', '/');
            }
            return s;
        }

        /// <summary>
        /// Reverses Localize. Each displayed value becomes a quoted tag, and the result is then
        /// wrapped so that literals end up inside quotes.
        /// </summary>
        internal string Normalize(string localizedText)
        {
            if (string.IsNullOrEmpty(localizedText))
            {
                return string.Empty;
            }

            string s = localizedText;
            // A literal quote closes the current literal, inserts the <Quote> tag and reopens. For
            // example, a"b becomes a"<Quote>"b, and after wrapping it becomes "a"<Quote>"b".
            s = s.Replace("\"", "\"<Quote>\"");
            // Options are walked from last to first, so later options take precedence when values
            // overlap.
            for (int index = Options().Length; 0 <= --index; )
            {
                EvaluateOption t = Options()[index];
                if (!string.IsNullOrEmpty(t.Tag))
                {
                    if (!string.IsNullOrEmpty(t.ShowValue))
                    {
                        s = s.Replace(t.ShowValue, string.Format("\"{0}\"", t.Tag));
                    }
                    s = s.Replace(t.Value, string.Format("\"{0}\"", t.Tag));
                }
            }

            // If the text begins with a brace and now begins with a tag, the opening quote is left
            // off so the text starts directly with that tag. The same holds for a closing brace
            // and a trailing tag below.
            if (localizedText.StartsWith("{") && s.StartsWith("\"<"))
            {
                s = s.Substring(1);
            }
            else
            {
                s = "\"" + s;
            }
            if (localizedText.EndsWith("}") && s.EndsWith(">\""))
            {
                s = s.Substring(0, s.Length - 1);
            }
            else
            {
                s += "\"";
            }
            // Merges adjacent tags by dropping the empty literal between them, so "<A>""<B>"
            // becomes <A><B>.
            s = s.Replace(">\"\"<", "><");

            // A brace that survives substitution is rejected.
            if (s.Contains("{"))
            {
                throw new Exception();
            }
            return s;
        }

        internal static void UpdateText(TextEdit textControl, BarItem button)
        {
            // The button's Tag must hold an EvaluateOption; its ShowValue takes precedence over
            // its Value.
            string show = ((EvaluateOption) (button.Tag)).ShowValue;
            if (string.IsNullOrEmpty(show))
            {
                show = ((EvaluateOption) (button.Tag)).Value;
            }

            if (string.IsNullOrEmpty(show))
            {
                // When there is nothing to insert, the whole text is cleared rather than only the
                // selection.
                textControl.Text = string.Empty;
            }
            else
            {
                textControl.SelectedText = show;
            }
        }

        internal static void ToolTip(BarManager barManager, BarItemLink buttonLink)
        {
            // Help is shown only for links inside a menu whose item carries an option; any other
            // case hides the current hint.
            string s = (null == buttonLink || !buttonLink.IsLinkInMenu || null == buttonLink.Item.Tag) ? string.Empty : ((EvaluateOption)buttonLink.Item.Tag).Help;
            if (string.IsNullOrEmpty(s))
            {
                barManager.GetToolTipController().HideHint();
                return;
            }

            ToolTipControllerShowEventArgs tt = new ToolTipControllerShowEventArgs();
            tt.ToolTipLocation = ToolTipLocation.Default;
            tt.SuperTip = new SuperToolTip();
            tt.SuperTip.Items.Add(s);
            barManager.GetToolTipController().ShowHint(tt);
        }

        internal string[] Tags(string text)
        {
            List<string> tags = new List<string>();
            if (0 < text.Length)
            {
                // Splits the text in the same way as Evaluate and keeps every second segment,
                // which holds the tag names.
                string[] texts = string.Format("\"{0}\"", text).Replace("\"\"", "").Replace("><", ">\"\"<").Split('"');

                bool isTag = false;
                foreach (string subtext in texts)
                {
                    if (isTag)
                    {
                        tags.Add(subtext);
                    }
                    isTag = !isTag;
                }
            }
            return tags.ToArray();
        }

        /// <summary>
        /// Evaluate expressions
        /// </summary>
        protected string Evaluate(string text)
        {
            string s = string.Empty;
            if (0 < text.Length)
            {
                // The added outer quotes cancel the stored ones, and '><' gets an empty literal
                // between its tags. For example, "C:\"<A>"" becomes C:\"<A>", which splits into
                // C:\, <A> and an empty segment, so the segments alternate between literal and
                // tag.
                string[] texts = string.Format("\"{0}\"", text).Replace("\"\"", "").Replace("><", ">\"\"<").Split('"');

                bool isTag = false;
                foreach (string subtext in texts)
                {
                    if (isTag)
                    {
                        string option = OptionValue(subtext);
                        if (option == null)
                        {
                            throw new Exception();
                        }
                        s += option;
                    }
                    else
                    {
                        s += subtext;
                    }
                    isTag = !isTag;
                }
                // A valid split has an odd number of segments, with literal first and last. An
                // even count means the quotes are unbalanced, so it throws.
                if (!isTag)
                {
                    throw new Exception();
                }

                switch (SyntaxCheck())
                {
                    case Syntax.WindowsPath:
                        // Path results are trimmed and converted, and a result that ends in a
                        // separator is rejected.
                        s = s.Trim();
                        s = s.Replace('/', '\\');
                        if (s.EndsWith("\\"))
                        {
                            throw new Exception();
                        }
                        break;
                    case Syntax.UnixPath:
                        s = s.Trim();
                        s = s.Replace('\\', '/');
                        if (s.EndsWith("/"))
                        {
                            throw new Exception();
                        }
                        break;
                }
            }
            // Empty input returns an empty string without any syntax checks.
            return s;
        }

        internal string OptionValue(string tag)
        {
            // <Quote> is resolved here, before the subclass is asked, and always without allowing
            // all fields.
            if ("<Quote>" == tag)
            {
                return "\"";
            }

            return OptionValue(tag, false);
        }

        /// <summary>
        /// Returns an option's value
        /// </summary>
        internal abstract string OptionValue(string tag, bool allowAllFields);

        internal static string GetValue(IList<string> indexFieldValues, int indexFieldIndex, bool allowAllFields)
        {
            // Without allowAllFields, the value list must exist and the index must be below its
            // count, or the call throws.
            if (!allowAllFields)
            {
                if (indexFieldValues == null || indexFieldIndex >= indexFieldValues.Count)
                {
                    throw new Exception();
                }
            }
            return Utilities.GetValue(indexFieldValues, indexFieldIndex);
        }
    }
}
