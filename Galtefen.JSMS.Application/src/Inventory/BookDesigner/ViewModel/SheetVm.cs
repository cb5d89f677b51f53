/*
 * Models one sheet of a book: its grid dimensions, visibility, page number and the BindingList of
 * tiles placed on it, plus the tree-list hooks that order sheets by page under their book. Size
 * swaps axes in portrait mode, matching each tile's Coordinates. The edit methods build a
 * candidate rectangle from a tile's current Coordinates and reject it if it leaves the sheet or
 * overlaps another tile; only then is it written back. The GetItem methods scan cell by cell from
 * a tile's top-left corner for the nearest neighbour in one direction.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Application.Annotations;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel
{
    public class SheetVm: ITreeListItem, INotifyPropertyChanged
    {
        /// <summary>
        /// Ids come from a shared counter that starts at -1 and is decremented by each initializer,
        /// so the first SheetVm gets Id -1, the next -2, and so on, unless Id is set explicitly.
        /// </summary>
        private int _id = cur_id--;
        private string _name;
        private System.Guid _gid = System.Guid.NewGuid();
        private BookVm _bookVm;
        private int _rows;
        private int _cols;
        internal static int cur_id = -1;
        private bool _showIt = true;
        private int _pageNumber;

        public event PropertyChangedEventHandler PropertyChanged;
        private BindingList<SheetItemVm> _sheetItems = new BindingList<SheetItemVm>();

        public SheetVm(BookVm bookVm)
        {
            BookVm = bookVm;
        }

        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            set
            {
                if (value == _id) return;
                _id = value;
                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        public System.Guid Gid
        {
            get { return _gid; }
            set { _gid = value; }
        }

        [Browsable(true), DisplayName("Name")]
        public string Name
        {
            get { return _name; }
            set
            {
                if (value == _name) return;
                _name = value;
                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        public BookVm BookVm
        {
            get { return _bookVm; }
            set
            {
                if (Equals(value, _bookVm)) return;
                _bookVm = value;
                OnPropertyChanged();
            }
        }

        [Browsable(true), DisplayName("Visible")]
        public bool ShowIt
        {
            get { return _showIt; }
            set
            {
                if (value == _showIt) return;
                _showIt = value;
                OnPropertyChanged();
            }
        }

        [Browsable(true), DisplayName("Rows")]
        public int Rows
        {
            get { return _rows; }
            set
            {
                if (value == _rows) return;
                _rows = value;
                OnPropertyChanged();
            }
        }

        [Browsable(true), DisplayName("Cols")]
        public int Cols
        {
            get { return _cols; }
            set
            {
                if (value == _cols) return;
                _cols = value;
                OnPropertyChanged();
            }
        }

        [Browsable(false)]
        public int PageNumber
        {
            get { return _pageNumber; }
            set
            {
                if (value == _pageNumber) return;
                _pageNumber = value;
                OnPropertyChanged();
                // SortOrder is read from _pageNumber, so a bound tree is told to re-sort when the
                // page changes.
                OnPropertyChanged("SortOrder");
            }
        }

        [Browsable(false)]
        public BindingList<SheetItemVm> SheetItems
        {
            get { return _sheetItems; }
            set
            {
                if (Equals(value, _sheetItems)) return;
                _sheetItems = value;
                OnPropertyChanged();
            }
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Each tile's OnPropertyChanged calls this, so any tile edit reaches sheet listeners as a
        /// SheetItems change rather than under the tile's own property name.
        /// </summary>
        internal void RaiseChildChangedEvent()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("SheetItems"));
        }

        #region ITreeListItem implementation

        int ITreeListItem.SortOrder => _pageNumber; 

        System.Guid ITreeListItem.ParentGid => _bookVm.Gid;
        
        #endregion

        /// <summary>
        /// This returns the sheet size in whichever orientation the book currently uses, matching
        /// tile Coordinates so that bounds checks compare like with like.
        /// </summary>
        public Size Size
        {
            get => BookVm.UsePotraitCoordinates ? PotraitSize : LandscapeSize;
            set
            {
                if (BookVm.UsePotraitCoordinates)
                    PotraitSize = value;
                else
                    LandscapeSize = value;
            }
        }

        public Size LandscapeSize
        {
            get { return new Size(Cols, Rows); }
            set
            {   
                Cols = value.Width; 
                Rows = value.Height;
            }
        }
        /// <summary>
        /// Portrait swaps the axes. A sheet with 8 Cols and 12 Rows is 8 wide in landscape and 12
        /// wide in portrait, and SheetItemVm subtracts from this Width to rotate tile rows into X.
        /// </summary>
        public Size PotraitSize
        {
            get { return new Size(Rows, Cols); }
            set
            {   
                Rows = value.Width; 
                Cols = value.Height;
            }
        }

        private bool SheetItemsIntersectWithCoordinates(Rectangle coordinates, SheetItemVm excludeItem = null)
        {
            // System.Drawing intersection is strict, so tiles that share only an edge do not
            // collide: a tile at X 0 with Width 2 and one starting at X 2 may sit side by side.
            // Excluding the item lets a tile be checked without colliding with its own old
            // position.
            return SheetItems.Any(si => si.Coordinates.IntersectsWith(coordinates) && si != excludeItem);
        }

        /// <summary>
        /// A negative amount shrinks the tile. The adjusted current size is handed to
        /// ChangeItemSize, which decides whether the change is applied.
        /// </summary>
        public bool AddHeightToItem(SheetItemVm item, int amount = 1)
        {
            var newSize = item.Size;
            newSize.Height += amount;
            return ChangeItemSize(item, newSize);
        }
        public bool AddWidthToItem(SheetItemVm item, int amount = 1)
        {
            var newSize = item.Size;
            newSize.Width += amount;
            return ChangeItemSize(item, newSize);
        }

        /// <summary>
        /// The tile's current location is shifted by amount along X (a negative amount moves it
        /// back), and ChangeItemLocation accepts or rejects the result.
        /// </summary>
        public bool MoveItemX(SheetItemVm item, int amount = 1)
        {
            var newLoc = item.Location;
            newLoc.X += amount;
            return ChangeItemLocation(item, newLoc);
        }

        public bool MoveItemY(SheetItemVm item, int amount = 1)
        {
            var newLoc = item.Location;
            newLoc.Y  += amount;
            return ChangeItemLocation(item, newLoc);
        }

        public bool ChangeItemLocation(SheetItemVm item, Point newLocation)
        {
            if (newLocation.X < 0) return false;
            if (newLocation.Y < 0) return false;
            if (newLocation.X > Size.Width) return false;
            if (newLocation.Y > Size.Height) return false;
            
            var newCoords = item.Coordinates;
            newCoords.X = newLocation.X;
            newCoords.Y = newLocation.Y;
            
            // This rejects positions where the tile would stick out past the right or bottom edge.
            // For example, on a sheet 10 wide, a tile 3 wide can move to X 7 at most.
            if (!FitsInSheet(newCoords)) return false;
            if (!SheetItemsIntersectWithCoordinates(newCoords, item))
            {
                // Writing through Location keeps the size and goes through the tile's Coordinates
                // setter, so its notifications arrive as one batch. A true result means the move
                // was applied; every rejection leaves the tile untouched.
                item.Location = newCoords.Location;
                return true;
            }
            return false;
        }

        public bool ChangeItemSize(SheetItemVm item, Size newSize)
        {
            if (newSize.Width < 1) return false;
            if (newSize.Height <1 ) return false;
            // The new size is measured from the tile's current top-left corner. On a sheet 10
            // wide, a tile at X 7 may be 3 wide (7 + 3 = 10) but not 4.
            if (newSize.Width + item.Location.X > Size.Width) return false;
            if (newSize.Height + item.Location.Y > Size.Height) return false;
            
            var newCoords = item.Coordinates;
            newCoords.Width = newSize.Width;
            newCoords.Height = newSize.Height;
            
            if (!FitsInSheet(newCoords)) return false;
            if (!SheetItemsIntersectWithCoordinates(newCoords, item))
            {
                item.Coordinates = newCoords;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Containment is inclusive against the current-orientation sheet: the rectangle must start
        /// at 0 or more and end at or before Size, so one ending exactly on the edge fits.
        /// </summary>
        public bool FitsInSheet(Rectangle rect)
        {
            var bounds = new Rectangle(0, 0, Size.Width, Size.Height);
            return bounds.Contains(rect);
        }

        /// <summary>
        /// This walks up the column of the tile's left edge, from its top row to row 0. It returns
        /// the first other tile, in SheetItems order, that covers a cell, or null. Only that single
        /// column is tested.
        /// </summary>
        public SheetItemVm GetItemAbove(SheetItemVm item)
        {
            var targetLocation = item.Coordinates.Location;
            
            while (targetLocation.Y >= 0)
            {
                var matchingItem = SheetItems.FirstOrDefault(
                                            si => si.Contains(targetLocation) 
                                                   && 
                                                   si != item);
                if (matchingItem != null)
                    return matchingItem;
                
                targetLocation.Y--;
            }

            return null;
        }

        /// <summary>
        /// This is the same scan downward along the left-edge column, stopping before Size.Height.
        /// The first cells lie inside the item itself, which is excluded from the match.
        /// </summary>
        public SheetItemVm GetItemBelow(SheetItemVm item)
        {
            var targetLocation = item.Coordinates.Location;
            
            while (targetLocation.Y < Size.Height)
            {
                var matchingItem = SheetItems.FirstOrDefault(
                                            si => si.Contains(targetLocation) 
                                                  && 
                                                  si != item);
                if (matchingItem != null)
                    return matchingItem;
                
                targetLocation.Y ++;
            }

            return null;
        }

        /// <summary>
        /// This scans left along the item's top row, from its left edge to column 0, and returns
        /// the first other tile covering a cell, or null.
        /// </summary>
        public SheetItemVm GetItemLeftOf(SheetItemVm item)
        {
            var targetLocation = item.Coordinates.Location;
            
            while (targetLocation.X >= 0)
            {
                var matchingItem = SheetItems.FirstOrDefault(
                                            si => si.Contains(targetLocation) 
                                                  && 
                                                  si != item);
                if (matchingItem != null)
                    return matchingItem;
                
                targetLocation.X--;
            }

            return null;        
        }
        
        /// <summary>
        /// This scans right along the top row up to Size.Width - 1. Cells inside the item itself
        /// are passed over because it is excluded from the match.
        /// </summary>
        public SheetItemVm GetItemRightOf(SheetItemVm item)
        {
            var targetLocation = item.Coordinates.Location;
            
            while (targetLocation.X < Size.Width)
            {
                var matchingItem = SheetItems.FirstOrDefault(
                                            si => si.Contains(targetLocation) 
                                                  && 
                                                  si != item);
                if (matchingItem != null)
                    return matchingItem;
                
                targetLocation.X++;
            }

            return null;        
        }
    }
}
