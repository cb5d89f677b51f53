/*
 * Deletes product images whose stored cloud MD5 no longer matches the MD5 computed from the image,
 * and logs progress as it goes. The ids of images with a non-empty cloud MD5 are read in an outer
 * unit of work. Each image is then loaded, checked and, on a mismatch, deleted in its own
 * short-lived unit of work, so every deletion is committed separately.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using NLog;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Business.Services.Products.Validation
{
    public class ProductImageValidationService
    {


        private Framework.Services.Security.IAppSession _appSession;
        public ProductImageValidationService(Framework.Services.Security.IAppSession appSession)
        {
            _appSession = appSession;

        }

        static NLog.Logger _logger = LogManager.GetCurrentClassLogger();

        public void ValidateImages()
        {
            int deletions = 0;
            int processed = 0;

            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                var imageIds = uow.Query<ProductImage>().Where(i => (i.cloudMD5 != null) && (i.cloudMD5 != "")).Select(i => i.id);


                int totalCount = imageIds.Count();

                DateTime lastReported = DateTime.Now;

                foreach (int id in imageIds)
                {
                    using (UnitOfWork uow2 = _appSession.BeginUnitOfWork())
                    {
                        var image = uow2.Query<ProductImage>().Single(i => i.id == id);

                        var cloudMD5 = image.cloudMD5;
                        var imageMD5 = image.imageMD5();

                        if (image.cloudMD5 != image.imageMD5())
                        {
                            // D6 pads the id to six digits, so 42 is logged as 000042.
                            _logger.Info($"{id:D6} MISMATCH {cloudMD5} != {imageMD5} DELETING");
                            // The owning product's CloudRevTime is set to a fixed past date before
                            // the image is deleted, and the same commit saves both changes.
                            image.product.CloudRevTime = new DateTime(2010, 1, 1);

                            image.Delete();
                            uow2.CommitChanges();
                            deletions++;
                        }

                    }

                    processed++;

                    // Progress is logged at most about once every five seconds, however many
                    // images are checked in that time.
                    if ((DateTime.Now - lastReported).TotalSeconds > 5.0)
                    {
                        _logger.Info($"Processed {processed}/{totalCount} with {deletions} deletions.");
                        lastReported = DateTime.Now;
                    }

                }

            }
        }
    }
}
