namespace Galtefen.JSMS.Application.TabControls.TransferControl {
    using DevExpress.XtraNavBar;
    using Galtefen.JSMS.Application.TabControls.SubControls;
}
