/*
 * Turns the sales in a date range into one report model and binds it to either of two report
 * views. SetUpReportModel asks a single SalesReportDataProvider for vendor sales, gift card sales,
 * manual lines, the invoice range, invoice count and payment totals, and reads store identity from
 * the system settings. It then fills two tables in order: Details, with full amounts per vendor,
 * and DetailsTwo, with a shorter total per vendor. After that it adds one payment row per payment
 * type. Both public methods build the same model and differ only in the view class that receives
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DevExpress.Xpo;
using Ninject;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Properties;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using static Galtefen.JSMS.Business.Constants.SettingKeys;

namespace Galtefen.JSMS.Business.Reports.Custom.ColombiaSyretec.DailySales
{
    /// <summary>
    /// Builds the daily sales model shared by the Syretec and Chile report views. The model holds
    /// vendor lines, vouchers, manual lines, store identity, the invoice range and payment totals.
    /// </summary>
    public class SyretecDailySalesReportController
    {

        [Inject]
        public IAppSession AppSession { get; set; }

        [Inject]
        public ISettingsCoordinator SettingsCoordinator { get; set; }


        /// <summary>
        /// ServiceLocator.Inject fills the [Inject] properties. It has to run here because
        /// SetUpReportModel uses AppSession and SettingsCoordinator without checking them for null.
        /// </summary>
        public SyretecDailySalesReportController()
        {
            ServiceLocator.Inject(this);
        }

        /// <summary>
        /// Fills Details, then the store fields, then DetailsTwo, then Payments. The store fields
        /// must come before DetailsTwo, because those rows copy model.Code and model.Name.
        /// </summary>
        private SyretecDailySalesReportModel SetUpReportModel(DateTime fromDate, DateTime toDate)
        {
            SyretecDailySalesReportModel model = new SyretecDailySalesReportModel();
            decimal tax1Rate;
            decimal tax2Rate;
            var currentCulture = System.Threading.Thread.CurrentThread.CurrentCulture;

            // The provider gets both the session and its data layer, and it serves every query
            // below. The default tax rates are read once and stamped on each row.
            SalesReportDataProvider salesRepoDataProvider = new SalesReportDataProvider(AppSession) { dataLayer = AppSession.dataLayer };
            (tax1Rate, tax2Rate) = salesRepoDataProvider.GetDefaultTaxRates();

            var detailOutput = model.Details;
            var salesDetails = salesRepoDataProvider.getSalesDetails(fromDate, toDate);

            // Sales are grouped by vendor, so one row comes out per vendor. TotalSales adds net,
            // IVA and the secondary tax: a net of 100 with 19 IVA and 8 ADD gives 127. GrossSales
            // uses the absolute list price, so a list price of -10 with qty 2 gives 20.
            var detailsList = from x in salesDetails
                              group x by new { dep = x.product.vendor, name = x.product.vendor != null ? x.product.vendor.name : null } into g
                              select new SyretecDailySalesReportDetailModel()
                              {
                                  // A group with no vendor is labelled with this fixed vendor
                                  // name. All the other rows take the vendor's own name.
                                  Line = (g.Key.dep != null) ? g.Key.name : "BRANDEX",
                                  TotalIVA = g.Sum(i => i.taxAmount),
                                  GrossSales = g.Sum(i => Math.Abs(i.listPrice) * i.qty),
                                  Discounts = g.Sum(i => i.discountAmount * i.qty),
                                  NetSales = g.Sum(i => i.total),
                                  TotalADD = g.Sum(i => i.SecondaryTaxAmount),
                                  PercentADD = tax1Rate,
                                  PcntIVA = tax2Rate,
                                  TotalSales = g.Sum(i => i.total + i.taxAmount + i.SecondaryTaxAmount)
                              };

            detailOutput.AddRange(detailsList);


            #region Bonus


            // Gift card sales feed the voucher row of the first table.
            var salesBonosDetails = salesRepoDataProvider.getGiftCardSalesDetails(fromDate, toDate);

            // The groups are split by widgetType, but only the first group reaches the model.
            // Groups for any other widget types are dropped.
            var bonosList = from x in salesBonosDetails
                            group x by new { widgetType = x.widgetType } into g
                            select new SyretecDailySalesReportDetailModel()
                            {
                                Line = "Bonos", //CategoryName
                                TotalIVA = g.Sum(i => i.taxAmount),
                                GrossSales = g.Sum(i => Math.Abs(i.price) * i.qty),
                                Discounts = g.Sum(i => i.discountAmount * i.qty),
                                NetSales = g.Sum(i => i.total),
                                TotalADD = g.Sum(i => i.SecondaryTaxAmount),
                                PcntIVA = null,
                                PercentADD = tax2Rate,
                                TotalSales = g.Sum(i => i.total + i.taxAmount + i.SecondaryTaxAmount)
                            };

            var bonosDetail = bonosList.FirstOrDefault();

            // The voucher row appears only when there is a group and its TotalSales is not zero.
            // This keeps an empty voucher line out of the report.
            if (bonosDetail != null && bonosDetail.TotalSales != 0)
            {
                model.Details.Add(bonosDetail);
            }

            #endregion

            #region Manual Lines
            var manualDetailOutput = model.Details;
            // Manual lines are grouped by vendor like ordinary sales. Every group gets the same
            // label, so manual lines from two vendors give two rows with one label.
            var manualSalesDetails = salesRepoDataProvider.getManualLines(fromDate, toDate);

            var manualDetailsList = from x in manualSalesDetails
                                    group x by new { dep = x.product.vendor, name = x.product.vendor.name } into g
                                    select new SyretecDailySalesReportDetailModel()
                                    {

                                        // A culture name such as "es-CO" contains "es", so such
                                        // cultures get the Spanish label. Any other culture gets
                                        // the English one.
                                        Line = currentCulture.Name.Contains("es") ? "Líneas Manuales" : "Manual Lines",
                                        TotalIVA = g.Sum(i => i.taxAmount),
                                        GrossSales = g.Sum(i => Math.Abs(i.listPrice) * i.qty),
                                        Discounts = g.Sum(i => i.discountAmount * i.qty),
                                        NetSales = g.Sum(i => i.total),
                                        TotalADD = g.Sum(i => i.SecondaryTaxAmount),
                                        PercentADD = tax1Rate,
                                        PcntIVA = tax2Rate,
                                        TotalSales = g.Sum(i => i.total + i.taxAmount + i.SecondaryTaxAmount)
                                    };

            manualDetailOutput.AddRange(manualDetailsList);


            #endregion

            model.FromDate = fromDate;
            model.ToDate = toDate;

            // The invoice range printed on the report is the first and last invoice number the
            // provider finds between the two dates.
            model.FromInvoiceNum = salesRepoDataProvider.GetFirstInvoiceNumber(fromDate, toDate);
            model.ToInvoiceNum = salesRepoDataProvider.GetLastInvoiceNumber(fromDate, toDate);

            // Store code, store name, company name and tax code come from the system settings
            // under fixed keys.
            model.Code = SettingsCoordinator.system[skSystemPosCode];
            model.Name = SettingsCoordinator.system[skSystemPosName];
            model.CompanyName = SettingsCoordinator.system[skSystemCompanyName];
            model.CompanyTaxCode = SettingsCoordinator.system[skSystemCompanyTaxCode];

            //second detail table
            var detailTwoOutput = model.DetailsTwo;
            // The second table queries the sales details again instead of reusing the earlier
            // result. It groups them by vendor the same way.
            var salesDetailsDetailsTwo = salesRepoDataProvider.getSalesDetails(fromDate, toDate);

            var secondDetailsList = from x in salesDetailsDetailsTwo
                                    group x by new { dep = x.product.vendor, name = x.product.vendor.name } into g
                                    select new SyretecDailySalesReportDetailsTwoModel()
                                    {
                                        // Each vendor row in the second table repeats the store
                                        // code and name. GrandTotal is the sum of the three group
                                        // totals.
                                        Code = model.Code,
                                        Name = model.Name,
                                        TotalSales = g.Sum(i => i.total),
                                        TotalTaxes = g.Sum(i => i.taxAmount),
                                        TotalADD = g.Sum(i => i.SecondaryTaxAmount),
                                        GrandTotal = g.Sum(i => i.total) + g.Sum(i => i.taxAmount) + g.Sum(i => i.SecondaryTaxAmount)
                                    };

            detailTwoOutput.AddRange(secondDetailsList);


            #region BonusDetail2

            var salesBonosDetailsDetailTwo = salesRepoDataProvider.getGiftCardSalesDetails(fromDate, toDate);

            var bonosListDetailTwo = from x in salesBonosDetailsDetailTwo
                                     group x by new { widgetType = x.widgetType } into g
                                     select new SyretecDailySalesReportDetailsTwoModel()
                                     {
                                         // The voucher row in the second table sets only Name and
                                         // GrandTotal. Its code and the other totals keep their
                                         // default values.
                                         Name = "Bonos", //CategoryName
                                         GrandTotal = g.Sum(i => i.total)
                                     };

            var bonosDetailTwo = bonosListDetailTwo.FirstOrDefault();

            // This test reuses the first table's voucher row, so the voucher line appears in both
            // tables or in neither.
            if (bonosDetail != null && bonosDetail.TotalSales != 0)
            {
                model.DetailsTwo.Add(bonosDetailTwo);
            }

            #endregion


            #region Manual Lines Detail2

            var manualDetailTwoOutput = model.DetailsTwo;
            // Manual lines are fetched again and summarised per vendor like the sales above, with
            // the store code and name on each row.
            var manualSalesDetailsDetail2 = salesRepoDataProvider.getManualLines(fromDate, toDate);

            var manualDetailTwoList = from x in manualSalesDetailsDetail2
                                      group x by new { dep = x.product.vendor, name = x.product.vendor.name } into g
                                      select new SyretecDailySalesReportDetailsTwoModel()
                                      {

                                          Code = model.Code,
                                          Name = model.Name,

                                          TotalSales = g.Sum(i => i.total),
                                          TotalTaxes = g.Sum(i => i.taxAmount),
                                          TotalADD = g.Sum(i => i.SecondaryTaxAmount),
                                          GrandTotal = g.Sum(i => i.total) + g.Sum(i => i.taxAmount) + g.Sum(i => i.SecondaryTaxAmount)
                                      };

            manualDetailTwoOutput.AddRange(manualDetailTwoList);


            #endregion

            // The invoice count is stored apart from the detail tables.
            model.TotalInvoices = salesRepoDataProvider.GetTotalInvoices(fromDate, toDate);

            // Only the first element of the payment totals result is used. Every payment row below
            // reads from it.
            var PaymentMethodsList = salesRepoDataProvider.getPaymentMethodTotals(fromDate, toDate)[0];

            // The fixed payment rows come in this order: cheque, cash, credit card, debit card,
            // gift certificate, store credit and external voucher. Each one is added even when its
            // amount is zero, and each row is built with the model it belongs to.
            model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "02", PaymentTypeDescription = Properties.Resources.SyretecFPCheque, Amount = PaymentMethodsList.check });
            model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "01", PaymentTypeDescription = Properties.Resources.SyretecFPEfectivo, Amount = PaymentMethodsList.cash });

            // The credit card row merges two totals: a totalCredit of 50 and a creditExternal of
            // 20 print as 70.
            model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "04", PaymentTypeDescription = Properties.Resources.SyretecFPTarjetaCredito, Amount = (PaymentMethodsList.totalCredit + PaymentMethodsList.creditExternal) });
            model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "03", PaymentTypeDescription = Properties.Resources.SyretecFPTarjetaDebito, Amount = PaymentMethodsList.debit });

            model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "0B", PaymentTypeDescription = Properties.Resources.SyretecFPBono, Amount = PaymentMethodsList.giftCertificate });
            model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "SC", PaymentTypeDescription = Properties.Resources.SyretecFPCreditoTienda, Amount = PaymentMethodsList.storeCredit });
            model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "", PaymentTypeDescription = Properties.Resources.SyretecFPExternalVoucher, Amount = PaymentMethodsList.externalVoucher });

            // Credit notes and unknown payments are listed only when their total is not zero.
            if (PaymentMethodsList.creditNote != 0)
            {
                model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "", PaymentTypeDescription = Properties.Resources.SyretecFPNotaCredito, Amount = PaymentMethodsList.creditNote });
            }

            if (PaymentMethodsList.unknown != 0)
            {
                model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "", PaymentTypeDescription = Properties.Resources.SyretecFPUnknown, Amount = PaymentMethodsList.unknown });
            }

            // A separate unit of work is opened only to read the extra payment types. It is
            // disposed once the loop has finished.
            var other = AppSession.BeginUnitOfWork();

            // The type whose id is 3 is left out. The rest are sorted by description, which sets
            // the order of their rows.
            var payments_types_other = from op in other.Query<OtherPaymentType>()
                                       where op.id != 3
                                       orderby op.description
                                       select op;

            foreach (OtherPaymentType type in payments_types_other)
            {
                decimal total = 0;

                // Totals are looked up by the type's description. A type with no entry still gets
                // a row, with an amount of 0.
                if (PaymentMethodsList.other.ContainsKey(type.description))
                {
                    total = PaymentMethodsList.other[type.description];
                }

                model.Payments.Add(new SyretecDailySalesPaymentMethodsModel(model) { PaymentTypeCode = "", PaymentTypeDescription = type.description, Amount = total });

            }

            other.Dispose();


            return model;
        }

        /// <summary>
        /// Builds the model and binds it to the Syretec view's binding source. The caller receives
        /// the view and is responsible for it.
        /// </summary>
        public SyretecDailySalesReportView GenerateAndioReport(DateTime fromDate, DateTime toDate)
        {
            SyretecDailySalesReportModel model = SetUpReportModel(fromDate, toDate);

            var view = new SyretecDailySalesReportView();
            view.bindingSource1.DataSource = model;

            return view;
        }

        /// <summary>
        /// Uses the same model and the same steps as the Syretec report, but binds them to the
        /// Chile view.
        /// </summary>
        public ChileDailySalesReportView GenerateChileReport(DateTime fromDate, DateTime toDate)
        {
            SyretecDailySalesReportModel model = SetUpReportModel(fromDate, toDate);

            var view = new ChileDailySalesReportView();
            view.bindingSource1.DataSource = model;

            return view;
        }
    }
}
