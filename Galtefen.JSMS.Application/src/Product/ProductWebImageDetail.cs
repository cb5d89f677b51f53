using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Model.Web;
using Galtefen.JSMS.Business.Services;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>
    /// One web image of a product: the picture loaded from a file (kept as the main image, with a
    /// thumbnail made from it) and its number in the product's web images (0 is the main one).
    /// The image is changed only when the dialog is closed with OK.
    /// </summary>
    public partial class ProductWebImageDetail : BaseForm
    {
        private readonly ProductWebImage _image;
        private string _fileName;

        private ProductWebImageDetail(ProductWebImage image)
        {
            InitializeComponent();
            _image = image;
            seImageNumber.Value = image.ImageNumber;
            peImage.EditValue = image.MainImage?.ImageData;
        }

        /// <summary>Adds a web image to the product when the user loads a picture and confirms.</summary>
        public static void ShowForNew(Business.Model.Product product, IWin32Window owner)
        {
            var image = new ProductWebImage(product.Session) { ImageNumber = product.WebImages.Count };
            using (var dialog = new ProductWebImageDetail(image))
            {
                if (dialog.ShowDialog(owner) == DialogResult.OK && image.MainImage != null)
                {
                    image.Product = product;
                    product.WebImages.Add(image);
                }
                else
                {
                    image.Delete();
                }
            }
        }

        /// <summary>Shows a product's web image for a new picture or number.</summary>
        public static void ShowForExisting(ProductWebImage image, IWin32Window owner)
        {
            using (var dialog = new ProductWebImageDetail(image))
            {
                dialog.ShowDialog(owner);
            }
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            using (var ofd = new OpenFileDialog { Filter = "Images (*.jpg;*.jpeg;*.png;*.gif;*.bmp)|*.jpg;*.jpeg;*.png;*.gif;*.bmp|All files (*.*)|*.*" })
            {
                if (ofd.ShowDialog(this) == DialogResult.OK)
                {
                    _fileName = ofd.FileName;
                    peImage.EditValue = File.ReadAllBytes(_fileName);
                }
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            try
            {
                if (_fileName != null)
                {
                    var storage = new ImageStorageService(_image.Session);
                    _image.MainImage = storage.GetImageDataForImageFromFile(_fileName);
                    _image.ThumbnailImage = storage.GetImageDataForImage(Thumbnail(_image.MainImage.ImageData));
                }
                _image.ImageNumber = (int)seImageNumber.Value;
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(ex.Message, Text, MessageBoxButtons.OK);
                return;
            }
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>The picture scaled to fit 150 pixels, as a PNG.</summary>
        private static byte[] Thumbnail(byte[] imageData)
        {
            using (var source = Image.FromStream(new MemoryStream(imageData)))
            {
                double scale = Math.Min(1.0, 150.0 / Math.Max(source.Width, source.Height));
                using (var thumb = new Bitmap(source, Math.Max(1, (int)(source.Width * scale)), Math.Max(1, (int)(source.Height * scale))))
                using (var stream = new MemoryStream())
                {
                    thumb.Save(stream, ImageFormat.Png);
                    return stream.ToArray();
                }
            }
        }
    }
}
