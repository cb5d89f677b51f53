/*
 * A grid band for one destination location in a banded grid view holds four columns: Min, Max, a
 * read-only Qty and an editable Add. The constructor builds the columns and gives each field name
 * the band's idx as a suffix. That way several destination bands can share one view, each bound to
 * its own data fields. For example, idx 2 gives DestinationMin2, DestinationMax2,
 * DestinationQtyOnHand2 and DestinationQtyToMove2. The columns are registered with the view, the
 * base class's Band is added to the view, and the columns are placed in that band. RemoveFromGrid
 * takes the four columns back out of the view before handing over to the base class.
 */
using System.Collections.Generic;
using DevExpress.XtraGrid.Views.BandedGrid;
using Galtefen.JSMS.Business.Model;

namespace Galtefen.JSMS.Application.Inventory.InventoryBatchMove
{
    public class DestinationBand : LocationBand
    {
        public BandedGridColumn MaxLevelColumn { get; set; }
        public BandedGridColumn MinLevelColumn { get; set; }
        public BandedGridColumn QtyToMoveColumn { get; set; }
        public BandedGridColumn QtyToAddColumn { get; set; }

        public DestinationBand(int idx, ProductLocation destination, BandedGridView bgv)
            : base(bgv, destination)
        {
            MaxLevelColumn = new BandedGridColumn();
            MinLevelColumn = new BandedGridColumn();
            QtyToAddColumn = new BandedGridColumn();
            QtyToMoveColumn = new BandedGridColumn();

            MaxLevelColumn.FieldName = string.Format("DestinationMax{0}", idx);
            MaxLevelColumn.Name = string.Format("DestinationMan{0}", idx);
            MaxLevelColumn.Visible = true;
            MaxLevelColumn.Caption = "Max";

            MinLevelColumn.FieldName = string.Format("DestinationMin{0}", idx);
            MinLevelColumn.Name = string.Format("DestinationMin{0}", idx);
            MinLevelColumn.Visible = true;
            MinLevelColumn.Caption = "Min";

            QtyToAddColumn.FieldName = string.Format("DestinationQtyOnHand{0}", idx);
            QtyToAddColumn.Name = string.Format("DestinationQtyOnHand{0}", idx);
            QtyToAddColumn.Visible = true;
            QtyToAddColumn.Caption = "Qty";
            // Qty only shows the stored field and cannot be edited or focused, so Add is the
            // band's quantity entry cell.
            QtyToAddColumn.OptionsColumn.AllowEdit = false;
            QtyToAddColumn.OptionsColumn.AllowFocus = false;

            QtyToMoveColumn.FieldName = string.Format("DestinationQtyToMove{0}", idx);
            QtyToMoveColumn.Name = string.Format("DestinationQtyToMove{0}", idx);
            QtyToMoveColumn.Visible = true;
            QtyToMoveColumn.Caption = "Add";

            // Columns join the view's column collection here and are assigned to the band below.
            // Within the band they appear in the order they are added there: Min, Max, Qty, Add.
            bgv.Columns.AddRange(new BandedGridColumn[] {
            this.MaxLevelColumn,
            this.MinLevelColumn,
            this.QtyToAddColumn,
            this.QtyToMoveColumn});
            bgv.Bands.Add(this.Band);

            this.Band.Columns.Add(this.MinLevelColumn);
            this.Band.Columns.Add(this.MaxLevelColumn);
            this.Band.Columns.Add(this.QtyToAddColumn);
            this.Band.Columns.Add(this.QtyToMoveColumn);
            // The band width of 160 equals the four 40-wide columns set below.
            this.Band.Width = 160;

            this.MaxLevelColumn.Width = 40;
            this.MinLevelColumn.Width = 40;
            this.QtyToAddColumn.Width = 40;
            this.QtyToMoveColumn.Width = 40;
        }

        public override void RemoveFromGrid()
        {
            // These are the same four columns the constructor added to the view. They are removed
            // before the base class cleans up.
            this.BandedGridView.Columns.Remove(this.MaxLevelColumn);
            this.BandedGridView.Columns.Remove(this.MinLevelColumn);
            this.BandedGridView.Columns.Remove(this.QtyToAddColumn);
            this.BandedGridView.Columns.Remove(this.QtyToMoveColumn);

            base.RemoveFromGrid();
        }

    }
}
