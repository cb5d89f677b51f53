/*
 * Previews this grid, or another printable component, on A5 pages under a header of a logo, a
 * title, and the store name with the date and time. The public entry points store the title and
 * store name in fields. The header handler reads those fields while the link builds its pages, so
 * every preview must set them before the ribbon preview opens. The logo is loaded once per control
 * and cached.
 */
using DevExpress.Drawing.Printing;
using DevExpress.LookAndFeel;
using DevExpress.XtraGrid;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrintingLinks;
using System;
using System.Drawing;
using System.Drawing.Printing;

namespace Galtefen.JSMS.Application.Controls
{
    public class JSMSGridControl : GridControl
    {
        /// <summary>
        /// Overwritten by each preview call and read by Link_CreateMarginalHeaderArea when it draws
        /// the header.
        /// </summary>
        private string _storeName = "";
        private string _title = "";
        /// <summary>
        /// Copied into a Bitmap so that the image loaded from the file can be disposed at once.
        /// </summary>
        private Image _logo;

        public JSMSGridControl() : base()
        {

        }
        public Margins margins { get; set; }
        /// <summary>
        /// Once PreviewPrintableComponentCustom sets this, later previews of this control also fit
        /// to the page width until it is cleared.
        /// </summary>
        public bool SetToAutoWidth { get; set; } = false;

        public void ShowJSMSPrintPreview()
        {
            PreviewPrintableComponent(this, this.LookAndFeel, "");
        }

        public void ShowJSMSPrintPreview(string title)
        {
            PreviewPrintableComponent(this, this.LookAndFeel , title);

        }

        public void ShowJSMSPrintPreview(string title, string storeName, bool landscape = false)
        {
            PreviewPrintableComponent(this, this.LookAndFeel, title, storeName, landscape);

        }


        /// <summary>
        /// Previews another printable component (a grid of a report sub control) with this grid's
        /// header, landscape or not, fitted to the page width when autoWidth is set.
        /// </summary>
        public void PreviewPrintableComponentCustom(IPrintable component, UserLookAndFeel lookAndFeel, string title, string storeName, bool landscape, bool autoWidth)
        {
            SetToAutoWidth = autoWidth;
            PreviewPrintableComponent(component, lookAndFeel, title, storeName, landscape);
        }

        private void PreviewPrintableComponent(IPrintable component, UserLookAndFeel lookAndFeel, string title, string storeName = "", bool landscape = false)
        {
            // These fields have to be set before ShowRibbonPreview, because the header event reads
            // them as the pages are built.
            _storeName = storeName;
            _title = title;

            var printingSystem = new PrintingSystem();

            if (SetToAutoWidth)
            {
                // Scales the document so that it fits one page wide.
                printingSystem.Document.AutoFitToPagesWidth = 1;
            }

            var link = new PrintableComponentLink(printingSystem)
            {
                Component = component,
            };
            link.Landscape = landscape;
            link.PaperKind = DXPaperKind.A5;
            // When no margins are given, the top margin of 95 hundredths of an inch leaves room
            // for the header drawn below.
            link.Margins = margins != null? margins : new Margins(10, 10, 95, 10);

            link.CreateMarginalHeaderArea += new CreateAreaEventHandler(Link_CreateMarginalHeaderArea);
            link.ShowRibbonPreview(lookAndFeel);
        }


        void Link_CreateMarginalHeaderArea(object sender, CreateAreaEventArgs e)
        {
            if (_logo == null)
            {
                // A relative path resolves against the process's current working directory.
                using (Image file = Image.FromFile(@"..\..\ReportLogo3.png"))
                {
                    _logo = new Bitmap(file);
                }
            }
            Image image = _logo;
            BrickGraphics graph = e.Graph;
            graph.BackColor = Color.White;
            graph.Font = new Font("Arial", 8);
            
            graph.Font = new Font("Arial", 12);
            // Specify the position of title text. 
            SizeF sizeF = graph.MeasureString(_title);
            // The logo and the title both start from x = 343, so their centres line up. For
            // example, with a logo 100 wide and a title 200 wide, x = 343 − 50 = 293, and both
            // centre on 393.
            PageInfoBrick brick = graph.DrawPageInfo(PageInfo.None, _title,
            Color.Black, new RectangleF(new PointF(343 - (sizeF.Width - image.Width) / 2, image.Height + 3), sizeF), BorderSide.None);
            brick.Alignment = BrickAlignment.Center;
            brick.BackColor = Color.White;
            brick.Font = new Font("Arial", 12);
            graph.Font = new Font("Arial", 8);
            graph.ForeColor = Color.White;
            ImageBrick imageBrick = graph.DrawPageImage(image, new RectangleF(343, 0, image.Width, image.Height),BorderSide.None, Color.White);
            imageBrick.Alignment = BrickAlignment.Near;

            RectangleF rect = RectangleF.Empty;
            rect.Height = 40;
            // "{0:F}" prints the full date and time on the line below the store name. Far
            // alignment puts it on the right.
            PageInfoBrick pageInfoBrick = graph.DrawPageInfo(PageInfo.DateTime, _storeName + Environment.NewLine + "{0:F}",
                Color.Black, rect, BorderSide.None);
            pageInfoBrick.Alignment = BrickAlignment.Far;

            graph.DrawString("Name: Jordan Blake", Color.Black, new RectangleF(0, 120, 755, 15), BorderSide.None);
        }
    }
}
