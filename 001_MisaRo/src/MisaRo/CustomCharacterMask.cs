/*
 * Decides whether a character is allowed. It passes if its flag is on and it is a lowercase
 * letter, an uppercase letter or a digit, or if it equals, ignoring case, the first character of
 * any entry in Characters. Defaults allow both letter cases and '-', ',' and '.', but not digits.
 * Serialization writes version 1 followed by the flags and the list. Reading accepts version 0,
 * where one flag covers both cases, or version 1, and any other version or read failure falls back
 * to the defaults.
 */
using System;
using System.Linq;

using MisaRoLib;

namespace MisaRo
{
    internal class CustomCharacterMask
    {
        internal bool LowercaseLetter;
        internal bool UppercaseLetter;
        internal bool Numeric;
        internal string[] Characters;

        internal CustomCharacterMask()
        {
            LowercaseLetter = UppercaseLetter = true;
            Numeric = false;
            Characters = new string[] { "-", ",", "." };
        }

        internal bool IsValid(char ch)
        {
            if (LowercaseLetter && char.IsLower(ch))
                return true;
            if (UppercaseLetter && char.IsUpper(ch))
                return true;
            if (Numeric && char.IsDigit(ch))
                return true;
            char c = char.ToLower(ch);
            foreach (string s in Characters)
                if (char.ToLower(s[0]) == c)
                    return true;
            return false;
        }

        internal CustomCharacterMask(Deserializer reader)
        {
            try
            {
                int version = reader.ReadInt32();
                switch (version)
                {
                    #region case 0 is for backwards compatibility
                    case 0:
                        #region Initial version
                        // Version 0 stored a single flag for both letter cases.
                        LowercaseLetter = UppercaseLetter = reader.ReadBoolean();
                        Numeric = reader.ReadBoolean();
                        Characters = reader.ReadListString().ToArray();
                        #endregion
                        break;
                    #endregion
                    case 1:
                        #region Separate bool for lower/upper cased letters
                        LowercaseLetter = reader.ReadBoolean();
                        UppercaseLetter = reader.ReadBoolean();
                        Numeric = reader.ReadBoolean();
                        Characters = reader.ReadListString().ToArray();
                        #endregion
                        break;
                    default:
                        throw new Exception("Deserialization: Unexpected version.");
                }
            }
            catch (Exception)
            {
                // A failure partway through may leave some fields already read, so all four are
                // overwritten with the defaults here.
                CustomCharacterMask def = new CustomCharacterMask();
                LowercaseLetter = def.LowercaseLetter;
                UppercaseLetter = def.UppercaseLetter;
                Numeric = def.Numeric;
                Characters = def.Characters;
            }
        }

        public void Serialize(Serializer writer)
        {
            // Always writes version 1, so a mask read as version 0 is saved in the newer layout.
            writer.Write(1);
            writer.Write(LowercaseLetter);
            writer.Write(UppercaseLetter);
            writer.Write(Numeric);
            writer.Write(Characters);
        }
    }
}
