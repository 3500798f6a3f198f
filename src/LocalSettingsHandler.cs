using System;
using CyviviaAppShared.Logging;
using Windows.Storage;

namespace DalleTo.Context
{
    /// <summary>
    /// Provides operations to easing Apps local settings values handling.
    /// </summary>
    public class LocalSettingsHandler : ILocalSettingsHandler
    {
        protected readonly ILoggerService _loggerService;

        private ApplicationDataContainer _localSettings => ApplicationData.Current.LocalSettings;

        public LocalSettingsHandler (ILoggerService loggerService)
        {
            _loggerService = loggerService;
        }

        #region public methods

        /// <summary>
        /// Gets a value for a specified name.
        /// </summary>
        /// <typeparam name="T">Type of the value to read.</typeparam>
        /// <param name="valueName">Name of the value to read.</param>    
        public T GetValue<T>(string valueName) where T : IComparable<T>
        {
            // Reading a missing name stores default(T), so the entry exists afterwards; for bool
            // that is false.
            if (_localSettings.Values[valueName] == null)
            {
                _localSettings.Values[valueName] = default(T);
            }
            // A stored value of another type makes this cast throw InvalidCastException.
            return (T)_localSettings.Values[valueName];
        }

        /// <summary>
        /// Gets a value for a specified name.
        /// </summary>
        /// <typeparam name="T">T Type of the value to read.</typeparam>
        /// <param name="valueName">Name of the value to read.</param>
        /// <param name="defaultValue">Default value.</param>
        public T GetValue<T>(string valueName, T defaultValue) where T : IComparable<T>
        {
            if (_localSettings.Values[valueName] == null)
            {
                _localSettings.Values[valueName] = defaultValue;
            }
            return (T)_localSettings.Values[valueName];
        }

        /// <summary>
        /// Sets a value for a specified name.
        /// </summary>
        /// <typeparam name="T">Type of the value to set.</typeparam>
        /// <param name="valueName">Name of the value to set.</param>
        /// <param name="newValue">Value to set.</param>
        public void SetValue<T>(string valueName, T newValue) where T : IComparable<T>
        {
            // Equal values return early with no write and no log. The comparison goes through
            // GetValue, so a missing name is first stored as default(T); setting that default then
            // logs nothing.
            if (newValue.Equals(GetValue<T>(valueName)))
            {
                return;
            }

            _localSettings.Values[valueName] = newValue;
            // Uses the runtime type name, so subclasses log under their own name.
            _loggerService.Log($"{GetType().Name}: value {valueName} changed to {newValue}");
        }
        #endregion
    }
}
