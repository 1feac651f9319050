/*
 * Moves files between local disk and Amazon S3 buckets: it downloads an object to a path, uploads
 * a file from a path, deletes a key and checks whether a key exists. The constructor forces TLS
 * 1.2 and builds one config fixed to the US East 1 endpoint, which every operation shares. Each
 * operation then opens its own S3 client with the keys from Discreet, uses it for one request and
 * disposes it. Download, delete and upload rethrow failures as a plain Exception whose message
 * names the bucket and the file or key. Only the upload is public; the other three are protected,
 * for derived classes.
 */
using System;
using System.IO;
using System.Net;
using Amazon.S3;
using Amazon.S3.Model;
using daltebex.Helpers.Misc;
using daltebex.CommonX;

namespace daltebex.Helpers.Data
{
    /// <summary>
    /// This class provides all the basic methods necessary to work with
    /// Amazon S3.
    /// </summary>
    public class AmazonStorageProvider
    {
        /// <summary>
        /// Every operation reassigns this and disposes it when that operation's using block ends,
        /// so no client is kept from one call to the next.
        /// </summary>
        private AmazonS3Client _amazonS3Client;
        private AmazonS3Config _amazonS3Config;

        /// <summary>
        /// The protocol setting is process-wide through ServicePointManager, so it also applies to
        /// other HTTP connections made by the same process.
        /// </summary>
        public AmazonStorageProvider()
        {
            // TLS1.2 required by Amazon
            // http://aws.amazon.com/blogs/developer/tls-1-0-deprecation-plan/
            ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
            _amazonS3Config = new AmazonS3Config
            {
                RegionEndpoint = Amazon.RegionEndpoint.USEast1,
                ServiceURL = "https://s3.amazonaws.com",
            };
        }

        protected bool DownloadFileFromAmazonS3(string bucketName,
                                                string keyName,
                                                string destFileFullName,
                                                out long fileSize)
        {
            int readCount = 0;
            bool success = false;
            fileSize = 0;

            try
            {
                // A new client per call means credentials are fetched again on each operation, and
                // nothing is left open if the call throws.
                using (_amazonS3Client = new AmazonS3Client(Discreet.AmSP_GetKey(),
                                                            Discreet.AmSP_GetKeySec(),
                                                            _amazonS3Config))
                {
                    var getObjectRequest = new GetObjectRequest
                    {
                        BucketName = bucketName,
                        Key = keyName
                    };

                    using (var getObjectResponse = _amazonS3Client.GetObject(getObjectRequest))
                    {
                        using (var responseStream = getObjectResponse.ResponseStream)
                        {
                            // FileMode.Create truncates an existing destination file or creates a
                            // new one, so a previous download to the same path is overwritten.
                            using (var destinationStream = new FileStream(destFileFullName, FileMode.Create, FileAccess.Write))
                            {
                                // Read can return fewer bytes than the buffer holds, so only
                                // readCount bytes are written each pass. For a 70000-byte object
                                // read in full chunks: 32768 + 32768 + 4464, then a final read of
                                // 0 ends the loop.
                                var dataBuffer = new byte[32768];
                                do
                                {
                                    readCount = responseStream.Read(dataBuffer, 0, dataBuffer.Length);
                                    destinationStream.Write(dataBuffer, 0, readCount);
                                    // The final pass adds 0, so fileSize ends as the exact byte
                                    // count written, 70000 in the example above.
                                    fileSize = fileSize + readCount; // compute filesize
                                } while (readCount > 0);
                            }

                            success = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                success = false;
                // Only the message text of the caught exception is carried over; it is not
                // attached as the inner exception.
                throw new Exception(String.Format("Download from Amazon S3 bucket '{0}' failed for destination file '{1}'. ",
                                                  bucketName, destFileFullName) + ex.GetExceptionMessage());
            }
            // Every failure path throws, so a caller sees either true or an exception.
            return success;
        }

        /// <summary>
        /// True once the delete request succeeds. A failure is rethrown with the bucket and key
        /// added.
        /// </summary>
        protected bool DeleteFileFromAmazonS3(string bucketName, string keyName)
        {
            bool success = false;
            try
            {
                using (_amazonS3Client = new AmazonS3Client(Discreet.AmSP_GetKey(),
                                                            Discreet.AmSP_GetKeySec(),
                                                            _amazonS3Config))
                {
                    var deleteObjectRequest = new DeleteObjectRequest();
                    deleteObjectRequest.BucketName = bucketName;
                    deleteObjectRequest.Key = keyName;
                    // Success means only that the request did not throw; the result of
                    // DeleteObject is not inspected.
                    _amazonS3Client.DeleteObject(deleteObjectRequest);
                    success = true;
                }
            }
            catch (Exception ex)
            {
                success = false;
                throw new Exception(String.Format("Delete from Amazon S3 bucket '{0}' failed for file '{1}'. ", 
                                                  bucketName, keyName) + ex.GetExceptionMessage());
            }

            return success;
        }

        /// <summary>
        /// Only a "not found" answer from GetObject counts as missing; any other error, such as a
        /// network error or access denied, is thrown. The body is not read; only the response is
        /// opened and closed.
        /// </summary>
        protected bool FileExistsInAmazonS3(string bucketName, string keyName)
        {
            bool fileExists = false;

            using (_amazonS3Client = new AmazonS3Client(Discreet.AmSP_GetKey(),
                                                        Discreet.AmSP_GetKeySec(),
                                                        _amazonS3Config))
            {
                try
                {
                    GetObjectRequest getObjectRequest = new GetObjectRequest
                    {
                        BucketName = bucketName,
                        Key = keyName
                    };

                    using (GetObjectResponse getObjectResponse = _amazonS3Client.GetObject(getObjectRequest))
                    {
                        fileExists = true;
                    }
                }
                catch (AmazonS3Exception ex) when (ex.StatusCode == HttpStatusCode.NotFound) { }
            }
            // False is returned only when GetObject answered with 404 Not Found.
            return fileExists;
        }

        public bool UploadFileToAmazonS3(string dataFileFullName, string bucketName, string keyName)
        {
            bool success = false;

            try
            {
                using (_amazonS3Client = new AmazonS3Client(Discreet.AmSP_GetKey(),
                                                            Discreet.AmSP_GetKeySec(),
                                                            _amazonS3Config))
                {
                    var putObjectRequest = new PutObjectRequest();
                    putObjectRequest.FilePath = dataFileFullName;
                    putObjectRequest.BucketName = bucketName;
                    putObjectRequest.Key = keyName;
                    // PublicRead grants read access on the uploaded object to anyone, whatever the
                    // bucket defaults are.
                    putObjectRequest.CannedACL = S3CannedACL.PublicRead;

                    // set content type
                    switch (Path.GetExtension(dataFileFullName).ToUpper())
                    {
                        case ".TPS":
                            {
                                putObjectRequest.ContentType = "application/octet-stream";
                                break;
                            }
                        case ".XML":
                            {
                                putObjectRequest.ContentType = "text/xml";
                                break;
                            }
                        case ".HTM":
                            {
                                putObjectRequest.ContentType = "text/html";
                                break;
                            }
                        case ".ZIP":
                            {
                                putObjectRequest.ContentType = "application/x-zip-compressed";
                                break;
                            }
                        default:
                            {
                                putObjectRequest.ContentType = "text/plain";
                                break;
                            }
                    }

                    PutObjectResponse putObjectResponse = _amazonS3Client.PutObject(putObjectRequest);

                    // A returned status other than OK or NotModified yields false without an
                    // exception; only thrown errors are wrapped and rethrown.
                    if (putObjectResponse.HttpStatusCode == HttpStatusCode.OK
                        || putObjectResponse.HttpStatusCode == HttpStatusCode.NotModified)
                        success = true;
                }
            }
            catch (Exception ex)
            {
                success = false;
                throw new Exception(String.Format("Upload to Amazon S3 bucket '{0}' failed for file '{1}'. ",
                                                  bucketName, keyName) + ex.GetExceptionMessage());
            }
            return success;
        }
    }
}
