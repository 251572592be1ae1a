/*
 * Collects the settings for an OrganizationResource in a fluent chain. The content type is fixed
 * when the builder is created, AndSafeSend optionally adds a path and a failure callback, and
 * AuthenticateWith takes the token and builds the resource.
 */
using System;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
   internal class AuthenticationBuilder : IAuthenticationAndSafeSend, IAuthentication, IHideObjectMembers
   {
      private readonly string contentType;
      private string path;
      private Action<Exception> failedToSendLater;

      internal AuthenticationBuilder(string contentType)
      {
         this.contentType = contentType;
      }

      #region IAuthenticationAndSafeSend Members

      public OrganizationResource AuthenticateWith(string token)
      {
         // A null or empty path picks the constructor without safe-send, so a callback set
         // alongside it is dropped.
         if (string.IsNullOrEmpty(path))
         {
            return new OrganizationResource(contentType, token);
         }
         return new OrganizationResource(contentType, token, path, failedToSendLater);
      }

      #endregion

      #region IAuthentication Members

      /// <summary>
      /// Leaves any callback from an earlier call in place.
      /// </summary>
      public IAuthentication AndSafeSend(string safeSendPath)
      {
         path = safeSendPath;
         return this;
      }

      public IAuthentication AndSafeSend(string safeSendPath,
         Action<Exception> failedToSendLaterCallback)
      {
         path = safeSendPath;
         failedToSendLater = failedToSendLaterCallback;
         return this;
      }

      #endregion

      #region IHideObjectMembers Members

      Type IHideObjectMembers.GetType()
      {
         return GetType();
      }

      #endregion
   }
}
