/*
 * Builds the setup dialog of the quick choice rule on VRuleSetupDialog. The rule's options are
 * copied into a list box, and the label and value boxes edit the selected item in place, so
 * Options returns those edited copies in list order. The minimum and maximum spins count only for
 * several options and are disabled when one option is chosen. CheckSettings asks for at least one
 * option and a label on each. With several options it also asks that the minimum not exceed the
 * maximum.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.QuickChoice
{
	/// <summary>
	/// Setup of the quick choice rule: the shared field, zone and OCR settings, one option or
	/// several with the number to choose, and the options, each a label shown and the value it
	/// stores.
	/// </summary>
	internal class VRuleQuickChoiceSetupDialog : VRuleSetupDialog
	{
		private readonly ComboBoxEdit lstRadio;
		private readonly SpinEdit txtMinimumSelections, txtMaximumSelections;
		private readonly ListBoxControl lstOptions;
		private readonly TextEdit txtOptionLabel, txtOptionValue;

		public VRuleQuickChoiceSetupDialog(IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, string[] indexFieldNames, string[] freeIndexFieldNames, VRuleQuickChoice rule)
			: base(rule.Name, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames)
		{
			SetRule(rule.IndexFieldName, rule.Label, rule.Description, rule.PageIndex, rule.SelectionType, rule.ClipCm, rule.ImageSizeCm, rule.Alignment, rule.View, rule.Ocr, rule.OcrSettings,
				rule.AlwaysCheck, rule.FirstDocument, rule.Required, rule.BatchLevel, rule.Sticky, rule.CheckSticky, rule.StickyStartValue, rule.StickySave, rule.ZoomType, rule.FontSize);
			lstRadio = AddList("Choose:", new object[] { "One option", "Several options" }, rule.Radio ? 0 : 1);
			txtMinimumSelections = AddSpin("Minimum options:", rule.MinimumSelections, 0, 999);
			txtMaximumSelections = AddSpin("Maximum options:", rule.MaximumSelections, 0, 999);
			lstRadio.SelectedIndexChanged += delegate { txtMinimumSelections.Enabled = txtMaximumSelections.Enabled = !Radio; };
			// The handler runs only when the selection changes, so the starting state is set here
			// as well.
			txtMinimumSelections.Enabled = txtMaximumSelections.Enabled = !Radio;

			// The options are edited one at a time: the boxes below the list show the selected one.
			lstOptions = AddRow("Options:", new ListBoxControl { Height = 110 }, 200);
			foreach (QuickChoiceOption option in rule.Options)
			{
				// The items are new objects, so edits in the dialog change these copies and leave
				// the rule's own options untouched.
				lstOptions.Items.Add(new QuickChoiceOption(option.Label, option.Value));
			}
			txtOptionLabel = AddText("Option label:", string.Empty, 200);
			txtOptionValue = AddText("Option value:", string.Empty, 200);
			SimpleButton btnAdd = AddRow(null, new SimpleButton { Text = "Add", Height = 23 }, 60);
			// The new option is labelled with its position and has an empty value. For example,
			// with two options the new one is "Option 3". It is selected so the boxes show it.
			btnAdd.Click += delegate { lstOptions.SelectedIndex = lstOptions.Items.Add(new QuickChoiceOption("Option " + (lstOptions.Items.Count + 1), string.Empty)); };
			AddBeside(new SimpleButton { Text = "Remove" }, 60).Click += delegate
			{
				int index = lstOptions.SelectedIndex;
				if (0 <= index)
				{
					lstOptions.Items.RemoveAt(index);
					// The same position stays selected, or the last item when the last one was
					// removed. For example, removing index 2 of three gives Min(2, 1) = 1.
					// Removing the only option gives -1, which means no selection.
					lstOptions.SelectedIndex = Math.Min(index, lstOptions.Items.Count - 1);
				}
			};
			AddBeside(new SimpleButton { Text = "Up" }, 60).Click += delegate { Move(-1); };
			AddBeside(new SimpleButton { Text = "Down" }, 60).Click += delegate { Move(1); };
			// Writing the boxes here fires their change handlers, and these write the same text
			// back to the newly selected option. With no selection, Change finds no option and
			// does nothing.
			lstOptions.SelectedIndexChanged += delegate
			{
				QuickChoiceOption option = lstOptions.SelectedItem as QuickChoiceOption;
				txtOptionLabel.Enabled = txtOptionValue.Enabled = null != option;
				txtOptionLabel.Text = null == option ? string.Empty : option.Label;
				txtOptionValue.Text = null == option ? string.Empty : option.Value;
			};
			// Each box passes only its own part, and null tells Change to keep the other one.
			txtOptionLabel.EditValueChanged += delegate { Change(txtOptionLabel.Text, null); };
			txtOptionValue.EditValueChanged += delegate { Change(null, txtOptionValue.Text); };
			// Selects the first option, or -1 when the list is empty. In the empty case the
			// selection may not change, so the boxes are disabled directly on the next line.
			lstOptions.SelectedIndex = Math.Min(0, lstOptions.Items.Count - 1);
			txtOptionLabel.Enabled = txtOptionValue.Enabled = 0 < lstOptions.Items.Count;
		}

		internal QuickChoiceOption[] Options
		{
			get
			{
				// These are the list's own items, with every edit, in their current order.
				List<QuickChoiceOption> options = new List<QuickChoiceOption>();
				foreach (QuickChoiceOption option in lstOptions.Items)
				{
					options.Add(option);
				}
				return options.ToArray();
			}
		}

		internal bool Radio { get { return 0 == lstRadio.SelectedIndex; } }
		internal int MinimumSelections { get { return (int)txtMinimumSelections.Value; } }
		internal int MaximumSelections { get { return (int)txtMaximumSelections.Value; } }

		/// <summary>Sets the label or the value (null keeps it) of the selected option.</summary>
		private void Change(string label, string value)
		{
			QuickChoiceOption option = lstOptions.SelectedItem as QuickChoiceOption;
			if (null != option)
			{
				// A null argument keeps the current label or value.
				option.Label = label ?? option.Label;
				option.Value = value ?? option.Value;
				// Setting the item again shows the new label in the list.
				lstOptions.Items[lstOptions.SelectedIndex] = option;
			}
		}

		private void Move(int step)
		{
			int index = lstOptions.SelectedIndex;
			// A step past either end does nothing. For example, index 0 with step -1 gives -1 and
			// fails the check.
			if (0 <= index && 0 <= index + step && lstOptions.Items.Count > index + step)
			{
				object option = lstOptions.Items[index];
				lstOptions.Items.RemoveAt(index);
				lstOptions.Items.Insert(index + step, option);
				// Selecting the moved item again lets repeated clicks keep moving the same option.
				lstOptions.SelectedIndex = index + step;
			}
		}

		protected override void CheckSettings()
		{
			if (0 == lstOptions.Items.Count)
			{
				lstOptions.Focus();
				throw new Exception("Please add the options to choose from.");
			}
			foreach (QuickChoiceOption option in Options)
			{
				// A label of only spaces counts as empty. The option is selected first so that the
				// label box shows it when it gets the focus.
				if (0 == option.Label.Trim().Length)
				{
					lstOptions.SelectedItem = option;
					txtOptionLabel.Focus();
					throw new Exception("Please enter the label of each option.");
				}
			}
			// With one option the counts are ignored, so minimum 2 and maximum 1 still pass.
			if (!Radio && MinimumSelections > MaximumSelections)
			{
				txtMinimumSelections.Focus();
				throw new Exception("The minimum number of options may not exceed the maximum number of options.");
			}
		}
	}
}
