/*
 * Copies image data from each grouped product's group onto the product: for each image type the
 * group has, a product with no image of that type, or one whose image is null, takes the group's
 * image data, and new image entries are created where missing. The count of created entries is
 * shown at the end.
 */
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using DevExpress.XtraEditors;

using System;
using System.Linq;

namespace Galtefen.JSMS.Application.Admin.Tools
{
    using Product = Galtefen.JSMS.Business.Model.Product;
	public partial class WikiToolsForm : XtraForm
	{
		private AppSession _was;
		public WikiToolsForm(AppSession was)
		{
			_was = was;
			this.InitializeComponent();
		}

		private void simpleButton1_Click(object sender, EventArgs e)
		{
			// Counts only newly created ProductImage entries, not existing ones whose data was
			// overwritten.
			int add = 0;
			using(var uow = _was.BeginUnitOfWork())
			{
				foreach(var product in uow.Query<Product>().Where(p=>p.group!=null))
				{
					// Each product is reloaded by id in its own unit of work and committed there,
					// so changes are saved one product at a time.
					using(var uow2 = _was.BeginUnitOfWork())
					{
						Product nprod=uow2.Query<Product>().First(p=>p.id==product.id);
						foreach(var group_image in nprod.group.productImages)
						{
							var imageSameType =  nprod.productImages.FirstOrDefault(pi=>pi.type==group_image.type);
							if(imageSameType==null || imageSameType.image==null)
							{
								if(imageSameType==null)
								{
									imageSameType=new ProductImage(uow2) {product=nprod,type=group_image.type};
									nprod.productImages.Add(imageSameType);
									add++;
								}
								imageSameType.imageData=group_image.imageData;
							}
						}
						uow2.CommitChanges();
					}
					uow.CommitChanges();
				}
			}
			DevExpress.XtraEditors.XtraMessageBox.Show(string.Format("{0} Images ADded",add));

		}
	}
}
