/*
 * Runs one payment terminal on its own background thread, which alternates between processing a
 * single queued payment request and periodic idle checks of the device. BeginProcessing places a
 * PaymentProcessRequestDTO in the single slot under _myLock. ThreadMain polls every 250 ms, runs
 * that request through InvoicePaymentProcessor, marks it Completed and frees the slot. Between
 * requests, DoIdleCheck connects to, checks and closes the terminal every IdleCheckTime seconds
 * and sets Available and Erroring from the outcome. Status text from the terminal manager is
 * copied into the current request's status.
 */
using System;
using System.Threading;
using NLog;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.Server.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;

namespace Galtefen.CYDETIA.Business.CreditCardProcessing.Server
{
    public class TerminalThread
    {
        private ITerminalManager _terminalManager;
        private string _terminalCode;
        private bool _stopRequested;
        private Thread _workerThread;
        private DateTime _lastIdleCheck;
        /// <summary>
        /// Single request slot: non-null means a payment is queued or running. BeginProcessing sets
        /// it and ProcessCurrentRequest clears it, both under _myLock.
        /// </summary>
        private PaymentProcessRequestDTO _request;

        private ICardProcessorManager _processorManager;
        private Logger _logger;
        private AppSession _appSession;

        public string Status { get; private set; }
        public bool Available { get; private set; }
        public bool Erroring { get; private set; }

        /// <summary>
        /// Seconds between idle checks, default 60.
        /// </summary>
        public int IdleCheckTime { get; set; }
        private object _myLock = new object();

        public TerminalThread(AppSession appSession, ITerminalManager terminalManager, ICardProcessorManager processor, string terminalCode)
        {
            _appSession = appSession;
            _terminalManager = terminalManager;
            _terminalCode = terminalCode;
            _processorManager = processor;

            Status = "Not Started";
            Available = false;
            _logger = LogManager.GetLogger($"termmgr.{terminalCode}");
            // MinValue makes the elapsed time enormous, so the first DoIdleCheck after
            // construction runs at once.
            _lastIdleCheck = DateTime.MinValue;
            IdleCheckTime = 60;

            // Subscribed in the constructor rather than in Start, so the handler stays attached
            // across Stop/Start cycles and is never detached here.
            _terminalManager.StatusTextChanged += TerminalManagerStatusTextChanged;
        }

        private void TerminalManagerStatusTextChanged(string status)
        {
            // Status events can arrive when no request is queued; then they are only logged.
            if (_request != null)
            {
                _request.Status.StatusMessage = $"Terminal : {status}";
                Status = _request.Status.StatusMessage;
            }
            _logger.Trace("Terminal Manager Status: {0}", status);
        }

        /// <summary>
        /// Throws if a worker already exists. Available is reset to false, so BeginProcessing
        /// refuses work until an idle check succeeds on the new thread.
        /// </summary>
        public void Start()
        {
            _logger.Info("Starting Up");
            if (_workerThread != null)
            {
                throw new InvalidOperationException("Already Running");
            }
            _stopRequested = false;
            Status = "Not Started";
            Available = false;
            _workerThread = new Thread(ThreadMain)
            {
                Name = $"Terminal Manager Thread for Terminal {_terminalCode}"
            };
            _workerThread.Start();
        }

        public void Stop()
        {
            _logger.Info("Stopping");

            if (_workerThread == null)
            {
                throw new InvalidOperationException("Not Running");
            }

            // Join blocks until ThreadMain finishes its current iteration, which can include a
            // whole payment or idle check plus up to 250 ms of sleep.
            _stopRequested = true;
            _workerThread.Join();
            _workerThread = null;
        }

        private void DoIdleCheck()
        {
            // Example: with IdleCheckTime 60 and the last check 45 s ago, 45 is not greater than
            // 60, so the else branch reports "Next check in 15 seconds".
            if (DateTime.Now.Subtract(_lastIdleCheck).TotalSeconds > IdleCheckTime)
            {
                try
                {
                    lock (_myLock)
                    {
                        Status = "Idle Check";
                    }
                    _logger.Info("Doing Idle Check");
                    _logger.Trace("Connecting");
                    _terminalManager.Connect();
                    _terminalManager.DoIdleCheck();
                    _lastIdleCheck = DateTime.Now;
                    Status = $"Idle Check Ok, Available";
                    _logger.Info("Terminal OK");
                    Available = true;
                    Erroring = false;
                }
                catch (Exception e)
                {
                    Available = false;
                    Erroring = true;
                    Status = $"{e.Message}";
                    // The timestamp is also updated on failure, so a failing terminal is retried
                    // once per IdleCheckTime instead of on every 250 ms loop.
                    _lastIdleCheck = DateTime.Now;
                    _logger.WarnException("Error", e);
                }
                finally
                {
                    // Close runs after every attempt, including when Connect itself threw.
                    _terminalManager.Close();
                }
            }
            else
            {
                Status = $"Idle, (Next check in {(int)(IdleCheckTime - DateTime.Now.Subtract(_lastIdleCheck).TotalSeconds)} seconds)";
            }
        }

        private void ThreadMain()
        {
            while (!_stopRequested)
            {
                // The payment runs while this lock is held, so BeginProcessing blocks until it
                // finishes; the same thread takes the lock again in ProcessCurrentRequest's
                // finally, which C# lock allows.
                lock (_myLock)
                {
                    if (_request != null)
                    {
                        ProcessCurrentRequest();
                        // Forces an idle check in this same iteration, so the terminal is
                        // re-verified right after each payment.
                        _lastIdleCheck = DateTime.MinValue;
                    }
                }
                DoIdleCheck();
                Thread.Sleep(250);
            }
        }

        private void ProcessCurrentRequest()
        {
            try
            {
                _logger.Info("Processing request {0} for {1}", _request.Gid, _request.PaymentGid);

                var ipp = new InvoicePaymentProcessor(_appSession, _terminalManager, _processorManager,_request);
                ipp.ProcessPayment();
                
            }
            catch (ValidationFailedException ex)
            {
                _request.Errored = true;
                _request.ErrorMessage = ex.ToString();
            }
            catch (Exception e)
            {
                _request.Errored = true;
                _request.ErrorMessage = $"Unexpected Error: {e.Message}";
            }
            finally
            {
                // Completed is set whether or not the payment succeeded; callers tell the outcomes
                // apart through Errored and ErrorMessage.
                _request.Status.State = Galtefen.JSMS.Business.Interfaces.Contracts.RequestState.Completed;
                lock (_myLock)
                {
                    _request = null;
                    Available = true;
                }
            }
        }

        public void BeginProcessing(PaymentProcessRequestDTO tppr)
        {
            lock (_myLock)
            {
                // Refused until an idle check has succeeded since Start, and while an earlier
                // request is still in the slot; the caller gets InvalidOperationException and
                // nothing is queued.
                if (Available && _request == null )
                {
                    _logger.Info("Queued Request {0}", tppr.Gid);
                    _request = tppr;
                    
                    Available = false;
                }
                else
                {
                    throw new InvalidOperationException("Terminal Not Available");
                }
            }
        }

        public void CancelProcessingRequest(Guid gid)
        {
            lock (_myLock)
            {
            }
        }

    }

    /// <summary>
    /// Settable status holder implementing ITerminalThreadStatus, with no logic of its own.
    /// </summary>
    public class TerminalThreadStatus : ITerminalThreadStatus
    {
        private bool _idle;
        public bool Idle { get; set; }
        public bool Running { get; set; }
        public DateTime LastIdleTick { get; set; }
        public string Status { get; set; }
    }

}
