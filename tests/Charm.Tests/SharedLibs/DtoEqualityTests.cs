/*
 * Checks value equality of customer and product filter DTOs. The == and != operators compare
 * members, and lists match when they hold the same items in any order, but only with equal counts.
 * Equal objects also hash alike, as a HashSet needs.
 */
using System;
using System.Collections.Generic;
using Galtefen.Charm.Objects.DTO.Customer;
using Galtefen.Charm.Objects.DTO.Promotions;
using Xunit;

namespace Charm.Tests.SharedLibs
{
    public class DtoEqualityTests
    {
        private static StoreCustomerDto Customer(string lastName, params string[] phoneNumbers)
        {
            var phones = new List<StoreCustomerPhoneNumberDto>();
            foreach (var number in phoneNumbers)
                phones.Add(new StoreCustomerPhoneNumberDto { MasterId = number.Length, Number = number });
            // The Guid and MasterId are fixed, so only the last name and the phones vary between
            // calls.
            return new StoreCustomerDto { MasterId = 7, Gid = new Guid("2b1f0c3e-41a6-4f53-9d7e-0c2f5a8e9b10"), FirstName = "Ana", LastName = lastName, PhoneNumbers = phones };
        }

        private static ProductFilterCriteriaDto VendorCriteria(string vendor)
        {
            var filter = new ProductFilterDefinitionDto { VendorFilter = new StringFilterDefinitionDto { FilterString = vendor } };
            return new ProductFilterCriteriaDto { IncludeFilters = new List<ProductFilterDefinitionDto> { filter } };
        }

        [Fact]
        public void DtosCompareMemberByMemberAndTheirListsItemByItem()
        {
            // The one-by-one validator sends a record when the local and cloud copies differ (!=).
            Assert.True(Customer("Ruiz", "555-1", "555-22") == Customer("Ruiz", "555-22", "555-1"));
            Assert.False(Customer("Ruiz", "555-1") != Customer("Ruiz", "555-1"));
            Assert.Equal(Customer("Ruiz", "555-1").GetHashCode(), Customer("Ruiz", "555-1").GetHashCode());

            Assert.True(Customer("Ruiz", "555-1") != Customer("Diaz", "555-1"));
            Assert.True(Customer("Ruiz", "555-1") != Customer("Ruiz", "555-9"));
            Assert.True(Customer("Ruiz", "555-1") != Customer("Ruiz", "555-1", "555-22"));
            // Comparing with null or with an object of another type gives unequal, not an
            // exception.
            Assert.True(Customer("Ruiz") != null);
            Assert.False(Customer("Ruiz").Equals(new StoreCustomerPhoneNumberDto()));
        }

        [Fact]
        public void ListsHoldingTheSameItemsRepeatedDifferentlyDiffer()
        {
            // Both lists hold three numbers drawn from the same two, but one has 555-1 twice and
            // the other once, so the customers differ.
            Assert.True(Customer("Ruiz", "555-1", "555-1", "555-22") != Customer("Ruiz", "555-1", "555-22", "555-22"));
        }

        [Fact]
        public void EqualFilterCriteriaInSeparateListsHashAlike()
        {
            Assert.True(VendorCriteria("ACME").Equals(VendorCriteria("ACME")));
            // Contains on the HashSet finds a separate but equal criteria only when its hash code
            // matches.
            Assert.Contains(VendorCriteria("ACME"), new HashSet<ProductFilterCriteriaDto> { VendorCriteria("ACME") });
        }
    }
}
