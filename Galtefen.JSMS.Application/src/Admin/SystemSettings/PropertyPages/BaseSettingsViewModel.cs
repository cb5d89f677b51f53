using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Galtefen.JSMS.Business.Services.Framework.Services.Settings;

namespace Galtefen.JSMS.Application.Admin.SystemSettings.PropertyPages
{
    /// <summary>
    /// Base of the settings pages' view models: they keep no state of their own; every getter reads
    /// the system setting and every setter writes it at once through the settings manager (Set).
    /// </summary>
    public class BaseSettingsViewModel : INotifyPropertyChanged
    {
        protected readonly SettingsManager _settingsManager;

        public BaseSettingsViewModel(SettingsManager mgr)
        {
            _settingsManager = mgr;
        }

        /// <summary>A value other than the current one is saved (save) and the property raises PropertyChanged.</summary>
        protected void Set<T>(T current, T value, Action<T> save, [CallerMemberName] string propertyName = null)
        {
            if (!EqualityComparer<T>.Default.Equals(current, value))
            {
                save(value);
                OnPropertyChanged(propertyName);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
