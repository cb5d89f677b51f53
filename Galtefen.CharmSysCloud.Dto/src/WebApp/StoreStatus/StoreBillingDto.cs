/*
 * Billing details for one store: its code, description and first sales date, the Qb customer and
 * plan fields, and the last invoiced month for Maintenance and for Factura. Each date is null when
 * unset.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.StoreStatus
{
    public class StoreBillingDto : DataObjectDto
    {
        public string Code { get; set; }

        public string Apikey { get; set; }

        public string Descrip { get; set; }

        public DateTime? FirstSalesDate { get; set; }

        public string QbCustomerNumber { get; set; }

        public string QbMaintenancePlan { get; set; }

        public string QbFacturaPlan { get; set; }

        public DateTime? LastMonthInvoiceMaintenance { get; set; }

        public DateTime? LastMonthInvoiceFactura { get; set; }

        public string QBRecurringCustomerNumber { get; set; }
    }
}
