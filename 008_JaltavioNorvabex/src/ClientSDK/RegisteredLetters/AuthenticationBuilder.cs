using System;

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters
{
    /// <summary>
    /// Represent an object to build the final RegisteredLetterResource.
    /// </summary>
    internal class AuthenticationBuilder : IAuthenticationAndSafeSend, IAuthentication
    {
        /// <summary>
        /// Passed unchanged to every resource this builder creates; it decides how request bodies
        /// are sent and how responses are read.
        /// </summary>
        private readonly string contentType;
        private string path;
        private Action<Exception> failedToSendLater;

        /// <summary>
        /// Prevents a default instance of the AuthenticationBuilder class from being created.
        /// </summary>
        /// <param name="contentType">Type of the content.</param>
        internal AuthenticationBuilder(string contentType)
        {
            this.contentType = contentType;
        }

        /// <summary>
        /// Returns a new instance of the <see cref="RegisteredLetterResource" />.
        /// </summary>
        /// <param name="token">The token for the signed user.</param>
        /// <returns>
        /// Returns a new instance of the class <see cref="RegisteredLetterResource" />.
        /// </returns>
        /// <exception cref="System.ArgumentException">token</exception>
        public RegisteredLetterResource AuthenticateWith(string token)
        {
            // Without a safe send path the resource has no send cache, so failed requests are not
            // kept for later and any callback set with AndSafeSend is dropped.
            if (string.IsNullOrEmpty(this.path))
            {
                return new RegisteredLetterResource(this.contentType, token);
            }

            return new RegisteredLetterResource(this.contentType, token, this.path, this.failedToSendLater);
        }

        /// <summary>
        /// Changes the path to store the safe send file.
        /// </summary>
        /// <param name="safeSendPath">The path to store the safe send files.</param>
        /// <returns>Returns itself to continue the fluent chain.</returns>
        public IAuthentication AndSafeSend(string safeSendPath)
        {
            // Only the path is set; a callback set by an earlier call to the two-argument overload
            // stays in place.
            this.path = safeSendPath;
            return this;
        }

        /// <summary>
        /// Changes the safe send file path, and sets a callback for when requests cannot
        /// be sent now and will be sent later.
        /// </summary>
        /// <param name="safeSendPath">The safe send path.</param>
        /// <param name="failedToSendLaterCallback">The failed to send now callback.</param>
        /// <returns>Returns itself to continue the fluent chain.</returns>
        public IAuthentication AndSafeSend(string safeSendPath, Action<Exception> failedToSendLaterCallback)
        {
            this.path = safeSendPath;
            this.failedToSendLater = failedToSendLaterCallback;
            return this;
        }
    }
}
