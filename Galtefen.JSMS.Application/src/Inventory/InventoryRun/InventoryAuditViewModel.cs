/*
 * Holds the settings of one inventory audit for binding to a form and raises PropertyChanged
 * whenever one of them changes. Every property setter goes through SetField, which stores the new
 * value and raises the event only when the value differs from the stored one. CallerMemberName
 * fills in the property's own name, so the event names the property that changed.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Model;
using Galtefen.JSMS.Business.Model.Admin.Security;

namespace Galtefen.JSMS.Application.Inventory.InventoryRun
{
    /// <summary>
    /// What frmInventoryAudit edits before it creates or shows an inventory audit: its name, runs
    /// per location, whether a location may be counted more than once, the discrepancy location
    /// and the audit manager.
    /// </summary>
    public class InventoryAuditViewModel : INotifyPropertyChanged
    {
        private int _id;
        private string _auditName;
        private int _numberofRunsperLocation;
        private bool _employeeOnce;
        private ProductLocation _discrepancyLocation;
        private User _auditManager;

        public int id
        {
            get => _id;
            set => SetField(ref _id, value);
        }

        public string AuditName
        {
            get => _auditName;
            set => SetField(ref _auditName, value);
        }

        public int NumberofRunsperLocation
        {
            get => _numberofRunsperLocation;
            set => SetField(ref _numberofRunsperLocation, value);
        }

        public bool EmployeeOnce
        {
            get => _employeeOnce;
            set => SetField(ref _employeeOnce, value);
        }

        public ProductLocation DiscrepancyLocation
        {
            get => _discrepancyLocation;
            set => SetField(ref _discrepancyLocation, value);
        }

        public User AuditManager
        {
            get => _auditManager;
            set => SetField(ref _auditManager, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The static Equals(object, object) treats two nulls as equal and otherwise calls the
        /// first value's Equals. For example, setting NumberofRunsperLocation from 2 to 2 does
        /// nothing, while setting it from 2 to 3 stores 3 and raises an event for
        /// "NumberofRunsperLocation".
        /// </summary>
        protected void SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
        {
            if (Equals(field, value))
            {
                return;
            }
            // The field is assigned before the event is raised, so handlers that read the property
            // get the new value.
            field = value;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
