/*
 * Polls the database about once a second for replicated entity changes and passes each batch to
 * subscribed observers. StartNotify stores the data layer and starts Run on a background task. Run
 * calls DoChangeCheck in a loop: it compares the status table's lastChange value with the last one
 * seen and, when they differ, reads entity status rows whose sequence is past the last one seen.
 * _lastChange and _lastSequence are updated only by DoChangeCheck. Observers live in one list that
 * Subscribe, SnapshotObservers and the unsubscriber all lock on. StopNotify or Dispose cancels the
 * loop and waits for it to end.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.Xpo;
using NLog;
using Galtefen.Charm.Objects.Specs.System;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Replication.v3;

namespace Galtefen.JSMS.Business.Services.ChangeNotification
{
    public class DatabaseChangeNotificationProvider : IObservable<DatabaseChangeEvent>, IDisposable
    {
        private static NLog.ILogger _logger = NLog.LogManager.GetCurrentClassLogger();
        private List<IObserver<DatabaseChangeEvent>> _observers;
        private CancellationTokenSource _cancellationTokenSource;
        private Task _backgroundTask;

        private IDataLayer _dataLayer;
        private DateTime _lastChange;
        /// <summary>
        /// Null means no check has run yet. The first check sets it to the current highest Seq, so
        /// rows that existed before the first check are never reported.
        /// </summary>
        private long? _lastSequence = null;
        
        public DatabaseChangeNotificationProvider()
        {
            _observers = new List<IObserver<DatabaseChangeEvent>>();
        }

        /// <summary>
        /// If a check throws, the exception goes to every observer's OnError and the loop starts
        /// again at once, because continue skips the one-second delay.
        /// </summary>
        public async Task Run(CancellationToken token = new CancellationToken())
        {
            try
            {
                while (!token.IsCancellationRequested)
                {
                    _logger.Trace("Checking for changes...");
                    List<EntityChangeEvent> changes;
                    try
                    {
                        changes = await DoChangeCheck(token);
                    }
                    catch (Exception ex)
                    {
                        foreach (var observer in SnapshotObservers())
                        {
                            observer.OnError(ex);
                        }

                        continue;
                    }

                    if (changes.Any())
                    {
                        foreach (var change in changes)
                        {
                            _logger.Debug($"Change {change.EntityId} -> {change.EntityId} Deleted {change.Deleted}");
                        }
                        
                        DatabaseChangeEvent evt = new DatabaseChangeEvent()
                        {
                            Changes = changes
                        };

                        // Each OnNext is wrapped in its own try, so one observer that throws is
                        // logged and the others still get the event.
                        foreach (var observer in SnapshotObservers())
                        {
                            try
                            {
                                observer.OnNext(evt);
                            }
                            catch (Exception e)
                            {
                                _logger.Error(e);
                            }
                        }
                    }

                    _logger.Trace("Sleeping");
                    // When the token is cancelled during the delay, it throws
                    // TaskCanceledException, which the outer catch handles, so Run finishes
                    // normally. If cancellation happens inside DoChangeCheck instead, the inner
                    // catch reports it to observers, and the loop condition then ends the loop.
                    await Task.Delay(1000, token);
                }
            }
            catch (TaskCanceledException ex)
            {
                Console.WriteLine("Caught Cancelling Exception");
            }
        }

        /// <summary>
        /// Observers are copied under the lock, so Subscribe or Dispose can change the list while
        /// notifications are going out.
        /// </summary>
        private IObserver<DatabaseChangeEvent>[] SnapshotObservers()
        {
            lock (_observers)
            {
                return _observers.ToArray();
            }
        }

        private async Task<List<EntityChangeEvent>> DoChangeCheck(CancellationToken token = new CancellationToken())
        {
            using (var uow = new UnitOfWork(_dataLayer))
            {
                var change = Convert.ToDateTime(await uow.ExecuteScalarAsync($"SELECT lastChange from RepV3Status", token));
                if (_lastSequence == null)
                {
                    var lowerBound = Convert.ToInt64(await uow.Query<RepV3EntityStatus>().MaxAsync(i => i.Seq, token));
                    _lastSequence = lowerBound;
                    _lastChange = change;
                    _logger.Debug($"Initialized with seq {_lastSequence} and change date {_lastChange}");
                }

                // When lastChange still equals the stored value, no rows are read and an empty
                // list is returned.
                if (_lastChange != change)
                {
                    _logger.Debug("Running because change detected");
                    // Only rows with a sequence above the last one seen are read, lowest first and
                    // at most 1,000 per pass. A full batch keeps _lastChange, so the next pass
                    // reads the remaining rows.
                    var changes = await uow.Query<RepV3EntityStatus>().Where(e => (long)e.Seq > _lastSequence)
                        .OrderBy(e => e.Seq).Take(1000).Select(e => new EntityChangeEvent()
                        {
                            Seq = e.Seq, 
                            Deleted = e.Deleted,
                            EntityType = e.EntityType, 
                            EntityId = e.EntityId
                        }).ToListAsync(token);
                    // Example: with 2,500 new rows, three passes return 1,000, 1,000 and 500 rows.
                    // Only the third pass stores the new lastChange, so the first two leave a
                    // mismatch that forces another read.
                    if (changes.Count < 1000)
                        _lastChange = change;
                    if (changes.Any())
                    {
                        // The batch is sorted by Seq, so this maximum is the sequence of its last
                        // row.
                        _lastSequence = changes.Max(e => e.Seq);
                    }

                    return changes;                
                }
            }

            return new List<EntityChangeEvent>();
        }

        /// <summary>
        /// This must run before any check, because DoChangeCheck opens its unit of work on
        /// _dataLayer. Calling it again while a task exists throws.
        /// </summary>
        public void StartNotify(IDataLayer dataLayer)
        {
            if (_backgroundTask != null)
            {
                throw new InvalidOperationException("Already Running");
            }

            _dataLayer = dataLayer;
            _cancellationTokenSource = new CancellationTokenSource();
            _backgroundTask = Task.Run(() => Run(_cancellationTokenSource.Token), _cancellationTokenSource.Token);
        }

        /// <summary>
        /// Awaiting the task lets the current check or delay finish before the field is cleared, so
        /// StartNotify can be called again afterwards.
        /// </summary>
        public async Task StopNotify()
        {
            if (_backgroundTask == null)
            {
                return;
            }
            _cancellationTokenSource.Cancel();
            await _backgroundTask;
            _backgroundTask = null;
        }

        /// <summary>
        /// Subscribing the same observer twice adds it only once, so disposing either returned
        /// unsubscriber removes that single entry.
        /// </summary>
        public IDisposable Subscribe(IObserver<DatabaseChangeEvent> observer)
        {
            lock (_observers)
            {
                if (!_observers.Contains(observer))
                    _observers.Add(observer);
            }
            return new ChangeNotificationUnSubscriber(_observers, observer);
        }

        public void Dispose()
        {
            if (_backgroundTask != null)
            {
                _cancellationTokenSource.Cancel();
                // Unlike StopNotify, this blocks the calling thread until the loop has ended.
                _backgroundTask.Wait();
                _backgroundTask = null;
            }
        }
    }

    public class DatabaseChangeEvent
    {
        public IEnumerable<EntityChangeEvent> Changes { get; set; }
    }

    public class EntityChangeEvent
    {
        public ReplicatedEntityType EntityType { get; set; }
        public int EntityId { get; set; }
        public long Seq { get; set; }
        public bool Deleted { get; set; }
    }

    public class ChangeNotificationUnSubscriber : IDisposable
    {
        private List<IObserver<DatabaseChangeEvent>> _observers;
        private IObserver<DatabaseChangeEvent> _observer;

        public ChangeNotificationUnSubscriber(List<IObserver<DatabaseChangeEvent>> observers,
            IObserver<DatabaseChangeEvent> observer)
        {
            this._observers = observers;
            this._observer = observer;
        }

        /// <summary>
        /// The lock is the same list instance Subscribe locks on. Disposing a second time has no
        /// effect, because the observer is no longer in the list.
        /// </summary>
        public void Dispose()
        {
            if (_observer != null)
            {
                lock (_observers)
                {
                    _observers.Remove(_observer);
                }
            }
        }
    }
}
