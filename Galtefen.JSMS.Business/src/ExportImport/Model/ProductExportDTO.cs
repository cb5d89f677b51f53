/*
 * Carries one product through an XML export file and back onto a Product. ProductExportCollection
 * writes the file. BeginExport opens the root element with the header flags. ExportProduct loads
 * each product in its own UnitOfWork, fills a ProductExportDTO through MapFromProduct and
 * serializes it with XmlSerializer. EndExport closes the elements, so the three calls must come in
 * that order. On import, FromXElement rebuilds a DTO from one element, and MapToProduct copies it
 * onto a product, resolving department, vendor, group and members by name, Gid or style number.
 */
using DevExpress.Xpo;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Business.Helpers.Framework;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using ProductType = Galtefen.JSMS.Business.Model.ProductType;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace Galtefen.JSMS.Business.ExportImport.Model
{
    public class ProductExportDTO
    {
        public String styleNumber { get; set; }

        /// <summary>
        /// Copied onto the product by MapToProduct; group, suggestedProducts and relatedProducts in
        /// other DTOs use this value to refer to this product.
        /// </summary>
        public Guid gid { get; set; }

        public String title { get; set; }

        public String description { get; set; }

        /// <summary>
        /// price and cost keep their default of 0 when the header excludes them, and MapToProduct
        /// overwrites the product's values only when bPrice or bCost is set.
        /// </summary>
        public decimal price { get; set; }

        public decimal cost { get; set; }

        /// <summary>
        /// department and vendor are stored as names rather than ids, and MapToProduct resolves
        /// them by name.
        /// </summary>
        public String department { get; set; }

        public String vendor { get; set; }

        /// <summary>
        /// Integer form of the product type; the switch in MapToProduct shows how the number is
        /// read back.
        /// </summary>
        public int productType { get; set; }

        /// <summary>
        /// JPEG bytes of the three image sizes, filled only when the header includes images and the
        /// product has that size.
        /// </summary>
        public byte[] imageMain { get; set; }

        public byte[] imageiPadSmall { get; set; }

        public byte[] imageiPadLarge { get; set; }

        /// <summary>
        /// groupOption and groupValue are copied in both directions, without any condition.
        /// </summary>
        public String groupOption { get; set; }
        
        public String groupValue { get; set; }

        public String bin { get; set; }

        /// <summary>
        /// Gid of the product's group, or Guid.Empty when the product has none; MapToProduct skips
        /// the lookup for the empty value.
        /// </summary>
        public Guid group { get; set; }

        /// <summary>
        /// Gids of the linked products, filled by MapFromProduct.
        /// </summary>
        public List<Guid> suggestedProducts { get; set; }
        public List<Guid> relatedProducts { get; set; }
        /// <summary>
        /// oldStyleNumbers lists earlier style numbers; groupingSkus lists the style numbers of a
        /// group product's members, because members are linked again by style number on import.
        /// </summary>
        public List<String> oldStyleNumbers { get; set; }
        public List<String> groupingSkus { get; set; }


        /// <summary>
        /// Cloud checksums of the stored images, copied whenever an image of that size exists, even
        /// when the image bytes are left out.
        /// </summary>
        public  string mainImageMD5 { get; set; }
        public string smallImageMD5 { get; set; }
        public string largeImageMD5 { get; set; }

        /// <summary>
        /// Left out of the XML (XmlSerializer cannot take the abstract Image); they are filled only
        /// during MapToProduct from the byte arrays.
        /// </summary>
        [XmlIgnore]
        public Image mainImage;
        [XmlIgnore]
        public Image smallImage;
        [XmlIgnore]
        public Image largeImage;
        /// <summary>
        /// Fills this DTO from a product, using the header's Include flags to decide which optional
        /// fields are written. The lists are created fresh first, so a reused DTO does not carry
        /// items from an earlier product.
        /// </summary>
        public void MapFromProduct(Product p, ProductExportCollection header)
        {
            suggestedProducts = new List<Guid>();
            relatedProducts = new List<Guid>();
            oldStyleNumbers = new List<String>();
            groupingSkus = new List<string>();


            this.styleNumber = p.styleNumber;
            this.gid = p.Gid;
            if (header.IncludeTitle)
                this.title = p.title;

            if (header.IncludeDescription)
                this.description = p.description;

            if (header.IncludePrice)
                this.price = p.price;

            if (header.IncludeCost)
                this.cost = p.cost;

            if(p.department != null)
                this.department = p.department.name;

            if (p.vendor != null)
                this.vendor = p.vendor.name;

            this.productType = Convert.ToInt32(p.productType);

            this.bin = p.bin;


            // For each size, the first image whose type id equals that ImageSize value is used; a
            // product with no image of a size leaves that size's MD5 and bytes unset.
            ProductImage imageMainProductImage = p.productImages.FirstOrDefault(pI => pI.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.Main);
            ProductImage imageiPadSmallProductImage = p.productImages.FirstOrDefault(pI => pI.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadSmall);
            ProductImage imageiPadLargeProductImage = p.productImages.FirstOrDefault(pI => pI.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadLarge);

            if (imageMainProductImage != null)
                mainImageMD5 = imageMainProductImage.cloudMD5;
            if (imageiPadSmallProductImage != null)
                smallImageMD5 = imageiPadSmallProductImage.cloudMD5;
            if (imageiPadLargeProductImage != null)
                largeImageMD5 = imageiPadLargeProductImage.cloudMD5;

            // Image bytes are requested in JPEG form, and only when the header asks for images and
            // the product has at least one image.
            if (header.IncludeImages && p.productImages != null && p.productImages.Count > 0)
            {
                if (imageMainProductImage != null)
                   imageMain = imageMainProductImage.imageAsByteArray(ImageFormat.Jpeg);
                if (imageiPadSmallProductImage != null)
                   imageiPadSmall = imageiPadSmallProductImage.imageAsByteArray(ImageFormat.Jpeg);
                if (imageiPadLargeProductImage != null)
                    imageiPadLarge = imageiPadLargeProductImage.imageAsByteArray(ImageFormat.Jpeg);
            }

            this.groupOption = p.groupOptionName;
            this.groupValue = p.groupValue;

            // Only group products export their members, and each member is recorded by its style
            // number.
            if (p.productType == ProductType.GroupProduct)
                foreach (Product gMember in p.groupMembers)
                {
                    groupingSkus.Add(gMember.styleNumber);
                }

            if (p.group != null)
                this.group = p.group.Gid;

            // Suggested products, related products and old style numbers are copied regardless of
            // the header flags.
            foreach (Product suggProduct in p.suggestedProducts)
            {
                suggestedProducts.Add(suggProduct.Gid);
            }

            foreach (Product relProduct in p.relatedProducts)
            {
                relatedProducts.Add(relProduct.Gid);
            }

            foreach (ProductStyleNumberHistory psnh in p.productOldStyleNumbers)
            {
                oldStyleNumbers.Add(psnh.styleNumber);
            }
        }

        /// <summary>
        /// Copies this DTO onto a product inside the caller's UnitOfWork. The b-flags decide
        /// whether title, description, price, cost and images are overwritten, while style number,
        /// Gid, grouping fields and bin are always overwritten. Nothing is committed here; the
        /// caller commits the UnitOfWork.
        /// </summary>
        public void MapToProduct(Product p, UnitOfWork uow, bool bTitle, bool bDesc, bool bPrice, bool bCost, bool bImages)
        {
            p.styleNumber = this.styleNumber;
            p.Gid = this.gid;
            if (bTitle)
                p.title = this.title;
            if (bDesc)
                p.description = this.description;
            if (bPrice)
                p.price = this.price;
            if (bCost)
                p.cost = this.cost;
            p.groupOptionName = this.groupOption;
            p.groupValue = this.groupValue;
            p.bin = this.bin;

            // Department and vendor are matched by name only; the first match wins when names
            // repeat, and a name that matches none leaves the product's own.
            ProductDepartment productDepartment = uow.Query<ProductDepartment>().FirstOrDefault(d => d.name == this.department);
            ProductVendor productVendor = uow.Query<ProductVendor>().FirstOrDefault(v => v.name == this.vendor);

            if (productDepartment != null)
                p.department = productDepartment;
            if (productVendor != null)
                p.vendor = productVendor;

            // Example: productType 2 becomes GroupProduct, while 0 or any value other than 1, 2 or
            // 3 falls back to GaltefenProduct.
            switch (this.productType)
            { 
                case 1: 
                    p.productType = ProductType.GaltefenProduct;
                    break;
                case 2:
                    p.productType = ProductType.GroupProduct;
                    break;
                case 3:
                    p.productType = ProductType.Certificate;
                    break;
                default:
                    p.productType = ProductType.GaltefenProduct;
                    break;
            }

            // Each grouping SKU is matched without regard to case by upper-casing both sides, so
            // "ab12" finds "AB12". SKUs with no matching product are skipped, and matches are
            // added to the members the product already has.
            if (this.productType == 2 ) //group product
            {
                foreach(string group in groupingSkus)
                {
                    Product existingProduct = uow.Query<Product>().FirstOrDefault(v => v.styleNumber.ToUpper() == group.ToUpper());
                    if(existingProduct != null)
                        p.groupMembers.Add(existingProduct);
                }
            }


            // The byte arrays are first decoded into the Image fields, which the branches below
            // work with; when bImages is false, the product's images are left untouched.
            if (bImages)
            {
                if (this.imageMain != null)
                    mainImage = ImageHelper.ConvertByteArrayToImage(this.imageMain);
                if (this.imageiPadSmall != null)
                    smallImage = ImageHelper.ConvertByteArrayToImage(this.imageiPadSmall);
                if (this.imageiPadLarge != null)
                    largeImage = ImageHelper.ConvertByteArrayToImage(this.imageiPadLarge);

                // When the product already has images, each size is updated in place, created if
                // missing, or removed when the DTO carries no image for that size.
                if(p.productImages.Count > 0)
                {
                    if(mainImage != null)
                    {
                        ProductImage existingImageProductImage = p.productImages.FirstOrDefault(pi => pi.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.Main);

                        // A new ProductImage takes its type from the ProductImageType row with the
                        // matching id and is linked to the product through its product property.
                        if (existingImageProductImage == null)
                        {
                            existingImageProductImage = new ProductImage(uow);
                            existingImageProductImage.type = uow.Query<ProductImageType>().FirstOrDefault(t => t.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.Main);
                            existingImageProductImage.product = p;
                            existingImageProductImage.image = this.mainImage;
                        }
                        else 
                        {
                            existingImageProductImage.image = this.mainImage;
                        }
                    }
                    else
                    {
                        // When the DTO has no main image, the product's main image is removed from
                        // its collection.
                        ProductImage existingImageProductImage = p.productImages.FirstOrDefault(pi => pi.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.Main);
                        p.productImages.Remove(existingImageProductImage);
                    }

                    if (smallImage != null)
                    {
                        ProductImage existingImageProductImage = p.productImages.FirstOrDefault(pi => pi.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadSmall);

                        if (existingImageProductImage == null)
                        {
                            existingImageProductImage = new ProductImage(uow);
                            existingImageProductImage.type = uow.Query<ProductImageType>().FirstOrDefault(t => t.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadSmall);
                            existingImageProductImage.product = p;
                            existingImageProductImage.image = this.smallImage;
                        }
                        else
                        {
                            existingImageProductImage.image = this.smallImage;
                        }
                    }
                    else
                    {
                        ProductImage existingImageProductImage = p.productImages.FirstOrDefault(pi => pi.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadSmall);
                        p.productImages.Remove(existingImageProductImage);
                    }

                    if (largeImage != null)
                    {
                        ProductImage existingImageProductImage = p.productImages.FirstOrDefault(pi => pi.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadLarge);
                        
                        if (existingImageProductImage == null)
                        {
                            existingImageProductImage = new ProductImage(uow);
                            existingImageProductImage.type = uow.Query<ProductImageType>().FirstOrDefault(t => t.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadLarge);
                            existingImageProductImage.product = p;
                            existingImageProductImage.image = this.largeImage;
                        }
                        else
                        {
                            existingImageProductImage.image = this.largeImage;
                        }
                    }
                    else
                    {
                        ProductImage existingImageProductImage = p.productImages.FirstOrDefault(pi => pi.type.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadLarge);
                        p.productImages.Remove(existingImageProductImage);
                    }
                }
                else
                {
                    // A product with no images gets all three ProductImage records, each typed and
                    // linked to it, with the image set only for the sizes the DTO carries.
                    ProductImage pi = new ProductImage(uow);
                    pi.type = uow.Query<ProductImageType>().FirstOrDefault(t => t.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.Main);
                    pi.product = p;
                    if (mainImage != null)
                        pi.image = this.mainImage;

                    ProductImage pi2 = new ProductImage(uow);
                    pi2.type = uow.Query<ProductImageType>().FirstOrDefault(t => t.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadSmall);
                    pi2.product = p;
                    if (smallImage != null)
                        pi2.image = this.smallImage;

                    ProductImage pi3 = new ProductImage(uow);
                    pi3.type = uow.Query<ProductImageType>().FirstOrDefault(t => t.id == (int)Galtefen.JSMS.Business.Model.Product.ImageSize.IpadLarge);
                    pi3.product = p;
                    if (largeImage != null)
                        pi3.image= this.largeImage;
                }
            }

            // Only a non-empty group Gid changes p.group; the lookup assigns null when no product
            // has that Gid.
            if (this.group.ToString() != "00000000-0000-0000-0000-000000000000")
                p.group = uow.Query<Product>().FirstOrDefault(g => g.Gid == this.group );

            // ToList takes a snapshot because the loop removes items from the collection it walks
            // over; every old style number record is removed and deleted before the DTO's list is
            // built again.
            foreach (ProductStyleNumberHistory psnh in p.productOldStyleNumbers.ToList())
            {
                p.productOldStyleNumbers.Remove(psnh);
                psnh.Delete();
            }

            foreach (string fn in this.oldStyleNumbers)
            {
                ProductStyleNumberHistory psnh = new ProductStyleNumberHistory(uow);
                psnh.styleNumber = fn;
                psnh.product = p;
                // The rebuilt records are marked as last active one day before the current time.
                psnh.lastActiveDate = DateTime.Now.AddDays(-1);
                p.productOldStyleNumbers.Add(psnh);
            }
        }

        /// <summary>
        /// Passes the element through its text and UTF-8 bytes into XmlSerializer; the element must
        /// have the shape ExportProduct writes, with ProductExportDTO as its name.
        /// </summary>
        public static ProductExportDTO FromXElement(XElement xElement)
        {

            using (MemoryStream memStream = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(xElement.ToString())))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ProductExportDTO));
                return (ProductExportDTO)serializer.Deserialize(memStream);
            }
        }
    }

    /// <summary>
    /// Writes a product export file. The header properties must be set before BeginExport, which
    /// writes them as root attributes; MapFromProduct also reads them for each product.
    /// </summary>
    public class ProductExportCollection
    {
        /// <summary>
        /// Created by BeginExport and closed by EndExport; ExportProduct and EndExport need it to
        /// exist before they run.
        /// </summary>
        XmlWriter _xmlWriter;
        AppSession _appSession;

        public DateTime CreatedDate { get; set; }
        public String Description { get; set; }
        public bool IncludeTitle { get; set; }
        public bool IncludeDescription { get; set; }
        public bool IncludePrice { get; set; }
        public bool IncludeCost { get; set; }
        public bool IncludeImages { get; set; }

        public ProductExportCollection(AppSession sess)
        {
            _appSession = sess;
        }

        public void BeginExport(string fileName)
        {
            _xmlWriter = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            _xmlWriter.WriteStartDocument();

            _xmlWriter.WriteStartElement("ProductExport");
            // Header values use the invariant culture, so dates and booleans read the same on any
            // machine.
            _xmlWriter.WriteAttributeString("CreatedDate", CreatedDate.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _xmlWriter.WriteAttributeString("Description", this.Description);
            _xmlWriter.WriteAttributeString("IncludeTitle", IncludeTitle.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _xmlWriter.WriteAttributeString("IncludeDescription", IncludeDescription.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _xmlWriter.WriteAttributeString("IncludePrice", IncludePrice.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _xmlWriter.WriteAttributeString("IncludeCost", IncludeCost.ToString(System.Globalization.CultureInfo.InvariantCulture));
            _xmlWriter.WriteAttributeString("IncludeImages", IncludeImages.ToString(System.Globalization.CultureInfo.InvariantCulture));

            // Products stays open so that ExportProduct can write child elements into it.
            _xmlWriter.WriteStartElement("Products");
        }

        public void ExportProduct(int productId)
        {
            // Each product is loaded in its own UnitOfWork, which is disposed after writing; an
            // unknown id is skipped without producing any output.
            using (UnitOfWork uow = _appSession.BeginUnitOfWork())
            {
                Product p = uow.GetObjectByKey<Product>(productId);
                if (p != null)
                {
                    ProductExportDTO prodX = new ProductExportDTO();
                    prodX.MapFromProduct(p, this);

                    XmlSerializer xs = new XmlSerializer(prodX.GetType());
                    xs.Serialize(_xmlWriter, prodX);

                    // Flushing after each product writes that product's XML to the file as the
                    // export proceeds.
                    _xmlWriter.Flush();

                    p.productImages.Dispose();
                }
            }
        }
        public void EndExport()
        {
            // The two end calls close Products and then ProductExport, matching the two elements
            // BeginExport opened.
            _xmlWriter.WriteEndElement();
            _xmlWriter.WriteEndElement();

            _xmlWriter.WriteEndDocument(); 
            _xmlWriter.Close();
        }
    }
    /// <summary>
    /// Holds one product's Gid together with the Gids of its suggested and related products; the
    /// constructor starts both lists empty, so callers can add items without null checks.
    /// </summary>
    public class SuggestedRelatedImportClass
    {
        public Guid productGid { get; set; }
        public List<Guid> suggestedProducts { get; set; }
        public List<Guid> relatedProducts { get; set; }

        public SuggestedRelatedImportClass()
        {
            this.suggestedProducts = new List<Guid>();
            this.relatedProducts = new List<Guid>();
        }
    }
}
