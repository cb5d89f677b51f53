/*
 * Models one rectangular tile on a sheet. Its position and extent are stored as Row, Col, Width
 * and Height in landscape grid cells and exposed through Coordinates, which returns a rotated
 * portrait rectangle when the owning book's UsePotraitCoordinates flag is set. Location and Size
 * are projections of Coordinates, and writes to any of them end in the four stored fields. Each
 * change notification is raised on the tile and then forwarded to the owning SheetVm. A
 * Coordinates write pauses notifications, collects the names raised meanwhile and replays them
 * once each afterwards.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Application.Annotations;

namespace Galtefen.JSMS.Application.Inventory.BookDesigner.ViewModel
{
    public class SheetItemVm : INotifyPropertyChanged
    {
        /// <summary>
        /// While true, OnPropertyChanged adds names to _pendingEvents instead of raising them,
        /// dropping duplicates, since every field setter also raises Coordinates.
        /// </summary>
        private bool _pauseNotificationEvents;
        private List<string> _pendingEvents;
        
        public SheetItemVm(SheetVm sheetVm)
        {
            _sheetVm = sheetVm;
        }

        /// <summary>
        /// The field initializer runs before the constructor body. It takes the current value of
        /// the static BookVm.cur_id and then decrements the counter, so each newly created tile
        /// gets a lower id than the one before.
        /// </summary>
        private int _id = BookVm.cur_id--;
        
        [Browsable(false)]
        public int Id
        {
            get { return _id; }
            set { _id = value; }
        }

        private int _row;
        
        [Browsable(false)]
        public int Row
        {
            get { return _row; }
            set
            {
                if (value == _row) return;
                _row = value;
                OnPropertyChanged();
                OnPropertyChanged("Coordinates");
                OnPropertyChanged("Location");
            }
        }

        private int _col;

        [Browsable(false)]
        public int Col
        {
            get { return _col; }
            set
            {
                if (value == _col) return;
                _col = value;
                OnPropertyChanged();
                OnPropertyChanged("Coordinates");
                OnPropertyChanged("Location");
            }
        }

        private int _width;

        [Browsable(false)]
        public int Width
        {
            get { return _width; }
            set
            {
                if (value == _width) return;
                _width = value;
                OnPropertyChanged();
                OnPropertyChanged("Coordinates");
                OnPropertyChanged("Size");
            }
        }

        private int _height;

        [Browsable(false)]
        public int Height
        {
            get { return _height; }
            set
            {
                if (value == _height) return;
                _height = value;
                OnPropertyChanged();
                OnPropertyChanged("Coordinates");
                OnPropertyChanged("Size");
            }
        }
        
        private List<System.Guid> _products = new List<System.Guid>();

        [Browsable(false)]
        public List<System.Guid> Products
        {
            get { return _products; }
            set
            {
                // List<T> compares by reference, so assigning the same instance raises nothing,
                // and adding or removing Guids inside the list never raises a notification from
                // this property.
                if (Equals(value, _products)) return;
                _products = value;
                OnPropertyChanged();
            }
        }

        private Image _image;

        [Browsable(false)]
        public Image Image
        {
            get { return _image; }
            set
            {
                if (Equals(value, _image)) return;
                _image = value;
                OnPropertyChanged();
            }
        }

        private SheetVm _sheetVm;

        [Browsable(false)]
        public SheetVm SheetVm
        {
            get { return _sheetVm; }
            set
            {
                if (Equals(value, _sheetVm)) return;
                _sheetVm = value;
                OnPropertyChanged();
                // Moving the tile to another sheet can change its portrait coordinates, so the
                // computed position properties are announced again.
                OnPropertyChanged("Coordinates");
                OnPropertyChanged("Location");
            }
        }
        
        /// <summary>
        /// This flag and the two Resolved properties below store values without raising
        /// PropertyChanged, so bound views are not told when they change.
        /// </summary>
        private bool _resolved;

        [Browsable(false)]
        public bool Resolved
        {
            get { return _resolved; }
            set
            {
                if (value == _resolved) return;
                _resolved = value;
            }
        }
        
        private Image _resolvedImage;

        [Browsable(false)]
        public Image ResolvedImage
        {
            get { return _resolvedImage; }
            set
            {
                if (Equals(value, _resolvedImage)) return;
                _resolvedImage = value;
            }
        }

        private string _resolvedStyleNumber;

        [Browsable(false)]
        public string ResolvedStyleNumber
        {
            get { return _resolvedStyleNumber; }
            set 
            {
                if (value == _resolvedStyleNumber) return;
                _resolvedStyleNumber = value;
            }
        }
        
        public Point Location
        {
            get { return new Point(Coordinates.X, Coordinates.Y); }
            set
            {
                // Rectangle is a struct, so the current Coordinates are copied and only the
                // position is replaced. The whole rectangle is then written back, which keeps the
                // size and batches the notifications.
                var r = Coordinates;
                r.X = value.X;
                r.Y = value.Y;
                Coordinates = r;
            }
        }

        public Size Size
        {
            get { return new Size(Coordinates.Width, Coordinates.Height); }
            set
            {
                // In portrait mode the size goes through Coordinates, so the rotation is applied
                // and notifications are batched. In landscape the Height and Width setters are
                // called directly, and each raises its notifications immediately.
                if (SheetVm.BookVm.UsePotraitCoordinates)
                {
                    var r = Coordinates;
                    r.Height = value.Height;
                    r.Width = value.Width;
                    Coordinates = r;
                }
                else
                {
                    Height = value.Height;
                    Width = value.Width;
                }
            }
        }

        
        [Browsable(false)]
        public Rectangle Coordinates
        {
            get => SheetVm.BookVm.UsePotraitCoordinates ? PotraitCoordinates : LandscapeCoordinates;
            set
            {
                try
                {
                    // Each field setter raises its own name plus Coordinates and Location or Size.
                    // Pausing first means listeners see each name once, and only after all four
                    // fields hold the new rectangle. The finally block resumes notifications even
                    // if a setter throws.
                    PauseNotificationEvents();
                    if (SheetVm.BookVm.UsePotraitCoordinates)
                        PotraitCoordinates = value;
                    else
                        LandscapeCoordinates = value;
                }
                finally
                {
                    ResumeNotificationEvents();
                }
            }
        }

        public bool Contains(Rectangle box)
        {
            return Coordinates.Contains(box);
        }

        /// <summary>
        /// A point is inside when X &lt;= point.X &lt; X + Width, and likewise for Y. For example,
        /// a tile at X 2 with Width 3 contains X 2 to 4 but not 5.
        /// </summary>
        public bool Contains(Point point)
        {
            return Coordinates.Contains(point);
        }
        
        
        [Browsable(false)]
        public Rectangle LandscapeCoordinates
        {
            get { return new Rectangle(Col, Row, Width, Height); }
            set
            {
                Col = value.Left;
                Row = value.Top;
                Width = value.Width;
                Height = value.Height;
            }
        }

        [Browsable(false)]
        public Rectangle PotraitCoordinates
        {
            // This rotates the landscape rectangle. Rows become portrait X counted back from the
            // sheet's portrait width (its Rows), columns become Y, and width and height swap. For
            // example, with sheet Rows 10, Row 2, Height 3, Col 4 and Width 1, the result is X
            // 10-2-3 = 5, Y 4, Width 3, Height 1.
            get { return new Rectangle() { X = SheetVm.PotraitSize.Width - Row - Height, Y = Col, Width = Height, Height = Width }; }
            set
            {
                // This is the inverse of the getter: the example rectangle (5, 4, 3, 1) gives back
                // Col 4, Row 10-5-3 = 2, Height 3 and Width 1.
                Col = value.Y;
                Row = SheetVm.PotraitSize.Width - value.X - value.Width;
                Height = value.Width;
                Width = value.Height;
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            if (_pauseNotificationEvents)
            {
                if (!_pendingEvents.Contains(propertyName))
                    _pendingEvents.Add(propertyName);
                return;
            }
            
            // Outside a pause, each name goes first to this tile's listeners and then to the
            // owning sheet as a SheetItems change, so one field edit can raise several sheet
            // events.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            SheetVm?.RaiseChildChangedEvent();
        }

        private void PauseNotificationEvents()
        {
            _pauseNotificationEvents = true;
            _pendingEvents = new List<string>();
        }

        private void ResumeNotificationEvents()
        {
            // The flag is cleared before the replay so each queued name passes through
            // OnPropertyChanged and is actually raised, including the forward to the sheet.
            _pauseNotificationEvents = false;
            foreach (var evt in _pendingEvents)
                OnPropertyChanged(evt);
        }
    }
    
    
}
