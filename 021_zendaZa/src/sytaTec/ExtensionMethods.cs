/*
 * Finds child XML elements by local name only, so namespace prefixes do not affect matches.
 * GetElement returns the first matching direct child, or null. GetElements collects every matching
 * direct child in document order. GetElementsRecursive searches the whole subtree below the
 * element, but never tests the element itself.
 */
using System.Linq;
using System.Xml.Linq;
using System.Collections.Generic;

namespace sytaTec
{
    public static class ExtensionMethods
    {
        public static XElement GetElement(this XElement element, string name)
        {
            List<XElement> subElements = new List<XElement>();
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName == name)
                    return child;
            }
            return null;
        }
        public static List<XElement> GetElements(this XElement element, string name)
        {
            List<XElement> subElements = new List<XElement>();
            foreach (var child in element.Elements())
            {
                if (child.Name.LocalName == name)
                    subElements.Add(child);
            }
            return subElements;
        }

        public static List<XElement> GetElementsRecursive(this XElement element, string name)
        {
            List<XElement> subElements = new List<XElement>();
            // A null element or a leaf gives an empty list rather than an exception, which also
            // ends the recursion.
            if(element == null || !element.Elements().Any())
            {
                return subElements;
            }

            foreach (var child in element.Elements())
            {
                // Each child's matching descendants are added before the child itself. For a
                // matching parent that has a matching child, the result is [child, parent].
                subElements.AddRange(child.GetElementsRecursive(name));

                if (child.Name.LocalName == name)
                    subElements.Add(child);
            }
            return subElements;
        }
       
    }
}
