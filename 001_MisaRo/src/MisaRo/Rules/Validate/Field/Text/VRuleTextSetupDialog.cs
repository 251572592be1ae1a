/*
 * Setup dialog for the text rule. The constructor passes the rule's shared settings to the base
 * dialog through SetRule, then adds the entry, increment, uppercase and text type rows in that
 * order, which is the order they appear on screen. The properties read the chosen values back from
 * the controls. CheckSettings lets OK fail on a bad mask or minimum length.
 */
using System.Collections.Generic;
using GALRANIA.Common;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
	/// <summary>
	/// Setup of the text rule: the shared field, zone and OCR settings, the blank checks and the
	/// cursor, the sticky increment, uppercase, and the text type with its mask.
	/// </summary>
	internal class VRuleTextSetupDialog : VRuleSetupDialog
	{
		private readonly DevExpress.XtraEditors.CheckEdit chkUppercase;
		private readonly TextTypeRows m_TextType;

		public VRuleTextSetupDialog(IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, string[] indexFieldNames, string[] freeIndexFieldNames, VRuleText rule)
			: base(rule.Name, jobName, batchName, exportId, documents, currentDocument, indexFieldNames, freeIndexFieldNames)
		{
			SetRule(rule.IndexFieldName, rule.Label, rule.Description, rule.PageIndex, rule.SelectionType, rule.ClipCm, rule.ImageSizeCm, rule.Alignment, rule.View, rule.Ocr, rule.OcrSettings,
				rule.AlwaysCheck, rule.FirstDocument, rule.Required, rule.BatchLevel, rule.Sticky, rule.CheckSticky, rule.StickyStartValue, rule.StickySave, rule.ZoomType, rule.FontSize);
			// Each Add* row lands in the last group the base created, the one captioned with the
			// rule's name, below its Required and Always check rows.
			AddEntryRows(rule.CheckBlank, rule.CheckNotBlank, rule.CursorInfo);
			AddIncrementRows(rule.Increment, rule.IncrementCount);
			chkUppercase = AddCheck("Uppercase", rule.Uppercase);
			// TextTypeRows adds its rows to this dialog and lists a copy of the rule's own type,
			// so a type setup done here is lost on Cancel.
			m_TextType = new TextTypeRows(this, rule.TextType, rule.Mask, rule.MinimumLength, rule.CustomCharacterMask, indexFieldNames);
		}

		internal bool Uppercase { get { return chkUppercase.Checked; } }
		internal ITextType TextType { get { return m_TextType.TextType; } }
		internal string Mask { get { return m_TextType.Mask; } }
		internal int MinimumLength { get { return m_TextType.MinimumLength; } }
		internal CustomCharacterMask CustomCharacterMask { get { return m_TextType.CustomCharacterMask; } }

		protected override void CheckSettings()
		{
			// For a type other than the format type, an unreadable mask is cleared rather than
			// rejected. A thrown message is shown by the base OK handler, which keeps the dialog
			// open.
			m_TextType.Check();
		}
	}
}
