namespace MisaRo.Rules.Validate
{
    /// <summary>
    /// Carries the id of the field control that got the focus; the id is the one given to
    /// IValidateRule.CreateControl.
    /// </summary>
    internal class FocusChangedEventArgs : System.EventArgs
    {
        public readonly int Id;
        internal FocusChangedEventArgs(int id)
        {
            Id = id;
        }
    }
}
