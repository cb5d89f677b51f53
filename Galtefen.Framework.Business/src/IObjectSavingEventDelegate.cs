using DevExpress.Xpo;

namespace Galtefen.Framework.Business
{
    /// <summary>
    /// Found by AppSession in the loaded business assemblies and called on every object a session
    /// saves.
    /// </summary>
    public interface IObjectSavingEventDelegate
    {
        void ObjectSaving(IAppSession sender, ObjectManipulationEventArgs e);

        void ObjectSaved(IAppSession sender, ObjectManipulationEventArgs e);
    }
}
