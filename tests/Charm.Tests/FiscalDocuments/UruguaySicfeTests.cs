using System;
using System.Linq;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.FiscalDocuments;
using Galtefen.JSMS.Business.Model.Lookups;
using Galtefen.JSMS.Business.Model.Store;
using Xunit;

namespace Charm.Tests.FiscalDocuments
{
    /// <summary>Uruguay's SICFE provider, its test environment's proxy pointed at the stand-in's /sicfe/.</summary>
    public partial class FiscalDocumentsTests
    {
        private void SicfeSettings(string url, string password)
        {
            SapAddress("Galtefen_JSMS_Business_SICFE_dev_ImpSICFEEmisor", url);
            var s = Settings.system;
            s.setSetting(SettingKeys.skSystemFiscalInterfaceSettingsGenerator, "SicfeFiscalDocumentGeneratingService");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeAmbiente, "pruebas");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeUsuario_Pruebas, User);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeContrasena_Pruebas, password);
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeTenant_Pruebas, "tienda");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRUCEmisor, "214844360018");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeRznSoc, "Tienda S.A.");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeEmiSucursal, "1");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCdgDGISucur, "1");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDomFiscal, "Av. 18 de Julio 1234");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeCiudad, "Montevideo");
            s.setSetting(SettingKeys.skSystemFiscalInterfaceUruguaySicfeDepartamento, "Montevideo");
            using (var uow = Session.BeginUnitOfWork())
            {
                var ticket = uow.Query<InvoiceClass>().FirstOrDefault(c => c.Code == "T") ?? new InvoiceClass(uow) { Code = "T", Name = "e-Ticket" };
                if (!uow.Query<InvoiceNumber>().Any(n => n.InvoiceClass == ticket))
                    new InvoiceNumber(uow) { InvoiceClass = ticket, UseNumbering = true, Prefix = "T-", NextNumberToUse = 1, MaxNumber = 99999999 };
                uow.CommitChanges();
            }
        }

        /// <summary>An e-ticket sale (class T) to a customer with a cédula, an e-mail and an international address.</summary>
        private Guid TicketSale(decimal price)
        {
            var sale = PaidSale("T", price, "12345672");
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = Load(uow, sale);
                var customer = invoice.customer;
                customer.customerIdDocumentType = new CustomerIdDocumentType(uow) { Code = "CI" + Guid.NewGuid().ToString("N").Substring(0, 4), Descrip = "Cedula", FiscalCode = "3", IsActive = true };
                new CustomerAddress(uow)
                {
                    customer = customer, IsPrimary = true, internationalAddress = true, address1 = "Bv. Artigas 1500", zipCode = "11300",
                    country = new Country(uow) { name = "Uruguay", FiscalCode = "UY" },
                    cityInternational = new CityInternational(uow) { name = "Montevideo" },
                    province = new Province(uow) { name = "Montevideo" }
                };
                uow.CommitChanges();
            }
            return sale;
        }

        [Fact]
        public void UruguaySicfeSendsTheTicketAndStoresItsSeriesNumberCaeAndQr()
        {
            using (var sicfe = FiscalServices())
            using (WindowsTimeZones())
            {
                SicfeSettings("http://127.0.0.1:" + sicfe.Port + "/sicfe/", Password);
                var sale = TicketSale(100m);

                var result = Generate(sale, Guid.Empty);
                Assert.True(result.DocumentGenerated, result.ErrorMessage ?? "(no message)");
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.Matches(@"^A-\d+$", invoice.FiscalDocumentNumber);
                    Assert.Matches(@"^90\d{9}$", invoice.FiscalDocumentObjectId);
                    Assert.Equal("Serie A del 1 al 999999", invoice.FiscalDocumentBarCodeData);
                    Assert.Contains(",101,A," + invoice.FiscalDocumentNumber.Substring(2) + ",110.00,", invoice.QrCodeData);
                    var doc = uow.Query<CharmInvoiceFiscalDocument>().Single(d => d.InvoiceGid == sale);
                    Assert.True(doc.IsPosted);
                    Assert.Contains("<MntTotal>110.00</MntTotal>", doc.DataReceived);
                }
            }
        }

        [Fact]
        public void UruguaySicfeRefusingTheAccountLeavesTheTicketWithoutANumberAndTheCodeLogged()
        {
            using (var sicfe = FiscalServices())
            using (WindowsTimeZones())
            {
                SicfeSettings("http://127.0.0.1:" + sicfe.Port + "/sicfe/", "otra-clave");
                var sale = TicketSale(40m);

                var result = Generate(sale, Guid.Empty);
                Assert.False(result.DocumentGenerated);
                Assert.Contains("Código: 401", result.ErrorMessage);
                using (var uow = Session.BeginUnitOfWork())
                {
                    var invoice = Load(uow, sale);
                    Assert.Null(invoice.FiscalDocumentNumber);
                    Assert.Contains(invoice.logEntries, l => l.type == InvoiceLog.LogEntryType.letError && l.message.Contains("Usuario, clave o tenant incorrectos"));
                }
            }
        }
    }
}
