using System;
using System.ComponentModel;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
    /// <summary>
    /// An interface to avoid basic object methots for receiving to fluent api
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IHideObjectMembers
    {
        /// <summary>
        /// Returns the <see cref="Type"/> to avoid showing up methos that are not needed
        /// </summary>
        /// <returns>Returns the type of the object</returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        Type GetType();
    }
}
