/*
 * Wraps project objects (positions, materials, styles, layer definitions and profile macros) as
 * serializable storage items that can later be added back into the current project. Each
 * DefineSerializationData writes a version marker, then its own fields, then calls the base class,
 * so the sequence of calls fixes the stored layout. Items refer to one another through
 * ObjectStorageLink objects, which the constructors get from the container via AddMaterial and
 * AddPositionWithLink. Before adding, the PrepareAddToCurrentProject overrides look up stored
 * position numbers and report each one that cannot be resolved to the container through
 * AddPositionError. AddToCurrentProject adds the wrapped object and returns whether it was newly
 * added.
 */
using GeometrieManager;
using System;
using System.Collections.Generic;
using System.Linq;
using zendaZa.torvaRel.isl_ObjectStorage;

namespace zendaZa.torvaRel.garvotor_ObjectStorage
{
    /// <summary>
    /// Base for all storage items: every project hook is a no-op, AddToCurrentProject and
    /// drawObject return false, and Transform does nothing, so subclasses override only the steps
    /// they need.
    /// </summary>
    public abstract class ObjectStorageItem : telsaLor.BaseClassReferenceGUID, lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable
    {
        protected ObjectStorageItem() { }
        /// <summary>
        /// Fields are reassigned from the callback's return values, so the same method moves data
        /// in both directions; keep the version call first and the base call last.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }
        /// <summary>
        /// Each call builds a new link object pointing at this item; no link is cached or shared.
        /// </summary>
        public ObjectStorageLink CreateLinkTo()
        {
            return new ObjectStorageLink(this);
        }

        public virtual void InitPrepareAddToCurrentProject(ObjectStorageContainer parentcontainer) { }
        public virtual void PrepareAddToCurrentProject(ObjectStorageContainer parentcontainer) { }
        public virtual void ClosePrepareAddToCurrentProject(ObjectStorageContainer parentcontainer) { }
        public virtual bool AddToCurrentProject(ObjectStorageContainer parentcontainer) { return false; }

        public virtual bool drawObject(lorlaZa.localDisplayList GL) { return false; }

        public virtual void Transform(galnono.transformationDefinitionBase transformation)
        {
        }

        /// <summary>
        /// Unlike Transform, which silently ignores the transformation, this throws
        /// NotSupportedException on every call.
        /// </summary>
        public void TransformProject(galnono.transformationDefinitionBase transformation)
        {
            throw new NotSupportedException();
        }
    }

    /// <summary>
    /// Stores a copy of a position together with its OZ string, so the position can be found again
    /// by number in the current project.
    /// </summary>
    public class ObjectStorageItemLVPosition : ObjectStorageItem
    {
        private global::sytaTec.PositionStufe _internalPosition = new global::sytaTec.PositionStufe();
        private string _reconstructionOZ = string.Empty;

        public ObjectStorageItemLVPosition()
        { }

        public ObjectStorageItemLVPosition(global::sytaTec.PositionStufe pos)
        {
            // The OZ is kept in its own field because PrepareAddToCurrentProject resolves the
            // position by this string, not through the copied object.
            _internalPosition.SetDataByOther(pos, false);
            _reconstructionOZ = pos.ValueOZ;
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddObject(_internalPosition);
            cb.AddString(ref _reconstructionOZ);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Looks the stored OZ up in the Leistungsverzeichnis singleton; when no Stufe matches, the
        /// OZ is recorded as an error on the container, and nothing else changes.
        /// </summary>
        public override void PrepareAddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            global::sytaTec.PositionStufe pos = global::sytaTec.Leistungsverzeichnis.Instance.GetStufe(_reconstructionOZ);
            if (pos == null)
            {
                parentcontainer.AddPositionError(_reconstructionOZ);
            }
        }
    }

    /// <summary>
    /// Stores a material and an optional link to the ObjectStorageItemStyle that holds its surface
    /// style.
    /// </summary>
    public class ObjectStorageItemMaterial : ObjectStorageItem
    {
        private ObreDex.GARVOTORMaterial _internalMaterial = null;
        private ObjectStorageLink _styleLink = null;
        public ObjectStorageItemMaterial()
        { }
        public ObjectStorageItemMaterial(ObreDex.GARVOTORMaterial mat)
        { InternalMaterial = mat; }

        public ObreDex.GARVOTORMaterial InternalMaterial { get => _internalMaterial; set => _internalMaterial = value; }
        public ObjectStorageLink StyleLink { get => _styleLink; set => _styleLink = value; }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            _internalMaterial = cb.AddObjectNullable<ObreDex.GARVOTORMaterial>(_internalMaterial);
            _styleLink = cb.AddObjectNullable<ObjectStorageLink>(_styleLink);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// The style is attached only when AddMaterialIfMissing reports a new material and a style
        /// link exists; a material that is already present returns false and keeps its existing
        /// surface style. The link's original must be an ObjectStorageItemStyle whose style is a
        /// GARVOTORStyleSurface, otherwise the casts throw InvalidCastException.
        /// </summary>
        public override bool AddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            if (ObreDex.StyleManagement._Instance.AddMaterialIfMissing(InternalMaterial))
            {
                if (this.StyleLink != null) InternalMaterial._SurfaceStyle = ObreDex.StyleManagement._Instance.GetOrCreateSurfaceStyle((ObreDex.GARVOTORStyleSurface)((ObjectStorageItemStyle)this.StyleLink.GetOriginal()).InternalStyle);
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// Holds a style only for other items to link to; it does not override AddToCurrentProject, so
    /// adding it directly returns false.
    /// </summary>
    public class ObjectStorageItemStyle : ObjectStorageItem
    {
        private ObreDex.GARVOTORStyle _internalStyle = null;
        public ObjectStorageItemStyle()
        { }
        public ObjectStorageItemStyle(ObreDex.GARVOTORStyle style)
        { _internalStyle = style; }

        public ObreDex.GARVOTORStyle InternalStyle { get => _internalStyle; set => _internalStyle = value; }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            _internalStyle = cb.AddObjectNullable<ObreDex.GARVOTORStyle>(_internalStyle);
            base.DefineSerializationData(cb);
        }
    }

    /// <summary>
    /// Serializable but not a storage item: it pairs a copy of a common position with a link to
    /// that position's storage item in the container.
    /// </summary>
    public class ObjectStorageItemCommonPosition : caldero.SerializationInterface
    {
        private global::torvaRel.CommonDataPosition _positionData = null;
        private ObjectStorageLink _lvLink = null;

        public ObjectStorageItemCommonPosition()
        { }

        public ObjectStorageItemCommonPosition(global::torvaRel.CommonDataPosition original, ObjectStorageContainer parentontainer)
        {
            // The copy drops its link so it no longer refers to the live position; the position
            // itself is stored separately through AddPositionWithLink, and the returned link
            // replaces it.
            this.PositionData = new global::torvaRel.CommonDataPosition( original);
            this.PositionData.RemoveLink();
            global::sytaTec.PositionStufe originalPos = original.GetInternalPosition();
            this.LvLink = parentontainer.AddPositionWithLink(originalPos);
        }

        public global::torvaRel.CommonDataPosition PositionData { get => _positionData; set => _positionData = value; }
        public ObjectStorageLink LvLink { get => _lvLink; set => _lvLink = value; }

        public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            _positionData = cb.AddObjectNullable<global::torvaRel.CommonDataPosition>(_positionData);
            _lvLink = cb.AddObjectNullable<ObjectStorageLink>(_lvLink);
        }
    }

    public class ObjectStorageItemLayerDefinition : ObjectStorageItem
    {
        /// <summary>
        /// Pairs a link to a stored material with the index of the layer that uses it.
        /// </summary>
        public class LayerConnection : caldero.SerializationInterface
        {
            private ObjectStorageLink _linkToMaterial = null;
            private int _layerIndex;

            public LayerConnection()
            { }

            public LayerConnection(ObjectStorageLink link, int index)
            {
                LinkToMaterial = link;
                LayerIndex = index;
            }

            public ObjectStorageLink LinkToMaterial { get => _linkToMaterial; set => _linkToMaterial = value; }
            public int LayerIndex { get => _layerIndex; set => _layerIndex = value; }

            public void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                _linkToMaterial = cb.AddObjectNullable<ObjectStorageLink>(_linkToMaterial);
                cb.AddInt(ref _layerIndex);
            }
            
        }


        private solsaBex.garvotor_interface_oberbauten3D_oberbau _internalLayerDefinition = null;
        private List<LayerConnection> _layerConnections = new List<LayerConnection>();
        public ObjectStorageItemLayerDefinition()
        { }

        /// <summary>
        /// Only layers that have a material get a connection, and each keeps its index in the
        /// definition. For example, with three layers where only layers 0 and 2 have materials, the
        /// list holds two entries with indices 0 and 2.
        /// </summary>
        public ObjectStorageItemLayerDefinition(ObjectStorageContainer container, solsaBex.garvotor_interface_oberbauten3D_oberbau layerdef)
        {
            _internalLayerDefinition = layerdef;

            for (int actLayerIndex = 0; actLayerIndex < layerdef.IF_getSchichtenCount(); actLayerIndex++)
            {
                var actLayer = layerdef.IF_GetSchicht(actLayerIndex);
                if (actLayer.IF_GetMaterial() != null)
                {
                    _layerConnections.Add(new LayerConnection(container.AddMaterial(actLayer.IF_GetMaterial()), actLayerIndex));
                }
            }
        }

        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            _internalLayerDefinition = cb.AddObjectNullable<solsaBex.garvotor_interface_oberbauten3D_oberbau>(_internalLayerDefinition);
            cb.AddGenericObjectList(_layerConnections);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Walks every layer's volume position list and reports the PosNr of each entry whose
        /// PositionsStufe is null.
        /// </summary>
        public override void PrepareAddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            _internalLayerDefinition.IF_GetSchichten().ForEach(s =>
            {
                s.IF_GetPositionlistVolumen().IF_GetPositionList().ForEach(p =>
                {
                    if (p.IF_GetPositionsStufe() == null)
                    {
                        parentcontainer.AddPositionError(p.IF_GetPosNr());
                    }
                });
            });
        }

        /// <summary>
        /// The linked materials are added only when the layer definition itself was newly added.
        /// Their results are discarded, so a material that already exists keeps its style and does
        /// not change the return value.
        /// </summary>
        public override bool AddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            if (solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_AddOberbauIfNotExist(_internalLayerDefinition))
            {
                foreach (var item in _layerConnections)
                {
                    // A null LinkToMaterial would throw here; the constructor never creates one,
                    // but stored data can hold null because the link is serialized as nullable.
                    var dummy1 = item.LinkToMaterial.GetOriginal().AddToCurrentProject(parentcontainer);
                }
                return true;
            }

            return false;
        }
    }

    public class ObjectStorageItemMakroDefinition : ObjectStorageItem
    {
        public class LayerConnection : caldero.SerializationInterface
        {
            private ObjectStorageLink _linkToMaterial = null;
            private int _layerIndex;

            public LayerConnection()
            { }

            public LayerConnection(ObjectStorageLink link, int index)
            {
                LinkToMaterial = link;
                LayerIndex = index;
            }

            public ObjectStorageLink LinkToMaterial
            {
                get => _linkToMaterial;
                set => _linkToMaterial = value;
            }

            public int LayerIndex
            {
                get => _layerIndex;
                set => _layerIndex = value;
            }

            public void DefineSerializationData(caldero.SerializationCallback cb)
            {
                cb.HandleVersion(1);
                _linkToMaterial = cb.AddObjectNullable<ObjectStorageLink>(this.LinkToMaterial);
                cb.AddInt(ref _layerIndex);
            }
        }

        private zendeRa.garvotorProfileMacro _internalMakroDefinition = null;
        private List<LayerConnection> _layerConnections = new List<LayerConnection>();
        private List<ObjectStorageItemCommonPosition> _positions = new List<ObjectStorageItemCommonPosition>();

        public ObjectStorageItemMakroDefinition()
        { }

        /// <summary>
        /// Material connections are built the same way as for layer definitions, indexed by macro
        /// part. Positions are then gathered from macro points, segments and parts, and each is
        /// wrapped so its position is also added to the container. A position used in several
        /// places produces several entries.
        /// </summary>
        public ObjectStorageItemMakroDefinition(ObjectStorageContainer container, zendeRa.garvotorProfileMacro macrodef)
        {
            this._internalMakroDefinition = macrodef;

            for (int actLayerIndex = 0; actLayerIndex < macrodef._MacroParts.Count; actLayerIndex++)
            {
                var actLayer = macrodef._MacroParts[actLayerIndex];

                if (actLayer.Material != null)
                {
                    _layerConnections.Add(new LayerConnection(container.AddMaterial(actLayer.Material), actLayerIndex));
                }
            }

            // ToList copies the dictionary values into a list, because Dictionary.ValueCollection
            // has no ForEach.
            macrodef._MacroPoints.Values.ToList().ForEach(p =>
            {
                p._ListLvPos.ForEach(lv =>
                {
                    _positions.Add(new ObjectStorageItemCommonPosition(lv, container));
                });
            });

            macrodef._Segments.Values.ToList().ForEach(p =>
            {
                p._ListLvPos.ForEach(lv =>
                {
                    _positions.Add(new ObjectStorageItemCommonPosition(lv, container));
                });
            });

            // A part contributes its non-null _OZ1, _OZ2 and _OZ3 first, then every entry of its
            // own position list.
            macrodef._MacroParts.ForEach(part =>
            {
                if (part._OZ1 != null)
                {
                    _positions.Add(new ObjectStorageItemCommonPosition(part._OZ1, container));
                }
                if (part._OZ2 != null)
                {
                    _positions.Add(new ObjectStorageItemCommonPosition(part._OZ2, container));
                }
                if (part._OZ3 != null)
                {
                    _positions.Add(new ObjectStorageItemCommonPosition(part._OZ3, container));
                }
                part._ListLvPos.ForEach(lv =>
                {
                    _positions.Add(new ObjectStorageItemCommonPosition(lv, container));
                });
            });
        }

        /// <summary>
        /// The two lists follow the macro in a fixed sequence: material connections first, then
        /// positions.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            _internalMakroDefinition = cb.AddObjectNullable<zendeRa.garvotorProfileMacro>(_internalMakroDefinition);
            cb.AddGenericObjectList(_layerConnections);
            cb.AddGenericObjectList(_positions);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Reports the ReconstructionOZ of each stored position that no longer resolves; this class
        /// does not override AddToCurrentProject, so that call returns false.
        /// </summary>
        public override void PrepareAddToCurrentProject(ObjectStorageContainer parentcontainer)
        {
            _positions.ForEach(p =>
            {
                if ((p.PositionData.GetInternalPosition()) == null)
                {
                    parentcontainer.AddPositionError(p.PositionData.ReconstructionOZ);
                }
            });
        }

    }



}
