/*
 * Holds line-selection settings: whole-word and case flags, accept and reject masks with their
 * lengths, a match type, two custom character masks, accept and reject word lists, a
 * line-selection mode and a custom selection string. The parameterless constructor sets defaults,
 * the reader constructor restores a version-0 record, and Serialize writes that record. Serialize
 * and the reader constructor walk the fields in the same order, so any added field must go into
 * both at the same position or under a new version number.
 */
using System;
using MisaRoLib;
using MisaRo.Rules.Extract.Find.LineMask;

namespace MisaRo.Rules.Extract.Edit.ReplaceText
{
  /// <summary>
  /// Settings that determine which lines to process
  /// </summary>
  public class SelectLines
  {

    #region Persistent parameters

    // Whole Word; default = true
    internal bool WholeWord;

    // Case-sensitive; default = false
    internal bool CaseSensitive;

    // Accept Mask Options
    internal string AcceptMask;
    internal int AcceptLength;

    // Reject Mask Options
    internal string RejectMask;
    internal int RejectLength;

    // Determine matched results
    internal CRuleFindLineMask.Match MatchType;

    // Accept custom character mask
    internal CustomCharacterMask AcceptCustomCharacterMask;

    // Reject custom character mask
    internal CustomCharacterMask RejectCustomCharacterMask;

    // Accept words
    internal string[] AcceptWords;

    // Reject words
    internal string[] RejectWords;

    // Specify line selection
    internal CRuleFindLineMask.LineSelection Lines;

    // Specify line numbers
    internal string CustomSelection;

    #endregion // Persistent parameters

    /// <summary>
    /// Initialize persistent parameters
    /// </summary>
    internal SelectLines()
    {
      // Defaults are whole-word matching on, case-insensitive, empty masks and word lists, match
      // type All and the first line selected. The catch block of the reading constructor repeats
      // these values, so a change here belongs there too.
      WholeWord = true;
      CaseSensitive = false;
      AcceptMask = string.Empty;
      AcceptLength = 0;
      RejectMask = string.Empty;
      RejectLength = 0;
      MatchType = CRuleFindLineMask.Match.All;
      AcceptCustomCharacterMask = new CustomCharacterMask();
      RejectCustomCharacterMask = new CustomCharacterMask();
      AcceptWords = new string[0];
      RejectWords = new string[0];
      Lines = CRuleFindLineMask.LineSelection.First;
      CustomSelection = string.Empty;
    }

    /// <summary>
    /// De-serialize parameters
    /// </summary>
    /// <param name="reader">The Deserializer object</param>
    internal SelectLines(MisaRoLib.Deserializer reader)
    {
      try
      {
        // The version number comes first in the stream and picks the layout of the rest; Serialize
        // writes 0 in the same spot.
        int version = reader.ReadInt32();
        switch (version)
        {
          case 0:
            // Fields are read in exactly the order Serialize writes them; swapping any two reads
            // would shift every later value.
            this.WholeWord = reader.ReadBoolean();
            this.CaseSensitive = reader.ReadBoolean();
            this.AcceptMask = reader.ReadString();
            this.AcceptLength = reader.ReadInt32();
            this.RejectMask = reader.ReadString();
            this.RejectLength = reader.ReadInt32();
            this.MatchType = (CRuleFindLineMask.Match)reader.ReadInt32();
            // Each custom mask reads its own data from the same reader at this point, matching the
            // order of the two mask Serialize calls.
            this.AcceptCustomCharacterMask = new CustomCharacterMask(reader);
            this.RejectCustomCharacterMask = new CustomCharacterMask(reader);
            this.AcceptWords = reader.ReadArrayString();
            this.RejectWords = reader.ReadArrayString();
            this.Lines = (CRuleFindLineMask.LineSelection)reader.ReadInt32();
            this.CustomSelection = reader.ReadString();
            break;
          default:
            // Any version other than 0 lands in the catch below and yields default settings.
            throw new Exception("Deserialization: Unexpected version.");
        }
      }
      catch (Exception)
      {
        // Set defaults here
        WholeWord = true;
        // Any failure resets every field here, whether from an unknown version or a read that
        // throws part-way. Values read before the failure are therefore discarded rather than left
        // mixed with defaults.
        CaseSensitive = false;
        AcceptMask = string.Empty;
        AcceptLength = 0;
        RejectMask = string.Empty;
        RejectLength = 0;
        MatchType = CRuleFindLineMask.Match.All;
        AcceptCustomCharacterMask = new CustomCharacterMask();
        RejectCustomCharacterMask = new CustomCharacterMask();
        AcceptWords = new string[0];
        RejectWords = new string[0];
        Lines = CRuleFindLineMask.LineSelection.First;
        CustomSelection = string.Empty;
      }
    }

    /// <summary>
    /// Serialize parameters
    /// </summary>
    /// <param name="writer">The Serializer object</param>
    internal void Serialize(MisaRoLib.Serializer writer)
    {
      // Version 0 is written first; the reading constructor rejects any other number.
      writer.Write(0);
      writer.Write(this.WholeWord);
      writer.Write(this.CaseSensitive);
      writer.Write(this.AcceptMask);
      writer.Write(this.AcceptLength);
      writer.Write(this.RejectMask);
      writer.Write(this.RejectLength);
      writer.Write((int)this.MatchType);
      // The masks write their own data inline, so their position between the match type and the
      // word lists must stay fixed.
      this.AcceptCustomCharacterMask.Serialize(writer);
      this.RejectCustomCharacterMask.Serialize(writer);
      writer.Write(this.AcceptWords);
      writer.Write(this.RejectWords);
      writer.Write((int)this.Lines);
      writer.Write(this.CustomSelection);
    }

  } // SelectLines

}
