using DevExpress.Xpo;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// Found by AppSession in the loaded business assemblies and called on every object a session
    /// deletes.
    /// </summary>
    public interface IObjectDeletingEventDelegate
    {
        void ObjectDeleting(IAppSession sender, ObjectManipulationEventArgs e);

        void ObjectDeleted(IAppSession sender, ObjectManipulationEventArgs e);
    }
}
