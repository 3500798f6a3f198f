/*
 * Declares typed reading and writing of named settings; a read may supply the default used for an
 * unset name.
 */
using System;

namespace DalleTo.Context
{
    public interface ILocalSettingsHandler
    {
        T GetValue<T>(string valueName) where T : IComparable<T>;

        T GetValue<T>(string valueName, T defaultValue) where T : IComparable<T>;

        void SetValue<T>(string valueName, T newValue) where T : IComparable<T>;
    }
}
