/*
 * Exposes a read-only property list, and reads or writes property values as strings by property
 * name.
 */
using System.Collections.Generic;

namespace selneVo
{
    public interface IFPropertyProvider
    {
        IReadOnlyList<PropertyBase> GetPropertyList();

        string GetPropertyValueAsString(string name);

        void SetPropertyValueAsString(string name, string value);
    }
}
