using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail
{
    /// <summary>
    /// Why a sale is parked, voided or cancelled: the reason the clerk types is read back from
    /// ParkInvoiceComment once the dialog closes with OK.
    /// </summary>
    public enum ParkReasonType
    {
        Park = 0,
        Void = 1,
        Cancel = 2
    }

    /// <summary>
    /// Asks for the reason of parking, voiding or cancelling a sale (the screens read it from
    /// ParkInvoiceComment after OK).
    /// </summary>
    public partial class ParkInvoiceReasonForm : BaseForm
    {
        public enum EntryType
        {
            ParkReason = ParkReasonType.Park,
            VoidReason = ParkReasonType.Void,
            CancelReason = ParkReasonType.Cancel
        }

        public ParkInvoiceReasonForm(EntryType entryType) : this((int)entryType)
        {
        }

        /// <param name="reasonType">a ParkReasonType value (the wholesale screen passes 1 when voiding)</param>
        public ParkInvoiceReasonForm(int reasonType)
        {
            InitializeComponent();
            Type = (EntryType)reasonType;
            switch (Type)
            {
                case EntryType.VoidReason:
                    Text = "Void Reason";
                    lblPrompt.Text = "Why is this invoice being voided?";
                    break;
                case EntryType.CancelReason:
                    Text = "Cancel Reason";
                    lblPrompt.Text = "Why is this invoice being cancelled?";
                    break;
                default:
                    Text = "Park Invoice";
                    lblPrompt.Text = "Why is this invoice being parked?";
                    break;
            }
        }

        public EntryType Type { get; }

        /// <summary>The reason typed, trimmed; empty when none was given.</summary>
        public string ParkInvoiceComment => (memoReason.Text ?? "").Trim();
    }
}
