using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.TabControls.SubControls
{
    /// <summary>
    /// A dialog that shows one report sub control on its own, as the report grids open the detail
    /// of a double-clicked row (an employee's or a vendor's sales of the period).
    /// </summary>
    public partial class SubControlPopupContainer : XtraForm
    {
        public SubControlPopupContainer()
        {
            InitializeComponent();
        }

        /// <summary>Shows the sub control, with the session, in a modal dialog titled after it.</summary>
        public static void showSubControl(AppSession was, BaseSubControl subControl)
        {
            using (var popup = new SubControlPopupContainer())
            {
                if (subControl.was == null)
                {
                    subControl.was = was;
                }
                popup.Text = subControl.title;
                subControl.Dock = DockStyle.Fill;
                popup.pnlContent.Controls.Add(subControl);
                popup.ShowDialog();
            }
        }
    }
}
