/*
 * Drives the desktop client's inventory work through the same view models and model methods its
 * screens call, against the shared business test database, and then checks what was stored. Tests
 * that need stock data first call Seed with a tag of their own to get a fresh location, vendor and
 * two products. OnHand reads stock back by summing inventory log rows. Every unit of work comes
 * from one system session taken from the fixture. A test that needs committed data for a later
 * step commits its unit of work and opens a new one to read it back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Charm.Tests.Business;
using DevExpress.Xpo;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.Charm.Objects.Specs.Store.Inventory;
using Galtefen.JSMS.Application.Inventory.BookDesigner;
using Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel;
using Galtefen.JSMS.Application.Inventory.ReceiveOrder;
using Galtefen.JSMS.Application.Inventory.StoreTransfer;
using Galtefen.JSMS.Business;
using Galtefen.JSMS.Business.ExportImport.Model;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;
using Xunit;
using InventoryTaskStatus = Galtefen.JSMS.Business.Model.InventoryTaskStatus;
using InventoryTaskType = Galtefen.JSMS.Business.Model.InventoryTaskType;
using ReceivedOrderStatus = Galtefen.Charm.Objects.DTO.Inventory.ReceivedOrderStatus;

namespace Charm.Tests.Inventory
{
    /// <summary>
    /// The desktop client's inventory jobs through the view models and model calls its screens make
    /// (ReceiveOrderForm, AddStoreTransferScreen, InventoryTaskList, ProductExportForm, ProductXmlImportForm), on the
    /// business test database.
    /// </summary>
    [Collection("Business")]
    public class InventoryTests
    {
        /// <summary>
        /// The fixture's system session; every unit of work and view model in these tests is built
        /// on it, so what one test commits stays in the database the others use.
        /// </summary>
        private readonly AppSession _session;

        /// <summary>
        /// xUnit passes in the fixture of the "Business" collection, which is created once and
        /// shared by every class in that collection, so the session is not rebuilt for each test.
        /// </summary>
        public InventoryTests(BusinessFixture fixture)
        {
            _session = fixture.AppState.systemSession;
        }

        /// <summary>A location, a vendor and two products of its own, so each test stands alone.</summary>
        private (int location, int vendor, int shirt, int cap) Seed(string tag)
        {
            // All objects are created and committed in one unit of work, and the ids are read only
            // after CommitChanges, so the tuple holds the stored keys.
            using (var uow = _session.BeginUnitOfWork())
            {
                // The tag goes into the names and style numbers: Seed("PO") gives "Store PO",
                // "Vendor PO", "SHIRT-PO" and "CAP-PO".
                var location = new ProductLocation(uow) { description = "Store " + tag, isSellable = true };
                var vendor = new ProductVendor(uow) { name = "Vendor " + tag };
                // The shirt's cost of 10 is what a purchase order line totals from; in the vendor
                // cost test, five shirts come to 5 × 10 = 50.
                var shirt = new Product(uow) { styleNumber = "SHIRT-" + tag, title = "Shirt", cost = 10m, price = 25m, vendor = vendor, Active = true };
                var cap = new Product(uow) { styleNumber = "CAP-" + tag, title = "Cap", cost = 4m, price = 12m, vendor = vendor, Active = true };
                // A purchase-order-receipt default location is added only when none exists, so the
                // first seeded location keeps that role for the rest of the run and later seeds
                // leave it alone.
                if (!uow.Query<ProductLocationDefault>().Any(d => d.type == DefaultLocationType.PurchaseOrderReceipt))
                    new ProductLocationDefault(uow) { type = DefaultLocationType.PurchaseOrderReceipt, location = location };
                uow.CommitChanges();
                return (location.id, vendor.id, shirt.id, cap.id);
            }
        }

        /// <summary>
        /// Stock on hand is the sum of qtyOnHand over every inventory log row for the product at
        /// the location; the rows are loaded with ToList and summed in memory, and no rows give 0.
        /// </summary>
        private int OnHand(int productId, int locationId)
        {
            using (var uow = _session.BeginUnitOfWork())
                return uow.Query<ProductInventoryLog>().Where(l => l.product.id == productId && l.productLocation.id == locationId).ToList().Sum(l => l.qtyOnHand);
        }

        [Fact]
        public void ReceivingAPurchaseOrderPostsWhatArrivedIntoTheLocation()
        {
            var ids = Seed("PO");
            // Carries the committed order's key out of the unit of work so the view model can load
            // the order by id.
            int poId;
            using (var uow = _session.BeginUnitOfWork())
            {
                var po = new PurchaseOrder(uow) { vendor = uow.GetObjectByKey<ProductVendor>(ids.vendor), poNumber = "PO-T1", name = "Test order" };
                // Six shirts and four caps, which the receive order must copy as its ordered
                // quantities.
                po.addNewDetail(ids.shirt, 6);
                po.addNewDetail(ids.cap, 4);
                // The order and its lines are committed before Submit, and Submit's changes are
                // committed after it.
                uow.CommitChanges();
                po.Submit();
                uow.CommitChanges();
                poId = po.id;
            }

            // as the receive wizard hands the order to the receive form, which posts it
            var vm = new ReceiveOrderFormViewModel(_session, new SystemSettingsRepository(_session));
            vm.CreateNewReceiveOrder(poId, ids.vendor, ids.location);
            Assert.Equal(new[] { 6, 4 }, vm.ReceivedOrder.receivedOrderDetails.OrderBy(d => d.product.id).Select(d => d.qtyordered));
            // receiveAllProducts fills every received quantity, and the cap line is then cut to 3
            // so that one line arrives short.
            vm.ReceivedOrder.receiveAllProducts();
            vm.ReceivedOrder.receivedOrderDetails.Single(d => d.product.id == ids.cap).qtyreceived = 3;
            vm.ReceivedOrder.invoiceNumber = "INV-1";
            // Posting makes the form read-only, marks the order Received, numbers it with an RO
            // prefix and writes stock of 6 shirts and 3 caps into the location.
            vm.PostAndSave();

            Assert.True(vm.IsReadOnlyForData);
            Assert.Equal(ReceivedOrderStatus.Received, vm.ReceivedOrder.status);
            Assert.StartsWith("RO", vm.ReceivedOrder.roNumber);
            Assert.Equal(6, OnHand(ids.shirt, ids.location));
            Assert.Equal(3, OnHand(ids.cap, ids.location));
            // An order that is already posted cannot be posted again; the second call throws.
            Assert.Throws<InvalidOperationException>(() => vm.PostAndSave());
        }

        [Fact]
        public void APostedOrderWithOneProductOnTwoShortLinesShowsEachLinesOwnAdjustment()
        {
            var ids = Seed("RA");
            // the setting is set in a unit of work that is never committed, so other tests keep the default
            using (var settingsUow = _session.BeginUnitOfWork())
            {
                var settings = new SystemSettingsRepository(settingsUow);
                settings.SetSetting("system.inventoryorders.receiveorders.createadjustments", "true");
                var vm = new ReceiveOrderFormViewModel(_session, settings);
                // A null purchase order id gives a receive order with no purchase order behind it,
                // to which lines are added by hand.
                vm.CreateNewReceiveOrder(null, ids.vendor, ids.location);
                var shirt = vm.UnitOfWork.GetObjectByKey<Product>(ids.shirt);
                // Two lines for the same product: 6 ordered with 5 received, and 4 ordered with 2
                // received.
                vm.ReceivedOrder.receivedOrderDetails.Add(new ReceivedOrderDetail(vm.UnitOfWork) { product = shirt, qtyordered = 6, qtyreceived = 5 });
                vm.ReceivedOrder.receivedOrderDetails.Add(new ReceivedOrderDetail(vm.UnitOfWork) { product = shirt, qtyordered = 4, qtyreceived = 2 });
                vm.ReceivedOrder.invoiceNumber = "INV-RA";
                vm.PostAndSave();

                // Loading by id in a second view model shows the order as it was saved.
                var reopened = new ReceiveOrderFormViewModel(_session, settings);
                reopened.LoadExistingWithId(vm.ReceivedOrder.id);
                // Sorted by ordered quantity, descending, the 6-line comes first with 5 − 6 = −1,
                // then the 4-line with 2 − 4 = −2. Each line keeps its own shortfall rather than
                // one total for the product.
                var lines = reopened.ReceivedOrder.receivedOrderDetails.OrderByDescending(d => d.qtyordered).ToList();
                Assert.Equal(new int?[] { -1, -2 }, lines.Select(d => d.QtyAdjusted));
                Assert.Equal(new int?[] { 5, 2 }, lines.Select(d => d.ActuallyReceived));
            }
        }

        [Fact]
        public void AddingAProductAgainToAPurchaseOrderRaisesTheLinesVendorCostWithItsQuantity()
        {
            var ids = Seed("VC");
            using (var uow = _session.BeginUnitOfWork())
            {
                // Vendor cost 8 goes on the shirt, whose cost from Seed is 10.
                uow.GetObjectByKey<Product>(ids.shirt).vendorCost = 8m;
                var po = new PurchaseOrder(uow) { vendor = uow.GetObjectByKey<ProductVendor>(ids.vendor), poNumber = "PO-VC", name = "Vendor cost" };
                po.addNewDetail(ids.shirt, 2);
                // Adding the shirt again adds to its existing line instead of making a second one,
                // so the single line holds 2 + 3 = 5.
                po.addNewDetail(ids.shirt, 3);
                // total is 5 × 10 = 50 and totalVendorCost 5 × 8 = 40. The unit of work is never
                // committed, so the order is not saved.
                Assert.Equal(50m, po.purchaseOrderDetails.Single().total);
                Assert.Equal(40m, po.purchaseOrderDetails.Single().totalVendorCost);
            }
        }

        [Fact]
        public void ACopiedBookKeepsItsSheetsGridAndTheProductsAndSizesOfTheirTiles()
        {
            using (var uow = _session.BeginUnitOfWork())
            {
                // The tile's product is only a new Guid; the copy must carry that same value.
                var product = Guid.NewGuid();
                var book = new Book(uow) { Code = "BK-COPY", description = "Book" };
                var sheet = new Sheet(uow) { Title = "Page", Rows = 4, Cols = 5, showIt = true };
                sheet.sheetItems.Add(new SheetItem(uow) { RowNumber = 1, ColNumber = 2, Height = 2, Width = 3, ProductGid = product });
                book.Sheets.Add(sheet);

                var copy = new Book(uow);
                // CopyBook fills the empty book from the source: sheets keep their rows and
                // columns, and tiles keep their position, span and product. Nothing is committed.
                copy.CopyBook(book);
                var copiedSheet = copy.Sheets.Single();
                var tile = copiedSheet.sheetItems.Single();
                Assert.Equal(new[] { 4, 5 }, new[] { copiedSheet.Rows, copiedSheet.Cols });
                Assert.Equal(new[] { 1, 2, 2, 3 }, new[] { tile.RowNumber, tile.ColNumber, tile.Height, tile.Width });
                Assert.Equal(product, tile.ProductGid);
            }
        }

        [Fact]
        public void ATileDraggedOneCellUpAndLeftKeepsItsSize()
        {
            // a 4 x 4 sheet of 100-pixel cells in the book designer, with a 2 x 2 tile at (1, 1)
            using (var form = new Form { ClientSize = new Size(400, 400) })
            {
                // The panel fills the 400 × 400 client area, so each of the 4 columns and 4 rows
                // is 400 / 4 = 100 pixels.
                var panel = new SheetViewPanel { Dock = DockStyle.Fill };
                form.Controls.Add(panel);
                var sheet = new SheetVm(new BookVm()) { Rows = 4, Cols = 4 };
                // The tile starts at cell (1, 1) and spans 2 × 2 cells, covering pixels 100 to 300
                // in both directions.
                var tile = new SheetItemVm(sheet) { Coordinates = new Rectangle(1, 1, 2, 2) };
                sheet.SheetItems.Add(tile);
                panel.SheetVm = sheet;
                form.Show();

                // dropped on the empty cell (0, 0), so its new place overlaps its old one only
                var drop = panel.PointToScreen(new Point(50, 50));
                // The drop point is given in screen coordinates. Panel point (50, 50) lies in cell
                // (0, 0). The data text names the dragged tile as "sheetItem:" followed by its id.
                var args = new DragEventArgs(new DataObject($"sheetItem:{tile.Id}"), 0, drop.X, drop.Y,
                    DragDropEffects.Move, DragDropEffects.Move);
                // OnDragDrop is protected on Control, so reflection calls it directly with the
                // built event args in place of a real mouse drag.
                typeof(Control).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { args });
                // Moved to (0, 0), the tile keeps its 2 × 2 size even though its new cells overlap
                // its old ones at (1, 1).
                Assert.Equal(new Rectangle(0, 0, 2, 2), tile.Coordinates);
                form.Close();
            }
        }

        [Fact]
        public void AStoreTransferOutIsSavedOnceItHasALocationAndLinesWithQuantities()
        {
            var ids = Seed("ST");
            // The view model comes from the service locator, as it does for the screen.
            var vm = ServiceLocator.Resolve<AddStoreTransferScreenViewModel>();
            vm.CreateNewStoreTransferOut();
            var order = vm.StoreTransferOrder;
            // The location is checked before the lines: a new transfer out first fails for its
            // missing location, and once a location is set it fails for having no lines.
            Assert.Equal(AddStoreTransferScreenViewModel.ValidationResult.ProductLocationIsRequired, vm.CanSave());

            order.location = vm.UnitOfWork.GetObjectByKey<ProductLocation>(ids.location);
            Assert.Equal(AddStoreTransferScreenViewModel.ValidationResult.NoDetails, vm.CanSave());
            var shirt = vm.UnitOfWork.GetObjectByKey<Product>(ids.shirt);
            order.AddNewTransferOutDetail(shirt, 1);
            // The same product added twice becomes one line whose received quantity is 1 + 1 = 2.
            order.AddNewTransferOutDetail(shirt, 1);
            Assert.Equal(2, order.receivedOrderDetails.Single().qtyreceived);
            // the screen has the view model look at the order again after each line it adds
            vm.UpdateFromModel();
            // With a line in place, the order can move to Preparing but not yet to Ready for
            // pickup.
            Assert.True(vm.CanSetPreparing);
            Assert.False(vm.CanSetReadyForPickup);

            // Save is given an empty list of cloud stores.
            vm.Stores = new System.Collections.Generic.List<Galtefen.JSMS.Business.Model.CloudData.CloudStore>();
            vm.Save();
            // The number is "ST-", the saved id padded to six digits, then "-"; id 42 gives
            // "ST-000042-". It is checked after Save, so it uses the id the save assigned.
            Assert.Equal($"ST-{order.id:000000}-", order.roNumber);
            Assert.Equal("Draft", vm.StatusText);
            // Read in a new unit of work, the stored order has the transfer-out type.
            using (var uow = _session.BeginUnitOfWork())
                Assert.Equal(ReceivedOrderType.InterStoreTransferOut, uow.GetObjectByKey<ReceivedOrder>(order.id).type);
        }

        [Fact]
        public void PastingAPictureIntoTheStoreTransfersExcelImportGivesNoLines()
        {
            // the import dialog's Paste while the clipboard holds a copied picture, no text
            System.Windows.Forms.Clipboard.SetImage(new System.Drawing.Bitmap(4, 4));
            // The importer reads the clipboard; with only a 4 × 4 bitmap there and no text, it
            // yields no items.
            var importer = new Galtefen.JSMS.Business.Services.Import.ExcelClipboard.ExcelClipboardImporter();
            importer.ImportData();
            Assert.Empty(importer.Items);
        }

        [Fact]
        public void AnInventoryCountCompletesWhenTheCountsMatchAndWaitsWhenOneDiffers()
        {
            var ids = Seed("IC");
            using (var uow = _session.BeginUnitOfWork())
            {
                // Task settings are added only if none are stored yet, so a database that already
                // has them keeps its own.
                if (!uow.Query<InventoryTaskSettings>().Any())
                    new InventoryTaskSettings(uow) { NumOldestToInclude = 0, IncludeOldestOnEmptyDaily = false };
                // stock put in the location as the adjustment form posts it
                var adjustment = ProductInventoryAdjustment.CreateNew(uow, _session, ProductInventoryAdjustmentType.RegularAdjustment);
                adjustment.ProductLocation = uow.GetObjectByKey<ProductLocation>(ids.location);
                adjustment.Details.Add(new ProductInventoryAdjustmentDetail(uow) { Product = uow.GetObjectByKey<Product>(ids.shirt), QtyOnHandAdjustment = 5 });
                adjustment.Details.Add(new ProductInventoryAdjustmentDetail(uow) { Product = uow.GetObjectByKey<Product>(ids.cap), QtyOnHandAdjustment = 2 });
                // Posting puts 5 shirts and 2 caps into the seeded location before the commit.
                adjustment.Post();
                uow.CommitChanges();
            }

            int taskId;
            using (var uow = _session.BeginUnitOfWork())
            {
                // as the new-task form makes a daily scan of the location
                var task = new InventoryTask(uow)
                {
                    AssignedUser = uow.Query<Galtefen.JSMS.Business.Model.Admin.Security.User>().First(u => u.UserName == "admin"),
                    Type = InventoryTaskType.DailyScan,
                    Status = InventoryTaskStatus.Created,
                    CreatedDate = DateTime.Now,
                    Location = uow.GetObjectByKey<ProductLocation>(ids.location),
                    Title = "Count"
                };
                // Initialize fills the task's details. The assertion expects the shirt and the
                // cap, compared as sorted ids so that their order doesn't matter.
                task.Initialize();
                uow.CommitChanges();
                taskId = task.id;
                Assert.Equal(new[] { ids.shirt, ids.cap }.OrderBy(i => i), task.TaskDetails.Select(d => d.Product.id).OrderBy(i => i));
            }

            // the task list's buttons: begin counting, counts, done counting, reconcile
            using (var uow = _session.BeginUnitOfWork())
            {
                var task = uow.GetObjectByKey<InventoryTask>(taskId);
                Assert.True(task.CanBeginCounting());
                // Counting begins. Each count equals the system quantity except the cap's, which
                // is one over: 2 + 1 = 3.
                task.SetAsInProgress();
                foreach (var detail in task.TaskDetails)
                    detail.QtyCounted = detail.QtySystem + (detail.Product.id == ids.cap ? 1 : 0);
                task.SetAsDoneCounting();
                // With one count off, reconcile returns false and the task stays in Done counting.
                Assert.False(task.AttemptToReconcile());
                Assert.Equal(InventoryTaskStatus.DoneCounting, task.Status);

                // Bringing the cap back to 2 makes every count match, so reconcile returns true.
                // The commit stores the Completed status that a fresh unit of work then reads
                // back.
                task.TaskDetails.Single(d => d.Product.id == ids.cap).QtyCounted -= 1;
                Assert.True(task.AttemptToReconcile());
                uow.CommitChanges();
            }
            using (var uow = _session.BeginUnitOfWork())
                Assert.Equal(InventoryTaskStatus.Completed, uow.GetObjectByKey<InventoryTask>(taskId).Status);
        }

        [Fact]
        public void AnAuditWithOneOfItsTwoTasksCompleteIsFiftyPercentComplete()
        {
            using (var uow = _session.BeginUnitOfWork())
            {
                var audit = new InventoryAudit(uow);
                audit.Tasks.Add(new InventoryTask(uow) { Title = "Front", Status = InventoryTaskStatus.Complete });
                audit.Tasks.Add(new InventoryTask(uow) { Title = "Back", Status = InventoryTaskStatus.InProgress });
                // One complete task out of two gives 1 / 2 × 100 = 50. Nothing is committed.
                audit.CalculateTotals();
                Assert.Equal(50m, audit.PercentCompleted);
            }
        }

        [Fact]
        public void AProductWithoutAVendorIsExported()
        {
            int productId;
            using (var uow = _session.BeginUnitOfWork())
            {
                // The belt is saved with no vendor set.
                var belt = new Product(uow) { styleNumber = "BELT-EX", title = "Belt", price = 8m, Active = true };
                uow.CommitChanges();
                productId = belt.id;
            }

            // as ProductExportForm writes the products ticked in its list
            var file = Path.GetTempFileName();
            // The export writes to the temporary file between BeginExport and EndExport, and each
            // ExportProduct call adds one product by id.
            var export = new ProductExportCollection(_session) { IncludeTitle = true };
            export.BeginExport(file);
            export.ExportProduct(productId);
            export.EndExport();

            // The product is read back from the first ProductExportDTO under the root's Products
            // element, and the file is deleted before the asserts.
            var exported = ProductExportDTO.FromXElement(XDocument.Load(file).Root.Element("Products").Element("ProductExportDTO"));
            File.Delete(file);
            Assert.Equal("BELT-EX", exported.styleNumber);
            Assert.Null(exported.vendor);
        }

        [Fact]
        public void AnImportedProductWhoseVendorIsNotStoredKeepsItsVendor()
        {
            var ids = Seed("IMP");
            using (var uow = _session.BeginUnitOfWork())
            {
                // as ProductXmlImportForm maps a product of the file onto the stored one
                var shirt = uow.GetObjectByKey<Product>(ids.shirt);
                // The DTO matches the shirt by style number and Gid but names a vendor that is not
                // stored. It has an empty list of old style numbers.
                var imported = new ProductExportDTO { styleNumber = shirt.styleNumber, gid = shirt.Gid, vendor = "Vendor elsewhere", oldStyleNumbers = new List<string>() };
                imported.MapToProduct(shirt, uow, false, false, false, false, false);
                // After mapping, the shirt still has its seeded vendor; if the vendor had been
                // cleared, vendor?.id would be null and the check would fail.
                Assert.Equal(ids.vendor, shirt.vendor?.id);
            }
        }
    }
}
