using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// A store transfer report (StoreTransferPrint): its data source, filled with one row, and the
    /// check of what the session's user may see on it.
    /// </summary>
    public interface InventoryReport
    {
        XPCollection xpDataSource { get; }

        void SecurityCheck(AppSession appSession);
    }

    /// <summary>
    /// The employee rankings report (EmployeeRankingPrint): its header data source and its
    /// rankings data source.
    /// </summary>
    public interface IEmployeeRankingsReport
    {
        XPCollection xpDataSource { get; }

        XPCollection xpDataSource2 { get; }
    }
}
