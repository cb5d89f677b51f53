using Galtefen.JSMS.Application.Controls.BaseForms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Shared
{
    /// <summary>
    /// Warns that invoice numbering sequences are running out: one row per sequence (invoice type,
    /// class, next number, last number, numbers left), from the list the caller puts in
    /// BindingSource.
    /// </summary>
    public partial class InvoiceNumberWarningForm : BaseForm
    {
        public InvoiceNumberWarningForm()
        {
            InitializeComponent();
        }
    }
}
