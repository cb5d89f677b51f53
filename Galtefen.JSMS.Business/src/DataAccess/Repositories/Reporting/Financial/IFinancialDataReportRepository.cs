/*
 * Financial report source that gives payment totals broken down by method between two dates.
 */
using System;
using System.Collections.Generic;

namespace Galtefen.JSMS.Business.DataAccess.Repositories.Reporting.Financial
{
    public interface IFinancialDataReportRepository
    {
        IEnumerable<PaymentBreakdownByMethodModel> GetPaymentBreakdownByMethod(DateTime startDate, DateTime endDate);

    }
}
