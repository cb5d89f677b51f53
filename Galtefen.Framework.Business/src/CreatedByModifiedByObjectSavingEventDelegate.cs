/*
 * Stamps audit data on BaseBO objects while a session saves them. For a new object it sets the
 * creator and creation time. For every save it sets the modifier and modification time, and for
 * BaseTRBO also the serial number. ObjectSaved does nothing.
 */
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model;
using Galtefen.Framework.Business.Model.Security;
using Galtefen.Framework.Business.Services;
using System;

namespace Galtefen.Framework.Business
{
    public class CreatedByModifiedByObjectSavingEventDelegate : IObjectSavingEventDelegate
    {
        public void ObjectSaved(IAppSession sender, DevExpress.Xpo.ObjectManipulationEventArgs e)
        {
        }

        public void ObjectSaving(IAppSession sender, DevExpress.Xpo.ObjectManipulationEventArgs e)
        {
            // Objects that are not BaseBO pass through unchanged.
            var obj = e.Object as BaseBO;
            // null
            if (obj is null) return;
            // created
            if (e.Session.IsNewObject(obj))
            {
                // The user is fetched by id through e.Session, so the stored reference belongs to
                // the same session as obj.
                if (sender.user is not null) obj.createdBy = e.Session.GetObjectByKey<User>(sender.user.id);
                obj.createdTime = DateTime.Now;
            }
            // modified
            if (sender.user is not null) obj.modifiedBy = e.Session.GetObjectByKey<User>(sender.user.id);
            // Set even when there is no current user. For a new object, createdTime and
            // modifiedTime come from separate DateTime.Now calls and may differ slightly.
            obj.modifiedTime = DateTime.Now;
            if (obj is BaseTRBO baseTRBO)
            {
                // Must run after modifiedTime is set, so the serial number changes on every save.
                baseTRBO.serialNumber = obj.modifiedTimeAsSerialNumber;
            }
        }
    }
}
