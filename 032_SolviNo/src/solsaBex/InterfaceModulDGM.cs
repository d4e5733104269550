/*
 * Provides a static slot for the DGM module interface, null until assigned. The class implements
 * that interface together with the slope-function interface, and also holds the pit-line type enum
 * and the parameter class for the embankment methods. IF_CreateHorizon() returns null and
 * IF_PerformLocalGraphicRefresh does nothing. Every other member throws NotImplementedException.
 * Members marked virtual can be overridden by a subclass.
 */
using System;
using System.Collections.Generic;
using valtenia.VectorGeometry;
using GeometrieManager;
using solvino;
using zalroRia;

namespace solsaBex
{
    /// <summary>
    /// Because one class implements both interfaces, one instance can sit in _Instance and also
    /// serve wherever the slope-function interface is expected.
    /// </summary>
    public class InterfaceModuleDGM : garvotor_interface_moduleDGM, isl_interface_dgmFunctionSlopeNew
    {
        private static garvotor_interface_moduleDGM _instance;
        public InterfaceModuleDGM()
        {

        }
        public static garvotor_interface_moduleDGM _Instance
        {
            get
            {
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }


        #region Basis
        public void IF_AddHorizonNode(isl_interface_dgmHorizon dgm)
        {
            throw new NotImplementedException();
        }
        public void IF_AddHorizonNode(isl_interface_dgmHorizon dgm, string name, string kennziffer)
        {
            throw new NotImplementedException();
        }
        public void IF_Clear()
        {
            throw new NotImplementedException();
        }
        public isl_interface_dgmFunctionFreeCut IF_CreateToolFreeCut()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Returns null instead of a horizon, so callers must check the result. Because the method
        /// is virtual, a subclass can return a real horizon.
        /// </summary>
        public virtual isl_interface_dgmHorizon IF_CreateHorizon()
        {
            return null;
        }
        public virtual isl_interface_dgmHorizon IF_GetCurrentHorizon()
        {
            throw new NotImplementedException();
        }
        public virtual isl_interface_dgmHorizon IF_GetHorizonByKennziffer(string kz)
        {
            throw new NotImplementedException();
        }
        public List<isl_interface_dgmHorizon> IF_GetHorizonList()
        {
            throw new NotImplementedException();
        }
        public void IF_PerformCompleteRefresh()
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// params lets callers pass any number of arguments; with none, values is an empty array.
        /// </summary>
        public virtual bool IF_PerformConnectionCAD(params object[] values)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// Returns without doing anything; a subclass can override it.
        /// </summary>
        public virtual void IF_PerformLocalGraphicRefresh()
        {
            
        }
        public virtual void IF_RegisterModule()
        {
            throw new NotImplementedException();
        }
        public void IF_RemoveHorizon(isl_interface_dgmHorizon dgm)
        {
            throw new NotImplementedException();
        }
        #endregion


        /// <summary>
        /// This non-virtual overload sits beside the virtual parameterless IF_CreateHorizon, so
        /// overriding that one leaves this one unchanged.
        /// </summary>
        public isl_interface_dgmHorizon IF_CreateHorizon(IFGeoExtents3D extents, string name, string kennziffer, double neigungswinkel, double richtungswinkel, bool addToProject)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_CreateNewDgmByPitContainer(string horizonName, List<GeometrieManager.pitBreakLineContainer> pitLineContainer, garvotor_interface_geoObjectPolyline hull, bool addToProject)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_CreateNewDgmByHorizonAndBorder(isl_interface_dgmHorizon dgm, string newName, GeometrieManager.GeoObjectPolyline3D newBoder)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// hasErrors is an out parameter, so any implementation must assign it before a normal
        /// return.
        /// </summary>
        public List<Triangle> IF_GetTrianglesByHull(List<constrainedTriangulationVertex> hull, List<constrainedTriangulationEdge> holeList, List<constrainedPolygon> breaklines, bool switchOrientation, out bool hasErrors)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_CreateNewDgmByPolylines3D(string horizonName, List<GeoObjectPolyline3D> polylist, bool addToTree, bool createBoder)
        {
            throw new NotImplementedException();
        }

        public int IF_GetNextKZ()
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmFunctionTriangulationCreationData IF_CreateTriangulationCreationData()
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmFunctionTriangulationCreationTool IF_CreateTriangulationCreationTool()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// The enum is nested in InterfaceModuleDGM, so callers write
        /// InterfaceModuleDGM.PitPolylineTypeDef. Members take implicit values 0 to 9 in
        /// declaration order, which makes Undefined the type's default value. Inserting a member
        /// before the end renumbers every later member, which matters wherever these values are
        /// stored or compared as numbers.
        /// </summary>
        public enum PitPolylineTypeDef { Undefined, BottomLine,OuterHull,SideLine,BuildingLine, BuildingLineTemp, BottomLineTemp, OuterHullTemp,
            // named by 006: the front pit line and the connecting line of a manhole pit
            VorderPit, Verbindung }

        public garvotor_interface_dgmFunctionPit_Polyline3D IF_CreateFunctionPitPolyline3D()
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_dgmFunctionPit_Polyline3D IF_CreateFunctionPitPolyline3D(garvotor_interface_geometry_polyline3D polyline, PitPolylineTypeDef type)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmFunctionPit_HorizonData IF_CreateFunctionPitHorizonData()
        {
            throw new NotImplementedException();
        }

        public void IF_CreateFunctionPitInterface_Start()
        {
            throw new NotImplementedException();
        }

        public void IF_CreatePitInterface_AddCuttingHorizon(isl_interface_dgmFunctionPit_HorizonData horizonData)
        {
            throw new NotImplementedException();
        }

        public void IF_CreatePitInterfaceUnion(List<isl_interface_dgmFunctionPit_HorizonData> horizonData)
        {
            throw new NotImplementedException();
        }

        public bool IF_CreatePitInterface_UnionResultExists()
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_CreatePitInterface_GetUnionResultHorizon()
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmFunctionPit IF_CreateFunctionPit()
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_CreateCopyWithoutPoints(bool copyEdges)
        {
            throw new NotImplementedException();
        }

        public List<isl_interface_dgmHorizon> IF_ImportREB(out string filename)
        {
            throw new NotImplementedException();
        }

        public bool IF_AddMergedHorizonToProject(isl_interface_dgmHorizon resultHorizonNotReady)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon createSlopeHorizon(isl_interface_dgmHorizon maindgm, isl_interface_dgmHorizon pitdgm, double angleUpside, double angleDownside, string basename, int baseKZ, bool createvolume)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_mergeTwoHorizonsSilent(isl_interface_dgmHorizon firstHorizon, isl_interface_dgmHorizon secodHorizon)
        {
            throw new NotImplementedException();
        }

        public garvotor_interface_volumeObject3D IF_createVolume(isl_interface_dgmHorizon firstHorizon, isl_interface_dgmHorizon secodHorizon, string name, bool adToProject)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_CreateEmbankmentsOnLine(isl_interface_commonDataNamedLine sourceLine, isl_interface_dgmHorizon targetHorizonExt, PC_SlopeParameter slopeParam)
        {
            throw new NotImplementedException();
        }

        public isl_interface_dgmHorizon IF_CreateHorionsWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam)
        {
            throw new NotImplementedException();
        }

        public IHorizonPairContainer IF_CreateHorionContainerWithEmbankment(isl_interface_dgmHorizon sourceHorion, isl_interface_dgmHorizon targetHorizon, PC_SlopeParameter slopeParam)
        {
            throw new NotImplementedException();
        }
    }
    /// <summary>
    /// Holds the options for the embankment methods. As a class it is passed by reference, so one
    /// instance shared between calls sees every change made to it. Without explicit initializers,
    /// createVolume is false; both slope degrees, KZ and fixDist are 0; and name and
    /// LineOffsetOptions are null. addUnCutHorizons, addLineGroup and addToProject start as true.
    /// </summary>
    public class PC_SlopeParameter
    {
        public bool createVolume;
        public double slopeDegreeUp;
        public double slopeDegreeDown;
        public string name;
        public int KZ;
        public GeoTool.SideDef sideDef;
        public bool addUnCutHorizons = true;
        public bool addLineGroup = true;
        public double fixDist;
        public bool addToProject = true;
        /// <summary>
        /// This is the only member that is a property rather than a field, so it works in an object
        /// initializer but cannot be passed by ref.
        /// </summary>
        public solvino.zalroRia.LineOffsetTriangulator.IOffsetOptions LineOffsetOptions { get; set; }
        

        /// <summary>
        /// With no initializer, resultType holds the default value of SlopeResultTypes.
        /// </summary>
        public SlopeResultTypes resultType;
    }
}
