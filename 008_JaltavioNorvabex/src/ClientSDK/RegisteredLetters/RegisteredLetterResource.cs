using System;
using System.IO;
using System.Linq;
using System.Net;
using RV.Web;
using RV.Web.Caches;
using Jaltavio.Norvabex.ClientSDK.RegisteredLetters;
using Jaltavio.Norvabex.RegisteredLettersSDK.Properties;

namespace Jaltavio.Norvabex.ClientSDK.RegisteredLetters
{
    /// <summary>
    /// Client for the registered letter service. When built with a safe send path, writes that fail
    /// with a web error the cache can handle are stored and retried later instead of being thrown;
    /// reads are never cached.
    /// </summary>
    public class RegisteredLetterResource
    {
        private const string ServiceName = "RegisteredLetter";
        private readonly HttpAuthRequestFactory requests;
        /// <summary>
        /// Null when no safe send path was given; HasSendCache checks this before every cached
        /// send.
        /// </summary>
        private readonly SendCache cache;

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisteredLetterResource"/> class.
        /// </summary>
        /// <param name="contentType">
        /// The content type used to communicate with the service.
        /// </param>
        /// <param name="token">The token for the signed user.</param>
        internal RegisteredLetterResource(string contentType, string token)
        {
            this.requests = new HttpAuthRequestFactory(
                Settings.Default.RegisteredLettersUri,
                contentType,
                token);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="RegisteredLetterResource" /> class.
        /// </summary>
        /// <param name="contentType">
        /// The content type used to communicate with the service.
        /// </param>
        /// <param name="token">The token for the signed user.</param>
        /// <param name="safeSendPath">The safe send path.</param>
        /// <param name="failedToSendLaterCallback">The failed to send later callback.</param>
        /// <exception cref="System.ArgumentNullException">safeSendPath</exception>
        internal RegisteredLetterResource(string contentType, string token, string safeSendPath, Action<Exception> failedToSendLaterCallback)
            : this(contentType, token)
        {
            if (string.IsNullOrEmpty(safeSendPath))
            {
                throw new ArgumentNullException("safeSendPath");
            }

            // Each service keeps its own subfolder under the shared path, so caches of different
            // services do not mix.
            string safeSendPathForService = Path.Combine(safeSendPath, ServiceName);
            this.cache = new SendCache(safeSendPathForService, failedToSendLaterCallback, this.requests);
        }

        /// <summary>
        /// Gets a value indicating whether this instance has a valid send cache.
        /// </summary>
        private bool HasSendCache
        {
            get
            {
                return this.cache != null;
            }
        }

        /// <summary>
        /// Executes a synchronous method to send the request to the server.
        /// </summary>
        /// <param name="request">The request to be made.</param>
        /// <param name="sendMethod">
        /// The HttpRequest method to be executed for the request.
        /// </param>
        protected void ExecuteSync(HttpRequest request, Action<HttpRequest> sendMethod)
        {
            if (this.HasSendCache)
            {
                // Earlier queued requests are sent first, so stored writes reach the server before
                // the new one in this call.
                cache.SendCached();
                try
                {
                    sendMethod(request);
                }
                catch (System.Net.WebException error)
                {
                    // A handled error is stored and not rethrown, so the caller sees the call as
                    // completed even though the server has not received it yet.
                    if (this.cache.IsHandlable(error))
                    {
                        this.cache.Add(request);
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
        /// Executes a synchronous method to send the request to the server.
        /// </summary>
        /// <param name="request">The request to be made.</param>
        /// <param name="sendMethod">The HttpRequest method to be executed for the request.</param>
        /// <param name="data">The data to be sent along the request.</param>
        protected void ExecuteSync<T>(HttpRequest request, Action<HttpRequest> sendMethod, T data)
        {
            if (this.HasSendCache)
            {
                // Queued requests go out before the new one, keeping the order in which writes
                // were made.
                cache.SendCached();
                try
                {
                    sendMethod(request);
                }
                catch (System.Net.WebException error)
                {
                    if (this.cache.IsHandlable(error))
                    {
                        // The payload is stored with the request so it can be sent again exactly
                        // as it was when the cache replays it.
                        this.cache.Add(request, data);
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
        /// Executes a asynchronous method to send the request to the server.
        /// </summary>
        /// <param name="request">The request to be made.</param>
        /// <param name="sendMethod">
        /// The HttpRequest method to be executed for the request.
        /// </param>
        /// <param name="errorCallback">
        /// The result callback to be executed if an error occurs while
        /// requesting the resource from the server.
        /// </param>
        protected void ExecuteAsync(HttpRequest request, Action<HttpRequest, Action<Exception>> sendMethod, Action<Exception> errorCallback)
        {
            if (this.HasSendCache)
            {
                // Queued requests are sent synchronously even on this asynchronous path, so the
                // calling thread waits for them.
                cache.SendCached();
                sendMethod(
                    request,
                    error =>
                    {
                        // Only web errors can be cached; any other exception always goes to the
                        // caller's error callback.
                        var webError = error as WebException;
                        if (webError != null && this.cache.IsHandlable(webError))
                        {
                            // When a failure is cached, neither the success nor the error callback
                            // runs, so the caller gets no completion notice for this request.
                            this.cache.Add(request);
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
        /// Executes a asynchronous method to send the request to the server.
        /// </summary>
        /// <param name="request">The request to be made.</param>
        /// <param name="sendMethod">The HttpRequest method to be executed for the request.</param>
        /// <param name="errorCallback">
        /// The result callback to be executed if an error occurs while
        /// requesting the resource from the server.
        /// </param>
        /// <param name="data">The data to be sent along the request.</param>
        protected void ExecuteAsync<T>(
            HttpRequest request,
            Action<HttpRequest, Action<Exception>> sendMethod,
            Action<Exception> errorCallback,
            T data)
        {
            if (this.HasSendCache)
            {
                // Queued requests are flushed synchronously before the new request is started.
                cache.SendCached();
                sendMethod(
                    request,
                    error =>
                    {
                        var webError = error as WebException;
                        // An error that is not a WebException, or one the cache will not take,
                        // always goes to errorCallback.
                        if (webError != null && this.cache.IsHandlable(webError))
                        {
                            this.cache.Add(request, data);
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
        /// Validates the input of the Save method.
        /// </summary>
        /// <param name="data">The entity to be saved or updated.</param>
        private void ValidateSaveInput(RegisteredLetter data)
        {
            if (data == null)
            {
                throw new ArgumentNullException("data");
            }

            // The id becomes the request path, so an empty id would address the collection itself.
            if (string.IsNullOrEmpty(data.Id))
            {
                throw new ArgumentException("Id must have a value", "data");
            }
        }

        /// <summary>
        /// Saves the specified <see cref="RegisteredLetter" />.
        /// </summary>
        /// <param name="data">The entity to be saved or updated.</param>
        public void Save(RegisteredLetter data)
        {
            ValidateSaveInput(data);

            this.ExecuteSync<RegisteredLetter>(
                this.requests.Create(data.Id),
                request => request.Put(data),
                data);
        }

        /// <summary>
        /// Saves the specified <see cref="RegisteredLetter" /> asynchronously.
        /// </summary>
        /// <param name="successCallback">
        /// The result callback to be executed if the save operation succeeds.
        /// </param>
        /// <param name="errorCallback">
        /// The result callback to be executed if an error occurs while saving.
        /// </param>
        /// <param name="data">The entity to be saved or updated.</param>
        public void Save(Action<object> successCallback, Action<Exception> errorCallback, RegisteredLetter data)
        {
            ValidateSaveInput(data);

            this.ExecuteAsync<RegisteredLetter>(
                this.requests.Create(data.Id),
                (request, actualErrorCallback) => request.Put(
                    data,
                    successCallback,
                    actualErrorCallback),
                errorCallback,
                data);
        }

        /// <summary>
        /// Valdiates the input for the Delete method.
        /// </summary>
        /// <param name="dataId">The id of the data to be deleted.</param>
        private void ValidateDeleteInput(string dataId)
        {
            // The id is the request path; an empty one would send DELETE to the collection itself.
            if (string.IsNullOrEmpty(dataId))
            {
                throw new ArgumentException("dataId can not be null or empty", "dataId");
            }
        }

        /// <summary>
        /// Deletes the specified <see cref="RegisteredLetter" />.
        /// </summary>
        /// <param name="dataId">The id of the data to be deleted.</param>
        public void Delete(string dataId)
        {
            ValidateDeleteInput(dataId);

            this.ExecuteSync(
                this.requests.Create(dataId),
                request => request.Delete());
        }

        /// <summary>
        /// Deletes the specified <see cref="RegisteredLetter" /> asynchronously.
        /// </summary>
        /// <param name="successCallback">
        /// The result callback to be executed if the delete operation succeeds.
        /// </param>
        /// <param name="errorCallback">
        /// The result callback to be executed if an error occurs while deleting.
        /// </param>
        /// <param name="dataId">The id of the data to be deleted</param>
        public void Delete(Action<object> successCallback, Action<Exception> errorCallback, string dataId)
        {
            ValidateDeleteInput(dataId);

            this.ExecuteAsync(
                requests.Create(dataId),
                (request, actualErrorCallback) => request.Delete(
                    successCallback,
                    actualErrorCallback),
                errorCallback);
        }

        /// <summary>
        /// Validates the input of the SaveChanges method.
        /// </summary>
        /// <param name="changeBatch">The batch with the data to be saved.</param>
        private void ValidateSaveChangesInput(RegisteredLetterChangeBatch changeBatch)
        {
            if (changeBatch == null)
            {
                throw new ArgumentNullException("changeBatch");
            }

            // Both lists must exist, even if empty, because SaveChanges reads their Count before
            // sending.
            if (changeBatch.ChangedOrAdded == null || changeBatch.Removed == null)
            {
                throw new ArgumentException("ChangedOrAdded or Removed must have content", "changeBatch");
            }
        }

        /// <summary>
        /// Saved the batch of changed data at client and sends them to the server.
        /// </summary>
        /// <param name="changeBatch">The batch with the data to be saved.</param>
        public void SaveChanges(RegisteredLetterChangeBatch changeBatch)
        {
            ValidateSaveChangesInput(changeBatch);

            // An empty batch sends nothing and returns without any network call.
            if (changeBatch.ChangedOrAdded.Count > 0 || changeBatch.Removed.Count > 0)
            {
                this.ExecuteSync<RegisteredLetterChangeBatch>(
                    this.requests.Create("changes"),
                    request => request.Post(changeBatch),
                    changeBatch);
            }
        }

        /// <summary>
        /// Saved the batch of changed data at client asynchronously and sends them to the server.
        /// </summary>
        /// <param name="successCallback">
        /// The result callback to be executed if the save operation succeeds.
        /// </param>
        /// <param name="errorCallback">
        /// The result callback to be executed if an error occurs while saving.
        /// </param>
        /// <param name="changeBatch">The batch with the data to be saved.</param>
        public void SaveChanges(Action<object> successCallback, Action<Exception> errorCallback, RegisteredLetterChangeBatch changeBatch)
        {
            ValidateSaveChangesInput(changeBatch);

            if (changeBatch.ChangedOrAdded.Count > 0 || changeBatch.Removed.Count > 0)
            {
                this.ExecuteAsync<RegisteredLetterChangeBatch>(
                    this.requests.Create("changes"),
                    (request, actualErrorCallback) => request.Post(
                        changeBatch,
                        successCallback,
                        actualErrorCallback),
                    errorCallback,
                    changeBatch);
            }
            else
            {
                // An empty batch still reports success, with null, so callers always get a
                // completion callback.
                successCallback(null);
            }
        }

        /// <summary>
        /// Gets the next batch of changed data to be saved at client, requesting to the
        /// service.
        /// </summary>
        /// <returns>Returns the batch of changed data to be saved locally.</returns>
        public RegisteredLetterBatch GetChanges()
        {
            // Reads go straight to the server and are never cached, so errors here always reach
            // the caller.
            var request = this.requests.Create("changes");
            var batch = request.Get<RegisteredLetterBatch>();

            return batch;
        }

        /// <summary>
        /// Gets the next batch of changed data to be saved at client, requesting to the
        /// service asynchronously.
        /// </summary>
        /// <param name="successCallback">
        /// The callback to be called with the batch.
        /// </param>
        /// <param name="errorCallback">The callback to be called on error.</param>
        public void GetChanges(Action<RegisteredLetterBatch> successCallback, Action<Exception> errorCallback)
        {
            Action<RegisteredLetterBatch> localSuccessCallback = batch => successCallback(batch);

            var request = this.requests.Create("changes");
            request.Get(localSuccessCallback, errorCallback);
        }

        /// <summary>
        /// Validates the input of the SaveGetChangesProcessed method.
        /// </summary>
        /// <param name="batchId">The id of the batch that was processed.</param>
        /// <param name="mappings">The mappings to be passed</param>
        private void ValidateSaveGetChangesProcessedInput(Guid batchId, Mapping[] mappings)
        {
            // An empty id would post to changes/processed/ followed by the all-zero Guid text,
            // which names no batch.
            if (batchId == Guid.Empty)
            {
                throw new ArgumentException("batchId can not be empty", "batchId");
            }

            // An empty array is allowed and is how a batch is confirmed with no mappings.
            if (mappings == null)
            {
                throw new ArgumentNullException("mappings");
            }
        }

        /// <summary>
        /// Saves the getchanges processed.
        /// </summary>
        /// <param name="batchId">The id of the batch that was processed.</param>
        /// <param name="mappings">The mappings to be passed.</param>
        public void SaveGetChangesProcessed(Guid batchId, Mapping[] mappings)
        {
            ValidateSaveGetChangesProcessedInput(batchId, mappings);

            this.ExecuteSync<Mapping[]>(
                this.requests.Create("changes/processed/" + batchId),
                request => request.Post(mappings),
                mappings);
        }

        /// <summary>
        /// Saves the getchanges processed asynchronously.
        /// </summary>
        /// <param name="successCallback">The callback to be executed on successfull post.</param>
        /// <param name="errorCallback">The callback to be executed on error.</param>
        /// <param name="batchId">The id of the batch that was processed.</param>
        /// <param name="mappings">The mappings to be passed.</param>
        public void SaveGetChangesProcessed(Action<object> successCallback, Action<Exception> errorCallback, Guid batchId, Mapping[] mappings)
        {
            ValidateSaveGetChangesProcessedInput(batchId, mappings);

            this.ExecuteAsync(
                this.requests.Create("changes/processed/" + batchId),
                (request, actualErrorCallback) => request.Post(
                    mappings,
                    successCallback,
                    actualErrorCallback),
                errorCallback,
                mappings);
        }
    }
}
