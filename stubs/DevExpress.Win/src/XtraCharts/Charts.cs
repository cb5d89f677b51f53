// Stand-in for DevExpress.XtraCharts: only its namespaces are named by the code; no chart type is used.
namespace DevExpress.XtraCharts { internal static class Namespace { } }
namespace DevExpress.XtraCharts.Native { internal static class Namespace { } }
