using System;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
    /// <summary>
    /// Final step of the organization fluent chain, after a safe send path has been set; only the
    /// token is left to supply.
    /// </summary>
    public interface IAuthentication : IHideObjectMembers
    {
        /// <summary>
        /// Returns a new instance of the <see cref="OrganizationResource" />
        /// </summary>
        /// <param name="token">The token for the signed user.</param>
        /// <returns>
        /// Returns a new instance of the class <see cref="OrganizationResource" />.
        /// </returns>
        /// <exception cref="System.ArgumentException">token</exception>
        OrganizationResource AuthenticateWith(string token);
    }

    /// <summary>
    /// First step of the organization fluent chain: authenticate straight away, or set a safe send
    /// path first so failed writes are kept and sent later.
    /// </summary>
    public interface IAuthenticationAndSafeSend : IHideObjectMembers
    {
        /// <summary>
        /// Returns a new instance of the <see cref="OrganizationResource" />.
        /// </summary>
        /// <param name="token">The token for the signed user.</param>
        /// <returns>
        /// Returns a new instance of the class <see cref="OrganizationResource" />.
        /// </returns>
        /// <exception cref="System.ArgumentException">token</exception>
        OrganizationResource AuthenticateWith(string token);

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
}
