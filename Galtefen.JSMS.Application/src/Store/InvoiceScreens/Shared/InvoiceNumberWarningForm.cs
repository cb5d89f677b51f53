using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Store.InvoiceNumbering;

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

        /// <summary>
        /// The form's binding source: the availability checker hands its rows as a lazy sequence,
        /// which is read once into a list (Mono's BindingSource asks a sequence to start over, which
        /// a C# iterator refuses).
        /// </summary>
        public class AvailabilityBindingSource : BindingSource
        {
            public new object DataSource
            {
                get => base.DataSource;
                set => base.DataSource = value is IEnumerable<InvoiceNumberAvailablility> rows && !(value is IList<InvoiceNumberAvailablility>) ? rows.ToList() : value;
            }
        }
    }
}
