/*
 * Defines the grid behind a book: a Sheet has a size in Rows and Cols plus display fields, and it
 * aggregates SheetItem tiles. Each tile is placed by RowNumber and ColNumber and spans Height by
 * Width cells. Both are XPO persistent objects whose setters go through SetPropertyValue, so the
 * Session tracks their changes. CopySheet and CopySheetItem copy values only and leave owner
 * references to the caller, as Book.CopyBook and CopySheet do. A sheet loaded with a zero
 * dimension gets a default grid of 6 rows by 10 columns.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Galtefen.Charm.Objects.Dto;
using Galtefen.Charm.Objects.Specs;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.JSMS.Business.Helpers;

namespace Galtefen.JSMS.Business.Model
    {
    /// <summary>
    /// One tile on a sheet's grid; it refers to its product only by Gid and holds no object link to
    /// a product.
    /// </summary>
    public class SheetItem : BaseDOWithGid, IIdentifiedByGid
        {
        /// <summary>
        /// A new tile covers a single cell until its span is set.
        /// </summary>
        private int _height = 1;
        private int _width = 1;

        public SheetItem(Session s)
            : base(s)
            {
            }

        public int RowNumber
            {
            get
                {
                return _rowNumber;
                }
            set
                {
                SetPropertyValue("RowNumber", ref _rowNumber, value);
                }
            }
        public int ColNumber
            {
            get
                {
                return _colNumber;
                }
            set
                {
                SetPropertyValue("ColNumber", ref _colNumber, value);
                }
            }
        public int Height
            {
            get
                {
                return _height;
                }
            set
                {
                SetPropertyValue("Height", ref _height, value);
                }
            }
        public int Width
            {
            get
                {
                return _width;
                }
            set
                {
                SetPropertyValue("Width", ref _width, value);
                }
            }
        public Guid ProductGid
            {
            get
                {
                return _productGid;
                }
            set
                {
                SetPropertyValue("ProductGid", ref _productGid, value);
                }
            }
        /// <summary>
        /// Back reference for Sheet.sheetItems; the association name must match on both ends.
        /// </summary>
        [Association("SheetSheetItem")]
        public Sheet sheet
            {
            get
                {
                return _sheet;
                }
            set
                {
                SetPropertyValue("sheet", ref _sheet, value);
                }
            }

        int _rowNumber;
        int _colNumber;
        Guid _productGid;
        Sheet _sheet;

        /// <summary>
        /// Copies the grid position, size and product from another tile. The caller sets the owning sheet.
        /// </summary>
        internal void CopySheetItem(SheetItem shtItem)
            {
            ColNumber = shtItem.ColNumber; 
            RowNumber = shtItem.RowNumber;
            Height = shtItem.Height;
            Width = shtItem.Width;
            ProductGid = shtItem.ProductGid;
            }
        }

    /// <summary>
    /// A page of the book laid out as a Rows by Cols grid of tiles.
    /// </summary>
    public class Sheet : BaseDOWithGid, IIdentifiedByGid
        {
        private int _rows;
        private int _cols;
        /// <summary>
        /// New sheets are shown by default; Book.visibleSheets filters on this flag.
        /// </summary>
        private bool _showIt = true;

        public Sheet(Session s)
            : base(s)
            {
            }

        public int Rows
            {
            get
                {
                return _rows;
                }
            set
                {
                SetPropertyValue("Rows", ref _rows, value);
                }
            }

        public int Cols
            {
            get
                {
                return _cols;
                }
            set
                {
                SetPropertyValue("Cols", ref _cols, value);
                }
            }

        public bool showIt
            {
            get
                {
                return _showIt;
                }
            set
                {
                SetPropertyValue("showIt", ref _showIt, value);
                }
            }

        public string description
            {
            get
                {
                return _description;
                }
            set
                {
                SetPropertyValue("description", ref _description, value);
                }
            }

        public string Title
            {
            get
                {
                return _title;
                }
            set
                {
                SetPropertyValue("Title", ref _title, value);
                }
            }

        public int Seq
            {
            get
                {
                return _seq;
                }
            set
                {
                SetPropertyValue("Seq", ref _seq, value);
                }
            }

        /// <summary>
        /// Owning book; Book.Sheets is the aggregated end of BookSheets.
        /// </summary>
        [Association("BookSheets")]
        public Book book
            {
            get
                {
                return _book;
                }
            set
                {
                SetPropertyValue("book", ref _book, value);
                }
            }

        /// <summary>
        /// Aggregated, so XPO deletes a sheet's tiles together with the sheet.
        /// </summary>
        [Association("SheetSheetItem")]
        [Aggregated]
        public XPCollection<SheetItem> sheetItems
            {
            get
                {
                return GetCollection<SheetItem>("sheetItems");
                }
            }

        string _description;
        string _title;

        int _seq;
        Book _book;

        /// <summary>
        /// Copies this sheet's own values, then deep-copies every tile into this object's Session;
        /// the caller sets the book reference.
        /// </summary>
        public void CopySheet(Sheet sht)
            {
            this.description = sht.description;
            this.Rows = sht.Rows;
            this.Cols = sht.Cols;
            this.Seq = sht.Seq;
            this.showIt = sht.showIt;
            this.Title = sht.Title;

            foreach (SheetItem shtItem in sht.sheetItems)
                {
                SheetItem newSheetItem = new SheetItem(this.Session);
                newSheetItem.CopySheetItem(shtItem);
                // CopySheetItem leaves the owner unset, so the tile is linked to this sheet before
                // the add.
                newSheetItem.sheet = this;
                this.sheetItems.Add(newSheetItem);
                }
            }

        /// <summary>
        /// Runs when the object is read from the data store, not on construction, so a newly
        /// created sheet keeps 0 until it is loaded again. Each dimension is checked on its own: a
        /// stored sheet with Rows 0 and Cols 4 loads as 6 by 4.
        /// </summary>
        protected override void OnLoaded()
            {
            base.OnLoaded();
            if (this.Rows == 0) this.Rows = 6;
            if (this.Cols == 0) this.Cols = 10;
            }
        }
    }
