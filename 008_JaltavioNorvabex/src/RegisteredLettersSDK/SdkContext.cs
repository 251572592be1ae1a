/*
 * Keeps a local SQLite store of registered letters and customers in step with the remote service.
 * Activate creates the database file and tables when they are missing and records the subscription
 * and token returned by product activation. Sync must come after it, because it reads that record
 * to authenticate three resources. Sync pushes locally changed letters and their files, then pulls
 * letter and customer change batches until an empty one arrives, acknowledging each batch with id
 * mappings, and finally stores the time the run began. Open and Close manage one shared connection
 * handed to the repositories, while Activate and Sync each open their own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Jaltavio.Norvabex.ClientSDK.Organizations;
using Jaltavio.Norvabex.ClientSDK.RegisteredLetters;
using Jaltavio.Norvabex.RegisteredLettersSDK.Mappers;
using Jaltavio.Norvabex.RegisteredLettersSDK.Models;
using Jaltavio.Norvabex.RegisteredLettersSDK.Properties;
using System.Data.SQLite;

namespace Jaltavio.Norvabex.RegisteredLettersSDK
{
    public class SdkContext : Repository
    {
        /// <summary>
        /// Length of a Guid in its hyphenated text form (32 hex digits plus 4 hyphens); used to cut
        /// a batch id off the end of an HTTP status description.
        /// </summary>
        private const int GuidLength = 36;
        private readonly SynchronizationRepository synchronizationRepository;
        private readonly RegisteredLetterRepository registeredLetterRepository;
        private readonly CustomerRepository customerRepository;
        private readonly RegisteredLetterMapper registeredLetterMapper;
        private readonly CustomerMapper customerMapper;

        /// <summary>
        /// Uses an empty string as the database path for the base class and for each repository.
        /// </summary>
        public SdkContext()
            : this(string.Empty)
        {
        }

        public SdkContext(string databasePath)
            : base(databasePath)
        {
            synchronizationRepository = new SynchronizationRepository(databasePath);
            registeredLetterRepository = new RegisteredLetterRepository(databasePath);
            customerRepository = new CustomerRepository(databasePath);
            registeredLetterMapper = new RegisteredLetterMapper();
            customerMapper = new CustomerMapper();
        }

        /// <summary>
        /// Disposes any connection opened earlier before opening a new one, so repeated calls
        /// replace the connection rather than stack them; the new connection is handed to all three
        /// repositories and returned.
        /// </summary>
        public System.Data.Common.DbConnection Open()
        {
            if (this.repositoryConnection != null)
            {
                this.repositoryConnection.Dispose();
                this.repositoryConnection = null;
            }

            this.repositoryConnection = CreateConnection().OpenAndReturn();
            this.synchronizationRepository.Connection = this.repositoryConnection;
            this.registeredLetterRepository.Connection = this.repositoryConnection;
            this.customerRepository.Connection = this.repositoryConnection;

            return this.repositoryConnection;
        }

        /// <summary>
        /// Disposes the shared connection and clears it from every repository, so none keeps a
        /// disposed connection; does nothing when no connection is open.
        /// </summary>
        public void Close()
        {
            if (this.repositoryConnection != null)
            {
                this.repositoryConnection.Dispose();
                this.synchronizationRepository.Connection = null;
                this.registeredLetterRepository.Connection = null;
                this.customerRepository.Connection = null;
                this.repositoryConnection = null;
            }
        }
        
        public RegisteredLetterRepository RegisteredLetters
        {
            get { return this.registeredLetterRepository; }
        }

        public CustomerRepository Customers
        {
            get { return this.customerRepository; }
        }

        /// <summary>
        /// Runs only when the database file does not exist: it creates the file and then the three
        /// tables on a short-lived connection. An existing file is left untouched, even if it lacks
        /// tables.
        /// </summary>
        private void CreateDatabase()
        {
            string file = DataSource;

            if (!File.Exists(file))
            {
                SQLiteConnection.CreateFile(file);
                using (var connection = CreateConnection().OpenAndReturn())
                {
                    this.synchronizationRepository.CreateTable(connection);
                    this.registeredLetterRepository.CreateTable(connection);
                    this.customerRepository.CreateTable(connection);
                }
            }
        }

        /// <summary>
        /// Must run before Sync. The activation call happens before the connection opens, so a
        /// failed activation leaves the database created but without a synchronization record.
        /// </summary>
        public void Activate(Guid activationKey)
        {
            CreateDatabase();
            var productId = Settings.Default.ProductId;
            var activation = ClientSDK.Resource.Products.UsingJSON.Activate(productId, activationKey);

            using (var connection = CreateConnection().OpenAndReturn())
            {
                var synchronization = this.synchronizationRepository.Get(connection);
                if (synchronization == null)
                {
                    // On first activation UpdatedOn starts at DateTime.MinValue, so the first Sync
                    // treats every stored letter with a later UpdatedOn as changed.
                    synchronization = new Synchronization
                    {
                        SubscriptionId = activation.SubscriptionId,
                        Token = activation.Token,
                        UpdatedOn = DateTime.MinValue
                    };

                    this.synchronizationRepository.Insert(connection, synchronization);
                }
                else
                {
                    // Re-activation replaces the subscription and token but keeps UpdatedOn, so
                    // letters already pushed are not sent again.
                    synchronization.SubscriptionId = activation.SubscriptionId;
                    synchronization.Token = activation.Token;
                    this.synchronizationRepository.Update(connection, synchronization);
                }
            }
        }

        public void Sync()
        {
            using (var connection = CreateConnection().OpenAndReturn())
            {
                Synchronization synchronization = this.synchronizationRepository.Get(connection);
                if (synchronization == null)
                {
                    throw new ApplicationException("The SDK is not yet activated.");
                }

                var dataResource = ClientSDK.ResourceRegisteredLetters.UsingJSON.AuthenticateWith(synchronization.Token);
                var organizationResource = ClientSDK.ResourceOrganizations.UsingJSON.AuthenticateWith(synchronization.Token);
                var fileResource = ClientSDK.Resource.Files.UsingOctetStream.AuthenticateWith(synchronization.Token);

                // Captured before any transfer, so letters edited while the sync runs have an
                // UpdatedOn after this value and are pushed on the next run. If any step below
                // throws, UpdatedOn is not written and the next Sync starts again from the
                // previous timestamp.
                var now = DateTime.UtcNow;

                // Local letters go out first, then remote letter and customer changes come in; the
                // stored UpdatedOn is passed as the lower bound for what counts as changed.
                SyncRegisteredLettersToNorvabex(connection, dataResource, fileResource, synchronization.UpdatedOn);
                SyncRegisteredLettersFromNorvabex(connection, dataResource);
                SyncCustomersFromNorvabex(connection, organizationResource);
                
                synchronization.UpdatedOn = now;
                this.synchronizationRepository.Update(connection, synchronization);
            }
        }

        /// <summary>
        /// The now parameter holds the last sync time, not the current time. Selects letters with a
        /// later UpdatedOn, sends them as one change batch, and only after that batch call returns
        /// uploads or deletes their attached files.
        /// </summary>
        private void SyncRegisteredLettersToNorvabex(SQLiteConnection connection, RegisteredLetterResource dataResource, ClientSDK.Resources.Files fileResource, DateTime now)
        {
            Models.RegisteredLetter[] registeredLettersToSync = this.registeredLetterRepository.Get(
                connection,
                "UpdatedOn > @LastSync",
                new Term("@LastSync", now));

            if (registeredLettersToSync.Length > 0)
            {
                var changes = new RegisteredLetterChangeBatch();
                foreach (var dataToSync in registeredLettersToSync)
                {
                    // Live letters are mapped to DTOs; deleted ones are sent only by their Number
                    // in the Removed list.
                    if (!dataToSync.IsDeleted)
                    {
                        var dataDto = registeredLetterMapper.Map(dataToSync);
                        changes.ChangedOrAdded.Add(dataDto);
                    }
                    else
                    {
                        changes.Removed.Add(dataToSync.Number);
                    }
                }

                dataResource.SaveChanges(changes);

                // Files are handled for a letter only when its path is set and the file exists
                // locally, so a deleted letter whose local file is already gone leaves the remote
                // file alone. The remote name is the bare file name, e.g. a path ending in a.pdf
                // is stored as a.pdf.
                foreach (var updDataToSync in registeredLettersToSync)
                {
                    if (!string.IsNullOrEmpty(updDataToSync.FilePath) && File.Exists(updDataToSync.FilePath))
                    {
                        string fileName = Path.GetFileName(updDataToSync.FilePath);
                        if (!updDataToSync.IsDeleted)
                        {
                            fileResource.Save(fileName, updDataToSync.FilePath);
                        }
                        else
                        {
                            fileResource.Delete(fileName);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pulls letter change batches until one with Count 0 arrives. A 204 No Content answer
        /// reaches this code as a WebException; its status description is read as ending with a
        /// batch id, which is acknowledged with no mappings before asking again. Any other
        /// WebException is rethrown.
        /// </summary>
        private void SyncRegisteredLettersFromNorvabex(SQLiteConnection connection, RegisteredLetterResource resource)
        {
            RegisteredLetterBatch batch = null;

            try
            {
                batch = resource.GetChanges();
            }
            catch (WebException error)
            {
                var webResponse = error.Response as HttpWebResponse;
                if (webResponse != null && webResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    string status = webResponse.StatusDescription;
                    // Example: a description of length 50 gives Substring(14), the final 36
                    // characters, which the Guid constructor then parses.
                    string batchId = status.Substring(status.Length - GuidLength);

                    resource.SaveGetChangesProcessed(new Guid(batchId), new ClientSDK.RegisteredLetters.Mapping[]{ });
                    batch = resource.GetChanges();
                }
                else
                {
                    throw;
                }
            }

            // Each batch is acknowledged inside the batch method before the next GetChanges call.
            while (batch.Count > 0)
            {
                this.SyncRegisteredLettersFromNorvabexBatch(connection, resource, batch);
                batch = resource.GetChanges();
            }
        }

        /// <summary>
        /// Changed letters are only echoed back as ExternalId/Id pairs with no local write, and
        /// removed ids that parse as long are deleted locally. Ids that fail to parse, e.g. "abc",
        /// are neither deleted nor acknowledged.
        /// </summary>
        private void SyncRegisteredLettersFromNorvabexBatch(SQLiteConnection connection, RegisteredLetterResource resource, RegisteredLetterBatch batch)
        {
            if (batch == null)
            {
                return;
            }

            var sdkMappings = new List<ClientSDK.RegisteredLetters.Mapping>();
            try
            {
                foreach (var dataDto in batch.Changed)
                {
                    sdkMappings.Add(new ClientSDK.RegisteredLetters.Mapping { ExternalId = dataDto.ExternalId, Id = dataDto.Id });
                }
                
                foreach (var changedId in batch.Removed)
                {
                    long id = 0;
                    if (long.TryParse(changedId, out id))
                    {
                        this.registeredLetterRepository.Delete(connection, id);
                        sdkMappings.Add(new ClientSDK.RegisteredLetters.Mapping { Id = changedId });
                    }
                }
            }
            finally
            {
                // The batch is acknowledged with whatever mappings were gathered, even when a
                // local delete throws; that exception still propagates after the acknowledgement.
                resource.SaveGetChangesProcessed(batch.Id, sdkMappings.ToArray());
            }
        }

        /// <summary>
        /// Same batching and 204 handling as for letters, applied to organizations that are stored
        /// locally as customers.
        /// </summary>
        private void SyncCustomersFromNorvabex(SQLiteConnection connection, OrganizationResource resource)
        {
            OrganizationBatch batch = null;
            try
            {
                batch = resource.GetChanges();
            }
            catch (WebException error)
            {
                var webResponse = error.Response as HttpWebResponse;
                if (webResponse != null && webResponse.StatusCode == HttpStatusCode.NoContent)
                {
                    string status = webResponse.StatusDescription;
                    string batchId = status.Substring(status.Length - GuidLength);

                    resource.SaveGetChangesProcessed(new Guid(batchId), new ClientSDK.Organizations.Mapping[] { });
                    batch = resource.GetChanges();
                }
                else
                {
                    throw;
                }
            }

            while (batch.Count > 0)
            {
                this.SyncCustomersFromNorvabexBatch(connection, resource, batch);
                batch = resource.GetChanges();
            }
        }

        /// <summary>
        /// Added organizations are inserted and mapped to their new local id as a string. Changed
        /// ones are updated only when they carry an Id, yet are always mapped. Removed ids are
        /// handled as for letters.
        /// </summary>
        private void SyncCustomersFromNorvabexBatch(SQLiteConnection connection, OrganizationResource resource, OrganizationBatch batch)
        {
            if (batch == null)
            {
                return;
            }

            var sdkMappings = new List<ClientSDK.Organizations.Mapping>();
            try
            {
                foreach (var organizationDto in batch.Added)
                {
                    var customer = customerMapper.Map(organizationDto);
                    long newId = this.customerRepository.Insert(connection, customer);

                    sdkMappings.Add(new ClientSDK.Organizations.Mapping
                    {
                        ExternalId = organizationDto.ExternalId,
                        Id = newId.ToString()
                    });
                }

                foreach (var organizationDto in batch.Changed)
                {
                    // If organization comes from another domain it won't have an Id here.
                    if (!string.IsNullOrEmpty(organizationDto.Id))
                    {
                        var customer = customerMapper.Map(organizationDto);
                        this.customerRepository.Update(connection, customer);
                    }

                    sdkMappings.Add(new ClientSDK.Organizations.Mapping
                    {
                        ExternalId = organizationDto.ExternalId,
                        Id = organizationDto.Id
                    });
                }

                foreach (string changedId in batch.Removed)
                {
                    long id = 0;
                    if (long.TryParse(changedId, out id))
                    {
                        this.customerRepository.Delete(connection, id);
                        sdkMappings.Add(new ClientSDK.Organizations.Mapping { Id = changedId });
                    }
                }
            }
            finally
            {
                // If the acknowledgement fails, the customers inserted for this batch are deleted
                // again, found by matching ExternalId against the mappings; Added mappings precede
                // Changed ones in the list, so FirstOrDefault finds the insert mapping first. The
                // acknowledgement error itself is swallowed.
                try
                {
                    resource.SaveGetChangesProcessed(batch.Id, sdkMappings.ToArray());
                }
                catch (Exception)
                {
                    foreach (var dto in batch.Added)
                    {
                        var mapping = sdkMappings.FirstOrDefault(m => m.ExternalId == dto.ExternalId);
                        if (mapping != null)
                        {
                            this.customerRepository.Delete(connection, long.Parse(mapping.Id));
                        }
                    }
                }
            }
        }
    }
}
