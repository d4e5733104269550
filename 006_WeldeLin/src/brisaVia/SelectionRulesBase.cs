/*
 * Base for the selection rules: holds a message, an object list that starts as an empty read-only
 * list, and an AllowObjectList flag that starts false.
 */
using System;
using System.Collections.Generic;

namespace brisaVia
{
    public abstract class SelectionRulesBase
    {
        public SelectionRulesBase()
        {
            ObjectList = new List<object>().AsReadOnly();
            AllowObjectList = false;
        }

        public string Message { get; set; }
        public IReadOnlyList<Object> ObjectList { get; set; }
        public bool AllowObjectList { get; set; }
    }

}
