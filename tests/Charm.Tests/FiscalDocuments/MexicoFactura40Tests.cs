/*
 * Checks that the Mexican Factura 4.0 generator publishes a paid sale to an SNS FIFO topic served
 * by a local moto process, and that a publish to a missing topic leaves the invoice without a
 * fiscal number. The test creates the topic with an HTTP subscription pointing at an HttpListener
 * and writes the generator settings. It then generates the same sale twice, first against an ARN
 * with no topic and then against the real one. After that it compares the delivered JSON with the
 * stored invoice. The finally block restores the environment variable and stops the listener and
 * moto whatever the outcome.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using Amazon.SimpleNotificationService;
using Amazon.SimpleNotificationService.Model;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.FiscalDocuments.Model;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Charm.Tests.FiscalDocuments
{
    public partial class FiscalDocumentsTests
    {
        /// <summary>
        /// Factura 4.0 publishes the sale's JSON to an SNS topic (settings: environment, keys, topic ARN).
        /// The SDK's own endpoint variable points SNS at moto's server on 127.0.0.1; the test takes the
        /// topic's delivery to an HTTP subscriber; a topic that doesn't stand refuses the publish first.
        /// </summary>
        [Fact]
        public void MexicoFactura40PublishesTheSaleToTheTopicAndStoresItsNumberAndARefusedPublishLeavesNone()
        {
            var port = FreePort();
            var moto = Cloud.CloudTests.StartMoto(port);
            var endpoint = "http://127.0.0.1:" + port;
            // Kept so the finally block can put back whatever value the process had before.
            var previous = Environment.GetEnvironmentVariable("AWS_ENDPOINT_URL_SNS");
            var subscriber = new HttpListener();
            var subscriberUrl = "http://127.0.0.1:" + FreePort() + "/";
            subscriber.Prefixes.Add(subscriberUrl);
            subscriber.Start();
            try
            {
                // Set inside the try so that a failure anywhere after this still reaches the
                // restore in finally.
                Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_SNS", endpoint);
                string topic;
                using (var sns = new AmazonSimpleNotificationServiceClient("test", "test", new AmazonSimpleNotificationServiceConfig { ServiceURL = endpoint }))
                {
                    // A FIFO topic needs both the ".fifo" name suffix and the FifoTopic attribute.
                    topic = sns.CreateTopic(new CreateTopicRequest("facturas.fifo") { Attributes = { ["FifoTopic"] = "true" } }).TopicArn;
                    sns.Subscribe(topic, "http", subscriberUrl);
                }
                var s = Settings.system;
                s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "UltraFactura40FiscalDocumentGeneratingService");
                s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40Ambiente, "pruebas");
                s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40AccessKeyDev, "test");
                s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40SecretKeyDev, "test");
                // Appending "-otro" gives an ARN that was never created, so the first generation
                // has nowhere to publish.
                s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNDev, topic + "-otro");
                // The 100m amount is what the published Subtotal is later expected to equal.
                var sale = PaidSale("T", 100m, "XAXX010101000");
                CompleteSale(sale, "PG", "");
                using (var uow = Session.BeginUnitOfWork())
                {
                    // the document carries the customer's first phone number
                    var customer = Load(uow, sale).customer;
                    customer.phoneNumbers.Add(new CustomerPhoneNumber(uow) { number = "9981234567" });
                    uow.CommitChanges();
                }

                FiscalJobResults refused, result;
                // answered at once: moto's publish waits for its delivery
                var delivery = subscriber.GetContextAsync().ContinueWith(t =>
                {
                    using (var reader = new StreamReader(t.Result.Request.InputStream))
                    {
                        var body = reader.ReadToEnd();
                        // The body is read in full before the response is closed, since closing
                        // ends the request.
                        t.Result.Response.Close();
                        return body;
                    }
                });
                using (WindowsTimeZones())
                {
                    // a topic that doesn't stand refuses the publish: no number, the error kept on the fiscal document
                    refused = Generate(sale, Guid.Empty);
                    using (var uow = Session.BeginUnitOfWork())
                    {
                        var invoice = Load(uow, sale);
                        Assert.False(invoice.FiscalDocumentGenerated);
                        Assert.Null(invoice.FiscalDocumentNumber);
                        var document = uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.InvoiceGid == sale);
                        Assert.False(document.IsPosted);
                        Assert.Equal("Faulted", document.ErrorMessage);
                    }
                    // The same sale is generated again, now with the existing topic, so its
                    // earlier failure must not block a retry.
                    s.setSetting(SettingKeys.skSystemFiscalInterfaceMexicoUltra40TopicARNDev, topic);
                    result = Generate(sale, Guid.Empty);
                }
                Assert.False(refused.DocumentGenerated);
                Assert.Contains("Ocurrió un error al enviar la factura", refused.ErrorMessage);
                // On failure the generator's own error text becomes the assertion message.
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                // Twenty seconds bounds the wait so a lost delivery fails the test instead of
                // hanging it.
                Assert.True(delivery.Wait(TimeSpan.FromSeconds(20)), "no delivery from the topic");
                // The HTTP delivery is a JSON envelope whose Message field holds the published
                // JSON as a string, so it is parsed twice.
                var sent = JObject.Parse((string)JObject.Parse(delivery.Result)["Message"]);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.True(invoice.FiscalDocumentGenerated);
                    // A successful publish stores the invoice number as the fiscal document
                    // number.
                    Assert.Equal(invoice.invoiceNumber, invoice.FiscalDocumentNumber);
                    Assert.Equal(invoice.invoiceNumber, (string)sent["invoiceNumber"]);
                    Assert.Equal((int)Invoice.InvoiceType.Sale, (int)sent["invoiceTypeId"]);
                    Assert.Equal(100m, (decimal)sent["Subtotal"]);
                }
            }
            finally
            {
                Environment.SetEnvironmentVariable("AWS_ENDPOINT_URL_SNS", previous);
                subscriber.Close();
                // Kill throws InvalidOperationException if moto has already exited, which is
                // ignored here.
                try { moto.Kill(); } catch (InvalidOperationException) { }
                // Waits at most five seconds so cleanup cannot hang on a process that won't exit.
                moto.WaitForExit(5000);
            }
        }
    }
}
