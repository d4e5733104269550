/*
 * Builds 3D solids from closed polylines in two ways. ModellingToolLayerDefinition collects
 * layers, outline polylines and an optional cut-edge triangulation, then passes them to
 * VolumeLayerTool in Perform and copies the resulting volumes, with each layer's colour and name,
 * into ResultVolumeList. ModellingToolExtrusionStack extrudes the same outline-with-holes once per
 * step, stacking the steps on top of each other by summing their heights. Both tools must be
 * filled through their setters before Perform is called.
 */
using valtenia.VectorGeometry;
using GeometrieManager;
using solsaBex;
using ralvelin;
using zalroRia;
using System;
using System.Collections.Generic;
using System.Linq;

namespace evmeTro.ModellingFramework
{
    /// <summary>
    /// Holder whose triangulation container is created with the object; extrusion steps write their
    /// generated geometry into it.
    /// </summary>
    public class ModellingObject
    {
        public TriangulationContainer LocalTriangulation = new TriangulationContainer();
    }


    public abstract class ModellingToolBaseClass
    {
        public abstract bool Perform();
    }

    public class ModellingToolLayerDefinition : ModellingToolBaseClass
    {

        /// <summary>
        /// Pairs a layer object with the colour and name that Perform later puts on the matching
        /// result volume.
        /// </summary>
        private class LayerEntry
        {
            public garvotor_interface_oberbauten3D_schicht Layer;
            public System.Drawing.Color ObjectColor = System.Drawing.Color.Brown;
            public string ObjectName = string.Empty;
        }
        private TriangulationContainer CutEdgeData;
        private List<LayerEntry> LayerEntryList = new List<LayerEntry>();
        private List<GeoObjectPolyline3D> LineList = new List<GeoObjectPolyline3D>();
        public List<(VolumeObject3D Volume, GeoObjectPolyline3D TopLine, GeoObjectPolyline3D BottomLine)> ResultVolumeList = new List<(VolumeObject3D Volume, GeoObjectPolyline3D TopLine, GeoObjectPolyline3D BottomLine)>();

        /// <summary>
        /// Appends rather than replaces, so repeated calls add more lines. In Perform the first
        /// line in the list becomes the outer boundary and every later one becomes a hole.
        /// </summary>
        public void SetDataByLineList(List<GeoObjectPolyline3D> lines)
        {
            LineList.AddRange(lines);
        }

        public void SetCutEdgeData(isl_interface_triangulationContainer horizon)
        {
            // The cast goes through object, so it throws InvalidCastException unless the passed
            // instance is really a TriangulationContainer. A null argument leaves CutEdgeData
            // null, and Perform then skips it.
            this.CutEdgeData = (TriangulationContainer)(object)horizon;
        }

        public void SetDataByPositionList(List<isl_interface_commonData_Position> poslist, bool opositeDirection)
        {
            // Replaces earlier entries. Positions with a thickness of zero or less are skipped, so
            // entry indices need not match positions in poslist.
            this.LayerEntryList.Clear();
            foreach (isl_interface_commonData_Position pos in poslist)
            {
                if (pos.IF_GetThickness() > 0)
                {
                    garvotor_interface_oberbauten3D_schicht pl = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateSchicht();
                    pl.IF_SetName(pos.IF_GetDisplayName());
                    pl.IF_SetDicke(pos.IF_GetThickness());
                    // The sign is flipped after the thickness is stored, e.g. a thickness of 0.3
                    // becomes -0.3.
                    if (opositeDirection) 
                    { 
                        pl.IF_SetDicke(pl.IF_GetDicke() * -1); 
                        
                    }
                    pl.IF_SetWinkelLinks(0);
                    pl.IF_SetWinkelRechts(0);
                    LayerEntry le = new LayerEntry();
                    le.Layer = pl;
                    le.ObjectColor = pos.IF_GetDisplayColor();
                    le.ObjectName = pos.IF_GetKurztext();
                    this.LayerEntryList.Add(le);
                }
            }
        }
        public void SetDataByLayer(garvotor_interface_oberbauten3D_oberbau layer)
        {
            // Appends every layer of the given set without clearing, so combining it with
            // SetDataByPositionList or calling it twice adds to the existing entries.
            for (int i = layer.IF_getSchichtenCount(), j = 0; j < i; j++)
            {
                garvotor_interface_oberbauten3D_schicht pl = layer.IF_GetSchicht(j);
                LayerEntry le = new LayerEntry();
                le.ObjectName = pl.IF_GetName();
                le.ObjectColor = pl.IF_GetFarbe();
                le.Layer = pl;
                this.LayerEntryList.Add(le);
            }
        }

        public override bool Perform()
        {
            bool res = false;
            // Cleared first, so a failed run leaves the list empty rather than holding old
            // results.
            this.ResultVolumeList.Clear();
            garvotor_interface_oberbauten3D_oberbau pol = InterfaceModuleOBERBAUTEN3D._Instance.IF_CreateOberbau();
            foreach (LayerEntry le in this.LayerEntryList)
            {
                pol.IF_AddSchicht(le.Layer);
            }
            // With no layer entries nothing is built and Perform returns false.
            if (pol.IF_GetSchichten().Count > 0)
            {
                VolumeLayerTool test = new VolumeLayerTool();
                test.AddLayer(pol);
                bool isFirstLine = true;
                foreach (var line in this.LineList)
                {
                    // The first polyline opens the outer line and each later one opens a hole
                    // line, so the order of LineList decides which curve is the boundary.
                    if (isFirstLine)
                    {
                        test.StartNewLine();
                        isFirstLine = false;
                        foreach (GeoPoint3D p in line.PL)
                        {
                            test.AddLinePoint(p);
                        }
                    }
                    else
                    {
                        test.StartNewHoleLine();
                        foreach (GeoPoint3D p in line.PL)
                        {
                            test.AddHoleLinePoint(p);
                        }
                    }
                }
                if (CutEdgeData != null) test.SetCutEdgeData(this.CutEdgeData);
                bool con = test.CreateVolume(false);
                if (con)
                {
                    // Result volume i is given the colour and name of LayerEntryList[i], which
                    // assumes the tool returns volumes in layer order and no more volumes than
                    // there are entries.
                    for (int i = 0; i < test.ResultVolumeList.Count; i++)
                    {
                        VolumeLayerTool.ResultVolumeData resvol = test.ResultVolumeList[i];
                        LayerEntry lay = LayerEntryList[i];
                        resvol.Volume._Color = lay.ObjectColor;
                        resvol.Volume._Name = lay.ObjectName;
                        ResultVolumeList.Add((resvol.Volume, resvol.TopLine, resvol.BottomLine));
                    }
                    res = true;
                }
            }
            return res;
        }
    }

    public class ModellingToolExtrusionStack : ModellingToolBaseClass
    {
        /// <summary>
        /// One slab of the stack: its base height is assigned in Perform and its geometry goes into
        /// its own ModellingObject.
        /// </summary>
        private class ExtrusionStep
        {
            public double BaseHeight = 0;
            public double ExtrusionHeight = 0;
            public ModellingObject VolumeObject = new ModellingObject();

            public void Perform(ModellingToolExtrusionStack tool)
            {
                TriangulatedExtrusion ex = new TriangulatedExtrusion();
                ex.CS.Define3D(BaseHeight);                
                // BaseExtrusionCurves[0] is the outline and all later curves are holes; an empty
                // curve list makes this index throw.
                ex.SetByPolyline(tool.BaseExtrusionCurves[0].Create2DPolyline(), false, true, this.ExtrusionHeight);
                int hc = 1;
                while (hc < tool.BaseExtrusionCurves.Count)
                {
                    ex.AddHoleByPolyline(tool.BaseExtrusionCurves[hc].Create2DPolyline(), false);
                    hc++;
                }                
                 ex.Perform(VolumeObject.LocalTriangulation);
            }
        }


        /// <summary>
        /// Shared by every step, so all slabs have the same footprint; Clear does not reset it.
        /// </summary>
        public List<GeoObjectPolyline3D> BaseExtrusionCurves = new List<GeoObjectPolyline3D>();
        private List<ExtrusionStep> StepList = new List<ExtrusionStep>();

        public void Clear()
        {
            this.StepList.Clear();
        }
        public void AddExtrusionStep(double height)
        {
            ExtrusionStep es = new ExtrusionStep();
            es.ExtrusionHeight = height;
            StepList.Add(es);
        }


        public override bool Perform()
        {
            bool res = false;
            // Base heights are running sums, e.g. steps of 2 and 3 get bases 0 and 2 and end at 2
            // and 5. They must all be set before any step is extruded.
            double z = 0;
            foreach (ExtrusionStep es in StepList)
            {
                es.BaseHeight = z;
                z = es.BaseHeight + es.ExtrusionHeight;
            }
            foreach (ExtrusionStep es in StepList)
            {
                es.Perform(this);
            }
            return res;
        }
    }

}
