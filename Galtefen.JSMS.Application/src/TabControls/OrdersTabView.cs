using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls
{
    /// <summary>
    /// The customer orders tab of the main window, shown when the licence has CustomerOrders. The main window adds it as a page (title, tabImage); the page's screens are not
    /// on it yet.
    /// </summary>
    public class OrdersTabView : BaseTabControlView
    {
        private readonly AppSession was;

        public OrdersTabView()
        {
            title = "Orders";
            tabImage = Resources.Truck_32;
            InitializeComponent();
        }

        public OrdersTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "OrdersTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
