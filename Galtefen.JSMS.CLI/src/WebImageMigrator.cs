/*
 * Creates a ProductWebImage for products that have product images of type ids 3 and 5 but no web
 * images yet, copying the thumbnail and main image data through ImageStorageService. DoMigration
 * first collects candidate product ids in one short unit of work. It then handles each id in its
 * own explicit unit of work and commits each product separately. Program.appSession must be set
 * before it runs.
 */
using System;
using System.Linq;
using DevExpress.Xpo;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Web;
using Galtefen.JSMS.Business.Services;

namespace Galtefen.JSMS.CLI
{
    public static class WebImageMigrator
    {
        public static void DoMigration()
        {
            Console.WriteLine("Beginning Migration");
            int[] query;
            // Products with either image type qualify here; those without exactly one of each are
            // skipped in the loop below. Distinct keeps each id once even if the query yields
            // repeats.
            using(var uow = Program.appSession.BeginUnitOfWork())
            {
                query = (from p in new XPQuery<Product>(uow)
                            where p.productImages.Any(pi => pi.type.id == 3 || pi.type.id == 5)
                            where !p.WebImages.Any()
                            select p.id).Distinct().ToArray();
                
                Console.WriteLine("{0} Products to go through", query.Count()); 
                
            }

            // One product per unit of work. An exception is logged and the loop moves on;
            // CommitChanges is not reached for that product, while products finished earlier stay
            // committed.
            foreach(var id in query)
            {
                try
                {
                    using(var uow = Program.appSession.BeginExplicitUnitOfWork())
                    {
                        Console.WriteLine("Processing Product Id {0}", id);
                        // First throws if no product has this id, and the catch below logs it.
                        var product = (from p in new XPQuery<Product>(uow)
                            where p.id == id
                            select p).First();
                        // Products with zero or several main or thumbnail images are left
                        // unchanged without any message.
                        if(product.productImages.Count(pi => pi.type.id == 5) == 1) // we need a main Image
                        {
                            
                            if(product.productImages.Count(pi => pi.type.id == 3) == 1) // we need a thumbnail
                            {
                                if(!product.WebImages.Any())
                                {
                                    var thumbnail = product.productImages.First(pi => pi.type.id == 3);
                                    var main = product.productImages.First(pi => pi.type.id == 5);

                                    // We have our cool thumbnail!
                                    // now let's check for the web image
                                    if(!product.WebImages.Any())
                                    {   
                                        var service = new ImageStorageService(uow);
                                        // The new web image is tied to the product with image
                                        // number 0, and is saved by the CommitChanges below.
                                        var webImage = new ProductWebImage(uow);
                                        webImage.Product = product;
                                        webImage.ImageNumber = 0;
                                        webImage.ThumbnailImage = service.GetImageDataForImage(thumbnail.imageData);
                                        webImage.MainImage = service.GetImageDataForImage(main.imageData);
                                    }
                                
                                    uow.CommitChanges();
                                    Console.WriteLine("Done!");
                                    Console.WriteLine("DONE!");
                                
                                }
                            }
                        }
                        
                    }
                }
                catch(Exception e)
                {
                    Console.WriteLine($"Unexpeced ex {e.Message}");
                }
            }
        }
    }
}
