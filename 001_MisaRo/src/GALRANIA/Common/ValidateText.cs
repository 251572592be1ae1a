/*
 * Abstract base that turns a subclass's EvaluateOption list into a DevExpress popup menu and
 * converts text between a stored form and a displayed form. In the stored form, literal segments
 * are quoted and tags are bare; in the displayed form, tags are replaced by their display values.
 * UpdateMenu assigns ids and builds up to two submenu levels. Localize and Normalize map tags to
 * values and back. UpdateText and ToolTip read the EvaluateOption kept in a clicked or hovered
 * item's Tag. Options() is called again on every use.
 */
using System;
using System.Globalization;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using System.Windows.Forms;

namespace GALRANIA.Common
{
	internal abstract class ValidateText
	{
		internal abstract string Label();
		internal abstract EvaluateOption[] Options();


		internal void UpdateMenu(PopupMenu menu, ItemClickEventHandler clickHandler)
		{
		    // Index 0 holds the current first-level submenu and index 1 the current second-level
		    // submenu beneath it; consecutive options with the same captions share them.
		    var subMenu = new BarSubItem[2];
			bool newGroup = false;
			int id = 0;
			foreach (EvaluateOption option in Options())
			{
				// decouple menu item and field entry
				if (0 > option.Id)
				{
					// A negative-Id option with no Tag is only a group marker: it makes the next
					// added link start a new group.
					if (string.IsNullOrEmpty(option.Tag))
					{
						newGroup = true;
					}
				}
				else
				{
					// Menu options are renumbered 0, 1, 2… in list order, overwriting their Id.
					option.Id = id++;
					string text = option.Text;
					string itemValueText = option.Value;
					if (!string.IsNullOrEmpty(text))
					{
						BarButtonItem item = new BarButtonItem(menu.Manager, text);
						item.Id = option.Id;
						// UpdateText and ToolTip later cast this Tag back to read ShowValue, Value
						// and Help.
						item.Tag = new EvaluateOption(option, itemValueText);
						item.ItemClick += clickHandler;
						if (string.IsNullOrEmpty(option.Menu))
						{
							menu.ItemLinks.Add(item, newGroup);
						}
						else if (string.IsNullOrEmpty(option.SubMenu))
						{
							// A new first-level submenu is made only when the caption differs from
							// the previous one, and this resets the second level; for example,
							// Menu values A, A, B give two submenus, A and B.
							if (null == subMenu[0] || subMenu[0].Caption != option.Menu)
							{
								subMenu[0] = new BarSubItem(menu.Manager, option.Menu);
								subMenu[1] = null;
								menu.ItemLinks.Add(subMenu[0], newGroup);
							}
							subMenu[0].ItemLinks.Add(item);
						}
						else
						{
							if (null == subMenu[1] || subMenu[1].Caption != option.SubMenu)
							{
								subMenu[1] = new BarSubItem(menu.Manager, option.SubMenu);
								// The second-level submenu is nested inside the current
								// first-level submenu.
								subMenu[0].ItemLinks.Add(subMenu[1]);
							}
							subMenu[1].ItemLinks.Add(item);
						}
					}
					// The group flag is cleared after every non-negative option, even one without
					// text, so a group marker affects only the next option.
					newGroup = false;
				}
			}
		}

		internal string Localize(string text)
		{
			// Quotes that delimit literal segments are dropped first; for example, with Tag <D>
			// and Value {Date}, "Scan "<D> becomes Scan <D> and then Scan {Date}.
			string localizedText = text.Replace("\"", string.Empty);
			foreach (EvaluateOption option in Options())
			{
				if (!string.IsNullOrEmpty(option.Tag))
				{
					if (!string.IsNullOrEmpty(option.ShowValue))
					{
						localizedText = localizedText.Replace(option.Tag, option.ShowValue);
					}
					// When ShowValue has already replaced the tag, this second replace finds
					// nothing left to replace.
					localizedText = localizedText.Replace(option.Tag, option.Value);
				}
			}
			return localizedText;
		}

		internal string Normalize(string localizedText)
		{
			if (string.IsNullOrEmpty(localizedText))
			{
				return string.Empty;
			}
			// Quotes delimit literal segments in the stored form, so a quote in the display text
			// cannot be represented.
			if (-1 != localizedText.IndexOf('\"'))
			{
				throw new Exception(); // Field manipulated
			}
			string text = localizedText;
            foreach (EvaluateOption option in Options())
            {
                if (!string.IsNullOrEmpty(option.Tag))
                {
                    if (!string.IsNullOrEmpty(option.ShowValue))
                    {
                        // ShowValue and Value both map back to the same quoted tag.
                        text = text.Replace(option.ShowValue, string.Format(CultureInfo.InvariantCulture, "\"{0}\"", option.Tag));
                    }
                    text = text.Replace(option.Value, string.Format(CultureInfo.InvariantCulture, "\"{0}\"", option.Tag));
                }
            }
			// The text gets an opening quote unless it starts with a tag. Tracing Scan {Date}: it
			// becomes Scan "<D>", gains a leading quote, and then loses its trailing one, giving
			// "Scan "<D>.
			if (localizedText.StartsWith("{") && text.StartsWith("\"<"))
			{
				text = text.Substring(1);
			}
			else
			{
				text = "\"" + text;
			}
			if (localizedText.EndsWith("}") && text.EndsWith(">\""))
			{
				text = text.Substring(0, text.Length - 1);
			}
			else
			{
				text += "\"";
			}
			// Adjacent tags merge their closing and opening quotes, so "<A>""<B>" becomes
			// "<A><B>".
			text = text.Replace(">\"\"<", "><");
			if (text.Contains("{"))
			{
				throw new Exception(); // couldn't resolve replacements caused by modified menu
			}
			return text;
		}

		/// <summary>
		/// Inserts ShowValue, or Value when ShowValue is empty, over the current selection; when
		/// both are empty, the whole field is cleared instead.
		/// </summary>
		internal static void UpdateText(TextEdit textControl, BarItem button)
		{
			string text = ((EvaluateOption)button.Tag).ShowValue;
			if (string.IsNullOrEmpty(text))
			{
				text = ((EvaluateOption)button.Tag).Value;
			}
			if (string.IsNullOrEmpty(text))
			{
				textControl.Text = string.Empty;
			}
			else
			{
				textControl.SelectedText = text;
			}
		}

		internal static void ToolTip(BarManager barManager, BarItemLink buttonLink)
		{
			// Help is shown only for links inside a menu whose item carries a Tag; in every other
			// case, or when the help text is empty, any visible hint is hidden.
			string help = (null != buttonLink && buttonLink.IsLinkInMenu && null != buttonLink.Item.Tag) ? ((EvaluateOption)buttonLink.Item.Tag).Help : string.Empty;
			if (string.IsNullOrEmpty(help))
			{
				barManager.GetToolTipController().HideHint();
			}
			else
			{
				ToolTipControllerShowEventArgs argsShow = new ToolTipControllerShowEventArgs();
				argsShow.ToolTipLocation = ToolTipLocation.RightBottom;
				argsShow.SuperTip = new SuperToolTip();
				argsShow.SuperTip.Items.Add(help);
				barManager.GetToolTipController().ShowHint(argsShow);
			}
		}
	}
}
