/*
 * Tracks one payment terminal's worker state and a one-slot payment queue shared between threads.
 * A caller places a request with queuePayment, the worker checks havePaymentInQueue, takes it with
 * beginProcessPayment and frees the slot with finishedProcessingPayment, after which the next
 * request can be queued. Every slot access locks on the terminal config object, so terminalConfig
 * must be set first; locking on null throws ArgumentNullException.
 */
using System;

namespace Galtefen.JSMS.Business.CreditCardProcessing
{
    public class CCTerminalStatus
    {
        PayWare.paywareTerminalConfig _terminalConfig;
        public PayWare.paywareTerminalConfig terminalConfig
        {
            get { return _terminalConfig; }
            set { _terminalConfig = value; }
        }
        public PayWare.paywareServerConfig serverConfig { get; set; }

        /// <summary>
        /// Both read through to the config, so they throw NullReferenceException while
        /// terminalConfig is unset.
        /// </summary>
        public string terminalCode => _terminalConfig.code;
        public string terminalIp => _terminalConfig.ipAddress;
        public string threadStatus { get; set; }
        public bool idle { get; set; } //true=thread sleeping waiting for payment
        public bool isRunning { get; set; } //true = thread exists... false = crashed thread
        public DateTime lastIdleTick { get; set; }
        TerminalPaymentProcessRequest _paymentRequest;

        public CCTerminalStatus()
        {
            // Starts at a fixed past date so secondsSinceLastTick reports a very large gap until
            // the first tick is recorded.
            lastIdleTick = new DateTime(2000, 9, 29);
        }
        public int secondsSinceLastTick()
        {
            // The cast truncates toward zero: a gap of 2.9 seconds returns 2.
            return (int)(DateTime.Now.Subtract(lastIdleTick)).TotalSeconds;
        }


        public bool queuePayment(TerminalPaymentProcessRequest req)
        {
            //threadsafe so can be accessed by another thread
            lock (_terminalConfig)
            {
                // A second request is refused rather than overwriting the pending one, and the
                // caller sees false.
                if (_paymentRequest != null)
                    return false; //payment already in queue
                _paymentRequest = req;
                return true;
            }
        }

        public bool havePaymentInQueue()
        {
            lock (_terminalConfig)
            {
                if (_paymentRequest != null)
                    return true;
            }
            return false;
        }
        public TerminalPaymentProcessRequest beginProcessPayment()
        {
            lock (_terminalConfig)
            {
                idle = false;
                // Returns null when nothing is queued, and it does not clear the slot, so
                // queuePayment keeps returning false until finishedProcessingPayment runs.
                return _paymentRequest;
            }
        }
        public void finishedProcessingPayment(TerminalPaymentProcessRequest req)
        {
            lock (_terminalConfig)
            {
                // Clears the slot whatever request is passed in.
                _paymentRequest = null;
            }
        }

    }
}
