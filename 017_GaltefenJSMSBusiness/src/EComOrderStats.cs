using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

public class EComOrderStats : BaseDO
{
    public DateTime LastUpdateTime { get; set; }
    private DateTime _lastSyncCheckTime;
    public DateTime LastSyncCheckTime
    {
        get { return _lastSyncCheckTime; }
        // Routed through SetPropertyValue so XPO sees the change and persists it; LastUpdateTime
        // above is a plain auto-property and gets no change notification.
        set { SetPropertyValue("LastSyncCheckTime", ref _lastSyncCheckTime, value); }
    }
    public EComOrderStats(Session session) : base(session)
    { }


}
