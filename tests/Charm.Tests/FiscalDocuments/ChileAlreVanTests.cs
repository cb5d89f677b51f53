/*
 * Stamps one boleta and one factura through the Chile provider and checks what each leaves on its
 * invoice and fiscal document row. It lays out the provider's folder and writes an authorisation
 * file for document types 39 and 33, both signed with one RSA key, then stores the issuer
 * settings. For each class code it makes sure a class and its numbering exist, makes a paid sale,
 * queues the job with no destination and reads the results back in a new unit of work.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Charm.Tests.GarneTix;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Store;
using Xunit;

namespace Charm.Tests.FiscalDocuments
{
    /// <summary>Chile's AlreVan provider stamps through 009 in its fixed folder C:/charm/alrevan (under Mono, in the current folder).</summary>
    public partial class FiscalDocumentsTests
    {
        [Fact]
        public void ChileAlreVanStampsABoletaAndAFacturaAndKeepsTheirFolioAndPdf()
        {
            var root = Path.GetFullPath("C:/charm/alrevan");
            AlrevanTests.LayOut(root);
            var key = new RSACryptoServiceProvider(512);
            AlrevanTests.WriteCaf(root, key, "39");
            AlrevanTests.WriteCaf(root, key, "33");
            var s = Settings.system;
            s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "ChileAlreVanFiscalDocumentGeneratingService");
            // Fiscal numbering is off, so the folio is expected to follow the class's own invoice
            // numbering, as the FiscalDocumentNumber assertion below checks.
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUseFiscalNumbering, "false");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanRUTEmisor, AlrevanTests.Rut);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanRznSoc, "COMERCIAL DE PRUEBA SPA");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanGiroEmis, "VENTA AL POR MENOR DE VESTUARIO");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanActeco, "477110");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanDirOrigen, "AV. PROVIDENCIA 1234");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanCmnaOrigen, "PROVIDENCIA");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceChileAlreVanCiudadOrigen, "SANTIAGO");
            foreach (var code in new[] { "B", "F" })
            {
                using (var uow = Session.BeginUnitOfWork())
                {
                    // The class and its numbering are created only when missing, because the
                    // fixture's database is shared with the other tests. Numbering starts at 1
                    // with the prefix code + "-", so the first boleta is numbered "B-1".
                    var cls = uow.Query<InvoiceClass>().FirstOrDefault(c => c.Code == code) ?? new InvoiceClass(uow) { Code = code, Name = code };
                    if (!uow.Query<InvoiceNumber>().Any(n => n.InvoiceClass == cls))
                        new InvoiceNumber(uow) { InvoiceClass = cls, UseNumbering = true, Prefix = code + "-", NextNumberToUse = 1, MaxNumber = 99999999 };
                    uow.CommitChanges();
                }
                var sale = PaidSale(code, 10000m, "12.345.678-5");
                // B maps to type 39 and F to 33, the two types whose authorisation files were
                // written above.
                var tipo = code == "B" ? "39" : "33";

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    // The folio is the part of the invoice number after its dash, so invoice "F-3"
                    // must give "DTE-33-3".
                    Assert.Equal("DTE-" + tipo + "-" + invoice.invoiceNumber.Split('-')[1], invoice.FiscalDocumentNumber);
                    Assert.Contains("<TD>" + tipo + "</TD>", invoice.FiscalDocumentBarCodeData);
                    var doc = uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.InvoiceGid == sale);
                    Assert.Equal(invoice.FiscalDocumentNumber, doc.FiscalNumber);
                    // A stored PDF must begin with the four ASCII bytes "%PDF".
                    Assert.Equal("%PDF", Encoding.ASCII.GetString(doc.Pdf, 0, 4));
                }
            }
        }
    }
}
