/*
 * Drops the CK_CustomerAddress_Billing_NotNull constraint from the InvoiceBillingAddress table. Up
 * makes only this single call, and no other schema or data change is applied.
 */
using Migrator.Framework;
using System;


namespace Galtefen.JSMS.Business.Database.Changes.InternationalAddresses
{
    [Migration(2012,11,01,12,13,10)]
    public class WeForgotToRemoveAContraint : Migration
    {
        #region Public Instance Methods

        public override void Down()
        {
            throw new NotImplementedException();
        }

        public override void Up()
        {
            Database.RemoveConstraint("InvoiceBillingAddress","CK_CustomerAddress_Billing_NotNull");
        }

        #endregion
    }
}
