/*
 * Declares a parameterless delegate that returns an ICbDocument when invoked.
 */
using MisaRoLib;

namespace MisaRo.Rules.Validate
{
    public delegate ICbDocument GetCurrentDocument();
}
