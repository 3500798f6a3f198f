namespace CyviviaAppShared.Logging
{
    /// <summary>
    /// Logger handed to LocalSettingsHandler by its caller.
    /// </summary>
    public interface ILoggerService
    {
        void Log(string message);
    }
}
