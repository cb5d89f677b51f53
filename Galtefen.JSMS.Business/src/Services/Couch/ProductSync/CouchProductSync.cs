/*
 * Copies Product records into Couch documents, along with optional iPad image attachments. DoSync
 * either deletes every Product document, when a system setting asks for that, or gets send and
 * delete lists from the sync service. It sends each product in its own unit of work and then
 * deletes the listed Gids. UpdateProduct writes the document's fields, removes its attachments,
 * fetches the document again, and then lets checkImage add the images that two further settings
 * turn on.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using DevExpress.Xpo;
using Newtonsoft.Json.Linq;
using NLog;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Couch.ProductLocationSync;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Galtefen.Charm.Common.TaxCalculation;

namespace Galtefen.JSMS.Business.Services.Couch.ProductSync
{
    public class CouchProductSync
    {
        static private Logger _logger = LogManager.GetCurrentClassLogger();
        private ICouchInterface _couchInterface;
        private IAppSession _appSession;
        private ICouchSyncService _couchSyncService;
        private ISettingsCoordinator _settingCoordinator;
        private ITaxCalculator _taxCalculator;

        public CouchProductSync(
            ICouchInterface couchInterface, 
            IAppSession appSession, 
            ICouchSyncService syncService, 
            ISettingsCoordinator settingsCoordinator, 
            ITaxCalculator taxCalculator)
        {
            _couchInterface = couchInterface;
            _appSession = appSession;
            _couchSyncService = syncService;
            _settingCoordinator = settingsCoordinator;
            _taxCalculator = taxCalculator;
        }

        public void DoSync(CancellationToken cancelToken)
        {
            _logger.Trace("Starting Sync");


            // The setting defaults to false when it is absent. When it is true, every Gid key in
            // the "Product" modified-time view is deleted and the method returns without sending
            // anything. This loop never checks the cancellation token.
            if (_settingCoordinator.system.getSettingAsBool(SettingKeys.skCharmSysCouchDeleteSingleProducts, false ))
            {
                var Gids = _couchInterface.GetModtimeMapView("Product").Keys;
                foreach (var gid in Gids)
                {
                    _couchInterface.DeleteDocument(gid.ToString());
                }

                return;
            }

            // ToSend and ToDelete are both read from this one result, built for type "Product" at
            // ProductDocument's current version.
            CouchGuidSyncToDo todo = _couchSyncService.GetToDoByGuid<Product>(
                ProductDocument.CurrentSchemaVersion,
                "Product"
            );

            foreach (Guid gid_to_replicate in todo.ToSend)
            {
                using (var unit = _appSession.BeginUnitOfWork())
                {
                    var product = unit.Query<Product>()
                                .FirstOrDefault(p => p.Gid == gid_to_replicate);
                    if (product != null)
                    {
                        UpdateProduct(product);
                    }

                    // Returning on cancellation also skips the ToDelete loop, so deletions happen
                    // only after every send has been handled.
                    Thread.MemoryBarrier();
                    if (cancelToken.IsCancellationRequested)
                    {
                        return;
                    }
                }
            }
            // Each listed Gid is deleted without reading the local database and without any
            // cancellation check.
            foreach (Guid gid_to_delete in todo.ToDelete)
            {
                _logger.Trace("Deleting {0}", gid_to_delete);
                _couchInterface.DeleteDocument(gid_to_delete.ToString());
            }

        }

        /// <summary>
        /// Products with no group get Guid.Empty, and products with no vendor get empty strings
        /// rather than null.
        /// </summary>
        public void UpdateProduct(Product p)
        {
            _logger.Trace("Saving {0}", p.styleNumber);
            var isNew = false;

            ProductDocument prod_doc = _couchInterface.GetDocument<ProductDocument>(p.Gid.ToString());
            if (prod_doc == null)
            {
                prod_doc = new ProductDocument();
                isNew = true;
            }

            prod_doc.Bin = p.bin;
            if (p.group != null)
            {
                prod_doc.GroupGid = p.group.Gid;
            }
            else
            {
                prod_doc.GroupGid = Guid.Empty;
            }
            prod_doc.GroupOptionName = p.groupOptionName;
            prod_doc.GroupValue = p.groupValue;
            // Decimals are formatted with the invariant culture, so 12.5 becomes "12.5" with a dot
            // whatever the machine's locale. Price is also kept as a number.
            prod_doc.DecimalPrice = p.price.ToString(System.Globalization.CultureInfo.InvariantCulture);
            prod_doc.DecimalPriceWithTax = p.PriceWithTax.ToString(System.Globalization.CultureInfo.InvariantCulture);
            prod_doc.DecimalTaxAmount = p.TaxAmount.ToString(System.Globalization.CultureInfo.InvariantCulture);
            prod_doc.DecimalSecondaryTaxAmount = p.TaxAmount2.ToString(System.Globalization.CultureInfo.InvariantCulture);
            // This is true only when the second tax amount is nonzero. For example, a TaxAmount2
            // of 0.00 gives false.
            prod_doc.HasSecondaryTax = p.TaxAmount2 != (decimal)0.0;

            prod_doc.Price = p.price;
            prod_doc.ProductId = p.id;
            prod_doc.ProductType = (int)p.productType;

            if (p.vendor != null)
            {
                prod_doc.Vendor = p.vendor.name;
                prod_doc.VendorGid = p.vendor.Gid.ToString();
            }
            else
            {
                prod_doc.Vendor = "";
                prod_doc.VendorGid = "";
            }

            prod_doc.StyleNumber = p.styleNumber;
            prod_doc.Title = p.title;
            prod_doc.Descrip = p.description;
            prod_doc.Id = p.Gid.ToString();
            prod_doc.ModifiedTime = p.modifiedTime;
            // Each array holds only the Gids of the linked products. An empty collection gives an
            // empty array.
            prod_doc.RelatedProducts = p.relatedProducts.Select(r => r.Gid).ToArray();
            prod_doc.SuggestedProducts = p.suggestedProducts.Select(r => r.Gid).ToArray();
            prod_doc.SchemaVersion = ProductDocument.CurrentSchemaVersion;

            if (isNew)
            {
                _couchInterface.CreateDocument(prod_doc);
            }
            else
            {
                _couchInterface.SaveDocument(prod_doc);
            }

            // Every attachment named on the in-memory document is removed, so images are added
            // fresh by checkImage below.
            foreach(var attachmentName in prod_doc.GetAttachmentNames())
            {
                _couchInterface.DelAttachment(prod_doc.Id, attachmentName);
            }
            // The document is fetched again so that checkImage works from the stored attachments
            // instead of the copy held before the deletions.
            prod_doc = _couchInterface.GetDocument<ProductDocument>(p.Gid.ToString());

            // Should we include iPad small images?
            if(_settingCoordinator.system.getSettingAsBool(SettingKeys.skCharmSysCouchImagesIncludeIpadSmall, false))
            {
                // Find the iPad thumb images
                ProductImage image =  p.productImages.FirstOrDefault(pi => pi.type != null && pi.type.id == 3);

                // Only the first image with a non-null matching type is used. If there is none,
                // checkImage removes any stored ipad_thumb.png.
                checkImage(prod_doc, image, "ipad_thumb.png");
            }

            // Should we include iPad large images?
            if(_settingCoordinator.system.getSettingAsBool(SettingKeys.skCharmSysCouchImagesIncludeIpadLarge, false))
            {
                // Find the iPad large images
                ProductImage image = p.productImages.FirstOrDefault(pi => pi.type != null && pi.type.id == 5);

                // As with the thumbnail, no matching image means any stored ipad_large.png is
                // removed.
                checkImage(prod_doc, image, "ipad_large.png");
            }
        }

        /// <summary>
        /// Has three outcomes. With no image, an existing attachment of that name is removed. With
        /// a stored attachment whose digest matches the image's cloudMD5, nothing is changed.
        /// Otherwise any stale attachment is removed and the image data is uploaded under fileName.
        /// </summary>
        private void checkImage(ProductDocument prod_doc, ProductImage image, string fileName)
        {
            if (image == null)
            {
                // This image should not exist, so delete it if it does
                if (prod_doc.Attachments.ContainsKey(fileName))
                {
                    _couchInterface.DelAttachment(prod_doc.Id, fileName);
                }
            }
            else
            {
                // Check the MD5
                if (prod_doc.Attachments.ContainsKey(fileName))
                {
                    var couchMD5 = prod_doc.Attachments[fileName].Digest;
                    var jsmsMD5 = image.cloudMD5;

                    // The Couch digest and the stored cloudMD5 are compared through
                    // CouchMd5Helper. A match returns early and skips the upload.
                    if (CouchMd5Helper.CouchMd5MatchsHexMd5(couchMD5, jsmsMD5) )
                    {
                        _logger.Debug("Image MD5 match, skipping for {0}", fileName);
                        return; // match, skipping
                    }
                    else
                    {
                        _couchInterface.DelAttachment(prod_doc.Id, fileName);
                    }
                }

                // The content type is always image/png, whatever data the stream holds.
                _couchInterface.AddAttachment(
                    prod_doc.Id,
                    image.imageDataAsStream(),
                    fileName,
                    "image/png"
                );
            }
        }


    }
}
