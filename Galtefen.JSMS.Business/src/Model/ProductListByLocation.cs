/*
 * Maps XPO onto the database object viewProductListByLocation. For each row it exposes a product's
 * id, style number and description, a location's id and description, a name, a vendor id, cost,
 * price, quantity on hand and an image. Related records are held as plain integer ids rather than
 * object references, so reading a row loads nothing else. Every setter goes through
 * SetPropertyValue with the property name written as a string literal.
 */
using System.Drawing;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Rows are read from and written to the object named here rather than a table named after the
    /// class.
    /// </summary>
    [Persistent("viewProductListByLocation")]
    public class ProductListByLocation : XPLiteObject
    {
        int _id;  
        int _qtyOnHand;
        /// <summary>
        /// A bare product id, not a Product reference, so no product object is fetched alongside
        /// the row.
        /// </summary>
        int _productId;
        string _styleNumber;
        string _productDesc;

        /// <summary>
        /// The location comes the same way, as an id plus its description text.
        /// </summary>
        int _locationId;
        string _locationDesc;

        string _name;
        /// <summary>
        /// The vendor is also just an integer id.
        /// </summary>
        int _vendorId;

        /// <summary>
        /// Decimal, so cost and price keep exact base-ten amounts.
        /// </summary>
        decimal _cost;
        decimal _price;

        /// <summary>
        /// A System.Drawing image. Like the other properties it has no Persistent attribute, so XPO
        /// maps it to a column with the property's own name, productImage.
        /// </summary>
        Image _prodImage;
 
        public ProductListByLocation(Session s) : base(s) { }

        public int qtyOnHand
        {
            get
            {
                return _qtyOnHand;
            }
            set
            {
                // The string has to equal the property name. With a different string, the change
                // notification would go out under the wrong member.
                SetPropertyValue<int>("qtyOnHand", ref _qtyOnHand, value);
            }
        }

        public Image productImage
        {
            get
            {
                return _prodImage;
            }
            set
            {
                SetPropertyValue<Image>("productImage", ref _prodImage, value);
            }
        }

        [Key(true)]
        public int id
        {
            get
            {
                return _id;
            }
            set
            {
                SetPropertyValue<int>("id", ref _id, value);
            }
        } 

        public int productId
        {
            get
            {
                return _productId;
            }
            set
            {
                SetPropertyValue<int>("productId", ref _productId, value);
            }
        }
        
        public string styleNumber
        {
            get
            {
                return _styleNumber;
            }
            set
            {
                // Like every setter here, it reports the change under the literal name, which must
                // stay in step if the property is renamed.
                SetPropertyValue<string>("styleNumber", ref _styleNumber, value);
            }
        }

        public string productDesc
        {
            get
            {
                return _productDesc;
            }
            set
            {
                SetPropertyValue<string>("productDesc", ref _productDesc, value);
            }
        }

        public int locationId
        {
            get
            {
                return _locationId;
            }
            set
            {
                SetPropertyValue<int>("locationId", ref _locationId, value);
            }
        }

        public string locationDesc
        {
            get
            {
                return _locationDesc;
            }
            set
            {
                SetPropertyValue<string>("locationDesc", ref _locationDesc, value);
            }
        }

        public string name
        {
            get
            {
                return _name;
            }
            set
            {
                SetPropertyValue<string>("name", ref _name, value);
            }
        }

        public int vendorId
        {
            get
            {
                return _vendorId;
            }
            set
            {
                SetPropertyValue<int>("vendorId", ref _vendorId, value);
            }
        }

        public decimal cost
        {
            get
            {
                return _cost;
            }
            set
            {
                SetPropertyValue<decimal>("cost", ref _cost, value);
            }
        }

        public decimal price
        {
            get
            {
                return _price;
            }
            set
            {
                SetPropertyValue<decimal>("price", ref _price, value);
            }
        }
        
    }
}
