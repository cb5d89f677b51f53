/*
 * Before an exchange rate is saved, fetches the current user into the rate's own session, as XPO
 * references require, and lets the rate add a history entry if its rate changed. Other objects
 * pass through untouched.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Business.Model.MultiCurrency
{
    public class ForeignCurrencyPaymentExchangeRateSavingDelegate: IObjectSavingEventDelegate
    {
        public void ObjectSaved(IAppSession sender, ObjectManipulationEventArgs e)
        { }
        public void ObjectSaving(IAppSession sender, ObjectManipulationEventArgs e)
        {
            (e.Object as ForeignCurrencyPaymentExchangeRate)?.CreateHistoryRecordIfNeeded(
                e.Session.GetObjectByKey<Admin.Security.User>(sender.user.id)
            );
        }
    }
}
