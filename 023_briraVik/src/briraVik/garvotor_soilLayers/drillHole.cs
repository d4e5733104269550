/*
 * Keeps the project's drill holes and geological regions in one shared container, and models each
 * hole as a stack of soil layers below its center point. setLowerLevels derives each layer's
 * bottom from the layer thicknesses. createDrillHoleVolumes then extrudes each layer into a pipe
 * segment, held in triangleContainerList, for 3D drawing. The container and each hole read and
 * write themselves in a fixed field order chosen by the stream version. After loading,
 * setDataAfterLoad links the regions and loads the layer attributes, and it does this only once.
 * updateLayerValues carries edits to a layer definition into every hole, and only the holes that
 * contain that layer are rebuilt and redrawn.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using caldero;
using GeometrieManager;
using solsaBex;
using System.Collections.ObjectModel;
using lorlaZa;
using System.Drawing;
using telsaLor;
using torvaRel;
using talneRa;


using bridaVik;
using briraVik.isl_soilLayers;



namespace briraVik.garvotor_soilLayers
{
    /// <summary>
    /// Singleton that holds every drill hole and region; the private constructor means all access
    /// goes through _Instance.
    /// </summary>
    public class drillHoleContainer : InterfaceReferenceGUID, SerializationInterface
    {

        private GUIDReferenceID _internalReferenceID = new GUIDReferenceID();

        static private drillHoleContainer instance;
        private List<garvotor_drillHole> drillHoles = new List<garvotor_drillHole>();
        public List<geolocigRegion> regionList = new List<geolocigRegion>();

        /// <summary>
        /// Starting value only; setDefaultRadius overwrites it with the first hole's radius.
        /// </summary>
        public double defaultRadius = 0.3;

        /// <summary>
        /// Set by setDataAfterLoad so its post-load work runs at most once per instance.
        /// </summary>
        public bool isDataLoaded = false;

        private drillHoleContainer()
        {
        }

        /// <summary>
        /// Created on the first read; every later read returns that same instance.
        /// </summary>
        static public drillHoleContainer _Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new drillHoleContainer();
                }
                return instance;
            }
        }

        /// <summary>
        /// Callers cannot add or remove holes through this wrapper, only through addDrillHole and
        /// delDrillHole; the hole objects themselves can still be changed.
        /// </summary>
        public ReadOnlyCollection<garvotor_drillHole> DrillHoles
        {
            get { return drillHoles.AsReadOnly(); }
        }

        /// <summary>
        /// Never returns null: if there are no regions, a new empty one is appended and returned,
        /// so reading this property can change regionList.
        /// </summary>
        public geolocigRegion mainRegion
        {
            get
            {
                if (regionList.Count == 0)
                {
                    geolocigRegion nHr = new geolocigRegion();
                    regionList.Add(nHr);
                }
                return regionList[0];
            }
        }

        /// <summary>
        /// Compares the ID against every layer of every hole, so a layer used by even one hole
        /// counts as in use.
        /// </summary>
        public bool isLayerInUse(Guid idToDel)
        {
            foreach (garvotor_drillHole aHole in drillHoles)
            {
                foreach (baseSoilLayer oLay in aHole.LayerDefList)
                {
                    if (oLay.MyID == idToDel)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        public void refreshLayersOfAllHoles()
        {
            foreach (garvotor_drillHole aHole in drillHoles)
            {
                aHole.refreshLayers();
            }
        }


        public GUIDReferenceID GetID()
        {
            return _internalReferenceID;
        }

        /// <summary>
        /// Each branch reproduces the field order of one stream version, and moving any call shifts
        /// every field read after it. Only version 5 stores the reference ID, and it comes first.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(5);
            // Versions 2 and 3 store this extra object after the region list; the later versions
            // do not.
            CommonDataNamedLine cn = new CommonDataNamedLine();
            if (cb.SerializationVersion == 5)
            {
                SerializationInterface a = cb.AddObject(_internalReferenceID);
                cb.AddGenericObjectList(drillHoles);
                cb.AddGenericObjectList(regionList);
                // The soil layer definitions are stored inside this container's record in versions
                // 3 to 5.
                allSoilLayers._Instance.DefineSerializationData(cb);
            }else if(cb.SerializationVersion == 4)
            {
                cb.AddGenericObjectList(drillHoles);
                cb.AddGenericObjectList(regionList);
                allSoilLayers._Instance.DefineSerializationData(cb);
            }else if (cb.SerializationVersion == 3)
            {
                cb.AddGenericObjectList(drillHoles);
                cb.AddGenericObjectList(regionList);
                SerializationInterface a = cb.AddObject(cn);
                allSoilLayers._Instance.DefineSerializationData(cb);
            }else if (cb.SerializationVersion == 2)
            {
                cb.AddGenericObjectList(drillHoles);
                cb.AddGenericObjectList(regionList);
                SerializationInterface a = cb.AddObject(cn);

            }else if(cb.SerializationVersion == 1)
            {
                // Version 1 streams hold a homogenRegion list between the holes and the regions;
                // it is read into this local list and then dropped.
                List<homogenRegion> helpOld = new List<homogenRegion>();
                cb.AddGenericObjectList(drillHoles);
                cb.AddGenericObjectList(helpOld);
                cb.AddGenericObjectList(regionList);
                SerializationInterface a = cb.AddObject(cn);
            }
        }

        public bool delRegion(geolocigRegion regionToDelete)
        {
            bool ret = regionList.Remove(regionToDelete);
            return true;
        }

        /// <summary>
        /// Once per instance, calls fillDrillHole_ListByID on each region and then loads the layer
        /// attributes.
        /// </summary>
        public void setDataAfterLoad()
        {
            if (isDataLoaded)
            {
                return;
            }
            foreach (geolocigRegion hr in regionList)
            {
                hr.fillDrillHole_ListByID();
            }
            LayerAttributes.loadAttributes();
            isDataLoaded = true;
            
        }

        /// <summary>
        /// Makes sure at least one region exists, then has each region build its DGM horizons,
        /// passing true only for the first region in the list.
        /// </summary>
        public bool createAllDGMHorizons(bool addHorizon, bool addVOL)
        {
            bool first = true;
            if (regionList.Count == 0)
            {
                geolocigRegion hr = new geolocigRegion();
                regionList.Add(hr);
            }
            foreach (geolocigRegion hr in regionList)
            {
                if (first)
                {
                    if (hr.drillHoles.Count == 0)
                    {
                        if (regionList.Count < 2)
                        {
                            // The region gets the container's list itself, not a copy, so holes
                            // added to the container later also show up in this region.
                            hr.drillHoles = drillHoles;
                        }
                    }
                }
                hr.createDGMHorizons(first, addHorizon, addVOL);
                first = false;
            }

            return true;
        }

        [Obsolete]
        public garvotor_drillHole addDrillHole(string holeName, double x, double y, double z, double radius, Guid newlayersTypeID, List<baseSoilLayer> newLayerList)
        {
            garvotor_drillHole ndh = createDrillHole(holeName, x, y, z, radius, newlayersTypeID, newLayerList);
            drillHoles.Add(ndh);
            return ndh;
        }

        public void addDrillHole(garvotor_drillHole newDrillHole)
        {
            drillHoles.Add(newDrillHole);
        }

        /// <summary>
        /// Builds a hole but does not add it to the container. The caller's layer list is stored as
        /// given, so the hole and the caller share that list.
        /// </summary>
        public garvotor_drillHole createDrillHole(string holeName, double x, double y, double z, double radius, Guid newlayersTypeID, List<baseSoilLayer> newLayerList)
        {
            garvotor_drillHole ndh = new garvotor_drillHole();
            ndh.LayerDefList = newLayerList;
            ndh.setData(holeName, x, y, z, radius, newlayersTypeID);

            return ndh;
        }

        public bool delDrillHole(garvotor_drillHole holeToDel)
        {
            return drillHoles.Remove(holeToDel);
        }

        /// <summary>
        /// Interactive pick. Returns null when the pick ends without an element or the picked
        /// object is not a garvotor_drillHole.
        /// </summary>
        public garvotor_drillHole selDrillHole()
        {
            // Only drill holes can be picked in this context.
            graphicInteractiveContext igic = dgmModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            igic.AddSelectionByType(typeof(garvotor_drillHole));
            igic.DisplayText("Abteufaufschlüsselung.");

            garvotor_drillHole rDrillHole = null;
            if (igic.SelectObject() == InputKind.InputSelect)
            {
                try
                {
                    rDrillHole = (garvotor_drillHole)igic.SelectedObject;
                }
                catch (Exception ex)
                {
                    return null;
                }
            }
            igic.CloseContext();
            return rDrillHole;
        }

        /// <summary>
        /// Does nothing when the container is empty.
        /// </summary>
        public void setDefaultRadius()
        {
            if (drillHoles.Count > 0)
            {
                defaultRadius = drillHoles[0].Radius;
            }
        }

        /// <summary>
        /// Copies color, name and both attributes from actlayer to each layer with the same ID in
        /// each hole. Only holes that had a match get their 3D layers rebuilt and redrawn, and the
        /// project refresh runs once for each such hole.
        /// </summary>
        public bool updateLayerValues(baseSoilLayer actlayer)
        {
            bool isRedrawNedded1 = false;
            foreach (garvotor_drillHole hole in drillHoles)
            {
                // Reset for each hole, so a match in one hole does not force a rebuild of the
                // next.
                isRedrawNedded1 = false;
                foreach (baseSoilLayer layerdef in hole.LayerDefList)
                {
                    if (layerdef.MyID == actlayer.MyID)
                    {
                        layerdef.Color = actlayer.Color;
                        layerdef.LayerName = actlayer.LayerName;
                        string attr1 = "";
                        string attr2 = "";
                        actlayer.getAttrib(out attr1, out attr2);
                        layerdef.setAttrib(attr1, attr2);
                        isRedrawNedded1 = true;
                    }
                }
                if (isRedrawNedded1)
                {
                    hole.createAllLayers3D();
                    hole.GetDrawDataBuffer().Redraw();
                    caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                }

            }
            return true;
        }

        /// <summary>
        /// Run this before createDrillHoleVolumes, because that step reads the LowerLevel values
        /// set here.
        /// </summary>
        public void setLowerLevels()
        {
            foreach (garvotor_drillHole ndh in drillHoles)
            {
                ndh.setMyLowerLevels();
            }
        }

        public void createDrillHoleVolumes()
        {
            foreach (garvotor_drillHole ndh in drillHoles)
            {
                ndh.createAllLayers3D();
            }
        }

        /// <summary>
        /// The holes are queued first, and the shared myGraphics object of garvotor_Fachkonzept
        /// goes last.
        /// </summary>
        public void draw2D3D(localDisplayList GL)
        {
            foreach (garvotor_drillHole dh in drillHoles)
            {


                GL.AddBufferedObject(dh);
            }
            GL.AddBufferedObject(garvotor_Fachkonzept.myGraphics);
        }
    }

    /// <summary>
    /// One drill hole: a center point, a radius and an ordered list of soil layers.
    /// triangleContainerList caches the layers' 3D geometry and is rebuilt by createAllLayers3D.
    /// </summary>
    public class garvotor_drillHole : SerializationInterface, garvotor_interface_drawable, garvotor_interface_bufferedDrawable
    {
        GeoPoint3D centerPoint = new GeoPoint3D();
        private double myRadius = 0.1;
        private string myName = "";
        public Guid DrillHoleID = Guid.Empty;
        public Guid regionID = Guid.Empty;

        /// <summary>
        /// List order is stacking order: setMyLowerLevels treats the first entry as the topmost
        /// layer.
        /// </summary>
        private List<baseSoilLayer> layerDefList = new List<baseSoilLayer>();

        public List<locTriangleContainer> triangleContainerList = new List<locTriangleContainer>();
        DrawDataBuffer LocalDrawDataBuffer = new DrawDataBuffer();

        public garvotor_drillHole()
        {
        }

        /// <summary>
        /// The copy gets a copy of each layer through copyValues, while its 3D geometry list and
        /// draw buffer start empty.
        /// </summary>
        public garvotor_drillHole createCopy()
        {
            garvotor_drillHole drillHole = new garvotor_drillHole();
            copyValues(ref drillHole);
            return drillHole;
        }
        public void copyValues(ref garvotor_drillHole destHole)
        {
            destHole.myName = myName;
            destHole.myRadius = myRadius;
            // Copies the coordinates into the destination's own point instead of sharing the
            // reference.
            destHole.centerPoint.set3D(centerPoint);
            destHole.DrillHoleID = DrillHoleID;
            destHole.regionID = regionID;
            destHole.layerDefList.Clear();
            foreach (baseSoilLayer asl in layerDefList)
            {
                destHole.layerDefList.Add(asl.createCopy());
            }
        }

        public GeoPoint3D CenterPoint
        {
            get { return centerPoint; }
            // Replaces the reference, so the hole then shares the caller's point object.
            set { centerPoint = value; }
        }

        public double Radius
        {
            get { return myRadius; }
            set { myRadius = value; }
        }

        public string MyName
        {
            get { return myName; }
            set { myName = value; }
        }

        public List<baseSoilLayer> LayerDefList
        {
            get { return layerDefList; }
            set { layerDefList = value; }
        }

        public override string ToString()
        {
            return ("Abteufaufschlüsselung:" + myName + getSubLayers());
        }

        /// <summary>
        /// Produces one "name:thickness" line per layer, with the thickness formatted to two
        /// decimals and each line ending in a newline.
        /// </summary>
        public string getSubLayers()
        {
            string ret = ""; ;
            foreach (baseSoilLayer bsl in layerDefList)
            {
                ret += bsl.LayerName + ":" + formatTool.formatedStr(bsl.Thickness, 2) + "\n";
            }
            return ret;
        }

        /// <summary>
        /// Only asks the draw buffer to redraw; the 3D geometry is not rebuilt here.
        /// </summary>
        public void refreshLayers()
        {
            GetDrawDataBuffer().Redraw();
        }

        public bool addNewLayer(baseSoilLayer newLayer)
        {
            layerDefList.Add(newLayer);
            return true;
        }

        public bool delNewLayer(baseSoilLayer layerToDel)
        {
            return layerDefList.Remove(layerToDel);
        }

        /// <summary>
        /// Matches by layer ID and returns this hole's own layer object, which need not be actLayer
        /// itself; returns null when nothing matches.
        /// </summary>
        public baseSoilLayer getLayer(baseSoilLayer actLayer)
        {
            foreach (baseSoilLayer asl in layerDefList)
            {
                Guid layID = asl.MyID;
                if (layID.Equals(actLayer.MyID))
                {
                    return asl;
                }
            }
            return null;
        }

        public bool hasLayer(baseSoilLayer actLayer)
        {
            foreach (baseSoilLayer asl in layerDefList)
            {
                if (asl.MyID.Equals(actLayer.MyID))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Only the stored name is upper-cased, so name must already be in upper case to match;
        /// returns the first match, or null.
        /// </summary>
        public baseSoilLayer getLayerDefbyName(string name)
        {
            foreach (baseSoilLayer bsl in layerDefList)
            {
                if (bsl.LayerName.ToUpper().Equals(name))
                {
                    return bsl;
                }
            }
            return null;
        }

        /// <summary>
        /// Each layer's bottom is the previous bottom minus its thickness, starting from the center
        /// point's Z. For example, Z = 100 with thicknesses 2 and 3 gives lower levels 98 and 95.
        /// </summary>
        public void setMyLowerLevels()
        {
            double lower_Element_Level = centerPoint.Z;
            foreach (baseSoilLayer bsl in layerDefList)
            {
                bsl.LowerLevel = lower_Element_Level - bsl.Thickness;
                lower_Element_Level = bsl.LowerLevel;
            }
        }

        /// <summary>
        /// Each layer runs from the bottom of the layer above down to its own LowerLevel, and the
        /// first layer starts at the center point's Z. LowerLevel therefore has to be current. For
        /// example, Z 100 with lower levels 98 and 95 gives the segments 100 to 98 and 98 to 95.
        /// </summary>
        public void createAllLayers3D()
        {
            triangleContainerList.Clear();
            double zLowerLevel = centerPoint.Z;
            foreach (baseSoilLayer bsl in layerDefList)
            {
                locTriangleContainer ltc = createSingleLayer3D(zLowerLevel, bsl.LowerLevel, bsl.Color, bsl.LayerName,bsl.GetAttib1(), bsl.GetAttib2());
                if (ltc != null)
                {
                    triangleContainerList.Add(ltc);
                }
                zLowerLevel = bsl.LowerLevel;
            }
        }

        /// <summary>
        /// The extrusion axis runs from the lower level up to the upper level at the hole's X and
        /// Y. A zero-length axis, as with a zero-thickness layer, skips the pipe, but a container
        /// is still returned with its color, type and attributes set.
        /// </summary>
        public locTriangleContainer createSingleLayer3D(double upperLevel, double lowerlever, Color color, string type, attibBuffer attr1, attibBuffer attr2)
        {
            GeoPoint3D start = new GeoPoint3D(centerPoint);
            GeoPoint3D end = new GeoPoint3D(centerPoint);
            start.Z = lowerlever;
            end.Z = upperLevel;
            locTriangleContainer ltc = new locTriangleContainer();
            ltc.myColor = color;
            ltc.myType = type;
            ltc.att1 = attr1;
            ltc.att2 = attr2;
            zalroRia.TriangulatedExtrusion te = new zalroRia.TriangulatedExtrusion();
            ltc.tC = te.TC;
            double axislength = GeoTool.Get().PointDistance3D((solsaBex.InterfacePointBase)start, (solsaBex.InterfacePointBase)end);
            if (axislength > 0)
            {
                te.CS.CreateByOriginAndDirection(start, end);
                te.CreatePipe(this.myRadius, 0, axislength, true, 20);
                try
                {
                    te.Perform();
                }
                catch (Exception ex)
                {

                }
            }
            return ltc;
        }

        /// <summary>
        /// Sets only the name, radius and center point; the layer list and the layer bottoms are
        /// left as they are.
        /// </summary>
        public void setData(string holeName, double x, double y, double z, double radius, Guid newlayersTypeID)
        {
            this.myName = holeName;
            this.myRadius = radius;
            this.centerPoint.setCoord(x, y, z);

        }

        /// <summary>
        /// Draws each cached layer in its own color; nothing appears until createAllLayers3D has
        /// filled the list.
        /// </summary>
        public void draw3D(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, true);
            foreach (locTriangleContainer ltc in triangleContainerList)
            {
                GL.AddColorDef3D(ltc.myColor);
                GL.AddTriangulationOnly3D();
                GL.AddTriangulationContainer3D(ltc.tC);
            }
        }

        /// <summary>
        /// Clears the shared temporary display list first, so that list then holds only this hole.
        /// </summary>
        public void drawMeTemp()
        {
            dgmModuleInterface._Instance.graphicConnection.TGL.Clear();
            drawMe(dgmModuleInterface._Instance.graphicConnection.TGL, true);
            dgmModuleInterface._Instance.graphicConnection.RedrawTemp();
        }

        /// <summary>
        /// Draws the plan symbol as one group tied to this hole: a circle with the hole's radius
        /// and a label offset 0.3 in X and Y from the center. A temporary drawing uses magenta and
        /// a thicker line.
        /// </summary>
        public void drawMe(localDisplayList GL, bool isTemp)
        {
            displayObjectGroup dOG = (displayObjectGroup)GL.StartGroup(this);

            GL.AddBorderFillModes(true, false);
            if (isTemp)
            {
                GL.AddColorDef(Color.Magenta, Color.LightGray);
                GL.AddLineWidth(0.1);
            }
            else
            {
                GL.AddColorDef(Color.Black, Color.Black);
                GL.AddLineWidth(0.01);
            }
            GL.AddText2D(this.ToString(), this.centerPoint.X + 0.3, this.centerPoint.Y + 0.3, 0.5);
            GL.AddCircle2D(this.centerPoint.X, this.centerPoint.Y, this.myRadius);
            GL.StopGroup();

        }

        /// <summary>
        /// Version 2 streams have no extra GUID. Older streams hold one after the name, which is
        /// read into a local and dropped. The result of each AddGUID call is assigned back to its
        /// field.
        /// </summary>
        public void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref myName);
                DrillHoleID = cb.AddGUID(DrillHoleID);
                regionID = cb.AddGUID(regionID);
                cb.AddDouble(ref myRadius);
                cb.AddObject(centerPoint);
                cb.AddGenericObjectList(layerDefList);
            }
            else
            {
                Guid olLayerID = Guid.Empty;
                cb.AddString(ref myName);
                olLayerID = cb.AddGUID(olLayerID);
                DrillHoleID = cb.AddGUID(DrillHoleID);
                regionID = cb.AddGUID(regionID);
                cb.AddDouble(ref myRadius);
                cb.AddObject(centerPoint);
                cb.AddGenericObjectList(layerDefList);
            }
        }

        /// <summary>
        /// Draws the 2D symbol first and the 3D layer volumes after it.
        /// </summary>
        public bool drawObject(lorlaZa.localDisplayList GL)
        {
            drawMe(GL, false);
            draw3D(GL);
            return true;
        }


        public DrawDataBuffer GetDrawDataBuffer()
        {
            return LocalDrawDataBuffer;
        }


    }

    /// <summary>
    /// Display data for one layer segment of a hole, filled in by createSingleLayer3D.
    /// </summary>
    public class locTriangleContainer
    {
        public zalroRia.TriangulationContainer tC;
        public attibBuffer att1, att2;
        public Color myColor = Color.Brown;
        public string myType = "";

    }

}
