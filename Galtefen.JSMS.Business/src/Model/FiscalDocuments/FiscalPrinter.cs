using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Base;
using System;

namespace Galtefen.JSMS.Business.Model.FiscalDocuments
{
    /// <summary>
    /// A fiscal printer on the network (table FiscalPrinter, migration CreateFiscalPrinter): the
    /// Argentine printer service prints to it and closes its day by its Gid.
    /// </summary>
    [Persistent("FiscalPrinter")]
    public class FiscalPrinter : BaseDO
    {
        public FiscalPrinter(Session session) : base(session)
        {
        }

        Guid _gid = Guid.NewGuid();
        [Persistent("gid")]
        public Guid Gid
        {
            get { return _gid; }
            set { SetPropertyValue(nameof(Gid), ref _gid, value); }
        }

        string _name;
        [Persistent("name")]
        [Size(500)]
        public string Name
        {
            get { return _name; }
            set { SetPropertyValue(nameof(Name), ref _name, value); }
        }

        string _ipAddress;
        [Persistent("ipAddress")]
        [Size(500)]
        public string IpAddress
        {
            get { return _ipAddress; }
            set { SetPropertyValue(nameof(IpAddress), ref _ipAddress, value); }
        }

        int? _port;
        [Persistent("port")]
        public int? Port
        {
            get { return _port; }
            set { SetPropertyValue(nameof(Port), ref _port, value); }
        }
    }
}
