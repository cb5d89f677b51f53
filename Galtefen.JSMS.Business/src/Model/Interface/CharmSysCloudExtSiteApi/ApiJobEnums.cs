namespace Galtefen.JSMS.Business.Model.Interface.CharmSysCloudExtSiteApi
{
    /// <summary>The level of a message of an e-commerce site job run, lowest first.</summary>
    public enum ApiJobDetailType
    {
        Trace,
        Info,
        Warning,
        Error
    }

    /// <summary>How an e-commerce site job run ended (null while it runs).</summary>
    public enum ApiJobRunResult
    {
        Completed,
        CompletedWithWarnings,
        Errored
    }

    /// <summary>The e-commerce site job a run belongs to.</summary>
    public enum ApiJobRunType
    {
        SalesDownload,
        InventoryMerge
    }
}
