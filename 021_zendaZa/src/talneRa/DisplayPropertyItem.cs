/*
 * Wraps one property-tree node (a category, a container or a property definition) so that a tree
 * view can show and edit it. Reads are passed on to the wrapped node, with fixed fallbacks when it
 * is null or of another kind. An icon file name is picked by node kind. Renaming, retyping and
 * linking children reach the node only when it is of the fitting kind; otherwise they do nothing.
 * RemoveMyself asks the user to confirm, detaches the node from its parent and returns a sibling
 * or the parent, so the caller can move the selection there.
 */
using solvino;
using fennoNor;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;

namespace talneRa
{
    public class DisplayPropertyItem : solsaBex.garvotor_interface_node_iconname
    {
        /// <summary>
        /// Set once by the constructor. Most members accept null here and then return empty or
        /// default values.
        /// </summary>
        private garvotorPropertyCategorieBase _internalProperty;

        public DisplayPropertyItem(garvotorPropertyCategorieBase propertyCategory) { _internalProperty = propertyCategory; }

        public garvotorPropertyCategorieBase InternalProperty => _internalProperty;

        public string Name
        {
            get
            {
                if (_internalProperty != null)
                    return _internalProperty.Name;
                return string.Empty;
            }
            set
            {
                if (_internalProperty == null) return;
                _internalProperty.ChangeName(value);
            }
        }

        public garvotorPropertyCategorieBase Parent => _internalProperty?.Parent;

        public CategoryTypes CategoryType
        {
            get
            {
                // Only categories and containers carry a category type; definitions and null fall
                // back to content.
                if (_internalProperty is garvotorPropertyCategorie cat) return cat.CategoryType;
                if (_internalProperty is garvotorPropertyContainer cont) return cont.CategoryType;
                return CategoryTypes.content;
            }
        }

        /// <summary>
        /// Nodes other than definitions report String and ignore writes, so setting a type on a
        /// category has no effect.
        /// </summary>
        public PropertyTypes PropertyType
        {
            get
            {
                if (_internalProperty is propertyDefinition prDef)
                    return prDef.PropertyType;
                return PropertyTypes.String;
            }
            set
            {
                if (_internalProperty is propertyDefinition prDef)
                    prDef.PropertyType = value;
            }
        }

        public string DisplayType
        {
            get
            {
                if (_internalProperty != null)
                    return _internalProperty.DisplayType;
                return string.Empty;
            }
        }

        public string GetNodeIconName()
        {
            // A category without children is not caught here and goes on to the later checks.
            if (_internalProperty is garvotorPropertyCategorie itm && itm.Childs.Count > 0)
                return "garvotor_filter_dataGroup.png";
            if (_internalProperty is garvotorPropertyContainer)
                return "garvotor_database_dataGroupsPart.png";
            if (_internalProperty is propertyDefinition)
                return "garvotor_property_dataPart.png";
            return "garvotorGraphics_zoomextent_16x16.png";
        }

        public void LinkChild(garvotorPropertyCategorieBase newChild)
        {
            if (!(_internalProperty is garvotorPropertyCategorie cat)) return;
            cat.LinkChild(newChild);
        }

        public bool RemoveMyself(out garvotorPropertyCategorieBase nextItem)
        {
            nextItem = null;

            // Builds the warning suffix. A category with at least one grandchild warns of property
            // entries plus further levels. A category whose children have no children warns of
            // possible further entries. Any other node with children gets a plain notice, and a
            // node without children gets no suffix.
            string hasChildsNow = _internalProperty.HasChildItems() ? (_internalProperty is garvotorPropertyCategorie parentItem ? (parentItem.Childs.Any(c => c.HasChildItems()) ? "\n\nUnter diesem Eintrag hängen property-Einträge, sowie weitere Eintragsebenen" : "\n\nUnter diesem Eintrag hängen potentiell weitere property-Einträge") : "\n\nUnter diesem Eintrag hängen property-Einträge") : string.Empty;

            // Definitions never get the child suffix. A node of any other kind leaves msg empty,
            // which stops the removal on the next check.
            string msg = _internalProperty is garvotorPropertyCategorie currentItem ? "Soll der Eintrag " + DisplayType + " " + currentItem.Name + hasChildsNow + " wirklich gelöscht werden?"
                : (_internalProperty is garvotorPropertyContainer containerItem ? "Soll der Eintrag " + DisplayType + " " + containerItem.Name + hasChildsNow + " wirklich gelöscht werden?"
                : (_internalProperty is propertyDefinition propItem ? "Soll der Eintrag " + DisplayType + " " + propItem.Name + " wirklich gelöscht werden?" : string.Empty));

            // Only an explicit No cancels; any other dialog result goes on to delete.
            if (msg.Equals(string.Empty) || garvotorMessageBox.ShowMessageYesNo(msg, "Sicherheitsfrage") == System.Windows.Forms.DialogResult.No) return false;

            if (Parent is garvotorPropertyCategorie parentCat)
            {
                // The neighbour is picked before removal because GetNext needs the node's index in
                // the unchanged list.
                nextItem = GetNext(parentCat.Childs, _internalProperty);
                parentCat.Remove(_internalProperty);
            }
            else if (Parent is garvotorPropertyContainer contCat)
            {
                nextItem = GetNext(contCat.PropertyDefinitions, (propertyDefinition)_internalProperty);
                contCat.Remove((propertyDefinition)_internalProperty);
            }

            // With no sibling left, such as a single child or a node not found in the list,
            // selection falls back to the parent.
            if (nextItem == null)
                nextItem = Parent;

            return nextItem != null;
        }

        /// <summary>
        /// Prefers the next item, or the previous one at the end. For [A, B, C], C gives B and A
        /// gives B. A list with fewer than two items, or a missing startItem, gives null.
        /// </summary>
        private static T GetNext<T>(IList<T> list, T startItem) where T : class
        {
            int index = list.IndexOf(startItem);

            if (list.Count < 2 || index < 0)
                return null;

            return index < list.Count - 1 ? list[index + 1] : list[index - 1];
        }

        public bool ContainsName(string name)
        {
            if (_internalProperty is garvotorPropertyCategorie cat)
                return cat.ContainsName(name);
            return false;
        }

        public override string ToString()
        {

            // Forwards to the wrapped node's own text so the tree shows its label; with no node,
            // falls back to the type name.
            if (_internalProperty != null)
                return _internalProperty.ToString();
            return base.ToString();
        }
    }
}
