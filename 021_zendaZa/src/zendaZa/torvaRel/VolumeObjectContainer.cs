/*
 * Wraps a generated 3D volume together with the curve, profile macro and station list it was built
 * from, keeping the volume inside a storage item that also carries metadata and dependencies.
 * Curve and macro are held both as object references and as GUID keys; the keys are written by
 * DefineSerializationData, and CompareGuid lets a caller re-attach live objects whose key matches
 * after loading. Setting the curve also copies its vertices into a polyline, which GeometricCurve
 * returns when no curve reference is held. Drawing, property and triangulation requests are
 * forwarded to the wrapped VolumeObject3D, with two flags deciding whether its 2D view is replaced
 * or recalculated first.
 */
using System;
using GeometrieManager;
using solsaBex;
using lorlaZa;
using zendeRa;
using ralvelin;
using telsaLor;
using caldero;
using zalroRia;

namespace zendaZa.torvaRel
{
    /// <summary>
    /// Container for a volume object which might have been added as an object with history
    /// </summary>
    public class VolumeObjectContainer: SerializationInterface, garvotor_interface_drawable, isl_interface_property, garvotor_interface_triangulation
    {
        // now a reference will be kept to the 3D curve the volume has been generated with
        private System.Collections.Generic.List<VolumeObjectStationContainer> localStations =new System.Collections.Generic.List<VolumeObjectStationContainer>();
        /// <summary>
        /// Polyline copy of the vertices of the curve last passed to SetGeometricCurve; it is not
        /// part of the serialized data, so after a load through the empty constructor it stays
        /// empty until SetGeometricCurve runs again.
        /// </summary>
        private GeoObjectPolyline3D recoverLine = new GeoObjectPolyline3D();
        /// <summary>
        /// Key of the curve, set only when the curve implements InterfaceReferenceGUID or when read
        /// back from serialized data; CompareGuid matches against it.
        /// </summary>
        private Guid curveGuid = Guid.Empty;

        /// <summary>
        /// Constructor of an empty volume object container
        /// </summary>
        public VolumeObjectContainer()
        {
        }
        /// <summary>
        /// Constructor of a volumage object container with the pointer given already given
        /// </summary>
        /// <param name="geometricCurve"></param>
        /// <param name="macro"></param>
        /// <param name="myVolume"></param>
        /// <param name="stations"></param>
        /// <param name="parent"></param>
        public VolumeObjectContainer(IFGeometricCurveComplex geometricCurve,garvotorProfileMacro macro, VolumeObject3D myVolume, System.Collections.Generic.List<VolumeObjectStationContainer> stations,VolumeObjectPersistentVolumeContainer parent)
        {
            // The setters' return values are ignored, so a curve or macro without a GUID key is
            // still stored, only its key field keeps its previous value.
            bool succGeom = this.SetGeometricCurve(geometricCurve);
            bool succMacro = this.SetMacro(macro);
            bool succStat = this.SetStations(stations);
            // The volume is wrapped with the flag true, the same value that version 1 data gets on
            // reload.
            _volumeItem = new VolumeObject3DStorageItem(myVolume, true);
        }       
        #region serialization interface
        private garvotorProfileMacro macro= new garvotorProfileMacro();
        private Guid macroGuid=Guid.Empty;
        private VolumeObject3DStorageItem _volumeItem =new VolumeObject3DStorageItem();

        /// <summary>
        /// serialization interface
        /// </summary>
        /// <param name="cb"></param>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version 3 is the current format; the branches for 2 and 1 keep older data readable,
            // and each branch must read its fields in exactly the order they were written.
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                // The curve reference may be null, hence the nullable call; the key follows so the
                // reference can be re-linked later.
                tmpGeometricCurve = (IFGeometricCurveComplex)cb.AddObjectNullable((caldero.SerializationInterface)tmpGeometricCurve);
                this.curveGuid = cb.AddGUID(this.curveGuid);
                cb.AddObject(this.macro);
                this.macroGuid = cb.AddGUID(this.macroGuid);
                // In version 3 the stations precede the storage item, whereas versions 1 and 2
                // stored a bare VolumeObject3D after the macro and the stations last.
                cb.AddGenericObjectList(this.localStations);
                cb.AddObject(this._volumeItem);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 data starts with an extra bool that becomes the storage item's second
                // constructor argument; the initial true is only the value used when writing.
                bool allowFuzzy = true;
                cb.AddBool(ref allowFuzzy);
                tmpGeometricCurve = (IFGeometricCurveComplex)cb.AddObjectNullable((caldero.SerializationInterface)tmpGeometricCurve);
                this.curveGuid = cb.AddGUID(this.curveGuid);
                cb.AddObject(this.macro);
                this.macroGuid = cb.AddGUID(this.macroGuid);
                VolumeObject3D v3D = cb.AddObject(new VolumeObject3D()) as VolumeObject3D;
                this._volumeItem = new VolumeObject3DStorageItem(v3D, allowFuzzy);
                cb.AddGenericObjectList(this.localStations);
            }
            else if (cb.SerializationVersion == 1)
            {
                tmpGeometricCurve = (IFGeometricCurveComplex)cb.AddObjectNullable((caldero.SerializationInterface)tmpGeometricCurve);
                this.curveGuid = cb.AddGUID(this.curveGuid);
                cb.AddObject(this.macro);
                this.macroGuid = cb.AddGUID(this.macroGuid);
                VolumeObject3D v3D = cb.AddObject(new VolumeObject3D()) as VolumeObject3D;
                // Version 1 carried no such flag, so true is used.
                this._volumeItem = new VolumeObject3DStorageItem(v3D, true);
                cb.AddGenericObjectList(this.localStations);
            }
        }

        /// <summary>
        /// //add meta data from persistent volume storage, count is count of actual volume item
        /// </summary>
        /// <param name="container"></param>
        public void SetMetaData(VolumeObjectPersistentVolumeContainer container)
        {
            // Registers the container's name as a plain string property, then a bound "seq_no"
            // property whose lambda yields the container's volume count minus one, e.g. a
            // container holding 3 volumes gives 2, and finally a persistent dependency on the
            // container's GUID; the success flag is not checked.
            bool succ = _volumeItem.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformation<string>("Workspace:Name", container.Name, true, false, ""));
            _volumeItem.AddMetaProperty(new VolumeObject3DStorageItem.PropertyMetaInformationBinding<VolumeObjectPersistentVolumeContainer, int>("seq_no", container, (c) => c.GetAllVolumes().Count - 1, null, true, false, ""));
            _volumeItem.AddDependency(VolumeObject3DStorageItem.DependencyType.Persistent, container.GetID().GetGUID());
        }

        #endregion
        #region sperrdruckwasser - smart3D - drawable interface
        /// <summary>
        /// draws the volume object
        /// </summary>
        /// <param name="graphiclist"></param>
        /// <returns></returns>
        public bool drawObject(localDisplayList graphiclist)
        {
            // This overload skips the 2D view handling and leaves both flags untouched.
            return _volumeItem.VolumeObject3D.drawObject(graphiclist);
        }
        /// <summary>
        /// calculations have been done before
        /// </summary>
        /// <param name="graphiclist"></param>
        /// <returns></returns>
        public bool drawObject(localDisplayList graphiclist, object connectedObject)
        {
            // Trace: with Is2DHandled set, the first call installs a fresh 2D view from the shared
            // interface data and clears both flags, the second call recalculates the view and sets
            // _own2DView, and later calls do neither; without Is2DHandled the first call
            // recalculates and later calls do nothing.
            if (Is2DHandled)
            {
                var localView2d = InterfaceCommonData._Instance.IF_CreateBuildingObjectsView2D();
                _volumeItem.VolumeObject3D.ObjectView2D = localView2d;
                // Clearing _own2DView makes the next draw recalculate the freshly installed view.
                _own2DView = false;
                Is2DHandled = false;
            }
            else if (!_own2DView)
            {
                _volumeItem.VolumeObject3D.Calculate2DView();
                _own2DView = true;
            }
            // The display list is switched to 3D-only triangulation before the volume draws into
            // it.
            graphiclist.AddTriangulationOnly3D();
            return _volumeItem.VolumeObject3D.drawObject(graphiclist, connectedObject);
        }

        public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
        {
            return _volumeItem.VolumeObject3D.GetPropertyData(info);
        }

        public void GetInternalTriangulationData(garvotor_interface_triangulation_data data)
        {
            _volumeItem.VolumeObject3D.GetInternalTriangulationData(data);
        }

        #endregion
        #region access operations
        /// <summary>
        /// property access
        /// </summary>
        public garvotorProfileMacro Macro
        {
            get { return macro; }
        }
        /// <summary>
        /// property access
        /// </summary>
        public VolumeObject3D MyVolume
        {
            get { return _volumeItem.VolumeObject3D; }
        }
        /// <summary>
        /// property access
        /// </summary>
        public VolumeObject3DStorageItem StorageItem
        {
            get { return _volumeItem; }
        }
        private IFGeometricCurveComplex tmpGeometricCurve =null;
        private bool _is2DHandled;
        private bool _own2DView;

        /// <summary>
        /// property access
        /// </summary>
        public IFGeometricCurveComplex GeometricCurve
        {
            // After a load with a null curve and no SetGeometricCurve call, callers get the empty
            // polyline rather than null.
            get {
                // Falls back to the polyline copy when no curve is held.
                return tmpGeometricCurve??recoverLine; }
        }
      
        /// <summary>
        /// property access
        /// </summary>
        public System.Collections.Generic.List<VolumeObjectStationContainer> Stations
        {
            // Returns the held list itself; SetStations also stores the caller's list without
            // copying, so changes on either side are shared.
            get { return this.localStations; }
        }

        /// <summary>
        /// Indicator for deferred recalculation of triangulation 
        /// between Draw/Undraw - Do not force any recalculation...
        /// </summary>
        public bool Is2DHandled
        {
            get => _is2DHandled;
            set => _is2DHandled = value;
        }

        /// <summary>
        /// Method to control the reference
        /// </summary>
        /// <param name="geometricCurve"></param>
        /// <returns></returns>
        public bool SetGeometricCurve(IFGeometricCurveComplex geometricCurve)
        {
            // Reports whether the argument carried a GUID key; if not, the lookup below uses
            // whatever curveGuid held before.
            bool keyFound = false;
            if (geometricCurve is InterfaceReferenceGUID)
            {
                curveGuid = ((InterfaceReferenceGUID)geometricCurve).GetID().GetGUID();
                keyFound = true;
            }
            // If the global reference tool already has an object under the key, that instance is
            // kept instead of the argument.
            var tryAlreadyExistant=getOriginal(curveGuid) as IFGeometricCurveComplex;
            if (tryAlreadyExistant!=null)
            {
                tmpGeometricCurve = tryAlreadyExistant;
            }
            else
            {
                tmpGeometricCurve = geometricCurve;
            }
            // The polyline is rebuilt from the argument, not from an instance found by the lookup.
            recoverLine = new GeoObjectPolyline3D();
            recoverLine.AddCurveVertices(geometricCurve);
            return keyFound;
        }
        /// <summary>
        /// Method to control the reference
        /// </summary>
        /// <param name="profileMacro"></param>
        /// <returns></returns>
        public bool SetMacro(garvotorProfileMacro profileMacro)
        {
            bool keyFound = false;
            if (profileMacro is InterfaceReferenceGUID)
            {
                this.macroGuid = ((InterfaceReferenceGUID)profileMacro).GetID().GetGUID();
                keyFound = true;
            }
            // Unlike the curve, the macro is not looked up; the argument is stored as given.
            this.macro = profileMacro;            
            return keyFound;

        }
        /// <summary>
        /// access for a general serializer of the object container
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        internal object getOriginal(Guid id)
        {
            // The key is passed by ref to GetOriginalByKey, but id is a parameter copy, so the
            // caller's field cannot be changed through it.
            return GlobalGUIDReferenceTool._Instance.GetOriginalByKey(ref id);
        }
        /// <summary>
        /// Method to control the reference
        /// </summary>
        /// <param name="stations"></param>
        /// <returns></returns>
        public bool SetStations(System.Collections.Generic.List<VolumeObjectStationContainer> stations)
        {
            // The list is stored without a copy or null check, and true is returned
            // unconditionally.
            localStations = stations;
            return true;
        }

        #endregion

        public string GetVolumeName()
        {
            // The name comes from the storage item, not from the volume directly.
            return _volumeItem.Name;
        }

        public Guid GetLinieID() => this.curveGuid;

        public Guid GetMakroID() => this.macroGuid;

        internal bool CompareGuid(Guid guid, IFGeometricCurveComplex geometricCurve)
        {
            // On a key match the given curve replaces the held reference; recoverLine and
            // curveGuid are left as they were.
            if (guid == this.curveGuid)
            {
                this.tmpGeometricCurve = geometricCurve;
                return true;
            }
            return false;
        }
        internal bool CompareGuid(Guid guid, garvotorProfileMacro macro)
        {
            // Same re-linking for the macro; macroGuid is left unchanged and the macro field is
            // replaced only on a match.
            if (guid == this.macroGuid)
            {
                this.macro = macro;
                return true;
            }
            return false;
        }
		/// <summary>
		/// Returns the same object as the StorageItem property.
		/// </summary>
		public VolumeObject3DStorageItem GetStorageItem() => _volumeItem;
	}
}
