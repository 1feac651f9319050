using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Collections.Specialized;
using Microsoft.WindowsAzure; 
using Microsoft.WindowsAzure.StorageClient; 
using daltebex.Helpers.Misc;
using System.Text;
using daltebex.CommonX;

namespace daltebex.Helpers.Data
{
    /// <summary>
    /// This class provides all the basic methods necessary to work with
    /// WIndows Azure Cloud storage APIs like Azure Tables, Blobs and Queues.
    /// </summary>
    public class AzureStorageProvider : IDisposable
    {
        private CloudStorageAccount _account;
        /// <summary>
        /// These four fields are created together by CreateContext on first use through their lazy
        /// properties, so one null field rebuilds all of them.
        /// </summary>
        private StorageContext _tableContext;
        private CloudBlobClient _blobClient;
        private CloudQueueClient _queueClient;
        /// <summary>
        /// This holds only the most recently opened blob stream. Dispose closes that one, so a
        /// stream returned by an earlier GetBlobStream call is not closed here.
        /// </summary>
        private Stream _blobStream;

        /// <summary>
        /// Instantiates an instantce 
        /// </summary>
        public AzureStorageProvider()
        {
            IsDevelopmentMode = false;
        }

        /// <summary>
        /// Instantiates a storage client/provider
        /// </summary>
        /// <param name="IsDevMode">Dev or prod mode</param>
        public AzureStorageProvider(bool IsDevMode)
        {
            IsDevelopmentMode = IsDevMode;
        }

        /// <summary>
        /// Table Entity factory method...
        /// </summary>
        /// <typeparam name="T">An entity type</typeparam>
        /// <returns>Creates and returns the table entity specified by type 'T'</returns>
        public IWBIEntity EntityFactory<T> () where T : IWBIEntity, new()
        {
            // A new instance of T, whose type names the table that CreateTableIfNotExist creates.
            IWBIEntity tableRow = new T ();

            CreateTableIfNotExist (tableRow);

            return tableRow;
        }

        /// <summary>
        /// Adds a new entity to the table.
        /// </summary>
        /// <param name="entity">The entity to add</param>
        /// <returns>True/False depending on success or failure for add operation</returns>
        public bool AddEntity (IWBIEntity entity)
        {
            bool result = true;

            try
            {
                CreateTableIfNotExist (entity);
                // The table is created first because Save uses the entity's runtime type name as
                // the table name.
                TableContext.Save (entity);
            }
            catch
            {
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Updates an existing entity and saves changes to the data store.
        /// </summary>
        /// <param name="entity">The entity to update.</param>
        /// <returns>True/False depending on success or failure for update operation</returns>
        public bool UpdateEntity (IWBIEntity entity)
        {
            bool result = true;

            try
            {
                // Update and Delete do not create the table. Any failure, including a missing
                // table or entity, is folded into a false result.
                TableContext.Update (entity);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Deletes an existing entity and saves changes to the data store.
        /// </summary>
        /// <param name="entity">The entity to delete.</param>
        /// <returns>True/False depending on success or failure for delete operation</returns>
        public bool DeleteEntity (IWBIEntity entity)
        {
            bool result = true;

            try
            {
                TableContext.Delete (entity);
            }
            catch
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Use the local development storage account instead of the cloud account
        /// </summary>
        public bool IsDevelopmentMode { get; set; }

        /// <summary>
        /// Opens a blob stream
        /// </summary>
        /// <param name="containerName">The container from which to open</param>
        /// <param name="blobName">The blob name to retrieve stream for</param>
        /// <returns>The opened blob strem</returns>
        public Stream GetBlobStream (string containerName, string blobName)
        {
            try
            {
                // Get a blob reference by its full address
                CloudBlockBlob blob = null;
                // The blob address is built as endpoint path + container + blob, adding a slash
                // only when the path lacks one. For example, "/" + "docs/a.txt" gives
                // "/docs/a.txt".
                UriBuilder blobUri = new UriBuilder (Account.BlobEndpoint.AbsoluteUri);

                if (blobUri.Path.EndsWith ("/"))
                    blobUri.Path = String.Format ("{0}{1}/{2}", blobUri.Path, containerName, blobName);
                else
                    blobUri.Path = String.Format ("{0}/{1}/{2}", blobUri.Path, containerName, blobName);

                blob = BlobClient.GetBlockBlobReference (blobUri.ToString());

                // The opened stream is also kept in _blobStream so that Dispose can close it. The
                // caller receives that same instance.
                _blobStream = blob.OpenRead();
            }
            catch (Exception ex)
            {
                throw new Exception (String.Format ("For container '{0}', ",
                                                    containerName) +
                                     ex.GetExceptionMessage());
            }

            return _blobStream;
        }

        // Cloud objects...

        private CloudStorageAccount Account
        {
            get
            {
                // Each property creates all clients on first access. In development mode the local
                // development storage account is used in place of the account credentials.
                if (_account == null)
                    CreateContext ();

                return _account;
            }
        }

        private StorageContext TableContext
        {
            get
            {
                if (_tableContext == null)
                    CreateContext();

                return _tableContext;
            }
        }

        private CloudBlobClient BlobClient
        {
            get
            {
                if (_blobClient == null)
                    CreateContext();

                return _blobClient;
            }
        }

        private CloudQueueClient QueueClient
        {
            get
            {
                if (_queueClient == null)
                    CreateContext();

                return _queueClient;
            }
        }

        /// <summary>
        /// Initializes cloud objects using account name and shared key
        /// </summary>
        private void CreateContext ()
        {
            try
            {
                if (IsDevelopmentMode)
                    _account = CloudStorageAccount.DevelopmentStorageAccount;
                else
                {
                    StorageCredentialsAccountAndKey storageCreds = new StorageCredentialsAccountAndKey
                                                               (Discreet.AzSP_GetAccName(), Discreet.AzSP_GetKey());
                    // The true argument makes the account use HTTPS endpoints.
                    _account = new CloudStorageAccount (storageCreds, true);
                }

                _tableContext = new StorageContext (_account.TableEndpoint.ToString(), _account.Credentials);

                _blobClient = _account.CreateCloudBlobClient ();

                _queueClient = _account.CreateCloudQueueClient ();
            }
            catch (Exception ex)
            {
                // Only the message text is kept; the original exception type and stack trace are
                // lost.
                throw new Exception (ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// Checks for availability and create table if not found...
        /// </summary>
        /// <param name="entity">Table entity...</param>
        private void CreateTableIfNotExist (IWBIEntity entity)
        {
            try
            {
                CloudTableClient tableClient = new CloudTableClient
                                      (TableContext.BaseUri.ToString(), TableContext.StorageCredentials);

                // The table is named after the entity's runtime type name, matching the name
                // StorageContext.Save uses in AddObject.
                tableClient.CreateTableIfNotExist (entity.GetType ().Name);
            }
            catch (Exception ex)
            {
                throw new Exception ("For entity '" + entity.GetType ().Name + "', " + ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// Checks for availability and creates a container rooted off the blob endpoint Uri
        /// specified in the connection string
        /// </summary>
        private void CreateContainer (string containerName)
        {
            try
            {
                BlobClient.GetContainerReference (containerName).CreateIfNotExist ();
            }
            catch (Exception ex)
            {
                throw new Exception ("For container '" + containerName + "', " + ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// Checks for conatiner by specified name, creates if not found
        /// </summary>
        /// <param name="containerName">Container name to find or create</param>
        /// <param name="accessType">Access type for container</param>
        /// <returns>The found/created blob container</returns>
        public CloudBlobContainer GetContainer (string                  containerName,
                                                BlobContainerPublicAccessType accessType)
        {
            try
            {
                CloudBlobContainer blobStorage = BlobClient.GetContainerReference (containerName); // get container...
                // Access is set only on a container created here, so an existing container and
                // the blobs already stored in it keep their access.
                if (blobStorage.CreateIfNotExist())
                {
                    // set permissions...
                    var containerPermissions = blobStorage.GetPermissions();
                    containerPermissions.PublicAccess = accessType;
                    blobStorage.SetPermissions (containerPermissions);
                }

                return blobStorage;
            }
            catch (Exception ex)
            {
                throw new Exception ("For container '" + containerName + "', " + ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// Uploads the given stream in a blob and an optional user-defined
        /// metadata key/pair values...
        /// </summary>
        /// <param name="iStream">Input stream of data</param>
        /// <param name="containerName">The container name</param>
        /// <param name="blobName">The blob name</param>
        /// <param name="meta">The metadata to upload with blob</param>
        /// <param name="contentType">The blob mime type or content type</param>
        private void PutBlockBlob (Stream iStream,
                                   string containerName,
                                   string blobName,
                                   NameValueCollection meta, 
                                   string contentType,
                                   BlobContainerPublicAccessType accessType)
        {
            // A stream that cannot be read is rejected before any call to the store, so no
            // container is created or changed.
            if (!iStream.CanRead)
                throw new IOException ("Cannot read from stream for blob '" + blobName + "'.");

            try
            {
                CloudBlockBlob blob = GetContainer (containerName, accessType) 
                                                        .GetBlockBlobReference (blobName);

                // An existing blob is replaced by the upload itself, so if the upload fails the
                // old content is still there.

                // set content type...
                if (!String.IsNullOrEmpty (contentType))
                    blob.Properties.ContentType = contentType;

                // set metadata...
                if (meta != null)
                    blob.Metadata.Add (meta);

                // Set our block size from the stream length...
                long blobLength = 0;
                // This initial value is always overwritten. If Length throws, for example on a
                // non-seekable stream, blockSize becomes 0 and the single-call upload is used.
                int blockSize = 4000;
                try
                {
                    blobLength = iStream.Length;
                    // Azure Blob Storage block size can be upto 4MB in size 
                    // https://msdn.microsoft.com/en-us/library/azure/dd135734.aspx        
                    if (blobLength > 33554432)
                    {
                        blockSize = 262144; // 256K chunksize above 32MB...
                    }
                    else if (blobLength > 4194304)
                    {
                        blockSize = 131072; // 128K chunksize above 4MB...
                    }
                    else if (blobLength > 262144)
                    {
                        blockSize = 65536; // 64K chunksize above 256K...
                    }
                    else
                    {
                        blockSize = 0;
                    }
                }
                catch
                {
                    blockSize = 0;
                }


                // Upload stream directly as blob...
                if (blockSize == 0) 
                {
                    blob.UploadFromStream (iStream);
                }
                else // upload stream in blocks...
                {
                    Byte[] buffer = new Byte[blockSize];

                    // upload files in chunks of the specific block size...
                    // 1. Call PUT block, for each block 
                    // 2. Call PUT blocklist 

                    long uploadedCount = 0; // uploadedStream.Length()
                    int blockCount = 0; // readers current position...
                    int bytesRead = 0;

                    // added for block commits...
                    List<string> BlockIDs = new List<string>();
                    string readString = String.Empty;

                    // main step is a loop to read the file in blocks of the chosen size...
                    while (true)
                    {
                        // Read may return fewer bytes than blockSize before the end of the stream.
                        // Each read becomes its own block, so blocks can be smaller than
                        // blockSize.
                        bytesRead = iStream.Read (buffer, 0, blockSize);

                        if (bytesRead == 0) 
                            break;

                        uploadedCount += bytesRead;

                        // create the next block of data
                        readString = Convert.ToBase64String 
                                    (BitConverter.GetBytes (blockCount));

                        // put it in a memory stream
                        using (MemoryStream uploadStream = new MemoryStream (buffer, 0, bytesRead))
                        {
                            // Each PutBlock uploads only the bytesRead portion of the shared
                            // buffer. The buffer is reused for the next read only after this call
                            // returns.
                            blob.PutBlock (readString, uploadStream, null);
                        }

                        // add the ID to the list
                        BlockIDs.Add (readString);

                        blockCount++;
                    }

                    // creates / commits the block list on the blob...
                    blob.PutBlockList (BlockIDs);
                }
            }
            catch (Exception ex)
            {
                throw new Exception ("For container '" + containerName + "', "  + ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// This method puts a private blob in Azure Storage (not accessible 
        /// from external public applications) from the given stream.
        /// 
        /// The metadata is stored in a nice key/pair as an optional value
        /// hopefully, and the blob can be retrieved at a later date.
        /// </summary>
        /// <param name="iStream">The input data binary stream</param>
        /// <param name="contName">The name of the container</param>
        /// <param name="blobName">The name of the binary data blob</param>
        /// <param name="meta">The key/pair meta data</param>
        /// <param name="contentType">The MIME-type or content type of file to upload</param>
        public void PutPrivateBlockBlob (Stream iStream,
                                         string contName,
                                         string blobName,
                                         NameValueCollection meta,
                                         string contentType)
        {
            PutBlockBlob (iStream, contName, blobName, meta, contentType, BlobContainerPublicAccessType.Off);
        }

        /// <summary>
        /// This method puts an object in Azure Storage from the given stream.
        /// The metadata is stored in a nice key/pair as an optional value
        /// hopefully, and the blob can be retrieved at a later date.
        /// </summary>
        /// <param name="iStream">The input data binary stream</param>
        /// <param name="contName">The name of the container</param>
        /// <param name="blobName">The name of the binary data blob</param>
        /// <param name="meta">The key/pair meta data</param>
        /// <param name="contentType">The MIME-type or content type of file to upload</param>
        public void PutPublicBlockBlob (Stream iStream,
                                        string contName,
                                        string blobName,
                                        NameValueCollection meta,
                                        string contentType)
        {
            PutBlockBlob (iStream, contName, blobName, meta, contentType, BlobContainerPublicAccessType.Container);
        }

        /// <summary>
        /// Delete the exisitng blob from the specified container
        /// </summary>
        /// <param name="containerName">The container name</param>
        /// <param name="blobName">The blob name to delete</param>
        public void DeleteBlob (string containerName, string blobName)
        {
            try
            {
                // Get a blob reference by its full address
                CloudBlob blob = null;
                UriBuilder blobUri = new UriBuilder (Account.BlobEndpoint.AbsoluteUri);

                if (blobUri.Path.EndsWith ("/"))
                    blobUri.Path = String.Format ("{0}{1}/{2}", blobUri.Path, containerName, blobName);
                else
                    blobUri.Path = String.Format ("{0}/{1}/{2}", blobUri.Path, containerName, blobName);

                // GetBlockBlobReference returns a reference without checking the service, so the
                // null test never triggers. DeleteIfExists does nothing if the blob does not
                // exist.
                blob = BlobClient.GetBlockBlobReference (blobUri.ToString());

                if (blob != null)
                    blob.DeleteIfExists();
            }
            catch (Exception ex)
            {
                throw new Exception ("For container '" + containerName + "', " + ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// Gets a message from the queue...
        /// </summary>
        /// <param name="queueName">Queue name...</param>
        /// <param name="visibilityTimeout">Queue visbility timeout...</param>
        /// <returns>Cloud queue message...</returns>
        public CloudQueueMessage GetMessage (string queueName, TimeSpan visibilityTimeout)
        {
            try
            {
                CloudQueue queue = QueueClient.GetQueueReference (queueName);
                queue.CreateIfNotExist ();

                // GetMessage returns null when the queue is empty. The message stays hidden from
                // other readers for visibilityTimeout and reappears unless it is deleted within
                // that time.
                return queue.GetMessage (visibilityTimeout);
            }
            catch (Exception ex)
            {
                throw new Exception ("For queue '" + queueName + "', " + ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// Deletes a message from the queue...
        /// </summary>
        /// <param name="queueName">Queue name...</param>
        /// <param name="msg">The message to delete from queue...</param>
        /// <returns>True/False based upon success/failure...</returns>
        public bool DeleteMessage (string queueName, CloudQueueMessage msg)
        {
            // Deleting needs the pop receipt from GetMessage, so a message that was never
            // retrieved is rejected with an exception rather than a false result.
            if (msg.PopReceipt == null)
                throw new ArgumentException ("No PopReceipt for the given message for queue '" + queueName + "'.");

            bool success = true;

            try
            {
                CloudQueue queue = QueueClient.GetQueueReference (queueName);

                // This queue is not created if missing. Any failure, including an expired pop
                // receipt, returns false.
                queue.DeleteMessage (msg);
            }
            catch
            {
                success = false;
            }

            return success;
        }

        /// <summary>
        /// Adds a message to the queue...
        /// </summary>
        /// <param name="queueName">Queue name...</param>
        /// <param name="content">Content to add to queue msg...</param>
        /// <param name="ttl">Time to live for the message...</param>
        public void AddQueueMessage (string queueName, string content, TimeSpan ttl)
        {
            AddMessage (queueName, Encoding.UTF8.GetBytes (content), ttl);
        }

        /// <summary>
        /// Overload for bytes array format message...
        /// </summary>
        /// <param name="queueName">Queue name...</param>
        /// <param name="content">Content to add to queue msg...</param>
        /// <param name="ttl">Time to live for the message...</param>
        public void AddQueueMessage (string queueName, byte [] content, TimeSpan ttl)
        {
            AddMessage (queueName, content, ttl);
        }

        /// <summary>
        /// Message adding private implemenatation and service logic...
        /// </summary>
        /// <param name="queueName">Queue name...</param>
        /// <param name="content">Content to add to queue msg...</param>
        /// <param name="ttl">Time to live for the message...</param>
        private void AddMessage (string queueName, byte [] content, TimeSpan ttl)
        {
            // The size check runs on the raw bytes before any store call. The string overload
            // measures the UTF-8 byte count, not the number of characters.
            if (content.Length > CloudQueueMessage.MaxMessageSize)
            {
                throw new ArgumentException
                    (string.Format (System.Globalization.CultureInfo.InvariantCulture,
                                    "Messages cannot be larger than {0} bytes for queue '{1}'.",
                                    CloudQueueMessage.MaxMessageSize, queueName));
            }

            try
            {
                CloudQueue queue = QueueClient.GetQueueReference (queueName);
                queue.CreateIfNotExist ();

                CloudQueueMessage msg = new CloudQueueMessage (content);
                
                queue.AddMessage (msg, ttl);
            }
            catch (Exception ex)
            {
                throw new Exception ("For queue '" + queueName + "', " + ex.GetExceptionMessage ());
            }
        }

        /// <summary>
        /// Standard dispose method for IDispose interface, closes
        /// the last opened blob stream...
        /// </summary>
        public void Dispose ()
        {
            if (_blobStream != null)
                _blobStream.Close ();
        }
    }

    /// <summary>
    /// Application specific storage context created off TableServiceContext base class
    /// implements all intefaces for storage sennsitive entities...
    /// </summary>
    internal class StorageContext : TableServiceContext
    {
        public StorageContext (string baseAddress, StorageCredentials credentials)
        : base (baseAddress, credentials)
        {}

        /// <summary>
        /// AsQueryable method is available for querying data by entity type...
        /// convert template query in a TableQuery<T> Instance...
        /// </summary>
        /// <typeparam name="T">The entity type</typeparam>
        /// <returns>Queryable result set of entities...</returns>
        public IQueryable<T> GetEntities<T> ()
        {
            // The table name comes from the generic type name, matching the name used in Save.
            return new CloudTableQuery<T> (CreateQuery<T> (typeof (T).Name))
                                            .Execute().AsQueryable();
        }

        /// <summary>
        /// Save will take data from the table entity passed
        /// and save it in storage...
        /// </summary>
        /// <param name="entity">Table entity is stored in Azure as a row in table</param>
        public void Save (IWBIEntity entity)
        {
            // AddObject followed by SaveChanges sends one insert per call. An entity that already
            // exists makes SaveChanges throw.
            AddObject (entity.GetType().Name, entity);
            SaveChangesOf (entity);
        }

        /// <summary>
        /// Update will take data from the table entity passed
        /// and update it in storage...
        /// </summary>
        /// <param name="entity">Table entity is stored in Azure as a row in table</param>
        public void Update (IWBIEntity entity)
        {
            UpdateObject (entity);
            SaveChangesOf (entity);
        }

        /// <summary>
        /// Delete will take data from the table entity passed
        /// and remove it from the storage...
        /// </summary>
        /// <param name="entity">Table entity is stored in Azure as a row in table</param>
        public void Delete (IWBIEntity entity)
        {
            DeleteObject (entity);
            SaveChangesOf (entity);
        }

        /// <summary>
        /// Saves the pending change of the entity. If that fails, the entity is no longer tracked,
        /// so later saves do not send its change again.
        /// </summary>
        private void SaveChangesOf (IWBIEntity entity)
        {
            try
            {
                SaveChanges ();
            }
            catch
            {
                Detach (entity);
                throw;
            }
        }
    }
}
