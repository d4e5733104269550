/*
 * Models a ramp as an axis polyline, myAchse, with stations and profiles placed along it by
 * station value. It draws them as cross lines, builds myLaengsschnitt from the axis (station as X,
 * height as Y and Z), and writes heights back and forth between the two lines. Every geometric
 * query rebuilds an EQPTAxisDef from the current vertices, so edits to myAchse take effect at the
 * next call. transformAxisToLaengsschnitt must run before the myLaengsschnitt methods, and
 * prepareRegionChange must run before calcRegionHeight and interpolateRegionAxisPoints. Names of
 * stations and profiles are keys into surfacePointList, which holds the points they refer to.
 */
namespace LanbeTec
{
    using static dalnoRix.EQPAxisTool;
    using torvaRel;
    using bridaVik.DataStructures;
    using lorlaZa;
    using caldero;
    using TorlaVia;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// A drawable, serializable ramp; TorlaViaCLS._Instance supplies the active selection, default
    /// widths and height interpolation, and Fachkonzept._Instance refreshes the display and sets
    /// the active object.
    /// </summary>
    public class GARVOTOR_Ramp : garvotor_interface_drawable, SerializationInterface
    {
        /// <summary>
        /// Stored and serialized from version 2 on; no shown method reads it.
        /// </summary>
        private bool DGMforAxisHeight;
        /// <summary>
        /// Together with dgmNameForAxisHeight, identifies the horizon that
        /// _dgmSelectionBaseForAxisHeight looks up; both must match for the horizon to be found.
        /// </summary>
        private string dgmKennzifferForAxisHeight = "";
        private string dgmNameForAxisHeight = "";
        /// <summary>
        /// Kept in the order StationComparer gives whenever _StationList is read, because that
        /// getter sorts in place.
        /// </summary>
        private System.Collections.Generic.List<GARVOTOR_RampStation> stationList = new System.Collections.Generic.List<GARVOTOR_RampStation>();
        private System.Collections.Generic.List<GARVOTOR_RampProfile> profileList = new System.Collections.Generic.List<GARVOTOR_RampProfile>();
        /// <summary>
        /// The axis every station value refers to; interpolation, region edits and
        /// setAxisHeightByDGM change its vertices in place.
        /// </summary>
        private CommonDataNamedLine myAchse = new CommonDataNamedLine();
        /// <summary>
        /// Derived from myAchse by transformAxisToLaengsschnitt and not serialized, so after
        /// loading it is empty until that method runs again.
        /// </summary>
        private CommonDataNamedLine myLaengsschnitt = new CommonDataNamedLine();
        /// <summary>
        /// The four region vertices are set together by prepareRegionChange, and only when all four
        /// axis vertices could be inserted; until then they are null.
        /// </summary>
        private GARVOTOR_DeterminantVertex regionVertex1;
        private GARVOTOR_DeterminantVertex regionVertex2;
        private GARVOTOR_DeterminantVertex regionVertex3;
        private GARVOTOR_DeterminantVertex regionVertex4;
        /// <summary>
        /// All visibility flags default to true; volumesAreVisible is the only one that is not
        /// serialized.
        /// </summary>
        private bool isVisible = true;
        private bool pointsAreVisible = true;
        private bool stationsAreVisible = true;
        private bool profilesAreVisible = true;
        private bool volumesAreVisible = true;
        /// <summary>
        /// Keyed by point name; the _PointNameList of a station or profile holds these keys, and
        /// deleteStation and deleteProfile remove their entries from here.
        /// </summary>
        private System.Collections.Generic.Dictionary<string, GARVOTOR_SurfacePoint> surfacePointList = new System.Collections.Generic.Dictionary<string, GARVOTOR_SurfacePoint>();
        private System.Collections.Generic.List<GARVOTOR_SurfacePoint> realSurfacePointList = new System.Collections.Generic.List<GARVOTOR_SurfacePoint>();

        public GARVOTOR_Ramp()
        {
        }

        [Category("Grunddaten"), ReadOnly(true), Browsable(false)]
        public bool _DGMforAxisHeight
        {
            get { return this.DGMforAxisHeight; }
            set { this.DGMforAxisHeight = value; }
        }

        [Browsable(true), ReadOnly(true), Description("DGM mit den Achshöhen"), DisplayName("Achshöhe aus"), Category("Grunddaten")]
        public bridaVik.DataStructures.dgmSelectionBase _dgmSelectionBaseForAxisHeight
        {
            // Searches the horizon list each time it is read and wraps the first horizon whose
            // Kennziffer and Name both equal the stored keys; returns null when none matches, for
            // example after the horizon was renamed.
            get
            {
                foreach (dgmHorizon firstSelected in bridaVik.dgmModuleInterface._Instance.GetHorizonList())
                {
                    if (firstSelected.InternalPropertyData.Kennziffer.Equals(this.dgmKennzifferForAxisHeight) && firstSelected.InternalPropertyData.Name.Equals(this.dgmNameForAxisHeight))
                    {
                        return new bridaVik.DataStructures.dgmSelectionBase(firstSelected);
                    }
                }
                return null;
            }
            // Only the two keys are stored, not the selection object; assigning null leaves the
            // previous keys in place rather than clearing them.
            set
            {
                bridaVik.DataStructures.dgmSelectionBase base2 = value;
                if (base2 != null)
                {
                    // Assumes SelectedObject is a dgmHorizon; any other type makes this cast throw
                    // InvalidCastException.
                    dgmHorizon selectedObject = (dgmHorizon)base2.SelectedObject;
                    this.dgmKennzifferForAxisHeight = selectedObject.InternalPropertyData.Kennziffer;
                    this.dgmNameForAxisHeight = selectedObject.InternalPropertyData.Name;
                }
            }
        }

        /// <summary>
        /// Returns the live dictionary, so callers that add or remove entries change what drawMe
        /// and the delete methods see.
        /// </summary>
        [Browsable(false), ReadOnly(true), Category("Grunddaten")]
        public Dictionary<string, GARVOTOR_SurfacePoint> _SurfacePointList
        {
            get { return this.surfacePointList; }
            set { this.surfacePointList = value; }
        }

        [Browsable(false), Category("Grunddaten"), ReadOnly(true)]
        public List<GARVOTOR_SurfacePoint> _RealSurfacePointList
        {
            get { return this.realSurfacePointList; }
            set { this.realSurfacePointList = value; }
        }

        [Browsable(false), ReadOnly(true), Category("Grunddaten")]
        public CommonDataNamedLine _MyLaengsschnitt
        {
            get { return this.myLaengsschnitt; }
            set { this.myLaengsschnitt = value; }
        }

        [Browsable(false), Category("Grunddaten"), ReadOnly(true)]
        public CommonDataNamedLine _MyAchse
        {
            get { return this.myAchse; }
            set { this.myAchse = value; }
        }

        [Browsable(false), Category("Grunddaten"), ReadOnly(true)]
        public List<GARVOTOR_RampStation> _StationList
        {
            get
            {
                // Each read sorts the stored list in place and returns that same instance, so the
                // field order changes as a side effect of reading this property.
                StationComparer comparer = new StationComparer();
                this.stationList.Sort(comparer);
                return this.stationList;
            }
            set { this.stationList = value; }
        }

        [Category("Grunddaten"), Browsable(false), ReadOnly(true)]
        public List<GARVOTOR_RampProfile> _ProfileList
        {
            get
            {
                // Like _StationList, this sorts profileList in place on every read, here with
                // ProfileComparer.
                ProfileComparer comparer = new ProfileComparer();
                this.profileList.Sort(comparer);
                return this.profileList;
            }
            set { this.profileList = value; }
        }

        [Category("Grunddaten"), ReadOnly(true), Browsable(false)]
        public bool _IsVisible
        {
            get { return this.isVisible; }
            set { this.isVisible = value; }
        }

        [Browsable(false), Category("Grunddaten"), ReadOnly(true)]
        public bool _PointsAreVisible
        {
            get { return this.pointsAreVisible; }
            set { this.pointsAreVisible = value; }
        }

        [Browsable(false), Category("Grunddaten"), ReadOnly(true)]
        public bool _StationsAreVisible
        {
            get { return this.stationsAreVisible; }
            set { this.stationsAreVisible = value; }
        }

        [Browsable(false), ReadOnly(true), Category("Grunddaten")]
        public bool _ProfilesAreVisible
        {
            get { return this.profilesAreVisible; }
            set { this.profilesAreVisible = value; }
        }

        [Category("Grunddaten"), ReadOnly(true), Browsable(false)]
        public bool _VolumesAreVisible
        {
            get { return this.volumesAreVisible; }
            set { this.volumesAreVisible = value; }
        }

        /// <summary>
        /// The order of these calls defines the stream layout, so the calls in a version branch
        /// must not be reordered. Fields missing from older versions keep their current values.
        /// </summary>
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            // cb.SerializationVersion then picks the branch: version 3 has every field, version 2
            // lacks the four visibility flags, and version 1 holds only the axis and the two
            // lists.
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                // AddObjectNullable returns the resulting object, so on reading the new axis
                // replaces the field, while the two lists are handed over by reference.
                this.myAchse = cb.AddObjectNullable<CommonDataNamedLine>(this.myAchse);
                cb.AddGenericObjectList(this.stationList);
                cb.AddGenericObjectList(this.profileList);
                cb.AddBool(ref this.DGMforAxisHeight);
                cb.AddString(ref this.dgmKennzifferForAxisHeight);
                cb.AddString(ref this.dgmNameForAxisHeight);
                cb.AddBool(ref this.isVisible);
                cb.AddBool(ref this.pointsAreVisible);
                cb.AddBool(ref this.stationsAreVisible);
                cb.AddBool(ref this.profilesAreVisible);
            }
            else
            {
                // Version 2 stops after the horizon keys; the visibility flags keep their
                // defaults.
                if (cb.SerializationVersion == 2)
                {
                    this.myAchse = cb.AddObjectNullable<CommonDataNamedLine>(this.myAchse);
                    cb.AddGenericObjectList(this.stationList);
                    cb.AddGenericObjectList(this.profileList);
                    cb.AddBool(ref this.DGMforAxisHeight);
                    cb.AddString(ref this.dgmKennzifferForAxisHeight);
                    cb.AddString(ref this.dgmNameForAxisHeight);
                    return;
                }
                // Any other version number falls through every branch and leaves all fields
                // untouched.
                if (cb.SerializationVersion == 1)
                {
                    this.myAchse = cb.AddObjectNullable<CommonDataNamedLine>(this.myAchse);
                    cb.AddGenericObjectList(this.stationList);
                    cb.AddGenericObjectList(this.profileList);
                }
            }
        }

        /// <summary>
        /// Always reports success; any drawing failure inside drawMe surfaces as an exception
        /// instead.
        /// </summary>
        public bool drawObject(localDisplayList GL)
        {
            this.drawMe(GL);
            return true;
        }

        /// <summary>
        /// Draws the axis, then a cross line for each station and each profile. Each cross line is
        /// built from the axis at that item's station value, so an item whose station lies off the
        /// axis is skipped silently.
        /// </summary>
        public void drawMe(localDisplayList GL)
        {
            this.myAchse.drawObject(GL);
            // The axis definition is built once per draw and shared by both loops; profileLine and
            // startPoint are reused by ref for every item.
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            axixDef.CreateGeomByDef();
            GeometrieManager.GeoLine profileLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint startPoint = new GeometrieManager.GeoPoint();
            if (this.stationList.Count > 0 && this._StationsAreVisible)
            {
                foreach (GARVOTOR_RampStation station in this.stationList)
                {
                    // An active station highlights only itself. With no active station, every
                    // station is highlighted when this ramp is the active surface with node type
                    // Stationen.
                    bool isSelected = false;
                    if (TorlaViaCLS._Instance._ActStation != null)
                    {
                        if (station == TorlaViaCLS._Instance._ActStation)
                        {
                            isSelected = true;
                        }
                    }
                    else if ((TorlaViaCLS._Instance._ActNodetype == GARVOTOR_Surface.NodeType.Stationen) && (TorlaViaCLS._Instance._ActSurface == this))
                    {
                        isSelected = true;
                    }
                    // The default half-width on each side is half the global station width, unless
                    // the station references exactly two surface points.
                    double diameter = TorlaViaCLS._Instance._StationWidth;
                    // With two point names, the cross line spans their 2D distance, split evenly
                    // about the axis; points (0,0) and (6,8) give 10, so 5 on each side.
                    if (station._PointNameList.Count == 2)
                    {
                        GARVOTOR_SurfacePoint firstpoint = null;
                        GARVOTOR_SurfacePoint lastPoint = null;
                        foreach (string pointName in station._PointNameList)
                        {
                            if (this.surfacePointList.ContainsKey(pointName))
                            {
                                if (firstpoint == null)
                                {
                                    firstpoint = this.surfacePointList[pointName];
                                }
                                else
                                {
                                    lastPoint = this.surfacePointList[pointName];
                                }
                            }
                        }
                        diameter = GeometrieManager.GeoTool.Get().CoordDistance2D(firstpoint.X, firstpoint.Y, lastPoint.X, lastPoint.Y);
                    }
                    // CreateLineAtStation returns false when it cannot build the line, and then
                    // the station is not drawn.
                    if (axixDef.CreateLineAtStation(station._Station, diameter / 2.0, diameter / 2.0, ref profileLine, ref startPoint))
                    {
                        station.drawMe(GL, profileLine, isSelected);
                    }
                }
            }
            // Profiles always use their own _Width, halved on each side, instead of surface
            // points.
            if ((this.profileList.Count > 0) && this._ProfilesAreVisible)
            {
                foreach (GARVOTOR_RampProfile profile in this.profileList)
                {
                    // Mirrors the station highlight rule, but uses _ActProfile.
                    bool isSelected = false;
                    if (TorlaViaCLS._Instance._ActProfile != null)
                    {
                        if (profile == TorlaViaCLS._Instance._ActProfile)
                        {
                            isSelected = true;
                        }
                    }
                    else if ((TorlaViaCLS._Instance._ActNodetype == GARVOTOR_Surface.NodeType.Stationen) && (TorlaViaCLS._Instance._ActSurface == this))
                    {
                        isSelected = true;
                    }
                    if (axixDef.CreateLineAtStation(profile._Station, profile._Width / 2.0, profile._Width / 2.0, ref profileLine, ref startPoint))
                    {
                        profile.drawMe(GL, profileLine, isSelected);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds myLaengsschnitt with one vertex per axis vertex, in the same order;
        /// hasLaengsschnittChanged and saveLaengsschnittChanges rely on this index match. An empty
        /// axis leaves the previous myLaengsschnitt unchanged.
        /// </summary>
        public void transformAxisToLaengsschnitt()
        {
            if (this.myAchse.VertexList.Count > 0)
            {
                this.myLaengsschnitt = new CommonDataNamedLine();
                double actStation = 0.0;
                foreach (CommonDataLineVertex vertex in this.myAchse.VertexList)
                {
                    GeometrieManager.GeoPoint pointSomewhere = new GeometrieManager.GeoPoint(vertex.X, vertex.Y);
                    // Projects the vertex onto the axis; when the projection fails,
                    // getStationByPoint gives 0, so such a vertex lands at station 0.
                    actStation = this.getStationByPoint(pointSomewhere);
                    actStation = Math.Round(actStation, 3);
                    CommonDataLineVertex newVertex = new CommonDataLineVertex();
                    // X becomes the rounded station and Y and Z both the axis height; a vertex at
                    // station 12.3456 with Z 104.2 becomes (12.346, 104.2, 104.2).
                    newVertex.X = actStation;
                    newVertex.Y = vertex.Z;
                    newVertex.Z = vertex.Z;
                    this.myLaengsschnitt.VertexList.Add(newVertex);
                }
            }
        }

        /// <summary>
        /// Draws myLaengsschnitt in the station/height plane and marks every vertex with a
        /// temporary surface point built from that vertex's X, Y and Z.
        /// </summary>
        public void drawAufriss(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, false);
            GL.AddLineWidth(0.05);
            this.myLaengsschnitt.drawObject(GL);
            // The markers are created only to draw and are not added to surfacePointList.
            using (List<CommonDataLineVertex>.Enumerator enumerator = this.myLaengsschnitt.VertexList.GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    CommonDataLineVertex current = enumerator.Current;
                    new GARVOTOR_SurfacePoint { _PositionX = current.X, _PositionY = current.Y, _PositionZ = current.Z }.drawMe(GL, false, false, TorlaViaCLS.linePen, TorlaViaCLS.blackBrush);
                }
            }
        }

        /// <summary>
        /// Compares heights index by index and assumes myAchse has at least as many vertices as
        /// myLaengsschnitt; an empty myLaengsschnitt gives false.
        /// </summary>
        public bool hasLaengsschnittChanged()
        {
            for (int i = 0; i < this.myLaengsschnitt.VertexList.Count; i++)
            {
                if (this.myLaengsschnitt.VertexList[i].Z != this.myAchse.VertexList[i].Z)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Copies each myLaengsschnitt height back onto the axis vertex at the same index;
        /// myLaengsschnitt must have at least as many vertices as myAchse, as it does after
        /// transformAxisToLaengsschnitt.
        /// </summary>
        public void saveLaengsschnittChanges()
        {
            for (int i = 0; i < this.myAchse.VertexList.Count; i++)
            {
                this.myAchse.VertexList[i].Z = this.myLaengsschnitt.VertexList[i].Z;
            }
        }

        /// <summary>
        /// Previews stations from firstStation to lastStation at the given interval on the
        /// temporary display list. It returns new station objects without adding them to
        /// stationList. Negative stations and stations where no cross line can be built are
        /// skipped.
        /// </summary>
        public List<GARVOTOR_RampStation> drawTempStations(double firstStation, double lastStation, double intervall)
        {
            // Clearing first means each preview replaces the previous one.
            SurfaceModuleInterface._Instance.graphicConnection.TGL.Clear();
            List<GARVOTOR_RampStation> stations = new List<GARVOTOR_RampStation>();
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            axixDef.CreateGeomByDef();
            // The loop always runs at least once, so firstStation is tried even when it exceeds
            // lastStation.
            double station = firstStation;
            do
            {
                if (station >= 0.0)
                {
                    GeometrieManager.GeoLine profileLine = new GeometrieManager.GeoLine();
                    GeometrieManager.GeoPoint startPoint = new GeometrieManager.GeoPoint();
                    if (axixDef.CreateLineAtStation(station, TorlaViaCLS._Instance._StationWidth / 2.0, TorlaViaCLS._Instance._StationWidth / 2.0, ref profileLine, ref startPoint))
                    {
                        GARVOTOR_RampStation rampStation = new GARVOTOR_RampStation(station);
                        rampStation.drawMe(SurfaceModuleInterface._Instance.graphicConnection.TGL, profileLine, true);
                        stations.Add(rampStation);
                    }
                }
                // When a step overshoots lastStation, the station is pulled back to lastStation so
                // the end is always included. For 0 to 25 with interval 10, this gives 0, 10, 20
                // and 25. The next step (35) is not pulled back because the previous station
                // already equals 25, so the loop ends.
                station += intervall;
                if ((station > lastStation) && ((station - intervall) < lastStation))
                {
                    station = lastStation;
                }
                // A zero interval would never advance the station, so it jumps by the full span. 0
                // to 25 gives stations 0 and 25, then 50 ends the loop. When first and last are
                // equal, a step of 1 ends the loop after one station.
                if (intervall == 0.0)
                {
                    if (lastStation > firstStation)
                    {
                        station += lastStation - firstStation;
                    }
                    else if (firstStation > lastStation)
                    {
                        // Reversed range with zero interval: the station steps below lastStation
                        // and is then set just past firstStation, which ends the loop.
                        station -= firstStation - lastStation;
                        if (station < lastStation)
                        {
                            station = firstStation + 1.0;
                        }
                    }
                    else
                    {
                        station += 1.0;
                    }
                }
                // Reversed range with a positive interval: after firstStation, the next value
                // equals firstStation plus interval. It is replaced by lastStation, and the
                // interval becomes 0 so the branch above ends the loop. 30 to 10 with interval 10
                // therefore previews 30 and 10.
                if ((firstStation > lastStation) && (station == (firstStation + intervall)))
                {
                    station = lastStation;
                    intervall = 0.0;
                }
            }
            while (station <= lastStation);
            SurfaceModuleInterface._Instance.graphicConnection.RedrawTemp();
            return stations;
        }

        /// <summary>
        /// Previews one profile cross line. breite 0 means half the global _ProfileWidth on each
        /// side; otherwise half of breite, so 12 gives 6 each side. Returns null for a negative
        /// station or when no line could be built.
        /// </summary>
        public GARVOTOR_RampProfile drawTempProfile(double station, double breite)
        {
            GARVOTOR_RampProfile rampProfile = null;
            double profileWidth = TorlaViaCLS._Instance._ProfileWidth / 2.0;
            if (breite != 0.0)
            {
                profileWidth = breite / 2.0;
            }
            SurfaceModuleInterface._Instance.graphicConnection.TGL.Clear();
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            axixDef.CreateGeomByDef();
            // The temporary list is cleared and redrawn even when nothing is drawn, which removes
            // a previous preview.
            if (station >= 0.0)
            {
                GeometrieManager.GeoLine profileLine = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint startPoint = new GeometrieManager.GeoPoint();
                if (axixDef.CreateLineAtStation(station, profileWidth, profileWidth, ref profileLine, ref startPoint))
                {
                    rampProfile = new GARVOTOR_RampProfile(station);
                    rampProfile.drawMe(SurfaceModuleInterface._Instance.graphicConnection.TGL, profileLine, true);
                }
            }
            SurfaceModuleInterface._Instance.graphicConnection.RedrawTemp();
            return rampProfile;
        }

        /// <summary>
        /// Same preview as the overload above, but it moves the given profile instead of creating
        /// one. _Station changes only when the line is built, and the given profile is returned in
        /// every case.
        /// </summary>
        public GARVOTOR_RampProfile drawTempProfile(GARVOTOR_RampProfile profile, double station, double breite)
        {
            GARVOTOR_RampProfile rampProfile = profile;
            double profileWidth = TorlaViaCLS._Instance._ProfileWidth / 2.0;
            if (breite != 0.0)
            {
                profileWidth = breite / 2.0;
            }
            SurfaceModuleInterface._Instance.graphicConnection.TGL.Clear();
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            axixDef.CreateGeomByDef();
            if (station >= 0.0)
            {
                GeometrieManager.GeoLine profileLine = new GeometrieManager.GeoLine();
                GeometrieManager.GeoPoint startPoint = new GeometrieManager.GeoPoint();
                if (axixDef.CreateLineAtStation(station, profileWidth, profileWidth, ref profileLine, ref startPoint))
                {
                    rampProfile._Station = station;
                    rampProfile.drawMe(SurfaceModuleInterface._Instance.graphicConnection.TGL, profileLine, true);
                }
            }
            SurfaceModuleInterface._Instance.graphicConnection.RedrawTemp();
            return rampProfile;
        }

        /// <summary>
        /// Sets every inner axis vertex height from the first and last vertex heights; the two end
        /// vertices keep their Z. Requires at least one vertex, because index 0 is read
        /// unconditionally.
        /// </summary>
        public void interpolateAxisPointsElevation()
        {
            CommonDataLineVertex firstVertex = this.myAchse.VertexList[0];
            CommonDataLineVertex lastVertex = this.myAchse.VertexList[this.myAchse.VertexList.Count - 1];
            double actStation = 0.0;
            // The end vertex's station serves as the whole span, and each inner vertex's own
            // station as its offset along it.
            GeometrieManager.GeoPoint pointSomewhere = new GeometrieManager.GeoPoint(this.myAchse.VertexList[this.myAchse.VertexList.Count - 1].X, this.myAchse.VertexList[this.myAchse.VertexList.Count - 1].Y);
            actStation = this.getStationByPoint(pointSomewhere);
            actStation = Math.Round(actStation, 3);
            double thisStation = 0.0;
            foreach (CommonDataLineVertex thisVertex in this.myAchse.VertexList)
            {
                // Vertices are compared with != against the two end vertex objects.
                if ((thisVertex != firstVertex) && (thisVertex != lastVertex))
                {
                    GeometrieManager.GeoPoint thisPointSomewhere = new GeometrieManager.GeoPoint(thisVertex.X, thisVertex.Y);
                    thisStation = this.getStationByPoint(thisPointSomewhere);
                    thisStation = Math.Round(thisStation, 3);
                    GeometrieManager.GeoPoint3D actPoint = new GeometrieManager.GeoPoint3D(firstVertex.X, firstVertex.Y, firstVertex.Z);
                    GeometrieManager.GeoPoint3D endPoint = new GeometrieManager.GeoPoint3D(lastVertex.X, lastVertex.Y, lastVertex.Z);
                    thisVertex.Z = TorlaViaCLS._Instance.getInterpolatedHeight(actPoint, endPoint, actStation, thisStation);
                }
            }
        }

        /// <summary>
        /// Re-heights axis vertices that lie strictly between region vertices 1 and 4, choosing the
        /// segment by station. Vertices outside that range and the four region vertices keep their
        /// Z. Requires prepareRegionChange to have set all four.
        /// </summary>
        public void interpolateRegionAxisPoints()
        {
            GeometrieManager.GeoPoint pointSomewhere = new GeometrieManager.GeoPoint(this.regionVertex1._InternalVertex.X, this.regionVertex1._InternalVertex.Y);
            double actStation = this.getStationByPoint(pointSomewhere);
            pointSomewhere = new GeometrieManager.GeoPoint(this.regionVertex2._InternalVertex.X, this.regionVertex2._InternalVertex.Y);
            double ersterBreakStation = this.getStationByPoint(pointSomewhere);
            pointSomewhere = new GeometrieManager.GeoPoint(this.regionVertex3._InternalVertex.X, this.regionVertex3._InternalVertex.Y);
            double zweiterBreakStation = this.getStationByPoint(pointSomewhere);
            pointSomewhere = new GeometrieManager.GeoPoint(this.regionVertex4._InternalVertex.X, this.regionVertex4._InternalVertex.Y);
            double endStation = this.getStationByPoint(pointSomewhere);
            // The axis may run either way relative to the region, so both the ascending and the
            // descending case are handled.
            foreach (CommonDataLineVertex thisVertex in this.myAchse.VertexList)
            {
                if ((((thisVertex != this.regionVertex1._InternalVertex) && (thisVertex != this.regionVertex2._InternalVertex)) && (thisVertex != this.regionVertex3._InternalVertex)) && (thisVertex != this.regionVertex4._InternalVertex))
                {
                    pointSomewhere = new GeometrieManager.GeoPoint(thisVertex.X, thisVertex.Y);
                    double thisStation = this.getStationByPoint(pointSomewhere);
                    // Ascending case with stations 0, 10, 20, 30: a vertex at 5 uses vertices 1–2,
                    // 15 uses 2–3, 25 uses 3–4, and 40 is left alone. A vertex exactly at a break
                    // station falls through to the last segment.
                    if ((thisStation > actStation) && (thisStation < endStation))
                    {
                        if (thisStation < ersterBreakStation)
                        {
                            this.interpolateAxisPointHeight(thisVertex, this.regionVertex1._InternalVertex, this.regionVertex2._InternalVertex);
                            continue;
                        }
                        if ((thisStation > ersterBreakStation) && (thisStation < zweiterBreakStation))
                        {
                            this.interpolateAxisPointHeight(thisVertex, this.regionVertex2._InternalVertex, this.regionVertex3._InternalVertex);
                            continue;
                        }
                        this.interpolateAxisPointHeight(thisVertex, this.regionVertex3._InternalVertex, this.regionVertex4._InternalVertex);
                        continue;
                    }
                    // Descending case, where vertex 1 has the higher station: segments are taken
                    // from the vertex-4 end, with each pair passed high station first.
                    if ((thisStation < actStation) && (thisStation > endStation))
                    {
                        if (thisStation < zweiterBreakStation)
                        {
                            this.interpolateAxisPointHeight(thisVertex, this.regionVertex4._InternalVertex, this.regionVertex3._InternalVertex);
                        }
                        else if ((thisStation > zweiterBreakStation) && (thisStation < ersterBreakStation))
                        {
                            this.interpolateAxisPointHeight(thisVertex, this.regionVertex3._InternalVertex, this.regionVertex2._InternalVertex);
                        }
                        else
                        {
                            this.interpolateAxisPointHeight(thisVertex, this.regionVertex2._InternalVertex, this.regionVertex1._InternalVertex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sets thisVertex.Z from the two given vertices, with stations measured relative to
        /// firstVertex and rounded to 3 decimals. First at 10, last at 30 and this at 18 give span
        /// 20 and offset 8. Reversed, first at 30 and last at 10 give span −20 and offset −12.
        /// </summary>
        public void interpolateAxisPointHeight(CommonDataLineVertex thisVertex, CommonDataLineVertex firstVertex, CommonDataLineVertex lastVertex)
        {
            GeometrieManager.GeoPoint pointSomewhere = new GeometrieManager.GeoPoint(thisVertex.X, thisVertex.Y);
            double thisStation = Math.Round(this.getStationByPoint(pointSomewhere), 3);
            double actStation = 0.0;
            pointSomewhere = new GeometrieManager.GeoPoint(firstVertex.X, firstVertex.Y);
            actStation = this.getStationByPoint(pointSomewhere);
            actStation = Math.Round(actStation, 3);
            pointSomewhere = new GeometrieManager.GeoPoint(lastVertex.X, lastVertex.Y);
            double endStation = Math.Round(this.getStationByPoint(pointSomewhere), 3) - actStation;
            double thisRelativeStation = thisStation - actStation;
            GeometrieManager.GeoPoint3D actPoint = new GeometrieManager.GeoPoint3D(firstVertex.X, firstVertex.Y, firstVertex.Z);
            GeometrieManager.GeoPoint3D endPoint = new GeometrieManager.GeoPoint3D(lastVertex.X, lastVertex.Y, lastVertex.Z);
            thisVertex.Z = TorlaViaCLS._Instance.getInterpolatedHeight(actPoint, endPoint, endStation, thisRelativeStation);
        }

        /// <summary>
        /// Projects a point onto the current axis and returns its station. Any failure returns 0,
        /// which cannot be told apart from the axis start. The side of the axis is discarded.
        /// </summary>
        public double getStationByPoint(GeometrieManager.GeoPoint pointSomewhere)
        {
            double returnValue = 0.0;
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            double actStation = 0.0;
            GeometrieManager.GeoTool.SideDef side = default(GeometrieManager.GeoTool.SideDef);
            if (axixDef.GetStationByPoint(pointSomewhere, out actStation, out side))
            {
                returnValue = actStation;
            }
            return returnValue;
        }

        /// <summary>
        /// Same projection as getStationByPoint, but on myLaengsschnitt, whose X is station and Y
        /// height, so the result is a distance along that polyline in the station/height plane.
        /// </summary>
        public double getLaengsschnittStationByPoint(GeometrieManager.GeoPoint pointSomewhere)
        {
            double returnValue = 0.0;
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myLaengsschnitt.AddLineDataToAxis(axixDef);
            double actStation = 0.0;
            GeometrieManager.GeoTool.SideDef side = default(GeometrieManager.GeoTool.SideDef);
            if (axixDef.GetStationByPoint(pointSomewhere, out actStation, out side))
            {
                returnValue = actStation;
            }
            return returnValue;
        }

        /// <summary>
        /// Re-heights the inner vertices of myLaengsschnitt from its two ends, using the X
        /// difference as distance. First at X 0 and last at X 50 give a vertex at X 20 span 50 and
        /// offset 20. Needs at least one vertex.
        /// </summary>
        public void interpolateLaengsschnittPointsElevation()
        {
            CommonDataLineVertex firstVertex = this.myLaengsschnitt.VertexList[0];
            // The last vertex is taken at the axis vertex count minus one, so the two lists must
            // be the same length, as transformAxisToLaengsschnitt makes them.
            CommonDataLineVertex lastVertex = this.myLaengsschnitt.VertexList[this.myAchse.VertexList.Count - 1];
            double wholesectionLength = lastVertex.X - firstVertex.X;
            double thisLength = 0.0;
            foreach (CommonDataLineVertex thisVertex in this.myLaengsschnitt.VertexList)
            {
                if ((thisVertex != firstVertex) && (thisVertex != lastVertex))
                {
                    thisLength = thisVertex.X - firstVertex.X;
                    GeometrieManager.GeoPoint3D actPoint = new GeometrieManager.GeoPoint3D(firstVertex.X, firstVertex.Y, firstVertex.Z);
                    GeometrieManager.GeoPoint3D endPoint = new GeometrieManager.GeoPoint3D(lastVertex.X, lastVertex.Y, lastVertex.Z);
                    thisVertex.Z = TorlaViaCLS._Instance.getInterpolatedHeight(actPoint, endPoint, wholesectionLength, thisLength);
                    // Y holds the height that drawAufriss plots, so it is kept equal to Z.
                    thisVertex.Y = thisVertex.Z;
                }
            }
        }

        /// <summary>
        /// Re-heights a selected run of myLaengsschnitt vertices between the neighbours just
        /// outside the run. Selected vertices must belong to myLaengsschnitt, in ascending order.
        /// An empty selection does nothing.
        /// </summary>
        public void interpolateLaengsschnittPointsElevation(List<CommonDataLineVertex> LaengsschnittVertexList)
        {
            if (LaengsschnittVertexList.Count != 0)
            {
                // Widens the range by one vertex on each side where possible. A run at indices 3
                // to 5 of 10 uses anchors 2 and 6. A run starting at index 0 uses itself as
                // anchor, so that vertex keeps its height.
                int firstIndex = this.myLaengsschnitt.VertexList.IndexOf(LaengsschnittVertexList[0]);
                if ((firstIndex - 1) >= 0)
                {
                    firstIndex--;
                }
                CommonDataLineVertex firstVertex = this.myLaengsschnitt.VertexList[firstIndex];
                int lastIndex = this.myLaengsschnitt.VertexList.IndexOf(LaengsschnittVertexList[LaengsschnittVertexList.Count - 1]);
                if ((lastIndex + 1) < this.myLaengsschnitt.VertexList.Count)
                {
                    lastIndex++;
                }
                CommonDataLineVertex lastVertex = this.myLaengsschnitt.VertexList[lastIndex];
                double wholesectionLength = lastVertex.X - firstVertex.X;
                double thisLength = 0.0;
                foreach (CommonDataLineVertex thisVertex in LaengsschnittVertexList)
                {
                    // Only vertices in the selection are changed; the anchors are skipped by
                    // comparison.
                    if ((thisVertex != firstVertex) && (thisVertex != lastVertex))
                    {
                        thisLength = thisVertex.X - firstVertex.X;
                        GeometrieManager.GeoPoint3D actPoint = new GeometrieManager.GeoPoint3D(firstVertex.X, firstVertex.Y, firstVertex.Z);
                        GeometrieManager.GeoPoint3D endPoint = new GeometrieManager.GeoPoint3D(lastVertex.X, lastVertex.Y, lastVertex.Z);
                        thisVertex.Z = TorlaViaCLS._Instance.getInterpolatedHeight(actPoint, endPoint, wholesectionLength, thisLength);
                        thisVertex.Y = thisVertex.Z;
                    }
                }
            }
        }

        /// <summary>
        /// Applies a new offset and calculation mode to the two inner region vertices, lets each
        /// recompute its own height, then re-heights the axis vertices between them and refreshes
        /// the surface. Requires prepareRegionChange first, or the region vertices are null.
        /// </summary>
        public void calcRegionHeight(double val, bool slopeMode)
        {
            this.regionVertex2._SlopeCalc = slopeMode;
            this.regionVertex3._SlopeCalc = slopeMode;
            this.regionVertex2._OffsetHeight = val;
            this.regionVertex3._OffsetHeight = val;
            this.regionVertex2.calcCurrentVertexHeight();
            this.regionVertex3.calcCurrentVertexHeight();
            // Runs after both inner vertices have their new heights, because interpolation reads
            // their Z.
            this.interpolateRegionAxisPoints();
            Fachkonzept._Instance.refreshSurface();
        }

        /// <summary>
        /// Inserts an axis vertex at each of the first four stations and makes them the four region
        /// vertices. Only when all four insertions succeed are the region vertices replaced;
        /// otherwise the old ones stay. Stations after the fourth are projected but ignored.
        /// </summary>
        public void prepareRegionChange(List<double> stationList)
        {
            CommonDataLineVertex firstVertex = null;
            CommonDataLineVertex secondVertex = null;
            CommonDataLineVertex thirdVertex = null;
            CommonDataLineVertex fourthVertex = null;
            for (int i = 0; i < stationList.Count; i++)
            {
                GeometrieManager.GeoPoint startPoint = new GeometrieManager.GeoPoint();
                // Only the point where the cross line meets the axis is used; the line itself is
                // discarded.
                this.getLineAtStation(stationList[i], out startPoint);
                switch (i)
                {
                    case 0:
                        this.addPointToLine(ref this.myAchse, startPoint, out firstVertex);
                        break;

                    case 1:
                        this.addPointToLine(ref this.myAchse, startPoint, out secondVertex);
                        break;

                    case 2:
                        this.addPointToLine(ref this.myAchse, startPoint, out thirdVertex);
                        break;

                    case 3:
                        this.addPointToLine(ref this.myAchse, startPoint, out fourthVertex);
                        break;
                }
            }
            if (firstVertex != null)
            {
                if (secondVertex != null)
                {
                    if (thirdVertex != null)
                    {
                        if (fourthVertex != null)
                        {
                            this.regionVertex1 = new GARVOTOR_DeterminantVertex(firstVertex);
                            double stat1 = 0.0;
                            GeometrieManager.GeoPoint pointSomewhere = new GeometrieManager.GeoPoint(firstVertex.X, firstVertex.Y);
                            stat1 = this.getStationByPoint(pointSomewhere);
                            stat1 = Math.Round(stat1, 3);
                            double stat2 = 0.0;
                            pointSomewhere = new GeometrieManager.GeoPoint(secondVertex.X, secondVertex.Y);
                            stat2 = this.getStationByPoint(pointSomewhere);
                            stat2 = Math.Round(stat2, 3);
                            // The absolute station gap between vertices 1 and 2, rounded. Stations
                            // 0, 5, 25 and 30 give 5 for vertex 2 paired with vertex 1, and 5 for
                            // vertex 3 paired with vertex 4.
                            double distance = stat2 - stat1;
                            if (stat2 < stat1)
                            {
                                distance = stat1 - stat2;
                            }
                            // Each inner region vertex is paired with its outer neighbour and
                            // their gap, which calcCurrentVertexHeight in
                            // GARVOTOR_DeterminantVertex uses.
                            this.regionVertex2 = new GARVOTOR_DeterminantVertex(secondVertex, firstVertex, distance);
                            pointSomewhere = new GeometrieManager.GeoPoint(thirdVertex.X, thirdVertex.Y);
                            stat1 = this.getStationByPoint(pointSomewhere);
                            stat1 = Math.Round(stat1, 3);
                            pointSomewhere = new GeometrieManager.GeoPoint(fourthVertex.X, fourthVertex.Y);
                            stat2 = this.getStationByPoint(pointSomewhere);
                            stat2 = Math.Round(stat2, 3);
                            distance = stat2 - stat1;
                            if (stat2 < stat1)
                            {
                                distance = stat1 - stat2;
                            }
                            this.regionVertex3 = new GARVOTOR_DeterminantVertex(thirdVertex, fourthVertex, distance);
                            this.regionVertex4 = new GARVOTOR_DeterminantVertex(fourthVertex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Inserts a vertex on the segment closest to cutPoint, with a height interpolated between
        /// that segment's end vertices by station. Returns null when no segment is found.
        /// </summary>
        private void addPointToLine(ref CommonDataNamedLine line, GeometrieManager.GeoPoint cutPoint, out CommonDataLineVertex newVertex)
        {
            GeometrieManager.GeoPoint closestPoint = new GeometrieManager.GeoPoint();
            double closestDistanceSquare = 0.0;
            double distanceSquare = 0.0;
            GeometrieManager.GeoTool.SideDef side = default(GeometrieManager.GeoTool.SideDef);
            int firstIndex = 0;
            int secondIndex = 0;
            if (line.CreatePolyline2D().GetClosestSegment(cutPoint, ref closestPoint, out closestDistanceSquare, out distanceSquare, out side, out firstIndex, out secondIndex, false))
            {
                double firstStation = 0.0;
                // Every caller passes myAchse as line, so these reads from myAchse address the
                // same vertices as line.
                GeometrieManager.GeoPoint pointSomewhere = new GeometrieManager.GeoPoint(this.myAchse.VertexList[firstIndex].X, this.myAchse.VertexList[firstIndex].Y);
                firstStation = this.getStationByPoint(pointSomewhere);
                firstStation = Math.Round(firstStation, 3);
                pointSomewhere = new GeometrieManager.GeoPoint(this.myAchse.VertexList[secondIndex].X, this.myAchse.VertexList[secondIndex].Y);
                double totalLength = Math.Round(this.getStationByPoint(pointSomewhere), 3) - firstStation;
                GeometrieManager.GeoPoint point = new GeometrieManager.GeoPoint(cutPoint.X, cutPoint.Y);
                // The cut point's station minus the first end's station is its offset along the
                // segment; the segment's span comes from the same rounded stations.
                double relativeLength = Math.Round(this.getStationByPoint(point), 3) - firstStation;
                GeometrieManager.GeoPoint3D firstPoint = new GeometrieManager.GeoPoint3D(this.myAchse.VertexList[firstIndex].X, this.myAchse.VertexList[firstIndex].Y, this.myAchse.VertexList[firstIndex].Z);
                GeometrieManager.GeoPoint3D secondPoint = new GeometrieManager.GeoPoint3D(this.myAchse.VertexList[secondIndex].X, this.myAchse.VertexList[secondIndex].Y, this.myAchse.VertexList[secondIndex].Z);
                double newHigh = TorlaViaCLS._Instance.getInterpolatedHeight(firstPoint, secondPoint, totalLength, relativeLength);
                // After insertion, the vertex at secondIndex is taken as the new one; it receives
                // the Radius of the vertex before it.
                line.InsertVertex(line.VertexList[firstIndex], cutPoint.X, cutPoint.Y, newHigh);
                line.VertexList[secondIndex].Radius = line.VertexList[firstIndex].Radius;
                newVertex = line.VertexList[secondIndex];
            }
            else
            {
                newVertex = null;
            }
        }

        /// <summary>
        /// Copies X, Y and Z of every polyline point into new vertices; returns null for a null
        /// curve and uses no instance state.
        /// </summary>
        public CommonDataNamedLine PolylineToCommonDataNamedLine(GeometrieManager.GeoObjectPolyline curve)
        {
            CommonDataNamedLine cn = null;
            if (curve != null)
            {
                cn = new CommonDataNamedLine();
                for (int i = 0; i < curve.PL.Count; i++)
                {
                    CommonDataLineVertex vertex = new CommonDataLineVertex();
                    vertex.X = curve.PL[i].X;
                    vertex.Y = curve.PL[i].Y;
                    vertex.Z = curve.PL[i].Z;
                    cn.VertexList.Add(vertex);
                }
            }
            return cn;
        }

        /// <summary>
        /// The station of the last axis vertex, or 0 when projection fails. Requires at least one
        /// vertex.
        /// </summary>
        public double getEndStation()
        {
            double returnValue = 0.0;
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            axixDef.CreateGeomByDef();
            GeometrieManager.GeoPoint pointSomewhere = new GeometrieManager.GeoPoint(this.myAchse.VertexList[this.myAchse.VertexList.Count - 1].X, this.myAchse.VertexList[this.myAchse.VertexList.Count - 1].Y);
            double actStation = 0.0;
            GeometrieManager.GeoTool.SideDef side = default(GeometrieManager.GeoTool.SideDef);
            if (axixDef.GetStationByPoint(pointSomewhere, out actStation, out side))
            {
                returnValue = actStation;
            }
            return returnValue;
        }

        /// <summary>
        /// A cross line at the station spanning half of Fachkonzept's actPickProfileWidth on each
        /// side, or an empty GeoLine when it cannot be built.
        /// </summary>
        public GeometrieManager.GeoLine getLineAtStation(double station)
        {
            GeometrieManager.GeoLine returnLine = new GeometrieManager.GeoLine();
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            GeometrieManager.GeoLine profileLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint startPoint = new GeometrieManager.GeoPoint();
            if (axixDef.CreateLineAtStation(station, Fachkonzept._Instance.actPickProfileWidth / 2.0, Fachkonzept._Instance.actPickProfileWidth / 2.0, ref profileLine, ref startPoint))
            {
                returnLine = profileLine;
            }
            return returnLine;
        }

        /// <summary>
        /// Same as the overload above, but also returns the point where the cross line meets the
        /// axis. prepareRegionChange uses that point to insert region vertices.
        /// </summary>
        public GeometrieManager.GeoLine getLineAtStation(double station, out GeometrieManager.GeoPoint cutPointOnAxis)
        {
            GeometrieManager.GeoLine returnLine = new GeometrieManager.GeoLine();
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myAchse.AddLineDataToAxis(axixDef);
            GeometrieManager.GeoLine profileLine = new GeometrieManager.GeoLine();
            cutPointOnAxis = new GeometrieManager.GeoPoint();
            if (axixDef.CreateLineAtStation(station, Fachkonzept._Instance.actPickProfileWidth / 2.0, Fachkonzept._Instance.actPickProfileWidth / 2.0, ref profileLine, ref cutPointOnAxis))
            {
                returnLine = profileLine;
            }
            return returnLine;
        }

        /// <summary>
        /// Uses the cross line's start point on myLaengsschnitt, which lies in the station/height
        /// plane. Returns null when no line can be built.
        /// </summary>
        public GeometrieManager.GeoPoint getPointOnLaengsschnitt(double station)
        {
            EQPTAxisDef axixDef = new EQPTAxisDef();
            this.myLaengsschnitt.AddLineDataToAxis(axixDef);
            GeometrieManager.GeoLine profileLine = new GeometrieManager.GeoLine();
            GeometrieManager.GeoPoint startPoint = new GeometrieManager.GeoPoint();
            if (axixDef.CreateLineAtStation(station, Fachkonzept._Instance.actPickProfileWidth / 2.0, Fachkonzept._Instance.actPickProfileWidth / 2.0, ref profileLine, ref startPoint))
            {
                return startPoint;
            }
            return null;
        }

        /// <summary>
        /// Finds the highest number among existing station names by joining all digits of each
        /// name, then returns "Station" with that number plus one. "Station12" gives 12 and "St3a4"
        /// gives 34. An empty list returns "Station" with no number. Names without digits are
        /// ignored, so such a list gives "Station1".
        /// </summary>
        public string getNextStationName()
        {
            int tmpInt = 0;
            if (this.stationList.Count == 0)
            {
                return "Station";
            }
            foreach (GARVOTOR_RampStation Station in this.stationList)
            {
                List<int> numberList = new List<int>();
                string number = "";
                foreach (char c in Station._Name)
                {
                    int value = 0;
                    if (int.TryParse(c.ToString(), out value))
                    {
                        numberList.Add(value);
                    }
                }
                foreach (int insert in numberList)
                {
                    number = number + insert.ToString();
                }
                // A digit string too long for int makes Convert.ToInt32 throw OverflowException.
                if ((number.Length > 0) && (Convert.ToInt32(number) > tmpInt))
                {
                    tmpInt = Convert.ToInt32(number);
                }
            }
            tmpInt++;
            return ("Station" + tmpInt.ToString());
        }

        /// <summary>
        /// Same numbering as getNextStationName, with the prefix "Profil".
        /// </summary>
        public string getNextProfileName()
        {
            int tmpInt = 0;
            if (this.profileList.Count == 0)
            {
                return "Profil";
            }
            foreach (GARVOTOR_RampProfile Profile in this.profileList)
            {
                List<int> numberList = new List<int>();
                string number = "";
                foreach (char c in Profile._Name)
                {
                    int value = 0;
                    if (int.TryParse(c.ToString(), out value))
                    {
                        numberList.Add(value);
                    }
                }
                foreach (int insert in numberList)
                {
                    number = number + insert.ToString();
                }
                if ((number.Length > 0) && (Convert.ToInt32(number) > tmpInt))
                {
                    tmpInt = Convert.ToInt32(number);
                }
            }
            tmpInt++;
            return ("Profil" + tmpInt.ToString());
        }

        /// <summary>
        /// Removes the station's surface points, records it for undo, removes it and makes its
        /// neighbour the active object.
        /// </summary>
        public void deleteStation(GARVOTOR_RampStation station)
        {
            foreach (string pointName in station._PointNameList)
            {
                if (this.surfacePointList.ContainsKey(pointName))
                {
                    this.surfacePointList.Remove(pointName);
                }
            }
            station._PointNameList.Clear();
            TorlaViaCLS._Instance.addStationToUndoList(station, "Löschen");
            // The neighbour must be found before removal, because getNextStation locates the
            // station by its index in the list.
            GARVOTOR_RampStation nextStation = this.getNextStation(station);
            this.stationList.Remove(station);
            Fachkonzept._Instance.setActObject(TorlaViaCLS._Instance._ActSurface, GARVOTOR_Surface.NodeType.Stationen, nextStation, null, null, null);
        }

        /// <summary>
        /// Returns the station after currentStation in the list's current order, else the one
        /// before it, else null. Null also covers a station that is not in the list.
        /// </summary>
        public GARVOTOR_RampStation getNextStation(GARVOTOR_RampStation currentStation)
        {
            for (int i = 0; i < this.stationList.Count; i++)
            {
                if (this.stationList[i] == currentStation)
                {
                    if ((i + 1) < this.stationList.Count)
                    {
                        return this.stationList[i + 1];
                    }
                    if ((i - 1) >= 0)
                    {
                        return this.stationList[i - 1];
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Same steps as deleteStation, for profiles under node type Querschnitte.
        /// </summary>
        public void deleteProfile(GARVOTOR_RampProfile profile)
        {
            foreach (string pointName in profile._PointNameList)
            {
                if (this.surfacePointList.ContainsKey(pointName))
                {
                    this.surfacePointList.Remove(pointName);
                }
            }
            profile._PointNameList.Clear();
            TorlaViaCLS._Instance.addProfileToUndoList(profile, "Löschen");
            GARVOTOR_RampProfile nextProfile = this.getNextProfile(profile);
            this.profileList.Remove(profile);
            Fachkonzept._Instance.setActObject(TorlaViaCLS._Instance._ActSurface, GARVOTOR_Surface.NodeType.Querschnitte, null, nextProfile, null, null);
        }

        public GARVOTOR_RampProfile getNextProfile(GARVOTOR_RampProfile currentProfile)
        {
            for (int i = 0; i < this.profileList.Count; i++)
            {
                if (this.profileList[i] == currentProfile)
                {
                    if ((i + 1) < this.profileList.Count)
                    {
                        return this.profileList[i + 1];
                    }
                    if ((i - 1) >= 0)
                    {
                        return this.profileList[i - 1];
                    }
                    return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first profile whose name equals name exactly, case-sensitive, or null.
        /// </summary>
        public GARVOTOR_RampProfile getProfileByName(string name)
        {
            foreach (GARVOTOR_RampProfile profile in this.profileList)
            {
                if (profile._Name.Equals(name))
                {
                    return profile;
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the heights of only the first and last axis vertices from the selected horizon's
        /// triangulation; inner vertices are untouched and interpolateAxisPointsElevation can
        /// derive them. Needs at least two vertices and a horizon matching the stored keys.
        /// </summary>
        public void setAxisHeightByDGM()
        {
            if (this.myAchse.VertexList.Count >= 2)
            {
                if (this._dgmSelectionBaseForAxisHeight != null)
                {
                    double height;
                    GeometrieManager.GeoPoint refPoint = new GeometrieManager.GeoPoint(this.myAchse.VertexList[0].X, this.myAchse.VertexList[0].Y);
                    dgmHorizon horizon = (dgmHorizon)this._dgmSelectionBaseForAxisHeight.SelectedObject;
                    // When the point lies outside the triangulation, GetZCoordOnPoint returns
                    // false and the vertex keeps its Z.
                    if (horizon.InternalTriangulation.GetZCoordOnPoint(refPoint, out height, out height))
                    {
                        this.myAchse.VertexList[0].Z = height;
                    }
                    refPoint = new GeometrieManager.GeoPoint(this.myAchse.VertexList[this.myAchse.VertexList.Count - 1].X, this.myAchse.VertexList[this.myAchse.VertexList.Count - 1].Y);
                    if (horizon.InternalTriangulation.GetZCoordOnPoint(refPoint, out height, out height))
                    {
                        this.myAchse.VertexList[this.myAchse.VertexList.Count - 1].Z = height;
                    }
                }
            }
        }
    }
}
