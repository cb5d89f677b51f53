/*
 * Maps product classification assignment rows, each with StyleNumber, Title, a ProductVendor
 * stored in column VendorId and a ProductClassificationOptionId, under a key of type
 * ViewProductClassificationAssignmentKey. The class carries no Persistent attribute, so XPO uses
 * its default table name derived from the class. Unlike the other view classes, its properties
 * write through SetPropertyValue, so changes raise notifications.
 */
namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Summary description for viewProductClassificationAssignment.
    /// </summary>
    
    
    public class ViewProductClassificationAssignment : DevExpress.Xpo.XPLiteObject
    {
        /// <summary>
        /// The Prop constants come from nameof, so they stay equal to the property names after a
        /// rename and can serve in criteria as well as in the setters.
        /// </summary>
        public const string PropStyleNumber = nameof(StyleNumber);
        private string _styleNumber;

        public const string PropVendor = nameof(Vendor);
        private ProductVendor _vendor;

        public const string PropTitle = nameof(Title);
        private string _title;

        public const string PropProductClassificationOptionId = nameof(ProductClassificationOptionId);
        private int _productClassificationOptionId;
        
        public ViewProductClassificationAssignment(DevExpress.Xpo.Session sess) : base(sess)
        {
        }

        [DevExpress.Xpo.Key(), DevExpress.Xpo.Persistent()]
        public ViewProductClassificationAssignmentKey Key { get; set; }

        public string StyleNumber
        {
            get => _styleNumber;
            set => SetPropertyValue(PropStyleNumber, ref _styleNumber, value);
        }

        /// <summary>
        /// Maps the vendor reference to the VendorId column instead of XPO's default column name
        /// for the property.
        /// </summary>
        [DevExpress.Xpo.Persistent("VendorId")]
        public ProductVendor Vendor
        {
            get => _vendor;
            set => SetPropertyValue(PropVendor, ref _vendor, value);
        }

        public string Title
        {
            get => _title;
            set => SetPropertyValue(PropTitle, ref _title, value);
        }

        /// <summary>
        /// A plain int, not a reference, so reading it loads no option object.
        /// </summary>
        public int ProductClassificationOptionId
        {
            get => _productClassificationOptionId;
            set => SetPropertyValue(PropProductClassificationOptionId, ref _productClassificationOptionId, value);
        }
    }
}
