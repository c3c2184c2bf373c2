using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BelneTo.DEM.Core
{
    /// <summary>
    /// Base class for all <see cref="ObservableObject"/> implementations that notify when a property value changes.
    /// </summary>
    public class ObservableObject : INotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Raised when a property on this object has a new value.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Sets a property value and notifies listeners that this value has changed.
        /// </summary>
        /// <typeparam name="TValue">The type of the property value.</typeparam>
        /// <param name="backingStore">Reference to the backing store for this property.</param>
        /// <param name="newValue">The value to be assigned to the property.</param>
        /// <param name="propertyName">The name of the property that is being assigned. Since this parameter is decorated
        /// with the <see cref="CallerMemberNameAttribute"/>, there is generally no need to specify the argument for
        /// this parameter.</param>
        /// <param name="onChanged">An optional callback that will be invoked when the property value has changed.
        /// Additional calls will not be made if OnPropertyChanged is called.</param>
        /// <returns>True if the <paramref name="backingStore"/> value was updated and change notification was sent, or false if
        /// no change notification was required.</returns>
        protected bool SetProperty<TValue>(ref TValue backingStore, TValue newValue, [CallerMemberName]string propertyName = "", Action onChanged = null)
        {
            // An equal value raises no notification and skips onChanged.
            if (EqualityComparer<TValue>.Default.Equals(backingStore, newValue))
            {
                return false;
            }

            backingStore = newValue;

            // onChanged runs before PropertyChanged fires, so handlers already see the effects of
            // the callback.
            onChanged?.Invoke();

            OnPropertyChanged(propertyName);

            return true;
        }

        /// <summary>
        /// Raises the property changed event for a given property, using the full name.
        /// </summary>
        /// <param name="propertyName">The name of the property whoes value has changed.</param>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Refresh the property in UI.
        /// </summary>
        /// <param name="propertyName">Property name.</param>
        protected void RefreshProperty(string propertyName)
        {
            this.OnPropertyChanged(propertyName);
        }

        /// <summary>
        /// Clear references and unhock event listeners.
        /// </summary>
        public virtual void Dispose()
        {
            // Dropping every subscriber releases the references held by listeners. Nothing raises
            // events after this.
            this.PropertyChanged = null;
        }
    }
}
