/*
 * Declares the sales-report queries: payment-method totals, gift card activity and summary over a
 * date range, the full vendor list, and a card-processing summary that also needs the session.
 */
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess.Reports.Sales
{
    public interface ISalesReportDataProvider
    {
        IList<ReportPaymentSummary> getPaymentMethodTotals(DateTime startDate, DateTime endDate);

        IList<GiftCardActivity> getGiftCardActivity(DateTime startDate, DateTime endDate);

        GiftCardSummary getGiftCardSummary(DateTime startDate, DateTime endDate);

        List<ProductVendor> getAllVendors();

        object getCreditCardProcessingSummary(DateTime _fromDate, DateTime _toDate, AppSession _session);
    }
}
