/*
 * Builds a soil-layer model for one region bounded by a closed border line, using drill holes
 * whose centres lie inside that border. The drill holes are gathered either from stored IDs or by
 * testing them against the border polygon. Then analyseData picks the layers that occur in every
 * hole, and layers that occur in exactly one hole become lenses. For each ordinary layer a terrain
 * model (horizon) is triangulated from the layer's lower levels, and each lens gets its own child
 * region with a small round border. Neighbouring horizons are paired into volume buffers, which
 * can be turned into volumes. createDGMHorizons runs these steps in the order they need, because
 * they share the centre point, the horizon number counter and the running upper horizon.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows.Forms;
using solsaBex;
using caldero;
using torvaRel;
using telsaLor;
using GeometrieManager;
using valtenia.VectorGeometry;
using drareTra;
using zalroRia;
using bridaVik.DataStructures;
using fennoNor;
using bridaVik;
using caltaBex;
using evmeTro;
using ixderen;
using DevExpress.XtraTreeList.Nodes;
using briraVik.garvotor_soilLayers;


namespace briraVik.isl_soilLayers
{
    /// <summary>
    /// A region stores its border, the drill holes it contains, the layers derived from them and
    /// its child lens regions, and it serializes its ID, border and drill hole IDs.
    /// </summary>
    public class geolocigRegion : SerializationInterface
    {
        // CD------------------------------------------------------------------------------------------------
        // GUID
        public Guid myRegionID = Guid.Empty;
        // Geometric Data
        private GeoPoint centerOfBorder = new GeoPoint();
        
        /// <summary>
        /// Vertices of this line define the region border; hasBorderDef needs at least three of
        /// them.
        /// </summary>
        private CommonDataNamedLine borderline = new CommonDataNamedLine();

        public CommonDataNamedLine Borderline
        {
            get { return borderline; }
            set { borderline = value; }
        }

        /// <summary>
        /// Only these IDs are serialized; fillDrillHole_ListByID resolves them into drillHoles
        /// after loading.
        /// </summary>
        private List<GUIDReferenceID> drillHoleIdList = new List<GUIDReferenceID>();
        public List<garvotor_drillHole> drillHoles = new List<garvotor_drillHole>();
        private List<garvotor_drillHole> drillHolesTempOutSide = new List<garvotor_drillHole>();
        private List<garvotor_drillHole> drillHolesTempInSide = new List<garvotor_drillHole>();

        /// <summary>
        /// Never assigned here, so ToString gives the enum's default value unless something else
        /// sets it.
        /// </summary>
        private regionType myType;
        /// <summary>
        /// Child regions, one per lens layer, created through createLensRegion and looked up by
        /// layer ID in findRegionByLayer.
        /// </summary>
        private List<geolocigRegion> lensList = new List<geolocigRegion>();
        /// <summary>
        /// Set only on lens regions by createLensRegion; createAutoBorder reads its LowerLevel as
        /// the Z of the generated border.
        /// </summary>
        baseSoilLayer myLayer;

        // List of Layers
        public List<baseSoilLayer> locLayerList = new List<baseSoilLayer>();

        /// <summary>
        /// Pairs of upper/lower horizons collected by createLayersDGMnew and turned into volumes by
        /// createVolume; cleared at the start of createDGMHorizons.
        /// </summary>
        private List<volumeBuffer> volBufferList = new List<volumeBuffer>();
        /// <summary>
        /// Counter for horizon numbers: seeded from the highest existing number, then incremented
        /// once per createHorizon call.
        /// </summary>
        int lastkz;
        /// <summary>
        /// Terrain horizon set by createSoilHorizon; it is the first upper horizon in
        /// createLayersDGMnew.
        /// </summary>
        dgmHorizon soilHorizon;
        // CD E ---------------------------------------------------------------------------
        public geolocigRegion()
        {
            // Each instance gets a fresh ID; loading through DefineSerializationData overwrites it
            // with the stored one.
            myRegionID = System.Guid.NewGuid();
        }

        public override string ToString()
        {
            return myType.ToString();
        }

        public bool hasBorderDef()
        {
            bool retval = false;
            // At least three vertices are needed for an area; for example two vertices give false.
            if (borderline.VertexList.Count > 2)
            {
                retval = true;
            }
            return retval;
        }
        // Serialization -------------------
        public void DefineSerializationData(SerializationCallback cb)
        {
           

            // The same calls read and write, so their order must stay fixed. Version 2 stores ID,
            // border and drill hole IDs. Other versions hold an extra GUID after the ID, which is
            // read into tmp and then dropped.
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                myRegionID = cb.AddGUID(myRegionID);
                cb.AddObject(borderline);
                cb.AddGenericObjectList(drillHoleIdList);
            }
            else
            {

                Guid tmp = System.Guid.Empty;
                myRegionID = cb.AddGUID(myRegionID);
                tmp = cb.AddGUID(tmp);
                cb.AddObject(borderline);
                cb.AddGenericObjectList(drillHoleIdList);


            }

        }

        /// <summary>
        /// Records an upper/lower horizon pair with a name and colour, to be turned into a volume
        /// later; the buffer is returned so the caller can add attributes.
        /// </summary>
        public volumeBuffer addVolBuffer(dgmHorizon upperHor, dgmHorizon lowerHor, string name, System.Drawing.Color layerCol)
        {
            volumeBuffer tmp = new volumeBuffer(name, layerCol);
            tmp.upperHor = upperHor;
            tmp.lowerHor = lowerHor;

            volBufferList.Add(tmp);
            return tmp;
        }

        
        // Layer Handling
        public void addLayer (baseSoilLayer soilLAyer)
        {
            locLayerList.Add(soilLAyer);
        }

        /// <summary>
        /// Marks the layer as a lens and creates a child region for it, centred on the given point,
        /// which is usually the centre of the only drill hole that has the layer.
        /// </summary>
        public void addLayer (baseSoilLayer soilLAyer, GeoPoint newCP)
        {
            soilLAyer.IsLens = true;
            locLayerList.Add(soilLAyer);

            geolocigRegion newLensRge = createLensRegion(soilLAyer);
            newLensRge.centerOfBorder = newCP;
        }

        /// <summary>
        /// Finds the first layer with the given ID and sets its sort index; returns false if no
        /// layer matches.
        /// </summary>
        public bool setSortIndex (Guid layerID, int Index)
        {
            foreach (baseSoilLayer bsl in locLayerList)
            {
                if (bsl.MyID == layerID)
                {
                    bsl.Index = Index;
                    return true;
                }
            }
            return false;
        }

        public void sortLayer()
        {
            // Uses the comparison defined by baseSoilLayer, which sortLayer and analyseData rely
            // on after indexes are set through setSortIndex.
            locLayerList.Sort();
        }

        // Drill Hole Handling
        public void fillDrillHole_ListByID()
        {
            // Matches each stored ID against every drill hole in the global container and appends
            // matches to drillHoles without clearing it first.
            foreach (GUIDReferenceID sdri in drillHoleIdList)
            {
                foreach (garvotor_drillHole dh in drillHoleContainer._Instance.DrillHoles)
                {
                    if (dh.DrillHoleID.Equals(sdri.InternalReferenceID))
                    {
                        drillHoles.Add(dh);
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the drill hole lists from geometry: each hole whose centre lies inside the 2D
        /// border polygon is added and tagged with this region's ID, and the rest go to the outside
        /// list. Returns false without changing anything if the border has fewer than three
        /// vertices.
        /// </summary>
        public bool fillDrillHole_ListByGeom()
        {
            if (hasBorderDef() == false)
            {
                return false;
            }
            drillHoles.Clear();
            drillHoleIdList.Clear();

            GeoObjectPolyline gop = borderline.CreatePolyline2D();

            GeoToolInside myInside = new GeoToolInside();
            myInside.AddLine(gop);

            foreach (garvotor_drillHole tmp in drillHoleContainer._Instance.DrillHoles)
            {
                if (myInside.CheckPointInside(tmp.CenterPoint))
                {
                    tmp.regionID = myRegionID;
                    drillHoles.Add(tmp);
                    drillHoleIdList.Add(new GUIDReferenceID(tmp.DrillHoleID));
                }
                else

                {
                    drillHolesTempOutSide.Add(tmp);
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the outside list on demand for testOuterTypes, using the same point-in-polygon
        /// test as fillDrillHole_ListByGeom.
        /// </summary>
        private void fillOuterList()
        {
            GeoObjectPolyline gop = borderline.CreatePolyline2D();

            GeoToolInside myInside = new GeoToolInside();
            myInside.AddLine(gop);

            foreach (garvotor_drillHole tmp in drillHoleContainer._Instance.DrillHoles)
            {
                if (myInside.CheckPointInside(tmp.CenterPoint) == false)
                {
                    drillHolesTempOutSide.Add(tmp);
                }
            }
        }

        /// <summary>
        /// Returns true only if no drill hole outside the border contains the lens layer. The
        /// outside list is filled lazily; if it is still empty after that, a message is set and
        /// false is returned.
        /// </summary>
        public bool testOuterTypes(baseSoilLayer lensLayer, out string mssg)
        {
            mssg = "";
            if (drillHolesTempOutSide.Count < 1)
            {
                fillOuterList();
            }
            if (drillHolesTempOutSide.Count < 1)
            {
                mssg = "Es wurden Sondierungen mit Zentrum innerhalb der Grenze gefunden!"; 
                return false;
            }
            foreach (garvotor_drillHole idh in drillHolesTempOutSide)
            {
                if (idh.hasLayer(lensLayer))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Returns true only if every drill hole inside the region contains the layer; an empty
        /// drillHoles list gives false.
        /// </summary>
        public bool testInnerTypes(baseSoilLayer lensLayer)
        {
            if (drillHoles.Count < 1)
            {
                return false;
            }
            foreach (garvotor_drillHole idh in drillHoles)
            {
                if (idh.hasLayer(lensLayer) == false)
                {
                    return false;
                }
            }
            return true;
        }

        // dgmHandling
     
        public bool createCenterPoint()
        {
           // Writes the centre of gravity of the 2D border into centerOfBorder; createAutoBorder,
           // createLensHorizon and addHorizonBorder all measure from this point.
           return borderline.CreatePolyline2D().CalculateGravityPoint(ref centerOfBorder);
        }

        /// <summary>
        /// Builds a round border around centerOfBorder unless one already has vertices, in which
        /// case it returns true at once. The vertices sit at the lower level of myLayer.
        /// </summary>
        public bool createAutoBorder(dgmHorizon upperHor, double Radius)
        {
            if (upperHor == null)
            {
                return false;
            }

            if (borderline != null)
            {
                if (borderline.VertexList.Count > 0)
                {
                    return true;
                }
            }
            double lowerLevel = myLayer.LowerLevel;
            // A radius near zero is replaced by half the upper horizon's height at the centre; for
            // example a height of 40 gives a radius of 20.
            if (Math.Abs(Radius) < 0.001)
            {
                upperHor.IF_GetZCoordOnPoint(centerOfBorder, out Radius);
                Radius = Radius / 2;
            }
            GeoPoint newP = new GeoPoint();

            GeoTool.Get().CalculatePointVector(centerOfBorder, Radius, 0, ref newP);
            CommonDataLineVertex vertApp = borderline.AddPoint(newP.X, newP.Y, lowerLevel, 0);
            // The start point plus 36 rotations of 10 degrees gives 37 vertices, the last one
            // coming back to the start after a full 360 degrees.
            double alpha = 10 * Math.PI / 180;
            for (int i = 0; i < 36; i++)
            {
                GeoTool.Get().Rotate(ref newP, centerOfBorder, alpha);
                vertApp = borderline.AddPoint(newP.X, newP.Y, lowerLevel, 0);
            }
            return true;
        }


        /// <summary>
        /// Discards the current border and lets the user draw a new one through the line editor; a
        /// successful open line is closed so it can be used as a polygon.
        /// </summary>
        public bool picBorder()
        {
            borderline.VertexList.Clear();

            if (ixderen.LineDataFunctions.baseModuleLineEdit._Instance.CreateNewLineLocal(true, false, false, false, true, borderline))
            {
                if (borderline.IsClosed() == false)
                {
                    borderline.Close();
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds locLayerList from the drill holes. The hole with the most layers is the
        /// reference; at least one drill hole is needed, since drillHoles[0] is indexed otherwise.
        /// </summary>
        private void analyseData()
        {
            //temporary add Layer List
            locLayerList.Clear();
            garvotor_drillHole refDH;
            int maxCount = 0;
            int count = 0;
            int indexOfRef = 0;
            foreach (garvotor_drillHole idh in drillHoles)
            {
                if (idh.LayerDefList.Count > maxCount)
                {
                    maxCount = idh.LayerDefList.Count;
                    indexOfRef = count;

                }
                count++;
            }
            refDH = drillHoles[indexOfRef];
            int mylayercount = 0; 
            garvotor_drillHole addlayerhole = null;
            // A layer found in all holes becomes an ordinary layer, and one found in exactly one
            // hole becomes a lens at that hole. With three holes, a layer in two of them is left
            // out. With a single hole every one of its layers counts as found in all.
            foreach (baseSoilLayer bsl in allSoilLayers._Instance.LayerList)
            {
                mylayercount = 0;
                foreach (garvotor_drillHole idh in drillHoles)
                {
                    if (idh.hasLayer(bsl))
                    {
                        mylayercount++;
                        addlayerhole = idh;
                    }
                }
                if (mylayercount == drillHoles.Count)
                {
                   
                    addLayer(bsl);
                }
                else if (mylayercount == 1)
                {
                    addLayer(addlayerhole.getLayer (bsl), addlayerhole.CenterPoint);
                }
            }

            count = 0;
            // Sort indexes follow the layer order in the reference hole, so the sorted list runs
            // in that hole's sequence.
            foreach (baseSoilLayer bsl in refDH.LayerDefList)
            {
              setSortIndex(bsl.MyID, count);
               count++;
            }
            locLayerList.Sort();
        }

        /// <summary>
        /// Walks the sorted layers from top to bottom, carrying the horizon above the current one.
        /// Each layer's resulting horizon is paired with it in a volume buffer when both exist. For
        /// example Terrain, A and B give the buffers Terrain–A and A–B.
        /// </summary>
        public bool createLayersDGMnew(bool addHorizon, bool addVOL)
        {

            dgmHorizon upperHorizon = this.soilHorizon;
            dgmHorizon resultHorizon=null;
            dgmHorizon uncutLens = null;
            dgmHorizon tmpUpperlens = null;

            foreach (baseSoilLayer sl in locLayerList)
            {
                if (sl.IsLens == false)
                {
                    resultHorizon = createSingleLayersDGMnew(sl, addHorizon);

                    
                }
                else
                {
                    // For a lens, the part of the upper horizon over the lens replaces the upper
                    // horizon of this buffer; the merged surface from the last out parameter
                    // becomes the upper horizon of the next layer.
                    resultHorizon = createLens(sl, upperHorizon, out uncutLens, out tmpUpperlens);
                    upperHorizon = uncutLens;
                }

                if (upperHorizon != null)
                {
                    if (resultHorizon != null)
                    {

                        volumeBuffer vb = addVolBuffer(upperHorizon, resultHorizon, sl.ToString(), sl.Color);
                        // Add actual Attributes
                        vb.addAttrib(sl.GetAttib1());
                        vb.addAttrib(sl.GetAttib2());
                        vb.addAttrib ("ML_RegionName", sl.HomogenRegionName);
                    }
                    
                }
                if (sl.IsLens)
                {
                    upperHorizon = tmpUpperlens;
                }
                else
                {
                    // If an ordinary layer produced no horizon, upperHorizon becomes null and the
                    // next layer gets no buffer.
                    upperHorizon = resultHorizon;
                }
                
            }

            if (addVOL)
            {
                foreach (volumeBuffer vB in volBufferList)
                {
                    createVolume(vB);
                }
            }
            // Refreshes the terrain models, the project nodes and the graphics after all horizons
            // and volumes have been added.
            dgmModuleInterface._Instance.PerformCompleteRefresh();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshCompleteNodes();

            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
    
           
            projectManagermentInterface.PerformGraphicRefresh();
            return true;
        }


        /// <summary>
        /// Finds or creates the child region for the lens and gives it a round border of radius 1,
        /// which is kept if it already has vertices. Then it builds the lens horizons in that child
        /// region.
        /// </summary>
        private dgmHorizon createLens(baseSoilLayer lensLayer, dgmHorizon upperHor, out dgmHorizon newUpperHor, out dgmHorizon nextUpperHor)
        {
            
            geolocigRegion forLens = findRegionByLayer(lensLayer);
            forLens.createAutoBorder(upperHor, 1);

            dgmHorizon newHorizon = forLens.createLensHorizon(lensLayer, upperHor, out newUpperHor, out nextUpperHor);

            return newHorizon;
        }

        /// <summary>
        /// Compares layer IDs and returns the first matching lens region; if none matches, a new
        /// one is created and registered, so later calls find it.
        /// </summary>
        public geolocigRegion findRegionByLayer (baseSoilLayer lensLayer)
        {
            foreach (geolocigRegion lens in lensList)
            {
                if (lens.myLayer.MyID == lensLayer.MyID)
                {
                    return lens;
                }
            }
            return createLensRegion(lensLayer);
        }

        public geolocigRegion createLensRegion (baseSoilLayer lensLayer)
        {
           

            geolocigRegion retval = new geolocigRegion();
            retval.myLayer = lensLayer;
       
            lensList.Add(retval);
            return retval;
        }

        /// <summary>
        /// Triangulates a small surface from the border centre and border vertices at the lens's
        /// lower level, then runs the slope function against upperHor to get the lens surface. If
        /// that surface has triangles, a copy of upperHor is cut by it and split in two:
        /// newUpperHor and nextUpperHor. If it has none, both out parameters stay null.
        /// </summary>
        private dgmHorizon createLensHorizon(baseSoilLayer locLayer, dgmHorizon upperHor, out dgmHorizon newUpperHor, out dgmHorizon nextUpperHor)
        {
            newUpperHor = null;
            nextUpperHor = null;
            if (upperHor == null)
            {
                return null;
            }
            dgmHorizon tmpLensTri = new dgmHorizon();
            GeoExtents ge = borderline.GetExtents();
            tmpLensTri.IF_CreateSearchData(ge);
            GeoPoint3D tmpPoint = new GeoPoint3D();
            tmpPoint.set3D (centerOfBorder);
            tmpPoint.Z = locLayer.LowerLevel;
            zalroRia.constrainedTriangulationVertex addPoint = tmpLensTri.InternalTriangulation.InternalPointData.AddPointWithCheck (tmpPoint);
            
 
            foreach (CommonDataLineVertex cdl in borderline.VertexList)
            {
              
                tmpLensTri.InternalTriangulation.InternalPointData.AddPointWithCheck(cdl);
            }
            tmpLensTri.PerformTriangulation();
                dgmHorizon upperLens = null;
                dgmHorizon cut2Horizon = null;
                solsaBex.PC_SlopeParameter sp = new solsaBex.PC_SlopeParameter()
                {
                    name = "uncut horizon", 
                    KZ = 99,
                    slopeDegreeUp = 1,
                    slopeDegreeDown =1,

                    addLineGroup = false,
                    addUnCutHorizons = false, 
                    createVolume = false,
                    sideDef = GeoTool.SideDef.SideMiddle,
                };
            HorizonPairContainer hpair;
            bool result;
            upperLens = TC_FunctionSlope.Instance.CreateHorionsWithEmbankment(upperHor, tmpLensTri, sp, out hpair, out result);

          dgmModuleInterface._Instance.AddHorizonNode(upperLens);



                // Triangles of the cut copy that SetAllCorrespondingTrianglesUnused marks for
                // upperLens are left out of nextUpperHor. Flipping every flag afterwards keeps
                // only those marked triangles in cut2Horizon when unused ones are removed.
                if (upperLens.InternalTriangulation.GetTriangleCount() > 0)
                {
                    upperLens.InternalPropertyData.Name = "SoilLayer";
                    upperLens.InternalPropertyData.GruppenName = garvotor_Fachkonzept.groupName;
                    dgmModuleInterface._Instance.AddHorizonNode(upperLens);
                    dgmHorizon newLowerHor = upperHor.CreateCopy(false, true);

                    bridaVik.TriangulationCutInterface tci = new bridaVik.TriangulationCutInterface();

                    tci.SetData(newLowerHor, upperLens, true);

                    tci.PerformStandardSolutionCutOnly();
                    cut2Horizon = (dgmHorizon)tci.GetSourceHorizonOne();

                    cut2Horizon.SetAllCorrespondingTrianglesUnused(upperLens);
                    ReadOnlyCollection<Triangle> dummyList = cut2Horizon.GetTriangleList();
                    // lower Horizon
                    nextUpperHor = new dgmHorizon();
                    ge = new GeoExtents();
                    foreach (Triangle t in dummyList)
                    {
                        t.GetGeoExtents(ge);
                    }
                    nextUpperHor.IF_CreateSearchData(ge);
                    foreach (Triangle t in dummyList)
                    {
                        if (t.IsCurrentlyUsedTriangle == true)
                        {
                            Triangle addTri = nextUpperHor.AddTriangleByVerticesWithCheck(t.Vertex1, t.Vertex2, t.Vertex3);
                        }
                    }

                    foreach (Triangle t in dummyList)
                    {
                        t.IsCurrentlyUsedTriangle = !t.IsCurrentlyUsedTriangle;
                    }
                    cut2Horizon.InternalTriangulation.Groups.RemoveUnusedTriangles();
                    cut2Horizon.PerformCalculateHullData();
                // upper Horizon
                cut2Horizon.InternalPropertyData.Name = "SoilLayer Neu";
                    cut2Horizon.InternalPropertyData.GruppenName = garvotor_Fachkonzept.groupName;
                    dgmModuleInterface._Instance.AddHorizonNode(cut2Horizon);
                    newUpperHor = cut2Horizon;

                    // The lens surface is added to the remaining triangles, so the next layer
                    // starts from the combined surface.
                    nextUpperHor.IF_AddHorizonTrianglesWithoutPoints(upperLens);
                    nextUpperHor.InternalPropertyData.Name = "SoilLayer Next";
                    nextUpperHor.InternalPropertyData.GruppenName = garvotor_Fachkonzept.groupName;
                    dgmModuleInterface._Instance.AddHorizonNode(nextUpperHor);
                }
   
                
                dgmModuleInterface._Instance.PerformCompleteRefresh();
                return upperLens;
            
        }

        /// <summary>
        /// Builds a horizon for one ordinary layer from the layer's lower level at the centre of
        /// each drill hole that has it. Fewer than three such points shows a message and returns
        /// null.
        /// </summary>
        private dgmHorizon createSingleLayersDGMnew(baseSoilLayer actlayer, bool addHorizon)
        {
            dgmHorizon ret = null;
            if (actlayer ==  null)
            {
                return ret;
            }

            List<GeoPoint3D> newPoints = new List<GeoPoint3D>();
            System.Drawing.Color actlayerColor = System.Drawing.Color.Gray;
            baseSoilLayer actLayer = null;
            int count = 0; 
            foreach (garvotor_drillHole idh in drillHoles)
            {

                actLayer = idh.getLayer(actlayer);
                if (actLayer != null)
                {
                    GeoPoint3D tmp = new GeoPoint3D(idh.CenterPoint);
                    if (count == 0)

                    {
                        actlayerColor = actLayer.Color;
                    }
                    tmp.Z = actLayer.LowerLevel;
                    
                        newPoints.Add(tmp);

                }
            }
            if (newPoints.Count < 3)
            {
               DialogResult boxresult = garvotorMessageBox.ShowMessage ("Für einen Layer wurden keine Werte gefunden!", "Fehler");
                return ret;
            }

            // Passing an empty upper horizon name makes createHorizon fit the border heights by
            // cutting toward the centre.
            ret = createHorizon (actlayer.LayerName, actlayerColor,  newPoints, borderline, "");
            ret.InternalPropertyData.GruppenName = garvotor_Fachkonzept.groupName;
            ret.PerformCalculateHullData();
            if (addHorizon == true)
            {
                garvotor_Fachkonzept.addDGMHor(ret);
            }
           

            return ret;
        }

        /// <summary>
        /// Runs the whole model build in the needed order. The centre point must exist before any
        /// border work, and the number counter is seeded from the highest existing number. The
        /// terrain horizon is built only for a main region, and lower levels are set before
        /// analyseData reads the layers.
        /// </summary>
        public void createDGMHorizons(bool isMain, bool addHorizon, bool addVOL)
        {
            volBufferList.Clear();
           
            if (createCenterPoint() == false)
            {
                garvotorMessageBox.ShowMessage("Auto-Schwerpunkt konnte nicht berechnet werden, Vorgang wird abgebrochen", "Fehler");
                return;

            }
            lastkz = dgmModuleInterface._Instance.GetHighestKZ();

            // creates DGM-Horizon for "real" Layers
            if (isMain)
            {
                createSoilHorizon (addHorizon);
            }

            drillHoleContainer._Instance.setLowerLevels();
            analyseData();


            bool layerResult = createLayersDGMnew(addHorizon, addVOL);
        }

        // Volume Creation
        private void createVolume(volumeBuffer vB)
        {
            // Corrected copies of both horizons are passed to the volume tool; on failure its
            // message is shown.
            dgmHorizon upperHor = vB.upperHor.createHorizonCopyWithCorrection();
            dgmHorizon lowerHor = vB.lowerHor.createHorizonCopyWithCorrection();

            VolumeCreationTool vct = new VolumeCreationTool();
            string errMsg;
            if (vct.PerformWithTriangulations (upperHor.InternalTriangulation, lowerHor.InternalTriangulation, vB.volName, vB.myColor, out errMsg)== false)
            {
                DialogResult boxresult = garvotorMessageBox.ShowMessage(errMsg, "Fehler");

            }

            
            VolumeObject3D newVol = vct.ResultVolume;
            newVol.myType = volumeType.sonstige;
            newVol._Color = vB.myColor;
            newVol._Name = vB.volName;

            // Each buffered attribute becomes a string property on the new volume.
            foreach (attibBuffer ab in vB.attribList)
            {
                 newVol.Properties.SetPropertyValueAsString(ab.attribName, ab.attribVal);
            }

            projectManagermentInterface._Instance.CurrentMasterProject.addVolume(vct.ResultVolume);
        }

        /// <summary>
        /// Triangulates the drill hole centre points, with their own Z values, into the terrain
        /// horizon; with no drill holes it returns null and leaves soilHorizon unchanged.
        /// </summary>
        public dgmHorizon createSoilHorizon (bool addHorizon)
        {
             List<GeoPoint3D> newPoints = new List<GeoPoint3D>();
            System.Drawing.Color ownColor = System.Drawing.Color.LimeGreen;
            foreach (garvotor_drillHole idh in drillHoles)
            {
                    newPoints.Add(new GeoPoint3D(idh.CenterPoint));
               
            }
            if (newPoints.Count < 1)
            {
                return null;
            }
            soilHorizon = createHorizon ("Terrain",ownColor, newPoints, borderline, "");
            soilHorizon.InternalPropertyData.GruppenName = garvotor_Fachkonzept.groupName;
            soilHorizon.PerformCalculateHullData();
            if (addHorizon == true)
            {
                garvotor_Fachkonzept.addDGMHor(soilHorizon);
            }
            return soilHorizon;
        }

        private solsaBex.isl_interface_dgmHorizon findHorizonByName(string horName)
        {
            foreach (solsaBex.isl_interface_dgmHorizon dgmH in solsaBex.InterfaceModuleDGM._Instance.IF_GetHorizonList())
            {
                // The name comparison ignores case, since both sides are upper-cased.
                if (dgmH.IF_GetPropertyName().ToUpper() == horName.ToUpper())
                {
                    return dgmH;
                }
            }
            return null;
        }
        /// <summary>
        /// Every call uses up one number: with lastkz at 12 the horizon is numbered "13", formatted
        /// with no decimals.
        /// </summary>
        private dgmHorizon createHorizon(string name, System.Drawing.Color layerColor, System.Collections.Generic.List<GeometrieManager.GeoPoint3D> pointList, CommonDataNamedLine border, string upperHorName)
        {
            dgmHorizon retval = new dgmHorizon();
            retval.IF_SetPropertyName (name);
            lastkz++;
            string kzStringTmp = talneRa.formatTool.formatedStr((double)lastkz, 0);
            retval.IF_SetPropertyKennziffer(kzStringTmp);
            retval.IF_SetPropertyTriangleColor(layerColor);

            foreach (GeoPoint3D gp in pointList)
            {
                constrainedTriangulationVertex ctv = retval.AddPoint(gp.X, gp.Y, gp.Z, "", "");

            }

           bool result =  retval.IF_PerformTriangulation();

            // An empty upperHorName sets border heights by cutting the horizon; otherwise the
            // border vertices are added with their own Z values and the surface is triangulated
            // again.
            if (upperHorName.Length < 1)
            {
                bool hasBorderTest = addHorizonBorder(ref retval, border);
            }
            else
            {
                dgmHorizon referenceHorizon = (dgmHorizon)findHorizonByName(upperHorName);
                foreach (CommonDataLineVertex cdv in border.VertexList)
                {
                    constrainedTriangulationVertex tmpV = retval.InternalTriangulation.InternalPointData.AddPointWithCheck(cdv);
                }
                retval.PerformTriangulation();
            }
            
            retval.PerformCalculateHullData();
            return retval;
        }

        /// <summary>
        /// For each border vertex, cuts the horizon along the line toward centerOfBorder and
        /// extrapolates the height at the vertex from the first two cut points.
        /// </summary>
        public bool addHorizonBorder(ref dgmHorizon hor, CommonDataNamedLine border)
        {
            GeoObjectPolyline3D gop = border.CreatePolyline3D();
            solsaBex.isl_interface_dgmFunctionFreeCut icut = solsaBex.InterfaceModuleDGM._Instance.IF_CreateToolFreeCut();
            solsaBex.isl_interface_dgmFunctionFreeCut_ResultStationCompound ics = null;
            double distOne = 0;
            double distTwo = 0;
            double zOne  = 0;
            double zTwo = 0;
            GeoExtents myExt = border.GetExtents();
            hor.IF_CreateSearchData(myExt);
            foreach (GeoPoint3D gp in gop.PL)
            {
                try
                {
                    ics = icut.IF_PerformSingleCut(hor, gp, centerOfBorder);
                }
                catch (Exception Ex)
                {
                    // A failing cut stops at once with a message, leaving the vertices added so
                    // far untriangulated.
                    garvotorMessageBox.ShowMessage("Fehler beim Einschneiden in Geometrie:\n" + Ex.Message, "Fehler");
                    return false;
                }
                if (ics == null)
                {
                 var boxresult = garvotorMessageBox.ShowMessage("Schnitt ungültig an Stelle x:" + talneRa.formatTool.formatedStr(centerOfBorder.X, 2) + " y: " + talneRa.formatTool.formatedStr(centerOfBorder.Y, 2) + "\nBehandlung geometrie vermutlich Fehlerhaft");
                    // A null cut result only aborts when the user answers Yes; otherwise this
                    // vertex is skipped.
                    if (boxresult == DialogResult.Yes)
                    {
                        return false;
                    }

                }
                else
                {
                    List<solsaBex.isl_interface_dgmFunctionFreeCut_CutResultPoint> cutList = ics.IF_GetCutPointList();
                    // Two cut points are needed for extrapolation; fewer returns false without
                    // triangulating again.
                    if (cutList.Count < 2)
                    {
                        return false;
                    }
                    distOne = cutList[0].IF_GetDistance();
                    distTwo = cutList[1].IF_GetDistance();
                    zOne = cutList[0].IF_GetCutPoint().Z;
                    zTwo = cutList[1].IF_GetCutPoint().Z;
                    // Straight-line extrapolation to distance zero: cuts at distance 2, height 10
                    // and distance 4, height 12 give (10 - 12) / 2 * 4 + 12 = 8.
                    gp.Z = ((zOne - zTwo) / (distTwo - distOne)) * distTwo + zTwo;
                    constrainedTriangulationVertex myPoint = hor.InternalTriangulation.InternalPointData.AddPointWithCheck(gp);
                }

            }
            // Runs once after all border vertices are in, so the hull follows the new border
            // points.
            hor.PerformTriangulation();
            return true;
        }
    }
}
