/*
 * Lists web-visible products that lack images, looking at image number 0 first for a thumbnail and
 * then for a main image. Each check is its own query in the given session. A product missing both
 * gets two rows, and all thumbnail rows come before all main image rows.
 */
using DevExpress.Xpo;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.Services.Web
{
    public class WebProductChecker
    {
        public IEnumerable<WebProductCheckResults> CheckWebProducts(Session session)
        {
            List<WebProductCheckResults> list = new List<WebProductCheckResults>();
            //WebVisible = true
            //Thumbnail not filled in
            list.AddRange(from p in new XPQuery<Model.Product>(session)
                          where p.webVisible == true && !p.WebImages.Any(wi => wi.ImageNumber == 0 && wi.ThumbnailImage != null)
                          select new WebProductCheckResults() { ProductId = p.id, StyleNumber = p.styleNumber, Title = p.title, Vendor = p.vendor.name, ErrorMessage = "Missing thumbnail image." }
                         );
            //WebVisible = true
            //Main image not filled in
            list.AddRange(from p in new XPQuery<Model.Product>(session)
                          where p.webVisible == true && !p.WebImages.Any(wi => wi.ImageNumber == 0 && wi.MainImage != null)
                          select new WebProductCheckResults() { ProductId = p.id, StyleNumber = p.styleNumber, Title = p.title, Vendor = p.vendor.name, ErrorMessage = "Missing main image." }
                         );

            return list;
        }
    }

    /// <summary>
    /// One row per failed check; ErrorMessage names the missing image.
    /// </summary>
    public class WebProductCheckResults
    {
        public int ProductId { get; set; }
        public string Vendor { get; set; }
        public string StyleNumber { get; set; }
        public string Title { get; set; }
        public string ErrorMessage { get; set; }
    }

}
