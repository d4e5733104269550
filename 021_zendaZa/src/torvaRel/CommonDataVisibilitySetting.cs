/*
 * Holds a named set of node visibility records that can be serialized and sorted by name. The
 * setting owns its node list. Callers see the list only through a read-only view and change it
 * through Clear, Add, AddRange and Remove.
 */
using caldero;
using System;
using System.Collections.Generic;

namespace torvaRel
{
    public class CommonDataVisibilitySetting : SerializationInterface, IComparable<CommonDataVisibilitySetting>
    {
        // ##################################################################
        // Private Properties
        // ##################################################################
        private string _name = string.Empty;
        private List<CommonDataNodeVisibilitySetting> _nodes = new List<CommonDataNodeVisibilitySetting>();


        // ##################################################################
        // Public Properties
        // ##################################################################

        public CommonDataVisibilitySetting() { }

        public CommonDataVisibilitySetting(string name)
        {
            this._name = name;
        }

        public CommonDataVisibilitySetting(string name, IEnumerable<CommonDataNodeVisibilitySetting> nodes)
            : this(name)
        {
            // The passed nodes are copied into this setting's own list, so later changes to either
            // list do not affect the other; a null sequence throws from List.AddRange.
            Clear();
            AddRange(nodes);
        }

        public string Name
        {
            get { return this._name; }
        }

        public IReadOnlyList<CommonDataNodeVisibilitySetting> Nodes
        {
            // The read-only wrapper still reflects later changes to the underlying list.
            get { return this._nodes.AsReadOnly(); }
        }
        
        // ##################################################################
        // Public Methods
        // ##################################################################
        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);

            cb.AddString(ref this._name);
            cb.AddGenericObjectList(this._nodes);
        }

        public int CompareTo(CommonDataVisibilitySetting compareSetting)
        {
            // Uses string.CompareTo, which compares by the current culture; compareSetting must
            // not be null.
            return Name.CompareTo(compareSetting.Name);
        }

        public void Clear()
        {
            this._nodes.Clear();
        }

        public void Add(CommonDataNodeVisibilitySetting node)
        {
            this._nodes.Add(node);
        }

        public void AddRange(IEnumerable<CommonDataNodeVisibilitySetting> nodes)
        {
            this._nodes.AddRange(nodes);
        }

        public void Remove(CommonDataNodeVisibilitySetting node)
        {
            // Removes the first matching entry; a node not in the list leaves it unchanged.
            bool removed = this._nodes.Remove(node);
        }

        public override string ToString()
        {
            return this._name;
        }
    }

}
