/*
 * One timestamped log message on a receive order, with its own Gid.
 */
using System;

namespace Galtefen.CharmSysCloud.Dto.WebApp.ReceiveOrder
{
    public class ReceiveOrderLogEditDto : DataObjectDto
    {
        public DateTime TimeStamp { get; set; }

        public string Message { get; set; }

        public Guid Gid { get; set; }
    }
}
