/*
 * Each ReplicatedEntityBO that is being saved or deleted gets a new ReplicatedEntityRevisionLog,
 * built in the same session and carrying the entity's revision data. Entities that the session has
 * marked for deletion are skipped on the saving path, so they are handled once, through
 * ObjectDeleting. Both paths go through Process. Only objects that are not replicated copies get
 * their revision bumped first.
 */
using System;
using System.Globalization;
using Galtefen.Framework.Business;
using Galtefen.Framework.Business.Model.Base;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Replication;
using NLog;

namespace Galtefen.JSMS.Business.Model.Base_Types
{
    public class ReplicatedEntitySavingDelegate : IObjectSavingEventDelegate, IObjectDeletingEventDelegate
    {
		static NLog.Logger _logger = NLog.LogManager.GetCurrentClassLogger();

		/// <summary>
		/// Objects that are not ReplicatedEntityBO are ignored, so this delegate can be attached to
		/// any entity type.
		/// </summary>
		private void Process(ObjectManipulationEventArgs e)
        {
            var repObj = e.Object as ReplicatedEntityBO;

            if (repObj == null) return;

			_logger.Trace("Saving Delgate Called");
			_logger.Trace($"    RO Type {typeof(ReplicatedEntityBO)} / Gid = {repObj.Gid}");
			_logger.Trace($"        Rev={repObj.Rev} RevTime={repObj.RevTime} IsDeleted={repObj.IsDeleted}");


			// A replicated copy keeps the Rev and RevTime it already carries, so its log entry
			// repeats those values instead of starting a new revision.
			if (!repObj.IsReplicatedCopy)
            {
                // if this is not a replicated copy, we need to update the rev info.
                repObj.Rev++;
                // The round-trip "o" format with the invariant culture gives the same string
                // whatever the thread culture is.
                repObj.RevTime = DateTime.UtcNow.ToString("o", CultureInfo.InvariantCulture);
            }

            // The log is created in e.Session, which ties it to the same session as the entity
            // that triggered it.
            var log = new ReplicatedEntityRevisionLog(e.Session)
            {
                Rev = repObj.Rev,
                RevTime = repObj.RevTime,
                EntityGuid = repObj.Gid,
                EntityType = repObj.EntityType,
                Deleted = repObj.IsDeleted,
            };

			_logger.Trace($"    New Log Entry = Rev={log.Rev} RevTime={log.RevTime} Deleted={log.Deleted}");
		}

        public void ObjectSaved(IAppSession sender, ObjectManipulationEventArgs e)
        {

        }

        public void ObjectSaving(IAppSession sender, ObjectManipulationEventArgs e)
        {
            // Skipping here stops an object that is about to be deleted from getting a second log
            // entry, since ObjectDeleting also calls Process.
            if (e.Session.IsObjectToDelete(e.Object))
            {
                return;
            }

            Process(e);
        }

        public void ObjectDeleted(IAppSession sender, ObjectManipulationEventArgs e)
        {

        }

        public void ObjectDeleting(IAppSession sender, ObjectManipulationEventArgs e)
        {
            Process(e);
        }
    }
}
