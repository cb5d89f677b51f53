using DevExpress.Xpo;

namespace Galtefen.JSMS.Business.Services.Framework.Services.Security
{
    /// <summary>
    /// Called by the session's units of work before and after each object is saved. AppSession
    /// creates one of every class that implements it in the business assemblies.
    /// </summary>
    public interface IObjectSavingEventDelegate
    {
        void ObjectSaving(IAppSession sender, ObjectManipulationEventArgs e);
        void ObjectSaved(IAppSession sender, ObjectManipulationEventArgs e);
    }

    /// <summary>
    /// Called by the session's units of work before and after each object is deleted. AppSession
    /// creates one of every class that implements it in the business assemblies.
    /// </summary>
    public interface IObjectDeletingEventDelegate
    {
        void ObjectDeleting(IAppSession sender, ObjectManipulationEventArgs e);
        void ObjectDeleted(IAppSession sender, ObjectManipulationEventArgs e);
    }
}
