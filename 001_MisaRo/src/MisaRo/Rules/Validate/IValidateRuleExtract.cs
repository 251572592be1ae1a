/*
 * Adds an extraction step to IValidateRule: an enable flag, and a call taking an image file name,
 * a pixel rectangle, document counts and the index values.
 */
using System.Drawing;
using MisaRoLib;
using Kofax.Eclipse.Base;

namespace MisaRo.Rules.Validate
{
	internal interface IValidateRuleExtract : IValidateRule, IRule
	{
		bool ExtractEnabled { get; }
		void Extract(string tifFileName, Rectangle snippetPx, int documentNumber, int documentPageCount, int documentSheetCount, string[] indexFieldValues, string originalFileName);
	}
}
