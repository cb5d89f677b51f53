/*
 * Keeps a range-type lookup and two date editors in step, and exposes the chosen range as
 * startDate and endDate. Callers assign the editors and then call initialize, which attaches the
 * handlers and applies the last remembered selection. A pick in the lookup goes through the
 * selectedRange setter into onSelectedRangeChanged. That method fills the editors from
 * DateRangeHelper and locks them, or, for MaxRange, unlocks them and reads their dates. The chosen
 * type and dates are kept in static fields, so every instance shares them and the next one
 * initialized starts from them.
 */
using System;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.Xpo;
using Galtefen.Framework.Application.Helpers;
using DevExpress.Utils.DragDrop;
using DevExpress.XtraTreeList;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using System.ComponentModel.DataAnnotations;
using Galtefen.Framework.Business;
using DevExpress.Xpo.DB;
using DevExpress.XtraEditors.Controls;
using Galtefen.Framework.Business.Helpers;
using DevExpress.Xpo.Metadata.Helpers;

namespace Galtefen.Framework.Application.Controls
{
    public class DataRangeController : Component
    {
        public event EventHandler<EventArgs> SelectedRangeChanged;

        public LookUpEdit lookupEdit { get; set; }

        public DateEdit startDateEdit { get; set; }
        public DateEdit endDateEdit { get; set; }

        /// <summary>
        /// These static fields are shared by all instances and hold the last dates applied. They
        /// start as the time the type is first used.
        /// </summary>
        private static DateTime defaultFromDate = DateTime.Now;
        private static DateTime defaultToDate = DateTime.Now;
        private static DateRangeHelper.DateRangeSelectionType defaultSelectionType = DateRangeHelper.DateRangeSelectionType.CurrentMonth;

        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }

        /// <summary>
        /// Set by initialize. Until then, onSelectedRangeChanged and dateEdit_EditValueChanged do
        /// nothing.
        /// </summary>
        public bool _isInitialized = false;

        [DefaultValue(DateRangeHelper.DateRangeSelectionType.CurrentMonth)]
        public DateRangeHelper.DateRangeSelectionType selectedRange
        {
            get { return _selectedRange; }
            set
            {
                // This check ends a loop: updateLookupEdit writes the lookup, its EditValueChanged
                // handler sets this property again with the same value, and nothing more happens.
                if (_selectedRange != value)
                {
                    _selectedRange = value;
                    updateLookupEdit();
                    onSelectedRangeChanged();
                }
            }
        }
        private DateRangeHelper.DateRangeSelectionType _selectedRange = DateRangeHelper.DateRangeSelectionType.CurrentMonth;

        private DateRangeHelper _helper;

        private IContainer components;

        public DataRangeController()
        {
            _helper = new DateRangeHelper();
            InitializeComponent();
        }

        public DataRangeController(IContainer container)
        {
            container.Add(this);

            _helper = new DateRangeHelper();

            InitializeComponent();
        }

        /// <summary>
        /// Call this after the editors are assigned. The field is written directly, so a value set
        /// earlier through selectedRange is replaced by the remembered default. Setting the
        /// editors' dates fires dateEdit_EditValueChanged, which records them when the default is
        /// MaxRange.
        /// </summary>
        public void initialize()
        {
            initializeLookupEdit();
            initializeDateControls();
            _isInitialized = true;
            _selectedRange = defaultSelectionType;
            startDateEdit.DateTime = defaultFromDate;
            endDateEdit.DateTime = defaultToDate;
            updateLookupEdit();
            onSelectedRangeChanged();
        }

        private void initializeLookupEdit()
        {
            if (lookupEdit != null)
            {
                lookupEdit.Properties.DataSource = DateRangeHelper.DateRangeSelectionTypes.asBindingList();
                lookupEdit.Properties.ValueMember = "Key";
                lookupEdit.Properties.DisplayMember = "Value";

                // The Key and Value columns can only be looked up by name after the data source is
                // applied and the columns are generated from it.
                lookupEdit.Properties.ForceInitialize();
                lookupEdit.Properties.PopulateColumns();

                lookupEdit.Properties.Columns["Key"].Visible = false;
                lookupEdit.Properties.Columns["Value"].Caption = "Range";

                lookupEdit.Properties.NullText = "";

                lookupEdit.EditValueChanged += lookupEdit_EditValueChanged;
            }
        }

        private void updateLookupEdit()
        {
            if (lookupEdit != null)
            {
                DateRangeHelper.DateRangeSelectionType? v = lookupEdit.EditValue as DateRangeHelper.DateRangeSelectionType?;
                // The lookup is written only when it is empty or differs, and each write raises
                // EditValueChanged. The value stored is the enum's int value, matching the Key
                // member.
                if ((v == null) || (v.Value != _selectedRange))
                {
                    lookupEdit.EditValue = (int)_selectedRange;
                }
            }
        }

        private void initializeDateControls()
        {
            initializeDateControl(startDateEdit);
            initializeDateControl(endDateEdit);
        }

        private void initializeDateControl(DateEdit dt)
        {
            if (dt != null)
            {
                // "d" is the short date pattern, so the time of day is neither shown nor edited.
                // DisplayFormat copies the same setting.
                dt.Properties.EditFormat.FormatString = "d";
                dt.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
                dt.Properties.DisplayFormat.Assign(dt.Properties.EditFormat);
                dt.EditValueChanged += dateEdit_EditValueChanged;
            }
        }

        private void dateEdit_EditValueChanged(object sender, EventArgs e)
        {
            // Only in MaxRange can the user type dates. An edit updates startDate or endDate and
            // the static default, without raising SelectedRangeChanged. In any other range, values
            // written by onSelectedRangeChanged arrive here and are ignored.
            if (_isInitialized && selectedRange == DateRangeHelper.DateRangeSelectionType.MaxRange)
            {
                if (sender == startDateEdit)
                {
                    startDate = startDateEdit.DateTime;
                    defaultFromDate = startDate;
                }
                else if (sender == endDateEdit)
                {
                    endDate = endDateEdit.DateTime;
                    defaultToDate = endDate;
                }
            }
        }

        private void onSelectedRangeChanged()
        {
            if (_isInitialized)
            {
                // For a fixed range such as CurrentMonth, DateRangeHelper computes fromDate and
                // toDate. The editors show those dates and are made read-only.
                if (selectedRange != DateRangeHelper.DateRangeSelectionType.MaxRange)
                {
                    _helper.setDateRange(selectedRange);
                    startDate = _helper.fromDate;
                    endDate = _helper.toDate;
                    if (startDateEdit != null)
                    {
                        startDateEdit.EditValue = startDate;
                        startDateEdit.Properties.ReadOnly = true;
                    }
                    if (endDateEdit != null)
                    {
                        endDateEdit.EditValue = endDate;
                        endDateEdit.Properties.ReadOnly = true;
                    }
                }
                else
                {
                    if (startDateEdit != null)
                    {
                        startDate = startDateEdit.DateTime;
                        startDateEdit.Properties.ReadOnly = false;
                    }
                    if (endDateEdit != null)
                    {
                        endDate = endDateEdit.DateTime;
                        endDateEdit.Properties.ReadOnly = false;
                    }
                }
                // Subscribers run after startDate and endDate are final, so they can read them
                // directly.
                if (SelectedRangeChanged != null)
                {
                    SelectedRangeChanged(this, new EventArgs());
                }
                defaultSelectionType = selectedRange;
                // For MaxRange startDate and endDate are taken from the editors, and later edits
                // are remembered by dateEdit_EditValueChanged.
                defaultFromDate = startDate;
                defaultToDate = endDate;
            }
        }

        private void lookupEdit_EditValueChanged(object sender, EventArgs e)
        {
            // A null EditValue, for example after the field is cleared, is ignored; throws if the
            // value is not convertible.
            if (lookupEdit.EditValue == null)
            {
                return;
            }
            // Setting the property, not the field, lets the setter skip unchanged values and
            // otherwise run updateLookupEdit and onSelectedRangeChanged.
            selectedRange = (DateRangeHelper.DateRangeSelectionType)lookupEdit.EditValue;
        }

        protected override void Dispose(bool disposing)
        {
            // components is the container created in InitializeComponent. Disposing it releases
            // whatever was added to it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
        }
    }
}
