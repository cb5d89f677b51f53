/*
 * Uploads shared images to S3 in small batches on a lowest-priority service thread. ServiceStarted
 * reads the enable flag, the bucket and the credentials once, and builds the client only when the
 * flag is on. On each wake, ServiceDoWork takes up to 50 images with no CloudSyncDate, uploads and
 * stamps each one, and commits the whole batch in one unit of work.
 */
using System;
using System.IO;
using System.Linq;
using Amazon;
using Amazon.Runtime;
using Amazon.S3;
using Amazon.S3.Model;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Server.Common;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Server
{
    /// <summary>
    /// The cloud image sync: while enabled (system.service.cloud.imagesync.*, set through
    /// ServerService.SetCloudConfig), uploads each shared image not yet in the cloud to the
    /// configured S3 bucket under its SHA-1 and records where it went (CloudPath, CloudMD5,
    /// CloudSyncDate). The settings are read when the service starts.
    /// </summary>
    public class CloudService : ServiceBase
    {
        private static NLog.Logger _logger = NLog.LogManager.GetLogger("charm.server.cloudservice");
        /// <summary>
        /// Bounds each pass. With 120 pending images and a 60 second delay, the passes upload 50,
        /// 50 and then 20, so the backlog clears in roughly three minutes plus the upload time.
        /// </summary>
        private const int ImagesPerPass = 50;

        private readonly AppSession _appSession;
        private bool _enabled;
        private string _bucketName;
        private IAmazonS3 _client;

        public CloudService(AppSession sess)
        {
            _appSession = sess;
            ServiceName = "Cloud Service";
            priority = System.Threading.ThreadPriority.Lowest;
            DelayTime = 60000;
        }

        protected override void ServiceStarted()
        {
            base.ServiceStarted();
            var settings = _appSession.settings.system;
            // Defaults to false, so a missing setting leaves the service idle and no S3 client is
            // ever created.
            _enabled = settings.getSettingAsBool(SettingKeys.skCloudServiceImageSyncEnabled, false);
            _bucketName = settings.getSettingAsString(SettingKeys.skCloudServiceImageSyncBucketName, "");
            if (_enabled)
            {
                _client = new AmazonS3Client(new BasicAWSCredentials(
                    settings.getSettingAsString(SettingKeys.skCloudServiceImageSyncAccessKey, ""),
                    settings.getSettingAsString(SettingKeys.skCloudServiceImageSyncSecretKey, "")), RegionEndpoint.USEast1);
            }
        }

        protected override void ServiceDoWork()
        {
            if (!_enabled)
            {
                return;
            }
            try
            {
                using (var uow = _appSession.BeginUnitOfWork())
                {
                    // Stamping CloudSyncDate is what drops an image from this query, so images
                    // that were uploaded and committed are not picked again on the next pass.
                    var images = uow.Query<SharedImage>().Where(i => i.CloudSyncDate == null).Take(ImagesPerPass).ToList();
                    foreach (var image in images)
                    {
                        var key = "images/" + image.ImageSHA1 + "." + image.ImageType;
                        // Result blocks this service thread until S3 answers. If an upload fails,
                        // the exception leaves the loop and the commit is skipped, so the stamps
                        // set earlier in this pass are not saved and those images are selected
                        // again on the next pass.
                        var response = _client.PutObjectAsync(new PutObjectRequest
                        {
                            BucketName = _bucketName,
                            Key = key,
                            InputStream = new MemoryStream(image.ImageData)
                        }).Result;
                        image.CloudPath = key;
                        image.CloudMD5 = response.ETag;
                        image.CloudSyncDate = DateTime.Now;
                    }
                    uow.CommitChanges();
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Image sync failed");
            }
        }

        protected override void ServiceStopped()
        {
            _client?.Dispose();
            _client = null;
            base.ServiceStopped();
        }
    }
}
