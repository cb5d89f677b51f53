using System.Drawing;
using System.Threading.Tasks;
using DevExpress.XtraEditors;

namespace Galtefen.JSMS.Application.TabControls
{
    /// <summary>
    /// A view shown on a page of the main window: the page takes its caption from title and its
    /// image from tabImage, and calls OnTabShowing / OnTabHiding when the page is selected or left.
    /// </summary>
    public class BaseTabControlView : XtraUserControl
    {
        public string title { get; set; }

        public Image tabImage { get; set; }

        public virtual Task OnTabShowing()
        {
            return Task.CompletedTask;
        }

        public virtual Task OnTabHiding()
        {
            return Task.CompletedTask;
        }
    }
}
