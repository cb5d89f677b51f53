using System;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.Controls.BaseForms
{
    /// <summary>
    /// When a form becomes visible.
    /// </summary>
    public enum FormShowMode
    {
        /// <summary>Shown as soon as it is created, while its Load handlers run.</summary>
        Immediately,

        /// <summary>Kept hidden until its Load handlers have finished building it.</summary>
        AfterInitialization
    }

    /// <summary>
    /// The base of the client's forms and dialogs.
    /// </summary>
    public class BaseForm : XtraForm
    {
        protected virtual FormShowMode ShowMode => FormShowMode.Immediately;

        protected override void OnLoad(EventArgs e)
        {
            if (ShowMode == FormShowMode.AfterInitialization)
            {
                // The form is on screen while Load runs; fully transparent it shows nothing until
                // the handlers are done.
                Opacity = 0;
                base.OnLoad(e);
                Opacity = 1;
            }
            else
            {
                base.OnLoad(e);
            }
        }
    }
}
