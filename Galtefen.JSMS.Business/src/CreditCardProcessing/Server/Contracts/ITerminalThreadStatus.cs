/*
 * Read-only view of a terminal worker's idle and running flags and the time of its last idle tick.
 */
using System;

namespace Galtefen.JSMS.Business.CreditCardProcessing.Server.Contracts
{
    public interface ITerminalThreadStatus
    {
        bool Idle { get; }
        bool Running { get; }
        DateTime LastIdleTick { get; }
    }
}
