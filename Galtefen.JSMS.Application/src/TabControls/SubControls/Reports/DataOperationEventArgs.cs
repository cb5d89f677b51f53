/*
 * Carries a data operation's result. The generic Data hides the base property rather than
 * overriding it, so each keeps its own value.
 */
using System;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    public class DataOperationEventArgs: EventArgs
    {
        public virtual object Data { get; set; }
    }

    public class DataOperationEventArgs<TDataType>: DataOperationEventArgs
    {

        public new TDataType Data { get; set; }
    }
}
