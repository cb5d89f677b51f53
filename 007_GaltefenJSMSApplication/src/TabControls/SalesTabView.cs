using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls
{
    /// <summary>
    /// The sales tab of the main window. The main window adds it as a page (title, tabImage); the page's screens are not
    /// on it yet.
    /// </summary>
    public class SalesTabView : BaseTabControlView
    {
        private readonly AppSession was;

        public SalesTabView()
        {
            title = Resources.SalesTabView_SalesTabView__Sales;
            tabImage = Resources.Sale_32;
            InitializeComponent();
        }

        public SalesTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "SalesTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
