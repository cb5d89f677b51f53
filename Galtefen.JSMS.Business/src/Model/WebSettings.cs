/*
 * Keeps one image URL as a persisted XPO field. Its setter records changes through
 * SetPropertyValue, and nothing here checks the URL's form or whether it is empty.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model
    {
    /// <summary>
    /// Web settings record holding an image URL.
    /// </summary>
    public class WebSettings : BaseBO
        {
        private string _imageUrl;
        public WebSettings(Session s)
            : base(s)
            {
            }

        public string imageUrl
            {
            get { return _imageUrl; }
            set { SetPropertyValue("imageUrl", ref _imageUrl, value); }
            }

        }
    }
