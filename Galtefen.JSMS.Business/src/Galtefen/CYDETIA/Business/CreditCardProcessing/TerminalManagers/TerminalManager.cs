/*
 * Base class for terminal managers. It provides a per-operation cancellation source, a 120-second
 * operation timeout, a status-text event and a factory that picks a manager from the configured
 * terminal type. BeginOperation creates a fresh CancellationTokenSource and records the start
 * time, and CheckForTimeout measures elapsed time from that record.
 */
using System;
using System.Threading;
using Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers.FakeTerminal;
using Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.Contracts;

namespace Galtefen.CYDETIA.Business.CreditCardProcessing.TerminalManagers
{
    public class TerminalManager
    {
        protected CancellationTokenSource CancelSource;
        protected ITerminalConfig Configuration { get; set; }

        protected DateTime OperationStartTime { get; set; }

        public event StatusTextChangedEventDelegate StatusTextChanged;

        public TerminalManager(ITerminalConfig config)
        {
            Configuration = config;
        }

        protected void BeginOperation()
        {
            CancelSource = new CancellationTokenSource();
            OperationStartTime = DateTime.Now;
        }

        /// <summary>
        /// Before any BeginOperation, OperationStartTime holds DateTime.MinValue, so this throws
        /// immediately.
        /// </summary>
        protected void CheckForTimeout()
        {
            if (DateTime.Now.Subtract(OperationStartTime).TotalSeconds > 120)
            {
                throw new TimeoutException("Operation Timeout");
            }
        }

        /// <summary>
        /// Requires BeginOperation to have run first; until then CancelSource is null.
        /// </summary>
        public void CancelCurrentOperation()
        {
            CancelSource.Cancel();
        }

        public static ITerminalManager TerminalManagerForType(ITerminalConfig config)
        {
            // A null type fails with a plain Exception, while an unrecognised non-null type gets
            // InvalidOperationException from the default case.
            if (config.terminalType == null)
            {
                throw new Exception("Unknown Terminal");
            }

            // Matching ignores case, so "mx915" and "MX915" pick the same manager; the MX models
            // get the MX terminal manager, TEST the simulated terminal.
            switch (config.terminalType.ToUpper())
            {
                case "MX870":
                case "MX915":
                return new Galtefen.JSMS.Business.CreditCardProcessing.TerminalManagers.VerifioneMx870.VerifoneMx870TerminalManager(config);
                case "TEST":
                    return new FakeTerminalManager(config);
                default:
                    throw new InvalidOperationException("Unknown terminal");
            }
        }

        /// <summary>
        /// Subscribers run synchronously on the calling thread, so TerminalThread's handler runs on
        /// whichever thread performs the terminal operation.
        /// </summary>
        protected void StatusChanged(string s)
        {
            if (StatusTextChanged != null)
            {
                StatusTextChanged(s);
            }
        }
    }
}
