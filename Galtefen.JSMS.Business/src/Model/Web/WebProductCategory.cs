/*
 * Defines the link object that joins a product to a web category, with validation that both sides
 * are set. It also defines an XPLiteObject mapped to viewProductWebCategory that exposes the
 * product and web category columns as public fields.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Business.Model.Web
{
  public class WebCategoryProductLink : BaseTRBO
  {
    // use these for validation
    public const string prop_product = "product";
    public const string prop_webCategory = "webCategory";
    /// <summary>
    /// These are error codes used as keys in errors.Add. val_namereq is the code reported for a
    /// missing web category.
    /// </summary>
    public const string val_productreq = "PRODUCTREQ";
    public const string val_namereq = "NAMEREQ";


    // backing fields
    private Product _product;
    private WebCategory _webCategory;

    // constructor  
    public WebCategoryProductLink (Session s) : base (s)
      {
       }
      #region Product

    [Association("ProductWebCategoryProductLink")]
    [PersistentAttribute("productId")]
    public Product product
    {
      get { 
              return _product;

      }
      set
      {
         SetPropertyValue<Product>(prop_product, ref _product, value);
      }
    }
    #endregion
      #region WebCategory

    [Association("WebCategoryWebCategoryProductLink")]
    [PersistentAttribute("webCategoryId")]
    public WebCategory webCategory
    {
      get { 
              return _webCategory;

      }
      set
      {
         SetPropertyValue<WebCategory>(prop_webCategory, ref _webCategory, value);
      }
    }
    #endregion
    /// <summary>
    /// Clears earlier errors first, so each call reports only the current state. Both checks run,
    /// so a link missing both sides reports two errors.
    /// </summary>
    public override  bool validate()
    {
            clearErrors();

            if (_product == null)
                errors.Add(val_productreq, "Product is required", prop_product);

            if (_webCategory == null)
                errors.Add(val_namereq, "Web Category is Required", prop_webCategory);

      // Returns false when either check above added an error.
      return !hasErrors;
    }
  }

  [PersistentAttribute("viewProductWebCategory")]
  public class viewProductWebCategory : XPLiteObject
  {
    /// <summary>
    /// Public fields rather than properties; XPO maps them to the named columns of the view.
    /// </summary>
    [PersistentAttribute("productId")]  
    public Product product;
    [PersistentAttribute("webCategoryId")]  
    public WebCategory webCategory;

    public viewProductWebCategory(Session session) : base (session)
    {
        
    }

    public void doIt()
    {
      var batman = new int[]{1,2,3};

    }

  }
}
