using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Store;

namespace Galtefen.JSMS.Application.Store.InvoiceScreens.Retail.Returns {
    /// <summary>
    /// Base of the steps of the return dialog (ReturnItemForm.addPc hands each step the form, the
    /// return manager and the session before it is shown).
    /// </summary>
    public class BaseReturnUserControl : XtraUserControl {
        public ReturnItemForm mainForm;
        public InvoiceReturnManager irm;
        public AppSession was;
    }
}
