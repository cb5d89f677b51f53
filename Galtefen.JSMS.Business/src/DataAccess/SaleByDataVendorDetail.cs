/*
 * Plain record of a vendor name, a sale date and an amount, held in public fields.
 */
using System;
using Galtefen.JSMS.Business.DataAccess;

namespace Galtefen.JSMS.Business.DataAccess
{
    public class SaleByDataVendorDetail
    {
        public string vendorName;
        public DateTime saleDate;
        public decimal amount;
    }
}
