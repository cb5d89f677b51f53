// Stand-in for the DevExpress lookup editors: a WinForms ComboBox listing the data source's rows by DisplayMember; EditValue is the chosen row's ValueMember.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class LookUpEditBase : PopupBaseEdit
    {
        protected ComboBox Combo => (ComboBox)Inner;
        IList rows = new object[0];
        IBindingList watched;
        bool stale;
        public LookUpEditBase()
        {
            HookCombo(Combo);
            Combo.SelectedIndexChanged += (s, e) =>
            {
                if (updatingView) return;
                if (Properties.ReadOnly) { UpdateView(); return; }
                int i = Combo.SelectedIndex;
                SetEditValue(i >= 0 && i < rows.Count ? Properties.GetRowValue(rows[i]) : null, false);
            };
            Combo.KeyDown += (s, e) => { if (e.KeyCode == Keys.Delete && !Properties.ReadOnly && Properties.AllowNullInput != DevExpress.Utils.DefaultBoolean.False) EditValue = null; };
            Combo.Enter += (s, e) => { if (stale) Fill(); };
            Combo.DropDown += (s, e) => { if (stale) Fill(); };
        }
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false };
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEditBase();
        public new RepositoryItemLookUpEditBase Properties => (RepositoryItemLookUpEditBase)base.Properties;
        public override string Text { get => DisplayText; set { var rows = Properties.GetRows(); foreach (var r in rows) if (Properties.GetRowDisplay(r) == value) { EditValue = Properties.GetRowValue(r); return; } } }

        internal override void OnPropertiesChanged() { Refill(); base.OnPropertiesChanged(); }
        /// <summary>Reloads the list from the data source, and follows its changes.</summary>
        protected void Refill()
        {
            if (Inner == null) return;
            var p = Properties;
            var list = p.DataSource == null ? null : System.Windows.Forms.ListBindingHelper.GetList(p.DataSource) as IBindingList;
            if (!ReferenceEquals(list, watched))
            {
                if (watched != null) watched.ListChanged -= OnListChanged;
                watched = list;
                if (watched != null) watched.ListChanged += OnListChanged;
            }
            // As the real editor, the rows are read when they are needed: to show a value, or when the
            // editor takes the focus or opens its list (a data source may not be ready before then).
            if (EditValue == null && !Combo.Focused && !Combo.DroppedDown)
            {
                stale = true;
                rows = new object[0];
                updatingView = true;
                try { Combo.Items.Clear(); } finally { updatingView = false; }
                return;
            }
            Fill();
        }
        void Fill()
        {
            var p = Properties;
            stale = false;
            rows = p.GetRows();
            updatingView = true;
            try
            {
                Combo.BeginUpdate();
                Combo.Items.Clear();
                foreach (var r in rows) Combo.Items.Add(p.GetRowDisplay(r));
                Combo.EndUpdate();
            }
            finally { updatingView = false; }
            UpdateView();
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { if (!IsDisposed) Refill(); }
        protected override void UpdateView()
        {
            if (!(Inner is ComboBox cb)) return;
            if (stale && EditValue != null) { Fill(); return; }
            updatingView = true;
            try
            {
                // A read-only editor is disabled here, so its list can neither take the focus nor
                // open. In DevExpress, a read-only editor stays enabled and focusable and only
                // refuses changes to its value.
                cb.Enabled = !base.Properties.ReadOnly;
                int idx = -1;
                if (EditValue != null) for (int i = 0; i < rows.Count; i++) if (RepositoryItemLookUpEditBase.ValuesEqual(Properties.GetRowValue(rows[i]), EditValue)) { idx = i; break; }
                if (cb.SelectedIndex != idx) cb.SelectedIndex = idx;
            }
            finally { updatingView = false; }
        }
    }

    public class LookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemLookUpEdit();
        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;
    }

    public class GridLookUpEditBase : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEditBase();
        public new RepositoryItemGridLookUpEditBase Properties => (RepositoryItemGridLookUpEditBase)base.Properties;
    }
    public class GridLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemGridLookUpEdit();
        public new RepositoryItemGridLookUpEdit Properties => (RepositoryItemGridLookUpEdit)base.Properties;
    }
    public class SearchLookUpEdit : GridLookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSearchLookUpEdit();
        public new RepositoryItemSearchLookUpEdit Properties => (RepositoryItemSearchLookUpEdit)base.Properties;
        protected override Control CreateInner() => new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, IntegralHeight = false };
    }
    public class TreeListLookUpEdit : LookUpEditBase
    {
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTreeListLookUpEdit();
        public new RepositoryItemTreeListLookUpEdit Properties => (RepositoryItemTreeListLookUpEdit)base.Properties;
    }
}
