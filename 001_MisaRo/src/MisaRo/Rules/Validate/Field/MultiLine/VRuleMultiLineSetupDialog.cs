/*
 * Builds the setup dialog of the multi-line rule on VRuleSetupDialog. The constructor hands the
 * rule's shared settings to the base first, then adds the blank checks, the cursor and this rule's
 * own rows. The properties read the values back from the controls each time they are used.
 * Everything about the text type lives in a TextTypeRows helper, which the properties and
 * CheckSettings both go through.
 */
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.MultiLine
{
	/// <summary>
	/// Setup of the multi-line rule: the shared field, zone and OCR settings, the blank checks and
	/// the cursor, the lines shown and allowed, uppercase, and the text type each line is checked
	/// against.
	/// </summary>
	internal class VRuleMultiLineSetupDialog : VRuleSetupDialog
	{
		private readonly CheckEdit chkUppercase, chkCheckIfNotMaxiLineCount;
		private readonly SpinEdit txtLineCount, txtMinimumLineCount, txtMaximumLineCount;
		private readonly TextTypeRows m_TextType;

		public VRuleMultiLineSetupDialog(IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, string[] indexFieldNames, string[] freeIndexFieldNames, VRuleMultiLine rule)
			: base(rule.Name, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames)
		{
			SetRule(rule.IndexFieldName, rule.Label, rule.Description, rule.PageIndex, rule.SelectionType, rule.ClipCm, rule.ImageSizeCm, rule.Alignment, rule.View, rule.Ocr, rule.OcrSettings,
				rule.AlwaysCheck, rule.FirstDocument, rule.Required, rule.BatchLevel, rule.Sticky, rule.CheckSticky, rule.StickyStartValue, rule.StickySave, rule.ZoomType, rule.FontSize);
			AddEntryRows(rule.CheckBlank, rule.CheckNotBlank, rule.CursorInfo);
			// The spins don't tie the minimum lines to the maximum lines, so CheckSettings
			// compares the two.
			txtLineCount = AddSpin("Lines shown:", rule.LineCount, 1, 99);
			txtMinimumLineCount = AddSpin("Minimum lines:", rule.MinimumLineCount, 1, 999);
			txtMaximumLineCount = AddSpin("Maximum lines:", rule.MaximumLineCount, 1, 999);
			chkCheckIfNotMaxiLineCount = AddCheck("Check if less than the maximum lines", rule.CheckIfNotMaxiLineCount);
			chkUppercase = AddCheck("Uppercase", rule.Uppercase);
			// The helper receives this dialog and the rule's text type, mask, minimum length and
			// custom character mask. The matching properties below read them back from it.
			m_TextType = new TextTypeRows(this, rule.TextType, rule.Mask, rule.MinimumLength, rule.CustomCharacterMask, indexFieldNames);
		}

		/// <summary>
		/// Each spin value is a decimal and is cast to int.
		/// </summary>
		internal int LineCount { get { return (int)txtLineCount.Value; } }
		internal int MinimumLineCount { get { return (int)txtMinimumLineCount.Value; } }
		internal int MaximumLineCount { get { return (int)txtMaximumLineCount.Value; } }
		internal bool CheckIfNotMaxiLineCount { get { return chkCheckIfNotMaxiLineCount.Checked; } }
		internal bool Uppercase { get { return chkUppercase.Checked; } }
		internal ITextType TextType { get { return m_TextType.TextType; } }
		internal string Mask { get { return m_TextType.Mask; } }
		internal int MinimumLength { get { return m_TextType.MinimumLength; } }
		internal CustomCharacterMask CustomCharacterMask { get { return m_TextType.CustomCharacterMask; } }

		/// <summary>
		/// Equal counts pass; for example, minimum 3 and maximum 3 is accepted. Minimum 4 and
		/// maximum 3 focuses the minimum and throws, so the text type isn't checked until the line
		/// counts are in order.
		/// </summary>
		protected override void CheckSettings()
		{
			if (MinimumLineCount > MaximumLineCount)
			{
				txtMinimumLineCount.Focus();
				throw new Exception("The minimum number of lines may not exceed the maximum number of lines.");
			}
			m_TextType.Check();
		}
	}
}
