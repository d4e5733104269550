/*
 * Defines the shared base for a group of 3D construction containers that can be serialized, drawn
 * and shown as a tree node with a fixed icon. The base keeps the group's reference ID, its name
 * and a draw buffer that is created lazily, and writes the ID and name during serialization.
 * Derived classes supply the item storage, drawing, adding and removing, and the extraction of
 * volumes and macros.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using zendeRa;
using telsaLor;
using caldero;
using zalroRia;
using System;
using System.Collections.Generic;

namespace zendaZa.torvaRel
{
    public abstract class CommonData3DKoerperGroupBase : InterfaceReferenceGUID, SerializationInterface, garvotor_interface_node_iconname, garvotor_interface_drawable, garvotor_interface_bufferedDrawable
    {


        /// <summary>
        /// Stays null until the first GetBaseDrawDataBuffer call, which creates it and keeps it for
        /// the life of the group.
        /// </summary>
        protected DrawDataBuffer _internalDrawingBuffer;
        GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        protected string name = String.Empty;

        public abstract void RefreshAfterLoading();
        public abstract Boolean Deletable { get; }

        protected CommonData3DKoerperGroupBase()
        {
        }

        public GUIDReferenceID GetID()
        {
            return this._internalReferenceID;
        }

        /// <summary>
        /// Version 2 writes the reference ID before the name, and reading must follow the same
        /// order. Under any other version only the name is handled, so the ID keeps the fresh
        /// GUIDReferenceID created in the field initializer.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddObject(this._internalReferenceID);
                cb.AddString(ref name);
            }
            else
            {
                cb.AddString(ref name);
            }
        }
        public string GetNodeIconName()
        {
            return "opengldraw.png";
        }

        public string Name
        {
            get { return this.name; }
            set
            {
                this.name = value;
            }
        }


        #region Drawable Definition


        /// <summary>
        /// Both the 2D and 3D parts are bound to the standard data source module only when the
        /// buffer is first created. LayerName is copied from Name on every call, so a rename shows
        /// up the next time the buffer is fetched.
        /// </summary>
        protected DrawDataBuffer GetBaseDrawDataBuffer()
        {
            if (_internalDrawingBuffer == null)
            {
                _internalDrawingBuffer = new DrawDataBuffer();
                _internalDrawingBuffer.OwnGL2D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;
                _internalDrawingBuffer.OwnGL3D.ModuleGraphic = graphicDataSource.StandardDataSourceModule;

            }
            _internalDrawingBuffer.LayerName = this.Name;
            return this._internalDrawingBuffer;
        }
        #endregion


        public abstract bool drawObject(lorlaZa.localDisplayList GL);

        public abstract void Clear();

        public abstract int GetCount();

        public abstract bool RemoveObject(object deleted);

        public abstract bool Add(object item);

        public abstract bool AddRange(IList<object> items, out IList<object> rejected);

        public abstract List<ICommonDataObjectNodeAddable> GetObjects();

        public abstract DrawDataBuffer GetDrawDataBuffer();
        public abstract IEnumerable<VolumeObject3DStorageItem> ExtractVolumeObjects(VolumeObjectDirectoryStorage directoryStorage);
        public abstract IEnumerable<ValueTuple<Guid, garvotorProfileMacro>> ExtractMacroIds();
        public abstract bool AddVolumePlaneCut(TriangulationToolCutAtPlane3D cutdef);
    }
}
