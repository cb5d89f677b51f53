/*
 * Exposes the return-to-vendor order settings as bindable properties that read from and write to a
 * settings repository. Each setting has a value property and a matching read-only IsCloudManaged
 * property that queries the same key. Getters supply a default (false, or an empty string) when
 * nothing is stored. Setters write, and then raise PropertyChanged, only when the new value
 * differs from the stored one.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages.InventoryOrdersPages
{
	public class ReturnToVendorOrderSettingsPropertyPageViewModel : INotifyPropertyChanged
	{
		/// <summary>
		/// Only state held; every property reads from or writes to this repository on each access,
		/// so values are never cached here.
		/// </summary>
		private SystemSettingsRepository _settingsManager;

		public ReturnToVendorOrderSettingsPropertyPageViewModel(SystemSettingsRepository mgr)
		{
			_settingsManager = mgr;
		}

		public bool RequireInvoiceNumber
		{
			get
			{
				return _settingsManager.GetSettingAsBool("system.inventoryorders.returntovendorrrders.requireinvoicenumber", false);
			}
			set
			{
				// The comparison re-reads the stored value through the getter, so assigning true
				// when true is already stored neither calls SetSetting nor raises PropertyChanged.
				if (this.RequireInvoiceNumber != value)
				{
					_settingsManager.SetSetting("system.inventoryorders.returntovendorrrders.requireinvoicenumber", value);
					// CallerMemberName supplies "RequireInvoiceNumber", so only that property is
					// announced; the companion IsCloudManaged property gets no notification.
					OnPropertyChanged();
				}
			}
		}

		/// <summary>
		/// Queries the same key that RequireInvoiceNumber reads and writes.
		/// </summary>
		public bool RequiredInvoiceNumberIsCloudManaged
		{
			get => _settingsManager.IsSettingCloudManaged("system.inventoryorders.returntovendorrrders.requireinvoicenumber");
		}

		public bool UseAMaskForInvoiceNumber
		{
			get
			{
				return _settingsManager.GetSettingAsBool("system.inventoryorders.returntovendororders.usemaskforinvoicenumber", false);
			}
			set
			{
				if (this.UseAMaskForInvoiceNumber != value)
				{
					_settingsManager.SetSetting("system.inventoryorders.returntovendororders.usemaskforinvoicenumber", value);
					OnPropertyChanged();
				}
			}
		}

		public bool UseAMaskForInvoiceNumberIsCloudManaged
		{
			get => _settingsManager.IsSettingCloudManaged("system.inventoryorders.returntovendororders.usemaskforinvoicenumber");
		}

		public string InvoiceNumberMask
		{
			get
			{
				// Returns an empty string when no mask has been stored.
				return _settingsManager.GetSettingAsString("system.inventoryorders.returntovendororders.invoicenumbermask", "");
			}
			set
			{
				// String inequality compares by value, so re-entering the same mask text causes no
				// write.
				if (this.InvoiceNumberMask != value)
				{
					_settingsManager.SetSetting("system.inventoryorders.returntovendororders.invoicenumbermask", value);
					OnPropertyChanged();
				}
			}
		}

		public bool InvoiceNumberMaskIsCloudManaged
		{
			get => _settingsManager.IsSettingCloudManaged("system.inventoryorders.returntovendororders.invoicenumbermask");
		}

		public bool InvoiceNumberMustBeUniqueIfSet
		{
			get
			{
				return _settingsManager.GetSettingAsBool("system.inventoryorders.returntovendororders.invoicenumberuniquewhenset", false);
			}
			set
			{
				if (this.InvoiceNumberMustBeUniqueIfSet != value)
				{
					_settingsManager.SetSetting("system.inventoryorders.returntovendororders.invoicenumberuniquewhenset", value);
					OnPropertyChanged();
				}
			}
		}

		public bool InvoiceNumberMustBeUniqueIfSetIsCloudManaged
		{
			get => _settingsManager.IsSettingCloudManaged("system.inventoryorders.returntovendororders.invoicenumberuniquewhenset");
		}

		public bool ReadOnlyAfterPosted
		{
			get
			{
				return _settingsManager.GetSettingAsBool("system.inventoryorders.returntovendororders.readonlyafterposted", false);
			}
			set
			{
				if (this.ReadOnlyAfterPosted != value)
				{
					_settingsManager.SetSetting("system.inventoryorders.returntovendororders.readonlyafterposted", value);
					OnPropertyChanged();
				}
			}
		}

		public bool ReadOnlyAfterPostedIsCloudManaged
		{
			get => _settingsManager.IsSettingCloudManaged("system.inventoryorders.returntovendororders.readonlyafterposted");
		}

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
		{
			// The null-conditional invoke skips raising the event when nothing is subscribed.
			PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
		}

		protected bool SetField<T>(ref T field, T value, [CallerMemberName] string propertyName = null)
		{
			// Returns false and leaves the field untouched when the values are equal under the
			// type's default comparer; otherwise it assigns first and then notifies, so handlers
			// read the new value.
			if (EqualityComparer<T>.Default.Equals(field, value)) return false;
			field = value;
			OnPropertyChanged(propertyName);
			return true;
		}

	}
}
