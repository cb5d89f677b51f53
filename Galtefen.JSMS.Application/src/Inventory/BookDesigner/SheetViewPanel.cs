/*
 * Displays a sheet as a grid of cells and paints its items over the grid, and lets the user select
 * items and rearrange them by drag and drop. Window pixels map to cells through one cell size,
 * found by dividing the client size by the sheet size; ToWindowRectangle and
 * SheetPointFromWindowPoint convert between the two. Each paint raises ResolveItem or ResolveImage
 * for every item so that handlers can fill in its image and style number before it is drawn. A
 * mouse press selects an item and starts a drag carrying "sheetItem:Id" text. DragOver and
 * DragDrop accept that text or "product:Guid" text, and a drop edits the sheet's items while
 * _pauseRefreshes keeps PropertyChanged from repainting midway.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using Galtefen.JSMS.Application.Helper;
using Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner
{
    public partial class SheetViewPanel : PictureBox
    {
        /// <summary>
        /// While true, SheetVm property changes do not repaint; DragDrop sets it for the length of
        /// its edits and clears it in finally.
        /// </summary>
        private bool _pauseRefreshes;
        private SheetItemVm _selectedItemVm;
        private SheetVm _sheetVm;

        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;
        public event EventHandler<ResolveItemEventArgs> ResolveItem;
        public event EventHandler<ResolveItemEventArgs> ResolveImage;

        public SheetItemVm SelectedItemVm
        {
            get => _selectedItemVm;
            // Repaints before raising SelectedItemChanged, and raises the event even when the
            // value is unchanged, so MouseDown compares before assigning.
            set
            {
                var old = _selectedItemVm;
                _selectedItemVm = value;
                Refresh();
                SelectedItemChanged?.Invoke(this, new SelectedItemChangedEventArgs
                {
                    OldSheetItemVm = old,
                    NewSheetItemVm = value
                });
            }
        }

        public SheetVm SheetVm
        {
            get => _sheetVm;
            // Moves the PropertyChanged subscription from the old sheet to the new one so a
            // replaced sheet can no longer repaint this panel; null is accepted and paints
            // nothing.
            set
            {
                if (_sheetVm != null)
                    _sheetVm.PropertyChanged -= SheetVmPropertyChanged;
                _sheetVm = value;
                if (_sheetVm != null)
                    _sheetVm.PropertyChanged += SheetVmPropertyChanged;
                RefreshScreen();
            }
        }

        private void SheetVmPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (_pauseRefreshes == false)
                RefreshScreen();
        }


        /// <summary>
        /// Selectable and TabStop let the panel take focus; ResizeRedraw matters because every cell
        /// size comes from ClientSize; AllowDrop is required for the drag handlers wired by
        /// InitializeComponent.
        /// </summary>
        public SheetViewPanel()
        {
            InitializeComponent();
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
            ResizeRedraw = true;
            DoubleBuffered = true;
            AllowDrop = true;
            RefreshScreen();
        }

        /// <summary>
        /// Takes focus before base raises MouseDown, so focus moves ahead of the selection change
        /// and the blocking DoDragDrop.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            base.OnMouseDown(e);
        }

        /// <summary>
        /// Entering and leaving focus each force a repaint.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            Invalidate();
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            Invalidate();
            base.OnLeave(e);
        }
        /// <summary>
        /// Refresh paints synchronously between SuspendDrawing and ResumeDrawing, and finally makes
        /// ResumeDrawing run even when painting throws.
        /// </summary>
        public void RefreshScreen()
        {
            try
            {
                DrawingControl.SuspendDrawing(this);
                Refresh();
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                DrawingControl.ResumeDrawing(this);
            }
        }


        /// <summary>
        /// Returns the first item whose Contains accepts the cell, or null; callers check for a
        /// missing sheet before calling.
        /// </summary>
        public SheetItemVm GetItemInSheetPoint(Point point) => _sheetVm.SheetItems.FirstOrDefault(si => si.Contains(point));

        /// <summary>
        /// Drag event coordinates are screen coordinates, so they pass through PointToClient before
        /// the cell lookup.
        /// </summary>
        public SheetItemVm GetItemInScreenPoint(int x, int y)
        {
            var clientPoint = PointToClient(new Point(x, y));
            var sheetPoint = SheetPointFromWindowPoint(clientPoint.X, clientPoint.Y);
            return GetItemInSheetPoint(sheetPoint);
        }

        public Point GetSheetPointFromScreenPoint(int x, int y)
        {
            var clientPoint = PointToClient(new Point(x, y));
            return SheetPointFromWindowPoint(clientPoint.X, clientPoint.Y);
        }





        /// <summary>
        /// Floors both divisions; for example, a 1038x677 client area over a 4x3 sheet gives
        /// 259x225-pixel cells, and the leftover pixels at the right and bottom edges belong to no
        /// cell.
        /// </summary>
        private Size GetBoxWindowSize() => new Size(
            (int)Math.Floor((double)ClientSize.Width / _sheetVm.Size.Width),
            (int)Math.Floor((double)ClientSize.Height / _sheetVm.Size.Height));

        /// <summary>
        /// Scales cell units by the cell size; with 259x225 cells, an item at (1,0) two cells wide
        /// becomes X=259, Y=0, Width=518, Height=225.
        /// </summary>
        public Rectangle ToWindowRectangle(Rectangle sheetCoordinates)
        {
            var box = GetBoxWindowSize();
            return new Rectangle
            {
                X = sheetCoordinates.X * box.Width,
                Y = sheetCoordinates.Y * box.Height,
                Width = box.Width * sheetCoordinates.Width,
                Height = box.Height * sheetCoordinates.Height
            };
        }


        /// <summary>
        /// With 259x225 cells, the window point (600,500) floors to cell (2,2). The (-1,-1) result
        /// for a missing sheet fails DragDrop's bounds check, so DragDrop returns before reading
        /// _sheetVm.
        /// </summary>
        public Point SheetPointFromWindowPoint(int x, int y)
        {
            if (_sheetVm == null) return new Point(-1, -1);
            var box = GetBoxWindowSize();
            var x0 = (int)Math.Floor((double)x / box.Width);
            var y0 = (int)Math.Floor((double)y / box.Height);
            return new Point(x0, y0);
        }

        private void SheetViewPanel_Paint(object sender, PaintEventArgs e)
        {
            if (_sheetVm == null)
                return;

            using (var border = new Pen(Color.LightGray, 1))
            {
                border.Alignment = PenAlignment.Inset;
                border.DashStyle = DashStyle.DashDot;
                DrawLines(e.Graphics, border);
                DrawItems(e.Graphics);
            }
        }



        /// <summary>
        /// Resolve events are raised on every paint: unresolved items ask for item data, and
        /// resolved ones ask for an image.
        /// </summary>
        public void DrawItems(Graphics graphics)
        {
            foreach (var si in _sheetVm.SheetItems)
            {
                if (si.Resolved == false)
                    OnResolveItem(si);
                else
                    OnResolveImage(si);

                var rect = ToWindowRectangle(si.Coordinates);
                // Shrinking width and height by one keeps the selection border inside the item's
                // pixel area.
                if (si == SelectedItemVm)
                    using (var pen = new Pen(Color.Black, 2))
                        graphics.DrawRectangle(pen, rect.X, rect.Y, rect.Width - 1, rect.Height - 1);

                if (si.ResolvedImage != null)
                {
                    // The image is inset 20 px on the left and 21 on the right, and stops 29 px
                    // above the bottom so the 18 px style-number strip below stays clear; a
                    // 259x225 cell gives a 218x190 image.
                    graphics.DrawImage(si.ResolvedImage, rect.X + 20, rect.Y + 6, rect.Width - 41, rect.Height - 35);
                    // The image is disposed once drawn; a later paint draws whatever ResolvedImage
                    // holds after the resolve events at the top of this loop.
                    si.ResolvedImage.Dispose();
                }
                if (si.ResolvedStyleNumber != null)
                {
                    using (var brush = new SolidBrush(Color.Black))
                    using (var format = new StringFormat
                           {
                               Alignment = StringAlignment.Center
                           })
                        graphics.DrawString(si.ResolvedStyleNumber, Font,
                            brush,
                            new Rectangle(rect.X, rect.Y + rect.Height - 20, rect.Width, 18),
                            format);
                }
            }
        }

        public void DrawLines(Graphics graphics, Pen pen)
        {
            if (_sheetVm == null)
                return;

            // Visits every cell row by row and outlines only cells that no item's Contains
            // accepts, so the dashed grid shows just where no item covers the cell.
            for (var sheetY = 0; sheetY < _sheetVm.Size.Height; sheetY++)
            for (var sheetX = 0; sheetX < _sheetVm.Size.Width; sheetX++)
            {
                var sheetRect = new Rectangle(sheetX, sheetY, 1, 1);

                if (SheetVm.SheetItems.Any(i => i.Contains(sheetRect)))
                    continue;

                var drawingRect = ToWindowRectangle(sheetRect);
                // Removing one pixel keeps the right and bottom edges inside the cell, so
                // neighbouring outlines do not overlap.
                drawingRect.Width--;
                drawingRect.Height--;
                graphics.DrawRectangle(pen, drawingRect);
            }
        }

        public void OnResolveItem(SheetItemVm itemVmToResolve)
        {
            ResolveItem?.Invoke(this, new ResolveItemEventArgs
            {
                ItemVmToResolve = itemVmToResolve
            });
        }

        public void OnResolveImage(SheetItemVm itemVmToResolve)
        {
            ResolveImage?.Invoke(this, new ResolveItemEventArgs
            {
                ItemVmToResolve = itemVmToResolve
            });
        }

        private void SheetViewPanel_MouseDown(object sender, MouseEventArgs e)
        {
            // The hit cell becomes the selection; a click on an empty cell clears the selection
            // and starts no drag.
            if (e.X < 0 || e.Y < 0)
                return;
            if (_sheetVm == null)
                return;

            var sheetPoint = SheetPointFromWindowPoint(e.X, e.Y);
            var si = GetItemInSheetPoint(sheetPoint);
            if (SelectedItemVm != si)
                SelectedItemVm = si;
            if (si == null)
                return;
            // The payload text is the format DataAsSheetItem parses on the drop.
            DoDragDrop($"sheetItem:{si.Id}", DragDropEffects.Move | DragDropEffects.Copy);
        }

        /// <summary>
        /// Both accepted payloads show Move over an empty cell and Copy over an occupied one;
        /// DragDrop does not read Effect, and any other data shows None.
        /// </summary>
        private void SheetViewPanel_DragOver(object sender, DragEventArgs e)
        {
            if (_sheetVm == null)
            {
                e.Effect = DragDropEffects.None;
                return;
            }
            var itemInPoint = GetItemInScreenPoint(e.X, e.Y);
            if (DataAsSheetItem(e.Data) != null)
            {
                e.Effect = itemInPoint == null ? DragDropEffects.Move : DragDropEffects.Copy;
            }
            else if (DataAsProduct(e.Data).HasValue)
            {
                e.Effect = itemInPoint == null ? DragDropEffects.Move : DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        private void SheetViewPanel_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                _pauseRefreshes = true;
                var sheetPoint = GetSheetPointFromScreenPoint(e.X, e.Y);
                // Drops outside the grid are ignored; this includes the leftover edge pixels,
                // whose floored cell index equals the sheet size.
                if (sheetPoint.X < 0 || sheetPoint.Y < 0 ||
                    sheetPoint.X >= _sheetVm.Size.Width || sheetPoint.Y >= _sheetVm.Size.Height)
                    return;

                var siInPoint = GetItemInSheetPoint(sheetPoint);

                var siFromData = DataAsSheetItem(e.Data);
                
                if (siFromData != null)
                {
                    // Dropping an item onto its own cell changes nothing.
                    if (siInPoint == siFromData)
                        return;

                    // An item already on the target cell is replaced, and it is removed before the
                    // overlap check so it cannot force the shrink.
                    if (siInPoint != null)
                        _sheetVm.SheetItems.Remove(siInPoint);

                    var newCoordinates =
                        new Rectangle(sheetPoint.X, sheetPoint.Y, siFromData.Width, siFromData.Height);

                    // If the full-size item would overlap another item, it is shrunk to a single
                    // cell. The dragged item is skipped, so it does not collide with its own old
                    // place.
                    if (SheetVm.SheetItems.Any(si => si != siFromData && si.Coordinates.IntersectsWith(newCoordinates)) ||
                        newCoordinates.Right > _sheetVm.Size.Width || newCoordinates.Bottom > _sheetVm.Size.Height)
                    {
                        // For example, on a 4x3 sheet, a 2x1 item dropped at (3,0) has Right 5,
                        // which is past width 4, so it lands as 1x1 at (3,0).
                        newCoordinates.Width = 1;
                        newCoordinates.Height = 1;
                    }

                    siFromData.Coordinates = newCoordinates;

                    SelectedItemVm = siFromData;
                }
                else
                {
                    var productId = DataAsProduct(e.Data);
                    if (productId.HasValue)
                    {
                        if (siInPoint != null)
                        {
                            // Dropping a product onto an item replaces all of its products with
                            // this one, and clearing Resolved makes the next paint raise
                            // ResolveItem for it.
                            siInPoint.Products.RemoveAll(p => true);
                            siInPoint.Products.Add(productId.Value);
                            siInPoint.Resolved = false;
                            SelectedItemVm = siInPoint;
                        }
                        else
                        {
                            // Dropping a product onto an empty cell creates a one-cell item
                            // holding that product.
                            var item = new SheetItemVm(_sheetVm)
                            {
                                Coordinates = new Rectangle(sheetPoint.X, sheetPoint.Y, 1, 1)
                            };
                            item.Products.Add(productId.Value);
                            _sheetVm.SheetItems.Add(item);

                            SelectedItemVm = item;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                _pauseRefreshes = false;
                Focus();
            }
        }

        /// <summary>
        /// Accepts only "sheetItem:&lt;int&gt;" text whose id matches an item of the current sheet;
        /// anything else yields null.
        /// </summary>
        public SheetItemVm DataAsSheetItem(IDataObject data)
        {
            if (!(data.GetData(typeof(string)) is string dataString))
                return null;

            var split = dataString.Split(':');
            if (split.Length != 2)
                return null;

            if (split[0] == "sheetItem" && int.TryParse(split[1], out var sId))
                return _sheetVm.SheetItems.FirstOrDefault(si => si.Id == sId);

            return null;
        }

        /// <summary>
        /// Accepts only "product:&lt;Guid&gt;" text; any other text, and any text that splits into
        /// a number of parts other than two, yields null.
        /// </summary>
        public Guid? DataAsProduct(IDataObject data)
        {
            if (!(data.GetData(typeof(string)) is string dataString))
                return null;

            var split = dataString.Split(':');
            if (split.Length != 2)
                return null;

            if (split[0] == "product" && Guid.TryParse(split[1], out var sId))
                return sId;

            return null;
        }
    }
}
