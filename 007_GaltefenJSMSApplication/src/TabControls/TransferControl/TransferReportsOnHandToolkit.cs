namespace Galtefen.JSMS.Application.TabControls.TransferControl {
    using Galtefen.JSMS.Business.Helpers.DelegatesAndEvents;
    using DevExpress.XtraCharts;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Business.Helpers;
}
