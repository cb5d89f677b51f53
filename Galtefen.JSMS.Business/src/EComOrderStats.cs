using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

public class EComOrderStats : BaseDO
{
    private DateTime _lastUpdateTime;
    public DateTime LastUpdateTime
    {
        get { return _lastUpdateTime; }
        set { SetPropertyValue("LastUpdateTime", ref _lastUpdateTime, value); }
    }
    private DateTime _lastSyncCheckTime;
    public DateTime LastSyncCheckTime
    {
        get { return _lastSyncCheckTime; }
        // Routed through SetPropertyValue so XPO sees the change and persists it, as LastUpdateTime
        // above is too.
        set { SetPropertyValue("LastSyncCheckTime", ref _lastSyncCheckTime, value); }
    }
    public EComOrderStats(Session session) : base(session)
    { }


}
