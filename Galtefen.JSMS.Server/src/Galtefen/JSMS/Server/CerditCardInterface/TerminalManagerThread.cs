/*
 * Runs one background thread per credit-card terminal, sharing a status object with the code that
 * created it. About once a second the loop takes a queued payment from that object, passes it to
 * the terminal manager, updates the linked invoice where there is one, and hands the request back
 * as complete. When the screen delay has passed or a reinitialize was requested, it runs an idle
 * check against the terminal and reports the result in the status text. Call the constructor, then
 * start once, then stop.
 */
using System;
using DevExpress.Xpo;
using System.Timers;
using System.Threading;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.Services;
using Galtefen.JSMS.Business.Services.Store;
using Galtefen.JSMS.Business.Server;
using Galtefen.JSMS.Business.CreditCardProcessing;
using Galtefen.JSMS.Business.CreditCardProcessing.Impl.CCInterlink;
using Galtefen.JSMS.Business.CreditCardProcessing.Impl.ECSInterlink;
using Galtefen.JSMS.Database;

namespace Galtefen.JSMS.Server.CerditCardInterface{
	public class TerminalManagerThread {

		private static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Status object shared with other threads, which read threadStatus and idle; this class
		/// writes those fields and lastIdleTick.
		/// </summary>
		private CCTerminalStatus _config;
		private Thread _workerThread;
		private ManualResetEvent _stopRunning;
		private ServerService _svc;
		private ICreditCardTerminalManager _termMgr;

		/// <summary>
		/// Set from other threads and read by the loop on its next pass; processIdleTick clears the
		/// reinitialize flag.
		/// </summary>
		private bool _forceInitialize;
		private bool _forceReboot;

		public CCTerminalStatus config {
			get {
				return _config;
			}
		}

		/// <summary>
		/// Resets the shared status so it reads as not started until threadMethod runs.
		/// </summary>
		public TerminalManagerThread (CCTerminalStatus config){
			_svc = ServerService.Instance;
			_config = config;
			_config.isRunning = false;
			_config.idle = false;
			_config.threadStatus = "Not Started";
		}

		public void forceReInitialize () {
			_forceInitialize = true;
		}
		
		
		public void forceReBoot () {
			_forceReboot = true;
		}
		

		/// <summary>
		/// A second call throws, because _workerThread is already set. The stop event is created
		/// before the thread starts so the loop can wait on it.
		/// </summary>
		public void start () {
			_logger.Info ("Started for {0}",_config.terminalConfig.code);
			if (_workerThread != null) {
				throw new UnauthorizedAccessException ();
			}
			_workerThread = new Thread (threadMethod);
			_workerThread.Name = string.Format ("CC Terminal Thread : {0}", _config.terminalConfig.code);
			_stopRunning = new ManualResetEvent(false);
			_workerThread.Start ();
		}

		/// <summary>
		/// Only valid after start, which creates the event. The loop ends at its next wait, so a
		/// payment in progress finishes first.
		/// </summary>
		public void stop () {
			_logger.Info ("Stop Signal Set");
			_stopRunning.Set ();
		}

		public void threadMethod () {
			_logger.Info ("Terminal Thread for Terminal {0} Starting", _config.terminalConfig.code);
			_config.threadStatus = "Initializing";
			_config.isRunning = false;
			bool everythingOk = false;
			// WaitOne(1000) returns false after a one-second timeout and true once stop is set, so
			// the body runs at least once and then polls each second.
			do {
				if (_config.havePaymentInQueue ()) {
					var request = _config.beginProcessPayment ();
					try {
						_logger.Info ("Processing Payment Request");
						_config.threadStatus = "Processing A Payment";
						_config.idle = false;
						request.status = TerminalPaymentProcessRequest.PaymentRequestStatus.Processing;
						_termMgr.processPayment (request);
					}
					catch (Exception) {
						request.disposition = TerminalPaymentProcessRequest.PaymentRequestDisposition.Failed;
					}
				
					var invreq = request as InvoiceTerminalPaymentProcessRequest;
					if (invreq != null) {
						try {
							invreq.invoiceUpdated	= InvoicePaymentManager.terminalTransactionProcessed(invreq);
						}
						catch (Exception e) {
							request.disposition = TerminalPaymentProcessRequest.PaymentRequestDisposition.Failed;
							invreq.failReason = e.Message;
						}
					}
					request.status = TerminalPaymentProcessRequest.PaymentRequestStatus.Complete;
					_config.finishedProcessingPayment(request);
					_logger.Info ("Done Processing Payment Request");
					_config.threadStatus = "Waiting";
					_config.idle = true;
				}
				// For example, with screenDelay at 60 the check runs once more than 60 seconds
				// have passed, or on the first pass after forceReInitialize.
				if (_config.secondsSinceLastTick() > _config.terminalConfig.screenDelay || _forceInitialize) {
					_config.threadStatus = "Checking Terminal";
					try {
						processIdleTick ();
						everythingOk = true;
					}
					catch (Exception e) {
						_logger.WarnException(string.Format("Terminal {0} giving errors", _config.terminalCode), e);
						config.threadStatus = "Terminal Errored";
						everythingOk = false;						
					}
				}
				// everythingOk keeps the last check's result on passes without a check. At 120
				// seconds since the last tick the text reads "will check in 180", replacing the
				// GOOD or ERROR set by processIdleTick.
				if (everythingOk) {
					config.threadStatus = string.Format("Idle - All Good, will check in {0}", 300-_config.secondsSinceLastTick());
					_config.idle = true;
				}
				else {
					config.threadStatus = string.Format("Error connecting to terminal. Will retry in {0}", 300-_config.secondsSinceLastTick());
					_config.idle = false;
				}
			} while (!_stopRunning.WaitOne(1000));
			_logger.Info ("Terminal Thread for Terminal {0} Stopping", _config.terminalConfig.code);
		}

		/// <summary>
		/// An exception from doIdleTick reaches the loop, which marks the terminal as errored. A
		/// false result only sets the status to ERROR. The force flag is cleared first so a failing
		/// check does not repeat on every pass.
		/// </summary>
		private void processIdleTick () {
			if (_forceInitialize) {
				_forceInitialize = false;
			}
			_config.idle = false;
			_config.lastIdleTick = DateTime.Now;
			if(! _termMgr.doIdleTick()) {
				_config.threadStatus = "ERROR";
			}
			else {
				_config.threadStatus = "GOOD";
			}
		}

		private void sendMessage (string s) {
			var svc = _svc;
		}
	}
}
