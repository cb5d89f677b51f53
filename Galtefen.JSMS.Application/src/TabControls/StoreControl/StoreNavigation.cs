namespace Galtefen.JSMS.Application.TabControls.StoreControl {
    using DevExpress.XtraNavBar;
    using Galtefen.JSMS.Application.TabControls.SubControls;
    using Galtefen.JSMS.Business.Model.Store;
}
