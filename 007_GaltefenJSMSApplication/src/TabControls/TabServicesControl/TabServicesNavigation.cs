namespace Galtefen.JSMS.Application.TabControls.TabServicesControl {
    using DevExpress.XtraNavBar;
    using Galtefen.JSMS.Application.TabControls.SubControls;
    using Galtefen.JSMS.Business.DAO;
    using Galtefen.JSMS.Business.Helpers.DelegatesAndEvents;
    using Galtefen.JSMS.Business.Modules.CRM;
    using Galtefen.JSMS.Business.Extension;
    using Galtefen.JSMS.Business.Model;
}
