/*
 * Models one closed cross-section area of a profile macro. It holds an outline of macroPoints in
 * the Y/Z plane, plus a name, colour, material, component type and links to bill-of-quantities
 * positions. The outline feeds two views: createPolylinie turns it into a 2D polyline that
 * drawObject fills, and create3D triangulates it into _Triangles, which draw3DObject sends to the
 * 3D display list. Both draw paths first call SetDrawingData, which picks the fill colour from the
 * material, the first position or the area colour. DefineSerializationData stores the part in one
 * of five layouts and chains into macroObjectBase for the object id.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using torvaRel;

namespace zendeRa
{
    internal static class garvotor_DictionaryEdit
    {
        /// <summary>
        /// Moves the value stored under oldKey to newKey and returns true, or returns false and
        /// leaves the dictionary untouched when oldKey is absent. Example: {a:1, b:2}.ChangeKey(a,
        /// b) yields {b:1}, because the indexer assignment overwrites an existing entry under
        /// newKey where Add would throw.
        /// </summary>
        public static bool ChangeKey<TKey, TValue>(this IDictionary<TKey, TValue> dict,
                                              TKey oldKey, TKey newKey)
        {
            TValue value;
            if (!dict.TryGetValue(oldKey, out value))
                return false;

            // Removing first makes oldKey equal to newKey harmless, since the entry is taken out
            // and put straight back.
            dict.Remove(oldKey);
            dict[newKey] = value;
            return true;
        }
    }

    /// <summary>
    /// Macrohauptteil aus dem zwei Makroprofile eines Pärchens bestehen, wenn es sich um eine Auftrittsgeometrie
    /// teilt
    /// </summary>
    public class partOfMacro : macroObjectBase, caldero.SerializationInterface, lorlaZa.garvotor_interface_drawable
    {
        [TypeConverterAttribute(typeof(fennoNor.SelroRo)), DescriptionAttribute("Definition Objektfarbe")]
        public enum ColorSourceDef
        {
            [Description("durch Position")]
            ByPosition,
            [Description("durch Einstellung")]
            ByUser
        }

        private const int serializationVersion = 5;

        private string name = "";
        private double length = 1.0;
        private GeometrieManager.GeoObjectPolyline pLine = new GeometrieManager.GeoObjectPolyline();
        private Color areaColor = Color.Gray;

        private CommonDataPosition oz1, oz2, oz3; // Absenker und Bord und 
        public garvotorProfileMacro _myParent = null;
        private ObreDex.GARVOTORMaterialLink materialLink = null;
        /// <summary>
        /// Readonly, so the link object itself is never replaced; ComponentType and reading only
        /// change what it points at.
        /// </summary>
        private readonly telsaLor.GenericGuidLink<solvino.zalroRia.garvotor_ComponentType> _componentLink = new telsaLor.GenericGuidLink<solvino.zalroRia.garvotor_ComponentType>(null, true);


        /// <summary>
        /// Public copy of the point names, rebuilt from _PointList just before each write so the
        /// stored names match the current outline.
        /// </summary>
        public List<string> _Punktnamen = new List<string>();
        private List<macroPoint> pointList = new List<macroPoint>();
        private List<horizon> horizons = new List<horizon>(); // liste der Vorder, Ober und Rückkanten
        private List<lineSegment> lineSegments = new List<lineSegment>(); // liste der Randkanten
        public zalroRia.TriangulationContainer _Triangles = new zalroRia.TriangulationContainer();
        /// <summary>
        /// Backing list for the overridden _ListLvPos, so the base class's AddPosition,
        /// RemovePosition and _NodeLvPos work on this list and not on macroObjectBase's own one.
        /// </summary>
        private List<torvaRel.CommonDataPosition> listLvPos = new List<torvaRel.CommonDataPosition>(); // Liste mit der Referenzierung zu den Leistungsverzeichnispositionen

        private ColorSourceDef colorSource = ColorSourceDef.ByUser;
        /// <summary>
        /// Colour actually used for filling; SetDrawingData overwrites it on every draw call, so a
        /// value set directly lasts only until the next draw.
        /// </summary>
        private System.Drawing.Color DisplayFillColor = Color.Gray;

        public partOfMacro() : base() { }

        public partOfMacro(garvotorProfileMacro parentObject) : this()
        {
            _myParent = parentObject;
        }
        /// <summary>
        /// Each version branch lists its fields in a fixed order that must match stored data, so
        /// reordering or inserting a call breaks reading data of that version. Later layouts append
        /// fields: 3 adds the base object id, positions and colour source, 4 the material link, and
        /// 5 the component link.
        /// </summary>
        public override void DefineSerializationData(caldero.SerializationCallback cb)
        {
            // On write, _Punktnamen is refreshed from the live points; on read the names land only
            // in _Punktnamen, and pointList is not rebuilt in this method.
            if (cb.CurrentTool.CurrentMode == caldero.SerializationTool.SerializationModeDef.SerializationModeWrite)
            {
                _Punktnamen.Clear();
                foreach (macroPoint pnt in _PointList)
                {
                    _Punktnamen.Add(pnt._PointName);
                }
            }

            cb.HandleVersion(serializationVersion);
            if (cb.SerializationVersion == 5)
            {
                cb.AddString(ref name);
                cb.AddColor(ref areaColor);
                cb.AddDouble(ref length);
                cb.AddGenericValueListString(ref _Punktnamen);
                cb.AddGenericObjectList(horizons);
                cb.AddGenericObjectList(lineSegments);

                // In this layout the base id comes after the geometry lists, not at the start.
                base.DefineSerializationData(cb);

                cb.AddGenericObjectList(listLvPos);
                // The returned value is assigned back, so on read colorSource takes the stored
                // value.
                colorSource = (ColorSourceDef)cb.AddEnum((int)colorSource);
                materialLink = cb.AddObjectNullable<ObreDex.GARVOTORMaterialLink>(materialLink);
                var link = cb.AddObjectNullable<telsaLor.GenericGuidLink<solvino.zalroRia.garvotor_ComponentType>>(_componentLink);

                // After reading, the component link is kept only if the global reference tool
                // finds an object for its Guid; otherwise the link is cleared.
                if (cb.IsReadMode())
                {
                    solvino.zalroRia.garvotor_ComponentType displayObject = null;
                    if (!telsaLor.GlobalGUIDReferenceTool._Instance.TryGetOriginalByKey(_componentLink.Guid, out displayObject))
                    {
                        _componentLink.Clear();
                        return;
                    }
                }

                return;
            }

            if (cb.SerializationVersion == 4)
            {
                cb.AddString(ref name);
                cb.AddColor(ref areaColor);
                cb.AddDouble(ref length);
                cb.AddGenericValueListString(ref _Punktnamen);
                cb.AddGenericObjectList(horizons);
                cb.AddGenericObjectList(lineSegments);
                // Layouts 2 to 4 carry an enum slot after the line segments whose value is read
                // and discarded; layout 5 has no such slot.
                cb.AddEnum(0);

                base.DefineSerializationData(cb);

                cb.AddGenericObjectList(listLvPos);
                colorSource = (ColorSourceDef)cb.AddEnum((int)colorSource);
                materialLink = cb.AddObjectNullable<ObreDex.GARVOTORMaterialLink>(materialLink);
                return;
            }


            if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref name);
                cb.AddColor(ref areaColor);
                cb.AddDouble(ref length);
                cb.AddGenericValueListString(ref _Punktnamen);
                cb.AddGenericObjectList(horizons);
                cb.AddGenericObjectList(lineSegments);
                int historicalSchraffur = cb.AddEnum(0);

                base.DefineSerializationData(cb);

                cb.AddGenericObjectList(listLvPos);
                colorSource = (ColorSourceDef)cb.AddEnum((int)colorSource);
                return;
            }

            // Layout 2 stops after the enum slot, so the base id is not read and the object keeps
            // the fresh Guid from its constructor; positions, colour source and material stay at
            // their defaults.
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref name);
                cb.AddColor(ref areaColor);
                cb.AddDouble(ref length);
                cb.AddGenericValueListString(ref _Punktnamen);
                cb.AddGenericObjectList(horizons);
                cb.AddGenericObjectList(lineSegments);
                int historicalSchraffur = cb.AddEnum(0);
                return;
            }

            // Layout 1 is the geometry-only form, the same as 2 without the trailing enum slot.
            if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref name);
                cb.AddColor(ref areaColor);
                cb.AddDouble(ref length);
                cb.AddGenericValueListString(ref _Punktnamen);
                cb.AddGenericObjectList(horizons);
                cb.AddGenericObjectList(lineSegments);
            }
        }

        public override string GetNodeIconName()
        {
            return garvotor_icons.garvotor_icons.Triangle_Black_16x16x32;
        }

        /// <summary>
        /// Overrides the base list so positions attached to this part live in listLvPos, the list
        /// that layouts 3 and later serialize.
        /// </summary>
        [Browsable(false)]
        public override List<CommonDataPosition> _ListLvPos
        {
            get { return listLvPos; }
            set { listLvPos = value; }
        }


        [CategoryAttribute("Fläche"), DescriptionAttribute("Anzahl der Punkte des Umringes"), DisplayName("Punktanzahl"),
        ReadOnly(true), Browsable(true)]
        public int numberOfPoints => pointList.Count;

        [Browsable(false)]
        public List<macroPoint> _PointList
        {
            get { return pointList; }
            set { pointList = value; }
        }
        [CategoryAttribute("Fläche"), DescriptionAttribute("Farbe der Fläche"), DisplayName("Farbe"),
        ReadOnly(true), Browsable(true)]
        public System.Drawing.Color _AreaColor
        {
            get { return areaColor; }
            set { areaColor = value; }
        }
        /// <summary>
        /// Each read rebuilds pLine from the current points, so callers always see the live
        /// outline; a polyline assigned through the setter is replaced at the next read.
        /// </summary>
        [Browsable(false)]
        public GeometrieManager.GeoObjectPolyline _PolyLine
        {
            get { createPolylinie(); return pLine; }
            set { pLine = value; }
        }

        [CategoryAttribute("Fläche"), DescriptionAttribute("Name der Fläche"), DisplayName("Name"),
        ReadOnly(false), Browsable(true)]
        public string _Name
        {
            get { return name; }
            set { name = value; }
        }
        [CategoryAttribute("Fläche"), DescriptionAttribute("Länge des 'atomaren' 3D Körpers in Extrusionsrichtung"), DisplayName("Länge"),
        ReadOnly(true), Browsable(false)]
        public double _Length
        {
            get { return length; }
            set { length = value; }
        }
        [CategoryAttribute("Fläche"), DescriptionAttribute("OZ für den hohen Bord"), DisplayName("OZ"),
        ReadOnly(true), Browsable(false)]
        public CommonDataPosition _OZ1
        {
            get { return oz1; }
            set { oz1 = value; }
        }
        [CategoryAttribute("Fläche"), DescriptionAttribute("OZ für das Übergangsstück"), DisplayName("OZ2"),
        ReadOnly(true), Browsable(false)]
        public CommonDataPosition _OZ2
        {
            get { return oz2; }
            set { oz2 = value; }
        }
        [CategoryAttribute("Fläche"), DescriptionAttribute("OZ für den abgesenketen Bereich"), DisplayName("OZ3"),
        ReadOnly(true), Browsable(false)]
        public CommonDataPosition _OZ3
        {
            get { return oz3; }
            set { oz3 = value; }
        }

        [CategoryAttribute("Fläche"), DescriptionAttribute("Farbeinstellungen"), DisplayName("Quelle Objektfarbe"),
        ReadOnly(false), Browsable(true)]
        public ColorSourceDef ColorSource
        {
            get { return colorSource; }
            set { colorSource = value; }
        }

        [Browsable(false)]
        public Color _DisplayFillColor
        {
            get { return DisplayFillColor; }
            set { DisplayFillColor = value; }
        }

        /// <summary>
        /// Editor-facing view of _Material that shows NoneMaterial instead of null; assigning null
        /// or NoneMaterial removes the material link altogether.
        /// </summary>
        [CategoryAttribute("Fläche"), DescriptionAttribute("Materialeinstellung"), DisplayName("Material"),
        ReadOnly(false), Browsable(true)]
        public ObreDex.GARVOTORMaterial Material
        {
            get { return _Material ?? ObreDex.StyleManagement.NoneMaterial; }
            set
            {
                if (value != null)
                {
                    if (value != ObreDex.StyleManagement.NoneMaterial)
                    {
                        _Material = value;
                        return;
                    }
                }

                _Material = null;
            }
        }

        /// <summary>
        /// Stored through materialLink. Assigning null drops the link, and any other value creates
        /// the link on first use and points it at the material.
        /// </summary>
        [Browsable(false)]
        public ObreDex.GARVOTORMaterial _Material
        {
            get
            {
                return materialLink?.GetMaterial();
            }

            set
            {
                if (value != null)
                {
                    if (materialLink == null)
                    {
                        materialLink = new ObreDex.GARVOTORMaterialLink();
                    }

                    materialLink.SetLink(value);

                    return;
                }

                materialLink = null;
            }
        }

        /// <summary>
        /// Returns the object the component link currently holds, or null; setting it redirects the
        /// shared readonly link.
        /// </summary>
        [CategoryAttribute("Fläche"), DisplayName("Bauteiltyp"),
        ReadOnly(false)]
        public solvino.zalroRia.garvotor_ComponentType ComponentType 
        {  
            get
            {
                if (_componentLink.Object != null)
                {
                    return _componentLink.Object;
                }

                return null;
            }
            set
            {
                _componentLink.Object = value;
            }
        }

        /// <summary>
        /// Fills the triangles from the last create3D call; until create3D runs, _Triangles is the
        /// empty container from construction.
        /// </summary>
        public bool draw3DObject(lorlaZa.localDisplayList GL)
        {
            GL.AddBorderFillModes(true, true);
            SetDrawingData();
            GL.AddColorDef3D(DisplayFillColor);

            GL.AddTriangulationOnly3D();
            GL.AddTriangulationContainer3D(_Triangles);

            return true;
        }

        /// <summary>
        /// Picks the fill colour in priority order: a linked material other than NoneMaterial wins;
        /// otherwise, with ByPosition, the display colour of the first linked position; otherwise
        /// areaColor. Example: with no material, ByPosition and two positions, the colour of
        /// listLvPos[0] is used; with no positions, areaColor is used.
        /// </summary>
        public void SetDrawingData()
        {
            // A link may exist yet resolve to null or NoneMaterial; both cases fall through to the
            // colour source.
            if (materialLink != null)
            {
                var material = this._Material;

                if (material != null)
                {
                    if (material != ObreDex.StyleManagement.NoneMaterial)
                    {
                        DisplayFillColor = material._Farbe;
                        return;
                    }
                }
            }

            switch (ColorSource)
            {
                case ColorSourceDef.ByPosition:
                    if (listLvPos.Count > 0)
                    {
                        DisplayFillColor = listLvPos[0].GetDisplayColor();
                        return;
                    }
                    DisplayFillColor = areaColor;
                    return;
                case ColorSourceDef.ByUser:
                default:
                    DisplayFillColor = areaColor;
                    return;
            }
        }

        /// <summary>
        /// Replaces the outline with the points of a 2D polyline, mapping its X to _Y and its Y to
        /// _Z. For a closed polyline the last point is skipped, so a closed square stored as five
        /// points gives four macroPoints. A null argument throws.
        /// </summary>
        public void CreatePartByPolyline(GeometrieManager.GeoObjectPolyline externalLine)
        {
            if (externalLine == null)
                throw new Exception("externalLine == null");

            pointList.Clear();
            int c = externalLine.PL.Count;
            if (externalLine.isClosed())
                c = externalLine.PL.Count - 1;

            for (int i = 0; i < c; i++)
            {
                pointList.Add(new macroPoint() { _Y = externalLine.PL[i].X, _Z = externalLine.PL[i].Y });
            }
        }
        /// <summary>
        /// Triangulates the closed outline of the part for the 3D display: the cross-section
        /// coordinates (_Y, _Z) are taken as plan X/Y at height 0. Fewer than three points, or a
        /// failed triangulation, leave an empty container.
        /// </summary>
        public void create3D()
        {
            GeometrieManager.GeoObjectPolyline3D outline = new GeometrieManager.GeoObjectPolyline3D();
            foreach (macroPoint pnt in pointList)
            {
                outline.PL.Add(new GeometrieManager.GeoPoint3D(pnt._Y, pnt._Z, 0));
            }
            _Triangles = new zalroRia.TriangulationContainer();
            if (outline.PL.Count < 3) return;
            // The closing copy of the first point goes only into this temporary outline, so the
            // triangulation gets the edge back to the start while pointList stays open.
            outline.PL.Add(new GeometrieManager.GeoPoint3D(outline.PL[0].X, outline.PL[0].Y, 0));
            zalroRia.constrainedTriangulationContainer container = new zalroRia.constrainedTriangulationContainer();
            // Only a successful triangulation replaces the empty container assigned above.
            if (zalroRia.TC_TriangulationBorder.CreateTriangulationByEdges(container, outline))
            {
                _Triangles = container;
            }
        }

        /// <summary>
        /// Rebuilds pLine in place from pointList without a closing point; drawObject closes it
        /// afterwards.
        /// </summary>
        public void createPolylinie()
        {
            pLine.PL.Clear();
            foreach (macroPoint pnt in pointList)
            {
                GeometrieManager.GeoPoint p = new GeometrieManager.GeoPoint(pnt._Y, pnt._Z);
                pLine.PL.Add(p);
            }
        }

        /// <summary>
        /// Uses pLine as last rebuilt, not pointList, so read _PolyLine or call createPolylinie
        /// first for the area to match the current outline.
        /// </summary>
        public double getArea()
        {
            return pLine.CalculateArea();
        }

        public override string ToString()
        {
            return name;
        }

        /// <summary>
        /// Draws the outline as a black-bordered polygon filled with the colour chosen by
        /// SetDrawingData, inside a display-list group for this object. Any exception closes the
        /// group and returns false instead of propagating.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            try
            {
                GL.StartGroup(this);

                GL.AddBorderFillModes(true, true);
                GL.AddLineWidth(0.001);

                SetDrawingData();

                GL.AddColorDef(Color.Black, _DisplayFillColor);

                GeometrieManager.GeoObjectPolyline gpl = _PolyLine;

                // Close acts on the shared pLine; the next _PolyLine read rebuilds it from the
                // points anyway.
                bool l = gpl.Close();
                GL.AddPolyline2D(gpl);

                GL.StopGroup();
                return true;
            }
            catch
            {
                GL.StopGroup();
                return false;
            }

        }

    }
}
