namespace Galtefen.JSMS.Application.TabControls.StoreControl {
    using DevExpress.XtraCharts;
    using Galtefen.JSMS.Business;
    using Galtefen.JSMS.Business.Helpers;
}
