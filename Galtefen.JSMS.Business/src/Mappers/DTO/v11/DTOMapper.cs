/*
 * Converts model objects into the v11 DTOs through overloads of an extension method named asDTO.
 * The objects come from an XPO session: books, sheets, customers, products, inventory, invoices,
 * payments, terminal payment status, lookups, web categories, inventory tasks and card report
 * rows. Most overloads copy fields one to one and flatten referenced objects to their Gid or id,
 * substituting defaults for some optional references. Composite mappers call the child overloads:
 * Book to Sheet to SheetItem, Customer to its wishlist, address and phone overloads, Invoice to
 * payments and details, and InventoryTask to details. Two methods also write back to the model
 * objects: the Book mapper rewrites each mapped sheet's Seq, and asFullDTO sets webQuantity. Those
 * changes are stored if the surrounding session is committed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using DevExpress.Xpo;
using Galtefen.JSMS.Business;



using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Model.Web;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Services.Store.OperationClasses;
using Galtefen.JSMS.Business.CreditCardProcessing;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Payware;
using Galtefen.JSMS.Business.Printers;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.Charm.Common;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using ProductType = Galtefen.JSMS.Business.Model.ProductType;

namespace Galtefen.JSMS.Business.Mappers.DTO.v11
{
    /// <summary>
    /// Each overload is picked by the static type of its receiver. A List&lt;Product&gt; or a query
    /// result therefore binds to the IEnumerable overloads, which return arrays. A single object
    /// binds to the per-item overload.
    /// </summary>
    public static class DTOMapper
    {
        /// <summary>
        /// Passes the same optional product cache to every sheet and sheet item, so one dictionary
        /// built by the caller serves the whole book. Only sheets returned by visibleSheets are
        /// mapped and renumbered. Any other sheets keep their stored Seq. After one call the stored
        /// order is 0, 1, 2 …, so a second call sends those values as each sheet's sequence.
        /// </summary>
        public static BookDTO asDTO  ( this Book bk, Dictionary<Guid, ProductCacheEntry> cache = null )
        {
            var dto = new BookDTO();

            dto.code = bk.Code;
            dto.description = bk.description;
            dto.id = bk.id;


            // Sheets are mapped in their current Seq order, then Seq is rewritten to 0, 1, 2 … on
            // the persistent objects. The DTO keeps the old Seq because the sheet is converted
            // before Seq is reset.
            var visShts = bk.visibleSheets.OrderBy(sht=> sht.Seq);
            int num = 0;
            foreach (var sheet in visShts)
            {
                // Passing a null cache here makes every item in this sheet run its own product
                // query.
                var sheetDTO = sheet.asDTO(cache);
                // The new sequence is written to the persistent Sheet and is saved if the session
                // commits. Gaps such as 3, 7, 12 become 0, 1, 2.
                sheet.Seq = num;
                // 2023.08.18 - Sequence is what we want, not sheet.id. so resetting the Sequence is actually a desired side-effect
                num++;
                // dto.sheets ends up in ascending old-Seq order. This is the same order the new
                // 0-based numbers follow, so the list position equals the stored Seq after the
                // reset.
                dto.sheets.Add(sheetDTO);
            }

            return dto;
        }
        /// <summary>
        /// Called directly rather than through the Book mapper, this overload reads Seq but never
        /// changes it. Items are added in the order sheetItems yields them, with no sorting.
        /// </summary>
        public static SheetDTO       asDTO  ( this Sheet        sheet, Dictionary<Guid, ProductCacheEntry> cache = null )
        {
            var dto = new SheetDTO();

            dto.description = sheet.description;
            // When reached from the Book mapper this is the Seq value read before that mapper
            // renumbers the sheet.
            dto.sequence = sheet.Seq;
            dto.title = sheet.description;
            // Every sheet is sent with template "1", and title repeats the description.
            dto.template = "1";
            dto.id = sheet.id;
            // Rows must be set correctly, because the SheetItem mapper uses the parent sheet's row
            // count to invert each item's row.
            dto.rows = sheet.Rows;
            dto.cols = sheet.Cols;

            foreach (var item in sheet.sheetItems)
            {
                var x = item.asDTO(cache);
                if (x != null)
                {
                    dto.sheetItems.Add(x);
                }
            }

            return dto;
        }
        /// <summary>
        /// Looks up the product for sheetItem.ProductGid, either by query or in the cache, and then
        /// adds the item's position and size. The cache path copies any entry it finds and does no
        /// Active check of its own, so it is up to the code that fills the cache which products it
        /// includes. The item's parent sheet must be set, because the row inversion reads
        /// sheetItem.sheet.Rows.
        /// </summary>
        public static SheetItemDTO   asDTO  ( this SheetItem     sheetItem, Dictionary<Guid, ProductCacheEntry> cache = null )
        {
            SheetItemDTO result = null;

            // Without a cache each item runs its own query against the session, so a book with
            // many items makes one round trip per item. With a cache, a product missing from it is
            // treated the same as an inactive or missing product.
            if (cache == null)
            {
                // The projection into SheetItemDTO runs as part of the query. FirstOrDefault
                // yields null when no active product has this Gid. If several match, only the
                // first is used.
                result = sheetItem.Session.Query<Product>()
                    .Where(p => p.Gid == sheetItem.ProductGid && p.Active)
                    .Select(p => new SheetItemDTO()
                    {
                        productId = p.id,
                        productGid = p.Gid,
                        price = p.price,
                        priceWithTax = p.PriceWithTax,
                        description = p.description,
                        styleNumber = p.styleNumber,
                        title = p.title
                    }).FirstOrDefault();
            }
            else
            {
                if (cache.ContainsKey(sheetItem.ProductGid))
                {
                    var cached = cache[sheetItem.ProductGid];
                    result = new SheetItemDTO()
                    {
                        productId = cached.productId,
                        productGid = cached.productGid,
                        price = cached.price,
                        priceWithTax = cached.priceWithTax,
                        description = cached.description,
                        styleNumber = cached.styleNumber,
                        title = cached.title
                    };
                }
            }
            // No active product, or no cache entry, means the item is dropped. SheetDTO only adds
            // non-null results, so a sheet can come out with fewer items than it stores.
            if (result == null)
            {
                return null;
            }
           
            // Columns are sent as stored; only the row axis is inverted.
            result.colNumber = sheetItem.ColNumber;
            // Rows are flipped for the client: with sheet.Rows = 5, a stored RowNumber of 0 is
            // sent as row 4, and RowNumber 4 as row 0.
            result.rowNumber = sheetItem.sheet.Rows - sheetItem.RowNumber - 1;
            result.height = sheetItem.Height;
            result.width = sheetItem.Width;
            result.id = sheetItem.id;

            return result;
        }

        /// <summary>
        /// Optional lookup references are sent as Guid strings. Guid.Empty's string form stands in
        /// for an unset ID document type, secondary ID document type or tax type, so a client never
        /// receives null for these three fields. The wishlist, addresses and phones are then mapped
        /// through the overloads below, each in collection order.
        /// </summary>
        public static CustomerDTO    asDTO       ( this Customer     customer )
        {
            var dto = new CustomerDTO
            {
                dateOfBirth = customer.DOB,
                email = customer.email,
                clientId = customer.ClientId,
                nationality = customer.Nationality,
                company = customer.company,
                companyOperations = customer.CompanyOperations,
                firstName = customer.firstName,
                gender = customer.gender,
                gid = customer.Gid,
                customerIdDocumentTypeGid = (customer.customerIdDocumentType?.Gid.ToString() ?? Guid.Empty.ToString()),
                secondaryCustomerIdDocumentTypeGid = (customer.secondaryCustomerIdDocumentType?.Gid.ToString() ?? Guid.Empty.ToString()),
                secondaryClientId = customer.secondaryClientId,
                customerTaxTypeGid = (customer.CustomerTaxType?.Gid.ToString() ?? Guid.Empty.ToString()),
                customerType = customer.CustomerTypeAsInt,
                lastName = customer.lastName,
                middleName = customer.middleName
            };

            foreach (var wishlistItem in customer.wishList)
            {
                dto.wishLists.Add(wishlistItem.asDTO());
            }
            foreach (var address in customer.addresses)
            {
                dto.addresses.Add(address.asDTO());
            }
            foreach (var phone in customer.phoneNumbers)
            {
                dto.phones.Add(phone.asDTO());
            }
            return dto;
        }
        /// <summary>
        /// Both product and customer must be set on every wishlist item, because their Gids are
        /// read directly. A customer whose wishlist holds an item without a product cannot be
        /// mapped.
        /// </summary>
        public static CustomerWishlistItemDTO asDTO ( this CustomerWishlistItem cwli )
        {
            var dto = new CustomerWishlistItemDTO()
            {
                dateAdded = cwli.dateAdded,
                descrip = cwli.Description,
                forWhom = cwli.forWhom,
                Gid = cwli.Gid,
                notes = cwli.Notes,
                productGid = cwli.product.Gid,
                customerGid = cwli.customer.Gid,
                quantity = cwli.Qty,
            };
            return dto;
        }
        /// <summary>
        /// Null handling differs by field. A missing city gives a null cityName, while a missing
        /// state, province or country gives an empty string. A missing addressType or
        /// cityInternational leaves that DTO field at its default value.
        /// </summary>
        public static CustomerAddressDTO asDTO   ( this CustomerAddress address )
        {
            var dto = new CustomerAddressDTO()
            {
                address1 = address.address1,
                address2 = address.address2,
                address3 = address.address3,
                addressDescription = address.addressDescription,
                cityName = address.city == null ? null : address.city.name,
                phoneNumber = address.phoneNumber,
                receiptName = address.name,
                stateCode = address.state == null ? "" : address.state.code,
                stateName = address.state == null ? "" : address.state.name,
                zipCode = address.zipCode,
                gid = address.gid,
                primary = address.IsPrimary,
                international = address.internationalAddress,
                provinceName = address.province == null ? "" : address.province.name,
                countryName = address.country == null ? "" : address.country.name,
            };
            if (address.addressType != null)
            {
                dto.addressType = address.addressType.id;
            }
            if (address.cityInternational != null)
            {
                dto.cityIntName = address.cityInternational.name;
            }
            return dto;
        }
        /// <summary>
        /// A phone with no phoneType is sent with phoneType 1 rather than left empty.
        /// </summary>
        public static CustomerPhoneDTO   asDTO   ( this CustomerPhoneNumber phone )
        {
            var dto = new CustomerPhoneDTO()
            {
                number = phone.number,
                phoneType = phone.phoneType == null ? 1 : phone.phoneType.id,
                gid = phone.Gid,
                ext = phone.ext
            };
            return dto;
        }
        /// <summary>
        /// Product links are flattened to Gid-only ProductLinkDTO entries in four directions:
        /// suggested, related, related-to-this and suggesting-this. A client can then resolve them
        /// against its own product list. Images are sorted by ImageNumber, so image 1 comes before
        /// image 2 regardless of storage order.
        /// </summary>
        public static ProductDTO     asDTO  (this Product p)
        {
            var dto = new ProductDTO();
                dto.id =  p.id;
                dto.styleNumber =  p.styleNumber;
                dto.title =  p.title;
                // A product without a vendor gets an empty vendor name and no vendorGid.
                dto.vendor = p.vendor != null ? p.vendor.name : "";
                if (p.vendor != null) dto.vendorGid = p.vendor.Gid.ToString();
                // The "c2" format uses the current thread culture, so the currency symbol and
                // separators follow the server's settings.
                dto.priceAsString =  p.price.ToString("c2");
                // price keeps the raw decimal, and priceAsString is only its formatted copy. With
                // en-US culture, a price of 12.5 becomes "$12.50".
                dto.price =  p.price;
                dto.suggestedRetail =  p.suggestedRetail;
                // Only a positive web quantity counts as in stock; zero or negative is false.
                dto.inStock =  (p.webQuantity > 0);
                dto.description =  p.description;
                dto.gid =  p.Gid;
                dto.groupOptionName =  p.groupOptionName;
                if (p.group != null) dto.groupGid = p.group.Gid;
                dto.groupValue =  p.groupValue;
                dto.webVisible =  p.webVisible;
                dto.webDescription =  p.WebDescription;
                dto.bin = p.bin;
                // The cast sends the enum's underlying number, so renumbering ProductType changes
                // the values clients receive.
                dto.productType = (int)p.productType;

                foreach (var svp in p.suggestedProducts)
                {
                    dto.suggestedProducts.Add(new ProductLinkDTO()
                    {
                        productGid = svp.Gid,
                    });
                }

                foreach (var rp in p.relatedProducts)
                {
                    dto.relatedProducts.Add(new ProductLinkDTO()
                    {
                        productGid = rp.Gid,
                    });
                }
                foreach (var rp in p.productsRelated)
                {
                    dto.productsRelated.Add(new ProductLinkDTO()
                    {
                        productGid = rp.Gid,
                    });
                }
                // productsSuggesting feeds dto.productsSuggested. The names differ, so keep this
                // pair matched when editing.
                foreach (var rp in p.productsSuggesting)
                {
                    dto.productsSuggested.Add(new ProductLinkDTO()
                    {
                        productGid = rp.Gid,
                    });
                }
                // Group members are listed only for group heads; other product types get an empty
                // list.
                if (p.productType == ProductType.GroupHead)
                {
                    foreach (var gm in p.groupMembers)
                    {
                        dto.groupMembers.Add(new ProductGroupMemberDTO()
                        {
                            memberProductGid = gm.Gid,
                            groupValue = gm.groupValue
                        });
                    }
                }
                // Create a DTO images array corresponding to the good old JSMS web images
                foreach (var pwi in p.WebImages.OrderBy(w=>w.ImageNumber))
                {
                    // Each image is converted by the ProductWebImage overload below, which leaves
                    // a path unset when that image is missing.
                    dto.productImages.Add(pwi.asDTO());
                }

            return dto;
        }
        /// <summary>
        /// Returns the same DTO as asDTO and changes only the model object. Sum over an empty
        /// inventory collection is 0, so a product with no inventory rows ends with webQuantity 0
        /// and maps as out of stock on the next call. For example, on-hand 3 and 5 at two locations
        /// gives webQuantity 8.
        /// </summary>
        public static ProductDTO     asFullDTO  (this Product p)
        {
            var dto = p.asDTO();
            // webQuantity is recomputed after the DTO is built, so dto.inStock in this DTO still
            // reflects the old value. The new sum is set on the persistent Product.
            p.webQuantity = p.currentProductInventory.Sum(i => i.qtyOnHand);
            return dto;
        }
        /// <summary>
        /// OrderBy is a stable sort, so products with equal style numbers keep the caller's
        /// relative order. The default string comparer places a null styleNumber first.
        /// </summary>
        public static ProductDTO[]   asDTO  (this IEnumerable<Product> l)
        {
            var res = new List<ProductDTO>();
            // Products come out sorted by style number, whatever order the caller passes.
            foreach (var p in l.OrderBy(p => p.styleNumber))
            {
                res.Add(p.asDTO());
            }
            return res.ToArray();
        }

        // Create a DTO image instance for a specific image
        public static ProductImageDTO asDTO(this ProductWebImage p)
        {
            var dto = new ProductImageDTO()
            {
                ImageNumber = p.ImageNumber
            };
            if (p.MainImage != null)
            {
                // Full-size image
                dto.MainCloudPath = p.MainImage.CloudPath;
            }
            if (p.ThumbnailImage != null)
            {
                dto.ThumbnailCloudPath = p.ThumbnailImage.CloudPath;
            }
            return dto;
        }
        /// <summary>
        /// Copies a product list-view row as is, including the reserved and on-order quantities;
        /// nothing is recomputed here.
        /// </summary>
        public static ProductSearchResultDTO asDTO(this ProductList p)
        {
            var dto = new ProductSearchResultDTO()
            {
                gid = p.gid,
                productId = p.id,
                price = p.price,
                qtyOnHand = p.qtyOnHand,
                qtyOnHandReserved = p.qtyOnHandReserved,
                qtyOnOrder = p.qtyOnOrder,
                qtyOnOrderReserved = p.qtyOnOrderReserved,
                styleNumber = p.styleNumber,
                title = p.title,
                bin = p.bin,
                priceWithTax = p.PriceWithTax
        };
            return dto;
        }

        public static ProductLocationDTO asDTO(this ProductLocation l)
        {
            var dto = new ProductLocationDTO()
            {               
                gid = l.Gid,
                descrip = l.description,
                sortOrder = l.sortOrder,
                sellable = l.isSellable,
                returnBin = l.returnBin
            };         
            return dto;
        }
        /// <summary>
        /// Both product and productLocation must be set, because their Gids are read without
        /// checks.
        /// </summary>
        public static ProductInventoryDTO asDTO(this CurrentProductInventory l)
        {
            var dto = new ProductInventoryDTO()
            {
                productGid = l.product.Gid,
                locationGid = l.productLocation.Gid,
                qtyOnHand = l.qtyOnHand,
                qtyOnHandReserved = l.qtyOnHandReserved,
                qtyOnOrder = l.qtyOnOrder,
                qtyOnOrderReserved = l.qtyOnOrderReserved
            };
            return dto;
        }
        public static ProductInventoryDTO[] asDTO(this IEnumerable<CurrentProductInventory> l)
        {
            var result = new List<ProductInventoryDTO>();
            // Inventory rows are sorted by location description, and each row must have a product
            // and a location.
            foreach (var inv in l.OrderBy(p=>p.productLocation.description))
            {
                // Rows with the same location description keep their input order, because OrderBy
                // is stable.
                result.Add(inv.asDTO());
            }
            return result.ToArray();
        }

        /// <summary>
        /// The list row's Id becomes oid, and its Guid is sent as a string rather than a Guid.
        /// </summary>
        public static PickupListItemDTO asDTO(this PickupOrderList pickupOrder)
        {
            var dto = new PickupListItemDTO()
            {
                createdTime = pickupOrder.CreatedTime,
                eMail = pickupOrder.EMail,
                fullName = pickupOrder.FullName,
                oid = pickupOrder.Id,
                invoiceNumber = pickupOrder.InvoiceNumber,
                last4 = pickupOrder.Last4,
                phoneNum1 = pickupOrder.PhoneNum1,
                total = pickupOrder.Total,
                gid = pickupOrder.gid.ToString(),
                state = pickupOrder.state
            };
            return dto;
        }

        /// <summary>
        /// Builds a single-transaction invoice DTO. Header fields are copied, enums are sent as
        /// their underlying integers, and one InvoiceTransactionDTO holds every payment and detail.
        /// Totals, tax and balance are copied as stored and not recalculated here, so they are only
        /// as consistent as the stored invoice.
        /// </summary>
        public static InvoiceDTO asDTO(this Invoice invoice)
        {
            var dto = new InvoiceDTO();

            // An invoice without a customer is sent with Guid.Empty instead of null.
            if (invoice.customer != null)
            {
                dto.customerGid = invoice.customer.Gid;
            }
            else
                dto.customerGid = Guid.Empty;
            dto.fulfilledDate = invoice.fulfilledDate;
            dto.hasShipped = invoice.hasShipped;
            dto.id = invoice.id;
            dto.gid = invoice.gid;
            dto.importLock = invoice.importErrorLock;
            dto.serialNumber = invoice.modifiedTimeAsSerialNumber;
            dto.invoiceNumber = invoice.invoiceNumber;
            dto.fiscalDocumentGenerated = invoice.FiscalDocumentGenerated;
            dto.fiscalDocumentNumber = invoice.FiscalDocumentNumber;

            var source = invoice.source;
            // Convert.ToInt32 on an enum value gives its underlying number, so renumbering the
            // enum changes the values clients receive.
            dto.invoiceSource = Convert.ToInt32(invoice.source);

            var invoiceState = invoice.state;
            dto.invoiceState = Convert.ToInt32(invoice.state);

            var invoiceType = invoice.invoiceType;
            dto.invoiceType = Convert.ToInt32(invoice.invoiceType);

            dto.parkedComments = invoice.ParkedComments;

            
            dto.shippingAmount = invoice.shippingAmount;
            if (invoice.shippingCarrier != null)
            {
                // The carrier enum is converted only when it is set; otherwise shippingCarrierType
                // keeps its DTO default.
                dto.shippingCarrierType = Convert.ToInt32(invoice.shippingCarrier);
            }

            if (invoice.shippingMethod != null)
            {
                // Only whether a shipping method exists is sent, always as type 1, not which
                // method it is.
                dto.shippingMethodType = 1;
            }

            dto.soldBy = 99; // right now just a dummy user

            
            // An invoice without a class is sent as class id 0.
            dto.classId = invoice.Class == null ? 0 : invoice.Class.id;
            // subTotal, tax, taxableSubTotal, total and balance are sent without any check that
            // they add up.
            dto.subtotal = invoice.subTotal;
            dto.tax = invoice.tax;
            dto.taxableSubTotal = invoice.taxableSubTotal;
            dto.total = invoice.total;
            dto.balance = invoice.balance;
            dto.trackingNumber = invoice.trackingNumber;

            dto.invoiceReferenceNumber = invoice.invoiceReferenceNumber;

            dto.secondaryTaxTotal = invoice.SecondaryTaxTotal;
            dto.customField1 = invoice.CustomField1;
            dto.customField2 = invoice.CustomField2;
            dto.customField3 = invoice.CustomField3;

            // important. We only map invoices with 1 transaction (non-returns)
            dto.transactions.Add(new InvoiceTransactionDTO()
            {
            });
            // Index 0 exists only because of the Add just above. Payments and details keep
            // collection order, and every detail must have a product for the detail mapper to
            // succeed.
            dto.transactions[0].payments = invoice.payments.Select(p => p.asDTO()).ToList();
            dto.transactions[0].details = invoice.details.Select(p => p.asDTO()).ToList();
            return dto;
        }

        /// <summary>
        /// Copies one invoice line with its pricing, tax and discount figures, plus optional
        /// references to a location, a reserve location and an earlier invoice detail. A reference
        /// that is not set leaves its Gid field at the DTO default.
        /// </summary>
        public static InvoiceDetailDTO asDTO(this InvoiceDetail detail)
        {
            var dto = new InvoiceDetailDTO();

            dto.cost = detail.cost;
            dto.descrip = detail.description;
            dto.gid = detail.gid;
            dto.id = detail.id;
            dto.invoiceDetailType = Convert.ToInt32(detail.invoiceDetailType);
            dto.listPrice = detail.listPrice;
            dto.price = detail.price;
            // Every detail must reference a product, because detail.product is dereferenced
            // without a check.
            dto.productGid = detail.product.Gid;
            dto.qty = detail.qty;
            dto.taxable = detail.taxable;
            dto.taxAmount = detail.taxAmount;
            dto.secondaryTaxAmount = detail.SecondaryTaxAmount;
            dto.total = detail.total;
            dto.discountAmount = detail.discountAmount;
            dto.discountPercent = detail.discountPercent;
            // discountType is sent as the underlying number of its enum, like invoiceDetailType
            // above.
            dto.discountType = Convert.ToInt32(detail.discountType);
            if (detail.location != null)
            {
                dto.locationGid = detail.location.Gid;
            }
            if (detail.reserveLocation != null)
            {
                dto.reserveLocationGid = detail.reserveLocation.Gid;
            }
            if (detail.refInvoiceDetail != null)
            {
                dto.refInvoiceDetailGid = detail.refInvoiceDetail.gid;
            }
            // Promotions

            dto.promotions = detail.Promotions.Select(x => new InvoicePromotionDTO()
            {
                code = x.Code,
                discountAmount = x.DiscountAmount,
                gid = x.Gid,
                sequence = x.Sequence,
                stackOrder = x.StackOrder,
                promotionGid = x.PromotionGid
            }).ToList();

            return dto;
        }

        /// <summary>
        /// Copies a payment line with its card-processing and cash-tender fields as stored. Only
        /// method is nullable here; type and creditCardType are always converted.
        /// </summary>
        public static InvoicePaymentDTO asDTO(this InvoicePayment payment)
        {
            var dto = new InvoicePaymentDTO();

            dto.gid = payment.gid;
            dto.amount = payment.amount;
            // With no method value, invoicePaymentMethod keeps its DTO default.
            if (payment.method.HasValue)
            {
                dto.invoicePaymentMethod = Convert.ToInt32(payment.method.Value);
            }

            var invoicePaymentType = payment.type;
            dto.invoicePaymentType = Convert.ToInt32(payment.type);

            if (payment.otherType != null)
            {
                // Only the id of the other payment type is sent; its description is available
                // through the OtherPaymentType lookup overload.
                dto.otherPaymentType = payment.otherType.id;
            }
            dto.posted = payment.posted;
            dto.postedDate = payment.postedDate;
            dto.transactionGid = Guid.Empty; // always empty for now.
            dto.ccpApprovalCode = payment.ccpApprovalCode;
            dto.ccpProcessorTransactionId = payment.ccpProcessorTransactionId;
            dto.ccpSwiped = payment.ccpSwiped;
            dto.ccpCreditCardNumberOnlyLast4digits = payment.ccpCreditCardNumberOnlyLast4digits;
            dto.ccpCreditCardNumber = payment.ccpCreditCardNumber;
            dto.ccpCreditCardExpMonth = payment.ccpCreditCardExpMonth;
            dto.ccpCreditCardExpYear = payment.ccpCreditCardExpYear;
            dto.ccpCardHolderName = payment.ccpCardHolderName;
            dto.ccpProcessorResponseData = payment.ccpProcessorResponseData;
            dto.cpAmountTendered = payment.cpAmountTendered;
            dto.cpChangeDue = payment.cpChangeDue;

            dto.creditCardType = Convert.ToInt32(payment.creditCardType);
            return dto;
        }

        /// <summary>
        /// Unlike the customer address mapper, this one substitutes nothing. The billing address
        /// must have its invoice, state and city set, or the mapping fails.
        /// </summary>
        public static InvoiceBillingAddressDTO asDTO(this InvoiceBillingAddress billing)
        {
            var ba = new InvoiceBillingAddressDTO()
            {
                id = billing.id,
                gid = billing.gid,
                invoiceGid = billing.invoice.gid,
                name = billing.name,
                phoneNumber = billing.phoneNumber,
                StateCode = billing.state.code,
                zipCode = billing.zipCode,
                cityName = billing.city.name,
                address3 = billing.address3,
                address2 = billing.address2,
                address1 = billing.address1
            };
            return ba;
        }
        /// <summary>
        /// Has the same requirements as the billing address mapper: invoice, state and city must
        /// all be set on the shipping address.
        /// </summary>
        public static InvoiceShippingAddressDTO asDTO(this InvoiceShippingAddress shipping)
        {
            var ba = new InvoiceShippingAddressDTO()
            {
                id = shipping.id,
                gid = shipping.gid,
                invoiceGid = shipping.invoice.gid,
                name = shipping.name,
                phoneNumber = shipping.phoneNumber,
                StateCode = shipping.state.code,
                zipCode = shipping.zipCode,
                cityName = shipping.city.name,
                address3 = shipping.address3,
                address2 = shipping.address2,
                address1 = shipping.address1
            };
            return ba;
        }

        /// <summary>
        /// refInvoiceDetail and product must both be set. The quantities already returned, being
        /// returned and returned now are copied as they are, with no arithmetic between them.
        /// </summary>
        public static InvoiceReturnItemDTO asDTO(this InvoiceProductReturnItem item)
        {
            var dto = new InvoiceReturnItemDTO()
            {
                invoiceDescription = item.invoiceDescription,
                invoiceDetailGid = item.refInvoiceDetail.gid,
                invoiceNumber = item.invoiceNumber,
                postedDate = item.postedDate,
                prevReturnDescription = item.prevReturnDescription,
                price = item.price,
                productGid= item.product.Gid,
                qty = item.qty,
                qtyCurrentlyReturning = item.qtyCurrentlyReturning,
                qtyReturned = item.qtyReturned,
                qtyReturning = item.qtyReturning,
                styleNumber = item.styleNumber
            };
            return dto;
        }
        /// <summary>
        /// Keeps the input order, unlike the product and inventory list overloads, which sort.
        /// </summary>
        public static InvoiceReturnItemDTO[] asDTO(this IEnumerable<InvoiceProductReturnItem> items)
        {
            var res = new List<InvoiceReturnItemDTO>();
            foreach (var item in items)
            {
                res.Add(item.asDTO());
            }
            return res.ToArray();
        }

        /// <summary>
        /// Copies a parked-invoice report row as is, with state and type passed through without
        /// conversion.
        /// </summary>
        public static ParkedInvoiceDTO asDTO(this RptParkedInvoice invoice)
        {
            var dto = new ParkedInvoiceDTO()
            {
                gid = invoice.gid,
                customerName = invoice.customerName,
                createdTime = invoice.createdTime,
                invoiceNumber = invoice.invoiceNumber,
                modifiedTime = invoice.modifiedTime,
                parkedBy = invoice.parkedBy,
                parkedComments = invoice.parkedComments,
                state = invoice.state,
                total = invoice.total,
                type = invoice.type,
            };
            return dto;
        }

        /// <summary>
        /// Turns a terminal payment request into done, errored, approved and signature flags. For a
        /// complete card request with disposition processed and result Approved, the output is
        /// errored false, approved true and sigCaptured true. The same result with
        /// processedButFailedAfter gives sigCaptured false. A Declined result gives errored false
        /// and approved false. status.req must be set once the status is complete.
        /// </summary>
        public static TerminalPaymentProcessingRequestStatusDTO asDTO(this TerminalPaymentProcessRequestStatus status)
        {
            var dto = new TerminalPaymentProcessingRequestStatusDTO();

            // Only a complete request fills in the result flags. While it is still running,
            // errored, approved and sigCaptured keep their DTO defaults and only statusMessage
            // carries progress.
            dto.isDone = (status.status == TerminalPaymentProcessRequest.PaymentRequestStatus.complete);
            dto.statusMessage = status.progress;
            if (dto.isDone)
            {
                // These are pessimistic defaults. Every disposition that is not explicitly handled
                // below leaves the request reported as an error that was not approved.
                dto.errored = true;
                dto.approved = false;
                dto.sigCaptured = false;
                switch (status.req.disposition)
                {
                    case TerminalPaymentProcessRequest.PaymentRequestDisposition.errored:
                        // failReason from the request is passed through as the message.
                        dto.failMessage = status.req.failReason;
                        break;
                    case TerminalPaymentProcessRequest.PaymentRequestDisposition.customerCancelledOrTimeout:
                        dto.failMessage = "Customer cancelled or timed out";
                        break;
                    case TerminalPaymentProcessRequest.PaymentRequestDisposition.none:
                        dto.failMessage = "Unknown disposition";
                        break;
                    case TerminalPaymentProcessRequest.PaymentRequestDisposition.processed:
                    case TerminalPaymentProcessRequest.PaymentRequestDisposition.processedButFailedAfter:
                        // A processed cash request counts as approved with a signature, without
                        // looking at any card result.
                        if (status.req.requestType == TerminalPaymentProcessRequest.PaymentRequestType.cash)
                        {
                            dto.errored = false;
                            dto.approved = true;
                            dto.sigCaptured = true;
                        }
                        else
                        {
                            // A result outside Errored, Declined or Approved leaves the request
                            // errored with no message.
                            switch (status.req.results.result)
                            {
                                case TransactionResult.Errored:
                                    // failMessage has not been set on this path, so these prefixes
                                    // wrap whatever value the DTO started with.
                                    dto.failMessage = $"Error: {dto.failMessage}";
                                    break;
                                case TransactionResult.Declined:
                                    dto.errored = false;
                                    dto.failMessage = $"Declined: {dto.failMessage}";
                                    break;
                                case TransactionResult.Approved:
                                    dto.errored = false;
                                    dto.approved = true;
                                    // A signature counts as captured only on a clean "processed";
                                    // "processedButFailedAfter" is approved without a signature.
                                    dto.sigCaptured = (status.req.disposition == TerminalPaymentProcessRequest.PaymentRequestDisposition.processed);
                                    break;                           
                            }
                        }
                        break;
                }
            }
            return dto;
        }

        /// <summary>
        /// Copies a customer search row as is, with up to three phone numbers and their types in
        /// separate fields.
        /// </summary>
        public static CustomerSearchResultDTO asDTO(this CustomerSearchResult csr)
        {
            var dto = new CustomerSearchResultDTO()
            {
                id = csr.id,
                gid = csr.gid,
                fullName = csr.fullName,
                email = csr.email,
                address = csr.address,
                city = csr.city,
                state = csr.state,
                zipCode = csr.zipCode,
                phoneNum1 = csr.phoneNum1,
                phoneNum2 = csr.phoneNum2,
                phoneNum3 = csr.phoneNum3,
                phoneType1 = csr.phoneType1,
                phoneType2 = csr.phoneType2,
                phoneType3 = csr.phoneType3
            };
            return dto;
        }

        /// <summary>
        /// A state's name is sent as descrip; the lookup overloads below use description instead.
        /// </summary>
        public static StateLookupDTO asDTO(this State state)
        {
            var dto = new StateLookupDTO()
            {
                oid = state.id,
                code = state.code,
                descrip = state.name
            };
            return dto;
        }

        /// <summary>
        /// City lookups send description, while the customer address mapper sends city.name. The
        /// two may differ for the same city.
        /// </summary>
        public static LookupDTO asDTO(this City city)
        {
            var dto = new LookupDTO()
            {
                oid = city.id,
                descrip = city.description,
            };
            return dto;
        }

        /// <summary>
        /// International cities are mapped like domestic ones, into the same generic LookupDTO
        /// shape.
        /// </summary>
        public static LookupDTO asDTO(this CityInternational icity)
        {
            var dto = new LookupDTO()
            {
                oid = icity.id,
                descrip = icity.description,
            };
            return dto;
        }
        public static LookupDTO asDTO(this Province province)
        {
            var dto = new LookupDTO()
            {
                oid = province.id,
                descrip = province.description,
            };
            return dto;
        }
        public static LookupDTO asDTO(this Country country)
        {
            var dto = new LookupDTO()
            {
                oid = country.id,
                descrip = country.description,
            };
            return dto;
        }

        /// <summary>
        /// Phone types and other payment types share the generic LookupDTO shape, with id as oid.
        /// </summary>
        public static LookupDTO asDTO(this PhoneType phoneType)
        {
            var dto = new LookupDTO()
            {
                oid = phoneType.id,
                descrip = phoneType.description
            };
            return dto;
        }

        public static LookupDTO asDTO(this OtherPaymentType pt)
        {
            var dto = new LookupDTO()
            {
                oid = pt.id,
                descrip = pt.description
            };
            return dto;
        }

        /// <summary>
        /// Copies a printer configuration as is, including the Windows printer name.
        /// </summary>
        public static PrinterDTO asDTO(this iPadPrinterConfig pc)
        {
            var dto = new PrinterDTO()
            {
                code = pc.code,
                descrip = pc.descrip,
                windowsPrinterName = pc.windowsPrinterName
            };
            return dto;
        }

        /// <summary>
        /// A category without a parent leaves parentGid at its default, which marks it as top level
        /// in the DTO. A category with a parent sends the parent's Gid as a string.
        /// </summary>
        public static WebCategoryDTO asDTO(this WebCategory wc)
        {
            var dto = new WebCategoryDTO
            {
                Code = wc.code,
                Gid = wc.gid,
                name = wc.name,
            };
            if (wc.parentCategory != null)
            {
                dto.parentGid = wc.parentCategory.gid.ToString();
            }
            dto.seoCategory = wc.seo;
            dto.Url = wc.url;

            return dto;
        }

        /// <summary>
        /// product and webCategory must both be set on the link, because their Gids are read
        /// directly.
        /// </summary>
        public static WebCategoryLinkDTO asDTO(this WebCategoryProductLink wcpl)
        {
            var dto = new WebCategoryLinkDTO()
            {
                gid = wcpl.gid,
                productGid = wcpl.product.Gid,
                webCategoryGid = wcpl.webCategory.gid
            };
            return dto;
        }

        /// <summary>
        /// Details are mapped in TaskDetails order through the non-extension overload below. The
        /// status enum is cast to its underlying int. A missing assigned user, location or vendor
        /// leaves those fields at their DTO defaults.
        /// </summary>
        public static InventoryTaskDTO asDTO(this InventoryTask task)
        {
            var dto = new InventoryTaskDTO();
            if (task.AssignedUser != null)
            {
                dto.assignedUser = task.AssignedUser.id;
            }
            dto.gid = task.Gid;
            dto.status = (int)task.Status;
            dto.title = task.Title;
            if (task.Location != null)
            {
                // Location and vendor Gids are sent as upper-case strings, unlike the other Guid
                // fields in this mapper.
                dto.locationGid = task.Location.Gid.ToString().ToUpper();
            }
            if (task.Vendor != null)
            {
                dto.vendorGid = task.Vendor.Gid.ToString().ToUpper();
                dto.vendorName = task.Vendor.name;
            }
            foreach (var d in task.TaskDetails)
            {
                dto.taskDetails.Add(asDTO(d));
            }
            return dto;
        }

        /// <summary>
        /// This is not an extension method, so it is called as asDTO(d).
        /// </summary>
        public static InventoryTaskDetailDTO asDTO(InventoryTaskDetail det)
        {
            var dto = new InventoryTaskDetailDTO();
            dto.gid = det.Gid;
            // A detail without a product has no style number or product Guid, and one without a
            // location has no location Guid.
            if (det.Product != null)
            {
                dto.styleNumber = det.Product.styleNumber;
                dto.productGuid = det.Product.Gid;
            }
            if (det.ProductLocation != null)
            {
                dto.productLocationGuid = det.ProductLocation.Gid;
            }

            // An uncounted detail is sent as -1, so a real count of 0 stays distinct from "not
            // counted yet".
            dto.qtyFound = (det.QtyCounted == null ? -1 : det.QtyCounted.GetValueOrDefault());
            dto.needsRecount = det.NeedsRecount;
            // countChanged is always the inverse of NeedsRecount.
            dto.countChanged = !det.NeedsRecount;
            // An uncounted detail leaves dateTaken at the DTO default.
            if (det.TimeCounted.HasValue)
            {
                dto.dateTaken = det.TimeCounted.Value;
            }
            return dto;
        }

        /// <summary>
        /// Copies one card processor report row, renaming fields on the way: auth_code becomes
        /// authCode, invoice becomes invoiceNumber, status_code becomes statusCode and time becomes
        /// timeStamp.
        /// </summary>
        public static CCReportDetailDTO asDTO(this PaywareReportDetail det)
        {
            var dto = new CCReportDetailDTO
            {
                accountNumber = det.accountNumber,
                amount = det.amount,
                authCode = det.auth_code,
                cardHolder = det.cardHolder,
                command = det.command,
                invoiceNumber = det.invoice,
                reference = det.reference,
                statusCode = det.status_code,
                timeStamp = det.time,
                troutd = det.troutd,
                statusDescrip = det.statusDescription,
                paymentMedia = det.paymentMedia,
                paymentType = det.paymentType
            };
            return dto;
        }

        /// <summary>
        /// Keeps the input order, so the report rows appear as the caller supplied them.
        /// </summary>
        public static CCReportDetailDTO[] asDTO(this IEnumerable<PaywareReportDetail> det)
        {
            var res = new List<CCReportDetailDTO>();
            foreach (var d in det)
            {
                res.Add(d.asDTO());
            }
            return res.ToArray();
        }

    }
}
