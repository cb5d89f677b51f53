using Galtefen.Framework.Business.Model;
using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Values are explicit, so the declared order does not set the numbers: Manual is 1 and
    /// Automatic is 2.
    /// </summary>
    public enum InventoryTaskType
    {
        Automatic = 2,
        Manual = 1,
        None = 0,

        // The same types under the names the task and audit code use.
        Daily = Automatic,
        SkuCount = Manual,

        // The names the new-task form of the desktop client offers: the daily scan and the
        // scheduled count of a location or vendor are automatic tasks, an audit count is a SKU count.
        DailyScan = Daily,
        Scheduled = Automatic,
        Audit = SkuCount

    }


    /// <summary>
    /// None is 0, the default for an unset field. The other states number 1 to 4 in declared order.
    /// </summary>
    public enum InventoryTaskStatus
    {
        None = 0,
        NotStarted = 1,
        InProgress = 2,
        Reconciling = 3,
        Completed = 4,

        // The same states under the names the task and audit code use.
        Pending = NotStarted,
        DoneCounting = Reconciling,
        Complete = Completed,
        Committed = Completed,

        // A task the desktop client has just created, before counting begins.
        Created = NotStarted

    }

}
