/*
 * Builds or updates a Customer and its primary address, tax type, ID document type and main phone
 * number from a SiteOrderCustomerDto, all inside the session passed in. The customer is found by
 * number, then by email, and is created if neither matches. Lookups for city, province and ID
 * document type create a new record when nothing matches, while country and tax type are only
 * looked up. Nothing is committed here; the new and changed objects stay in the caller's session
 * until it commits.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Lookups;

namespace Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;

internal class CharmSysCloudExtSiteCustomerMapper
{
    public static async Task<Customer> GetCharmCustomerFromDto(DevExpress.Xpo.Session uow, SiteOrderCustomerDto dto)
    {
        // Fetch the customer
        Customer? customer = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<Customer>(DevExpress.Xpo.XPQueryExtensions.Query<Customer>(uow), c => c.number == dto.SiteCustomerNumber);
        // The email fallback runs only when the number found no customer and the email is not
        // blank.
        if (customer is null && !String.IsNullOrWhiteSpace(dto.EMail))
        {
            customer = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<Customer>(DevExpress.Xpo.XPQueryExtensions.Query<Customer>(uow), c => c.email == dto.EMail);
        }

        if (customer is null)
        {
            customer = new Customer(uow);
        }

        // Both fields are overwritten every time. A customer found by email therefore takes the
        // DTO's number, even when that number is null.
        customer.number = dto.SiteCustomerNumber;
        customer.email = dto.EMail;
        // The address is created only when it is missing. Later calls reuse it and overwrite its
        // fields.
        if (customer.primaryAddress is null)
        {
            customer.primaryAddress = new CustomerAddress(uow)
            {
                customer = customer
            };
        }

        customer.primaryAddress.address1 = dto.Address1;
        customer.primaryAddress.address2 = dto.Address2;
        customer.primaryAddress.address3 = dto.Address3;
        customer.primaryAddress.internationalAddress = true;
        // Country is matched on FiscalCode. An unknown code leaves the country null, and a blank
        // code clears it.
        if (!String.IsNullOrWhiteSpace(dto.CountryCode))
        {
            Country? country = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<Country>(DevExpress.Xpo.XPQueryExtensions.Query<Country>(uow), c => c.FiscalCode == dto.CountryCode);
            customer.primaryAddress.country = country;
        }
        else
        {
            customer.primaryAddress.country = null;
        }

        if (!String.IsNullOrWhiteSpace(dto.City))
        {
            // Matching uses the trimmed name. An unmatched name creates a new CityInternational
            // with only that name; the province below follows the same rule.
            CityInternational? cityInternational = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<CityInternational>(DevExpress.Xpo.XPQueryExtensions.Query<CityInternational>(uow), c => c.name == dto.City.Trim());
            if (cityInternational is null)
            {
                cityInternational = new CityInternational(uow)
                {
                    name = dto.City.Trim()
                };
            }

            customer.primaryAddress.cityInternational = cityInternational;
        }
        else
        {
            customer.primaryAddress.cityInternational = null; 
        }

        if (!String.IsNullOrWhiteSpace(dto.State))
        {
            Province? province = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<Province>(DevExpress.Xpo.XPQueryExtensions.Query<Province>(uow), c => c.name == dto.State.Trim());
            if (province is null)
            {
                province = new Province(uow)
                {
                    name = dto.State.Trim()
                };
            }

            customer.primaryAddress.province = province;
        }
        else
        {
            customer.primaryAddress.province = null;
        }

        customer.primaryAddress.zipCode = dto.PostalCode;
        // Only the first tax type code is looked up. When it has no match, the customer's existing
        // tax type stays unchanged.
        if (dto.TaxTypes != null && dto.TaxTypes.Any())
        {
            CustomerTaxType? customerTaxType = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<CustomerTaxType>(DevExpress.Xpo.XPQueryExtensions.Query<CustomerTaxType>(uow), c => c.FiscalCode == dto.TaxTypes.FirstOrDefault());
            if (customerTaxType is not null)
            {
                customer.CustomerTaxType = customerTaxType;
            }
        }

        // First and last names are used only when both are non-blank. Otherwise FullName is split
        // on single spaces: "Ana Maria Lopez" gives "Ana" and "Maria Lopez", and "Ana" alone gives
        // last name "-".
        if (!String.IsNullOrWhiteSpace(dto.FirstName) && !String.IsNullOrWhiteSpace(dto.LastName))
        {
            customer.firstName = dto.FirstName;
            customer.lastName = dto.LastName;
        }
        else if (dto.FullName != null)
        {
            string[] split = dto.FullName.Split(' ');
            if (split.Length > 0)
            {
                customer.firstName = split[0];
                customer.lastName = String.Join(" ", split.Skip(1).ToArray());
                if (String.IsNullOrWhiteSpace(customer.lastName))
                {
                    customer.lastName = "-";
                }
            }
        }

        // Always overwritten, so a null IdNumber clears ClientId.
        customer.ClientId = dto.IdNumber;
        if (!String.IsNullOrWhiteSpace(dto.IdTypeCode))
        {
            // Matched by Code. A new document type uses the code as its description as well.
            CustomerIdDocumentType? customerIdDocumentType = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<CustomerIdDocumentType>(DevExpress.Xpo.XPQueryExtensions.Query<CustomerIdDocumentType>(uow), c => c.Code == dto.IdTypeCode);
            if (customerIdDocumentType is null)
            {
                customerIdDocumentType = new CustomerIdDocumentType(uow)
                {
                    Code = dto.IdTypeCode,
                    Descrip = dto.IdTypeCode
                };
            }

            customer.customerIdDocumentType = customerIdDocumentType;
        }
        else
        {
            customer.customerIdDocumentType = null;
        }

        // The phone is only set when the DTO has a number. The phone of type "Main" is reused if
        // the customer already has one, otherwise a new one is attached. Other phone numbers are
        // left as they are.
        if (!String.IsNullOrWhiteSpace(dto.PhoneNumber))
        {
            PhoneType? customerPhoneType = await DevExpress.Xpo.XPQueryExtensions.FirstOrDefaultAsync<PhoneType>(DevExpress.Xpo.XPQueryExtensions.Query<PhoneType>(uow), pt => pt.description == "Main");
            CustomerPhoneNumber? customerPhoneNumber = customer.phoneNumbers.FirstOrDefault(p => p.phoneType.id == customerPhoneType.id);
            if (customerPhoneNumber is null)
            {
                customerPhoneNumber = new CustomerPhoneNumber(uow)
                {
                    customer = customer,
                    phoneType = customerPhoneType
                };
            }

            customerPhoneNumber.number = dto.PhoneNumber;
        }

        return customer;
    }

}
