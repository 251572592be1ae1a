/*
 * Declares the contract for a validation rule tied to an index field name and page index,
 * extending IRule. Setup receives exporters, batch details and the documents, and StartValidate
 * and EndValidate bracket a validation run. Per document and field, PreProcess, Process,
 * PostProcess and IsValid turn and check value arrays, while ShowValidity reports one of the
 * Validity states. A rule can also build a Windows Forms control and raise FocusChanged and
 * ValueChanged events.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Kofax.Eclipse.Base;
using MisaRoLib;

namespace MisaRo.Rules.Validate
{
	internal interface IValidateRule : IRule
	{
		bool ValidateOnLeave { get; }
		
		string IndexFieldName { get; set; }
        int PageIndex { get; set; }
		
		int View { get; set; }
		bool AlwaysCheck { get; set; }
		bool BatchLevel { get; set; }
		bool StickySave { get; set; }
		string StartValue { get; }
		bool AlwaysCheckDocument(int documentNumber);
		bool HasMappedFields { get; }
		bool Required { get; set; }
		bool ForceShowErrorMessage { get; }

        bool Setup(DateTime setupStart, IList<IExporter> exporters, string jobName, string batchName, string exportId, ICbDocument[] documents, int currentDocument, int currentPage, string[] indexFieldNames, string[] freeIndexFieldNames);
        /// <summary>
        /// connections is passed by ref, so an implementation can add to the caller's list or
        /// replace it with another.
        /// </summary>
        void StartValidate(string jobName, string batchName, int batchDocumentCount, int batchPageCount, int batchSheetCount, DateTime exportStart, string[] indexFieldNames, string[] batchIndexValues, ref List<object> connections);
        void EndValidate();

        string[] PreProcess(ICbDocument document, int fieldIndex, string[] indexFieldValues, string[] lastFieldValues, bool[] lastIsSticky);
        string PreProcess(string value);
        bool PostProcess(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues);
        bool Validated(object info);
        string[] Process(ICbDocument document, int fieldIndex, out object info, string[] indexFieldValues, string[] lastFieldValues);
        bool IsValid(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string value, string[] indexFieldValues, bool checkStatus);
        Control CreateControl(string batchName, GetCurrentDocument getCurrentDocument, int id);
		Control Control { get; }
		bool CheckStatus { get; set; }
		string Label { get; }
		string Text { get; set; }
		string ErrorText { get; }
        Validity ShowValidity(ICbDocument lastDocument, ICbDocument document, int fieldIndex, string[] indexFieldValues);
		DisplayInfo DisplayInfo { get; }

		event EventHandler FocusChanged;
		event EventHandler ValueChanged;
	}

	/// <summary>
	/// Only three distinct values exist, Invalid 0, NotChecked 1 and Valid 2, and every other name
	/// is an alias. For example, PassedCheck equals NotChecked, not Valid, and Red equals Invalid.
	/// </summary>
	public enum Validity { Invalid, NotChecked, Valid, Failed = Invalid, NotValid = Invalid, Red = Invalid, NeedCheck = NotChecked, PassedCheck = NotChecked, Unvalidated = NotChecked, Checked = Valid, Ok = Valid, Validated = Valid, Green = Valid }
}
