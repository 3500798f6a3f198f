// Stand-in for the Windows app data store (Windows.Storage), which exists only inside a Windows app:
// one in-memory local settings container for the life of the process, with only what the library calls.
using System.Collections.Generic;

namespace Windows.Storage
{
    public class ApplicationData
    {
        public static ApplicationData Current { get; } = new ApplicationData();

        public ApplicationDataContainer LocalSettings { get; } = new ApplicationDataContainer();
    }

    public class ApplicationDataContainer
    {
        public ApplicationDataValues Values { get; } = new ApplicationDataValues();
    }

    public class ApplicationDataValues
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        /// <summary>
        /// Reads null for a name never set.
        /// </summary>
        public object this[string name]
        {
            get => _values.TryGetValue(name, out var value) ? value : null;
            set => _values[name] = value;
        }
    }
}
