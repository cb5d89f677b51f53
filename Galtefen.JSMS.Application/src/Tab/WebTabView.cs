using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Tab
{
    /// <summary>
    /// The web-site orders tab of the main window, shown when the licence has WebSync. The main window adds it as a page (title, tabImage); the page's screens are not
    /// on it yet.
    /// </summary>
    public class WebTabView : BaseTabControlView
    {
        private readonly AppSession was;

        public WebTabView()
        {
            title = "Web";
            tabImage = Resources.Web_32;
            InitializeComponent();
        }

        public WebTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "WebTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
