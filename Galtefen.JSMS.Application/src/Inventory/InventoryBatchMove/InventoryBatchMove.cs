/*
 * Builds banded-grid bands for product locations. LocationBand makes a fixed-width band captioned
 * with the location's description but does not add it to a view. SourceBand adds that band pinned
 * left, with two read-only columns and a rule that bolds rows with a nonzero move quantity.
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using Galtefen.JSMS.Business.Model;
using System.Collections.Generic;

namespace Galtefen.JSMS.Application.Inventory.InventoryBatchMove
{
    public class LocationBand
    {
        public BandedGridView BandedGridView { get; set; }
        public GridBand Band { get; set; }
        public ProductLocation Location { get; set; }
        /// <summary>
        /// The location must be non-null because its description becomes the caption.
        /// </summary>
        public LocationBand(BandedGridView bgv, ProductLocation location)

        {
            BandedGridView = bgv;

            Location = location;

            Band = new GridBand();
            Band.Caption = Location.description;
            Band.OptionsBand.FixedWidth = true;

        }
        public virtual void RemoveFromGrid()
        {
            // Only the band is removed; columns a subclass added to the view's Columns stay there.
            BandedGridView.Bands.Remove(Band);
        }
    }
    public class SourceBand : LocationBand
    {
        public BandedGridColumn QtyToMoveColumn { get; set; }
        public BandedGridColumn QtyRemovingColumn { get; set; }
        /// <summary>
        /// The parameters are in the reverse order of the base constructor's.
        /// </summary>
        public SourceBand(ProductLocation location, BandedGridView bgv) : base(bgv, location)
        {
            Band.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
            QtyRemovingColumn = new BandedGridColumn();
            QtyToMoveColumn = new BandedGridColumn();
            // The field names are constant, so every SourceBand binds to the same SourceQtyOnHand
            // and SourceQtyToMove row properties.
            QtyRemovingColumn.FieldName = $"SourceQtyOnHand";
            QtyRemovingColumn.Name = $"SourceQtyOnHand";
            QtyRemovingColumn.Visible = true;
            QtyRemovingColumn.Caption = "Qty";
            QtyRemovingColumn.OptionsColumn.AllowEdit = false;
            QtyRemovingColumn.OptionsColumn.AllowFocus = false;
            QtyToMoveColumn.FieldName = $"SourceQtyToMove";
            QtyToMoveColumn.Name = $"SourceQtyToMove";
            QtyToMoveColumn.Visible = true;
            QtyToMoveColumn.Caption = "Remove";
            QtyToMoveColumn.OptionsColumn.AllowEdit = false;
            QtyToMoveColumn.OptionsColumn.AllowFocus = false;

            bgv.Columns.AddRange(new GridColumn[] { QtyRemovingColumn, QtyToMoveColumn });
            bgv.Bands.Add(Band);
            Band.Columns.Add(QtyRemovingColumn);
            Band.Columns.Add(QtyToMoveColumn);

            // 160 equals the two 80-wide columns, so both fit the fixed-width band.
            Band.Width = 160;
            QtyRemovingColumn.Width = 80;
            QtyToMoveColumn.Width = 80;


            // This bolds the whole row when the Remove value is not 0. For example, 3 gives bold
            // and 0 stays normal.
            DevExpress.XtraGrid.StyleFormatCondition zeroMove = new DevExpress.XtraGrid.StyleFormatCondition();
            zeroMove.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            zeroMove.Appearance.Options.UseFont = true;
            zeroMove.ApplyToRow = true;
            zeroMove.Column = QtyToMoveColumn;
            zeroMove.Value1 = 0;
            zeroMove.Condition = DevExpress.XtraGrid.FormatConditionEnum.NotEqual;
            bgv.FormatConditions.AddRange(new DevExpress.XtraGrid.StyleFormatCondition[] {
            zeroMove});
        }

    }
}
