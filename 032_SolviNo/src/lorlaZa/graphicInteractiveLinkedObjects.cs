using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using solsaBex;
using telsaLor;
using caldero;
using fennoNor.Extensions.Generic;

namespace lorlaZa
{
    /// <summary>
    /// Draw different linked object of linked data base objects (As AbwBauwerk
    /// has an AbwVon and AbwBis as linked objects, links them objects)
    /// </summary>
    public class graphicInteractiveLinkedObjects : garvotor_interface_drawable
    {
        /// <summary>
        /// Store the linked reference objects for IInteractiveObjectState and IRecalculateData.
        /// Uses a wrapper class to connect drawing objects with database objects. This class is required when a drawing object is
        /// derived from data base object, because the are the same object.
        /// </summary>
        private List<ControlledObject> _drawingControlObjects = new List<ControlledObject>();

        /// <summary>
        /// Store the linked objects
        /// </summary>
        private List<object> _linkedObjects = new List<object>();

        /// <summary>
        /// List of found parent object.
        /// Objects are casted from IParentObjects implemeted interface, and casted to isl_interface_dra
        /// </summary>
        private List<garvotor_interface_drawable> _linkedParentObjects = new List<garvotor_interface_drawable>();

        /// <summary>
        /// List for the interactive object state
        /// </summary>
        private List<IInteractiveObjectState> _objectStates = new List<IInteractiveObjectState>();

        /// <summary>
        /// Wrappers interface for drawing an database objects
        /// </summary>
        public IReadOnlyList<ControlledObject> DrawingControlObjects
        {
            get
            {
                // Returns a read-only view over the live list, so a later AddDrawingControlObjects
                // call is visible to callers holding it, and the list itself cannot be changed
                // through it.
                return _drawingControlObjects.AsReadOnly();
            }
        }

        /// <summary>
        /// Set linked parent objects. 
        /// </summary>
        /// <param name="obj"></param>
        public void AddLinkedParentObject(object obj)
        {
            AddLinkedParentObjects(new List<object>() { obj });
        }

        /// <summary>
        /// Add parents, linked objects, and interactive object state
        /// </summary>
        /// <param name="objects"></param>
        public void AddLinkedParentObjects(IEnumerable<object> objects)
        {
            // All three lists are rebuilt from scratch on every call, so state from a previous
            // selection never lingers; passing an empty sequence leaves nothing to draw,
            // recalculate or apply.
            _linkedObjects.Clear();
            _linkedParentObjects.Clear();
            _objectStates.Clear();

            // Add linked objects implementing ILinkedObjects
            _linkedObjects.AddRange(objects
                .OfType<ILinkedObjects>()
                .SelectMany(o => o.GetLinkedObjects(LinkedObjectsType.InteractiveObjectState))
                .Distinct());

            // Add parent objects from all linked objects
            _linkedParentObjects.AddRange(_linkedObjects
                .OfType<IParentObjects>()
                .SelectMany(o => o.GetParentObjects())
                .OfType<garvotor_interface_drawable>()
                .Distinct());

            // Add states from linked objects
            _objectStates.AddRange(_linkedObjects
                .OfType<IInteractiveObjectStateAccess>()
                .SelectMany(o => o.GetInteractiveObjectState()));

            // Add states from parent objects
            _objectStates.AddRange(_linkedParentObjects
                .OfType<IInteractiveObjectStateAccess>()
                .SelectMany(o => o.GetInteractiveObjectState()));
        }

        /// <summary>
        /// Add object states to an object
        /// </summary>
        /// <param name="obj"></param>
        public void AddLinkedObjectStates(object obj)
        {
            AddLinkedObjectsStates(new List<object>() { obj });
        }

        /// <summary>
        /// Add object states to an object collection
        /// </summary>
        /// <param name="objects"></param>
        public void AddLinkedObjectsStates(IEnumerable<object> objects)
        {
            // Replaces every state, including those collected from parents by
            // AddLinkedParentObjects, while the linked and parent lists stay untouched.
            _objectStates.Clear();

            _objectStates.AddRange(objects
                .OfType<ILinkedObjects>()
                .SelectMany(o => o.GetLinkedObjects(LinkedObjectsType.InteractiveObjectState))
                .Distinct()
                .OfType<IInteractiveObjectStateAccess>()
                .SelectMany(o => o.GetInteractiveObjectState()));
        }

        /// <summary>
        /// Add objects that implements garvotor_interface_drawable for drawing
        /// </summary>
        /// <param name="objects"></param>
        public void AddDrawingControlObjects(IEnumerable<object> objects)
        {
            // Only the wrappers are reset here; the states below are appended to whatever is
            // already in _objectStates, so calling this twice without clearing states collects the
            // same states twice.
            _drawingControlObjects.Clear();

            // ToList takes a snapshot before wrapping, and each drawable gets its own
            // ControlledObject, so a duplicate input object yields two wrappers.
            objects.OfType<garvotor_interface_drawable>()
                .ToList()
                .ForEach(o => _drawingControlObjects.Add(new ControlledObject(o)));

            _objectStates.AddRange(objects
                .OfType<IInteractiveObjectStateAccess>()
                .SelectMany(o => o.GetInteractiveObjectState()));
        }

        /// <summary>
        /// Calls draw function DrawAllLinkedObjects from garvotor_interface_drawable
        /// </summary>
        /// <param name="GL"></param>
        /// <returns></returns>
        public bool drawObject(localDisplayList GL)
        {
            DrawAllLinkedObjects(GL);

            return true;
        }

        /// <summary>
        /// Draw all parent objects which are implemented by garvotor_interface_drawable
        /// </summary>
        /// <param name="GL"></param>
        public void DrawAllLinkedObjects(localDisplayList GL)
        {
            _linkedParentObjects.ForEach(o => o.drawObject(GL));
        }

        /// <summary>
        /// All linked objects are recalculated
        /// </summary>
        public void RebuildLinkedObjects()
        {
            // Only parents implementing IRecalculateData are recalculated; the rest are skipped
            // without error.
            _linkedParentObjects.OfType<IRecalculateData>().ForEach(o => o.RecalculateData());
        }

        /// <summary>
        /// Parent objects are redrawn by project management.
        /// </summary>
        public void RedrawLinkedParentObjects()
        {
            // Asks project management to redraw each parent rather than drawing it here, so the
            // redraw goes through the regular display path.
            _linkedParentObjects.ForEach(o => InterfaceProjectManagement.Instance.IF_CallRedrawByObject(o));
        }

        /// <summary>
        /// Apply all object states with provided ApplyInteractiveObjectStateType parameter
        /// </summary>
        /// <param name="applyType"></param>
        public void ApplyObjectStates(ApplyInteractiveObjectStateType applyType = ApplyInteractiveObjectStateType.Apply)
        {
            _objectStates.ForEach(o => o.ApplyInteractiveObjectState(applyType));
        }

        /// <summary>
        /// Activates the object transparency on.
        /// </summary>
        public void ObjectTransparencyOn()
        {
            // Objects without a draw buffer are skipped; 90 is the transparency value passed to
            // every buffered object.
            _drawingControlObjects
                .Where(o => o.BufferedObject != null)
                .ForEach(o => o.BufferedObject.GetDrawDataBuffer().DrawWithTransparencyOn(90));
        }

        /// <summary>
        /// Deactivates the object transparency off.
        /// </summary>
        public void ObjectTransparencyOff()
        {
            _drawingControlObjects
                .Where(o => o.BufferedObject != null)
                .ForEach(o => o.BufferedObject.GetDrawDataBuffer().DrawWithTransparencyOff());
        }
        
        /// <summary>
        /// Switch the objects within Drawing Control Objects on
        /// </summary>
        public void ObjectVisibilityOn()
        {
            _drawingControlObjects
                .Where(o => o.BufferedObject != null)
                .ForEach(o => o.BufferedObject.GetDrawDataBuffer().SetVisibilityWithLock(true, false));
        }

        /// <summary>
        /// Switch the objects within Drawing Control Objects off
        /// </summary>
        public void ObjectVisibilityOff()
        {
            // The second argument differs from ObjectVisibilityOn (true here, false there), so
            // hiding and showing pass opposite lock flags and are not symmetric calls.
            _drawingControlObjects
                .Where(o => o.BufferedObject != null)
                .ForEach(o => o.BufferedObject.GetDrawDataBuffer().SetVisibilityWithLock(false, true));
        }

        /// <summary>
        /// Draw all controlled object with connection lines
        /// </summary>
        /// <param name="GL"></param>
        /// <param name="drawConnectionLine"></param>
        public void DrawAllControlledObjects(localDisplayList GL, bool drawConnectionLine = true)
        {
            foreach (var drawingControl in _drawingControlObjects)
            {
                // The object is drawn first, so its connection lines are added after it in the
                // display list.
                drawingControl.DrawObject.drawObject(GL);

                if (drawConnectionLine)
                {
                    // Draw a connection line of the given links.
                    foreach (var linkedObject in drawingControl.Wrappers)
                    {
                        if (!linkedObject.IsActive)
                            continue;      // deactivated links are not drawn
                        // A link is drawn only when both ends supply coordinates; any other link
                        // is skipped without a line.
                        if (!(linkedObject.LinkSourceObject is ICoordinates3D currentCoordinates))
                            continue;      // not possible to get coordinates from current object

                        if (!(linkedObject.LinkTargetObject is ICoordinates3D linkedCoordinates))
                            continue;      // return if no coordinates are available

                        // Only x and y are used, so lines are drawn in 2D with the z coordinate
                        // discarded.
                        currentCoordinates.GetCoordinates(out var x1, out var y1, out var _);
                        linkedCoordinates.GetCoordinates(out var x2, out var y2, out var _);

                        // Adaptive mode and colour are set again for every line, so each line is
                        // magenta no matter what the object drawing left as the current colour.
                        GL.AddAdaptiveModesOn();
                        GL.AddColorDef(Color.Magenta);
                        GL.AddLine2D(x1, y1, x2, y2);
                    }
                }
            }
        }

        /// <summary>
        /// Set all controlled links to be active. This is the default.
        /// </summary>
        public void SetAllControlledLinksActive()
        {
            // Unlike DeactivateCrossLinks, this has no minimum count, so it also resets links when
            // only one controlled object exists.
            DrawingControlObjects.ForEach(m =>
            {
                m.Wrappers.ForEach(w => w.IsActive = true);
            });
        }

        /// <summary>
        /// Deactivate links betwen opposite controlled objects
        /// </summary>
        public void DeactivateCrossLinks()
        {
            // With fewer than two objects no cross link can exist, so the links keep their current
            // activity and are not reset here.
            if (DrawingControlObjects.Count < 2)
            {
                return;
            }

            // All links are switched on first so that only the cross links found in this pass end
            // up inactive, not those left over from an earlier call.
            DrawingControlObjects.ForEach(o => o.SetLinksActive());

            // Every ordered pair is checked, so each pair is visited twice (m1,m2 and m2,m1);
            // pairing an object with itself is ignored inside
            // ControlledObject.DeactivateCrossLinks.
            foreach (var m1 in DrawingControlObjects)
            {
                foreach (var m2 in DrawingControlObjects)
                {
                    m1.DeactivateCrossLinks(m2);
                }
            }
        }

        /// <summary>
        /// State function for to check, if a linkcontainer has links
        /// </summary>
        /// <param name="mainObject"></param>
        /// <param name="linkType"></param>
        /// <returns></returns>
        public static bool HasLinks(object mainObject, LinkedObjectsType linkType = LinkedObjectsType.InteractiveObjectState)
        {
            // Objects that do not implement ILinkedObjects count as having no links.
            if (mainObject is ILinkedObjects iLinkedObjects)
            {
                // If at least one object can be found, return true
                return iLinkedObjects.GetLinkedObjects(linkType).Any();
            }

            return false;
        }       

        /// <summary>
        /// Public definition of a controlled object. Wrapping a drawing object with links.
        /// </summary>
        public class ControlledObject : SerializationInterface
        {
            /// <summary>
            /// Collected link in the controlled object
            /// </summary>
            public List<LinkedObjectWrapper> Wrappers { get; set; } = new List<LinkedObjectWrapper>();

            /// <summary>
            /// Construct a new controlled object from a drawing object. The object may have links.
            /// </summary>
            /// <param name="drawObject"></param>
            public ControlledObject(garvotor_interface_drawable drawObject)
            {
                DrawObject = drawObject;

                // If object is a reference object with links
                if (DrawObject is ILinkedObjects linkedDrawObject)
                {
                    // Links are copied once when the wrapper is built, so links added to the
                    // object later are not seen by this wrapper.
                    Wrappers.AddRange(linkedDrawObject.GetObjectLinks());
                }

                // For destruction of buffered object into opengl buffer
                if (DrawObject is garvotor_interface_bufferedDrawable bufferedObject)
                {
                    // BufferedObject stays null for unbuffered drawables; the transparency and
                    // visibility methods depend on that null to skip them.
                    BufferedObject = bufferedObject;
                }
            }            

            /// <summary>
            /// Drawing object
            /// </summary>
            public garvotor_interface_drawable DrawObject { get; set; }

            /// <summary>
            /// Buffered object
            /// </summary>
            public garvotor_interface_bufferedDrawable BufferedObject { get; set; }

            /// <summary>
            /// Set all links active
            /// </summary>
            public void SetLinksActive()
            {
                Wrappers.ForEach(w => w.IsActive = true);
            }

            /// <summary>
            /// Return the number of active links within this controlled object.
            /// </summary>
            public int GetActiveLinkCount()
            {
                return Wrappers.Count(w => w.IsActive);
            }

            #region Interface implementations

            /// <summary>
            /// UNSUPORRTED: Serialization interface implemenation
            /// </summary>
            /// <param name="cb"></param>
            public void DefineSerializationData(SerializationCallback cb)
            {
                // Implemented only to satisfy SerializationInterface; any attempt to serialize a
                // ControlledObject throws.
                throw new NotSupportedException();
            }

            /// <summary>
            /// Deactivate links between opposite controlled objects
            /// </summary>
            /// <param name="other"></param>
            public void DeactivateCrossLinks(ControlledObject other)
            {
                // Reference comparison; it stops an object from cancelling links against itself.
                if (this == other)
                {
                    return;
                }

                foreach (var w1 in Wrappers)
                {
                    foreach (var w2 in other.Wrappers)
                    {
                        if (w1.IsCrossLink(w2))
                        {
                            // Both ends of a cross link are deactivated together, so neither side
                            // draws it.
                            w1.IsActive = w2.IsActive = false;
                        }
                    }
                }
            }

            #endregion
        }
    }
}
