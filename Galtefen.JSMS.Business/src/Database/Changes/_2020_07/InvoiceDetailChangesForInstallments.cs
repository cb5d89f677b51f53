/*
 * Links invoice detail lines to invoice payments and adds fee columns and check constraints to
 * payments. Each ALTER runs as its own statement, in an order where every column exists before a
 * constraint or index names it.
 */
namespace Galtefen.JSMS.Business.Database.Changes._2020_07
{
    [Migrator.Framework.Migration(2020, 9, 22, 12, 50, 1)]
    public class InvoiceDetailChangesForInstallments : Migrator.Framework.Migration
    {
        public override void Down()
        {
        }

        public override void Up()
        {
            Database.ExecuteNonQuery("ALTER TABLE InvoiceDetail ADD refFeeInvoicePaymentId INT NULL REFERENCES InvoicePayment(Id);");
            // The default fills only rows inserted later; existing payments get NULL in this
            // nullable column.
            Database.ExecuteNonQuery("ALTER TABLE InvoicePayment ADD hasFee BIT DEFAULT (0)");
            Database.ExecuteNonQuery("ALTER TABLE InvoicePayment ADD feeCoefficient DECIMAL(18,6)");
            Database.ExecuteNonQuery("ALTER TABLE InvoicePayment ADD feeAmount DECIMAL(18,6)");
            Database.ExecuteNonQuery("ALTER TABLE InvoicePayment ADD feeAmountWithTax DECIMAL(18,6)");
            // ISNULL lets null coefficients pass. The ALTER fails if an existing TenderType row
            // already has a negative financeCoefficient.
            Database.ExecuteNonQuery("ALTER TABLE TenderType ADD CONSTRAINT CK_financeFeeGT0 CHECK (ISNULL(financeCoefficient,0) >= 0)");
            Database.ExecuteNonQuery("ALTER TABLE InvoicePayment ADD CONSTRAINT CK_financePctGt0 CHECK(ISNULL(feeCoefficient,0) >= 0)");
            Database.ExecuteNonQuery("ALTER TABLE InvoicePayment ADD NumInstallmentMonths INT");
            // The filter keeps NULLs out of the index, so many lines may have no payment, but no
            // two lines can point at the same payment.
            Database.ExecuteNonQuery("CREATE UNIQUE INDEX IX_UQ_refFeeInvoicePaymentId ON InvoiceDetail(refFeeInvoicePaymentId) WHERE refFeeInvoicePaymentId IS NOT NULL;");
        }
    }
}
