namespace Galtefen.JSMS.Application.TabControls.TransferControl {
    using DevExpress.XtraCharts;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Business.Helpers;
}
