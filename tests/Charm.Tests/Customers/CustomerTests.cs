/*
 * Exercises customer work through the business model and client views against the shared Business
 * fixture database. It covers validation before save, merging two customers, and saving from a
 * detail view reused across customers. It also covers the quick look's e-mail box, address
 * formatting, and building a customer from a DTO with CustomerManager. Tests that span several
 * units of work carry only ids between them and reload in a fresh unit of work to see what was
 * stored.
 */
using System.Linq;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Services;
using Charm.Tests.Business;
using Xunit;

namespace Charm.Tests.Customers
{
    /// <summary>
    /// The customer jobs of the client's customer screens, through the model they save with: a
    /// customer is saved once it has a last name, and merging moves one customer's numbers and wish
    /// list onto another and deletes it.
    /// </summary>
    [Collection("Business")]
    public class CustomerTests
    {
        private readonly BusinessFixture _fixture;

        /// <summary>
        /// xUnit passes in the shared BusinessFixture; its system session opens each unit of work
        /// below.
        /// </summary>
        public CustomerTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        [Fact]
        public void ACustomerRefusedForAMissingLastNameIsAcceptedOnceItHasOne()
        {
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                var customer = new Customer(uow) { firstName = "Ana" };
                // With only a first name, validate refuses the customer.
                Assert.False(customer.validate());

                customer.lastName = "Lopez";
                Assert.True(customer.validate());
                uow.CommitChanges();
                // An id above zero shows the commit saved it.
                Assert.True(customer.id > 0);
            }
        }

        [Fact]
        public void MergingMovesTheOtherCustomersPhonesAndWishListAndDeletesIt()
        {
            // Ids are all that cross from one unit of work to the next.
            int keepId, mergeId;
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                var keep = new Customer(uow) { firstName = "Luis", lastName = "Gomez" };
                var merge = new Customer(uow) { firstName = "Luis", lastName = "Gomes" };
                merge.createNewPhone("5559876543");
                // A Guid suffix keeps the style number apart from other tests' products.
                var product = new Product(uow) { styleNumber = "RING-" + System.Guid.NewGuid().ToString("N").Substring(0, 8) };
                merge.wishList.Add(new CustomerWishlistItem(uow) { product = product, Qty = 1, Description = "Gold ring" });
                uow.CommitChanges();
                keepId = keep.id;
                mergeId = merge.id;
            }

            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                var keep = uow.Query<Customer>().First(c => c.id == keepId);
                // Both customers are loaded in the same unit of work, and its commit saves the
                // merge.
                keep.Merge(uow.Query<Customer>().First(c => c.id == mergeId));
                uow.CommitChanges();
            }

            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                // The merged customer no longer exists.
                Assert.Null(uow.Query<Customer>().FirstOrDefault(c => c.id == mergeId));
                var keep = uow.Query<Customer>().First(c => c.id == keepId);
                // Assert.Single both checks the count and returns the one phone.
                Assert.Equal("5559876543", Assert.Single(keep.phoneNumbers).number);
                Assert.Equal("Gold ring", Assert.Single(keep.wishList).Description);
            }
        }

        [Fact]
        public void ACustomerWithoutPhoneOrPriceLevelSavedAfterOneWithThemOnTheDetailViewGetsNeither()
        {
            int withId, withoutId;
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                // The price level is created inline and saved with the customer.
                var with = new Customer(uow) { firstName = "Eva", lastName = "Ruiz", PriceLevel = new PriceLevel(uow) { Title = "Wholesale" } };
                with.createNewPhone("5551112222");
                var without = new Customer(uow) { firstName = "Rosa", lastName = "Diaz" };
                uow.CommitChanges();
                withId = with.id;
                withoutId = without.id;
            }

            // the customer list loads one customer after the other into the same detail view, then Save
            using (var view = new Galtefen.JSMS.Application.Customer.DetailView.CustomerDetailView(_fixture.AppState.systemSession))
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                // Loading the second customer after the first must clear the phone and price level
                // the first left in the view.
                view.loadCustomer(uow.GetObjectByKey<Customer>(withId));
                view.loadCustomer(uow.GetObjectByKey<Customer>(withoutId));
                // The save handler is non-public, so it is called by reflection with a null sender
                // and null event args.
                view.GetType().GetMethod("btnSave_ItemClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(view, new object[] { null, null });
            }

            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                var without = uow.Query<Customer>().First(c => c.id == withoutId);
                // Neither the first customer's phone nor its price level was carried onto the
                // second.
                Assert.Empty(without.phoneNumbers);
                Assert.Null(without.PriceLevel);
            }
        }

        [Fact]
        public void TheQuickLookShowsNoEMailOnceTheSelectionIsNoLongerACustomer()
        {
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            using (var view = new Galtefen.JSMS.Application.CustomerQuickLookView())
            {
                // Searches nested controls for the e-mail box; Single fails unless exactly one is
                // found.
                var email = view.Controls.Find("txtEMail", true).Single();
                view.selectionChanged(new Customer(uow) { firstName = "Inés", lastName = "Vega", email = "ines@shop.test" });
                // Selecting a customer with an e-mail fills the box.
                Assert.NotEqual("", email.Text);

                // A null selection must empty it again.
                view.selectionChanged(null);
                Assert.Equal("", email.Text);
            }
        }

        [Fact]
        public void AnAddressWithoutAStateKeepsItsCityApartFromItsZipCode()
        {
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                var address = new CustomerAddress(uow) { city = new City(uow) { name = "Miami" }, zipCode = "33101" };
                // Without a state, city and zip are joined by a single space.
                Assert.Equal("Miami 33101", address.CityStateZip);
            }
        }

        [Fact]
        public void ACustomerUpdatedFromItsDtoTakesTheAddressTypeOfItsAddress()
        {
            int typeId;
            using (var uow = _fixture.AppState.systemSession.BeginUnitOfWork())
            {
                var type = new AddressType(uow) { description = "Billing" };
                uow.CommitChanges();
                typeId = type.id;
            }
            var dto = new CustomerDTO { firstName = "Olga", lastName = "Rey", email = "olga.rey@example.com" };
            // The address names its type only by id, which the update has to resolve to the saved
            // AddressType.
            dto.addresses.Add(new CustomerAddressDTO { addressType = typeId, address1 = "Calle 1", cityName = "Lima", international = true });

            // as CustomerImport does for a customer it does not have yet
            var manager = new CustomerManager(_fixture.AppState.systemSession);
            // createNew gives the manager a new customer for the DTO to fill;
            // commitChangesAndReload saves and reloads it, so the check below reads the stored
            // address.
            manager.createNew();
            manager.updateCustomerByDTO(dto);
            manager.commitChangesAndReload();

            // The ?. turns a missing address type into null, failing the comparison instead of
            // throwing.
            Assert.Equal(typeId, Assert.Single(manager.customer.addresses).addressType?.id);
        }
    }
}
