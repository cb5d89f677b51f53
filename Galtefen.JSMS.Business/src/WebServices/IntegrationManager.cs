/*
 * Serves web-service lookups by creating a fresh manager or data helper over the shared appSession
 * for each call, fetching domain objects, and converting them to DTOs through DTOMapper.asDTO.
 * Lookup lists such as address types, cities, states and phone types are read straight from
 * storage<T>(), and a few of them are sorted by description in memory. Customer search results
 * pass through the MaskInfoHelper created in the constructor before they are returned. Product
 * search runs its own query inside a short-lived unit of work. AuthenticatedService and
 * WebServiceBase are empty classes with only parameterless constructors.
 */
using System.IO;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Data;
using Galtefen.JSMS.Business.Helpers;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Mappers.DTO.v11;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.ReportViews;
using Galtefen.JSMS.Business.Model.listViews;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Data;
using Galtefen.JSMS.Services;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.WebServices
{
    public class IntegrationManager : Manager
    {
        /// <summary>
        /// Created once per manager from the session and its settings, then reused for every
        /// customer returned by searchCustomerByEmailAndName to mask email, phone numbers and
        /// address.
        /// </summary>
        private MaskInfoHelper _maskInfoHelper;
        
        public IntegrationManager(AppSession s) : base(s)
        {
            _maskInfoHelper = new MaskInfoHelper(s, s.settings);
        }
        
        public BookDTO getIxmezoBook()
        {
            var bkMgr = new BookManager(appSession);
            return DTOMapper.asDTO(bkMgr.GetIxmezoBook());
        }
        
        public Stream getProductImage(int productId, int imageType)
        {
            var productData = new ProductData(this.appSession);
            return productData.getProductImage(productId, imageType);
        }
        
        public BookDTO getBookByCode(string code)
        {
            var bkMgr = new BookManager(appSession);
            return DTOMapper.asDTO(bkMgr.GetBookByCode(code));
        }
        
        public List<BookDTO> getBooks()
        {
            var booksMgr = new BookManager(appSession);
            var bookAry = new List<BookDTO>();
            // Fetched once before the loop and passed into every book's mapping call, so the loop
            // reuses a single cache instead of obtaining one per book.
            var productcache = booksMgr.GetProductCache();

            foreach (var book in booksMgr.getAllBooks())
            {
                bookAry.Add(DTOMapper.asDTO(book,productcache));
            }
            return bookAry;
        }
        
        public LookupDTO[] getAllAddressTypes()
        {
            // ToList loads every AddressType row first, so OrderBy sorts in memory by description
            // in ascending order.
            var addrTypes = this.storage<AddressType>().ToList().OrderBy(o => o.description);
            var addrTypeAry = new List<LookupDTO>();

            foreach (var addrType in addrTypes)
            {
                var tmp = new LookupDTO();
                // Each entity's id and description are copied by hand into the lookup's oid and
                // descrip fields rather than going through DTOMapper.
                tmp.oid = addrType.id;
                tmp.descrip = addrType.description;
                addrTypeAry.Add(tmp);
            }
            return addrTypeAry.ToArray();
        }

        public LookupDTO[] getAllPaymentTypes()
        {
            // Builds the lookup the same way as getAllAddressTypes: all rows are loaded, sorted by
            // description in memory, then copied field by field.
            var paymentTypes = this.storage<OtherPaymentType>().ToList().OrderBy(o => o.description);
            var paymentTypeAry = new List<LookupDTO>();

            foreach (var paymentType in paymentTypes)
            {
                var tmp = new LookupDTO();
                tmp.oid = paymentType.id;
                tmp.descrip = paymentType.description;
                paymentTypeAry.Add(tmp);
            }
            return paymentTypeAry.ToArray();
        }

        public ProductLocationDTO[] getAllProductLocations()
        {
            // Sorted by description in memory after loading, but each location is converted by
            // DTOMapper instead of being copied field by field.
            var productLocations = this.storage<ProductLocation>().ToList().OrderBy(o => o.description);
            var prodLocAry = new List<ProductLocationDTO>();
            foreach (var prodLoc in productLocations)
            {
                prodLocAry.Add(DTOMapper.asDTO(prodLoc));
            }
            return prodLocAry.ToArray();
        }

        public ProductDTO getProductByGid(Guid gid)
        {
            var prodMgr = new ProductDetailManager(appSession);
            return DTOMapper.asDTO(prodMgr.getProductByGuid(gid));
        }

        public ProductDTO getProductById(Int32 prodId)
        {
            var prodMgr = new ProductDetailManager(appSession);
            return DTOMapper.asDTO(prodMgr.getProductById(prodId));
        }

        public ProductDTO[] getProductsForInvoice(Guid gid)
        {
            var invMgr = new InvoiceManager(appSession);
            // loadByGid has to run before invMgr.invoice is read, because the loop below iterates
            // invoice.products from the invoice it loaded.
            invMgr.loadByGid(gid);
            var prodAry = new List<ProductDTO>();
            foreach (var prod in invMgr.invoice.products)
            {
                prodAry.Add(DTOMapper.asDTO(prod));
            }
            return prodAry.ToArray();
        }

        public VendorDTO getVendorByGid(Guid gid)
        {
            var vendMgr = new VendorManager(appSession);
            return null;
        }

        public VendorDTO getVendorById(Int32 id)
        {
            var vendMgr = new VendorManager(appSession);
            return null;
        }

        public List<Interfaces.DTO.v11.CustomerSearchResultDTO> searchCustomerByEmailAndName(string searchString)
        {
            var customerSearchRes = new List<Interfaces.DTO.v11.CustomerSearchResultDTO>();
            var searchAct = new SearchData(this.appSession);
            var searchResults = new List<CustomerSearchResult>();
            // Each raw search hit for the string, matched on email or name, is mapped to a DTO
            // first. Masking is applied afterwards to those DTOs.
            foreach (var res in searchAct.findCustomerByEmailOrName(searchString))
            {
                customerSearchRes.Add(DTOMapper.asDTO(res));
            }

            foreach (var customer in customerSearchRes)
            {
                // The masked strings are written back onto the same DTOs that the method returns.
                // An email and three phone slots are handled separately, so each phone field is
                // masked on its own.
                customer.email = _maskInfoHelper.MaskEmail(customer.email);
                customer.phoneNum1 = _maskInfoHelper.MaskPhone( customer.phoneNum1);
                customer.phoneNum2 = _maskInfoHelper.MaskPhone( customer.phoneNum2);
                customer.phoneNum3 = _maskInfoHelper.MaskPhone( customer.phoneNum3);
                customer.address = _maskInfoHelper.MaskAddress(customer.address);

            }
            
            return customerSearchRes;
        }

        public CustomerDTO getCustomerByGid(Guid gid)
        {
            var customerMgr = new CustomerManager(appSession);
            return DTOMapper.asDTO(customerMgr.getCustomerByGid(gid));
        }

        public CustomerDTO getCustomerById(Int32 id)
        {
            var customerMgr = new CustomerManager(appSession);
            return DTOMapper.asDTO(customerMgr.getCustomerById(id));
        }


        public Customer updateCustomer(CustomerDTO customer)
        {
            return null;
        }

        public List<ProductSearchResultDTO> searchProductByStyleNumberAndTitle(string searchString)
        {
            // ToList runs inside the using block, so the rows are materialized before the unit of
            // work is disposed. Enumerating the query after disposal would fail.
            using (var uow = appSession.BeginUnitOfWork())
                return
                    uow.Query<ProductList>()
                        .Where(
                            products => (products.styleNumber.StartsWith(searchString) ||
                                         products.styleNumber.EndsWith(searchString) ||
                                         products.styleNumber.Contains(searchString) ||
                                         products.title.Contains(searchString) ||
                                         products.title.StartsWith(searchString) ||
                                         products.title.EndsWith(searchString)) && products.Active)
                        .Select(products => new ProductSearchResultDTO()
                        {
                            gid = products.gid,
                            productId = products.id,
                            price = products.price,
                            qtyOnHand = products.qtyOnHand,
                            qtyOnHandReserved = products.qtyOnHandReserved,
                            qtyOnOrder = products.qtyOnOrder,
                            qtyOnOrderReserved = products.qtyOnOrderReserved,
                            styleNumber = products.styleNumber,
                            title = products.title,
                            bin = products.bin,
                            priceWithTax = products.PriceWithTax,
                            vendor=products.vendor
                        }).Take(100).ToList();
        }

        public LookupDTO[] getAllCities()
        {
            // storage<City>() is enumerated without sorting, so the output keeps whatever order
            // storage returns.
            var allCities = this.storage<City>();
            var cityArray = new List<LookupDTO>();
            foreach (var city in allCities)
            {
                cityArray.Add(DTOMapper.asDTO(city));
            }
            return cityArray.ToArray();
        }
        
        public LookupDTO[] getAllICities()
        {
            // The same unsorted mapping as getAllCities, written as a single Select over storage.
            return this.storage<CityInternational>().Select(ci => DTOMapper.asDTO(ci)).ToArray();
        }
        
        public LookupDTO[] getAllCountries()
        {
            return this.storage<Country>().Select(ci => DTOMapper.asDTO(ci)).ToArray();
        }

        public LookupDTO[] getAllProvinces()
        {
            return this.storage<Province>().Select(ci => DTOMapper.asDTO(ci)).ToArray();
        }

        public StateLookupDTO[] getAllStates()
        {
            // Despite the variable names, these are State entities mapped to StateLookupDTO
            // values.
            var allCities = this.storage<State>();
            var cityArray = new List<StateLookupDTO>();
            foreach (var city in allCities)
            {
                cityArray.Add(DTOMapper.asDTO(city));
            }
            return cityArray.ToArray();
        }
        


        public LookupDTO[] getAllPhoneTypes()
        {
            // Every stored phone type is mapped in storage order, with no filtering.
            var allPhoneTypes = this.storage<PhoneType>();
            var ary = new List<LookupDTO>();
            foreach (var oneType in allPhoneTypes)
            {
                ary.Add(DTOMapper.asDTO(oneType));
            }
            return ary.ToArray();
        }

        /// <summary>
        /// Returns the products supplied by getAllIxmezoProducts, mapped one by one.
        /// </summary>
        public List<ProductDTO> getAllWebVisibleProducts()
        {
            var prodAry = new List<ProductDTO>();
            // RefData supplies the products, and each one is mapped individually into the returned
            // list.
            var refData = new RefData(this.appSession);
            foreach (var prod in refData.getAllIxmezoProducts())
            {
                prodAry.Add(DTOMapper.asDTO(prod));
            }
            return prodAry;
        }

        public List<CustomerDTO> getAllCustomers()
        {
            var customerAry = new List<CustomerDTO>();
            var refData = new RefData(this.appSession);
            // Every customer from RefData is mapped in the order RefData yields them.
            foreach (var customer in refData.getAllCustomers())
            {
                customerAry.Add(DTOMapper.asDTO(customer));
            }
            return customerAry;
        }

        public ParkedInvoiceDTO[] getParkedInvoices()
        {
            // Three chained Where filters drop report rows whose type is 2, 10 or 8. The remaining
            // rows are ordered by modifiedTime, newest first.
            var parkedinvoices = storage<RptParkedInvoice>().Where(i => i.type != 2).Where(i => i.type != 10).Where(i=>i.type!=8).OrderByDescending(rpt => rpt.modifiedTime);
            var invAry = new List<ParkedInvoiceDTO>();
            foreach (var inv in parkedinvoices)
            {
                // The mapped DTOs keep the newest-first order set by the query above.
                invAry.Add(DTOMapper.asDTO(inv));
            }
            return invAry.ToArray();
        }

        public InvoiceDTO getInvoiceByGid(Guid gid)
        {
            var invoicemgr = new InvoiceManager(appSession);
            // The invoice must be loaded by gid before invoicemgr.invoice is read and mapped.
            invoicemgr.loadByGid(gid);
            return DTOMapper.asDTO(invoicemgr.invoice);
        }
    }

    /// <summary>
    /// Declares no fields or methods, only an empty parameterless constructor.
    /// </summary>
    public class AuthenticatedService
    {
        public AuthenticatedService()
        {
            
        }
    }

    /// <summary>
    /// Like AuthenticatedService, this class contains nothing but an empty parameterless
    /// constructor.
    /// </summary>
    public class WebServiceBase
    {
        public WebServiceBase()
        {
            
        } 
    }
}
