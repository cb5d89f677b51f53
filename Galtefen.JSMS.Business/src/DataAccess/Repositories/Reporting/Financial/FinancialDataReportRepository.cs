/*
 * Fetches payment totals grouped by method from a stored procedure for a date range. It maps each
 * result row onto a non-persistent model with method, card type, currency, amounts and a count.
 */
using DevExpress.Data.Filtering;
using DevExpress.Xpo;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galtefen.JSMS.Business.DataAccess.Repositories.Reporting.Financial
{
    public class FinancialDataReportRepository : Repository, IFinancialDataReportRepository
    {
        public FinancialDataReportRepository(IDataLayer dataLayer) : base(dataLayer) { }
        public IEnumerable<PaymentBreakdownByMethodModel> GetPaymentBreakdownByMethod(DateTime startDate, DateTime endDate)
        {
            // Time parts are dropped with Date before the start and end are passed as the two
            // procedure parameters, and ToList reads all rows before returning.
            return XpoSession.GetObjectsFromSproc<PaymentBreakdownByMethodModel>("spRptFinancial_PaymentBreakdownByMethod",
                 new OperandValue(startDate.Date), new OperandValue(endDate.Date)).ToList();
        }
    }

    [NonPersistent]
    public class PaymentBreakdownByMethodModel
    {
        public int Method { get; set; }
        public String Description { get; set; }
        public int CreditCardType { get; set; }
        public String ForeignCurrencyCode { get; set; }
        public Decimal Amount { get; set; }
        public Decimal ForeignCurrencyAmount { get; set; }
        public int Cnt { get; set; }
    }
}
