/*
 * Gives each server service a dedicated background thread plus a stop signal that both the loop
 * and Stop observe. Start refuses to run twice while a thread is recorded. Stop flags the request
 * and sets the event so that a sleeping loop wakes at once, then joins the thread and clears it.
 * Subclasses add behaviour only through the three virtual hooks, and all three run on the service
 * thread.
 */
using System;
using System.Threading;
using NLog;

namespace Galtefen.JSMS.Business.Server.Common
{
    /// <summary>
    /// A server service running on its own thread: ServiceStarted once, then ServiceDoWork every
    /// DelayTime milliseconds until Stop is called, then ServiceStopped, all on that thread.
    /// </summary>
    public abstract class ServiceBase
    {
        private static Logger _logger = LogManager.GetCurrentClassLogger();

        protected Thread MyThread;
        public string ServiceName { get; protected set; }
        protected ThreadPriority priority = ThreadPriority.Normal;
        protected int DelayTime = 1000;
        protected volatile bool StopRequested;
        private readonly object _myThreadLock = new object();
        /// <summary>
        /// Lets Stop cut the DelayTime wait short instead of waiting out a full delay such as 60
        /// seconds.
        /// </summary>
        private readonly ManualResetEvent _stopEvent = new ManualResetEvent(false);

        public void Start()
        {
            _logger.Info("Service: {0} Starting Up", ServiceName);
            lock (_myThreadLock)
            {
                // Only Stop clears MyThread, so a service whose thread has already ended on its
                // own must still be stopped before it can be started again.
                if (MyThread != null)
                {
                    throw new InvalidOperationException("Already Running");
                }
                StopRequested = false;
                _stopEvent.Reset();
                MyThread = new Thread(ThreadMain) { Name = "Service: " + ServiceName, Priority = priority, IsBackground = true };
                MyThread.Start();
            }
        }

        /// <summary>
        /// Called from another thread: waits for the service thread to run ServiceStopped and end.
        /// </summary>
        public virtual void Stop()
        {
            _logger.Info("Service: {0} Stopping", ServiceName);
            Thread thread;
            lock (_myThreadLock)
            {
                thread = MyThread;
                StopRequested = true;
                _stopEvent.Set();
            }
            // Skips Join when Stop runs on the service thread itself, for example from inside a
            // hook; otherwise that thread would wait on itself forever.
            if (thread != null && thread != Thread.CurrentThread)
            {
                thread.Join();
            }
            lock (_myThreadLock)
            {
                MyThread = null;
            }
        }

        private void ThreadMain()
        {
            try
            {
                ServiceStarted();
                // An exception from ServiceStarted or ServiceDoWork leaves this loop for good, so
                // subclasses that must keep running catch their own errors.
                while (!StopRequested)
                {
                    ServiceDoWork();
                    _stopEvent.WaitOne(DelayTime);
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, "Service: {0} failed", ServiceName);
            }
            finally
            {
                try
                {
                    ServiceStopped();
                }
                catch (Exception ex)
                {
                    _logger.Error(ex, "Service: {0} failed stopping", ServiceName);
                }
            }
        }

        protected virtual void ServiceStarted()
        {
            _logger.Info("Service: {0} Started", ServiceName);
        }

        protected virtual void ServiceDoWork()
        {
        }

        protected virtual void ServiceStopped()
        {
            _logger.Info("Service: {0} Stopped", ServiceName);
        }
    }
}
