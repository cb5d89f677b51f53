/*
 * A yes-or-no answer to whether an operation may run, carrying the reason when it may not; it
 * converts to bool for direct tests, and ThrowIfFalse turns a refusal into an
 * InvalidOperationException with that reason.
 */
namespace Galtefen.JSMS.Business.Infrastructure
{
    using System;

    public class CanDoOperationState
    {
        public bool CanDo { get; }
        public string Reason { get; private set; }

        private CanDoOperationState()
        {
            CanDo = true;
            Reason = null;
        }
        private CanDoOperationState(string reason)
        {
            CanDo = false;
            Reason = reason;
        }

        public void ThrowIfFalse()
        {
            if(!this)
                throw new InvalidOperationException(Reason);
        }
        
        public static implicit operator bool(CanDoOperationState m)
        {
            // A null state converts to false, so a missing answer counts as a refusal.
            return m?.CanDo ?? false;
        }
        public static CanDoOperationState True => new CanDoOperationState();
        public static CanDoOperationState False(string reason)
        {
            return new CanDoOperationState(reason);
        }
    }
}
