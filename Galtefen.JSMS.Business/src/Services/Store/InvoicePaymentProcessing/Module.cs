/*
 * Ninject wiring for invoice payment processing. Load binds the validator to itself and binds the
 * repository and terminal mapper to their implementations. It binds the request-processing service
 * interface through a provider in singleton scope, so every consumer shares one in-memory request
 * store.
 */
using Ninject;
using Ninject.Activation;
using Ninject.Modules;
using Galtefen.Charm.Objects;
using Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing.Processors;


namespace Galtefen.JSMS.Business.Services.Store.InvoicePaymentProcessing
{

    public class TenderTypeServiceProvider : Provider<ITenderTypeService>
    {
        protected override ITenderTypeService CreateInstance(IContext context)
        {
            return context.Kernel.Get<ITenderTypeService>();
        }
    }

    public class InvoicePaymentRequestProcessingServiceProvider : Provider<IInvoicePaymentRequestProcessingService>
    {
        protected override IInvoicePaymentRequestProcessingService CreateInstance(IContext context)
        {
            // The concrete class is resolved, not the interface, so the provider does not ask the
            // kernel for the binding it serves.
            return context.Kernel.Get<InvoicePaymentRequestProcessingService>();
        }
    }

    public class Module : NinjectModule
    {
        public override void Load()
        {
            // Validation
            Bind<InvoicePaymentRequestValidator>().To<InvoicePaymentRequestValidator>();
            Bind<IInvoiceRepositoryForProcessor>().To<InvoiceRepositoryForProcessor>();
            Bind<Processors.VerifonePoint.ITerminalRequestMapper>().To<Processors.VerifonePoint.TerminalRequestMapper>();

            // bind service
            Bind<IInvoicePaymentRequestProcessingService>().ToProvider<InvoicePaymentRequestProcessingServiceProvider>().InSingletonScope();

        }
    }
}
