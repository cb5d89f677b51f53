/*
 * Exposes the received-order settings as bindable properties over a SystemSettingsRepository and
 * keeps no values of its own. Each getter reads its setting key from the repository, and each
 * setter compares the new value with a fresh read, writes it through SetSetting, then raises
 * PropertyChanged with the property's name. Every setting is paired with a read-only
 * IsCloudManaged property that asks the repository about the same key; those raise no change
 * notification.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Constants;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.InventoryOrdersPages
{
	/// <summary>
	/// View model for the received-order settings page, in the form of the return-to-vendor one:
	/// every read goes to the repository, and a changed value is written back at once.
	/// </summary>
	public class ReceivedOrderSettingsPropertyPageViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// All properties read and write through this one repository, and nothing is cached, so
		/// every get calls the repository again.
		/// </summary>
		private SystemSettingsRepository _settingsManager;

		/// <summary>
		/// The repository is stored as given without a check; a null one shows up only at the first
		/// property access.
		/// </summary>
		public ReceivedOrderSettingsPropertyPageViewModel(SystemSettingsRepository mgr)
		{
			_settingsManager = mgr;
		}

		public bool RequireInvoiceNumber
		{
			get => _settingsManager.GetSettingAsBool(SettingKeys.skInventoryOrdersReceiveOrderRequireInvoiceNumber, false);
			set
			{
				// Comparing against the getter re-reads the stored setting, so assigning the value
				// already there, e.g. true over true, neither writes nor raises PropertyChanged.
				if (this.RequireInvoiceNumber != value)
				{
					_settingsManager.SetSetting(SettingKeys.skInventoryOrdersReceiveOrderRequireInvoiceNumber, value);
					// CallerMemberName supplies "RequireInvoiceNumber" here, so bindings to this
					// property refresh after the write.
					OnPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Evaluated on each read; since no PropertyChanged is raised for it, a bound control shows
		/// a change only when it reads the property again.
		/// </summary>
		public bool RequiredInvoiceNumberIsCloudManaged => _settingsManager.IsSettingCloudManaged(SettingKeys.skInventoryOrdersReceiveOrderRequireInvoiceNumber);

		public bool UseAMaskForInvoiceNumber
		{
			get => _settingsManager.GetSettingAsBool(SettingKeys.skInventoryOrdersReceiveOrderUseMaskForInvoiceNumber, false);
			set
			{
				if (this.UseAMaskForInvoiceNumber != value)
				{
					_settingsManager.SetSetting(SettingKeys.skInventoryOrdersReceiveOrderUseMaskForInvoiceNumber, value);
					OnPropertyChanged();
				}
			}
		}

		public bool UseAMaskForInvoiceNumberIsCloudManaged => _settingsManager.IsSettingCloudManaged(SettingKeys.skInventoryOrdersReceiveOrderUseMaskForInvoiceNumber);

		public string InvoiceNumberMask
		{
			get => _settingsManager.GetSettingAsString(SettingKeys.skInventoryOrdersReceiveOrderInvoiceNumberMask, "");
			set
			{
				// String != compares ordinally, so a mask that differs only in letter case, "ABC"
				// against "abc", counts as a change and is written.
				if (this.InvoiceNumberMask != value)
				{
					_settingsManager.SetSetting(SettingKeys.skInventoryOrdersReceiveOrderInvoiceNumberMask, value);
					OnPropertyChanged();
				}
			}
		}

		public bool InvoiceNumberMaskIsCloudManaged => _settingsManager.IsSettingCloudManaged(SettingKeys.skInventoryOrdersReceiveOrderInvoiceNumberMask);

		public bool CreateAdjustments
		{
			get => _settingsManager.GetSettingAsBool(SettingKeys.skInventoryOrdersReceiveOrderCreateAdjustments, false);
			set
			{
				if (this.CreateAdjustments != value)
				{
					_settingsManager.SetSetting(SettingKeys.skInventoryOrdersReceiveOrderCreateAdjustments, value);
					OnPropertyChanged();
				}
			}
		}

		public bool CreateAdjustmentsIsCloudManaged => _settingsManager.IsSettingCloudManaged(SettingKeys.skInventoryOrdersReceiveOrderCreateAdjustments);

		public bool InvoiceNumberMustBeUniqueIfSet
		{
			get => _settingsManager.GetSettingAsBool(SettingKeys.skInventoryOrdersReceiveOrderInvoiceNumberMustBeUniqueIfSet, false);
			set
			{
				if (this.InvoiceNumberMustBeUniqueIfSet != value)
				{
					_settingsManager.SetSetting(SettingKeys.skInventoryOrdersReceiveOrderInvoiceNumberMustBeUniqueIfSet, value);
					OnPropertyChanged();
				}
			}
		}

		public bool InvoiceNumberMustBeUniqueIfSetIsCloudManaged => _settingsManager.IsSettingCloudManaged(SettingKeys.skInventoryOrdersReceiveOrderInvoiceNumberMustBeUniqueIfSet);

		public bool ReadOnlyAfterPosted
		{
			get => _settingsManager.GetSettingAsBool(SettingKeys.skInventoryOrdersReceiveOrderReadOnlyAfterPosted, false);
			set
			{
				if (this.ReadOnlyAfterPosted != value)
				{
					_settingsManager.SetSetting(SettingKeys.skInventoryOrdersReceiveOrderReadOnlyAfterPosted, value);
					OnPropertyChanged();
				}
			}
		}

		public bool ReadOnlyAfterPostedIsCloudManaged => _settingsManager.IsSettingCloudManaged(SettingKeys.skInventoryOrdersReceiveOrderReadOnlyAfterPosted);

		public bool ClosePurchaseOrderUponReceipt
		{
			get => _settingsManager.GetSettingAsBool(SettingKeys.skInventoryOrdersReceiveOrderClosePurchaseOrderUponReceipt, false);
			set
			{
				if (this.ClosePurchaseOrderUponReceipt != value)
				{
					_settingsManager.SetSetting(SettingKeys.skInventoryOrdersReceiveOrderClosePurchaseOrderUponReceipt, value);
					OnPropertyChanged();
				}
			}
		}

		public bool ClosePurchaseOrderUponReceiptIsCloudManaged => _settingsManager.IsSettingCloudManaged(SettingKeys.skInventoryOrdersReceiveOrderClosePurchaseOrderUponReceipt);

		/// <summary>
		/// Raised only from the setters, once for each value that was actually written.
		/// </summary>
		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}
	}
}
