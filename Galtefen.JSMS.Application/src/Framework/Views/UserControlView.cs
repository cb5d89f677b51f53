using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Framework.Views
{
    /// <summary>
    /// Base of the client's embedded views (lists, sub controls, detail panels). The owner hands in
    /// the session ("was") and, where the view edits through one, its manager; each setter lets the
    /// view load itself once the value is there.
    /// </summary>
    public class UserControlView : XtraUserControl
    {
        /// <summary>The session, as the views read it.</summary>
        protected AppSession _was;
        private object _manager;

        public string title { get; set; } = "";

        public AppSession was
        {
            get => _was;
            set
            {
                _was = value;
                onAppSessionSet();
            }
        }

        public object manager
        {
            get => _manager;
            set
            {
                _manager = value;
                onManagerSet();
            }
        }

        protected virtual void onAppSessionSet()
        {
        }

        protected virtual void onManagerSet()
        {
        }
    }
}
