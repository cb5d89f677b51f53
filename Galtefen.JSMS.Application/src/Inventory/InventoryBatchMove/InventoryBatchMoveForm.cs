/*
 * Builds a move worksheet in a DataTable bound to a banded grid: one row per product, fixed
 * columns for the source, and four columns per destination whose names end in that destination's
 * index. Every query, on-hand lookup and the final booking go through one unit of work opened on
 * Load, so Load must run before any other handler. Choosing a source or destination, or adding
 * products, calls RefreshQuantities to re-read on-hand and level figures. Fill and hand edits set
 * per-destination quantities, and TotalToMove keeps the source total in step. Move checks each
 * total against the source stock before booking a single posted move adjustment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Galtefen.Charm.Objects.DTO.Inventory;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.DataAccess;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryBatchMove
{
    using Product = Galtefen.JSMS.Business.Model.Product;

    /// <summary>
    /// Moves the stock of many products from one location to several others at once: one row per
    /// product, a source band (on hand, total to remove) and a band per destination (min, max, on
    /// hand, quantity to add). Fill suggests, for each destination, what brings it up to its max
    /// level from the source's stock; Move books one posted move adjustment with a pair of lines
    /// per product and destination.
    /// </summary>
    public partial class InventoryBatchMoveForm : BaseForm
    {
        private readonly AppSession _appSession;
        /// <summary>
        /// Opened on Load and shared by every query, InventoryData lookup and the committed move
        /// for the form's lifetime.
        /// </summary>
        private UnitOfWork _uow;
        private InventoryData _inventoryData;
        private SourceBand _sourceBand;
        /// <summary>
        /// A band's position in this list is the index suffix of its DataTable columns; for
        /// example, the second destination uses DestinationQtyToMove1.
        /// </summary>
        private readonly List<DestinationBand> _destinationBands = new List<DestinationBand>();
        private readonly DataTable _rows = new DataTable("Moves");
        /// <summary>
        /// True while RefreshQuantities writes cells, so bgvMoves_CellValueChanged ignores those
        /// writes.
        /// </summary>
        private bool _recalculating;

        public InventoryBatchMoveForm(AppSession appSession)
        {
            _appSession = appSession;
            InitializeComponent();
        }

        private void InventoryBatchMoveForm_Load(object sender, EventArgs e)
        {
            _uow = _appSession.BeginUnitOfWork();
            _inventoryData = new InventoryData(_uow);
            var locations = _uow.Query<ProductLocation>().OrderBy(l => l.description).ToList();
            lkSource.Properties.DataSource = locations;
            // ToList makes a second list over the same ProductLocation objects, so the reference
            // comparisons in btnAddDestination_Click match items chosen in either lookup.
            lkDestination.Properties.DataSource = locations.ToList();
            // Quantity columns hold ints; cells of columns added later start as DBNull in existing
            // rows, which RefreshQuantities and TotalToMove both handle.
            _rows.Columns.Add("ProductId", typeof(int));
            _rows.Columns.Add("StyleNumber", typeof(string));
            _rows.Columns.Add("Title", typeof(string));
            _rows.Columns.Add("SourceQtyOnHand", typeof(int));
            _rows.Columns.Add("SourceQtyToMove", typeof(int));
            gcMoves.DataSource = _rows;
        }

        private ProductLocation Source => lkSource.EditValue as ProductLocation;

        /// <summary>
        /// Requires a non-null location; callers check Source first or pass a band's location.
        /// </summary>
        private int QtyOnHand(int productId, ProductLocation location) => _inventoryData.GetCurrentInventoryForProduct(productId, location.id);

        private void lkSource_EditValueChanged(object sender, EventArgs e)
        {
            if (_sourceBand != null)
            {
                // The band's removal leaves its columns in the view, so they go first.
                bgvMoves.Columns.Remove(_sourceBand.QtyRemovingColumn);
                bgvMoves.Columns.Remove(_sourceBand.QtyToMoveColumn);
                _sourceBand.RemoveFromGrid();
            }
            // Clearing the source leaves no band, and RefreshQuantities then shows 0 on hand for
            // every row.
            _sourceBand = Source == null ? null : new SourceBand(Source, bgvMoves);
            RefreshQuantities();
        }

        private void btnAddDestination_Click(object sender, EventArgs e)
        {
            if (!(lkDestination.EditValue is ProductLocation destination))
            {
                return;
            }
            // Compares references, which works because both lookups hold the same objects; the
            // source itself is also refused as a destination.
            if (destination == Source || _destinationBands.Any(b => b.Location == destination))
            {
                XtraMessageBox.Show(this, "This location is already in the move.", Text);
                return;
            }
            // The new band's index is the count before adding, so the first destination gets
            // suffix 0. No code here removes bands, so the suffixes stay contiguous and match the
            // loops over _destinationBands.
            var idx = _destinationBands.Count;
            _rows.Columns.Add($"DestinationMax{idx}", typeof(int));
            _rows.Columns.Add($"DestinationMin{idx}", typeof(int));
            _rows.Columns.Add($"DestinationQtyOnHand{idx}", typeof(int));
            _rows.Columns.Add($"DestinationQtyToMove{idx}", typeof(int));
            _destinationBands.Add(new DestinationBand(idx, destination, bgvMoves));
            RefreshQuantities();
        }

        private void AddProducts(IEnumerable<Product> products)
        {
            foreach (var product in products)
            {
                // Skips products already in the table, including repeats within the same batch,
                // because each new row is added before the next product is checked.
                if (_rows.Rows.Cast<DataRow>().Any(r => (int)r["ProductId"] == product.id))
                {
                    continue;
                }
                var row = _rows.NewRow();
                row["ProductId"] = product.id;
                row["StyleNumber"] = product.styleNumber;
                row["Title"] = product.title;
                _rows.Rows.Add(row);
            }
            RefreshQuantities();
        }

        private void btnAddFromSheet_Click(object sender, EventArgs e) => AddProducts(AddProductsForm.ShowForm(_uow, this));

        private void btnAddStyle_Click(object sender, EventArgs e)
        {
            // Matches the trimmed text exactly and takes the first matching product; the box is
            // cleared only when a product is found.
            var product = _uow.Query<Product>().FirstOrDefault(p => p.styleNumber == txtStyleNumber.Text.Trim());
            if (product == null)
            {
                XtraMessageBox.Show(this, Properties.Resources.ReceiveOrderForm_AddProductToReceivedOrder_Product_not_found, Text);
                return;
            }
            AddProducts(new[] { product });
            txtStyleNumber.Text = "";
        }

        /// <summary>Reads each row's on-hand quantities and each destination's min and max levels.</summary>
        private void RefreshQuantities()
        {
            _recalculating = true;
            try
            {
                foreach (DataRow row in _rows.Rows)
                {
                    // Loaded by key from the shared unit of work so its location levels can be
                    // read.
                    var product = _uow.GetObjectByKey<Product>((int)row["ProductId"]);
                    row["SourceQtyOnHand"] = Source == null ? 0 : QtyOnHand(product.id, Source);
                    for (var i = 0; i < _destinationBands.Count; i++)
                    {
                        var location = _destinationBands[i].Location;
                        // A destination with no level record for the product shows a min and max
                        // of 0.
                        var level = product.productLocationLevels.FirstOrDefault(l => l.ProductLocation == location);
                        row[$"DestinationMin{i}"] = level?.minQty ?? 0;
                        row[$"DestinationMax{i}"] = level?.maxQty ?? 0;
                        row[$"DestinationQtyOnHand{i}"] = QtyOnHand(product.id, location);
                        // Only empty cells, such as those of a just-added destination, become 0;
                        // quantities already entered or filled survive a refresh.
                        if (row[$"DestinationQtyToMove{i}"] == DBNull.Value)
                        {
                            row[$"DestinationQtyToMove{i}"] = 0;
                        }
                    }
                    row["SourceQtyToMove"] = TotalToMove(row);
                }
            }
            finally
            {
                _recalculating = false;
            }
            gcMoves.RefreshDataSource();
        }

        private int TotalToMove(DataRow row) =>
            Enumerable.Range(0, _destinationBands.Count).Sum(i => row[$"DestinationQtyToMove{i}"] is int qty ? qty : 0);

        private void bgvMoves_CellValueChanged(object sender, DevExpress.XtraGrid.Views.Base.CellValueChangedEventArgs e)
        {
            if (_recalculating)
            {
                return;
            }
            // Recomputes the source total of only the edited row.
            if ((bgvMoves.GetRow(e.RowHandle) as DataRowView)?.Row is DataRow row)
            {
                row["SourceQtyToMove"] = TotalToMove(row);
            }
        }

        /// <summary>Suggests for each destination what brings it up to its max level, while the source has stock.</summary>
        private void btnFill_Click(object sender, EventArgs e)
        {
            foreach (DataRow row in _rows.Rows)
            {
                var available = (int)row["SourceQtyOnHand"];
                for (var i = 0; i < _destinationBands.Count; i++)
                {
                    // Earlier destinations are served first. Example: the source holds 10.
                    // Destination 0 has max 6 and 2 on hand, so it wants 4 and gets 4, leaving 6.
                    // Destination 1 has max 12 and 3 on hand, so it wants 9 but gets 6. A
                    // destination already above its max wants 0.
                    var wanted = Math.Max(0, (int)row[$"DestinationMax{i}"] - (int)row[$"DestinationQtyOnHand{i}"]);
                    var qty = Math.Min(wanted, Math.Max(0, available));
                    row[$"DestinationQtyToMove{i}"] = qty;
                    available -= qty;
                }
                row["SourceQtyToMove"] = TotalToMove(row);
            }
            gcMoves.RefreshDataSource();
        }

        private void btnMove_Click(object sender, EventArgs e)
        {
            // Pushes any cell still being edited into its DataRow before the totals are read.
            bgvMoves.CloseEditor();
            bgvMoves.UpdateCurrentRow();
            if (Source == null || !_destinationBands.Any())
            {
                XtraMessageBox.Show(this, "Please select the source location and at least one destination.", Text);
                return;
            }
            var rows = _rows.Rows.Cast<DataRow>().ToList();
            // Totals are recomputed from the destination cells so the checks below use current
            // values.
            rows.ForEach(r => r["SourceQtyToMove"] = TotalToMove(r));
            // A single row asking for more than the source holds blocks the whole move, and
            // nothing is booked.
            if (rows.Any(r => (int)r["SourceQtyToMove"] > (int)r["SourceQtyOnHand"]))
            {
                XtraMessageBox.Show(this, "The source location does not hold the quantity to move of some products.", Text);
                return;
            }
            // With nothing to move, the method returns silently and creates no adjustment.
            if (!rows.Any(r => (int)r["SourceQtyToMove"] > 0))
            {
                return;
            }
            var adjustment = ProductInventoryAdjustment.CreateNew(_uow, _appSession, ProductInventoryAdjustmentType.move);
            adjustment.comments = "Inventory batch move from " + Source.description;
            foreach (var row in rows)
            {
                var product = _uow.GetObjectByKey<Product>((int)row["ProductId"]);
                for (var i = 0; i < _destinationBands.Count; i++)
                {
                    var qty = row[$"DestinationQtyToMove{i}"] is int q ? q : 0;
                    if (qty > 0)
                    {
                        // One AddMove call is made for each product and destination with a
                        // positive quantity; zero and empty cells are skipped.
                        adjustment.AddMove(product, Source, _destinationBands[i].Location, qty);
                    }
                }
            }
            // Post runs before CommitChanges, so the commit saves the adjustment in its posted
            // state.
            adjustment.Post();
            _uow.CommitChanges();
            XtraMessageBox.Show(this, "Inventory moved: " + adjustment.Number, Text);
            // Entered quantities are cleared, so the refresh below starts every destination at 0
            // and reads the on-hand figures again.
            foreach (DataRow row in _rows.Rows)
            {
                for (var i = 0; i < _destinationBands.Count; i++)
                {
                    row[$"DestinationQtyToMove{i}"] = 0;
                }
            }
            RefreshQuantities();
        }

        private void btnClose_Click(object sender, EventArgs e) => Close();
    }
}
