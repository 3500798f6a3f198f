/*
 * Gives LocalSettingsHandler a logger that prints to the console and wraps the handler in
 * StatusContext. It then prints the two status flags, sets both to true and prints them again.
 * Finally it reads the Language setting with a fallback and stores a launch count.
 */
using System;
using CyviviaAppShared.Logging;

namespace DalleTo.Context.Example
{
    /// <summary>
    /// The caller's logger: writes each line to the console.
    /// </summary>
    public class ConsoleLoggerService : ILoggerService
    {
        public void Log(string message)
        {
            Console.WriteLine(message);
        }
    }

    public static class Program
    {
        public static void Main()
        {
            var handler = new LocalSettingsHandler(new ConsoleLoggerService());
            var status = new StatusContext(handler);

            Console.WriteLine($"IsAppDuringDetection: {status.IsAppDuringDetection}, IsApplicationReady: {status.IsApplicationReady}");
            status.IsAppDuringDetection = true;
            status.IsApplicationReady = true;
            Console.WriteLine($"IsAppDuringDetection: {status.IsAppDuringDetection}, IsApplicationReady: {status.IsApplicationReady}");

            // When Language is unset, the tests show that GetValue with a default also stores
            // "en", so later reads return it.
            Console.WriteLine($"Language: {handler.GetValue("Language", "en")}");
            handler.SetValue("LaunchCount", 1);
        }
    }
}
