/*
 * A contract behavior that wraps the invoker of each dispatched operation, so the request's ticket
 * header is checked before the operation body runs. The other three IContractBehavior members do
 * nothing, so only the service side changes and client proxies built from the same contract behave
 * as before.
 */
using System;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.ServiceModel.Web;
using Galtefen.JSMS.Business.Infrastructure;

namespace Galtefen.JSMS.Business.Interfaces.Services.v11
{
    /// <summary>
    /// On the integration service's side, each operation runs as the user whose session ticket the
    /// client sends in the Authorization-Ticket header (IntegrationServiceProxy adds it when it has
    /// a logged-in session); a call without a ticket runs as it comes.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
    public class IntegrationInvokerBehaviorAttribute : Attribute, IContractBehavior
    {
        public const string TicketHeader = "Authorization-Ticket";

        public void AddBindingParameters(ContractDescription contractDescription, ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ContractDescription contractDescription, ServiceEndpoint endpoint, DispatchRuntime dispatchRuntime)
        {
            foreach (var operation in dispatchRuntime.Operations)
            {
                // The wrapper keeps the original invoker and forwards each call to it after
                // authenticating, so the operation still runs as WCF set it up.
                operation.Invoker = new TicketInvoker(operation.Invoker);
            }
        }

        public void Validate(ContractDescription contractDescription, ServiceEndpoint endpoint)
        {
        }

        private class TicketInvoker : IOperationInvoker
        {
            private readonly IOperationInvoker _inner;

            public TicketInvoker(IOperationInvoker inner)
            {
                _inner = inner;
            }

            public bool IsSynchronous => _inner.IsSynchronous;

            public object[] AllocateInputs()
            {
                return _inner.AllocateInputs();
            }

            public object Invoke(object instance, object[] inputs, out object[] outputs)
            {
                // If authentication throws, the inner invoker is never reached and the operation
                // does not run.
                Authenticate();
                return _inner.Invoke(instance, inputs, out outputs);
            }

            public IAsyncResult InvokeBegin(object instance, object[] inputs, AsyncCallback callback, object state)
            {
                Authenticate();
                return _inner.InvokeBegin(instance, inputs, callback, state);
            }

            public object InvokeEnd(object instance, out object[] outputs, IAsyncResult result)
            {
                // No authentication here, because InvokeBegin already did it for this asynchronous
                // call.
                return _inner.InvokeEnd(instance, out outputs, result);
            }

            private static void Authenticate()
            {
                // Outside a web request WebOperationContext.Current is null and the
                // null-conditional chain gives null. That case, like a missing or empty header,
                // leaves the call unauthenticated.
                var ticket = WebOperationContext.Current?.IncomingRequest?.Headers[TicketHeader];
                if (!string.IsNullOrEmpty(ticket))
                {
                    // The security manager is resolved on every call rather than held by the
                    // invoker.
                    ServiceLocator.Resolve<ISecurityManager>().AuthenticateWithTicket(ticket, false);
                }
            }
        }
    }
}
