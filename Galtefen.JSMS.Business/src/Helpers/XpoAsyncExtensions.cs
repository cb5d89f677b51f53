/*
 * Adapts XPO's callback-based asynchronous commit, query enumeration and collection loading to
 * Tasks, each completed from inside the callback that XPO invokes.
 */
using DevExpress.Xpo;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Galtefen.JSMS.Business.Helpers
{
    public static class XpoAsyncExtensions
    {
        public static Task<bool> AsyncCommitChanges(this UnitOfWork uow)
        {
            // The task completes only when XPO calls the callback: on success it yields true,
            // otherwise it faults with the reported exception.
            var tcs = new TaskCompletionSource<bool>();

            AsyncCommitCallback cb = null;
            cb = (exception) =>
            {
                // Clearing cb inside the callback drops the delegate's reference to itself once it
                // has run.
                cb = null;
                if (exception != null)
                {
                    tcs.SetException(exception);
                }
                else
                {
                    tcs.SetResult(true);
                }
            };
            uow.CommitChangesAsync(cb);

            return tcs.Task;
        }

        public static Task<IEnumerable<T>> AsyncEnumerate<T>(this IQueryable<T> q)
        {
            // Same pattern as the commit: the task completes with the enumerated results, or
            // faults with the exception passed to the callback.
            var tcs = new TaskCompletionSource<IEnumerable<T>>();

            XPQueryExtensions.AsyncEnumerateCallback<T> cb = null;
            cb = (result, exception) =>
            {
                cb = null;
                if (exception != null)
                {
                    tcs.SetException(exception);
                }
                else
                {
                    tcs.SetResult(result);
                }
            };
            q.EnumerateAsync(cb);

            return tcs.Task;
        }

        /// <summary>
        /// The returned task starts only when the load callback fires, and it completes with the
        /// collection, or faults with the exception if the load reported an error. When LoadAsync
        /// returns false, the collection is returned already completed.
        /// </summary>
        public static Task<XPCollection<T>> LoadObjectsAsync<T>(this XPCollection<T> collection)
        {
            // Captured by both lambdas; the callback writes it before running the task, so the
            // task body sees the error and rethrows it, faulting the task.
            System.Exception loadError = null;
            var task = new Task<XPCollection<T>>((obj) =>
            {
                if (loadError != null)
                    throw loadError;
                return (XPCollection<T>)obj;
            }, collection);
            DevExpress.Xpo.Helpers.AsyncLoadObjectsCallback onAsyncLoadComplete = (data, ex) =>
            {
                loadError = ex;
                // The task body runs on the thread that invokes this callback.
                task.RunSynchronously();
            };

            if (collection.LoadAsync(onAsyncLoadComplete))
                return task;
            else
                return Task.FromResult(collection);
        }
    }
}
