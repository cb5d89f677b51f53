using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Tab
{
    /// <summary>
    /// The customers tab of the main window. The main window adds it as a page (title, tabImage); the page's screens are not
    /// on it yet.
    /// </summary>
    public class CustomerTabView : BaseTabControlView
    {
        private readonly AppSession was;

        public CustomerTabView()
        {
            title = Resources.CustomerTabView_CustomerTabView__Customers;
            tabImage = Resources.Customers_32;
            InitializeComponent();
        }

        public CustomerTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "CustomerTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
