/*
 * Exposes save, delete and change-sync operations for organizations, each in a blocking form and a
 * callback form. Writes go through ExecuteSync or ExecuteAsync. When the object was built with a
 * safe-send path, a SendCache is first asked to resend its stored requests, then the new request
 * is sent. A WebException the cache accepts as handlable is stored for later instead of reaching
 * the caller. Without that path the cache is null and failures propagate unchanged. Reads of
 * changes bypass the cache, and one HttpAuthRequestFactory serves every request and is also handed
 * to the cache.
 */
using System;
using System.IO;
using System.Net;
using RV.Web.Caches;

namespace Jaltavio.Norvabex.ClientSDK.Organizations
{
    public class OrganizationResource
    {
        private const string ServiceName = "Organization";
        private readonly HttpAuthRequestFactory requests;
        /// <summary>
        /// Null when the two-argument constructor is used; HasSendCache tests this to choose
        /// between the caching and the direct path.
        /// </summary>
        private readonly SendCache cache;

        internal OrganizationResource(string contentType, string token)
        {
            // The base URI comes from application settings, and the factory throws if token is
            // null or empty, so no resource can be built without a token.
            this.requests = new HttpAuthRequestFactory(Jaltavio.Norvabex.RegisteredLettersSDK.Properties.Settings.Default.OrganizationsUri, contentType, token);
        }

        internal OrganizationResource(string contentType, string token, string safeSendPath, Action<Exception> failedToSendLaterCallback)
            : this(contentType, token)
        {
            // An empty path is rejected with ArgumentNullException just like null. The chained
            // constructor has already run, so the request factory exists when the cache is created
            // with it.
            if (string.IsNullOrEmpty(safeSendPath))
            {
                throw new ArgumentNullException("safeSendPath");
            }

            // Each service keeps its own folder under the shared path, e.g. queue becomes
            // queue\Organization on Windows.
            var cachePath = Path.Combine(safeSendPath, ServiceName);
            this.cache = new SendCache(cachePath, failedToSendLaterCallback, this.requests);
        }

        bool HasSendCache
        {
            get { return this.cache != null; }
        }

        /// <summary>
        /// SendCached is called before the new send, so stored requests are attempted first. Only
        /// WebException is caught: when the cache judges it handlable, the request is queued and
        /// the method returns normally, so the caller cannot tell a queued send from a completed
        /// one. Any other WebException is rethrown with its stack intact, and other exception types
        /// pass straight through.
        /// </summary>
        protected void ExecuteSync(RV.Web.HttpRequest request, Action<RV.Web.HttpRequest> sendMethod)
        {
            if (HasSendCache)
            {
                cache.SendCached();
                try
                {
                    sendMethod(request);
                }
                catch (WebException webException)
                {
                    if (cache.IsHandlable(webException))
                    {
                        cache.Add(request);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            else
            {
                sendMethod(request);
            }
        }

        /// <summary>
        /// Same flow as the non-generic form, except that the payload is handed to the cache along
        /// with the request when it is queued.
        /// </summary>
        protected void ExecuteSync<T>(RV.Web.HttpRequest request, Action<RV.Web.HttpRequest> sendMethod, T data)
        {
            if (HasSendCache)
            {
                cache.SendCached();
                try
                {
                    sendMethod(request);
                }
                catch (WebException webException)
                {
                    if (cache.IsHandlable(webException))
                    {
                        cache.Add(request, data);
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            else
            {
                sendMethod(request);
            }
        }

        /// <summary>
        /// The caller's error callback is wrapped: a handlable WebException is queued and the
        /// callback is not called, while anything else, including errors that are not web errors,
        /// is forwarded. Success is reported by sendMethod itself, so a queued failure results in
        /// neither callback being called.
        /// </summary>
        protected void ExecuteAsync(RV.Web.HttpRequest request, Action<RV.Web.HttpRequest, Action<Exception>> sendMethod, Action<Exception> errorCallback)
        {
            if (HasSendCache)
            {
                cache.SendCached();
                sendMethod(request, (error) =>
                {
                    var webException = error as WebException;
                    if (webException != null && cache.IsHandlable(webException))
                    {
                        cache.Add(request);
                    }
                    else
                    {
                        errorCallback(error);
                    }
                });
            }
            else
            {
                sendMethod(request, errorCallback);
            }
        }

        /// <summary>
        /// Generic counterpart that also passes data to the cache when a failed request is queued.
        /// </summary>
        protected void ExecuteAsync<T>(RV.Web.HttpRequest request, Action<RV.Web.HttpRequest, Action<Exception>> sendMethod, Action<Exception> errorCallback, T data)
        {
            if (HasSendCache)
            {
                cache.SendCached();
                sendMethod(request, (error) =>
                {
                    var webException = error as WebException;
                    if (webException != null && cache.IsHandlable(webException))
                    {
                        cache.Add(request, data);
                    }
                    else
                    {
                        errorCallback(error);
                    }
                });
            }
            else
            {
                sendMethod(request, errorCallback);
            }
        }

        /// <summary>
        /// Id becomes the request path, so it must be present; e.g. Id 42 targets the path 42
        /// relative to the organizations base URI.
        /// </summary>
        void ValidateSaveInput(Organization data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }
            if (string.IsNullOrEmpty(data.Id))
            {
                throw new ArgumentException("Id must have a value", "data");
            }
        }
        public void Save(Organization data)
        {
            ValidateSaveInput(data);
            // Sends a PUT to the organization's Id path with the whole object as body; the same
            // object is the cache payload.
            ExecuteSync(
                this.requests.Create(data.Id),
                (request) => request.Put(data),
                data);
        }

        public void Save(Action<object> successCallback, Action<Exception> errorCallback, Organization data)
        {
            ValidateSaveInput(data);
            ExecuteAsync(
                this.requests.Create(data.Id),
                (request, actualErrorCallback) => request.Put(data, successCallback, actualErrorCallback),
                errorCallback,
                data);
        }

        void ValidateDeleteInput(string dataId)
        {
            if (string.IsNullOrEmpty(dataId))
            {
                throw new ArgumentException("dataId can not be null or empty", "dataId");
            }
        }
        public void Delete(string dataId)
        {
            ValidateDeleteInput(dataId);
            // DELETE carries no body, so the non-generic ExecuteSync is used and only the request
            // is cached on a handlable failure.
            ExecuteSync(
                this.requests.Create(dataId),
                (request) => request.Delete());
        }

        public void Delete(Action<object> successCallback, Action<Exception> errorCallback, string dataId)
        {
            ValidateDeleteInput(dataId);
            ExecuteAsync(
                this.requests.Create(dataId),
                (request, actualErrorCallback) => request.Delete(successCallback, actualErrorCallback),
                errorCallback);
        }

        /// <summary>
        /// Only null lists are rejected here; empty lists pass and are handled by the SaveChanges
        /// methods.
        /// </summary>
        void ValidateSaveChangesInput(OrganizationChangeBatch changeBatch)
        {
            if (changeBatch == null)
            {
                throw new ArgumentNullException("changeBatch");
            }
            if (changeBatch.ChangedOrAdded == null || changeBatch.Removed == null)
            {
                throw new ArgumentException("ChangedOrAdded or Removed must have content", "changeBatch");
            }
        }

        public void SaveChanges(OrganizationChangeBatch changeBatch)
        {
            ValidateSaveChangesInput(changeBatch);

            // With nothing changed or removed, no request is sent and the method simply returns,
            // e.g. two empty lists cost no network call.
            if (changeBatch.ChangedOrAdded.Count > 0 || changeBatch.Removed.Count > 0)
            {
                ExecuteSync(
                    this.requests.Create("changes"),
                    (request) => request.Post(changeBatch),
                    changeBatch
                    );
            }
        }

        public void SaveChanges(Action<object> successCallback, Action<Exception> errorCallback, OrganizationChangeBatch changeBatch)
        {
            ValidateSaveChangesInput(changeBatch);

            // Unlike the blocking form, an empty batch still completes by calling successCallback
            // with null, so a caller waiting on a callback always gets one.
            if (changeBatch.ChangedOrAdded.Count > 0 || changeBatch.Removed.Count > 0)
            {
                ExecuteAsync(this.requests.Create("changes"),
                    (request, actualErrorCallback) => request.Post(changeBatch, successCallback, actualErrorCallback),
                    errorCallback,
                    changeBatch
                );
            }
            else
            {
                successCallback(null);
            }
        }

        /// <summary>
        /// Reads go straight through the factory without the send cache, so a network failure
        /// surfaces to the caller as an exception.
        /// </summary>
        public OrganizationBatch GetChanges()
        {
            var batch = this.requests.Create("changes")
                .Get<OrganizationBatch>();

            return batch;
        }

        public void GetChanges(Action<OrganizationBatch> successCallback, Action<Exception> errorCallback)
        {
            Action<OrganizationBatch> actualSuccessCallback = (batch) => { successCallback(batch); };

            this.requests.Create("changes")
                .Get<OrganizationBatch>(actualSuccessCallback, errorCallback);
        }

        /// <summary>
        /// Guid.Empty is rejected as a batch id; an empty mappings array passes, and only null is
        /// refused.
        /// </summary>
        void ValidateSaveGetChangesProcessedInput(Guid batchId, Mapping[] mappings)
        {
            if (batchId == Guid.Empty)
            {
                throw new ArgumentException("batchId can not be empty", "batchId");
            }
            if (mappings == null)
            {
                throw new ArgumentNullException("mappings");
            }
        }
        public void SaveGetChangesProcessed(Guid batchId, Mapping[] mappings)
        {
            ValidateSaveGetChangesProcessedInput(batchId, mappings);
            // The batch id is appended in Guid's default hyphenated text form after
            // changes/processed/. The mappings array is both the POST body and the cache payload.
            ExecuteSync(
                this.requests.Create("changes/processed/" + batchId),
                (request) => request.Post(mappings),
                mappings);
        }

        public void SaveGetChangesProcessed(Action<object> successCallback, Action<Exception> errorCallback, Guid batchId, Mapping[] mappings)
        {
            ValidateSaveGetChangesProcessedInput(batchId, mappings);

            ExecuteAsync(this.requests.Create("changes/processed/" + batchId),
                (request, actualErrorCallback) => request.Post(mappings, successCallback, actualErrorCallback),
                errorCallback,
                mappings);
        }
    }
}
