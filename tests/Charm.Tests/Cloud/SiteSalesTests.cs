/*
 * Runs the site sales download job end to end against a CloudStandIn. Each test seeds the store
 * through SiteStore and writes the site's orders into siteorders.json. It then runs the job
 * resolved from the service locator and waits up to a minute for it. Results are checked in three
 * places: invoices read in a fresh unit of work, the download cursor in the API status record, and
 * the CharmStatus the job writes back into siteorders.json. A last test checks that a job run
 * record keeps its result and end time across a save and reload.
 */
using System;
using System.IO;
using System.Linq;
using Newtonsoft.Json.Linq;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Interfaces.CharmSysCloudExtSiteApi.Dto;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Interface.CharmSysCloudExtSiteApi;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Xunit;
using Charm.Tests.Business;

namespace Charm.Tests.Cloud
{
    /// <summary>The web site's sales pulled into the store, as "charmc cscsite sales" runs the job.</summary>
    [Collection("Business")]
    public class SiteSalesTests
    {
        private readonly BusinessFixture _fixture;

        /// <summary>
        /// xUnit hands in the BusinessFixture shared by the Business collection, so every test here
        /// works in the same database and must make its own data unique.
        /// </summary>
        public SiteSalesTests(BusinessFixture fixture)
        {
            _fixture = fixture;
        }

        /// <summary>
        /// Every unit of work in these tests is opened from the fixture's system session.
        /// </summary>
        private AppSession Session => _fixture.AppState.systemSession;

        [Fact]
        public void ASiteOrderIsDownloadedAsAPostedWebInvoiceAndTheSiteToldItIsFulfilled()
        {
            using (var cloud = new CloudStandIn())
            {
                // Eight upper-case hex characters from a new Guid suffix the product, tender,
                // invoice and customer numbers, keeping this test's rows apart from others in the
                // shared database.
                var tag = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                // Seeding returns the sequence this order must carry to sit just past the recorded
                // download cursor.
                var sequence = SiteStore(cloud, tag);
                var number = "W-" + tag;
                cloud.Write("siteorders.json", new[]
                {
                    new
                    {
                        // List price 100 and sale price 80 on the one ring, plus 10 of shipping,
                        // make the 90 total and the 90 payment.
                        Gid = Guid.NewGuid(), Sequence = sequence, OrderDate = new DateTime(2026, 12, 17, 15, 30, 0, DateTimeKind.Utc),
                        SiteOrderNumber = number, OrderType = 1, ShippingChargeWithTax = 10m, ShippingChargeWithoutTax = 10m, Total = 90m,
                        Details = new[] { new { StyleNumber = "RING-" + tag, Gid = Guid.NewGuid(), Ean = "779" + tag, UnitsSold = 1, UnitListPrice = 100m, UnitSalePrice = 80m } },
                        Payments = new[] { new { Gid = Guid.NewGuid(), SitePaymentNumber = "P1", PaymentTypeCode = "WEB" + tag, PaymentAmount = 90m } },
                        Customer = new { SiteCustomerNumber = "C-" + tag, FullName = "Ana Maria Lopez", EMail = tag + "@example.com" },
                    }
                });

                var download = ServiceLocator.Resolve<CharmSysCloudExtSiteSalesDownloadService>().RunDownloadSalesJob();
                // Wait with a timeout returns false instead of blocking for good, and the
                // assertion turns that into a failure.
                Assert.True(download.Wait(TimeSpan.FromSeconds(60)), "the sales download did not end");

                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = uow.Query<Invoice>().SingleOrDefault(i => i.invoiceNumber == number);
                    // The job's detail messages are joined into the failure text, so a missing or
                    // locked invoice shows the job's reasons.
                    var log = string.Join("\n", download.Result.Details.Select(d => d.Message));
                    // Checked as one assertion so that, when the invoice is absent, the log is
                    // reported instead of a null reference on the next lines.
                    Assert.True(invoice != null && invoice.state == Invoice.InvoiceState.Fulfilled && !invoice.importErrorLock, log);
                    Assert.Equal(Invoice.InvoiceSource.Web, invoice.source);
                    // 80 for the ring plus 10 of shipping.
                    Assert.Equal(90m, invoice.total);
                    var line = invoice.details.Single(d => d.product.styleNumber == "RING-" + tag);
                    // The discount is list minus sale: 100 - 80 = 20.
                    Assert.Equal(20m, line.discountAmount);
                    // From a three-word full name, the last name keeps its last two words.
                    Assert.Equal("Maria Lopez", invoice.customer.lastName);
                    // The cursor now stands at this order's sequence, so the job has moved past
                    // it.
                    Assert.Equal(sequence, CharmSysCloudExtSiteApiStatus.GetRecord(uow).Result.LastSalesDownloadSequence);
                }
                // The file is reread from cloud.StoreFolder after the job, so the CharmStatus seen
                // here is the one the job sent back.
                var order = JArray.Parse(File.ReadAllText(Path.Combine(cloud.StoreFolder, "siteorders.json")))[0];
                Assert.Equal((int)CharmOrderStatus.Fulfilled, (int)order["CharmStatus"]);
            }
        }

        [Fact]
        public void AnOrderWithNoCustomerIsLoggedOnTheJobAndTheCursorMovesPastIt()
        {
            using (var cloud = new CloudStandIn())
            {
                var tag = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                var sequence = SiteStore(cloud, tag);
                // The order carries only a sequence, number, type and total: no customer, details
                // or payments.
                cloud.Write("siteorders.json", new[] { new { Gid = Guid.NewGuid(), Sequence = sequence, SiteOrderNumber = "W-" + tag, OrderType = 1, Total = 10m } });

                var download = ServiceLocator.Resolve<CharmSysCloudExtSiteSalesDownloadService>().RunDownloadSalesJob();
                Assert.True(download.Wait(TimeSpan.FromSeconds(60)), "the sales download did not end");

                // The missing customer ends up as a message in the job's details rather than a
                // failed task.
                Assert.Contains(download.Result.Details, d => d.Message.Contains("Order has no customer"));
                // Even for the refused order, the cursor advances to its sequence.
                using (var uow = Session.BeginUnitOfWork())
                    Assert.Equal(sequence, CharmSysCloudExtSiteApiStatus.GetRecord(uow).Result.LastSalesDownloadSequence);
            }
        }

        /// <summary>The store's products, tender and site settings for one test; gives the next sequence.</summary>
        private int SiteStore(CloudStandIn cloud, string tag)
        {
            using (var uow = Session.BeginUnitOfWork())
            {
                // A sellable location whose id becomes the site's inventory location setting.
                var location = new ProductLocation(uow) { description = "Web " + tag, isSellable = true };
                // Style number and EAN match the detail lines the tests write, so the order's ring
                // resolves to this product.
                new Product(uow) { styleNumber = "RING-" + tag, ean = "779" + tag, title = "Ring", price = 100m, cost = 40m, Taxable = false, productType = ProductType.StandardProduct };
                // Named below as the site's shipping product.
                var shipping = new Product(uow) { styleNumber = "SHIP-" + tag, title = "Shipping", Taxable = false, productType = ProductType.Equipment };
                // Its code equals the PaymentTypeCode of the orders' payments, tying them to a
                // credit-card tender.
                new TenderType(uow) { Code = "WEB" + tag, Title = "Web card " + tag, Active = true, SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.creditCard };
                // Committing first gives the location and shipping product the ids that the
                // settings below store.
                uow.CommitChanges();
                var settings = new SettingsCoordinator(Session).system;
                // The site API is pointed at the CloudStandIn's server, with its key.
                settings.setSetting(SettingKeys.skCharmSysCloudExtSiteApiUrl, cloud.Server.BaseUrl);
                settings.setSetting(SettingKeys.skCharmSysCloudExtSiteApiKey, CloudStandIn.ApiKey);
                settings.setSetting(SettingKeys.skCharmSysCloudExtSiteApiInventoryLocationId, location.id.ToString());
                settings.setSetting(SettingKeys.skCharmSysCloudExtSiteShippingProductId, shipping.id.ToString());
                // One past the last downloaded sequence in the status record, read through the
                // task's Result.
                return CharmSysCloudExtSiteApiStatus.GetRecord(uow).Result.LastSalesDownloadSequence + 1;
            }
        }

        [Fact]
        public void AnOrderWithNoGidIsImportedAndTheSiteToldItIsFulfilled()
        {
            using (var cloud = new CloudStandIn())
            {
                var tag = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                var sequence = SiteStore(cloud, tag);
                cloud.Write("siteorders.json", new[]
                {
                    new
                    {
                        // This order has no Gid, yet it is expected to be imported and marked
                        // fulfilled.
                        Sequence = sequence, OrderDate = new DateTime(2026, 12, 17, 15, 30, 0, DateTimeKind.Utc), SiteOrderNumber = "W-" + tag, OrderType = 1, Total = 100m,
                        Details = new[] { new { StyleNumber = "RING-" + tag, Gid = Guid.NewGuid(), Ean = "779" + tag, UnitsSold = 1, UnitListPrice = 100m, UnitSalePrice = 100m } },
                        Payments = new[] { new { Gid = Guid.NewGuid(), SitePaymentNumber = "P1", PaymentTypeCode = "WEB" + tag, PaymentAmount = 100m } },
                        Customer = new { SiteCustomerNumber = "C-" + tag, FullName = "Ana Lopez" },
                    }
                });

                var download = ServiceLocator.Resolve<CharmSysCloudExtSiteSalesDownloadService>().RunDownloadSalesJob();
                Assert.True(download.Wait(TimeSpan.FromSeconds(60)), "the sales download did not end");

                var order = JArray.Parse(File.ReadAllText(Path.Combine(cloud.StoreFolder, "siteorders.json")))[0];
                // Read as int? so that a missing CharmStatus fails the assertion with the job log
                // instead of throwing on the cast.
                Assert.True((int?)order["CharmStatus"] == (int)CharmOrderStatus.Fulfilled, string.Join("\n", download.Result.Details.Select(d => d.Message)));
            }
        }

        [Fact]
        public void AReturnOfAProductTheOriginalInvoiceLacksIsImportedWithNoLineReference()
        {
            using (var cloud = new CloudStandIn())
            {
                var tag = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpperInvariant();
                var sequence = SiteStore(cloud, tag);
                using (var uow = Session.BeginUnitOfWork())
                {
                    // The sale the return refers to exists but has no detail lines, so the
                    // returned ring has no line to point back to.
                    new Invoice(uow) { invoiceNumber = "W-" + tag, FinalNumberAssigned = true, invoiceType = Invoice.InvoiceType.Sale, state = Invoice.InvoiceState.Fulfilled };
                    uow.CommitChanges();
                }
                cloud.Write("siteorders.json", new[]
                {
                    new
                    {
                        // Order type 2 with AffectedSiteOrderNumber makes this a return against
                        // the invoice above, numbered with NC-.
                        Gid = Guid.NewGuid(), Sequence = sequence, OrderDate = new DateTime(2026, 12, 17, 15, 30, 0, DateTimeKind.Utc), SiteOrderNumber = "NC-" + tag,
                        AffectedSiteOrderNumber = "W-" + tag, OrderType = 2, Total = 100m,
                        Details = new[] { new { StyleNumber = "RING-" + tag, Gid = Guid.NewGuid(), Ean = "779" + tag, UnitsSold = 1, UnitListPrice = 100m, UnitSalePrice = 100m } },
                        Payments = new[] { new { Gid = Guid.NewGuid(), SitePaymentNumber = "P1", PaymentTypeCode = "WEB" + tag, PaymentAmount = 100m } },
                        Customer = new { SiteCustomerNumber = "C-" + tag, FullName = "Ana Lopez" },
                    }
                });

                var download = ServiceLocator.Resolve<CharmSysCloudExtSiteSalesDownloadService>().RunDownloadSalesJob();
                Assert.True(download.Wait(TimeSpan.FromSeconds(60)), "the sales download did not end");

                using (var uow = Session.BeginUnitOfWork())
                {
                    var credit = uow.Query<Invoice>().SingleOrDefault(i => i.invoiceNumber == "NC-" + tag);
                    // Failing here prints the job log.
                    Assert.True(credit != null, string.Join("\n", download.Result.Details.Select(d => d.Message)));
                    // The credit's ring line is imported with no refInvoiceDetail.
                    Assert.Null(credit.details.Single(d => d.product.styleNumber == "RING-" + tag).refInvoiceDetail);
                }
            }
        }

        [Fact]
        public void ASavedJobRunKeepsItsResultAndEndTimeOnceCompleted()
        {
            int jobId;
            using (var uow = Session.BeginUnitOfWork())
            {
                // Committed before Completed, so the run is already stored when its result
                // changes.
                var job = new CharmSysCloudExtSiteApiJobRun(uow) { StartTime = DateTime.Now, JobType = ApiJobRunType.SalesDownload };
                uow.CommitChanges();
                job.Completed();
                uow.CommitChanges();
                // Only the id crosses into the next unit of work.
                jobId = job.id;
            }
            using (var uow = Session.BeginUnitOfWork())
            {
                // Loaded in a new unit of work, so the asserts see what was stored rather than the
                // object in memory.
                var job = uow.GetObjectByKey<CharmSysCloudExtSiteApiJobRun>(jobId);
                Assert.Equal(ApiJobRunResult.Completed, job.Result);
                Assert.NotNull(job.EndTime);
            }
        }
    }
}
