namespace Galtefen.JSMS.Business.Model
{
    /// <summary>
    /// Explicit gapped values: storing them keeps meaning if members are reordered.
    /// </summary>
    public enum InventoryAuditStatus
    {
        Created = 1,
        InProgress = 10,
        Breached = 15,
        Completed = 20,
        Adjusted = 30,

        // The same states under the names the audit code uses.
        Setup = Created,
        ResultsReady = Completed,
        Reported = Adjusted
    }

    /// <summary>
    /// NotSet is 0, the default for an unassigned field.
    /// </summary>
    public enum InventoryValuesUpdateTime
    {
        NotSet,
        WhenCreated,
        WhenStarted,
        WhenCompleted,

        // The same times under the names the task code uses.
        None = NotSet,
        BeforeProcesing = WhenCreated,
        Processing = WhenStarted,
        AfterProcessing = WhenCompleted
    }
}
