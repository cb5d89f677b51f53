using System.Windows.Forms;
using Galtefen.JSMS.Business.Services.Framework.Services.Base;

namespace Galtefen.JSMS.Application.Framework.Dialogs
{
    /// <summary>
    /// Shows the validation messages a save refused with (ValidationFailedException) in the
    /// validation list.
    /// </summary>
    public static class ValidationExceptionView
    {
        public static void show(ValidationFailedException exception, IWin32Window owner = null)
        {
            ValidationFailedView.ShowDialog(owner, exception.validationErrors, "Validation Failed");
        }
    }
}
