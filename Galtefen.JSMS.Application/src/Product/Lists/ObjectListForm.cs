using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Xpo;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Galtefen.JSMS.Application.Controls.BaseForms;
using Galtefen.JSMS.Business.Services.Framework.Services.Security;

namespace Galtefen.JSMS.Application.Product
{
    /// <summary>
    /// The base of the lists the Products tab opens (vendors, departments, categories, books, price
    /// levels, purchase, received and return orders): the stored objects of one type in a grid read
    /// through the list's unit of work, with New, Open, Delete, Save and Close. A list whose rows are
    /// edited in the grid saves them with Save; a list whose rows open a detail screen reloads after
    /// the screen closes.
    /// </summary>
    public partial class ObjectListForm : BaseForm
    {
        protected readonly AppSession appSession;
        protected UnitOfWork uow;
        private readonly Type _objectType;

        public ObjectListForm()
        {
            InitializeComponent();
        }

        protected ObjectListForm(IAppSession session, Type objectType, string title, bool editInGrid) : this()
        {
            appSession = (AppSession)session;
            _objectType = objectType;
            Text = title;
            gvItems.OptionsBehavior.Editable = editInGrid;
            btnSave.Visible = editInGrid;
            btnOpen.Visible = !editInGrid;
        }

        /// <summary>Adds a column for a field of the listed objects.</summary>
        protected GridColumn AddColumn(string fieldName, string caption, bool editable = true, string format = null)
        {
            var column = new GridColumn { FieldName = fieldName, Caption = caption, Name = "col" + fieldName.Replace(".", ""), Visible = true };
            column.OptionsColumn.AllowEdit = editable;
            if (format != null)
            {
                column.DisplayFormat.FormatString = format;
                column.DisplayFormat.FormatType = format == "g" || format == "d" ? DevExpress.Utils.FormatType.DateTime : DevExpress.Utils.FormatType.Numeric;
            }
            gvItems.Columns.Add(column);
            return column;
        }

        /// <summary>The rows shown: every stored object of the list's type, unless a list narrows them.</summary>
        protected virtual IList LoadItems()
        {
            return new XPCollection(uow, _objectType);
        }

        /// <summary>A new row: by default a new object added to the grid for editing.</summary>
        protected virtual void NewItem()
        {
            var list = gcItems.DataSource as IList;
            var item = Activator.CreateInstance(_objectType, uow);
            list?.Add(item);
            gvItems.FocusedRowHandle = gvItems.DataRowCount - 1;
        }

        /// <summary>Opens the row's detail screen; the lists edited in the grid have none.</summary>
        protected virtual void OpenItem(object item)
        {
        }

        /// <summary>Whether the row may be deleted; the message says why not.</summary>
        protected virtual bool CanDelete(object item, out string message)
        {
            message = null;
            return true;
        }

        protected object FocusedItem => gvItems.GetFocusedRow();

        /// <summary>Reads the rows again in a fresh unit of work, so changes saved by a detail screen show.</summary>
        public void RefreshItems()
        {
            uow = appSession.BeginUnitOfWork();
            gcItems.DataSource = LoadItems();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (appSession != null)
            {
                RefreshItems();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            NewItem();
        }

        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (FocusedItem != null)
            {
                OpenItem(FocusedItem);
            }
        }

        private void gvItems_DoubleClick(object sender, EventArgs e)
        {
            if (!gvItems.OptionsBehavior.Editable && FocusedItem != null)
            {
                OpenItem(FocusedItem);
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            var item = FocusedItem as XPBaseObject;
            if (item == null)
            {
                return;
            }
            if (!CanDelete(item, out var message))
            {
                XtraMessageBox.Show(message, Text, MessageBoxButtons.OK);
                return;
            }
            if (XtraMessageBox.Show("Do you wish to delete the selected row?", Text, MessageBoxButtons.YesNo) != DialogResult.Yes)
            {
                return;
            }
            (gcItems.DataSource as IList)?.Remove(item);
            item.Delete();
            uow.CommitChanges();
            RefreshItems();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            gvItems.CloseEditor();
            gvItems.UpdateCurrentRow();
            uow.CommitChanges();
            RefreshItems();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (uow != null && gvItems.OptionsBehavior.Editable && uow.GetObjectsToSave().Count > 0)
            {
                switch (XtraMessageBox.Show("Do you wish to save your changes?", Text, MessageBoxButtons.YesNoCancel))
                {
                    case DialogResult.Yes:
                        uow.CommitChanges();
                        break;
                    case DialogResult.Cancel:
                        e.Cancel = true;
                        break;
                }
            }
            base.OnFormClosing(e);
        }
    }
}
