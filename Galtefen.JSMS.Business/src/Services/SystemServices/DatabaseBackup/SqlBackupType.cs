namespace Galtefen.JSMS.Business.Services.SystemServices.DatabaseBackup
{
    /// <summary>The kinds of SQL Server database backup the schedule makes.</summary>
    public enum SqlBackupType
    {
        FullBackup,
        IncrementalBackup,
        TransactionLogBackup
    }
}
