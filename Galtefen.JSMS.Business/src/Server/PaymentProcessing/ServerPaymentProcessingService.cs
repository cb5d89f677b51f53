/*
 * Runs payment processing on the server. At startup it creates one worker thread for each
 * configured card terminal. Each request goes to its terminal's thread, or to the thread pool when
 * it needs no terminal. Every submitted request is held in a dictionary keyed by its Gid, under
 * one shared lock, until the caller collects it. Callers submit with BeginProcessing, poll
 * GetRequestStatus until the state is Completed, then take the request with GetCompletedRequest.
 * ServiceStarted must run first because it loads the configuration and builds the terminal thread
 * map.
 */
using NLog;
using Galtefen.JSMS.Business.CreditCardProcessing.CardProcessorManagers.Contracts;
using Galtefen.JSMS.Business.CreditCardProcessing.PayWare;
using Galtefen.JSMS.Business.CreditCardProcessing.ProcessorManagers.Common;
using Galtefen.JSMS.Business.CreditCardProcessing.Server;
using Galtefen.CYDETIA.Business.CreditCardProcessing.Server;
using Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers;
using Galtefen.JSMS.Business.Interfaces.Contracts;
using Galtefen.JSMS.Business.Interfaces.DTO.v11;
using Galtefen.JSMS.Business.Server.Common;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing;
using System;
using System.Collections.Generic;
using System.Threading;

namespace Galtefen.JSMS.Business.Server.PaymentProcessing {
	public class ServerPaymentProcessingService : HostedServiceBase<IPaymentProcessingService>, IPaymentProcessingService {
		static NLog.Logger _logger = NLog.LogManager.GetLogger("charm.server.paymentprocessor");

		ICardProcessorManager _processorManager;
		/// <summary>
		/// Maps each terminal code in the configuration to the thread that owns that terminal.
		/// </summary>
		Dictionary<string, TerminalThread> _threads;
		List<PaymentProcessRequestDTO> _currentRequests;
		paywareInterfaceConfig _config;
		bool _started;
		object _myLock = new object();
		Dictionary<Guid, PaymentProcessRequestDTO> _requests = new Dictionary<Guid, PaymentProcessRequestDTO>();
		AppSession _appSession;

		public ServerPaymentProcessingService(AppSession sess) {
			this._appSession = sess;
		}
		protected override void ServiceStarted() {
			_logger.Debug("Started");
			base.ServiceStarted();
			// The lock makes the processor, the thread map and _started become visible together to
			// BeginProcessing and the other locked methods.
			lock (_myLock) {
				if (_started) {
					throw new InvalidOperationException("already running");
				}
				_processorManager = ProcessorManager.GetCreditCardProcessor(_appSession);
				_threads = new Dictionary<string, TerminalThread>();
				_logger.Info("Terminal Manager Starting");
				_config = _appSession.settings.system.getSetting<paywareInterfaceConfig>("cci.paywareInterface");
				foreach (var terminalConfig in _config.terminals) {
					_logger.Debug("Creating Thread for Terminal Code {0}", terminalConfig.code);
					var t = new TerminalThread(_appSession, TerminalManager.TerminalManagerForType(terminalConfig), _processorManager, terminalConfig.code);
					// A duplicate terminal code in the configuration makes Add throw, so startup
					// stops before _started is set.
					_threads.Add(terminalConfig.code, t);
					t.Start();
				}
				_started = true;
			}
		}

		
		protected override void ServiceStopped() {
			lock (_myLock) {
				foreach (var t in _threads.Values) {
					t.Stop();
				}
			}
		}

		public IEnumerable<CreditCardTerminalDTO> GetTerminalStatus() {
			// Reads _config and _threads without the lock, and the enumeration runs only when the
			// caller iterates the result.
			foreach (var terminalConfig in _config.terminals) {
				var dto = new CreditCardTerminalDTO() {
					code = terminalConfig.code,
					hostName = terminalConfig.name
				};
				if (_threads.ContainsKey(dto.code)) {
					var t = _threads[dto.code];
					dto.idle = t.Available;
					dto.status = t.Status;
				} else {
					// A configured code with no thread reports as not idle instead of throwing.
					dto.idle = false;
					dto.status = "Not found on server";
				}
				yield return dto;
			}
        }

		public UpdateItemResultsDTO BeginProcessing(PaymentProcessRequestDTO legacyRequest) {
			UpdateItemResultsDTO results = new UpdateItemResultsDTO();
			// Validation failures never reach the caller as exceptions. For example, resubmitting
			// an existing Gid returns UnexpectedError with the message "Request already exists."
			try {
				lock (_myLock) {
					if (_requests.ContainsKey(legacyRequest.Gid)) {
						throw new InvalidOperationException("Request already exists.");
					}
					if (legacyRequest.NeedsTerminal()) {
						if (!_threads.ContainsKey(legacyRequest.TerminalCode)) {
							throw new InvalidOperationException("Unknown Terminal");
						}
						if (!_threads[legacyRequest.TerminalCode].Available) {
							throw new InvalidOperationException("Terminal is busy");
						}
					}
					// The status and error fields are reset before the request is stored and
					// handed off, so pollers never see stale values from the caller's object.
					legacyRequest.Status.State = RequestState.Pending;
					legacyRequest.Status.StatusMessage = "Open";
					legacyRequest.Errored = false;
					legacyRequest.ErrorMessage = "";
					_requests.Add(legacyRequest.Gid, legacyRequest);
					if (!legacyRequest.NeedsTerminal()) {
						ThreadPool.QueueUserWorkItem(ProcessTerminallessRequest, legacyRequest);
					} else {
						_threads[legacyRequest.TerminalCode].BeginProcessing(legacyRequest);
					}
				}
				results.results = UpdateItemResult.noError;
			} catch(Exception e) {
				results.results = UpdateItemResult.UnexpectedError;
				results.errorMessage = e.Message;
			}
			return results;
		}

		public void CancelProcessingRequest(Guid gid) {
			// Always throws, so once a request is submitted it runs to completion.
			throw new NotSupportedException("Cancelling a processing request is not supported.");
		}

		public RequestStatusDTO GetRequestStatus(Guid gid) {
			lock (_myLock) {
				// An unknown or already-collected gid makes the dictionary indexer throw
				// KeyNotFoundException.
				return new RequestStatusDTO() {
					State = _requests[gid].Status.State,
					StatusMessage = _requests[gid].Status.StatusMessage
				};
			}
        }

		public PaymentProcessRequestDTO GetCompletedRequest(Guid gid) {
			lock (_myLock) {
				var returnMe = _requests[gid];
				// Removal means a second call with the same gid throws, and the Gid can afterwards
				// be submitted again.
				_requests.Remove(gid);
				return returnMe;
			}
		}

		#region Thread proc
		/// <summary>
		/// Runs on a thread-pool thread, queued by BeginProcessing.
		/// </summary>
		private void ProcessTerminallessRequest(object requestObject) {
			var req = requestObject as PaymentProcessRequestDTO;
			if (req == null) {
				_logger.Error("ProcessTerminallessRequest got something weird?");
				throw new InvalidOperationException("Unknown object passed to processTerminallessRequest");
			}
			try {
				if (req.NeedsTerminal()) {
					throw new InvalidOperationException("Request requires terminal");
				}
				var p = new InvoicePaymentProcessor(_appSession, null, _processorManager, req);
				p.ProcessPayment();
            } catch (Exception e) {
				// The failure is recorded on the request rather than rethrown, because no caller
				// waits on this pool thread.
				req.Errored = true;
				req.ErrorMessage = e.Message;
            } finally {
				// Both success and failure end as Completed, so pollers must check Errored to tell
				// them apart.
				req.Status.State = RequestState.Completed;
            }
		}
		#endregion
	}
}
