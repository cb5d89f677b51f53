/*
 * Models a web store category as an XPO persistent object in a tree: each category points at its
 * parent, and the same Root-Children association exposes its children. Depth and breadcrumb text
 * are computed on demand by walking up parent references. Product departments are a many-to-many
 * link, while product links are owned by the category. Several setters pass a public Prop constant
 * as the property name to SetPropertyValue, so each constant must equal its property's name for
 * change tracking to work. A product data provider is fetched lazily per instance from the
 * object's Session.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Helpers;
using System.ComponentModel;
using Galtefen.JSMS.Business.Model.Web;

namespace Galtefen.JSMS.Business.Model
    {
    public class WebCategory : BaseTRBO
        {
        WebCategory _parentCategory;
        string _name;
        string _url;
        string _code;
        string _webkeywords;
        string _webclassification;
        string _webmetadesc;

        string _replicationCache;
        /// <summary>
        /// Public name constants let other code refer to these properties without string literals;
        /// each must match the property it names.
        /// </summary>
        public const string PropReplicationCache = "ReplicationCache";

        bool _mainMenu;
        public const string PropMainMenu = "MainMenu";
        int _sortOrder;
        public const string PropSortOrder = "SortOrder";

        string _groupName;
        public const string PropGroupName = "GroupName";
        int _groupSortOrder;
        public const string PropGroupSortOrder = "GroupSortOrder";

        string _topImageURL;
        public const string PropTopImageURL = "TopImageURL";
        string _bottomImageURL;
        public const string PropBottomImageURL = "BottomImageURL";

        string _customHTML;
        public const string PropCustomHTML = "CustomHTML";

        string _catView;
        public const string PropCatView = "CatView";

        bool _seo;
        bool _webVisible;
        int _template;
        private string _text1;
        private string _imageUrl;

        /// <summary>
        /// Cached per instance by myDataHelper and never persisted.
        /// </summary>
        Galtefen.JSMS.Business.DataAccess.ProductDataProvider _myDataHelper;

        /// <summary>
        /// These defaults equal the CLR defaults, so a new category is off the main menu and sorts
        /// at 0 in both orders.
        /// </summary>
        public WebCategory(Session s)
            : base(s)
            {
            _mainMenu = false;
            _groupSortOrder = 0;
            _sortOrder = 0;
            }

        /// <summary>
        /// Code SH and name Shoes give "SH - Shoes"; String.Format writes a null part as empty
        /// text.
        /// </summary>
        protected override string getItemDescription()
            {
            return String.Format("{0} - {1}", _code, _name);
            }


        /// <summary>
        /// On first read, asks ProductDataProvider for an instance bound to this Session and keeps
        /// it. Assigning replaces the cached provider, and assigning null makes the next read fetch
        /// one again.
        /// </summary>
        [NonPersistent]
        public ProductDataProvider myDataHelper
            {
            get
                {
                if (_myDataHelper == null)
                    {
                    _myDataHelper = ProductDataProvider.getInstance(this.Session);
                    }
                return _myDataHelper;
                }
            set
                {
                _myDataHelper = value;
                }
            }

        /// <summary>
        /// The column holds at most 20 characters.
        /// </summary>
        [Size(20)]
        public string code
            {
            get
                {
                return _code;
                }
            set
                {
                SetPropertyValue("code", ref _code, value);
                }
            }
        public bool seo
            {
            get
                {
                return _seo;
                }
            set
                {
                SetPropertyValue("seo", ref _seo, value);
                }
            }
        /// <summary>
        /// Depth counted from the root, recomputed by recursion on every read: a root is 0 and each
        /// parent adds one, so Winter in Shoes &gt; Boots &gt; Winter is 2.
        /// </summary>
        [NonPersistent]
        public int level
            {
            get { return (parentCategory == null ? 0 : parentCategory.level + 1); }
            }

        /// <summary>
        /// Breadcrumb built by recursion from the root down, joining names with " &gt; "; root
        /// Shoes with child Boots gives "Shoes &gt; Boots".
        /// </summary>
        [NonPersistent]
        public string pathAndName
            {
            get
                {
                if (_parentCategory == null) return this.name;
                else return string.Format("{0} > {1}", _parentCategory.pathAndName, this.name);
                }
            }
        [Size(80)]
        [Description("Web Category Name")]
        public string name
            {
            get
                {
                return _name;
                }
            set
                {
                SetPropertyValue("name", ref _name, value);
                }
            }
        [Size(80)]
        [Description("Web Category URL")]
        public string url
            {
            get
                {
                return _url;
                }
            set
                {
                SetPropertyValue("url", ref _url, value);
                }
            }

        /// <summary>
        /// The three meta fields take up to 2000 characters each, against 80 for name and url.
        /// </summary>
        [Size(2000)]
        [Description("Web Category Keywords")]
        public string WebMetaKeywords
            {
            get
                {
                return _webkeywords;
                }
            set
                {
                SetPropertyValue("WebMetaKeywords", ref _webkeywords, value);
                }
            }

        [Size(2000)]
        [Description("Web Category Classification")]
        public string WebMetaClassification
            {
            get
                {
                return _webclassification;
                }
            set
                {
                SetPropertyValue("WebMetaClassification", ref _webclassification, value);
                }
            }

        [Size(2000)]
        [Description("Web Category Meta Description")]
        public string WebMetaDescription
            {
            get
                {
                return _webmetadesc;
                }
            set
                {
                SetPropertyValue("WebMetaDescription", ref _webmetadesc, value);
                }
            }

        public string ReplicationCache
            {
            get
                {
                return _replicationCache;
                }
            set
                {
                SetPropertyValue(PropReplicationCache, ref _replicationCache, value);
                }
            }

        /// <summary>
        /// Parent end of the Root-Children association; null marks a root category.
        /// </summary>
        [Association("Root-Children")]
        public WebCategory parentCategory
            {
            get
                {
                return this._parentCategory;
                }
            set
                {
                SetPropertyValue("parentCategory", ref this._parentCategory, value);
                }
            }

        /// <summary>
        /// Child end of the same association, holding the categories whose parentCategory is this
        /// one.
        /// </summary>
        [Association("Root-Children")]
        public XPCollection<WebCategory> Children {
            get {
                return GetCollection<WebCategory>("Children");
                }
            }
        /// <summary>
        /// Not an association: each read creates a new ProductCategory collection over this Session
        /// with no criteria, so it is not limited to this category.
        /// </summary>
        [NonPersistent]
        public XPCollection<ProductCategory> productCategories {
            get {
                return new XPCollection<ProductCategory>(this.Session);
                }
            }
        /// <summary>
        /// Many-to-many with ProductDepartment; the link table takes the association's name.
        /// </summary>
        [Association("WebCategoryProductDepartment", UseAssociationNameAsIntermediateTableName = true)]
        public XPCollection<ProductDepartment> productDepartments {
            get {
                return GetCollection<ProductDepartment>("productDepartments");
                }
            }

        /// <summary>
        /// Aggregated, so XPO deletes these product links together with the category.
        /// </summary>
        [Association("WebCategoryWebCategoryProductLink")]
        [Aggregated]
        public XPCollection<WebCategoryProductLink> webCategoryProductLinks
            {
            get
                {
                return GetCollection<WebCategoryProductLink>("webCategoryProductLinks");
                }
            }

        /// <summary>
        /// MainMenu, SortOrder, GroupName and GroupSortOrder are only stored here; this class does
        /// no ordering or grouping with them.
        /// </summary>
        public bool MainMenu
            {
            get
                {
                return this._mainMenu;
                }
            set
                {
                SetPropertyValue(PropMainMenu, ref this._mainMenu, value);
                }
            }
        public int SortOrder
            {
            get
                {
                return this._sortOrder;
                }
            set
                {
                SetPropertyValue(PropSortOrder, ref this._sortOrder, value);
                }
            }

        public string GroupName
            {
            get
                {
                return this._groupName;
                }
            set
                {
                SetPropertyValue(PropGroupName, ref this._groupName, value);
                }
            }
        public int GroupSortOrder
            {
            get
                {
                return this._groupSortOrder;
                }
            set
                {
                SetPropertyValue(PropGroupSortOrder, ref this._groupSortOrder, value);
                }
            }

        public string TopImageURL
            {
            get
                {
                return this._topImageURL;
                }
            set
                {
                SetPropertyValue(PropTopImageURL, ref this._topImageURL, value);
                }
            }
        public string BottomImageURL
            {
            get
                {
                return this._bottomImageURL;
                }
            set
                {
                SetPropertyValue(PropBottomImageURL, ref this._bottomImageURL, value);
                }
            }

        public string CustomHTML
            {
            get
                {
                return this._customHTML;
                }
            set
                {
                SetPropertyValue(PropCustomHTML, ref this._customHTML, value);
                }
            }

        public string CatView
            {
            get { return this._catView; }
            set { SetPropertyValue(PropCatView, ref this._catView, value);}
            }

        public bool WebVisible
            {
            get { return _webVisible; }
            set { SetPropertyValue("WebVisible", ref _webVisible, value); }
            }

        public int Template
            {
            get { return _template; }
            set { SetPropertyValue("Template", ref _template, value); }
            }

        public string Text1
            {
            get { return _text1; }
            set { SetPropertyValue("Text1", ref _text1, value); }
            }

        public string ImageUrl
            {
            get { return _imageUrl; }
            set { SetPropertyValue("ImageUrl", ref _imageUrl, value); }
            }

        /// <summary>
        /// Field declared beside its property and set through a string literal rather than a Prop
        /// constant.
        /// </summary>
        private string _subCatGroupToShow;
        public string SubCatGroupToShow
            {
            get { return _subCatGroupToShow; }
            set { SetPropertyValue("SubCatGroupToShow", ref _subCatGroupToShow, value); }
            }

        /// <summary>
        /// Adds no behaviour before saving beyond the base class.
        /// </summary>
        protected override void OnSaving()
            {
            base.OnSaving();
            }


        }
    }
