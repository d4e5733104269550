using System.Collections.Generic;

namespace callator
{
    /// <summary>
    /// Builds the XML tree of the GAEB export: a group is hung below a given parent group, or below
    /// the group registered under a name. Only groups made by name are registered, so a name that
    /// no such group has gives a group that stands alone. Every line is indented by its level.
    /// </summary>
    public class xmlOut
    {
        private static xmlOut instance;

        private readonly Dictionary<string, xmlGroup> groupsByName = new Dictionary<string, xmlGroup>();

        public static xmlOut _Instance
        {
            get
            {
                if (instance == null)
                    instance = new xmlOut();
                return instance;
            }
        }

        public void Clear()
        {
            groupsByName.Clear();
        }

        public string createStringWithLevel(string line, int level)
        {
            return new string(' ', level * 2) + line;
        }

        /// <summary>
        /// Adds a group below the group registered as parentName and registers it under its own
        /// name.
        /// </summary>
        public xmlGroup addGroup(string parentName, string name)
        {
            xmlGroup parent;
            groupsByName.TryGetValue(parentName, out parent);
            xmlGroup group = addGroup(parent, name);
            groupsByName[name] = group;
            return group;
        }

        public xmlGroup addGroup(xmlGroup parent, string name)
        {
            xmlGroup group = new xmlGroup(name);
            if (parent != null)
            {
                group.level = parent.level + 1;
                parent.NodeList.Add(group);
            }
            return group;
        }
    }
}
