using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using torvaRel;
using solsaBex;

namespace ixderen.LineDataFunctions
{
    /// <summary>
    /// Filter that allows only selection of objects of a specific type
    /// </summary>
    public class TypeBasedSelectionFilter
    {
        /// <summary>
        /// Types that are allowed for selection
        /// </summary>
        protected System.Type[] selectionTypes;

        /// <summary>
        /// Boolean if only horizons that are located on a linesource can be selected
        /// </summary>
        protected bool allowOnlyLinesourceLines;

        /// <summary>
        /// Create a new type based filter
        /// </summary>
        /// <param name="selectionTypes">Types that are allowed for selection</param>
        public TypeBasedSelectionFilter(System.Type[] selectionTypes, bool allowOnlyLinesourceLines = true)
        {
            this.selectionTypes = selectionTypes;
		    this.allowOnlyLinesourceLines = allowOnlyLinesourceLines;
        }

        /// <summary>
        /// Allowed types for selection
        /// </summary>
        public IReadOnlyCollection<System.Type> SelectionTypes
        {
            // Returns a read-only wrapper over the same array, so callers cannot replace entries
            // through this property.
            get { return Array.AsReadOnly(this.selectionTypes); }
        }

            /// <summary>
            /// Checks if the selection of an object is allowed or not
            /// </summary>
            /// <param name="connectedObject"></param>
            /// <returns></returns>
            public bool CheckSelection(object connectedObject)
            {
                // A null object cannot be type-tested, so it is rejected with an exception rather
                // than a false result.
                if (connectedObject == null)
                {
                    throw new System.ArgumentNullException(nameof(connectedObject));
                }

                // When restricted to linesource lines, a named line that is not on a linesource is
                // rejected before the type test, whatever the allowed types are.
                if (this.allowOnlyLinesourceLines)
                {
                    if (connectedObject is CommonDataNamedLine line)
                    {
                        if (!baseModuleLineEdit.IsLinesourceLine(line))
                        {
                            return false;
                        }
                    }
                }

              // An object passes only if it is an instance of one of the allowed types and the
              // additional check also accepts it; a null type array rejects everything.
              return this.selectionTypes != null && selectionTypes.Any(t =>
                        t.IsAssignableFrom(connectedObject.GetType())&& CheckAdditionalSelection(connectedObject));
            }

            /// <summary>
            /// Token  to test addition selection criteria that are not type based. Override if needed in derived classes.
            /// </summary>
            /// <param name="connectedObject"></param>
            /// <returns></returns>
            public virtual bool CheckAdditionalSelection(object connectedObject)
            {
                // The base rule adds no extra condition, so selection depends only on type and the
                // linesource check.
                return true;
            }
        }
    }
