using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model.Base;

namespace Galtefen.JSMS.Application.Framework.Dialogs
{
    /// <summary>
    /// Lists every message of a failed validation at once (posting, layaway, ready for pickup …)
    /// under the caption the screen gives.
    /// </summary>
    public partial class ValidationFailedView : BaseForm
    {
        public ValidationFailedView(ValidationErrors errors, string caption)
        {
            InitializeComponent();
            Text = caption;
            lbMessages.Items.AddRange(errors.Select(e => (object)e.message).ToArray());
        }

        public static DialogResult ShowDialog(IWin32Window owner, ValidationErrors errors, string caption)
        {
            using (var view = new ValidationFailedView(errors, caption))
            {
                return view.ShowDialog(owner);
            }
        }
    }
}
