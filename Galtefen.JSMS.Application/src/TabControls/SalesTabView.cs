using System.Threading.Tasks;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Lists;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls
{
    /// <summary>
    /// The sales tab of the main window. The main window adds it as a page (title, tabImage); it shows the list of
    /// sales, read again each time the page is shown.
    /// </summary>
    public class SalesTabView : BaseTabControlView
    {
        private readonly AppSession was;
        private InvoiceListView invoiceListView;

        public SalesTabView()
        {
            title = Resources.SalesTabView_SalesTabView__Sales;
            tabImage = Resources.Sale_32;
            InitializeComponent();
        }

        public SalesTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
            invoiceListView.was = this.was;
        }

        public override Task OnTabShowing()
        {
            invoiceListView.refreshData();
            return base.OnTabShowing();
        }

        private void InitializeComponent()
        {
            this.invoiceListView = new InvoiceListView { Name = "invoiceListView", Dock = DockStyle.Fill };
            this.SuspendLayout();
            this.Controls.Add(this.invoiceListView);
            this.Name = "SalesTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
