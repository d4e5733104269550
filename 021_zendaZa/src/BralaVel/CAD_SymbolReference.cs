/*
 * Wraps a CommonDataSymbolReference so that a shared symbol can live in a CAD layer. Drawing,
 * transforms, grips, properties and copying are forwarded to the wrapped reference or its
 * InternalCadReference, and each call does nothing or returns null when that part is absent.
 * setConnectedObject points the inner CAD reference back at this wrapper. It runs after loading,
 * before drawing and before the removal event, so callbacks from the inner object reach this layer
 * entry. Moving to another layer is done by removing from the current layer, then adding to a
 * layer looked up or created by name in the current master project.
 */
using DevExpress.XtraBars.Docking2010.Views.WindowsUI;
using GeometrieManager;
using torvaRel;
using talneRa;
using solsaBex;
using lorlaZa;
using ralvelin;
using dalbetia;
using caltaBex;
using caldero;
using galnono;
using BralaVel;
using System;
using System.Collections.Generic;

namespace BralaVel {
    /**
     * Verweis auf eine Symboldefinition in der allgemeinen Datenstruktur
     */
    public class CAD_SymbolReference : CAD_Data_Base,
        SerializationInterface,
        isl_interface_cadDataSymbol,
        garvotor_interface_cadDataEntityBase,
        garvotor_interface_cadDataObjectBase,
        isl_interface_cad_copy,
        garvotor_interface_drawable,
        garvotor_interface_transformable,
        garvotor_interface_remove,
        garvotor_interface_grip,
        isl_interface_property,
        dalbetia_object_interface {

        /// <summary>
        /// May be null: the parameterless constructor leaves it unset, and serialization may load
        /// it as null.
        /// </summary>
        private CommonDataSymbolReference internalSymbolReference;

        public CAD_SymbolReference() { }

        public CAD_SymbolReference( CommonDataSymbolReference symbolReference) { 
            internalSymbolReference = symbolReference;
        }

        public CommonDataSymbolReference GetInternalSymbolReference() {
            return (internalSymbolReference);
        }

        /// <summary>
        /// Does nothing unless both the reference and its inner CAD object exist. The back-link is
        /// reassigned on every call.
        /// </summary>
        private void setConnectedObject() {
            if (internalSymbolReference != null) {
                if (internalSymbolReference.InternalCadReference != null) {
                    internalSymbolReference.InternalCadReference.ConnectedObject = this;
                }
            }
        }

        //! Serialisierung der Attribute
        public override void DefineSerializationData(SerializationCallback cb) {
            cb.HandleVersion(1);
            // Nullable handling lets a missing reference be saved and loaded as null.
            internalSymbolReference = cb.AddObjectNullable<CommonDataSymbolReference>(internalSymbolReference);
            base.DefineSerializationData(cb);
            // After loading, the inner object has no back-link yet, so it is set here once the
            // base data is read.
            if(cb.IsReadMode() == true) {
                setConnectedObject();
            } 
        }

        //! Zeichnet das Objket 
        public override bool drawObject(localDisplayList GL) {
            // Returns false when no reference is held. Otherwise the reference draws itself, and
            // its result is returned.
            bool ret = false;
            if (internalSymbolReference != null) {
                setConnectedObject();
                ret = internalSymbolReference.drawObject(GL);
            }
            return (ret);
        }

        public override InsideTypeDef CheckInside(GeoToolInside tool) {
            InsideTypeDef ret = InsideTypeDef.IsOutside;
            // With no reference, null is passed to the tool, and the result depends on how the
            // tool treats a null point.
            if (tool.CheckPointInside(internalSymbolReference?.InsertPoint) == true) {
                ret = InsideTypeDef.IsInside;
            }
            return ret;
        }

        /// <summary>
        /// Falls back to "CAD Symbol" when no reference is held. Otherwise the referenced symbol's
        /// name is shown.
        /// </summary>
        public override string ToString() {
            string ret = "CAD Symbol";
            if(internalSymbolReference != null) { 
                ret = internalSymbolReference.GetSymbolName(); 
            }
            return ret;
        }

        /// <summary>
        /// Only the inner CAD object is transformed. Without one, the call does nothing.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform) {
            if (internalSymbolReference?.InternalCadReference != null) {
                internalSymbolReference.InternalCadReference.Transform(transform);
            }
        }

        public override void TransformProject(transformationDefinitionBase transform) {
            if (internalSymbolReference?.InternalCadReference != null) {
                internalSymbolReference.InternalCadReference.TransformProject(transform);
            }
        }

        /// <summary>
        /// Reports success even when the object has no layer and nothing was removed.
        /// </summary>
        public override bool RemoveObject(garvotor_interface_remove_data data) {
            if (MainLayer != null) {
                MainLayer.Remove(this);
            }
            return (true);
        }

        //! Rückruf bei dem das Referenzierte Symbol aus der Liste der vorhandenen Symbole entfernt wird
        public override void EventRemovedFromLayer() {
            if (internalSymbolReference != null) {
                setConnectedObject();
                internalSymbolReference.EventReferenceRemoved();
            }
        }

        public override void GripFunction(graphicInteractiveGripTool.GripDataObject grip) {
            if (internalSymbolReference?.InternalCadReference != null) {
                internalSymbolReference.InternalCadReference.GripFunction(grip);
            }
        }

        /// <summary>
        /// Returns the inner object's property data, or null without an inner CAD object.
        /// </summary>
        public virtual garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info) {
            if (internalSymbolReference?.InternalCadReference != null) {
                return (internalSymbolReference.InternalCadReference.GetPropertyData(info));
            }
            return (null);
        }

        /// <summary>
        /// Returns the copy made by the inner CAD object, not a new wrapper, and returns null
        /// without one.
        /// </summary>
        public virtual garvotor_interface_cadDataObjectBase CADPerformCopy() {
            if (internalSymbolReference?.InternalCadReference != null) {
                return (internalSymbolReference.InternalCadReference.CADPerformCopy());
            }
            return (null);
        }

        /// <summary>
        /// Any notification triggers a redraw of the owning layer's draw buffer. Each step is
        /// skipped if the layer or layer entry is null.
        /// </summary>
        public void CallObjectOnNotification(ObjectNotificationBaseClass data) {
            MainLayer?.ParentCadLayerEntry?.GetDrawDataBuffer().Redraw();
        }

        /**
        * Interface-Implementations
        */

        //! Zugriff auf die im CAD-Objekt referenzierte Symboldefinition
        public isl_interface_cadDataSymbolDefinitionInternal IF_GetSymbolDefinition() {
            // Forwards to the inner CAD object and returns null when that object is missing.
            if (internalSymbolReference.InternalCadReference != null) {
                return (internalSymbolReference.InternalCadReference.IF_GetSymbolDefinition());
            }
            return (null);
        }

        //! Liefert die Koordinatbeziehung des CAD-Objektes
        // Es wird auf Methode der referenzierten Symboldefinition verwiesen
        public isl_interface_cadDataCoordsys2D IF_GetInternalCoordSystem() {
            // Returns null when the inner object does not implement isl_interface_cadDataSymbol or
            // is itself null.
            isl_interface_cadDataSymbol refCadData = (internalSymbolReference.InternalCadReference as isl_interface_cadDataSymbol);
            if (refCadData != null) {
                return (refCadData.IF_GetInternalCoordSystem());
            }
            return (null);
        }

        //! Zugriff auf den Bezeichner des Layers
        public string IF_GetParentLayerName() {
            if (MainLayer != null) {
                return (MainLayer.ParentCadLayerEntry.Name);
            }
            return ("");
        }

        /// <summary>
        /// Removing first keeps the object from sitting in two layers at once.
        /// </summary>
        public void IF_SetParentLayerByName(string layername) {
            if (MainLayer != null) {
                MainLayer.Remove(this);
            }
            // The target layer is created if no layer with this name exists in the current master
            // project's symbol source.
            CommonDataSymbolCadLayerEntry targetLayer = caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.SymbolSource.GetOrCreateLayer(layername);
            targetLayer.CadLayer.Add(this);
            // After adding, the target layer is redrawn and the project's nodes are refreshed, so
            // both the view and the tree show the move.
            targetLayer.GetDrawDataBuffer().Redraw();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();
        }
    }
}
