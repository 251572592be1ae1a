/*
 * A validation type that puts no limit on a value: IsValid always returns an empty string and
 * ValidLengths always returns an empty array. Its only state is a display name, which is fixed at
 * construction and returned by Settings and ToString. Name and Id stay constant whatever display
 * name is given.
 */
using System;
using MisaRoLib;

namespace MisaRo.Rules.Validate.Field.Text
{
    internal class TextTypeFormat : ITextType
    {
        private readonly string m_DisplayName;

		#region Interface implementation

        public Guid Id
        {
            get { return new Guid("{FB59F212-44D8-4626-8C8A-3F94521E12EE}"); }
        }
        public string Name
		{
			get { return "Format"; }
		}

        #endregion

        #region Initialization

        internal TextTypeFormat() : this("Format") { }
        /// <summary>
        /// Settings and ToString return this display name instead of Name.
        /// </summary>
        internal TextTypeFormat(string displayName)
        {
            m_DisplayName = displayName;
        }
        /// <summary>
        /// Uses the default display name "Format" and reads nothing from the reader, which matches
        /// Serialize writing nothing.
        /// </summary>
        internal TextTypeFormat(Deserializer reader) : this("Format", reader) { }

        internal TextTypeFormat(string displayName, Deserializer reader)
        {
            m_DisplayName = displayName;
        }

        #endregion

        #region ITextType Members

        public string Settings()
		{
			return m_DisplayName;
		}

        public void Serialize(Serializer writer)
        {
        }
        #endregion

        #region Object Overrides

        public override string ToString()
        {
            return m_DisplayName;
        }
        #endregion

        public int Options()
        {
            return 0;
        }

        public void Click(string batchName, ICbDocument document)
        {
        }

        public bool Setup(string[] fieldNames)
        {
            return false;
        }

        public string[] PreProcess(string batchName, ICbDocument document, int fieldIndex, string[] fieldValues)
        {
            return null;
        }

        public string IsValid(string batchName, ICbDocument document, string lastValue, string value)
        {
            return string.Empty;
        }

        public int[] ValidLengths()
        {
            return new int[0];
        }
    }
}
