/*
 * Builds the management page on BaseTabControlView: the parameterless constructor sets the tab's
 * title and icon, and the session constructor chains to it and then fills the page with a docked
 * tax-rates grid.
 */
using System.Windows.Forms;
using Galtefen.JSMS.Application.Main.Management.TaxRates;
using Galtefen.JSMS.Application.Properties;
using Galtefen.JSMS.Application.TabControls;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.ManagementTab
{
    /// <summary>
    /// The management tab of the main window, shown with the system.freatureflags.newmanagementtab setting: the store's
    /// tax rates.
    /// </summary>
    public class ManagementTabView : BaseTabControlView
    {
        private readonly AppSession was;

        public ManagementTabView()
        {
            title = Resources.SystemTabView_SystemTabView__Management;
            tabImage = Resources.System_32;
            InitializeComponent();
        }

        public ManagementTabView(IAppSession was) : this()
        {
            // The cast gives null when the session is not an AppSession, and that null is passed
            // to the grid.
            this.was = was as AppSession;
            Controls.Add(new TaxRatesGridView(this.was) { Dock = DockStyle.Fill });
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "ManagementTabView";
            this.Size = new System.Drawing.Size(800, 600);
            this.ResumeLayout(false);
        }
    }
}
