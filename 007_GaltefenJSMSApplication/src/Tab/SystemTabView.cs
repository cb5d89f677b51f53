using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Tab
{
    /// <summary>
    /// The system tab of the main window. The main window adds it as a page (title, tabImage); the page's screens are not
    /// on it yet.
    /// </summary>
    public class SystemTabView : BaseTabControlView
    {
        private readonly AppSession was;

        public SystemTabView()
        {
            title = Resources.SystemTabView_SystemTabView__Management;
            tabImage = Resources.SystemSettings_32;
            InitializeComponent();
        }

        public SystemTabView(IAppSession was) : this()
        {
            this.was = was as AppSession;
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "SystemTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
