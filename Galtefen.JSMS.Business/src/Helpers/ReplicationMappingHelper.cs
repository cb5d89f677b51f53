/*
 * Converts invoice values to the forms used by the replicated transaction model: dates too early
 * for the SQL datetime type become null, and invoice types map to the transaction type of the same
 * name.
 */
using System;
using System.Data.SqlTypes;
using Galtefen.Charm.Objects.Specs.Store.Transactions;
using static Galtefen.JSMS.Business.Model.Invoice;

namespace Galtefen.JSMS.Business.Helpers
{
    public static class ReplicationMappingHelper
    {
        public static DateTime? AsNullIfNeeded(this DateTime val)
        {
            // SqlDateTime.MinValue is the earliest value the SQL Server datetime type holds, so
            // DateTime.MinValue and any other earlier date become null.
            if (val < SqlDateTime.MinValue.Value)
                return null;

            return val;
        }

        public static TransactionType? AsTransactionType(this InvoiceType? val)
        {
            // A missing invoice type stays missing instead of reaching the switch.
            if (!val.HasValue)
                return null;

            return AsTransactionType(val.Value);
        }


        public static TransactionType AsTransactionType(this InvoiceType val)
        {
            switch (val)
            {
                case InvoiceType.Sale:
                    return TransactionType.Sale;
                case InvoiceType.Return:
                    return TransactionType.Return;
                case InvoiceType.Layaway:
                    return TransactionType.Layaway;
                case InvoiceType.SpecialOrder:
                    return TransactionType.SpecialOrder;
                case InvoiceType.PreSelect:
                    return TransactionType.PreSelect;
                case InvoiceType.WebOrder:
                    return TransactionType.WebOrder;
                case InvoiceType.CustomerPayment:
                    return TransactionType.CustomerPayment;
                case InvoiceType.GiftCardPurchase:
                    return TransactionType.GiftCardPurchase;
            }

            // Any InvoiceType value not listed above, including an undefined numeric value, ends
            // here.
            throw new ArgumentOutOfRangeException("val", val, null);
        }
    }
}
