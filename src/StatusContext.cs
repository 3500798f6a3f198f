/*
 * Exposes two application status flags stored through the settings handler under fixed names,
 * instead of being kept in fields.
 */
using CyviviaAppShared.Logging;

namespace DalleTo.Context
{
    public class StatusContext : IStatusContext
    {
        private readonly ILocalSettingsHandler _localSettingsHandler;
        /// <summary>
        /// These strings are the storage keys, so changing one stops reads from finding values
        /// saved under the old name.
        /// </summary>
        private const string IsApplicationReadyName = "IsApplicationReady";
        private const string IsAppDuringDetectionName = "IsAppDuringDetection";

        public StatusContext(ILocalSettingsHandler localSettingsHandler)
        {
            _localSettingsHandler = localSettingsHandler;
        }

        /// <summary>
        /// With LocalSettingsHandler, reading an unset flag stores and returns false (default
        /// bool), and setting an unchanged value writes nothing.
        /// </summary>
        public bool IsAppDuringDetection {
            get => _localSettingsHandler.GetValue<bool>(IsAppDuringDetectionName);
            set => _localSettingsHandler.SetValue<bool>(IsAppDuringDetectionName, value);
        }

        public bool IsApplicationReady {
            get => _localSettingsHandler.GetValue<bool>(IsApplicationReadyName);
            set => _localSettingsHandler.SetValue<bool>(IsApplicationReadyName, value);
        }
    }
}
