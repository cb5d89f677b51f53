using System;
using System.Linq;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Store;
using Galtefen.JSMS.Business.Services.InterfacesExternal.SAP_Ultra;
using Xunit;

namespace Charm.Tests.FiscalDocuments
{
    /// <summary>
    /// Mexico's day closing (SAP_Ultra's CorteCajaInterface, run by the store closing screen) posts
    /// the day's tenders as an IDoc to SAP's SOAP service, here the stand-in's /sap/cortecaja.
    /// </summary>
    public partial class FiscalDocumentsTests
    {
        /// <summary>The SAP proxies take their address from 017's application settings (the program's .config).</summary>
        private static void SapAddress(string setting, string url)
        {
            var settings = typeof(SettingKeys).Assembly.GetType("Galtefen.JSMS.Business.Properties.Settings");
            var instance = (System.Configuration.ApplicationSettingsBase)settings.GetProperty("Default").GetValue(null);
            instance[setting] = url;
        }

        [Fact]
        public void MexicoDayClosingSendsTheDaysTendersToSapAndStampsTheSaleWithTheIdocNumberOnlyOnceAccepted()
        {
            using (var sap = FiscalServices())
            {
                SapAddress("Galtefen_JSMS_Business_CorteCaja_SI_CAJA_CREACION_OSService",
                    "http://127.0.0.1:" + sap.Port + "/sap/cortecaja?senderService=CHARM_PRO&interface=SI_CAJA_CREACION_OS");
                var s = Settings.system;
                s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, "true");
                try
                {
                    s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente, "SAPUFP");
                    s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPOSpro, "T001");
                    s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraUserpro, User);
                    s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPasspro, "otra-clave");
                    var sale = PaidSale("T", 100m);
                    // The sale is paid in pesos with a tender of SAP's cash group (Z000), on a day of its
                    // own, so that the other tests' sales in the shared database are not in its closing.
                    var day = new DateTime(2019, 3, 4);
                    using (var uow = Session.BeginUnitOfWork())
                    {
                        var invoice = Load(uow, sale);
                        invoice.fulfilledDate = day.AddHours(12);
                        var cash = uow.Query<TenderType>().FirstOrDefault(t => t.Code == "801")
                            ?? new TenderType(uow) { Code = "801", Title = "Efectivo MXN", FiscalCode = "Z000", Active = true };
                        foreach (var p in invoice.payments)
                        {
                            p.postedDate = day.AddHours(12);
                            p.TenderType = cash;
                        }
                        uow.CommitChanges();
                    }
                    var closing = new CorteCajaInterface(Session);

                    var refused = Assert.Throws<Exception>(() => closing.RunInterface(day.ToString()));
                    Assert.StartsWith("ERROR: ", refused.Message);
                    Assert.Empty(sap.SapIdocs);
                    using (var uow = Session.BeginUnitOfWork())
                        Assert.Null(Load(uow, sale).AuthorizationNumber);

                    s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPasspro, Password);
                    Assert.Equal("", closing.RunInterface(day.ToString()));

                    var idoc = sap.SapIdocs.Single();
                    Assert.Equal("T001", idoc.Element("EDI_DC40").Element("SNDPRN").Value);
                    var group = idoc.Elements("E1WPF01").Single();
                    Assert.Equal("Z000", group.Element("VORGANGART").Value);
                    var lines = group.Elements("E1WPF02").Select(l => l.Element("POSNR").Value + " " + l.Element("WRBTR").Value + " " + l.Element("WAERS").Value).ToArray();
                    Assert.Equal(new[] { "801 110.00 MXN", "900 110.00 MXN" }, lines);
                    using (var uow = Session.BeginUnitOfWork())
                        Assert.Equal("0000000000000001", Load(uow, sale).AuthorizationNumber);
                    Assert.Equal("No hay formas de pago por procesar.", closing.RunInterface(day.ToString()));
                }
                finally
                {
                    // The database is shared: the other sale screens' tests run without the mall interface.
                    s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, "false");
                }
            }
        }

        /// <summary>
        /// A layaway fulfilled at noon of the day, paid with a payment the global invoice of an
        /// earlier day already stamped, with Ultra Genesis pointed at the stand-in.
        /// </summary>
        private void LayawayStampedBefore(DateTime day, int genesisPort)
        {
            GenesisTestAddress("http://127.0.0.1:" + genesisPort + "/genesis/");
            UltraGenesisSettings();
            using (var uow = Session.BeginUnitOfWork())
            {
                if (!uow.Query<InvoiceClass>().Any(c => c.Code == "A16"))
                    new InvoiceClass(uow) { Code = "A16", Name = "Apartado", TaxTable = new TaxTable(uow) { Description = "IVA 16", rate = 0.16m, Active = true } };
                uow.CommitChanges();
            }
            var layaway = PaidSale("A16", 100m);
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = Load(uow, layaway);
                invoice.invoiceType = Invoice.InvoiceType.Layaway;
                invoice.fulfilledDate = day.AddHours(12);
                foreach (var p in invoice.payments)
                {
                    p.TenderType.SystemPaymentType = Galtefen.Charm.Objects.Invoices.InvoicePayment.InvoicePaymentMethodType.Cash;
                    p.FiscalIdLayaway = Guid.NewGuid().ToString().ToUpperInvariant();
                    p.FiscalDocumentNumberLayaway = "A-0";
                    p.FiscalIdLayawayGenDate = day.AddDays(-7);
                }
                uow.CommitChanges();
            }
        }

        /// <summary>
        /// The closing screen's global invoice: a layaway fulfilled that day, paid with a payment
        /// the global invoice of its day already stamped, is stamped once on a credit note.
        /// </summary>
        [Fact]
        public void MexicoGlobalInvoiceStampsTheDaysCreditNoteOnlyOnce()
        {
            using (var genesis = FiscalServices())
            {
                // a day of its own, so that the other tests' sales in the shared database are not in its closing
                var day = new DateTime(2019, 3, 5);
                LayawayStampedBefore(day, genesis.Port);
                var global = new FacturaGlobal(Session);

                Assert.Contains("Factura de Notas de Crédito generada correctamente.", global.RunInterface(day.ToString()));
                Assert.Contains("No hay Notas de Crédito por procesar.", global.RunInterface(day.ToString()));
            }
        }

        /// <summary>Run as a job (Quartz's Execute), the global invoice closes yesterday.</summary>
        [Fact]
        public void MexicoGlobalInvoiceJobStampsYesterdaysCreditNote()
        {
            using (var genesis = FiscalServices())
            {
                var yesterday = DateTime.Today.AddDays(-1);
                LayawayStampedBefore(yesterday, genesis.Port);
                var global = new FacturaGlobal(Session);

                global.Execute(null).Wait();

                Assert.Contains("No hay Notas de Crédito por procesar.", global.RunInterface(yesterday.ToString()));
            }
        }

        /// <summary>
        /// A sale of yesterday that SAP takes (an article number, a seller, paid that day in pesos with
        /// a tender of SAP's cash group), with the SAP interface on and pointed at the stand-in.
        /// </summary>
        private Guid YesterdaysSapSale(int sapPort)
        {
            SapAddress("Galtefen_JSMS_Business_Ventas_SI_VENTA_CREACION_OSService",
                "http://127.0.0.1:" + sapPort + "/sap/ventas?senderService=CHARM_PRO&interface=SI_VENTA_CREACION_OS");
            SapAddress("Galtefen_JSMS_Business_CorteCaja_SI_CAJA_CREACION_OSService",
                "http://127.0.0.1:" + sapPort + "/sap/cortecaja?senderService=CHARM_PRO&interface=SI_CAJA_CREACION_OS");
            var s = Settings.system;
            s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, "true");
            s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraAmbiente, "SAPUFP");
            s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPOSpro, "T001");
            s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraUserpro, User);
            s.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraPasspro, Password);
            var sale = PaidSale("T", 100m);
            using (var uow = Session.BeginUnitOfWork())
            {
                var invoice = Load(uow, sale);
                var noon = DateTime.Today.AddDays(-1).AddHours(12);
                invoice.fulfilledDate = noon;
                invoice.soldBy = uow.Query<Galtefen.JSMS.Business.Model.Admin.Security.User>().First(u => u.UserName == "admin");
                foreach (var d in invoice.details)
                    d.product.ExternalItemNumber = "58800";
                var cash = uow.Query<TenderType>().FirstOrDefault(t => t.Code == "801")
                    ?? new TenderType(uow) { Code = "801", Title = "Efectivo MXN", FiscalCode = "Z000", Active = true };
                foreach (var p in invoice.payments)
                {
                    p.postedDate = noon;
                    p.TenderType = cash;
                }
                uow.CommitChanges();
            }
            return sale;
        }

        /// <summary>Run as a job (Quartz's Execute), the sales interface sends yesterday's sale.</summary>
        [Fact]
        public void MexicoSapSalesJobSendsYesterdaysSale()
        {
            using (var sap = FiscalServices())
            {
                try
                {
                    var sale = YesterdaysSapSale(sap.Port);
                    using (var uow = Session.BeginUnitOfWork())
                    {
                        // the database is shared: the other tests' sales of yesterday count as sent
                        foreach (var other in uow.Query<Invoice>().Where(i => i.fulfilledDate >= DateTime.Today.AddDays(-1) && i.fulfilledDate < DateTime.Today && i.gid != sale))
                            other.IsReportedToMall = true;
                        uow.CommitChanges();
                    }

                    new VentasInterface(Session).Execute(null).Wait();

                    using (var uow = Session.BeginUnitOfWork())
                        Assert.True(Load(uow, sale).IsReportedToMall);
                }
                finally
                {
                    Settings.system.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, "false");
                }
            }
        }

        /// <summary>Run as a job (Quartz's Execute), the day closing sends yesterday's tenders.</summary>
        [Fact]
        public void MexicoDayClosingJobSendsYesterdaysTenders()
        {
            using (var sap = FiscalServices())
            {
                try
                {
                    var sale = YesterdaysSapSale(sap.Port);

                    new CorteCajaInterface(Session).Execute(null).Wait();

                    using (var uow = Session.BeginUnitOfWork())
                        Assert.NotNull(Load(uow, sale).AuthorizationNumber);
                }
                finally
                {
                    Settings.system.setSetting(SettingKeys.skSystemMallInterfaceSAPUltraEnabled, "false");
                }
            }
        }
    }
}
