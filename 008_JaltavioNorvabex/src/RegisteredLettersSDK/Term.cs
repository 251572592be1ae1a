namespace Jaltavio.Norvabex.RegisteredLettersSDK
{
	/// <summary>
	/// A named value for a placeholder of a caller's WHERE text, e.g. new Term("@Name", "A%").
	/// </summary>
	public class Term
	{
		public Term(string name, object value)
		{
			Name = name;
			Value = value;
		}

		public string Name { get; private set; }

		public object Value { get; private set; }
	}
}
