/*
 * Product detail form event handlers that edit the loaded product's serial numbers, images, web
 * images, kit members, style number history and classification editors, and open related purchase
 * orders and invoices. Most handlers change collections on the product and mark removed items
 * deleted, with no commit of their own; only the image copy handler commits. The product,
 * `_product`, `_uow` and `session` are fields set up elsewhere in the class. Kit changes go
 * through `UpdateProductKitTotals` so that price, suggested retail and cost follow the member
 * list.
 */
using Galtefen.CYDETIA.Application.Product;
using Galtefen.JSMS.Business.DataAccess;
using System;
using System.Linq;
using DevExpress.XtraEditors;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.DataAccess.Reports.Sales;
using Galtefen.JSMS.Business.Model;
using System.Collections.Generic;
using DevExpress.Xpo;
using Galtefen.JSMS.Business.Model.Web;

namespace Galtefen.JSMS.Application.Product
{
    public partial class ProductDetailView : DetailViewBaseForm
    {
        private void btnAddDetail_Click(object sender, EventArgs e)
        {
            // The new serial is created in the form's unit of work and linked both ways, by its
            // product reference and by being added to the product's collection.
            var serial = new ProductSerialNumber(this._uow);
            serial.product = this.product;

            this.product.productSerialNumbers.Add(serial);
            // Called after each add or delete so the controls reflect the new serial count.
            CheckControlVisibility();
        }

        private void btnDeleteDetail_Click(object sender, EventArgs e)
        {
            var serial = this.getFocusedSerialNumber();

            // A serial that any invoice detail references is kept, and the handler returns before
            // touching the collection or the visibility refresh.
            if (this._uow.Query<InvoiceDetail>().Any(id => id.productSerialNumber.id == serial.id))
            {
                XtraMessageBox.Show("This serial number is referencd by a sale and cannot be deleted");
                return;
            }
            else
            {
                // The serial is detached from the product's collection before it is marked
                // deleted, so the grid no longer lists it.
                this.product.productSerialNumbers.Remove(serial);
                serial.Delete();
            }

            CheckControlVisibility();
        }

        private ProductSerialNumber getFocusedSerialNumber()
        {
            // Only the first selected row is used when several are selected; with no selection the
            // result is null.
            if (gvSerialNumbers.GetSelectedRows().Length > 0)
            {  
                return gvSerialNumbers.GetRow(gvSerialNumbers.GetSelectedRows()[0]) as ProductSerialNumber;
            }

            return null;
        }

        private void chkSerial_EditValueChanged(object sender, EventArgs e)
        {
            // Toggling the serialized checkbox shows or hides the serial number group straight
            // away.
            this.SetSerialGrid(this.chkSerial.Checked);
        }

        private void SetSerialGrid(bool visible)
        {
            this.lcgSerialized.Visibility = visible ? DevExpress.XtraLayout.Utils.LayoutVisibility.Always : DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        private void btnTaskAdd_Click(object sender, EventArgs e)
        {
            // The new image is created in the product's own session rather than the form's unit of
            // work.
            this._product.productImages.Add(new ProductImage(this._product.Session));

            // Focuses the last data row so the added image is selected when it is listed last.
            this.lvProductImages.FocusedRowHandle = this.lvProductImages.DataRowCount - 1;
        }

        private void btnTaskDelete_Click(object sender, EventArgs e)
        {
            var image = this.lvProductImages.GetRow(this.lvProductImages.FocusedRowHandle) as ProductImage;
            // With no focused image row there is nothing to remove.
            if (image == null)
            {
                return;
            }

            this._product.productImages.Remove(image);
            image.Delete();
        }

        private void gcPOs_DoubleClick(object sender, EventArgs e)
        {
            var purchaseOrder = this.getCurrentPurchaseOrder();
            if (purchaseOrder == null)
            {
                return;
            }

            // The wait cursor covers resolving and loading the purchase order form and is restored
            // before the modal dialog opens.
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            using (var form = Business.ServiceLocator.Resolve<PurchaseOrderDetailView>())
            {
                form.LoadPurchaseOrder(purchaseOrder.id);
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
                form.ShowDialog();
            }

        }

        private void btnEditStyleNumber_Click(object sender, EventArgs e)
        {
            //Show Popup to Update style number
            using (var dialog = new ProductStyleNumberHistoryDialog(_product.styleNumber))
            {

                //If changed...
                // 1.) Update the style number on the product
                // 2.) Update the old style number history
                if (dialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The history lookup matches on the current style number, so it must run
                    // before the new number is assigned below; otherwise the old value would be
                    // lost.
                    var currentVal = _product.productOldStyleNumbers.FirstOrDefault(st => st.styleNumber == _product.styleNumber);
                    if (currentVal != null)
                    {
                        // An existing history entry for the outgoing number only gets its last
                        // active time refreshed, which avoids duplicate entries for the same
                        // number.
                        currentVal.lastActiveDate = DateTime.Now;
                    }
                    else
                    {
                        currentVal = new ProductStyleNumberHistory(_uow);
                        currentVal.styleNumber = this._product.styleNumber;
                        currentVal.lastActiveDate = DateTime.Now;
                        currentVal.product = this._product;
                    }

                    // The new style number is applied only after the outgoing one has been
                    // recorded in history.
                    this._product.styleNumber = dialog.NewStyleNumber;
                }
            }
        }        

        private void btnEditType_Click(object sender, EventArgs e)
        {
            // Unlocks the type combo, which otherwise stays read-only.
            this.cmbType.Properties.ReadOnly = false;
        }

        private void linqInstantFeedbackSalesHistorySource_GetQueryable(object sender, DevExpress.Data.Linq.GetQueryableEventArgs e)
        {
            var reportProvider = Galtefen.JSMS.Business.DataAccess.Reports.Sales.SalesReportDataProvider.getInstance(this.session);

            // The sales rows are filtered to this product's id, and the cast lets the result serve
            // as the instant feedback source.
            e.QueryableSource = (IQueryable)reportProvider.getSalesForProduct(this._product.id);
        }

        private void gcSalesHistory_DoubleClick(object sender, EventArgs e)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The invoice id is read from the focused row's "InvoiceId" cell; a missing or
            // non-integer value becomes null and nothing opens.
            var invoiceId = this.gvSalesHistory.GetRowCellValue(this.gvSalesHistory.FocusedRowHandle, "InvoiceId") as int?;

            if (!invoiceId.HasValue)
            {
                return;
            }

            Store.InvoiceScreens.InvoiceScreenController.LoadExisting(invoiceId.Value);

        }

        private void gvProductClassification_CustomRowCellEdit(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            // Sets the editor used to display the classification value column, while the handler
            // below sets the editor used during editing.
            if(e.Column.Name == "colClassifictionValue")
                e.RepositoryItem = rliClassificationsOptions2;

        }

        private void gvProductClassification_CustomRowCellEditForEditing(object sender, DevExpress.XtraGrid.Views.Grid.CustomRowCellEditEventArgs e)
        {
            if (e.Column.Name == "colClassifictionValue")
            {
                // The focused row supplies the classification id that limits the lookup options.
                var pc = this.gvProductClassification.GetRow(gvProductClassification.FocusedRowHandle) as ProductClassificationValueClass;
                // Options are filtered to the row's classification, with entries whose Value is
                // empty kept as well.
                rliClassificationOptions.DataSource = _fakeList.Where(c => c.productClassificationId == pc.productClassificationId || c.Value == "");
                e.RepositoryItem = rliClassificationOptions;
            }
        }

        private void btnActiveFlag_Click(object sender, EventArgs e)
        {
            // Unlocks the active, serialized, web visible, both taxable and variable pricing
            // checkboxes by enabling each one and clearing its read-only flag.
            this.ckActive.Properties.ReadOnly = false;
            this.ckActive.Enabled = true;
            this.chkSerial.Enabled = true;
            this.chkSerial.Properties.ReadOnly = false;
            this.ckWebVisible.Enabled = true;
            this.ckWebVisible.Properties.ReadOnly = false;
            this.chkTaxable.Enabled = true;
            this.chkTaxable.Properties.ReadOnly = false;
            this.chkTaxable2.Enabled = true;
            this.chkTaxable2.Properties.ReadOnly = false;
            this.ckIsVariablePricing.Enabled = true;
            this.ckIsVariablePricing.Properties.ReadOnly = false;
        }

        private void barButtonItem1_ItemClick_2(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            //Load up all the current Images for this product
            var currentImages = product.productImages.ToList();
            var anyCopied = false;
            var anyFailed = false;

            // A WidgitId of -1 means several style numbers came back in `skus`; any other result
            // is ignored here.
            var results = ProductSearch.showSelector(this.session, this, false, false, false, true);

            if (results.WidgitId != null && results.WidgitId == -1)
            {
                foreach (var style in results.skus)
                {
                    // Each selected style number is resolved to a product; a style with no match
                    // is skipped.
                    var prod = _uow.Query<Business.Model.Product>().FirstOrDefault(p => p.styleNumber == style);

                    if (prod != null)
                    {
                        foreach (var img in currentImages)
                        {
                            try
                            {
                                if (img.image != null)
                                {
                                    // Images are matched by type, so each target product gets at
                                    // most one image per type from this copy, replacing the stored
                                    // image, image data and cloud hash of an existing one.
                                    var prodImg = prod.productImages.FirstOrDefault(pi => pi.type == img.type);

                                    if (prodImg != null)
                                    {
                                        prodImg.cloudMD5 = img.cloudMD5;
                                        prodImg.image = img.image;
                                        prodImg.imageData = img.imageData;
                                    }
                                    else
                                    {
                                        //Make a new one
                                        var newImg = new ProductImage(_uow);

                                        newImg.cloudMD5 = img.cloudMD5;
                                        newImg.image = img.image;
                                        newImg.imageData = img.imageData;
                                        newImg.product = prod;
                                        newImg.type = img.type;

                                        prod.productImages.Add(newImg);

                                    }
                                }


                                // Changes are committed once per source image, so images already
                                // copied stay saved even if a later one fails.
                                _uow.CommitChanges();
                                anyCopied = true;
                            }
                            catch (Exception)
                            {
                                anyFailed = true;
                                // A failure is reported per image and the loop goes on with the
                                // remaining images and products.
                                XtraMessageBox.Show("An Image could not be copied for Product:" + prod.styleNumber);
                            }
                        }
                    }
                }
            }



            // The success message appears only when at least one commit succeeded and none failed.
            if (anyCopied && !anyFailed)
                XtraMessageBox.Show("All Images Copied!");
            
        }

        private void sbWebImageAdd_Click(object sender, EventArgs e)
        {
            // Opens the web image detail for a new image on this product.
            ProductWebImageDetail.ShowForNew(_product, this);
        }

        private void gcWebImages_DoubleClick(object sender, EventArgs e)
        {
            var img = this.cardView1.GetFocusedRow() as ProductWebImage;
            if (img != null)
            {
                ProductWebImageDetail.ShowForExisting(img, this);
            }
        }

        private void sbWebImageRemove_Click(object sender, EventArgs e)
        {
            var img = this.cardView1.GetFocusedRow() as ProductWebImage;
            // Removal needs a focused web image and a Yes answer to the confirmation.
            if (img != null && XtraMessageBox.Show("Are you sure you wish to remove this image?", "Remove Image", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
            {
                _product.WebImages.Remove(img);
                img.Delete();
            }
        }

        private void sbSetAsMain_Click(object sender, EventArgs e)
        {
            var img = this.cardView1.GetFocusedRow() as ProductWebImage;

            //Set Image Version to 0
            if (img != null)
            {
                // The focused image becomes number 0, the main image.
                img.ImageNumber = 0;
                int imgValue = 1;
                // The other images are ordered by their old number and renumbered from 1, for
                // example numbers 0, 1, 2, 3 with image 2 focused become 2 as 0 and the old 0, 1,
                // 3 as 1, 2, 3; ToArray fixes the order before any number changes.
                foreach(var updateImage in _product.WebImages.Where(w=>w != img).OrderBy(w=>w.ImageNumber).ToArray())
                {
                    updateImage.ImageNumber = imgValue;
                    imgValue++;
                }
            }
        }

        private void layoutView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var img = this.cardView1.GetFocusedRow() as ProductWebImage;

            if (img != null)
            {
                // Set As Main stays disabled for an image that is already number 0.
                this.sbSetAsMain.Enabled = img.ImageNumber != 0;
                this.sbWebImageRemove.Enabled = true;
            }
            else
            {
                this.sbSetAsMain.Enabled = false;
                this.sbWebImageRemove.Enabled = false;
            }
        }

        private void btnAddProductsToKit_Click(object sender, EventArgs e)
        {
            // The selector returns either several style numbers (WidgitId -1) or a single product
            // id in WidgitId.
            var results = ProductSearch.showSelector(this.session, this, false, false, false, true);

            if (results.WidgitId != null && results.WidgitId == -1)
            {
                foreach (var style in results.skus)
                {
                    var prod = _uow.Query<Business.Model.Product>().Where(p => p.styleNumber == style).FirstOrDefault();

                    if (prod != null)
                    {
                        // The first selected product that is not a plain product stops the
                        // handler, while members added for earlier selections stay in the kit.
                        if (prod.productType != (Business.Model.ProductType)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.Product)
                        {
                            XtraMessageBox.Show("Only products can be added to a Kit");
                            return;
                        }

                        // Each member is created in the kit product's session and links the kit to
                        // the chosen product.
                        var fakeMember = new ProductKitMember(_product.Session);
                        fakeMember.product = this._product;
                        fakeMember.linkedProduct = prod;

                        this._product.ProductKitMembers.Add(fakeMember);
                        // Totals are recomputed and the grids rebound after every member so the
                        // kit grid shows the new row.
                        this.UpdateProductKitTotals();
                        this.unbindGrids();
                        this.bindGrids();

                    }

                }
            }
            else if (results.WidgitId != null)
            {
                // In the single selection case WidgitId holds the product id itself.
                var prod = _uow.Query<Business.Model.Product>().Where(p => p.id == results.WidgitId.Value).FirstOrDefault();

                if (prod != null)
                {
                    // The same plain product check as above applies to the single selection.
                    if (prod.productType != (Business.Model.ProductType)Galtefen.Charm.Objects.Specs.Store.Inventory.ProductType.Product)
                    {
                        XtraMessageBox.Show("Only products can be added to a Kit");
                        return;
                    }

                    var fakeMember = new ProductKitMember(_product.Session);
                    fakeMember.product = this._product;
                    fakeMember.linkedProduct = prod;

                    this._product.ProductKitMembers.Add(fakeMember);
                    this.UpdateProductKitTotals();
                    this.unbindGrids();
                    this.bindGrids();

                }
            }


         }

        private void btnRemoveProductsFromKit_Click(object sender, EventArgs e)
        {
            // Nothing happens without a focused kit member.
            var member = this.gvKits.GetFocusedRow() as ProductKitMember;

            if (member != null)
            {
                if (XtraMessageBox.Show("Are you sure you wish to remove this Product From Kit?", "Remove Kit", System.Windows.Forms.MessageBoxButtons.YesNo) == System.Windows.Forms.DialogResult.Yes)
                {
                    _product.ProductKitMembers.Remove(member);
                    member.Delete();
                }

                // Totals are recomputed whether or not the removal was confirmed.
                this.UpdateProductKitTotals();
            }
        }

        private void UpdateProductKitTotals()
        {
            // Only products of the Kit type have derived totals; for other types the fields are
            // left alone.
            if (_product.productType == (Business.Model.ProductType)Charm.Objects.Specs.Store.Inventory.ProductType.Kit)
            {
                // Price and suggested retail are both the sum of member prices and cost is half of
                // that, for example members priced 10 and 30 give price 40, suggested retail 40
                // and cost 20.
                _product.price = _product.ProductKitMembers.Sum(kit => kit.price);

                _product.suggestedRetail = _product.ProductKitMembers.Sum(kit => kit.price);

                _product.cost = _product.price / 2;
            }
        }

        private void gvKits_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            // Editing any kit grid cell, such as a member price, recomputes the kit totals.
            this.UpdateProductKitTotals();
        }

        private void GcSuggestedProducts_Click(object sender, EventArgs e)
        {
        }

        private void GcExternalInventory_Click(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Components are disposed only on an explicit dispose, before the base class cleans
            // up.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
