/*
 * Declares a fluent client interface that takes a token or a safe-send path, with 1591 (missing
 * XML doc comments) warnings suppressed throughout.
 */
#pragma warning disable 1591

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters
{
	using JetBrains.Annotations;
    using System;
    using System.ComponentModel;

	#region API

    // ReSharper disable InconsistentNaming
    public interface IAuthenticationAndSafeSend : IHideObjectMembers
    {
        RegisteredLetterResource AuthenticateWith([NotNull] string token);
        IAuthentication AndSafeSend([NotNull] string safeSendPath);
        /// <summary>
        /// Same as the one-argument overload plus an Action&lt;Exception&gt; callback parameter.
        /// </summary>
        IAuthentication AndSafeSend([NotNull] string safeSendPath, Action<System.Exception> failedToSendLaterCallback);
    }

    // ReSharper restore InconsistentNaming

    #endregion

    [EditorBrowsable(EditorBrowsableState.Never)]
    public interface IHideObjectMembers
    {
        /// <summary>
        /// Redeclaring GetType here keeps it out of IntelliSense; implementers need no code, since
        /// object.GetType satisfies it.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        System.Type GetType();
    }
    
}

#pragma warning restore 1591
