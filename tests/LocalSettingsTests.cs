/*
 * Tests LocalSettingsHandler and StatusContext against the in-memory settings store, which lasts
 * for the whole process. Each test checks both what a call writes to the store and what it logs.
 * Every test shares ApplicationData.Current, so each test uses its own setting name and the
 * results do not depend on test order.
 */
using System;
using System.Collections.Generic;
using CyviviaAppShared.Logging;
using Windows.Storage;
using Xunit;

namespace DalleTo.Context.Tests
{
    public class LocalSettingsTests
    {
        private class RecordingLogger : ILoggerService
        {
            public List<string> Lines { get; } = new List<string>();

            public void Log(string message) => Lines.Add(message);
        }

        /// <summary>
        /// Checks that the log prefix comes from the runtime type name rather than
        /// LocalSettingsHandler.
        /// </summary>
        private class DerivedHandler : LocalSettingsHandler
        {
            public DerivedHandler(ILoggerService loggerService) : base(loggerService)
            {
            }
        }

        /// <summary>
        /// xUnit creates a new test class instance for each test, so each test starts with an empty
        /// Lines list.
        /// </summary>
        private readonly RecordingLogger _logger = new RecordingLogger();

        /// <summary>
        /// Reads the raw stored object without going through the handler.
        /// </summary>
        private static object Stored(string name) => ApplicationData.Current.LocalSettings.Values[name];

        [Fact]
        public void GetValueStoresDefaultAndRejectsOtherType()
        {
            var handler = new LocalSettingsHandler(_logger);

            Assert.Equal(0, handler.GetValue<int>("job1"));
            Assert.Equal(0, Stored("job1"));
            // The stored value is a boxed int, so asking for a string throws instead of
            // converting.
            Assert.Throws<InvalidCastException>(() => handler.GetValue<string>("job1"));
        }

        [Fact]
        public void GetValueWithDefaultStoresItAndStoredValueWins()
        {
            var handler = new LocalSettingsHandler(_logger);

            Assert.Equal("first", handler.GetValue("job2", "first"));
            Assert.Equal("first", Stored("job2"));
            Assert.Equal("first", handler.GetValue("job2", "second"));
        }

        [Fact]
        public void SetValueStoresAndLogsOnlyChanges()
        {
            var handler = new LocalSettingsHandler(_logger);

            // job3 starts unset, so setting it to 0 is expected to log nothing. The repeated 5 is
            // skipped too, so only 5 and then 7 count as changes.
            handler.SetValue("job3", 0);
            handler.SetValue("job3", 5);
            handler.SetValue("job3", 5);
            new DerivedHandler(_logger).SetValue("job3", 7);

            Assert.Equal(7, Stored("job3"));
            Assert.Equal(new[] { "LocalSettingsHandler: value job3 changed to 5", "DerivedHandler: value job3 changed to 7" }, _logger.Lines);
        }

        [Fact]
        public void StatusFlagsReadFalseUntilSetAndPersist()
        {
            var status = new StatusContext(new LocalSettingsHandler(_logger));

            Assert.False(status.IsAppDuringDetection);
            Assert.False(status.IsApplicationReady);
            status.IsAppDuringDetection = true;
            status.IsApplicationReady = true;

            // New objects over the same store read true, which shows the flags live in the
            // settings store and not in StatusContext.
            var reread = new StatusContext(new LocalSettingsHandler(_logger));
            Assert.True(reread.IsAppDuringDetection);
            Assert.True(reread.IsApplicationReady);
            Assert.Equal(true, Stored("IsAppDuringDetection"));
            Assert.Equal(true, Stored("IsApplicationReady"));
        }
    }
}
