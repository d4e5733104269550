/*
 * Collects named values in a dictionary for an Okstra object. AddProperty inserts only new keys,
 * SetProperty inserts a value or replaces one of the same runtime type, and Build returns the
 * dictionary itself.
 */
using System;
using System.Collections.Generic;

namespace Okstra
{
    public class OkstraObjectBuilder
    {
        private Dictionary<string, object> properties;

        public OkstraObjectBuilder()
        {
            properties = new Dictionary<string, object>();
        }

        public OkstraObjectBuilder(Dictionary<string, object> initialProperties)
        {
            // Uses the caller's dictionary directly, so changes made through the builder also
            // appear in it.
            this.properties = initialProperties;
        }

        public OkstraObjectBuilder AddProperty(string propertyName, object propertyValue)
        {
            // A duplicate key is ignored without error, and the first value stays.
            if (!properties.ContainsKey(propertyName))
            {
                properties.Add(propertyName, propertyValue);
            }
            return this;
        }

        public OkstraObjectBuilder SetProperty(string propertyName, object propertyValue)
        {
            if (properties.ContainsKey(propertyName))
            {
                // Runtime types must match exactly: replacing a double 12.5 with an int 12 throws,
                // because Int32 is not Double.
                if (this.properties[propertyName].GetType() == propertyValue.GetType())
                {
                    this.properties[propertyName] = propertyValue;
                }
                else
                {
                    throw new ArgumentException($"Fehlerhafter Eigenschaften-Parameter '{propertyName}' in OkstraObjectBuilder.SetProperty. " +
                        $"Eigenschaftswert ist vom Typ {properties[propertyName].GetType()} und zu ersetzender Eigenschaftswert ist vom Typ {propertyValue.GetType()}");
                }
            } else
            {
                properties.Add(propertyName, propertyValue);
            }
            return this;
        }
        public Dictionary<string, object> Build()
        {
            return properties;
        }
    }
}
