using System;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace Galtefen.JSMS.Application.TabControls.SubControls.Reports
{
    //
    // Summary:
    //     An AsyncDataProvider instance encapsulates an asynchronous
    //     operation that sends a request to a server/database and waits for
    //     its completion. A UI component (like a chart control) interacts
    //     with the AsyncDataProvider to receive notifications about the
    //     beginning and end of the operation, thus allowing the UI component
    //     to appropriately respond to them.
    public class AsyncDataProvider : Component
    {
        private SynchronizationContext _syncContext;

        //
        // Summary:
        //     Occurs before an asynchronous operation is started.
        public event EventHandler DataOperationStarting;
        //
        // Summary:
        //     Occurs when an asynchronous operation is running. A handler
        //     that is associated with this event will perform data retrieval
        //     from an external source.
        public event EventHandler<DataOperationEventArgs> RunDataOperation;
        //
        // Summary:
        //     Occurs after an asynchronous operation is completed.
        public event EventHandler<DataOperationEventArgs> DataOperationEnded;

        public AsyncDataProvider()
        {
            // Captured on the constructing thread, normally the UI thread, so the ended
            // notification can be posted back there later.
            _syncContext = AsyncOperationManager.SynchronizationContext;
        }

        protected virtual void OnDataOperationStarting(EventArgs e)
        {
            if (DataOperationStarting != null)
            {
                DataOperationStarting(this, e);
            }
        }

        protected virtual void OnDataOperationEnded(DataOperationEventArgs e)
        {
            if (DataOperationEnded != null)
            {
                DataOperationEnded(this, e);
            }
        }

        protected virtual void OnRunDataOperation(DataOperationEventArgs e)
        {
            if (RunDataOperation != null)
            {
                RunDataOperation(this, e);
            }
        }

        public void Refresh()
        {
            // Raised on the calling thread before any work starts, so handlers can show a busy
            // state synchronously; the argument passed is null.
            OnDataOperationStarting(null);

            // RunDataOperation handlers run on a thread-pool thread through delegate BeginInvoke;
            // they must not touch controls directly.
            MethodInvoker mi = () =>
            {
            
                DataOperationEventArgs args = new DataOperationEventArgs();
                Exception error = null;
                try
                {
                    OnRunDataOperation(args);
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                // Posts the result back through the captured context so DataOperationEnded
                // handlers run on the UI thread; an exception from a handler is rethrown there.
                _syncContext.Post(delegate (object e)
                {
                    OnDataOperationEnded((DataOperationEventArgs)e);
                    if (error != null)
                    {
                        throw new TargetInvocationException(error);
                    }
                }, args);
            };
            // EndInvoke is never called, so an exception from the background work is not observed
            // here.
            mi.BeginInvoke(null, null);
        }
    }
}
