using System;
using Jaltavio.Norvabex.ClientSDK.Organizations;

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters
{
    /// <summary>
    /// Final step of the fluent chain, reached after a safe send path has been set; it only lets
    /// the caller supply the token.
    /// </summary>
    public interface IAuthentication : IHideObjectMembers
    {
        /// <summary>
        /// Returns a new instance of the <see cref="RegisteredLetterResource" />
        /// </summary>
        /// <param name="token">The token for the signed user.</param>
        /// <returns>
        /// Returns a new instance of the class <see cref="RegisteredLetterResource" />.
        /// </returns>
        /// <exception cref="System.ArgumentException">token</exception>
        RegisteredLetterResource AuthenticateWith(string token);
    }

#if false // declared once, in InterfacesAndAdapters.cs
    /// <summary>
    /// First step of the fluent chain: authenticate straight away, which gives no send cache, or
    /// set a safe send path first so failed writes are kept for later.
    /// </summary>
    public interface IAuthenticationAndSafeSend : IHideObjectMembers
    {
        /// <summary>
        /// Returns a new instance of the <see cref="RegisteredLetterResource" />.
        /// </summary>
        /// <param name="token">The token for the signed user.</param>
        /// <returns>
        /// Returns a new instance of the class <see cref="RegisteredLetterResource" />.
        /// </returns>
        /// <exception cref="System.ArgumentException">token</exception>
        RegisteredLetterResource AuthenticateWith(string token);

        /// <summary>
        /// Changes the path to store the safe send file.
        /// </summary>
        /// <param name="safeSendPath">The path to store the safe send files.</param>
        /// <returns>Returns itself to continue the fluent chain.</returns>
        IAuthentication AndSafeSend(string safeSendPath);

        /// <summary>
        /// Changes the safe send file path, and sets a callback for when requests cannot
        /// be sent now and will be sent later.
        /// </summary>
        /// <param name="safeSendPath">The safe send path.</param>
        /// <param name="failedToSendLaterCallback">The failed to send now callback.</param>
        /// <returns>Returns itself to continue the fluent chain.</returns>
        IAuthentication AndSafeSend(string safeSendPath, Action<Exception> failedToSendLaterCallback);
    }
#endif
}
