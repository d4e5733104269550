/*
 * Holds a tunnel definition: user stations, each with a radius, along a referenced line, plus
 * cross-section settings, and turns it into a triangulated surface. createContainer places a ring
 * at every user station and at each line vertex between the first and the last station, with radii
 * interpolated linearly. It then stitches consecutive rings into strips of triangles, and with a
 * wall thickness it also builds a second, wider shell and closes both ends. Settings and stations
 * persist through DefineSerializationData, and station/radius pairs can also be exchanged as CSV.
 * createModel wraps the current container in a volume object, and addContainer merges a container
 * into that volume.
 */
using System;
using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using torvaRel;
using solsaBex;
using ralvelin;
using caltaBex;
using caldero;
using fennoNor;
using zalroRia;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Forms;




namespace zendaZa
{
    public class garvotorTunnelDefinition : SerializationInterface
    {
        /// <summary>
        /// Kept ascending by addStation; createContainer and getInnerStation rely on that when they
        /// read the first, last and neighbouring entries.
        /// </summary>
        private List<garvotorTunnelStation> stationUserDefList = new List<garvotorTunnelStation>();     //User-defined tunnel definiton stations
        /// <summary>
        /// Replaced on each createContainer run and filled through ApplyData by the triangle
        /// builders.
        /// </summary>
        public TriangulationContainer container;            //temporary3D container 
        private VolumeObject3D newVol;
        public static String fileExtension = ".garvotorTD";


        //-----Members to Serialize----start
        private string tunnelName = "";

        /// <summary>
        /// The line whose points center the rings; it is stored by GUID and looked up again on
        /// reading.
        /// </summary>
        private CommonDataNamedLine internalLine;

        /// <summary>
        /// The three angles are stored in radians and exposed in degrees by their properties; the
        /// defaults are 180, 180 and 5 degrees.
        /// </summary>
        private double totalAngleLeft = Math.PI;
        private double totalAngleRight = Math.PI;
        private double segmentAngle = Math.PI / 36.0;
        private double segmentLength = 1.0;
        private double verticalSegment = 1.0;
        private bool isConstantThickness = true;
        private double wallThickness;
        private double wallThicknessTop = 0.0;
        private double wallThicknessBase = 0.0;

        private double sideOffset = 0.0;
        private double zOffset = 0.0;
        private bool isChannel;
        private bool closeChannel;
        private bool closeBottom;
        //-----Members to Serialize----end


        public string TunnelName { get => tunnelName; set => tunnelName = value; }

        public CommonDataNamedLine InternalLine { get => internalLine; set => internalLine = value; }
        public double SegmentLength { get => segmentLength; set => segmentLength = value; }
        public double VerticalSegment
        {
            get => verticalSegment;
            set => verticalSegment = value;
        }

        public bool IsConstantThickness
        {
            get
            {
                return isConstantThickness;
            }
            set
            {
                isConstantThickness = value;
            }
        }
        public double WallThickness
        {
            get => wallThickness;
            set
            {
                wallThickness = value;
            }

        }
        public double WallThicknessBase
        {
            get => wallThicknessBase;
            set { wallThicknessBase = value; }
        }
        public double WallThicknessTop
        {
            get => wallThicknessTop;
            set { wallThicknessTop = value; }
        }
        public double SideOffset
        {
            get => sideOffset;
            set => sideOffset = value;
        }
        public bool CloseChannel
        {
            get => closeChannel;
            set => closeChannel = value;
        }
        public bool IsChannel
        {
            get => isChannel;
            set => isChannel = value;
        }
        public bool CloseBottom
        {
            get => closeBottom;
            set => closeBottom = value;
        }

        /// <summary>
        /// Example: setting 90 stores pi/2, and reading converts it back to 90.
        /// </summary>
        public double TotalAngleLeft
        {
            get => totalAngleLeft * 180 / Math.PI;
            set => totalAngleLeft = value / 180 * Math.PI;
        }
        public double TotalAngleRight
        {
            get => totalAngleRight * 180 / Math.PI;
            set => totalAngleRight = value / 180 * Math.PI;
        }
        public double SegmentAngle
        {
            get => segmentAngle * 180 / Math.PI;
            set => segmentAngle = value / 180 * Math.PI;
        }

        public ReadOnlyCollection<garvotorTunnelStation> StationList
        {
            get { return stationUserDefList.AsReadOnly(); }
        }

        public double ZOffset
        {
            get => zOffset;
            set => zOffset = value;
        }

        #region tunnel def methods

        /// <summary>
        /// Values below 0.001 count as no wall; this check alone decides whether the outer shell
        /// and the end caps are built.
        /// </summary>
        public bool hasWallThickness()
        {
            if (wallThickness < 0.001)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sorting after each add keeps the list ascending; equal station values can coexist, but
        /// createContainer keeps only the first arc per key.
        /// </summary>
        public void addStation(garvotorTunnelStation tStat)
        {
            stationUserDefList.Add(tStat);
            this.SortStations();
        }

        public void SortStations()
        {
            stationUserDefList.Sort();
        }

        /// <summary>
        /// Removing keeps the order, so no new sort is needed; the result is discarded, so a
        /// station not in the list is ignored.
        /// </summary>
        public void delStation(garvotorTunnelStation delStat)
        {
            bool result = stationUserDefList.Remove(delStat);
        }

        /// <summary>
        /// Reading and writing run the same call sequence, so the order of the Add calls is the
        /// stored layout for version 1; reordering them breaks existing data.
        /// </summary>
        public void DefineSerializationData(
          SerializationCallback cb)
        {
            cb.HandleVersion(1);

            Guid internalLineGUID = Guid.Empty;
            // Only a non-null line has an ID to write; otherwise Guid.Empty is stored.
            if (cb.IsWriteMode())
            {
                if (internalLine != null)
                {
                    internalLineGUID = internalLine.GetID().GetGUID();
                }
            }

            cb.AddString(ref tunnelName);
            internalLineGUID = cb.AddGUID(internalLineGUID);


            if (cb.IsReadMode())
            {
                // On reading, the GUID is resolved against the line source of the current master
                // project, so loading depends on that project.
                internalLine = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetLineByGuid(internalLineGUID);
            }

            cb.AddDouble(ref totalAngleLeft);
            cb.AddDouble(ref totalAngleRight);
            cb.AddDouble(ref segmentAngle);
            cb.AddDouble(ref segmentLength);
            cb.AddDouble(ref verticalSegment);
            cb.AddDouble(ref wallThickness);
            cb.AddDouble(ref wallThicknessTop);
            cb.AddDouble(ref wallThicknessBase);
            cb.AddDouble(ref sideOffset);
            cb.AddDouble(ref zOffset);
            cb.AddBool(ref isChannel);
            cb.AddBool(ref closeChannel);
            cb.AddBool(ref isConstantThickness);
            cb.AddBool(ref closeBottom);

            // Stations are written last, in their current sorted order.
            cb.AddGenericObjectList(stationUserDefList);
        }


        /// <summary>
        /// Writes one station;radius line per station, each value with three decimals, in list
        /// order.
        /// </summary>
        public void savAsCSV(string filePath)
        { 
            System.IO.StreamWriter writer = new System.IO.StreamWriter(filePath);  
            foreach (garvotorTunnelStation tStat in stationUserDefList)
            {                
                writer.WriteLine(garvotorFormat.format(tStat.StationValue,3)+";"+garvotorFormat.format(tStat.RadiusValue,3));
            }
            writer.Close();
        }

        /// <summary>
        /// Replaces all stations. Each line must hold at least two fields separated by ';'. Entries
        /// are added in file order without sorting, and files written by savAsCSV are already
        /// ascending.
        /// </summary>
        public void readFromCSV(string filePath)
        {
            stationUserDefList.Clear();
            System.IO.StreamReader reader = new System.IO.StreamReader(filePath);
            string line = "";
            double stat = 0.0;
            double rad = 0.0;
            while ((line = reader.ReadLine()) != null)
            {
                string[] dataDisassembly = line.Split(';');
                bool isValid = garvotorFormat.TryParse(dataDisassembly[0], out stat);
                garvotorFormat.TryParse(dataDisassembly[1], out rad);
                stationUserDefList.Add(new garvotorTunnelStation(stat, rad));
            }
            reader.Close();
        }



        /// <summary>
        /// Wraps the current container, which is null if createContainer has not run, in a new
        /// volume named after the tunnel; the volume is kept in newVol for addContainer.
        /// </summary>
        public VolumeObject3D createModel()
        {
            //binding of container as 3D-volume object 
            newVol = new VolumeObject3D();
            newVol._Name = tunnelName;
            newVol._Container = container;
            newVol.FlagCalculateView2D = true;
            return newVol;
        }



        /// <summary>
        /// Needs both createModel and createContainer to have run, otherwise it reports an error
        /// and returns false.
        /// </summary>
        public bool addContainer()
        {
            if (newVol != null && container != null)
            {
                newVol._Container.AddContainer(container, 0.003);
            }
            else
            {
                DialogResult dlg = garvotorMessageBox.ShowMessage("container was not yet created.", "ERROR");
                return false;
            }
            return true;
        }

        public bool createContainer()
        {
            // Two stations are the least that give one segment between a first and a last ring.
            if (stationUserDefList.Count < 2)
            {
                DialogResult dlg = garvotorMessageBox.ShowMessage("Definition is empty.\n\nAdd at least two stations top create a container.", "ERROR");
                return false;
            }

            // Each run starts with a fresh container and fresh arcs, so no ring from an earlier
            // run is reused.
            container = new TriangulationContainer();

            Dictionary<int, garvotorTunnelArc> arcDictionary = new Dictionary<int, garvotorTunnelArc>();

            GeoPoint3D prevPoint = null;
            GeoPoint3D actPoint = null;
            double direction = 0.0;
            double startDirection = 0.0;


            //create secondary station points between two user definded stations.
            
            

            GeoObjectPolyline3D line = internalLine.CreateArcPolyline3D(5.0, 0.02, false);

            //create user stations
            int key = 0;
            for (int i = 0; i < stationUserDefList.Count; i++)
            {
                // Keys are station values times 1000, truncated; for example, 12.3456 gives 12345.
                // Stations that fall on the same key keep only the first arc, which also stops a
                // vertex from repeating a user station.
                key = (int)(stationUserDefList[i].StationValue * 1000.0);
                if (!arcDictionary.ContainsKey(key))
                {
                    arcDictionary.Add(key, createArc(stationUserDefList[i]));
                }
            }

            
            // getInnerStation resumes its search from startIndex, which is reset below before the
            // vertices are walked.
            List<VertexStation> pTable = line.getStationList();

             //create additional stations
            startIndex = 0;
            garvotorTunnelStation actstation = null;
            garvotorTunnelArc arc;
            // Relies on vertex stations ascending: vertices up to the first user station are
            // skipped, and the walk breaks at the last one. Each vertex in between gets an
            // interpolated ring with the vertex as center and its mid direction.
            foreach (VertexStation vertexStat in pTable)
            {
                if (vertexStat.stationVal <= stationUserDefList[0].StationValue )
                {
                    continue;
                }

                if (vertexStat.stationVal >= stationUserDefList.Last().StationValue)
                {
                    break;
                }
                //find radius at corresponding station
                key = (int)(vertexStat.stationVal * 1000.0);
                if (!arcDictionary.ContainsKey(key))
                {
                    // Returns null outside every user interval or for a radius of 0.001 or less,
                    // and then no ring is added.
                    actstation = getInnerStation(vertexStat.stationVal);
                    if (actstation != null)
                    {
                        arc = createArc(actstation);
                        arc.direction = vertexStat.midDirection;
                        arc.centerPoint = vertexStat.vertex;
                        arcDictionary.Add(key, arc);
                    }
                }

            }


            //create segments
            List<garvotorTunnelArc> pList = arcDictionary.Values.ToList();
            // After sorting, the first user station is at index 0, since every added station lies
            // after it.
            pList.Sort();            
            
            // The first station's point on the line is the center of the first ring and the start
            // of the first chord direction.
            prevPoint = line.Get3DCoordAtStation(stationUserDefList[0].StationValue);
            
            for (int i = 1; i < pList.Count; i++)
            {
                //direction at first point is evaluated in this segment, because the segment must be created at this place..
                if (pList[i].direction < -999)
                {
                    // When no point comes back, the loop stops, the segments built so far stay in
                    // the container, and the method still returns true.
                    actPoint = line.Get3DCoordAtStation(pList[i].station.StationValue);
                    if (actPoint == null)
                    {
                        DialogResult dlg = garvotorMessageBox.ShowMessage("Arc has only one neighbour.  Add at least two points and try again.", "ERROR");
                        break;
                    }
                    // A user station takes the direction of the chord from the previous ring's
                    // center to its own.
                    direction = GeoTool.Get().PointDirection(prevPoint, actPoint);
                }
                else
                {
                    actPoint = pList[i].centerPoint;
                    direction = pList[i].direction;
                }
                
                // The first ring is built only here, because its direction needs the second ring's
                // center.
                if (i == 1)
                {
                    startDirection = GeoTool.Get().PointDirection(prevPoint, actPoint);
                    //create coord points at first arc
                    pList[0].createSegmentPoints(prevPoint, startDirection, totalAngleLeft, totalAngleRight, segmentAngle, verticalSegment, 0.0, isChannel, sideOffset,zOffset, ref pList[0].pointList);
                    if (hasWallThickness())
                    {
                        pList[0].pointListOuter = new List<TriangulationPoint>();
                        pList[0].createSegmentPoints(prevPoint, startDirection, totalAngleLeft, totalAngleRight, segmentAngle, verticalSegment, wallThickness, isChannel, sideOffset,zOffset, ref pList[0].pointListOuter);
                    }

                }

                // The inner shell is built first with thickness 0, then the outer shell; both use
                // the same actPoint and direction, so their rings line up.
                createSegmentArea(actPoint, direction, pList[i - 1], pList[i],0.0);
                if (hasWallThickness())
                {
                    createSegmentArea(actPoint, direction, pList[i - 1], pList[i], wallThickness);
                }
                prevPoint = actPoint;
            }

            // End caps join the inner and outer rings only when a wall exists.
            if (hasWallThickness())
            {
                //close two caps
                closeCaps(pList[0], true);
                closeCaps(pList.Last(), false);
            }
            
            return true;
        }

        /// <summary>
        /// Fills the face between an arc's inner and outer rings with two triangles per step; both
        /// lists have the same count because they were built with the same angles. The end cap uses
        /// the reverse vertex order of the start cap, so the two are wound oppositely.
        /// </summary>
        private void closeCaps(garvotorTunnelArc arc, bool isStart)
        {
            List<Triangle> triList = new List<Triangle>();
            if (isStart)
            {
                
                for (int t = 1; t < arc.pointList.Count; t++)
                {
                    createTriangle(ref triList, arc.pointList[t], arc.pointListOuter[t], arc.pointList[t - 1], false);
                    createTriangle(ref triList, arc.pointList[t-1], arc.pointListOuter[t], arc.pointListOuter[t-1], false);
                }

                // closeBottom also closes the open floor between the first and last points of both
                // rings.
                if (closeBottom)
                {
                    createTriangle(ref triList, arc.pointList[0], arc.pointListOuter[0], arc.pointListOuter.Last(), false);
                    createTriangle(ref triList, arc.pointList.Last(), arc.pointList[0], arc.pointListOuter.Last(), false);
                }
            }
            else
            {
                for (int t = 1; t < arc.pointList.Count; t++)
                {                    
                    createTriangle(ref triList, arc.pointList[t-1], arc.pointListOuter[t], arc.pointList[t], false);
                    createTriangle(ref triList, arc.pointList[t - 1], arc.pointListOuter[t-1], arc.pointListOuter[t], false);
                }
                if (closeBottom)
                {
                    createTriangle(ref triList, arc.pointList[0], arc.pointListOuter.Last(), arc.pointListOuter[0], false);
                    createTriangle(ref triList, arc.pointListOuter.Last(), arc.pointList[0], arc.pointList.Last(), false);
                }

            }
            container.ApplyData(triList);
        }

        /// <summary>
        /// Search position kept between getInnerStation calls; it only moves forward, so calls must
        /// come in ascending station order.
        /// </summary>
        private int startIndex = 0;
        /// <summary>
        /// Finds the user interval that strictly contains stat and interpolates the radius
        /// linearly. Example: stations 0 with radius 2 and 10 with radius 4 give radius 2.5 at
        /// station 2.5.
        /// </summary>
        private garvotorTunnelStation getInnerStation(double stat)
        {
            double rad = 0.0;

            for (int i = startIndex; i < stationUserDefList.Count-1; i++)
            {
                if (stat > stationUserDefList[i].StationValue)
                {
                    if (stat < stationUserDefList[i + 1].StationValue)
                    {
                        rad = stationUserDefList[i].RadiusValue;

                        //the last interpolation point is computet with the radius of the last user defined station
                        if (i < stationUserDefList.Count - 1)
                        {
                            rad = rad + (stationUserDefList[i + 1].RadiusValue - rad) / (stationUserDefList[i + 1].StationValue - stationUserDefList[i].StationValue) * (stat - stationUserDefList[i].StationValue);
                        }
                        startIndex = i;
                        break;
                    }
                }
            }
            if (rad > 0.001)
            {
                return new garvotorTunnelStation(stat, rad);
            }
            return null;
        }

        private garvotorTunnelArc createArc(garvotorTunnelStation station)
        {
           return new garvotorTunnelArc(station);
        }


        /// <summary>
        /// Builds actArc's ring for one shell and triangulates the strip between it and
        /// previousArc's ring of the same shell; a thickness below 0.001 selects the inner shell.
        /// </summary>
        private void createSegmentArea(GeoPoint3D center, double direction, garvotorTunnelArc previousArc, garvotorTunnelArc actArc, double thickness)
        {
            List<TriangulationPoint> actList;
            List<TriangulationPoint> prevList;
            bool switchOrientation = false;
            if (thickness < 0.001)
            {
                //inner area
                actList = actArc.pointList;
                prevList = previousArc.pointList;
                actArc.createSegmentPoints(center, direction, totalAngleLeft, totalAngleRight, segmentAngle, verticalSegment, thickness,isChannel,sideOffset,zOffset, ref actArc.pointList);
                // With a wall, a tunnel's inner strips are wound opposite to the outer shell's.
                if (!isChannel)
                {
                    if (hasWallThickness())
                    {
                        switchOrientation = true;
                    }
                }
            }
            else
            {
                //outer area
                actArc.pointListOuter = new List<TriangulationPoint>();
                actList = actArc.pointListOuter;
                prevList = previousArc.pointListOuter;
                actArc.createSegmentPoints(center, direction, totalAngleLeft, totalAngleRight, segmentAngle, verticalSegment, thickness, isChannel,sideOffset,zOffset, ref actArc.pointListOuter);

                //if no wall thickness the inner and oute area need to get even orientation
                if (isChannel && !hasWallThickness())
                {
                    //3D-shematica-SW, bug by compute orientation of wall area when thickness is bigger than zero or not, switch over orientation.
                    //for workaround at this time, if a channel has wallThickness the volume have been filled.
                    //Intersection of the channel area and the floor area must be computed.

                    switchOrientation = true;
                }
            }

            List<Triangle> segmentList = new List<Triangle>();
            // Each step joins two neighbouring points of both rings into a quad of two triangles;
            // the rings must have equal counts, which holds because they share all angle settings.
            for (int i = 1; i < actList.Count; i++)
            {
                createTriangle(ref segmentList, actList[i - 1], prevList[i - 1], actList[i], switchOrientation);
                createTriangle(ref segmentList, actList[i], prevList[i - 1], prevList[i], switchOrientation);
            }

            // Closes the floor between the first and last points of both rings.
            if (closeBottom)
            {
                createTriangle(ref segmentList, actList[0],prevList[0], actList.Last(), switchOrientation);
                createTriangle(ref segmentList, actList.Last(), prevList[0],prevList.Last(), switchOrientation);
            }
            container.ApplyData(segmentList);
        }

        /// <summary>
        /// Points that Triangle.TryCreate rejects produce a message box instead of a triangle, once
        /// per failed triangle, and the build goes on.
        /// </summary>
        private void createTriangle(ref List<Triangle> triList, TriangulationPoint p1, TriangulationPoint p2, TriangulationPoint p3, bool switchOrientation)
        {
            Triangle tri;
            if (Triangle.TryCreate(p1, p2, p3, out tri))
            {
                if (switchOrientation)
                {
                    tri.InvertNormalVectorByVertexSwitching();
                }
                triList.Add(tri);
            }
            else
            {
                DialogResult dlg = garvotorMessageBox.ShowMessage("One point references to two points", "ERROR");
            }
        }
        #endregion tunnel def methods
    }
}
