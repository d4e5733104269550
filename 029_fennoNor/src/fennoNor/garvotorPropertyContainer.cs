/*
 * Holds a list of property definitions under one container category. It serializes the list and
 * re-links each loaded definition to its parent. GetAllProperties turns the definitions into
 * fresh, empty property objects. AddProperty and Remove edit the list, and new items get their
 * Parent set at once.
 */
using selneVo;
using caldero;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace fennoNor
{
    public class garvotorPropertyContainer : garvotorPropertyCategorieBase, SerializationInterface
    {
        protected List<propertyDefinition> _propertyDefinitions = new List<propertyDefinition>();
        /// <summary>
        /// No setter exists, so the value stays container.
        /// </summary>
        protected CategoryTypes _categoryType = CategoryTypes.container;
        public ReadOnlyCollection<propertyDefinition> PropertyDefinitions { get => _propertyDefinitions.AsReadOnly(); }

        public garvotorPropertyContainer()
        {

        }

        public CategoryTypes CategoryType { get  => _categoryType;  }

        public override string DisplayType => "Allgemeine Container";

        /// <summary>
        /// The definition list is handled before the base data. After reading, Parent is set on
        /// every loaded item, matching what AddProperty does for new ones.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddGenericObjectList(_propertyDefinitions);

            base.DefineSerializationData(cb);
            if (cb.IsReadMode())
            {
                //handle all readable properties
                foreach(var item in _propertyDefinitions)
                    item.Parent = this;
            }
        }

        public override bool HasChildItems() => _propertyDefinitions.Count > 0;

        public propertyDefinition AddProperty(string name, PropertyTypes pType)
        {
            var newItem = new propertyDefinition()
            {
                Name = name,
                PropertyType = pType,
                Parent = this
            };
            _propertyDefinitions.Add(newItem);
            return newItem;
        }

        public void Remove(propertyDefinition property)
        {
            // An item that is not in the list is ignored.
            var issu = _propertyDefinitions.Remove(property);
        }

        /// <summary>
        /// Lazily yields a new property with default values each time it is enumerated. For
        /// example, a String definition gives an empty string and a Double gives 0. Definitions of
        /// any other type are skipped.
        /// </summary>
        public IEnumerable<(propertyDefinition, PropertyBase)> GetAllProperties()
        {
            foreach (var item in this._propertyDefinitions)
            {
                switch (item.PropertyType)
                {
                    case PropertyTypes.String:
                        yield return (item, new PropertyString(item.Name, "", ""));
                        break;
                    case PropertyTypes.Double:
                        yield return (item, new PropertyDouble(item.Name, 0d, ""));
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// Yields only itself, while a propertyDefinition yields nothing.
        /// </summary>
        public override IEnumerable<garvotorPropertyContainer> GetContainers() { yield return this; }
    }
}
