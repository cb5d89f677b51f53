/*
 * Empty, zero-margin report bound to RDPaymentReceipt; the constructor builds its bands and data
 * source through InitializeComponent.
 */
using DevExpress.XtraReports.UI;


namespace Galtefen.JSMS.Business.Reports.DefaultReceipts
{
    public partial class PaymentReceipt : DevExpress.XtraReports.UI.XtraReport
    {
        public PaymentReceipt()
        {
            InitializeComponent();
        }



    }
}
