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
        Adjusted = 30
    }

    /// <summary>
    /// NotSet is 0, the default for an unassigned field.
    /// </summary>
    public enum InventoryValuesUpdateTime
    {
        NotSet,
        WhenCreated,
        WhenStarted,
        WhenCompleted
    }
}
