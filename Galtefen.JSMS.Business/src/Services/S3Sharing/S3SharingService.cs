/*
 * Lists, checks, uploads and downloads files in a single S3 bucket, keeping books, iPad theme
 * settings and promotions under separate key prefixes. Every operation builds a new client through
 * GetClient. That client targets the US East 1 region unless the S3 sharing service URL setting is
 * non-blank, in which case path-style requests go to that address. The public helpers join a
 * prefix to the caller's key; uploads report success as a bool, listing gathers every page of
 * results and download returns the raw response stream.
 */
namespace Galtefen.JSMS.Business.Services.S3Sharing
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading.Tasks;
    using Amazon;
    using Amazon.Runtime;
    using Amazon.S3;
    using Amazon.S3.Model;
    using Galtefen.JSMS.Business.Constants;
    using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

    public class S3SharingService
    {
        private const string AccessKeyId = "YOUR_AWS_ACCESS_KEY_ID";
        private const string SecretAccessKey = "YOUR_AWS_SECRET_ACCESS_KEY";
        private const string BucketName = "charm.files.example";
        public const string PathBooks = "books/";
        public const string PathiPadThemeSettings = "iPadThemes/";
        public const string PathPromotions = "promotions/";

        private readonly ISettingsCoordinator _settings;

        public S3SharingService(ISettingsCoordinator settings)
        {
            _settings = settings;
        }

        private IAmazonS3 GetClient()
        {
            // system.s3sharing.serviceurl sends the bucket's calls to another S3 address, by path.
            var serviceUrl = _settings.system.getSettingAsString(SettingKeys.skS3SharingServiceUrl, "");
            if (!string.IsNullOrWhiteSpace(serviceUrl))
            {
                return new AmazonS3Client(new BasicAWSCredentials(AccessKeyId, SecretAccessKey), new AmazonS3Config { ServiceURL = serviceUrl, ForcePathStyle = true });
            }
            return new AmazonS3Client(new BasicAWSCredentials(AccessKeyId, SecretAccessKey), RegionEndpoint.USEast1);
        }

        /// <summary>
        /// Returns every key starting with path along with its last-modified time, requesting
        /// further pages until a response is no longer truncated.
        /// </summary>
        public async Task<IEnumerable<FileDetail>> GetFilesInPath(string path)
        {
            List<FileDetail> allFiles = new List<FileDetail>();
            ListObjectsRequest request = new ListObjectsRequest
            {
                BucketName = BucketName,
                Prefix = path
            };

            do
            {
                ListObjectsResponse response = await this.GetClient().ListObjectsAsync(request);
                if (response != null)
                {
                    if (response.IsTruncated)
                    {
                        // The marker makes the next request continue listing after the end of this
                        // page.
                        request.Marker = response.NextMarker;
                    }
                    else
                    {
                        // Setting request to null ends the do-while loop, but only after this
                        // final page's objects have been added below.
                        request = null;
                    }

                    response.S3Objects.Select(o => new FileDetail
                    {
                        Key = o.Key,
                        LastModified = o.LastModified
                    }).ToList().ForEach(x => allFiles.Add(x));
                }

            } while (request != null);

            return allFiles;
        }

        /// <summary>
        /// S3FileInfo.Exists asks the bucket whether the key is present.
        /// </summary>
        private async Task<bool> FileExists(string fileKey)
        {
            Amazon.S3.IO.S3FileInfo info =
                new Amazon.S3.IO.S3FileInfo(this.GetClient(), BucketName, fileKey);
            return info.Exists;
        }

        /// <summary>
        /// Any exception from the put is caught and reported as false. Every upload is sent with
        /// ContentType text/xml, including the .promo.json promotion files.
        /// </summary>
        private async Task<bool> UploadFile(string fileKey, Stream stream)
        {
            PutObjectRequest request = new PutObjectRequest
            {
                BucketName = BucketName,
                Key = fileKey,
                ContentType = "text/xml",
                InputStream = stream,
                StorageClass = S3StorageClass.Standard
            };

            try
            {
                var response = await this.GetClient().PutObjectAsync(request);
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// The caller must dispose the returned stream; failures such as a missing key are not
        /// caught and propagate to the caller.
        /// </summary>
        public async Task<Stream> DownloadFile(string fileKey)
        {
            GetObjectRequest request = new GetObjectRequest
            {
                BucketName = BucketName,
                Key = fileKey
            };
            var response = await this.GetClient().GetObjectAsync(request);
            return response.ResponseStream;
        }

        public async Task<bool> UploadiPadSettings(string fileKey, Stream stream)
        {
            var key = Path.Combine(PathBooks, fileKey);
            return await this.UploadFile(key, stream);
        }

        public async Task<bool> UploadBook(string fileKey, Stream stream)
        {
            // Path.Combine adds no separator because the prefix already ends in '/': "books/" and
            // "a.xml" give "books/a.xml".
            var key = Path.Combine(PathBooks, fileKey);
            return await this.UploadFile(key, stream);
        }

        public async Task<bool> PromotionExists(string fileKey)
        {
            var key = Path.Combine(PathPromotions, fileKey);
            return await this.FileExists(key);
        }

        public async Task<bool> UploadPromotion(string fileKey, Stream stream)
        {
            var key = Path.Combine(PathPromotions, fileKey);
            // Example: fileKey "spring" is stored as "promotions/spring.promo.json".
            key += ".promo.json";
            return await this.UploadFile(key, stream);
        }
    }
}
