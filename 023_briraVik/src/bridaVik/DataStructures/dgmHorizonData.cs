/*
 * Holds the persisted parts of a triangulated surface: its vertices, its edges, its hulls and its
 * property set. Each class implements SerializationInterface through DefineSerializationData. That
 * method first calls HandleVersion and then passes every stored field to the
 * SerializationCallback, either by ref or by assigning back the call's return value. The three
 * list holders hand their lists to AddGenericObjectList, which in turn reaches the per-item
 * DefineSerializationData of dgmHorizonVertex, dgmHorizonEdge and dgmHull. The vertex class runs
 * all of its instances through one static CommonDataPointLink. dgmHorizonProperty keeps sixteen
 * stored layouts, and its field order must stay fixed within each one.
 */
using System;
using System.Collections.Generic;

using valtenia.VectorGeometry;
using GeometrieManager;
using caldero;
using solsaBex;
using fennoNor;
using torvaRel;
using zalroRia;
using static lorlaZa.displayListTriangleModeHeight;

namespace bridaVik.DataStructures
{
    // Punkt Liste
    public class dgmHorizonPointDataLastVersion : SerializationInterface
    {
        #region member variables
        /// <summary>
        /// Points of the surface. The same list object is passed to AddGenericObjectList, so the
        /// callback works on this list in place and GetPointNameCode searches it.
        /// </summary>
        public List<dgmHorizonVertex> internalPointList = new List<dgmHorizonVertex>();
        #endregion member variables

        // Konstruktor
        public dgmHorizonPointDataLastVersion()
        {
        }

        // Serialisierung
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version der Daten
            cb.HandleVersion(1);

            // Die Punkt-Liste wird geschrieben
            cb.AddGenericObjectList(internalPointList);
        }

        /// <summary>
        /// Finds the stored vertex closest to searchpoint, provided it lies within 0.000001, and
        /// returns that vertex's ConversionName and ConversionCode; if none qualifies, both outputs
        /// are empty strings.
        /// </summary>
        public void GetPointNameCode(InterfacePointBase searchpoint, out string name, out string code)
        {
            // Both out values are set before the search, so callers get empty strings for an empty
            // list or a point with no match.
            name = string.Empty;
            code = string.Empty;
            // Acts both as the tolerance and as the best distance so far; only a distance strictly
            // below it is accepted.
            double delta = 0.000001;
            dgmHorizonVertex foundpoint = null;

            // Full linear scan over every vertex. Ties keep the earlier vertex, because an equal
            // distance does not pass the strict comparison.
            foreach (dgmHorizonVertex lpoint in internalPointList)
            {
                double hdist = GeoTool.Get().PointDistance(lpoint, searchpoint);
                // Example: distances of 5e-7 and then 2e-7 select the second vertex. A vertex at
                // exactly 1e-6 is never selected.
                if (hdist < delta)
                {
                    // Lowering delta to the accepted distance means that only a still closer
                    // vertex can replace foundpoint later in the loop.
                    delta = hdist;
                    foundpoint = lpoint;
                }
            }
            // foundpoint stays null when nothing passed the tolerance, and the empty strings set
            // above are then returned.
            if (foundpoint != null)
            {
                name = foundpoint.ConversionName;
                code = foundpoint.ConversionCode;
            }
        }
        
    }

    /// <summary>
    /// Surface vertex that adds a conversion name and code to TriangulationPoint. It fills its
    /// coordinates and these two strings from data handled through a shared point link.
    /// </summary>
    public class dgmHorizonVertex : TriangulationPoint, SerializationInterface
    {
        /// <summary>
        /// Static, so every dgmHorizonVertex shares this one link object. Each
        /// DefineSerializationData call overwrites its content, which is why the values are copied
        /// out within the same call.
        /// </summary>
        private static CommonDataPointLink LocalCommonDataPointLink = new CommonDataPointLink();

        /// <summary>
        /// Filled from the link's name and code during DefineSerializationData; GetPointNameCode
        /// returns these two strings.
        /// </summary>
        public string ConversionName = string.Empty;
        public string ConversionCode = string.Empty;
#pragma warning disable S3060 // A cast should not be used when an "is" expression can be used instead

        /// <summary>
        /// The order of steps matters. The link's data is handled first, then this vertex is set as
        /// the last referenced object, and only then are name, code and coordinates read from the
        /// link and copied here.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            // This vertex's own version number is handled before the embedded link's version and
            // data.
            cb.HandleVersion(1);

            ((TriangulationPoint)LocalCommonDataPointLink).DefineSerializationData(cb);       
            // z.B. GUID neu laden
            cb.ReplaceLastReferencedObject(this);
            // Name and code are read before RemoveLink is called.
            string tmpname = ((TriangulationPoint)LocalCommonDataPointLink).IF_GetName();
            string tmpcode = ((TriangulationPoint)LocalCommonDataPointLink).IF_GetCode();

            // Only the X, Y and Z values read below are used from the link after this call.
            LocalCommonDataPointLink.RemoveLink();

            // X, Y and Z are read through a Point cast and written into this vertex with the
            // setters, so the vertex keeps its own copy of the coordinates.
            SetCoordX(((Point)LocalCommonDataPointLink).X);
            SetCoordY(((Point)LocalCommonDataPointLink).Y);
            SetCoordZ(((Point)LocalCommonDataPointLink).Z);

            // Assigned last. GetPointNameCode reads these strings when it matches a point.
            ConversionName = tmpname;
            ConversionCode = tmpcode;
        }
#pragma warning restore S3060 // A cast should not be used when an "is" expression can be used instead
    }

    // Kanten Liste
    public class dgmHorizonEdgeDataLastVersion : SerializationInterface
    {
        #region member variables
        /// <summary>
        /// Edges of the surface. The list is passed as is to AddGenericObjectList, and Clear
        /// empties it.
        /// </summary>
        public List<dgmHorizonEdge> internalEdgeList = new List<dgmHorizonEdge>();
        #endregion member variables

        // Konstruktor
        public dgmHorizonEdgeDataLastVersion()
        {
        }

        // Serialisierung
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version der Daten
            cb.HandleVersion(1);

            // Die Kanten-Liste wird geschrieben
            cb.AddGenericObjectList(internalEdgeList);
        }

        /// <summary>
        /// Removes every edge but keeps the same list object, so any reference to internalEdgeList
        /// stays valid.
        /// </summary>
        public void Clear()
        {
            internalEdgeList.Clear();
        }
    }

    // Kante der Dreiecks-Oberfläche
    public class dgmHorizonEdge : SerializationInterface
    {
        // Linie
        public CommonDataNamedLine EdgeLine;

        // Konstruktor
        public dgmHorizonEdge()
        {
        }

        // Serialisierung
        public void DefineSerializationData(SerializationCallback cb)
        {
            // Versionsnummer
            cb.HandleVersion(1);

            // AddObjectNullable gets the current line and its result is assigned back, so EdgeLine
            // may be null before the call and may be null after it.
            EdgeLine = cb.AddObjectNullable<CommonDataNamedLine>(this.EdgeLine);
        }
    }

    // Hülle der Dreiecks-Oberfläche
    public class dgmHullDataLastVersion : SerializationInterface
    {
        #region member variables
        /// <summary>
        /// Every dgmHull entry is handled in list order by its own DefineSerializationData through
        /// AddGenericObjectList.
        /// </summary>
        public List<dgmHull> ListOfHulls = new List<dgmHull>();
        #endregion member variables

        // Konstruktor
        public dgmHullDataLastVersion()
        {
        }

        // Serialisierung
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Version der Daten
            cb.HandleVersion(1);

            // Die Halls-Liste wird geschrieben
            cb.AddGenericObjectList(ListOfHulls);
        }
    }

    // Eine Hülle der Dreiecks-Oberfläche 
    public class dgmHull : SerializationInterface
    {
        // Linie vom Typ vereinfachte Kanten
        public CommonDataNamedLine HullLine = new CommonDataNamedLine();

        // Konstruktor
        public dgmHull()
        {
        }

        // Serialisierung
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // Versionsnummer
            cb.HandleVersion(1);

            // Die Linie wird geschrieben
            cb.AddObject(HullLine);
        }
    }

    /// <summary>
    /// Display, naming and area settings of one surface, together with the versioned serialization
    /// of these settings, a reset method, a copy method and accessors.
    /// </summary>
    public class dgmHorizonProperty : SerializationInterface
    {
#pragma warning disable S2345 // Enumeration types should comply with a naming convention
        /// <summary>
        /// The values are implicit (Undefiniert = 0 up to UrgelAusschnitt = 4) and are stored as
        /// Int32 through AddEnum. Reordering members would change the meaning of stored numbers;
        /// appending new members would not.
        /// </summary>
        public enum HorizonCalculationTypeDef { Undefiniert, Auftrag, Abtrag, Baugrubenverfuellung, UrgelAusschnitt }

        /// <summary>
        /// SelroRo is attached as the TypeConverter. The Description texts on each member are the
        /// German display labels.
        /// </summary>
        [System.ComponentModel.TypeConverter(typeof(SelroRo))]
        public enum HorizonDisplayModeType
        {
            /// <summary>
            /// The numbers are explicit from 0 to 6 and are written as Int32, so changing a number
            /// changes how stored data is read back.
            /// </summary>
            [System.ComponentModel.Description("komplett")] Komplett = 0,
            [System.ComponentModel.Description("vereinfacht mit Kanten")] Vereinfacht = 1,
            [System.ComponentModel.Description("nur Umring")] Umring = 2,
            [System.ComponentModel.Description("schattiert")] Schattiert = 3,
            [System.ComponentModel.Description("schattiert mit Kanten")] SchattiertMitKanten = 4,
            [System.ComponentModel.Description("nach Höhe")] NachhHoehe = 5,
            [System.ComponentModel.Description("Einfärbung über Winkel")] Einfaerben = 6,
        }

#pragma warning restore S2345 // Enumeration types should comply with a naming convention

        /// <summary>
        /// This field has no initializer, so it starts as the enum's default value. It is
        /// serialized only in version 16.
        /// </summary>
        private InterfaceOptionsGlobal.YesNoDef triangleDataTextName;
        private double triangleDataTextSize = 0.15;

        /// <summary>
        /// Serialized from version 10 onward and copied by SetDataByOther.
        /// </summary>
        private double displayEdgesAngle = 30.0;  // Winkel der gezeichnet vereinfachten Kanten

        /// <summary>
        /// Serialized from version 6 onward and set back to Undefiniert by Clear.
        /// </summary>
        public dgmHorizonProperty.HorizonCalculationTypeDef HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Undefiniert;

        private string gruppenName = string.Empty;

        private string name = string.Empty;
        private string kennziffer = string.Empty;
        private string herkunft = string.Empty;
        private string position = string.Empty;

        /// <summary>
        /// Passed to cb.AddObject from version 8 onward. SetDataByOther copies its content into
        /// this same object and does not replace the reference.
        /// </summary>
        public commonDataPointOptions LocalPointOptions = new commonDataPointOptions();
        private bool isResultHorizon = false;

        /// <summary>
        /// LimeGreen is the initial colour, while Clear sets Blue. A reset object therefore does
        /// not match a new one.
        /// </summary>
        private System.Drawing.Color triangleColor = System.Drawing.Color.LimeGreen;
        private System.Drawing.Color edgeColor = System.Drawing.Color.Goldenrod;
        private System.Drawing.Color hullColor = System.Drawing.Color.Cyan;
        /// <summary>
        /// The areas are stored from version 1 onward, but SetDataByOther does not copy them.
        /// </summary>
        private double area2D = 0.0;
        private double area3D = 0.0;
        /// <summary>
        /// hullArea2D and hullLength are never passed to the callback, and they are reset only by
        /// Clear.
        /// </summary>
        private double hullArea2D = 0.0;
        private double hullLength = 0.0;
        /// <summary>
        /// The initial values are 500 and 12, while Clear sets both to 0. Both are stored from
        /// version 2 onward.
        /// </summary>
        private double edgeLength = 500.0;   // länge bei der immer Kanten gezeichnet werden
        private double sideLength = 12.0;    // Kanten Kantenlänge der vereinfachten Kanten
        /// <summary>
        /// Stored from version 5 onward.
        /// </summary>
        private double referenceHorizonHeight = 0.0;
        private double deltaZ = 0.0;
        /// <summary>
        /// Starts as Schattiert, while Clear sets Komplett. Stored from version 7 onward.
        /// </summary>
        public dgmHorizonProperty.HorizonDisplayModeType HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Schattiert;
        /// <summary>
        /// No initializer, so it starts at the enum's default. It is stored only in versions 15 and
        /// 16, and neither Clear nor SetDataByOther touches it.
        /// </summary>
        public DisplayModeHeightType HorizonDisplayModeHeight;

        /// <summary>
        /// When either of these two strings is non-empty, getHerkunft builds its result from them
        /// instead of from herkunft.
        /// </summary>
        private string originalHorizonKennziffer = string.Empty;
        private string originalHorizonName = string.Empty;

        /// <summary>
        /// showContourlines and contourLineDelta are stored from version 14 onward.
        /// contourLineColor and contourLineTextSize are not part of any stored version.
        /// </summary>
        private InterfaceOptionsGlobal.YesNoDef showContourlines = InterfaceOptionsGlobal.YesNoDef.ja;
        private System.Drawing.Color contourLineColor = System.Drawing.Color.Red;
        private double contourLineDelta = 1.0;
        private double contourLineTextSize = 1.3;

        public dgmHorizonProperty()
        {
        }

        // Serialisierung
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // 16 is the highest layout handled below. The branch chosen afterwards depends on
            // cb.SerializationVersion and not on this number.
            cb.HandleVersion(16);

            // Each branch lists the fields of one version in their fixed order. To add a field,
            // add a new version branch and leave the older branches unchanged, otherwise older
            // data is read with a shifted layout.
            if (cb.SerializationVersion == 16)
            {
                // die aktuelle Version
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
               cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                // Enums are passed as Int32 and cast back, so any integer the callback returns
                // ends up in the field, even one that matches no named member.
                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
               this.HorizonDisplayModeHeight = (DisplayModeHeightType)cb.AddEnum((Int32)this.HorizonDisplayModeHeight);
               cb.AddDouble(ref this.displayEdgesAngle);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);

                cb.AddString(ref this.position);

                cb.AddColor(ref this.edgeColor);
                cb.AddDouble(ref this.deltaZ);

                cb.AddString(ref this.originalHorizonKennziffer);
                cb.AddString(ref this.originalHorizonName);

                // Version 14 added this field and contourLineDelta after the original-horizon
                // strings.
                this.showContourlines = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((Int32)this.showContourlines);
                cb.AddDouble(ref this.contourLineDelta);
                // Version 16 differs from version 15 only by this field and triangleDataTextSize
                // at the end.
                this.triangleDataTextName = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((Int32)this.triangleDataTextName);
                cb.AddDouble(ref this.triangleDataTextSize);
                
            }
            else if (cb.SerializationVersion == 15)
            {
                // Version 15 equals version 14 plus HorizonDisplayModeHeight, which comes right
                // after HorizonDisplayMode.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                this.HorizonDisplayModeHeight = (DisplayModeHeightType)cb.AddEnum((Int32)this.HorizonDisplayModeHeight);
                cb.AddDouble(ref this.displayEdgesAngle);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);

                cb.AddString(ref this.position);

                cb.AddColor(ref this.edgeColor);
                cb.AddDouble(ref this.deltaZ);

                cb.AddString(ref this.originalHorizonKennziffer);
                cb.AddString(ref this.originalHorizonName);

                this.showContourlines = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((Int32)this.showContourlines);
                cb.AddDouble(ref this.contourLineDelta);
            }
            else if (cb.SerializationVersion == 14)
            {
                // Version 14 equals version 13 plus the two contour line fields at the end.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                cb.AddDouble(ref this.displayEdgesAngle);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);

                cb.AddString(ref this.position);

                cb.AddColor(ref this.edgeColor);
                cb.AddDouble(ref this.deltaZ);

                cb.AddString(ref this.originalHorizonKennziffer);
                cb.AddString(ref this.originalHorizonName);

                this.showContourlines = (InterfaceOptionsGlobal.YesNoDef)cb.AddEnum((Int32)this.showContourlines);
                cb.AddDouble(ref this.contourLineDelta);
            }
            else if (cb.SerializationVersion == 13)
            {
                // Version 13 equals version 12 plus deltaZ and the two original-horizon strings.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                cb.AddDouble(ref this.displayEdgesAngle);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);

                cb.AddString(ref this.position);

                cb.AddColor(ref this.edgeColor);
                cb.AddDouble(ref this.deltaZ);

                cb.AddString(ref this.originalHorizonKennziffer);
                cb.AddString(ref this.originalHorizonName);
            }
            else if (cb.SerializationVersion == 12)
            {
                // Version 12 equals version 11 plus edgeColor.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                cb.AddDouble(ref this.displayEdgesAngle);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);

                cb.AddString(ref this.position);

                cb.AddColor(ref this.edgeColor);
            }
            else if (cb.SerializationVersion == 11)
            {
                // Version 11 equals version 10 plus position.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                cb.AddDouble(ref this.displayEdgesAngle);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);

                cb.AddString(ref this.position);
            }
            else if (cb.SerializationVersion == 10)
            {
                // Version 10 equals version 9 plus displayEdgesAngle, which is placed between
                // HorizonDisplayMode and LocalPointOptions.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                cb.AddDouble(ref this.displayEdgesAngle);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);
            }
            else if (cb.SerializationVersion == 9)
            {
                // Version 9 equals version 8 plus gruppenName and isResultHorizon.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                cb.AddObject(this.LocalPointOptions);
                cb.AddString(ref this.gruppenName);
                cb.AddBool(ref this.isResultHorizon);
            }
            else if (cb.SerializationVersion == 8)
            {
                // Version 8 equals version 7 plus LocalPointOptions.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
                cb.AddObject(this.LocalPointOptions);
            }
            else if (cb.SerializationVersion == 7)
            {
                // Version 7 equals version 6 plus HorizonDisplayMode.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
                this.HorizonDisplayMode = (dgmHorizonProperty.HorizonDisplayModeType)cb.AddEnum((Int32)this.HorizonDisplayMode);
            }
            else if (cb.SerializationVersion == 6)
            {
                // Version 6 equals version 5 plus HorizonCalculationType.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);

                this.HorizonCalculationType = (dgmHorizonProperty.HorizonCalculationTypeDef)cb.AddEnum((Int32)this.HorizonCalculationType);
            }
            else if (cb.SerializationVersion == 5)
            {
                // Version 5 equals version 4 plus referenceHorizonHeight.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
                cb.AddDouble(ref this.referenceHorizonHeight);
            }
            else if (cb.SerializationVersion == 4)
            {
                // Version 4 equals version 3 plus hullColor, which sits directly after
                // triangleColor.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddColor(ref this.hullColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
            }
            else if (cb.SerializationVersion == 3)
            {
                // Version 3 equals version 2 plus herkunft, which comes after kennziffer.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddString(ref this.herkunft);

                cb.AddColor(ref this.triangleColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
            }
            else if (cb.SerializationVersion == 2)
            {
                // Version 2 equals the base layout plus edgeLength and sideLength.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddColor(ref this.triangleColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
                cb.AddDouble(ref this.edgeLength);
                cb.AddDouble(ref this.sideLength);
            }
            else
            {
                // The base layout. It is taken for version 1 and also for any SerializationVersion
                // value that no branch above matches. Fields outside the chosen layout keep
                // whatever values they already hold.
                cb.AddString(ref this.name);
                cb.AddString(ref this.kennziffer);
                cb.AddColor(ref this.triangleColor);
                cb.AddDouble(ref this.area2D);
                cb.AddDouble(ref this.area3D);
            }
        }

        /// <summary>
        /// Resets only part of the state. edgeColor, displayEdgesAngle, isResultHorizon,
        /// LocalPointOptions, HorizonDisplayModeHeight, the contour line settings and the triangle
        /// text settings keep their values.
        /// </summary>
        public void Clear()
        {
            this.name = string.Empty;
            this.kennziffer = string.Empty;
            this.herkunft = string.Empty;
            this.position = string.Empty;
            // Blue and Komplett differ from the field initializers LimeGreen and Schattiert.
            this.triangleColor = System.Drawing.Color.Blue;
            this.hullColor = System.Drawing.Color.Cyan;
            this.area2D = 0.0;
            this.area3D = 0.0;
            this.hullArea2D = 0.0;
            this.hullLength = 0.0;
            // Set to 0 here, not back to the initial values 500 and 12.
            this.edgeLength = 0.0;
            this.sideLength = 0.0;
            this.referenceHorizonHeight = 0.0;
            this.HorizonCalculationType = dgmHorizonProperty.HorizonCalculationTypeDef.Undefiniert;
            this.HorizonDisplayMode = dgmHorizonProperty.HorizonDisplayModeType.Komplett;
            this.deltaZ = 0.0;
            this.originalHorizonKennziffer = string.Empty;
            this.originalHorizonName = string.Empty;
            this.gruppenName = string.Empty;
        }

        /// <summary>
        /// Both triangle text settings are stored only in version 16, and SetDataByOther does not
        /// copy them.
        /// </summary>
        public InterfaceOptionsGlobal.YesNoDef TriangleDataTextName { get => this.triangleDataTextName; set => this.triangleDataTextName = value; }
        public double TriangleDataTextSize { get => this.triangleDataTextSize; set => this.triangleDataTextSize = value; }
        public double DisplayEdgesAngle { get => displayEdgesAngle; set => displayEdgesAngle = value; }
        public string GruppenName
        {
            get
            {
                return this.gruppenName;
            }
            set
            {
                this.gruppenName = value;
            }
        }

        public bool IsResultHorizon
        {
            get
            {
                return this.isResultHorizon;
            }
            set
            {
                this.isResultHorizon = value;
            }
        }

        public string Name
        {
            get
            {
                return this.name;
            }

            set
            {
                this.name = value;
            }
        }

        public string Kennziffer
        {
            get
            {
                return this.kennziffer;
            }

            set
            {
                this.kennziffer = value;
            }
        }

        /// <summary>
        /// The getter may not return what the setter stored: getHerkunft replaces the value
        /// whenever an original horizon number or name is set.
        /// </summary>
        public string Herkunft
        {
            get
            {
                return this.getHerkunft();
            }

            set
            {
                this.herkunft = value;
            }
        }

        public string Position
        {
            get
            {
                return this.position;
            }

            set
            {
                this.position = value;
            }
        }

        /// <summary>
        /// Returns kennziffer as an Int32, or 0 when it is empty, not numeric or out of range. For
        /// example "12" gives 12, while "" and "A1" both give 0.
        /// </summary>
        public Int32 GetKennzifferInteger()
        {
            int ret = 10;
            // TryParse always assigns its out argument, 0 on failure, so the starting value of ret
            // is overwritten either way. The bool result is not used.
            bool b = (Int32.TryParse(this.kennziffer, out ret));
            return ret;
        }

        /// <summary>
        /// Writes through the Kennziffer property. With an integer ToString,
        /// SetKennzifferInteger(42) stores "42", and GetKennzifferInteger then returns 42.
        /// </summary>
        public void SetKennzifferInteger(Int32 kzvalue)
        {
            this.Kennziffer = kzvalue.ToString();
        }

        public System.Drawing.Color TriangleColor
        {
            get
            {
                return this.triangleColor;
            }

            set
            {
                this.triangleColor = value;
            }
        }

        public System.Drawing.Color EdgeColor
        {
            get
            {
                return this.edgeColor;
            }

            set
            {
                this.edgeColor = value;
            }
        }

        public System.Drawing.Color HullColor
        {
            get
            {
                return this.hullColor;
            }

            set
            {
                this.hullColor = value;
            }
        }

        public double Area2D
        {
            get
            {
                return this.area2D;
            }

            set
            {
                this.area2D = value;
            }
        }

        public double Area3D
        {
            get
            {
                return this.area3D;
            }

            set
            {
                this.area3D = value;
            }
        }

        /// <summary>
        /// Not passed to the serialization callback, so this value is not part of the stored
        /// layouts.
        /// </summary>
        public double HullArea2D
        {
            get
            {
                return this.hullArea2D;
            }

            set
            {
                this.hullArea2D = value;
            }
        }

        /// <summary>
        /// Like HullArea2D, this value is not serialized. Clear resets it, and SetDataByOther does
        /// not copy it.
        /// </summary>
        public double HullLength
        {
            get
            {
                return this.hullLength;
            }

            set
            {
                this.hullLength = value;
            }
        }

        public double EdgeLength
        {
            get
            {
                return this.edgeLength;
            }

            set
            {
                this.edgeLength = value;
            }
        }

        public double SideLength
        {
            get
            {
                return this.sideLength;
            }

            set
            {
                this.sideLength = value;
            }
        }

        public double ReferenceHorizonHeight
        {
            get
            {
                return this.referenceHorizonHeight;
            }

            set
            {
                this.referenceHorizonHeight = value;
            }
        }

        public double DeltaZ
        {
            get
            {
                return this.deltaZ;
            }

            set
            {
                this.deltaZ = value;
            }
        }

        public string OriginalHorizonKennziffer
        {
            get
            {
                return this.originalHorizonKennziffer;
            }

            set
            {
                this.originalHorizonKennziffer = value;
            }
        }

        public string OriginalHorizonName
        {
            get
            {
                return this.originalHorizonName;
            }

            set
            {
                this.originalHorizonName = value;
            }
        }

        public InterfaceOptionsGlobal.YesNoDef ShowContourlines
        {
            get
            {
                return this.showContourlines;
            }

            set
            {
                this.showContourlines = value;
            }

        }
        /// <summary>
        /// Not stored in any serialization version and not copied by SetDataByOther. The value
        /// lasts only on this object.
        /// </summary>
        public System.Drawing.Color ContourLineColor
        {
            get
            {
                return this.contourLineColor;
            }

            set
            {
                this.contourLineColor = value;
            }
        }
        public double ContourLineDelta
        {
            get
            {
                return this.contourLineDelta;
            }

            set
            {
                this.contourLineDelta = value;
            }
        }
        /// <summary>
        /// Like ContourLineColor, this value is neither serialized nor copied, and it starts at
        /// 1.3.
        /// </summary>
        public double ContourLineTextSize
        {
            get
            {
                return this.contourLineTextSize;
            }

            set
            {
                this.contourLineTextSize = value;
            }
        }

        /// <summary>
        /// Builds the value that the Herkunft getter returns, giving priority to the
        /// original-horizon fields over the stored herkunft string.
        /// </summary>
        private string getHerkunft()
        {
            string ret = this.herkunft;
            // Both comparisons are against string.Empty. A null value compares as unequal and
            // would therefore select the composed text.
            if (this.originalHorizonKennziffer != string.Empty || this.originalHorizonName != string.Empty)
            {
                // Example: originalHorizonKennziffer "12" and originalHorizonName "Base" give "Kz
                // 12 -  Base", with two spaces after the dash. If only the name is set, the result
                // is "Kz  -  Base".
                ret = "Kz " + this.originalHorizonKennziffer + " -  " + this.originalHorizonName;
            }
            return ret;
        }

        /// <summary>
        /// Copies most settings from other. It does not copy the four area and length values,
        /// HorizonDisplayModeHeight, the contour line settings or the triangle text settings. A
        /// null other throws at the first field read.
        /// </summary>
        public void SetDataByOther(dgmHorizonProperty other)
        {
            // The private fields are read directly. Herkunft is therefore copied as the raw stored
            // string, not as the text that getHerkunft composes.
            this.name = other.name;
            this.kennziffer = other.kennziffer;
            this.herkunft = other.herkunft;

            this.triangleColor = other.triangleColor;
            this.hullColor = other.hullColor;
            this.edgeLength = other.edgeLength;
            this.sideLength = other.sideLength;
            this.referenceHorizonHeight = other.referenceHorizonHeight;
            this.HorizonCalculationType = other.HorizonCalculationType;
            this.HorizonDisplayMode = other.HorizonDisplayMode;
            this.displayEdgesAngle = other.displayEdgesAngle;
            this.gruppenName = other.gruppenName;
            this.isResultHorizon = other.isResultHorizon;
            this.position = other.position;
            this.edgeColor = other.edgeColor;
            this.deltaZ = other.deltaZ;
            this.originalHorizonKennziffer = other.originalHorizonKennziffer;
            this.originalHorizonName = other.originalHorizonName;

            // Copies the options into this object's own LocalPointOptions, so the two properties
            // objects do not share one options instance afterwards.
            this.LocalPointOptions.SetDataByOther(other.LocalPointOptions);
        }
    }
}
