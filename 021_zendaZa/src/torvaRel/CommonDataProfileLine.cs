/*
 * Holds a profile of a named line as a list of stations, each with a station value, height,
 * radius, segment type and description. Stations are built from the line's vertices, and each
 * station value is the summed curve length up to that vertex. Drawing, highlighting and coordinate
 * lookups go through an axis gradient built from the stations, with the scale factor and offset
 * applied. The gradient is cached in currentGradient; drawObject rebuilds it on every call, and
 * the other methods create it only when none exists. Station edits can be compared with the
 * original line and written back to it. Stations without a vertex link become new vertices placed
 * on the line's axis. The virtual factories let subclasses supply their own line and station
 * types. CommonDataBaseStation is the base station type: it holds a serialized station value and a
 * display offset.
 */
using dalnoRix;
using ixderen.LineDataFunctions;
using talneRa;
using solsaBex;
using lorlaZa;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;

namespace torvaRel
{
    /// <summary>
    /// This class is to be used as a general class for displaying a line over stations,
    /// either the station data comes from an original line providing the station data by itselfe
    /// or just from a simple station list.
    /// However, display uses the gradient display there
    /// </summary>
    public class CommonDataProfileLine : lorlaZa.garvotor_interface_drawable, solsaBex.garvotor_interface_CommonDataProfileLine
    {
        /// <summary>
        /// The original line is reached through this link and resolved with GetOriginal on each
        /// use; IsClosed, HasChanged and ApplyChangesToOriginalLine dereference the result
        /// directly.
        /// </summary>
        protected CommonDataLineLinkGUID originalLink = null;
        protected List<CommonDataProfileLineStation> stationList = new List<CommonDataProfileLineStation>();
        /// <summary>
        /// Passed to every gradient built by the instance CreateGradient, together with offsetY.
        /// </summary>
        protected double verticalScaleFactor = 10.0;
        /// <summary>
        /// Also shifts the gray closing line drawn for closed lines.
        /// </summary>
        protected double offsetY = 20.0;
        /// <summary>
        /// Cached gradient whose point indexes match stationList positions. Outside drawObject it
        /// is only created when null, so after station edits lookups can use an older gradient
        /// until the next draw.
        /// </summary>
        protected garvotor_interface_AxisGradient currentGradient = null;
        /// <summary>
        /// Only suppresses the closing lines in drawObject; IsClosed and the wrap-around in the
        /// neighbor index methods still follow the original line.
        /// </summary>
        protected bool ignoreClosedState = false;

        /// <summary>
        /// Adds a station at the start of each curve and one more after the last curve, using the
        /// running length as the station value. Example: curves of length 10 and 5 give stations 0,
        /// 10 and 15 for vertices 0, 1 and 2. If the link does not resolve, the list stays empty.
        /// </summary>
        public CommonDataProfileLine(CommonDataNamedLine originalLine)
        {
            originalLink = new CommonDataLineLinkGUID(originalLine);
            if (originalLink.GetOriginal() != null)
            {
                int i = 0;
                double currentStation = 0.0;
                GeometrieManager.GeoConnectedCurve curve = originalLine.CreateGeoConnectedCurve();
                foreach (GeometrieManager.GeoCurve subcurve in curve.CurveList)
                {
                    AddStationFromOriginalLine(originalLine, i, currentStation);
                    currentStation += subcurve.GetLength();
                    i++;
                    // After the last curve, i equals the curve count, and the end station is taken
                    // from the vertex at that index.
                    if (i == curve.CurveList.Count)
                    {
                        AddStationFromOriginalLine(originalLine, i, currentStation);
                    }
                }
            }
        }

        public CommonDataLineLinkGUID OriginalLink
        {
            get { return originalLink; }
            set { originalLink = value; }
        }
        public List<CommonDataProfileLineStation> StationList
        {
            get { return stationList; }
            set { stationList = value; }
        }
        public double VerticalScaleFactor
        {
            get { return verticalScaleFactor; }
            set { verticalScaleFactor = value; }
        }
        public double OffsetY
        {
            get { return offsetY; }
            set { offsetY = value; }
        }
        public bool IgnoreClosedState
        {
            get { return ignoreClosedState; }
            set { ignoreClosedState = value; }
        }


        /// <summary>
        /// Copies height, radius, segment type and description from the vertex and links the
        /// station back to it, so HasChanged and ApplyChangesToOriginalLine can find the vertex
        /// later.
        /// </summary>
        protected virtual void AddStationFromOriginalLine(CommonDataNamedLine originalLine, int vertexIndex, double currentStation)
        {
            CommonDataProfileLineStation stationGrid = CallCreateStation();
            stationGrid.OriginalLink = new CommonDataLineVertexLinkGUID(originalLine.VertexList[vertexIndex]);
            stationGrid.StationValue = currentStation;
            stationGrid.Height = originalLine.VertexList[vertexIndex].Z;
            stationGrid.Radius = originalLine.VertexList[vertexIndex].Radius;
            stationGrid.SegmentType = originalLine.VertexList[vertexIndex].SegmentType;
            stationGrid.Description = originalLine.VertexList[vertexIndex].Description;
            stationGrid.SetParentLine(this);
            stationList.Add(stationGrid);
        }

        public virtual bool drawObject(localDisplayList GL)
        {
            bool res = true;
            // Parent references are reset before drawing, since stations in the list may have been
            // added or copied without them.
            SetStationParentReference();
            currentGradient = CreateGradient();

            if (currentGradient != null)
            {
                CommonDataNamedLine originalLine = originalLink.GetOriginal();

                //connect first with last
                if (!ignoreClosedState)
                {
                    // For closed lines, two dash-dot lines join the first and last station: light
                    // green at the gradient coordinates and gray shifted up by offsetY.
                    if (originalLine.IsClosed())
                    {
                        double x1, y1, x2, y2;
                        if (GetStationCoordinates(GetFirstStation(), out x1, out y1) &&
                           GetStationCoordinates(GetLastStation(), out x2, out y2))
                        {
                            GL.AddAdaptiveModesOff();
                            GL.AddLineWidth(0.1);
                            Pen newPen = new Pen(Color.LightGreen);
                            newPen.DashStyle = DashStyle.DashDot;
                            GL.AddPen(newPen);
                            GL.AddLine2D(x1, y1, x2, y2);
                            newPen = new Pen(Color.Gray);
                            newPen.DashStyle = DashStyle.DashDot;
                            GL.AddPen(newPen);
                            GL.AddLine2D(x1, y1 + offsetY, x2, y2 + offsetY);
                        }
                    }
                }

                // The gradient's draw result becomes the return value, and the display list is
                // then connected to this profile.
                res = currentGradient.IF_DrawObject(GL);
                GL.SetConnectedObject(this);
            }
            else
            {
                res = false;
            }

            return res;
        }

        /// <summary>
        /// Uses the cached gradient, creating one only if none exists, and does nothing if creation
        /// yields null.
        /// </summary>
        public virtual void HighlightStation(localDisplayList GL, int highlightIndex)
        {
            if (currentGradient == null)
            {
                currentGradient = CreateGradient();
            }
            if (currentGradient != null)
            {
                currentGradient.IF_HighlightStation(GL, highlightIndex);
            }
        }

        /// <summary>
        /// The station's position in stationList serves as the gradient point index, because
        /// CreateGradient adds points in list order. A null or foreign station gives false with x
        /// and y set to 0.
        /// </summary>
        public bool GetStationCoordinates(CommonDataProfileLineStation station, out double x, out double y)
        {
            int index = stationList.IndexOf(station);
            if (index >= 0)
            {
                if (currentGradient == null)
                {
                    currentGradient = CreateGradient();
                }
                if (currentGradient != null)
                {
                    return currentGradient.IF_GetPointCoordinates(index, out x, out y);
                }
            }

            x = 0;
            y = 0;
            return false;
        }

        public CommonDataProfileLineStation GetFirstStation()
        {
            if (stationList.Count > 0)
            {
                return stationList[0];
            }
            return null;
        }

        public CommonDataProfileLineStation GetLastStation()
        {
            if (stationList.Count > 0)
            {
                return stationList[stationList.Count - 1];
            }
            return null;
        }

        public CommonDataProfileLineStation GetOtherEndStation(CommonDataProfileLineStation station)
        {
            if (IsFirstVertex(station))
            {
                return GetLastStation();
            }
            if (IsLastVertex(station))
            {
                return GetFirstStation();
            }
            return null;
        }


        /// <summary>
        /// The overloads chain down to the full version, with no end-only restriction by default, a
        /// tolerance of double.MaxValue and the index discarded.
        /// </summary>
        public CommonDataProfileLineStation GetClosestStation(solsaBex.InterfacePointBase onPoint)
        {
            return GetClosestStation(onPoint, false);
        }

        public CommonDataProfileLineStation GetClosestStation(solsaBex.InterfacePointBase onPoint, bool onlyEndStation)
        {
            int dummy = 0;
            return GetClosestStation(onPoint, onlyEndStation, out dummy);
        }

        public CommonDataProfileLineStation GetClosestStation(solsaBex.InterfacePointBase onPoint, bool onlyEndStation, out int index)
        {
            return GetClosestStation(onPoint, onlyEndStation, double.MaxValue, out index);
        }

        /// <summary>
        /// In the full search, only stations strictly closer than the tolerance count, and on equal
        /// distances the earlier station wins. In end-only mode the tolerance is ignored and a tie
        /// goes to the last station. If either end has no coordinates, the result is null with
        /// index -1.
        /// </summary>
        public CommonDataProfileLineStation GetClosestStation(solsaBex.InterfacePointBase onPoint, bool onlyEndStation, double tolerance, out int index)
        {
            CommonDataProfileLineStation res = null;
            double mindisToStation = tolerance;
            double x = 0.0;
            double y = 0.0;
            index = -1;

            if (!onlyEndStation)
            {
                double disToStation;
                int currentIndex = 0;
                foreach (CommonDataProfileLineStation station in stationList)
                {
                    if (GetStationCoordinates(station, out x, out y))
                    {
                        disToStation = GeometrieManager.GeoTool.Get().CoordDistance2D(onPoint.X, onPoint.Y, x, y);
                        if (disToStation < mindisToStation)
                        {
                            mindisToStation = disToStation;
                            res = station;
                            index = currentIndex;
                        }
                    }
                    currentIndex++;
                }
            }
            else
            {
                double disToFirst = -1;
                double disToLast = -1;

                if (GetStationCoordinates(GetFirstStation(), out x, out y))
                {
                    disToFirst = GeometrieManager.GeoTool.Get().CoordDistance2D(onPoint.X, onPoint.Y, x, y);
                }
                if (GetStationCoordinates(GetLastStation(), out x, out y))
                {
                    disToLast = GeometrieManager.GeoTool.Get().CoordDistance2D(onPoint.X, onPoint.Y, x, y);
                }

                if (disToFirst >= 0 && disToLast >= 0)
                {
                    if (disToFirst < disToLast)
                    {
                        res = GetFirstStation();
                        index = 0;
                    }
                    else
                    {
                        res = GetLastStation();
                        index = stationList.Count - 1;
                    }
                }
            }

            return res;
        }

        /// <summary>
        /// Collects stations from start toward end in both directions without wrapping and returns
        /// the longer run, forward on ties. A direction that misses the end collapses to just the
        /// start station. Example with A..E: start B and end D gives [B,C,D]; start D and end B
        /// gives [D,C,B]. An unknown start station gives an empty list.
        /// </summary>
        public List<CommonDataProfileLineStation> GetStationListBetween(CommonDataProfileLineStation startstation, CommonDataProfileLineStation endstation)
        {
            List<CommonDataProfileLineStation> resList = new List<CommonDataProfileLineStation>();
            List<CommonDataProfileLineStation> forwardList = new List<CommonDataProfileLineStation>();
            List<CommonDataProfileLineStation> backwardList = new List<CommonDataProfileLineStation>();

            //get index of start and stop
            int startIndex = -1;
            for (int i = 0; i < stationList.Count; i++)
            {
                if (startstation == stationList[i])
                {
                    startIndex = i;
                    break;
                }
            }

            //in the forward direction
            if (startIndex >= 0)
            {
                bool endFound = false;
                for (int i1 = startIndex; i1 < stationList.Count; i1++)
                {
                    forwardList.Add(stationList[i1]);

                    if (endstation == stationList[i1])
                    {
                        endFound = true;
                        break;
                    }
                }

                if (!endFound) //end station not reached in this direction
                {
                    forwardList.Clear();
                    forwardList.Add(stationList[startIndex]);
                }

                //in the backward direction
                endFound = false;
                for (int i1 = startIndex; i1 >= 0; i1--)
                {
                    backwardList.Add(stationList[i1]);

                    if (endstation == stationList[i1])
                    {
                        endFound = true;
                        break;
                    }
                }

                if (!endFound) //end station not reached in this direction
                {
                    backwardList.Clear();
                    backwardList.Add(stationList[startIndex]);
                }
            }

            if (forwardList.Count < backwardList.Count)
            {
                resList = backwardList;
            }
            else
            {
                resList = forwardList;
            }

            return resList;

        }

        /// <summary>
        /// Both outputs stay null for an unknown station. On an open line an end station has no
        /// neighbor past the end, because the index methods then return the same index.
        /// </summary>
        public void GetStationNeighbors(CommonDataProfileLineStation searchStation, out CommonDataProfileLineStation prevStation, out CommonDataProfileLineStation nextStation)
        {
            prevStation = null;
            nextStation = null;

            int index = GetStationIndex(searchStation);
            if (index >= 0)
            {
                int nextIndex = GetNextStationIndex(index);
                int prevIndex = GetPrevStationIndex(index);
                if ((nextIndex >= 0) && (nextIndex != index))
                {
                    nextStation = stationList[nextIndex];
                }
                if ((prevIndex >= 0) && (prevIndex != index))
                {
                    prevStation = stationList[prevIndex];
                }
            }
        }

        public int GetStationIndex(CommonDataProfileLineStation station)
        {
            return stationList.IndexOf(station);
        }

        /// <summary>
        /// Wraps only on closed lines. Example with 4 stations: next of 3 is 0 when closed,
        /// otherwise 3.
        /// </summary>
        public int GetNextStationIndex(int index)
        {
            int nextIndex = index + 1;
            if (nextIndex > stationList.Count - 1)
            {
                if (IsClosed())
                {
                    nextIndex = 0;
                }
                else
                {
                    nextIndex = index;
                }
            }
            return nextIndex;
        }

        /// <summary>
        /// Example with 4 stations: previous of 0 is 3 when closed, otherwise 0.
        /// </summary>
        public int GetPrevStationIndex(int index)
        {
            int prevIndex = index - 1;
            if (prevIndex < 0)
            {
                if (IsClosed())
                {
                    prevIndex = stationList.Count - 1;
                }
                else
                {
                    prevIndex = index;
                }
            }
            return prevIndex;
        }

        public void SetStationParentReference()
        {
            foreach (var station in stationList)
            {
                station.SetParentLine(this);
            }
        }

        /// <summary>
        /// Compares with Equals against the first station; with an empty list the comparison is
        /// against null.
        /// </summary>
        public bool IsFirstVertex(CommonDataProfileLineStation station)
        {
            return station.Equals(GetFirstStation());
        }

        public bool IsLastVertex(CommonDataProfileLineStation station)
        {
            return station.Equals(GetLastStation());
        }

        public bool IsClosed()
        {
            return originalLink.GetOriginal().IsClosed();
        }

        /// <summary>
        /// Any difference in count means changed. With equal counts, a station counts as changed if
        /// its link is missing or points to a different vertex than the one at the same index.
        /// Differing height, radius or description, or a subclass-derived value, also counts. Each
        /// lookup uses IndexOf, so positions are compared index by index.
        /// </summary>
        public bool HasChanged()
        {
            CommonDataNamedLine originalLine = originalLink.GetOriginal();
            if (stationList.Count == originalLine.VertexList.Count)
            {
                return stationList.Any(s => s.OriginalLink == null ||
                    s.OriginalLink.GetOriginal() == null || !s.OriginalLink.GetOriginal().Equals(originalLine.VertexList[stationList.IndexOf(s)]) ||
                    s.Height!= originalLine.VertexList[stationList.IndexOf(s)].Z ||
                    s.Radius != originalLine.VertexList[stationList.IndexOf(s)].Radius ||
                    s.Description != originalLine.VertexList[stationList.IndexOf(s)].Description ||
                    CompareDerivedValues(originalLine, s));
            }

            return true;
        }

        /// <summary>
        /// Hook for subclasses; returning true marks the station as changed.
        /// </summary>
        protected virtual bool CompareDerivedValues(CommonDataNamedLine originalLine, CommonDataProfileLineStation station)
        {
            return false;
        }

        /// <summary>
        /// Rebuilds the vertex list in station order. Linked stations update their found vertex in
        /// place and keep it. Unlinked stations become new vertices at the axis point for their
        /// station value, with the axis definition fetched once. Vertices no station refers to, and
        /// linked stations whose vertex is gone, are dropped.
        /// </summary>
        public void ApplyChangesToOriginalLine()
        {
            List<CommonDataLineVertex> tempVertexList = new List<CommonDataLineVertex>();
            CommonDataNamedLine linetoChange = originalLink.GetOriginal();
            EQPAxisTool.EQPTAxisDef axisDef = null;

            for (int i = 0; i < stationList.Count; i++)
            {
                CommonDataProfileLineStation currentStation = stationList[i];
                if (currentStation.OriginalLink == null)
                {
                    if (axisDef == null)
                    {
                        axisDef = baseModuleLineTool._Instance.GetAxisDef(linetoChange);
                    }
                    GeometrieManager.GeoPoint vertexPos = baseModuleLineTool._Instance.GetPointOnAxis(axisDef, currentStation.StationValue);
                    CommonDataLineVertex newVertex = linetoChange.CreateVertexByStation(currentStation, vertexPos);
                    tempVertexList.Add(newVertex);
                }
                else if (currentStation.OriginalLink != null)
                {
                    CommonDataLineVertex originalVertex = linetoChange.VertexList.Find(x => x.Equals(currentStation.OriginalLink.GetOriginal()));
                    if (null != originalVertex)
                    {
                        originalVertex.ApplyDataFromStation(currentStation);
                        tempVertexList.Add(originalVertex);
                    }
                }
            }

            linetoChange.VertexList = tempVertexList;
        }

        /// <summary>
        /// Compares height, radius and description only; an out-of-range index counts as not
        /// different.
        /// </summary>
        public virtual bool IsDifferent(int StationIndex1, int StationIndex2)
        {
            if ((StationIndex1 >= 0) && (StationIndex2 >= 0) &&
                (StationIndex1 < this.stationList.Count) && (StationIndex2 < this.stationList.Count))
            {
                if ((this.stationList[StationIndex1].Height == this.stationList[StationIndex2].Height) &&
                    (this.stationList[StationIndex1].Radius == this.stationList[StationIndex2].Radius) &&
                    (this.stationList[StationIndex1].Description == this.stationList[StationIndex2].Description))
                {
                    return false;
                }
                return true;
            }

            return false;
        }
        
        /// <summary>
        /// Copies the same three fields that IsDifferent compares; returns false and changes
        /// nothing when either index is out of range.
        /// </summary>
        public virtual bool TransferValues(int sourceStationIndex, int targetStationIndex)
        {
            bool resOk = ((targetStationIndex >= 0) && (targetStationIndex < this.stationList.Count) && 
                (sourceStationIndex >= 0) && (sourceStationIndex < this.stationList.Count));

            if (resOk)
            {
                this.stationList[targetStationIndex].Height = this.stationList[sourceStationIndex].Height;
                this.stationList[targetStationIndex].Radius = this.stationList[sourceStationIndex].Radius;
                this.stationList[targetStationIndex].Description = this.stationList[sourceStationIndex].Description;
            }

            return resOk;
        }
        
        /// <summary>
        /// The factory builds a new profile from the original line, which first fills its stations
        /// from the vertices. That list is then replaced with copies of this profile's stations.
        /// The cached gradient is not copied.
        /// </summary>
        public virtual CommonDataProfileLine CreateCopy()
        {
            CommonDataProfileLine copy = CallCreateProfileLine(originalLink.GetOriginal());
            copy.verticalScaleFactor = verticalScaleFactor;
            copy.offsetY = offsetY;
            copy.ignoreClosedState = ignoreClosedState;

            copy.stationList.Clear();
            foreach (var station in stationList)
            {
                copy.stationList.Add((CommonDataProfileLineStation)station.CreateCopy());
            }

            return copy;
        }

        /// <summary>
        /// Subclasses override this so CreateCopy yields their own profile type.
        /// </summary>
        public virtual CommonDataProfileLine CallCreateProfileLine(CommonDataNamedLine originalLine)
        {
            return new CommonDataProfileLine(originalLine);
        }

        /// <summary>
        /// Used by AddStationFromOriginalLine; overriding it changes the station type built from
        /// vertices.
        /// </summary>
        public virtual CommonDataProfileLineStation CallCreateStation()
        {
            return new CommonDataProfileLineStation();
        }

        public virtual CommonDataProfileLineStation CallCreateStation(double stationValue)
        {
            return new CommonDataProfileLineStation(this, stationValue);
        }

        /// <summary>
        /// UI stations include the line's start station, so it is subtracted. Example: if the start
        /// station is 1000 and ParseValue yields 1025.5, the new station value is 25.5.
        /// </summary>
        public CommonDataProfileLineStation ConvertUIStation(string uiStation)
        {
            double axisStationValue = formatTool.ParseValue(uiStation) - OriginalLink.GetOriginal().GetStartStation();
            return CallCreateStation(axisStationValue);
        }

        /// <summary>
        /// The base version returns the live list, not a copy, so changes to the result change this
        /// profile.
        /// </summary>
        public virtual List<CommonDataProfileLineStation> GetTrueStationList()
        {
            return stationList;
        }

        public virtual List<CommonDataProfileLineStation> GetIncompleteStationList(List<isl_interface_ProfileSupplyPipeCulvert> listOfCulverts)
        {
            return stationList;
        }

        /// <summary>
        /// Keeps the new line's style unless the original resolves and has a style.
        /// </summary>
        protected void SetLineStyleFromOrigin(CommonDataNamedLine line)
        {
            var originalLine = originalLink.GetOriginal();
            var style = originalLine?.LineStyle;
            if (style != null)
            {
                line.LineStyle = style;
            }
        }

        /// <summary>
        /// Builds from every station, whereas the incomplete variants use the lists that subclasses
        /// may filter.
        /// </summary>
        public CommonDataNamedLine CreateLine()
        {
            var line = CreateLine(stationList);
            SetLineStyleFromOrigin(line);
            return line;
        }

        public CommonDataNamedLine CreateIncompleteLine()
        {
            var line = CreateLine(GetTrueStationList());
            SetLineStyleFromOrigin(line);
            return line;
        }

        public CommonDataNamedLine CreateIncompleteLine(List<isl_interface_ProfileSupplyPipeCulvert> listOfCulverts)
        {
            var line = CreateLine(GetIncompleteStationList(listOfCulverts));
            SetLineStyleFromOrigin(line);
            return line;
        }

        /// <summary>
        /// One vertex per station in list order, built by each station; no style or other line data
        /// is set here.
        /// </summary>
        public static CommonDataNamedLine CreateLine(List<CommonDataProfileLineStation> listOfStations)
        {
            CommonDataNamedLine resLine = new CommonDataNamedLine();
            foreach (CommonDataProfileLineStation station in listOfStations)
            {
                resLine.VertexList.Add(station.CreateVertex());
            }
            return resLine;
        }

        /// <summary>
        /// Adds this profile's vertical scale factor and offset to the gradient built from its
        /// stations.
        /// </summary>
        public garvotor_interface_AxisGradient CreateGradient()
        {
            garvotor_interface_AxisGradient res = CreateGradient(stationList);
            res.IF_SetVerticalScaleFactor(verticalScaleFactor);
            res.IF_SetOffsetY(offsetY);
            return res;
        }

        /// <summary>
        /// Adds each station as a point with its value, height, 0 and description in list order,
        /// which keeps gradient indexes aligned with stationList. The test call runs once after all
        /// points are added.
        /// </summary>
        public static garvotor_interface_AxisGradient CreateGradient(List<CommonDataProfileLineStation> listOfStations)
        {
            garvotor_interface_AxisGradient Gradient = InterfaceModuleAM._Instance.IF_CreateAxisGradient();
                       
            foreach (CommonDataProfileLineStation station in listOfStations)
            {                
                Gradient.IF_AddPoint(station.StationValue, station.Height, 0, station.Description);
            }

            Gradient.IF_TestGradianData(true);

            return Gradient;
        }
    }

    /// <summary>
    /// Base station with a serialized station value, ordering by station value and a display offset
    /// that subclasses can supply.
    /// </summary>
    public class CommonDataBaseStation : caldero.SerializationInterface, IComparable<CommonDataBaseStation>, lorlaZa.garvotor_interface_drawable, solsaBex.IStation
    {
        protected double _stationValue = 0;

        public CommonDataBaseStation()
        {
        }

        public CommonDataBaseStation(double station)
        {
            this._stationValue = station;
        }

        [System.ComponentModel.Browsable(false)]
        public double StationValue
        {
            get { return this._stationValue; }
            set
            {
                this._stationValue = value;
            }
        }

        /// <summary>
        /// Shows the stored value plus the offset and removes the offset again on set. Example:
        /// with offset 1000, a stored value of 25 displays as 1025.000, and entering 1030 stores
        /// 30.
        /// </summary>
        [System.ComponentModel.DisplayName("Station")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DataAnnotations.DisplayFormat(DataFormatString = "f3")]
        public double DisplayStationValue
        {
            get { return this.StationValue + this.GetStationOffset(); }
            set { this.StationValue = value - this.GetStationOffset(); }
        }

        virtual public CommonDataBaseStation CreateCopy()
        {
            return CreateCopy(null);
        }

        /// <summary>
        /// The base version ignores parentLine and copies only the station value into the object
        /// from CallCreateStation.
        /// </summary>
        virtual public CommonDataBaseStation CreateCopy(CommonDataNamedLine parentLine)
        {
            CommonDataBaseStation ns = CallCreateStation();
            ns._stationValue = this._stationValue;
            return ns;
        }

        virtual public CommonDataBaseStation CallCreateStation()
        {
            return new CommonDataBaseStation();
        }

        virtual public double GetStationOffset()
        {
            return 0;
        }

        /// <summary>
        /// Version 1 writes the station value as its only field.
        /// </summary>
        virtual public void DefineSerializationData(caldero.SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddDouble(ref this._stationValue);
        }

        public virtual bool drawObject(lorlaZa.localDisplayList GL)
        {
            return false;
        }

        /// <summary>
        /// Orders stations by StationValue alone, so sorting arranges them along the line.
        /// </summary>
        public virtual int CompareTo(CommonDataBaseStation other)
        {
            return this.StationValue.CompareTo(other.StationValue);
        }
    }
}
