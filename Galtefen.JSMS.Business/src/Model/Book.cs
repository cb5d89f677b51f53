/*
 * Models a book of sheets as XPO persistent objects: a Book aggregates Sheet objects, and each
 * Sheet aggregates SheetItem tiles, so the whole tree is copied and replicated as one unit.
 * CopyBook and CreateNewSheet build new sheets in the book's own Session. AsCharmObject flattens
 * the tree into a StoreBookDto with child lists ordered by id, and UpdateFromCharmObject writes
 * such a DTO back onto the existing tree through FullMapFrom. The DTO's Title field carries the
 * book's description in both directions, so the two mappings must change together.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using Galtefen.JSMS.Business.Model.Base;
using Galtefen.Charm.Objects.DTO.Ipad;
using Galtefen.Charm.Objects.Specs;
using Galtefen.Charm.Objects.Dto;
using Galtefen.JSMS.Business.Helpers;

namespace Galtefen.JSMS.Business.Model
    {
    public class Book : BaseBOWithGid, IRepV3RootEntityReplicatedToSlave<StoreBookDto>, IRepV3EntityReplicatedToSlave, ICloudManagedRootEntity
        {
        private string _code;
        private bool _isCloudManaged;
        private DateTime? _cloudRevTime;

        string _description;

        public Book(Session s)
            : base(s)
            {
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
        public string Code
            {
            get
                {
                return _code;
                }
            set
                {
                SetPropertyValue("Code", ref _code, value);
                }
            }

        #region ICloudManagedRootEntity
        /// <summary>
        /// Both cloud fields go out in AsCharmObject, but UpdateFromCharmObject does not read them
        /// back from the DTO.
        /// </summary>
        public bool IsCloudManaged
            {
            get { return _isCloudManaged; }
            set { SetPropertyValue("IsCloudManaged", ref _isCloudManaged, value); }
            }
        public DateTime? CloudRevTime
            {
            get { return _cloudRevTime; }
            set { SetPropertyValue("CloudRevTime", ref _cloudRevTime, value); }
            }
        #endregion

        /// <summary>
        /// Aggregated ties sheets to the book, so XPO deletes them with it; Sheet.book is the other
        /// end of BookSheets.
        /// </summary>
        [Association("BookSheets")]
        [Aggregated]
        public XPCollection<Sheet> Sheets
            {
            get
                {
                return GetCollection<Sheet>("Sheets");
                }
            }

        /// <summary>
        /// Builds a new list on every read, keeping only sheets with showIt set, sorted by Seq; it
        /// is not stored, so changes to the returned list never reach Sheets.
        /// </summary>
        [NonPersistent]
        [Browsable(false)]
        public List<Sheet> visibleSheets
            {
            get
                {
                return Sheets.Where(s => s.showIt).OrderBy(s => s.Seq).ToList();
                }
            }

        /// <summary>
        /// Deep-copies another book into this one: a fresh Sheet is created in this object's
        /// Session for each source sheet. Sheets this book already has are kept, and the copies are
        /// appended after them.
        /// </summary>
        public void CopyBook(Book bookToCopy)
            {
            this.Code = bookToCopy.Code;
            this.description = bookToCopy.description;

            foreach (Sheet sht in bookToCopy.Sheets)
                {
                Sheet newSheet = new Sheet(this.Session);
                newSheet.CopySheet(sht);
                // CopySheet leaves the owner unset, so the link to this book is made here before
                // the add.
                newSheet.book = this;
                this.Sheets.Add(newSheet);
                }
            }

        /// <summary>
        /// Appends one visible sheet with the given title and sequence, taking its description from
        /// the book. Its Rows and Cols stay 0 until Sheet.OnLoaded defaults them on a later load.
        /// </summary>
        public void CreateNewSheet(string title, string desc, int template, int seq)
            {
            Sheet newSheet = new Sheet(Session);

            newSheet.Seq = seq;
            newSheet.Title = title;
            newSheet.description = this.description;
            newSheet.showIt = true;

            Sheets.Add(newSheet);
            }

        #region Implementation of IRepV3EntityReplicatedToSlave

        object IRepV3EntityReplicatedToSlave.AsCharmObject()
            {
            return AsCharmObject();
            }

        /// <summary>
        /// Projects the book, its sheets and their items into new DTOs, materialised with ToList so
        /// no live XPO collection is handed out. Sorting by id makes the output order independent
        /// of load order, and a missing creating or modifying user gives a null Gid rather than an
        /// exception.
        /// </summary>
        public StoreBookDto AsCharmObject()
            {
            return new StoreBookDto
                {
                Gid = this.Gid,
                MasterId = this.id,
                Title = this.description,
                IsCloudManaged = this.IsCloudManaged,
                CloudRevTime = this.CloudRevTime.AsRepV3DateTime(),
                Code = this.Code,
                Sheets = this.Sheets.OrderBy(s=>s.id).Select(thisSheet => new StoreSheetDto
                    {
                    Gid = thisSheet.Gid,
                    MasterId = thisSheet.id,
                    Seq = thisSheet.Seq,
                    Title = thisSheet.Title,
                    Rows = thisSheet.Rows,
                    Cols = thisSheet.Cols,
                    Descrip = thisSheet.description,
                    IsVisible = thisSheet.showIt,

                    SheetItems = thisSheet.sheetItems.OrderBy(si=>si.id).Select(thisSheetSheetItem => new StoreSheetItemDto
                        {
                        Gid = thisSheetSheetItem.Gid,
                        MasterId = thisSheetSheetItem.id,
                        RowNumber = thisSheetSheetItem.RowNumber,
                        ColNumber = thisSheetSheetItem.ColNumber,
                        Height = thisSheetSheetItem.Height,
                        Width = thisSheetSheetItem.Width,
                        ProductGid = thisSheetSheetItem.ProductGid,
                        }).ToList(),
                    }).ToList(),

                ModifiedBy = modifiedBy?.Gid, 
                CreatedBy = createdBy?.Gid, 
                ModifiedTime = modifiedTime.AsRepV3DateTime(), 
                CreatedTime = createdTime.AsRepV3DateTime(),
                Comments = comments
                };
            }


        /// <summary>
        /// Updates this book in place from a DTO, with the lambdas filling each mapped sheet and
        /// item. Owner references are set inside them so every mapped sheet points at this book and
        /// every item at its sheet.
        /// </summary>
        public void UpdateFromCharmObject (StoreBookDto dto)
            {
            this.Code = dto.Code;
            this.description = dto.Title;

            Sheets.FullMapFrom(dto.Sheets, (src, dst) =>
            {
                dst.book = this;
                dst.Title = src.Title;
                dst.description = src.Descrip;
                dst.Cols = src.Cols;
                dst.Rows = src.Rows;
                dst.Seq = src.Seq;
                dst.showIt = src.IsVisible;

                dst.sheetItems.FullMapFrom(src.SheetItems, (sisrc, sidst) =>
                {
                    sidst.sheet = dst;
                    // A DTO item with no product is stored as Guid.Empty, since
                    // SheetItem.ProductGid is not nullable.
                    sidst.ProductGid = sisrc.ProductGid ?? Guid.Empty;
                    sidst.Height = sisrc.Height;
                    sidst.ColNumber = sisrc.ColNumber;
                    sidst.RowNumber = sisrc.RowNumber;
                    sidst.Width = sisrc.Width;
                    });
                });
            }
        #endregion
        }
    }
