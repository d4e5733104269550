/*
 * Base class for building-model objects. It holds an object's identity, name, visibility, label
 * text block and DA11 child links, and it asks a matching geometry object for most geometry
 * answers. GetGeoObject finds that geometry object through the Guid from GetGeoID. Subclasses
 * supply that Guid, the parent floor, the start and end points and the coordinate systems, since
 * the defaults here return an empty Guid or null. IDatenArt11OrtIdExport turns cut-outs,
 * hull-curve splits and calculated layers into DA11 volume and formula records, and
 * PerformExportCPIXML writes one CPIXML volume per volume object. DefineSerializationData handles
 * formats 1 to 4 and keeps the reference GUID equal to myID.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using GeometrieManager;
using torvaRel;
using solsaBex;
using static selbeLor.objectIdentityFramework;
using static talbeNia.filterFramework;
using selneVo;
using telsaLor;
using caldero;
using static galnono.CoordinateSystemTool;
using solvino;
using fennoNor;
using valneDor;
using static solvino.Einheiten;
using callator;
using dalbetia;
using zalroRia;
using ixderen.LineDataFunctions;
using sytaTec;
using prirozo;

namespace evneVio
{
    [SortablePropertiesAttribute()]
    public class HB_ObjectBase : ObjectWithLongID_BaseClass, InterfaceReferenceGUID, IFilterSpatialInsidePolygon, IF_filterSubObjectData,
        HB_interface_calculateObject, dalbetia_interface, IDatenArt11OrtId, IF_D11export, isl_interface_DA11_parentCoupleObject,
        IPlanFrameAssignedObject, HB_interface_coordSystemObject, isl_interface_cpixml_export
    {
        /// <summary>
        /// Object identity. The constructor seeds it from _internalReferenceID, and the _MyID
        /// setter writes it back there, so the two GUIDs stay equal when the property is used.
        /// </summary>
        protected Guid myID;
        [DisplayName("ID")]
        [System.ComponentModel.Category ("Identifikation")]
        [Description("Guid")]
        [Browsable(false), ReadOnly(true)]
        public Guid _MyID
        {
            get
            {
                return myID;
            }
            set
            {
                // Both fields are updated together here; assigning myID directly, as
                // DefineSerializationData does, leaves the reference ID to be synced separately.
                myID = value;
                _internalReferenceID.SetGUID(value);
            }
        }
        /// <summary>
        /// Raw name only; the displayed full name comes from GetFullName, which adds the geometry's
        /// name convention.
        /// </summary>
        protected string name = "";
        [Browsable(true)]
        [ReadOnly(false)]
        [Description("Gebäudename")]
        [Category("Identifikation")]
        [DisplayName("Name")]
        public string _Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
                // After a rename, the geometry's position layer gets ToString(), which is the full
                // name and not the raw name, so the layer label matches what the rest of the UI
                // shows.
                HB_GeoBase geoObject = GetGeoObject();
                if(geoObject != null)
                {
                    if (geoObject._InternalPositionLayer != null)
                        geoObject._InternalPositionLayer.IF_SetName(ToString());
                }
            }
        }

        protected bool isVisible = true;
        [System.ComponentModel.Category("Objektdaten")]
        [Browsable(false), ReadOnly(true)]
        public bool _IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                isVisible = value;
            }
        }
        /// <summary>
        /// Not written by DefineSerializationData here, so after loading it keeps the initializer
        /// value true.
        /// </summary>
        protected bool isActive = true;
        [Browsable(false), ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        public bool _IsActive
        {
            get
            {
                return isActive;
            }
            set
            {
                isActive = value;
            }
        }
        
        /// <summary>
        /// Label anchor data. linePosition, textPosition and textAngle are read back from the text
        /// block in CallOnNotification. Versions 2 and up persist all four values.
        /// </summary>
        protected GeometrieManager.GeoPoint defaultLinePosition;
        protected GeometrieManager.GeoPoint linePosition;
        protected GeometrieManager.GeoPoint textPosition;
        protected double textAngle;
        protected CommonDataInfoTextSimple textBlock;
        [Browsable(false)]
        [System.ComponentModel.Category("Objektdaten")]
        [ReadOnly(true)]
        public CommonDataInfoTextSimple _TextBlock
        {
            // Every read re-applies the global display options to the text block, so colour and
            // background always reflect the current options rather than values stored with the
            // object.
            get
            {
                if (textBlock != null)
                {
                    bool isSet = false;
                    textBlock.UseGlobalSelectionLayer = true; // Immer Farbe vom Selektionslayer nehmen

                    // Textkorrekturen
                    // Textfarbe
                    if (BuildingModuleInterface._Instance._InternalOptions?.UseMaterialColorForText == InterfaceOptionsGlobal.YesNoDef.ja)
                    {
                        // With the material-colour option on, the text takes the colour of the
                        // first calculated layer of the geometry object; the flag below records
                        // that this happened.
                        HB_GeoBase geoObject = GetGeoObject();
                        if (geoObject != null)
                        {
                            List<solsaBex.garvotor_interface_oberbauten3D_schicht> CalculatedLayers = geoObject.getCalculatedLayers();
                            if (CalculatedLayers.Count > 0)
                            {
                                textBlock.TextColor = CalculatedLayers[0].IF_GetFarbe();
                                isSet = true;
                            }
                        }
                    }

                    // Hintergrundfarbe
                    if (BuildingModuleInterface._Instance._InternalOptions?.UseBackgroundColorForText == DisplayOption.Yes)
                    {
                        // The background is either set from the global option colour or switched
                        // off on each read, so a change of option takes effect at the next access.
                        textBlock.SetBackgroundColor(BuildingModuleInterface._Instance._InternalOptions.TextBackgroundColor);
                    }
                    else
                    {
                        textBlock.DisableBackground();
                    }
                    
                    // Black is the fallback whenever no layer colour was applied: option off, no
                    // geometry object, or an empty layer list.
                    if (!isSet)
                        textBlock.TextColor = System.Drawing.Color.Black;
                }

                return textBlock;
            }
            set
            {
                textBlock = value;
            }
        }
        /// <summary>
        /// One container per linked DA11 child. IF_AddChildObject and IF_RemoveChildObject keep it
        /// in step with the child's parent link; versions 3 and up serialize it.
        /// </summary>
        protected List<garvotor_interface_DA11_childCoupleLinkContainer> da11Links = new List<garvotor_interface_DA11_childCoupleLinkContainer>();
        [Browsable(false)]
        [System.ComponentModel.Category("Objektdaten")]
        [ReadOnly(true)]
        public List<garvotor_interface_DA11_childCoupleLinkContainer> DA11Links
        {
            get
            {
                return da11Links;
            }
            set
            {
                da11Links = value;
            }
        }
        /// <summary>
        /// Passed to every exportD11 call as the frame name; only format version 4 persists it.
        /// </summary>
        protected string plotFrameName = string.Empty;
        /// <summary>
        /// Created with its own GUID before the constructor runs; the constructor copies that GUID
        /// into myID.
        /// </summary>
        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();
        /// <summary>
        /// Computed from GetCoordSys on every read; assignments are discarded, so the property grid
        /// cannot change it.
        /// </summary>
        [Browsable(false)]
        [System.ComponentModel.Category("Objektdaten")]
        [ReadOnly(true)]
        public virtual CoordinateSystem3D _CoordSys
        {
            get
            {
                return GetCoordSys();
            }
            set
            {
                
            }
        }
        /// <summary>
        /// Same pattern as _CoordSys, backed by GetCoordSys3D.
        /// </summary>
        [ReadOnly(true)]
        [System.ComponentModel.Category("Objektdaten")]
        [Browsable(false)]
        public virtual CoordinateSystem3D _CoordSys3D
        {
            get
            {
                return GetCoordSys3D();
            }
            set
            {
                
            }
        }
        public int SerializationVersion = 1; 

        /// <summary>
        /// Identity starts as the GUID of the new reference ID, so myID and the reference ID are
        /// equal from construction.
        /// </summary>
        public HB_ObjectBase()
        {
            myID = _internalReferenceID.GetGUID();
        }

        /// <summary>
        /// The geometry's name convention usually comes first: convention "W" and name "A1" give
        /// "WA1". For HB_GeoBoden the order flips to "A1W". With no geometry the result is just the
        /// name.
        /// </summary>
        public virtual string GetFullName(HB_GeoBase geoBase)
        {
            string retVal = "";
            if (geoBase != null)
            {
                retVal = geoBase.GetNameConvention();
                if(geoBase is HB_GeoBoden)
                    return name + retVal;
            }
            retVal += name;
            return retVal;
        }
        public virtual string GetCPIName()
        {
            return ToString();
        }
        /// <summary>
        /// Empty when there is no geometry object, otherwise the geometry's own CPI type.
        /// </summary>
        public virtual string GetCPIType()
        {
            HB_GeoBase geoBase = GetGeoObject();
            if (geoBase != null)
                return geoBase.GetCPIType();
            return string.Empty;
        }
        /// <summary>
        /// Hooks for subclasses. The base returns null, so base objects have no parent floor and no
        /// endpoints to build coordinate systems from.
        /// </summary>
        public virtual HB_Geschoss GetParentGeschoss()
        {
            return null;
        }
        public virtual GeoPoint3D GetStartPoint()
        {
            return null;
        }
        public virtual GeoPoint3D GetEndPoint()
        {
            return null;
        }       
        public virtual GeoPoint3D GetStartPoint3D()
        {
            return null;
        }
        public virtual GeoPoint3D GetEndPoint3D()
        {
            return null;
        }

        /// <summary>
        /// The base returns an empty Guid; objects with geometry override this so GetGeoObject can
        /// find their companion.
        /// </summary>
        public virtual Guid GetGeoID()
        {
            return new Guid();
        }
        /// <summary>
        /// Every geometry delegation in this class goes through this lookup. Callers check the
        /// result for null before using it.
        /// </summary>
        public virtual HB_GeoBase GetGeoObject()
        {
            return Fachkonzept._Instance.getGeoBaseByGuid(GetGeoID());
        }

        /// <summary>
        /// The base hands itself to the filter; subclasses may return a different object whose
        /// properties should be filtered.
        /// </summary>
        public virtual object GetFilteredPropertyData()
        {
            return this;
        }
        /// <summary>
        /// Starts from an empty named line and lets the overridable custom variant fill and
        /// transform it; the base returns the line unchanged.
        /// </summary>
        public virtual CommonDataNamedLine GetTransformedAussparungsLine(HB_interface_coordSystemObject coordSystem_Object)
        {
            return GetTransformedCustomAussparungsLine(new CommonDataNamedLine(), coordSystem_Object);
        }
        public virtual CommonDataNamedLine GetTransformedCustomAussparungsLine(CommonDataNamedLine line, HB_interface_coordSystemObject coordSystem_Object)
        {
            return line;
        }
        public virtual CoordinateSystem3D GetCoordSys()
        {
            return null;
        }
        public virtual CoordinateSystem3D GetCoordSys3D()
        {
            return null;
        }
        /// <summary>
        /// Without geometry an empty list is returned, so callers such as PerformExportCPIXML can
        /// test Count instead of null.
        /// </summary>
        public virtual List<HB_VolumeObject> GetListOfVolumes()
        {
            HB_GeoBase geoBase = GetGeoObject();
            if (geoBase != null)
                return geoBase._VolumeList;
            else
                return new List<HB_VolumeObject>();
        }

        /// <summary>
        /// Recalculation hook; the base does nothing and reports false. PerformExportCPIXML and
        /// CallOnNotification call it before using object data.
        /// </summary>
        public virtual bool CalculateMe()
        {
            return false;
        }

        /// <summary>
        /// Resolves the geometry object first, then builds its 2D coordinate system from this
        /// object's start and end points.
        /// </summary>
        public virtual void CreateCoordSystem()
        {
            HB_GeoBase geoBase = GetGeoObject();
            CreateCoordSystem(geoBase);
        }
        public virtual void CreateCoordSystem(HB_GeoBase geoBase)
        {
            // With no geometry object nothing is built; the points are taken only when a geometry
            // object exists.
            if (geoBase != null)
            {
                geoBase.CreateCoordSystem(GetStartPoint(), GetEndPoint());
            }
        }
        public virtual void CreateCoordSystem3D()
        {
            HB_GeoBase geoBase = GetGeoObject();
            CreateCoordSystem3D(geoBase);
        }
        /// <summary>
        /// 3D counterpart; it passes GetStartPoint3D and GetEndPoint3D instead of the 2D points.
        /// </summary>
        public virtual void CreateCoordSystem3D(HB_GeoBase geoBase)
        {
            if (geoBase != null)
            {
                geoBase.CreateCoordSystem3D(GetStartPoint3D(), GetEndPoint3D());
            }
        }

        /// <summary>
        /// Creates the text block lazily on first use, then forces a redraw of its draw buffer
        /// either way.
        /// </summary>
        public virtual void setTextBlock()
        {
            if (textBlock == null)
            {
                textBlock = new CommonDataInfoTextSimple();
            }
            textBlock.GetDrawDataBuffer().Redraw();
        }

        public virtual CommonDataNamedLine GetHullcurve2D()
        {
            HB_GeoBase geoBase = GetGeoObject();
            if (geoBase != null)
            {
                return geoBase.GetHullcurve2D();
            }
            return null;
        }
        public virtual CommonDataNamedLine GetActualHullcurve()
        {
            HB_GeoBase geoBase = GetGeoObject();
            if (geoBase != null)
            {
                return geoBase.getActualHullcurve();
            }
            return null;
        }

        public virtual List<GeoObjectPolyline> GetView2DPolylines()
        {
            HB_GeoBase geoBase = GetGeoObject();
            if (geoBase != null)
            {
                return geoBase.GetView2DPolylines();
            }
            return new List<GeoObjectPolyline>();
        }

        /// <summary>
        /// Returns false without geometry; otherwise the geometry object decides and fills the
        /// posflag point.
        /// </summary>
        public virtual bool GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint)
        {
            HB_GeoBase geoBase = GetGeoObject();
            return (geoBase != null) ? geoBase.GetPosflagPoint(basepoint, posflagpoint) : false;
        }

        /// <summary>
        /// The default message names the object. A geometry object, if passed, replaces it with its
        /// own message for this object and floor.
        /// </summary>
        public virtual string GetDeleteMessage(HB_Geschoss parentGeschoss, HB_GeoBase geoBase)
        {
            string retVal = "Das Objekt \"" + _Name + "\" kann nicht gelöscht werden!";
            if (geoBase != null)
            {
                retVal = geoBase.GetDeleteMessage(parentGeschoss, this);
            }
            return retVal;
        }

        /// <summary>
        /// Called first by IDatenArt11OrtIdExport with the location id; the base ignores it.
        /// </summary>
        public virtual void SetOrtID(string OrtId)
        {

        }
        /// <summary>
        /// Gate for the DA11 export; the base returns false, so a base object exports no
        /// quantities.
        /// </summary>
        public virtual bool IsDa11Type(HB_GeoBase geoBase)
        {
            return false;
        }

        /// <summary>
        /// Matches this object's ID against each entry's _InternalGuid in the parent floor's
        /// foundation list. Null entries compare as not equal through the null-conditional
        /// operator.
        /// </summary>
        public virtual bool IsFundament()
        {
            HB_Geschoss parentGeschoss = GetParentGeschoss();
            if (parentGeschoss != null)
            {
                foreach (HB_GuidBauteil item in parentGeschoss.GetFundamentList()._InternalList)
                {
                    if (_MyID == item?._InternalGuid)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same lookup against the floor's slab list, comparing _MyID values.
        /// </summary>
        public virtual bool isDeckenplatte()
        {
            HB_Geschoss parentGeschoss = GetParentGeschoss();
            if (parentGeschoss != null)
            {
                foreach (HB_Bauteil item in parentGeschoss.GetDeckenplattenList())
                {
                    if (_MyID == item?._MyID)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// A floor has a single base plate; a missing one gives null and therefore false.
        /// </summary>
        public virtual bool IsBodenplatte()
        {
            HB_Geschoss parentGeschoss = GetParentGeschoss();
            if (parentGeschoss != null)
            {
                HB_Bauteil bodenPlatt = parentGeschoss.GetBodenplatte();
                if (_MyID == bodenPlatt?._MyID)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Zero when there is no geometry object, otherwise the geometry's own area.
        /// </summary>
        public virtual double CalculateArea()
        {
            HB_GeoBase geoBase = GetGeoObject();
            if(geoBase != null)
            {
                return geoBase.CalculateArea();
            }
            return 0.0;
        }

        /// <summary>
        /// Copies every property of the geometry into a new container, then overwrites the five
        /// formula variables with values from innerArea. Each value passes through
        /// exportD11.d11Format and is parsed back, so the formula sees the rounded export values.
        /// Example: area 12.5 and thickness 0.2 give Volumen 2.5.
        /// </summary>
        public virtual clsUserFormula CreateUserFormula(string formulaStrg, HB_GeoBase geoBase, elementArea innerArea)
        {
            clsUserFormula retVal = new clsUserFormula();
            retVal.FormulaText = formulaStrg;
            PropertyContainer pCont = new PropertyContainer();

            foreach (PropertyBase item in geoBase.GetPropertyList().ListOfProperties)
            {
                pCont.AddProperty(item);

                if (item.Name == garvotor_interface_oberbauten3D_Definition.UserDefinedFormulaVariable.Laenge.GetDescription())
                {
                    double tmp = double.Parse(string.Format(exportD11.d11Format, (double)innerArea.Length));
                    pCont.Get().SetProperty(item.Name, tmp);
                }
                else if (item.Name == garvotor_interface_oberbauten3D_Definition.UserDefinedFormulaVariable.Breite.GetDescription())
                {
                    double tmp = double.Parse(string.Format(exportD11.d11Format, (double)innerArea.Width));
                    pCont.Get().SetProperty(item.Name, tmp);
                }
                else if (item.Name == garvotor_interface_oberbauten3D_Definition.UserDefinedFormulaVariable.Dicke.GetDescription())
                {
                    double tmp = double.Parse(string.Format(exportD11.d11Format, (double)innerArea.Thickness));
                    pCont.Get().SetProperty(item.Name, tmp);
                }
                else if (item.Name == garvotor_interface_oberbauten3D_Definition.UserDefinedFormulaVariable.Flaeche.GetDescription())
                {
                    double tmp = double.Parse(string.Format(exportD11.d11Format, (double)innerArea.ersatzflaeche));
                    pCont.Get().SetProperty(item.Name, tmp);
                }
                else if (item.Name == garvotor_interface_oberbauten3D_Definition.UserDefinedFormulaVariable.Volumen.GetDescription())
                {
                    // Volume is derived as replacement area times thickness; no stored volume is
                    // used.
                    double tmp = double.Parse(string.Format(exportD11.d11Format, (double)(innerArea.ersatzflaeche * innerArea.Thickness)));
                    pCont.Get().SetProperty(item.Name, tmp);
                }
            }
            retVal.PropertyContainer = pCont;
            return retVal;
        }

        /// <summary>
        /// Full name via GetFullName; used as label text, CPI name, object name and node name.
        /// </summary>
        public override string ToString()
        {
            HB_GeoBase geoBase = GetGeoObject();
            return GetFullName(geoBase);
        }

        /// <summary>
        /// Declares format 4 as current. The format version is read after HandleVersion(4) and
        /// saved, because the read-mode step at the end depends on the source version.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(4);
            int SourceSerializationVersion = cb.SerializationVersion;

            // Each newer format repeats the older fields in the same order and appends more.
            // Version 2 adds the three positions and textAngle, 3 adds da11Links and the reference
            // ID, and 4 adds plotFrameName.
            if (cb.SerializationVersion == 4)
            {
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.name);
                cb.AddBool(ref this.isVisible);
                this.defaultLinePosition = cb.AddObjectNullable<GeoPoint>(this.defaultLinePosition);
                this.linePosition = cb.AddObjectNullable<GeoPoint>(this.linePosition);
                this.textPosition = cb.AddObjectNullable<GeoPoint>(this.textPosition);
                
                cb.AddDouble(ref this.textAngle);

                cb.AddGenericObjectList(this.da11Links);
                _internalReferenceID = cb.AddObjectNullable<GUIDReferenceID>(_internalReferenceID);
                cb.AddString(ref plotFrameName);

                // Registers this instance as an original with the global GUID reference tool; only
                // formats 3 and 4 do this.
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            }
            else if (cb.SerializationVersion == 3)
            {
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.name);
                cb.AddBool(ref this.isVisible);
                this.defaultLinePosition = cb.AddObjectNullable<GeoPoint>(this.defaultLinePosition);
                this.linePosition = cb.AddObjectNullable<GeoPoint>(this.linePosition);
                this.textPosition = cb.AddObjectNullable<GeoPoint>(this.textPosition);
                
                cb.AddDouble(ref this.textAngle);

                cb.AddGenericObjectList(this.da11Links);
                _internalReferenceID = cb.AddObjectNullable<GUIDReferenceID>(_internalReferenceID);
                GlobalGUIDReferenceTool._Instance.AddOriginalObject(this);
            }
            else if (cb.SerializationVersion == 2)
            {
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.name);
                cb.AddBool(ref this.isVisible);
                this.defaultLinePosition = cb.AddObjectNullable<GeoPoint>(this.defaultLinePosition);
                this.linePosition = cb.AddObjectNullable<GeoPoint>(this.linePosition);
                this.textPosition = cb.AddObjectNullable<GeoPoint>(this.textPosition);
                cb.AddDouble(ref this.textAngle);
            }
            else if (cb.SerializationVersion == 1)
            {
                this.myID = cb.AddGUID(this.myID);
                cb.AddString(ref this.name);
                cb.AddBool(ref this.isVisible);
            }

            // Base-class data follows this class's fields in the stream.
            base.DefineSerializationData(cb);
            
            if (cb.IsReadMode())
            {
                // Formats before 3 stored no reference ID, so on load the reference ID is set from
                // the loaded myID to keep both equal.
                if (SourceSerializationVersion < 3)
                {
                    _internalReferenceID.SetGUID(this.myID);
                }
            }
        }

        /// <summary>
        /// Spatial and sub-object filters never match a base object; subclasses opt in by
        /// overriding.
        /// </summary>
        public virtual bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            return false;
        }

        public virtual bool IF_PerformfilterSubObjectData(filterSubObjectData filter)
        {
            return false;
        }

        /// <summary>
        /// Runs the DA11 export with an empty location id; the success flag is not used further.
        /// </summary>
        public virtual void IF_AddDa11Data()
        {
            bool retVal = IDatenArt11OrtIdExport("");
        }

        /// <summary>
        /// Does the whole export only when IsDa11Type accepts the geometry. It builds the subtract
        /// areas once, splits the hull curves, then walks the calculated layers and, per layer,
        /// each rectangle or part area. Each rectangle becomes a volume element, a formula result
        /// or both.
        /// </summary>
        public virtual bool IDatenArt11OrtIdExport(string OrtId)
        {
            // Kept so the same location id can be stored in every calculation link created below.
            string localOrtId = OrtId;
            SetOrtID(localOrtId);
            
            HB_GeoBase geoBase = GetGeoObject();
            if (IsDa11Type(geoBase))
            {
                // One subtract area per cut-out of the geometry. The same list is passed to every
                // volume element of every layer and rectangle.
                List<subtractArea> subtractAreaList = new List<subtractArea>();
                foreach (var ausschnitt in geoBase.GetAusschnittObjectList())
                {
                    var aussparung = ausschnitt as HB_Aussparung;

                    subtractArea neueFlaeche = new subtractArea();

                    neueFlaeche.Name = ausschnitt._Name;

                    // Openings take their height as length and their width as width. Doors and
                    // windows are holes. A lintel is a hole only when it is not marked as Zulage.
                    if (aussparung != null)
                    {
                        HB_GeoBase geoAussparung = ausschnitt.GetGeoObject();
                        neueFlaeche.length = geoAussparung.GetHeight();
                        neueFlaeche.width = geoAussparung.GetWidth();

                        if (geoAussparung is HB_GeoTuer)
                        {
                            neueFlaeche.recessType = recessTypeList.door;

                            neueFlaeche.myType = vobTyp.hole;
                        }
                        else if (geoAussparung is HB_GeoFenster)
                        {
                            neueFlaeche.recessType = recessTypeList.window;

                            neueFlaeche.myType = vobTyp.hole;
                        }
                        else if (geoAussparung is HB_GeoSturz)
                        {
                            neueFlaeche.recessType = recessTypeList.lintel;

                            neueFlaeche.isZulage = aussparung._IsZulage;

                            if (!neueFlaeche.isZulage)
                                neueFlaeche.myType = vobTyp.hole;
                        }
                        else if (geoAussparung is HB_GeoDurchbruch)
                        {
                            HB_GeoDurchbruch geoDurchbruch = geoAussparung as HB_GeoDurchbruch;
                            if (geoDurchbruch != null)
                            {
                                // A non-rectangular break-through also gets its inner hull as a
                                // connected curve. A rectangular one is described by length and
                                // width alone.
                                if (isPolygonRectangle.isRectangle != ToolDividePolygon.isPolygonRectangle(geoDurchbruch.GetInsideHullcurve().CreateArcPolyline3D(5.0, 0.02).Create2DPolyline()))
                                {
                                    neueFlaeche.cCurve = geoDurchbruch.GetInsideHullcurve().CreateArcPolyline3D(5.0, 0.02).CreateConnectedCurve();
                                }

                                neueFlaeche.recessType = recessTypeList.standard;

                                neueFlaeche.myType = vobTyp.hole;
                            }
                        }
                    }
                    else
                    {
                        // A hull-curve cut-out has no width or height, so it is described only by
                        // its curve.
                        var aussparungsHullcurve = ausschnitt as HB_AussparungsHullcurve;
                        if (aussparungsHullcurve != null)
                        {
                            neueFlaeche.cCurve = aussparungsHullcurve._HullcurveMain.CreateArcPolyline3D(5.0, 0.02).CreateConnectedCurve();
                            neueFlaeche.recessType = recessTypeList.standard;
                            neueFlaeche.myType = vobTyp.hole;
                        }
                        else
                        {
                            // A storey offset is named with the "GV: " prefix, and its curve comes
                            // from the normal line of its edge line.
                            HB_Geschossversatz geschossVersatz = ausschnitt as HB_Geschossversatz;
                            if (geschossVersatz != null)
                            {
                                neueFlaeche.Name = "GV: " + geschossVersatz._Name;
                                neueFlaeche.cCurve = geschossVersatz._EdgeLine.GetNormalLine().CreateArcPolyline3D(5.0, 0.02).CreateConnectedCurve();
                                neueFlaeche.recessType = recessTypeList.standard;
                                neueFlaeche.myType = vobTyp.hole;
                            }
                        }
                    }

                    // Added even when no branch matched; such an entry carries only the name.
                    subtractAreaList.Add(neueFlaeche);
                }


                List<CommonDataNamedLine> hullcurveList = geoBase.GetCleanHullcurveList();
                List<namedRectAngle> rectList = new List<namedRectAngle>();
                string measureText = "";
                bool isAreaCalculationDone = false;
                // Plates and break-throughs split into rectangles, walls and plaster into part
                // areas. Each success replaces rectList with the shared result, so with several
                // hull curves only the last successful split remains.
                foreach (CommonDataNamedLine item in hullcurveList)
                {
                    if (geoBase is HB_GeoPlatte || geoBase is HB_GeoDurchbruch)
                    {
                        if (ToolDividePolygon.createRectangles(item,out measureText))
                        {
                            rectList = ToolDividePolygon.ResultRectList;
                            isAreaCalculationDone = true;
                        }
                    }   
                    else if(geoBase is HB_GeoWand || geoBase is HB_GeoPutz)
                    {
                        if (ToolDividePolygon.createPartAreas(item, out measureText))
                        {
                            rectList = ToolDividePolygon.ResultRectList;
                            isAreaCalculationDone = true;
                        }
                    }
                }
                
                List<lvPosition>    localPositionList = new List<lvPosition>();
                List<lvPosition>    innenPlatteList = new List<lvPosition>();

                HB_Geschoss geschoss = GetParentGeschoss();

                int nummerLocalVolume = 0; //Davon ausgegangen, dass die Reigenfolge der Schichten und Volumen immer gleich gebildet wird! ...stimmt, dass die Reihenfolge immer gleich ist, aber Schichten sind nun auch optional...

                // The split is kept here because a layer may replace rectList with a single
                // whole-hull rectangle, and each layer must start again from the split.
                List<namedRectAngle> splitRectList = rectList;
                foreach (var item in geoBase.getCalculatedLayers())
                {
                    rectList = splitRectList;
                    if (item.IF_GetConstruction() != garvotor_interface_oberbauten3D_Definition.SchichtConstruction.Leistungsverzeichnis)
                    {
                        // nummerLocalVolume counts every layer, including Leistungsverzeichnis
                        // layers. A non-Leistungsverzeichnis layer whose index has no volume is
                        // skipped. Example: three layers and two volumes skip the third layer when
                        // it is not a Leistungsverzeichnis layer.
                        if (geoBase._VolumeList.Count < (nummerLocalVolume + 1))
                        {
                            nummerLocalVolume++;
                            continue;
                        }
                    }

                    // Default name is floor, full name and layer name joined by "_". Slabs and
                    // base plates drop the floor, and Leistungsverzeichnis layers drop the layer
                    // name. A null floor adds an empty string.
                    string itemName = geschoss + "_" + ToString() + "_" + item.IF_GetName();
                    if (isDeckenplatte() || IsBodenplatte())
                    {
                        itemName = ToString() + "_" + item.IF_GetName();
                    }
                    else if (item.IF_GetConstruction() == garvotor_interface_oberbauten3D_Definition.SchichtConstruction.Leistungsverzeichnis)
                    {
                        itemName = geschoss + "_" + ToString();
                    }

                    // Only entries of type lvPosition are kept; this list goes with every plain
                    // volume element of the layer.
                    localPositionList = item.IF_GetPositionListComplete().OfType<lvPosition>().ToList();

                    bool noUserFormulas = false;
                    UserDefinedFormulaContainer customFormulaPr = null;

                    // Leistungsverzeichnis layers carry their own formula container; other layers
                    // use the container of the volume at the current index.
                    if (item.IF_GetConstruction() == garvotor_interface_oberbauten3D_Definition.SchichtConstruction.Leistungsverzeichnis)
                    {
                        customFormulaPr = (UserDefinedFormulaContainer)item.IF_GetUserDefinedFormulaContainer();

                    }
                    else
                    {
                       customFormulaPr = geoBase._VolumeList[nummerLocalVolume]._UserDefinedFormulaContainer;

                    }

                    // The user formula branch below runs only when noUserFormulas is false.
                    if (customFormulaPr == null)
                    {
                        noUserFormulas = true;
                    }
                    else if (customFormulaPr.FormulaList.Get().ListOfProperties.Count == 0)
                    {
                        noUserFormulas = true;
                    }

                    // With no split, or with user formulas present, the layer uses one rectangle
                    // made from the first hull curve and named by the raw name. With no hull
                    // curves the list stays empty and the layer emits nothing.
                    if ((!isAreaCalculationDone) || (!noUserFormulas))
                    {
                        // A new list is used for this layer, so the computed split stays intact
                        // for later layers.
                        rectList = new List<namedRectAngle>();
                        if (hullcurveList.Count > 0)
                        {
                            rectList.Add(new namedRectAngle(hullcurveList[0].CreateArcPolyline3D(5.0, 0.02).Create2DPolyline(), name));
                        }
                    }

                    List<volumeObjectRectAngle> volumeObjectRectAngleList = new List<volumeObjectRectAngle>();
                    foreach (var item2 in rectList)
                    {
                        elementArea item2Flaeche = new elementArea();
                        // Defaults come from the whole geometry: area from CalculateArea, tmpWidth
                        // from _Length, tmpWidth2 from _Length2, and tmpLength from GetWidth.
                        item2Flaeche.ersatzflaeche = geoBase.CalculateArea();

                        double tmpWidth = geoBase._Length;
                        double tmpWidth2 = geoBase._Length2;
                        double tmpLength = geoBase.GetWidth();

                        bool isPartAreaValue = false;
                        if (isAreaCalculationDone)
                        {
                            if (item2.getPartAreaValues(out tmpWidth, out tmpWidth2, out tmpLength))
                            {
                                // Part areas are trapezoids: widths 4 and 2 with length 3 give (4
                                // + 2) / 2 * 3 = 9. A part area with second width 0 is a triangle.
                                item2Flaeche.ersatzflaeche = (tmpWidth + tmpWidth2) / 2.0 * tmpLength;
                                isPartAreaValue = true;
                                if ((item2 is namedPartArea) && (tmpWidth2 == 0.0))
                                {
                                    item2Flaeche.IsTriangle = true;
                                }
                                // Nearly equal widths (difference below 0.00001) clear the second
                                // width, so 3.0 and 3.0 are reported as a plain rectangle.
                                if (GeoTool.Get().Diff(tmpWidth, tmpWidth2) < 0.00001)
                                {
                                    tmpWidth2 = 0.0;
                                }
                            }
                        }

                        // Plates without part values report zero dimensions, so only the
                        // replacement area describes them.
                        if (geoBase is HB_GeoPlatte && !isPartAreaValue)
                        {
                            tmpWidth = 0.0;
                            tmpWidth2 = 0.0;
                            tmpLength = 0.0;

                        }


                        bool isLocalBoolValue = false;

                        HB_GeoStuetze geoStuetze = geoBase as HB_GeoStuetze;

                        // Columns measure their height as meter length, labelled "H", from the
                        // layer thickness. Round columns report a radius of half the width instead
                        // of width and length.
                        if (geoStuetze != null)
                        {
                            item2Flaeche.MeterLength = item.IF_GetDicke();
                            item2Flaeche.MeterLengthText = "H";
                            if (geoStuetze._Typ == HB_GeoStuetze.Stuetzentyp.rund)
                            {
                                isLocalBoolValue = true;
                            }
                        }
                        else if (geoBase is HB_GeoSturz)
                        {
                            item2Flaeche.MeterLength = tmpLength;

                        }

                        if (isLocalBoolValue == false)
                        {
                            item2Flaeche.Width = tmpWidth;
                            item2Flaeche.Width2 = tmpWidth2;
                            item2Flaeche.Length = tmpLength;
                        }
                        else
                        {
                            item2Flaeche.Radius = tmpWidth / 2.0;
                        }

                        item2Flaeche.Thickness = item.IF_GetDicke();

                        // Each rectangle gets its own calculation link, carrying the location id
                        // given to this export.
                        item2Flaeche.cLink = new clsCalculationLink();
                        item2Flaeche.cLink.BrzOrtID = localOrtId;

                        if (noUserFormulas == false)
                        {
                            foreach (UserDefinedFormulaContainer.SingleFormula formel in customFormulaPr.FormulaList.Get().ListOfProperties)
                            {
                                // Cleared per formula, so the list holds at most the one position
                                // looked up by the formula's OZ value.
                                innenPlatteList.Clear();

                                string formelText = formel.FormulaStr;
                                string formelName = formel.Name;
                                string oz = formel.OZValue;
                                PositionStufe stufe = Leistungsverzeichnis.Instance.GetStufe(oz);
                                // If the OZ value is unknown, pos stays an empty lvPosition and is
                                // still passed to addFormula.
                                lvPosition pos = new lvPosition();
                                if (stufe != null)
                                {
                                    pos.oz = stufe.ValueOZ;
                                    pos.unit = stufe.Einheit.ToString();
                                    pos.thickness = item2Flaeche.Thickness;
                                    pos.specificWeight = stufe.SpezifischesGewicht;
                                    pos.ShortText = stufe.Kurztext;
                                    innenPlatteList.Add(pos);
                                }

                                // A formula whose whole text is the volume variable becomes a
                                // volume element with the looked-up position instead of a
                                // calculated value.
                                if (formelText.Trim() == garvotor_interface_oberbauten3D_Definition.UserDefinedFormulaVariable.Volumen.GetDescription())
                                {
                                    exportD11._Instance.addVolumeElement(item2Flaeche, null, itemName, plotFrameName, innenPlatteList, subtractAreaList);
                                }
                                else
                                {
                                    clsUserFormula finalFormel = CreateUserFormula(formelText, geoBase, item2Flaeche);
                                    string errorMsg = "";
                                    // A failed calculation shows the error message and continues
                                    // with the next formula, so one bad formula does not stop the
                                    // export.
                                    if (finalFormel.CalculateFormula(out errorMsg))
                                    {
                                        exportD11._Instance.addFormula(finalFormel.ValueText, formelName, itemName, plotFrameName, pos, item2Flaeche.cLink);
                                    }
                                    else
                                    {
                                        Fachkonzept._Instance.OpenErrorMessage(errorMsg);
                                    }
                                }
                            }
                        }

                        // A single rectangle is added directly. Several are created individually
                        // and collected. Example: three rectangles give three createVolumeElement
                        // calls, then one addVolumeElementContainer.
                        if (rectList.Count == 1)
                        {
                            exportD11._Instance.addVolumeElement(item2Flaeche, null, itemName, plotFrameName, localPositionList, subtractAreaList);
                        }
                        else
                        {
                            volumeObjectRectAngleList.Add(exportD11._Instance.createVolumeElement(item2Flaeche, null, itemName, plotFrameName, localPositionList, subtractAreaList));
                        }

                        // Reference comparison with the last list entry; the collected elements
                        // are flushed once, after the final rectangle.
                        if (item2 == rectList.Last() && volumeObjectRectAngleList.Count > 0)
                        {
                            exportD11._Instance.addVolumeElementContainer(volumeObjectRectAngleList);
                        }
                    }
                    // Advances for every processed layer so the volume index stays aligned with
                    // the layer order.
                    nummerLocalVolume++;

                }
            }
            // Returns true whether or not anything was exported.
            return true;
        }

        //CPIXML-Export
        public virtual void PerformExportCPIXML(CpixmlExportTool tool, CpixmlExportTool.Part mainpart, ICPIXMLExportOptions options)
        {
            // Recalculates first so the volumes, area and geometry read below are current.
            bool isPositionMatch = CalculateMe();

            List<HB_VolumeObject> volumeList = GetListOfVolumes();
            // Objects without volumes add no part at all.
            if (volumeList.Count > 0)
            {
                double fkQuantity = 0.0;
                string fkFormula = "";

                bool isPositionSet = false, useUserDefined = true;
                double area = 0.0;

                lvPosition pos = null;
                garvotor_interface_DA11_lvPosition posInterface = null;
                CpixmlExportTool.AttribData zuordnung = null;

                // One child part per object, named by the CPI name; its name is also written as
                // the objectGuid property.
                CpixmlExportTool.Part part = mainpart.NewChild(GetCPIName());

                part.AddPropertyString("objectGuid", part.Name, options.PropertyPrefix);
                part.AddPropertyString("fkType", GetCPIType(), options.PropertyPrefix);

                //Rechtecke suchen
                HB_GeoBase geo = GetGeoObject();
                // Only the rectangle split is tried here, for every geometry kind. The number of
                // rectangles decides below between length and width or area.
                List<CommonDataNamedLine> hLines = geo.GetCleanHullcurveList();
                List<namedRectAngle> rectList = new List<namedRectAngle>();

                string measureText = "";
                foreach (CommonDataNamedLine line in hLines)
                {
                    if (ToolDividePolygon.createRectangles(line, out measureText))
                    {
                        rectList = ToolDividePolygon.ResultRectList;
                    }
                }

                foreach (HB_VolumeObject localVolumeObject in volumeList)
                {
                    //reset
                    fkQuantity = 0.0;
                    fkFormula = "";

                    CpixmlExportTool.Volume cpiVolume = part.NewVolume(GetCPIName());
                    // The material is looked up or created from the volume's colour and
                    // transparency.
                    cpiVolume.Material = CpixmlExportTool.AddOrGetTempMaterialByColorAndTransparency(localVolumeObject._VolumeObject.GetObjectColor(), localVolumeObject._VolumeObject.getObjectTransparency());

                    garvotor_interface_oberbauten3D_schicht schicht = localVolumeObject._VolumeObject.OriginalLayerDefinition;

                    // A volume without a layer definition is reported in a message box and
                    // skipped.
                    if(schicht == null)
                    {
                        DialogResult messageResult = garvotorMessageBox.ShowMessage("Das Volumen besitzt keine gültige Schichtdefinition: " + localVolumeObject._Name, "Schicht prüfen");
                        continue;
                    }

                    pos = new lvPosition();
                    posInterface = null;
                    // With a main position, the DA11 formula is built from the object's area. The
                    // "m³" unit is stripped before evaluation, and the result is rounded to 3
                    // decimals, so 12.3456 becomes 12.346. If evaluation fails the quantity stays
                    // 0 and the formula text is still exported.
                    isPositionSet = schicht.IF_GetMainPosition(out posInterface);
                    if (isPositionSet)
                    {
                        pos = (lvPosition)posInterface;

                        area = CalculateArea();
                        fkFormula = pos.getDA11Formula91(area, useUserDefined);

                        double result;
                        if (Parser.TryEvaluate(fkFormula.Replace("m³", ""), out result, Parser.Mode.Normal))
                        {
                            fkQuantity = Math.Round(result, 3);
                        }
                    }
                    else
                    {
                        // Without a main position the object is noted in the error list; the
                        // volume is still exported, with an empty position and isPositionSet
                        // false.
                        GARVOTOR_errorList._Instance.addInfo(ToString() + " kann nicht nach Cpixml exportiert werden da es keine Hauptposition beinhaltet");
                    }

                    zuordnung = new CpixmlExportTool.AttribData
                    {
                        Nummer = name,
                        Name = name,
                        Bezeichnung = cpiVolume.Name,
                        Haltungsnummer = "OLV",
                        Typ = GetCPIType(),
                        ParentID = "root",
                        Abrechnungszeitraum = String.Empty,
                        Entstehung = "root",
                        Kostenträger = String.Empty,
                        FinalizationData = new DateTime?(new DateTime())
                    }.AddRebResult("fk132rb", fkFormula, fkQuantity, (Einheit)Enum.Parse(typeof(Einheit), pos.unit, true), Leistungsverzeichnis.GetCPI_OZ(pos.OZ), pos.ShortText);

                    // The triangles come from the volume's own container, with no coordinate
                    // transformation applied.
                    cpiVolume.AddAttributes(zuordnung, false, options, isPositionSet);
                    cpiVolume.AddTriangles(localVolumeObject._VolumeObject._Container);

                    // One rectangle reports length as GetWidth and width as GetHeight; otherwise
                    // only the area is reported. Thickness is written in both cases.
                    if (rectList.Count == 1)
                    {
                        cpiVolume.AddPropertyDouble("length", Math.Round(geo.GetWidth(), 3), options.PropertyPrefix);
                        cpiVolume.AddPropertyDouble("width", Math.Round(geo.GetHeight(), 3), options.PropertyPrefix);
                    }
                    else
                    {
                        cpiVolume.AddPropertyDouble("area", Math.Round(geo.CalculateArea(), 3), options.PropertyPrefix);
                    }

                    cpiVolume.AddPropertyDouble("Thickness", Math.Round(geo._Thickness, 3), options.PropertyPrefix);
                }
            }

            
        }

        /// <summary>
        /// Hook for subclasses; the base does nothing.
        /// </summary>
        virtual public void PerformCalculateObject()
        {
        }

        //dalbetia_interface
        public virtual void CallOnNotification(NotificationBaseClass data)
        {
            if (textBlock != null)
            {
                textBlock.GetDrawDataBuffer().Redraw();

                textBlock.GetData(ref linePosition, ref textPosition, ref textAngle);
            }

            CalculateMe();

            Fachkonzept._Instance.setPropertyGrid(this);
            Fachkonzept._Instance.refreshAll();
        }

        /// <summary>
        /// Resolves the geometry object and passes it on; the base overload below deletes nothing.
        /// </summary>
        public virtual void PerformDeleteObject(bool doSecurityQuery = true)
        {
            var geoBase = GetGeoObject();
            PerformDeleteObject(geoBase, doSecurityQuery);
        }

        public virtual void PerformDeleteObject(HB_GeoBase geoBase, bool doSecurityQuery = true)
        {
        }


        public HB_ObjectBase GetObjectBase()
        {
            return this;
        }

        public string IF_GetObjectName()
        {
            return ToString();
        }
        public string IF_GetGroupName()
        {
            // Every base object reports the same group name.
            return "Hochbau";
        }
        /// <summary>
        /// Returns the original child object behind each link, in link order.
        /// </summary>
        public List<garvotor_interface_DA11_childCoupleObject> IF_GetChildObjectList()
        {
            List<garvotor_interface_DA11_childCoupleObject> tmpRetVal = new List<garvotor_interface_DA11_childCoupleObject>();
            foreach (var item in da11Links)
            {
                tmpRetVal.Add(item.Link.IF_GetOriginal());
            }
            return tmpRetVal;
        }

        public garvotor_interface_DA11_ParentCoupleModule IF_GetCoupleModule()
        {
            return BuildingModuleInterface._Instance;
        }

        public void IF_AddChildObject(garvotor_interface_DA11_childCoupleObject childObject)
        {
            // The description defaults to the child's own name, and the station to 0.
            IF_AddChildObject(childObject, childObject.IF_GetObjectName(), 0.0);
        }

        /// <summary>
        /// Links both ways: the container is added here and the child is told its parent. Adding
        /// the same child twice creates two containers.
        /// </summary>
        public void IF_AddChildObject(garvotor_interface_DA11_childCoupleObject childObject, string description, double station)
        {
            DA11_childCoupleContainer cont = new DA11_childCoupleContainer(childObject);
            cont.Description = description;
            da11Links.Add(cont);
            childObject.IF_SetParentCoupleLink(this);
        }

        public void IF_RemoveChildObject(garvotor_interface_DA11_childCoupleObject childObject)
        {
            // Only the first container whose original is this child is removed. If none matches,
            // Remove(null) leaves the list unchanged, but the child's parent link is still
            // cleared.
            if (childObject != null)
            {
                garvotor_interface_DA11_childCoupleLinkContainer containerToRemove = null;
                foreach (var item in da11Links)
                {
                    if (item.Link.IF_GetOriginal() == childObject)
                    {
                        containerToRemove = item;
                        break;
                    }
                }
                bool retVal = da11Links.Remove(containerToRemove);
                childObject.IF_RemoveParentCoupleLink();
            }
        }

        public void IF_RemoveAllChildObjects()
        {
            // The originals are copied first because IF_RemoveChildObject changes da11Links, and
            // changing a list while a foreach walks it throws.
            List<garvotor_interface_DA11_childCoupleObject> tmplist = new List<garvotor_interface_DA11_childCoupleObject>();
            for (int i = 0; i != da11Links.Count; i++)
                tmplist.Add(da11Links[i].Link.IF_GetOriginal());

            foreach (var item in tmplist)
            {
                IF_RemoveChildObject(item);
            }
        }

        /// <summary>
        /// Asks each linked child to save itself into DA11 data. The result is cast to mengenObj,
        /// and the cast throws if a child returns another type.
        /// </summary>
        public void IF_CreateChild_Quantitys()
        {
            foreach (var item in da11Links)
            {
                mengenObj localObj = (mengenObj)(item.Link.IF_GetOriginal().IF_SaveObjectToDA11());
            }
        }
        public isl_interface_triangulationContainer IF_Transform3D(isl_interface_triangulationContainer container)
        {
            // Works on a deep clone, so the caller's container is never changed. With a parent
            // floor it transforms into the object's 2D system, then out through its 3D system and
            // the floor's 3D system. Without a floor the clone comes back untransformed.
            TriangulationContainer cont = (TriangulationContainer)SerializationTool.DeepClone((SerializationInterface)container);
            HB_Geschoss geschoss = GetParentGeschoss();
            if (geschoss != null)
            {
                cont.TransformIN(GetCoordSys());
                cont.TransformOUT(GetCoordSys3D());
                cont.TransformOUT(geschoss._CoordSys3D);
            }
            return cont;
        }

        public garvotor_interface_volumeObject3D IF_Transform3D(garvotor_interface_volumeObject3D volume)
        {
            // Same clone-and-transform sequence as the container overload, applied to the volume's
            // triangle container.
            VolumeObject3D vol = (VolumeObject3D)SerializationTool.DeepClone((SerializationInterface)volume);
            HB_Geschoss geschoss = GetParentGeschoss();
            if (geschoss != null)
            {
                vol._Container.TransformIN(GetCoordSys());
                vol._Container.TransformOUT(GetCoordSys3D());
                vol._Container.TransformOUT(geschoss._CoordSys3D);
            }
            return vol;
        }

        public string GetObjectNodeName()
        {
            return ToString();
        }

        /// <summary>
        /// Asks for the posflag point relative to a default base point and returns the filled point
        /// whether or not the lookup succeeded.
        /// </summary>
        public GeoPoint GetPosflagPoint()
        {
            GeoPoint retPoint = new GeoPoint();
            var retVal = GetPosflagPoint(new GeoPoint(), retPoint);
            return retPoint;
        }

        /// <summary>
        /// Carries a posflag rotation to one component or to every component of the project.
        /// isRotationSet becomes true only through the setter, so a transfer without an explicit
        /// rotation changes no angles.
        /// </summary>
        public class PosFlagOptionsRBTransfer : PosFlagOptionsBase, IGlobelDataTransferable
        {
            bool isRotationSet;
            public double PosFlagRotation
            {
                get
                {
                    return rotation;
                }
                set
                {
                    rotation = value;
                    isRotationSet = true;
                }
            }
            public bool IsRotationSet
            {
                get { return isRotationSet; }
            }

            public void SetChangedObjectDataTo(solsaBex.IGlobalChangeable changeableObject)
            {
                List<HB_Bauteil> bauteilliste = new List<HB_Bauteil>();
                // A project target selects every component in the building data; a single
                // component selects only itself; any other target selects none.
                if (changeableObject is BuildingProject)
                {
                    bauteilliste = Fachkonzept._Instance._HBData._BauteilList.Values.ToList();
                }
                else
                {
                    HB_Bauteil bt = changeableObject as HB_Bauteil;
                    if (bt != null)
                        bauteilliste.Add(bt);
                }

                foreach (var localbauteil in bauteilliste)
                {
                    if (isRotationSet)
                    {
                        // Only components that already have a text block get the new angle; the
                        // text block itself is not redrawn here.
                        if (localbauteil.textBlock != null)
                            localbauteil.textAngle = this.rotation;
                    }
                }
            }
        }

        public string GetPlotFrameName()
        {
            return plotFrameName;
        }

        /// <summary>
        /// The stored frame name is passed to every DA11 export call and is serialized in format 4.
        /// </summary>
        public void SetPlotFrameName(string name)
        {
            plotFrameName = name;
        }

        /// <summary>
        /// Returns the reference ID object itself, whose GUID is kept equal to myID.
        /// </summary>
        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }
    }
}
