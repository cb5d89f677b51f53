/*
 * Exposes bindingSource1 as DataSource, so that assigning an object swaps what every label and the
 * read-only amount box on the panel display.
 */
using System;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Payments
{
    public partial class PaymentInfoTopPanel : UserControl
    {
        public PaymentInfoTopPanel()
        {
            InitializeComponent();
        }

        public Object DataSource
        {
            get => bindingSource1.DataSource;
            set => bindingSource1.DataSource = value;
        }
    }
}
