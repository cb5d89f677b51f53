namespace Galtefen.JSMS.Application.TabControls.TabServicesControl {
    using DevExpress.XtraNavBar;
    using Galtefen.JSMS.Application.TabControls.SubControls;
    using Galtefen.JSMS.Business.Model;
}
