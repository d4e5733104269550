/*
 * Stores references to domain objects as GUIDs so they can be serialized, and finds the object
 * only when it is asked for. HB_Guid caches the object it found. It calls the overridable
 * searchObject again only when the id changed, nothing is cached, or checkAdditionalQuery returns
 * true. Each subclass pairs CreateLink, which rebuilds its own type, with a lookup in Fachkonzept
 * or another registry, and its typed getter casts the result. HB_GuidList and its subclasses hold
 * such links and use the overridable CreateGuid and NewList factories, so each list creates its
 * matching link type.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using solsaBex;
using caldero;
using DevExpress.XtraEditors;
using DevExpress.XtraDataLayout;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using sytaTec;

namespace evneVio
{
    //is used to save a pointer to a fachkonzept object, but only save the guid
    //the pointer will be linked via the function getPointer();
    public class HB_GuidList : SerializationInterface
    {
        /// <summary>
        /// Links in insertion order; the whole list is written and read as one generic object list.
        /// </summary>
        List<HB_Guid> internalList = new List<HB_Guid>();

        public HB_GuidList()
        {
            
        }

        #region Getter and Setter

        public List<HB_Guid> _InternalList
        {
            get { return internalList; }
            set { internalList = value; }
        }

        public int Count
        {
            // LINQ Count() over the list; same value as the list's own Count.
            get { return this.internalList.Count(); }
        }

        #endregion


        #region Serialization

        /// <summary>
        /// Factory for an empty list of the same concrete type; subclasses override it to return
        /// their own list type.
        /// </summary>
        public virtual HB_GuidList NewList()
        {
            return new HB_GuidList();
        }


        /// <summary>
        /// AddGuid and InsertGuid both create links through this, so HB_GuidBauteilList, for
        /// example, stores HB_GuidBauteil instances.
        /// </summary>
        public virtual HB_Guid CreateGuid(Guid id)
        {
            return new HB_Guid(id);
        }

        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // The version is handled before the list, and this order must be kept for stored data
            // to read back.
            cb.HandleVersion(1);

            cb.AddGenericObjectList(this.internalList);
        }


        #endregion


        #region Hauptprogramm

        public void AddGuid(Guid id)
        {
            HB_Guid newGuid = CreateGuid(id);

            this.internalList.Add(newGuid);
        }

        public void InsertGuid(int index,Guid id)
        {
            HB_Guid newGuid = CreateGuid(id);

            // List.Insert accepts indexes 0 to Count; any other index throws
            // ArgumentOutOfRangeException.
            this.internalList.Insert(index, newGuid);
        }

        /// <summary>
        /// Only the first link with the id is removed, so duplicates stay; returns false when no
        /// link matches.
        /// </summary>
        public bool RemoveGuid(Guid id)
        {
            HB_Guid remove = null;

            // The match is removed after the loop, because changing a list while enumerating it
            // with foreach throws.
            foreach (HB_Guid guid in this.internalList)
            {
                if (guid._InternalGuid == id)
                {
                    remove = guid;
                    break;
                }
            }

            if (remove != null)
            {
                this.internalList.Remove(remove);

                return true;
            }

            return false;
        }

        public void Clear()
        {
            this.internalList.Clear();
        }

        #endregion
    }

    /// <summary>
    /// Subclasses differ only in the list and link types their factories return.
    /// </summary>
    public class HB_GuidBauteilList:HB_GuidList
    {
        public HB_GuidBauteilList()
            : base()
        {

        }

        public override HB_GuidList NewList()
        {
            return new HB_GuidBauteilList();
        }


        public override HB_Guid CreateGuid(Guid id)
        {
            return new HB_GuidBauteil(id);
        }
    }

    public class HB_GuidSchichtList : HB_GuidList
    {
        public HB_GuidSchichtList()
            : base()
        {

        }

        public override HB_GuidList NewList()
        {
            return new HB_GuidSchichtList();
        }

        public override HB_Guid CreateGuid(Guid id)
        {
            return new HB_GuidSchicht(id);
        }
    }

    public class HB_GuidRaumList : HB_GuidList
    {
        public HB_GuidRaumList()
            : base()
        {

        }

        public override HB_GuidList NewList()
        {
            return new HB_GuidRaumList();
        }


        public override HB_Guid CreateGuid(Guid id)
        {
            return new HB_GuidRaum(id);
        }
    }

    public class HB_GuidGeschossversatzList : HB_GuidList
    {
        public HB_GuidGeschossversatzList()
            : base()
        {

        }

        public override HB_GuidList NewList()
        {
            return new HB_GuidGeschossversatzList();
        }


        public override HB_Guid CreateGuid(Guid id)
        {
            return new HB_GuidGeschossversatz(id);
        }
    }


    public class HB_Guid:SerializationInterface
    {
        /// <summary>
        /// Cached result of the last lookup; null until a lookup finds something.
        /// </summary>
        protected object internalObject = null;
        
        /// <summary>
        /// Id the cache was filled for; starts as Guid.Empty.
        /// </summary>
        protected Guid oldID;
        /// <summary>
        /// new Guid() equals Guid.Empty, so a link built without an id resolves to null.
        /// </summary>
        protected Guid internalGuid = new Guid();


        public HB_Guid()
        {
            
        }

        public HB_Guid(Guid id)
        {
            this.internalGuid = id;
        }


        #region Getter and Setter

        public Guid _InternalGuid
        {
            get { return this.internalGuid; }
            set { this.internalGuid = value; }
        }

        #endregion


        #region Serialization

        public virtual HB_Guid CreateLink(Guid id)
        {
            return new HB_Guid(id);
        }

        public virtual object GetOriginal()
        {
            // An empty id clears the cache and never searches.
            if (this.internalGuid == Guid.Empty)
            {
                this.oldID = this.internalGuid;
                this.internalObject = null;
            }
            else if (this.internalGuid != this.oldID || this.internalObject == null || this.checkAdditionalQuery())
            {
                this.oldID = this.internalGuid;
                this.internalObject = searchObject(this.internalGuid);
            }

            return this.internalObject;
        }

        /// <summary>
        /// Default false; a subclass returns true to make every call search again.
        /// </summary>
        protected virtual bool checkAdditionalQuery()
        {
            return false;
        }

        /// <summary>
        /// The base lookup finds nothing, so a plain HB_Guid always resolves to null.
        /// </summary>
        protected virtual object searchObject(Guid id)
        {
            return null;
        }


        public virtual void DefineSerializationData(SerializationCallback cb)
        { 
            cb.HandleVersion(1); 

            // The id is replaced by whatever the callback returns for it.
            this.internalGuid =  cb.AddGUID(this.internalGuid); 
        }

        #endregion


        #region Hauptprogramm

        /// <summary>
        /// CreateLink keeps the concrete link type. If Fachkonzept maps the id to a copied object,
        /// the copy points there; otherwise it keeps the original id.
        /// </summary>
        public HB_Guid CreateCopy()
        {
            HB_Guid copy = this.CreateLink(this.internalGuid);

            // Guid.Empty here means no copied object is mapped to this id.
            Guid newID = Fachkonzept._Instance.GetCopyObjectID(this.internalGuid);

            if (newID != Guid.Empty)
            {
                copy.internalGuid = newID;
            }

            return copy;
        }
        #endregion

    }

    public class HB_GuidBauteil : HB_Guid
    {
        public HB_GuidBauteil()
            : base()
        {

        }

        public HB_GuidBauteil(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidBauteil(id);
        }


        protected override object searchObject(Guid id)
        {
            return Fachkonzept._Instance.getBauteilByGuid(id);
        }

        #endregion


        #region Hauptprogramm

        public HB_Bauteil GetBauteil()
        {
            // A found object of another type casts to null, so the method returns the bauteil or
            // null.
            HB_Bauteil bauteil = this.GetOriginal() as HB_Bauteil;

            if (bauteil != null)
            {
                return bauteil;
            }

            return null;
        }


        #endregion

    }

    public class HB_GuidBauteil_LinkToWallLinkSegment:HB_GuidBauteil
    {
        public HB_GuidBauteil_LinkToWallLinkSegment()
            : base()
        {

        }

        public HB_GuidBauteil_LinkToWallLinkSegment(Guid id)
            : base(id)
        {
        }
        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidBauteil_LinkToWallLinkSegment(id);
        }

        /// <summary>
        /// While Fachkonzept reports _DeletingWallLinks, every GetOriginal call searches again
        /// instead of using the cache. The lookup itself is inherited from HB_GuidBauteil.
        /// </summary>
        protected override bool checkAdditionalQuery()
        {
            return Fachkonzept._Instance._HBData._DeletingWallLinks;
        }

        #endregion

       
    }

    public class HB_GuidSchicht : HB_Guid
    {
        public HB_GuidSchicht()
            : base()
        {

        }

        public HB_GuidSchicht(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidSchicht(id);
        }


        protected override object searchObject(Guid id)
        {
            return Fachkonzept._Instance.getSchichtByGuid(id);
        }

        #endregion


        #region Hauptprogramm

        public HB_Schicht GetSchicht()
        {
            HB_Schicht schicht = this.GetOriginal() as HB_Schicht;

            if (schicht != null)
            {
                return schicht;
            }

            return null;
        }


        #endregion

    }

    public class HB_GuidRaum : HB_Guid
    {
        public HB_GuidRaum()
            : base()
        {

        }

        public HB_GuidRaum(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidRaum(id);
        }


        protected override object searchObject(Guid id)
        {
            return Fachkonzept._Instance.getRaumByGuid(id);
        }

        #endregion


        #region Hauptprogramm

        public HB_Raum GetRaum()
        {
            HB_Raum room = this.GetOriginal() as HB_Raum;

            if (room != null)
            {
                return room;
            }

            return null;
        }


        #endregion

    }

    public class HB_GuidAussparung : HB_Guid
    {
        //only used to temporary link the parentObject, no horrible deviation of every objects 
        HB_GeoBase parentGeoObject = null;

        public HB_GuidAussparung()
            : base()
        {

        }

        public HB_GuidAussparung(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidAussparung(id);
        }

        protected override object searchObject(Guid id)
        {
            // Without a parent, the lookup is global; with one, it is passed along to narrow the
            // lookup.
            if (this.parentGeoObject == null)
                return Fachkonzept._Instance.getAussparungByGuid(id);
            else
                return Fachkonzept._Instance.getAussparungByGuid(id, this.parentGeoObject);
        }

        #endregion


        #region Hauptprogramm

        public HB_Aussparung GetAussparung()
        {
            // Clears any parent stored by an earlier call before resolving.
            return this.GetAussparung(null);
        }

        public HB_Aussparung GetAussparung(HB_GeoBase parentGeoObject)
        {
            // Stored before GetOriginal because searchObject reads it, and kept afterwards. While
            // an object is cached for the same id, a different parent alone does not start a new
            // search.
            this.parentGeoObject = parentGeoObject;

            HB_Aussparung ausspar = this.GetOriginal() as HB_Aussparung;

            if (ausspar != null)
            {
                return ausspar;
            }



            return null;
        }
        #endregion

    }

    public class HB_GuidGeschoss : HB_Guid
    {
        public HB_GuidGeschoss()
            : base()
        {

        }

        public HB_GuidGeschoss(Guid id)
            : base(id)
        {
        }

        public virtual HB_Geschoss GetGeschoss()
        {
            HB_Geschoss geschoss = this.GetOriginal() as HB_Geschoss;

            if (geschoss != null)
            {
                return geschoss;
            }

            return null;
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidGeschoss(id);
        }


        protected override object searchObject(Guid id)
        {
            return Fachkonzept._Instance.getGeschossByGuid(id);
        }

        #endregion

    }

    public class HB_GuidParent : HB_GuidGeschoss
    {
        /// <summary>
        /// Selects the kind of object searchObject looks for; each getter sets it before resolving.
        /// </summary>
        enum ParentType { Alle, Geschoss, Geschossversatz, Raum }

        /// <summary>
        /// Defaults to Alle, the first enum member.
        /// </summary>
        ParentType type;

        public HB_GuidParent()
            : base()
        {

        }

        public HB_GuidParent(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidParent(id);
        }


        protected override object searchObject(Guid id)
        {
            HB_ObjectBase objBase = null;

            switch (this.type)
            {
                // Tries Geschoss, then Geschossversatz, then Raum; the first non-null result wins.
                case ParentType.Alle:
                    objBase = Fachkonzept._Instance.getGeschossByGuid(id);

                    if (objBase == null)
                    {
                        objBase = Fachkonzept._Instance.getGeschossversatzByGuid(id);

                        if (objBase == null)
                        {
                            objBase = Fachkonzept._Instance.getRaumByGuid(id);
                        }
                    }
                    break;
                case ParentType.Geschoss:
                    objBase = Fachkonzept._Instance.getGeschossByGuid(id);
                    break;
                case ParentType.Geschossversatz:
                    objBase = Fachkonzept._Instance.getGeschossversatzByGuid(id);
                    break;
                case ParentType.Raum:
                    objBase = Fachkonzept._Instance.getRaumByGuid(id);
                    break;
            }


            return objBase;
        }

        #endregion


        #region Hauptprogramm

        public override HB_Geschoss GetGeschoss()
        {
            // The type only affects a new search. If an object is already cached for the same id,
            // it is returned and cast unchanged, and the cast yields null when the object is of
            // another kind.
            this.type = ParentType.Geschoss;

            return base.GetGeschoss();
        }

        public HB_Geschoss GetSuperiorGeschoss()
        {
            // Alle accepts a Geschoss, Geschossversatz or Raum; the result is the Geschoss
            // reported by the object found.
            this.type = ParentType.Alle;

            HB_ObjectBase objBase = this.GetOriginal() as HB_ObjectBase;

            if (objBase != null)
            {
                return objBase.GetParentGeschoss();
            }
           

            return null;
        }

        public HB_Geschossversatz GetGeschossversatz()
        {
            this.type = ParentType.Geschossversatz;

            HB_Geschossversatz versatz = this.GetOriginal() as HB_Geschossversatz;

            if (versatz != null)
            {
                return versatz;
            }

            return null;
        }

        public HB_Raum GetRaum()
        {
            this.type = ParentType.Raum;

            HB_Raum room = this.GetOriginal() as HB_Raum;

            if (room != null)
            {
                return room;
            }

            return null;
        }

        #endregion

    }

    public class HB_GuidGeschossversatz : HB_Guid
    {
        public HB_GuidGeschossversatz()
            : base()
        {

        }

        public HB_GuidGeschossversatz(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidGeschossversatz(id);
        }


        protected override object searchObject(Guid id)
        {
            return Fachkonzept._Instance.getGeschossversatzByGuid(id);
        }

        #endregion


        #region Hauptprogramm

        public HB_Geschossversatz GetGeschossversatz()
        {
            HB_Geschossversatz geschoss = this.GetOriginal() as HB_Geschossversatz;

            if (geschoss != null)
            {
                return geschoss;
            }

            return null;
        }

        #endregion

    }

    //This class represents a link for object which only exist in runtime and will not be saved
    public class HB_GuidHeightOffset:HB_Guid
    {
        public HB_GuidHeightOffset()
        {
            
        }

        /// <summary>
        /// For objects that exist only at runtime: the cache and oldID are preset, so the object is
        /// never searched by id.
        /// </summary>
        public HB_GuidHeightOffset(HB_interface_heightOffsetObject linkObject)
        {
            this.internalGuid = this.oldID = linkObject._MyID;
            this.internalObject = linkObject;
        }

        #region Serialization

        /// <summary>
        /// Returns the object given to the constructor; a link made with the parameterless
        /// constructor returns null.
        /// </summary>
        public override object GetOriginal()
        {
            return this.internalObject;
        }

        #endregion


        #region Hauptprogramm

        public HB_interface_heightOffsetObject GetHeightOffset()
        {
            HB_interface_heightOffsetObject offset = this.GetOriginal() as HB_interface_heightOffsetObject;

            if (offset != null)
            {
                return offset;
            }

            return null;
        }
        #endregion
    }

    public class HB_GuidGeoObject : HB_Guid
    {
        public HB_GuidGeoObject()
            : base()
        {

        }

        public HB_GuidGeoObject(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidGeoObject(id);
        }


        protected override object searchObject(Guid id)
        {
            return Fachkonzept._Instance.getGeoBaseByGuid(id);
        }

        #endregion


        #region Hauptprogramm

        public HB_GeoBase GetGeoObject()
        {
            HB_GeoBase geoBase = this.GetOriginal() as HB_GeoBase;

            if (geoBase != null)
            {
                return geoBase;
            }

            return null;
        }

        #endregion

    }

    public class HB_GuidLayerDef : HB_Guid
    {
        public HB_GuidLayerDef()
            : base()
        {

        }

        public HB_GuidLayerDef(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidLayerDef(id);
        }


        protected override object searchObject(Guid id)
        {
            // Lookup goes through the singleton of another module rather than Fachkonzept.
            return solsaBex.InterfaceModuleOBERBAUTEN3D._Instance.IF_GetOberbauByGuid(id);
        }

        #endregion


        #region Hauptprogramm

        public solsaBex.garvotor_interface_oberbauten3D_oberbau GetLayerDef()
        {
            solsaBex.garvotor_interface_oberbauten3D_oberbau layer = this.GetOriginal() as solsaBex.garvotor_interface_oberbauten3D_oberbau;

            if (layer != null)
            {
                return layer;
            }

            return null;
        }

        #endregion

    }

    public class HB_GuidKostentraeger : HB_Guid
    {
        public HB_GuidKostentraeger()
            : base()
        {

        }

        public HB_GuidKostentraeger(Guid id)
            : base(id)
        {
        }


        #region Serialization

        public override HB_Guid CreateLink(Guid id)
        {
            return new HB_GuidKostentraeger(id);
        }


        protected override object searchObject(Guid id)
        {
            // Resolved through the Kostentraeger registry; any found object that is not a
            // Kostentraeger.Basis casts to null below.
            return Kostentraeger._Instance.FindBasis(id);
        }

        #endregion


        #region Hauptprogramm

        public Kostentraeger.Basis GetKostentraeger()
        {
            Kostentraeger.Basis kTrg = this.GetOriginal() as Kostentraeger.Basis;

            if (kTrg  != null)
            {
                return kTrg;
            }

            return null;
        }

        #endregion

    }
}
