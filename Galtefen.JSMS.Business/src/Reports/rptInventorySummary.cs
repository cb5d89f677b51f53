/*
 * Inventory summary report whose constructor builds its header, detail and footer bands and labels
 * through the designer's InitializeComponent.
 */
using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;
using Galtefen.Charm.Objects;
using Galtefen.Charm.Common;

namespace Galtefen.JSMS.Business.Reports {
    public partial class rptInventorySummary : DevExpress.XtraReports.UI.XtraReport {

        public string sName { get; set; }

        public rptInventorySummary ()
        {
            // Until this runs, the public label fields are null.
            InitializeComponent();
        }
    }
}
