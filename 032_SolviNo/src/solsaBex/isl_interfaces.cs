/*
 * Declares a set of interfaces and enum holders: DA11 parent coupling with child objects and
 * links, DachLine containers, Laengsschnitt control and form, supply pipes with culverts and
 * stations, station splitting, triangulation cut tools, undo objects and key registration. Several
 * refer to each other: a culvert links back to a pipe and holds pipe stations, the form returns
 * its control, and the cut tools exchange isl_interface_dgmHorizon objects.
 */
using System;
using System.Collections.Generic;

namespace solsaBex
{
    /// <summary>
    /// Parent side of the DA11 coupling: it holds child objects, the link containers to them and
    /// its couple module, and can map a triangulation container or a volume into 3D.
    /// </summary>
    public interface isl_interface_DA11_parentCoupleObject
    {
        string IF_GetObjectName();

        string IF_GetGroupName();

        /// <summary>
        /// Has a setter, so callers can replace the whole link list and not only edit its items.
        /// </summary>
        List<garvotor_interface_DA11_childCoupleLinkContainer> DA11Links { get; set; }

        List<garvotor_interface_DA11_childCoupleObject> IF_GetChildObjectList();

        garvotor_interface_DA11_ParentCoupleModule IF_GetCoupleModule();

        void IF_AddChildObject(garvotor_interface_DA11_childCoupleObject childObject);
        /// <summary>
        /// This overload also takes a description and a station value for the child.
        /// </summary>
        void IF_AddChildObject(garvotor_interface_DA11_childCoupleObject childObject, string description, double station);
        void IF_RemoveChildObject(garvotor_interface_DA11_childCoupleObject childObject);
        void IF_RemoveAllChildObjects();

        void IF_CreateChild_Quantitys();

        /// <summary>
        /// Both overloads take an object and return one of the same type, either a triangulation
        /// container or a volume.
        /// </summary>
        isl_interface_triangulationContainer IF_Transform3D(isl_interface_triangulationContainer container);

        garvotor_interface_volumeObject3D IF_Transform3D(garvotor_interface_volumeObject3D volume);
    }

    public interface isl_interface_DA11_stationedChildCoupleLinkContainer: garvotor_interface_DA11_childCoupleLinkContainer
    {
        double Station { get; set; }
    }

    /// <summary>
    /// Only setters are declared here: three side lengths and a name can be set, but none can be
    /// read back through this interface.
    /// </summary>
    public interface isl_interface_DA11_triangle
    {
        void IF_SetLen1(double len);
        void IF_SetLen2(double len);
        void IF_SetLen3(double len);
        void IF_SetTriangleName(string name);
    }

    public interface isl_interface_DA11_triangleArea
    {
        void IF_SetTriangleListVolume(List<isl_interface_DA11_triangle> trilist);

        void IF_SetClsCalculationLink(garvotor_interface_DA11_clsCalculationLink link);
    }

    /// <summary>
    /// Pairs a named line with a DachLineType value.
    /// </summary>
    public interface isl_interface_HB_DachLine
    {
        isl_interface_commonDataNamedLine IF_InternalLine { get; set; }

        isl_interface_HB_Definition.DachLineType _LineType { get; set; }
    }

    public interface isl_interface_HB_DachLineContainer
    {
        List<isl_interface_HB_DachLine> IF_GetLineList();
        void IF_AddDachline(isl_interface_HB_DachLine line);
        void IF_RemoveDachline(isl_interface_HB_DachLine line);

        /// <summary>
        /// Lets callers test for one DachLineType without walking the list from IF_GetLineList.
        /// </summary>
        bool IF_HasLineType(isl_interface_HB_Definition.DachLineType lineType);
    }

    public static class isl_interface_HB_Definition
    {
        /// <summary>
        /// Values are implicit and count from 0 in declaration order: Traufe is 0, Kehle 4, Ortgang
        /// 5 and UNDEFINED 12. A field left at its default therefore reads as Traufe, not as EMPTY
        /// or UNDEFINED.
        /// </summary>
        public enum DachLineType
        {
            Traufe,
            Drempel,
            First,
            Grate,
            Kehle,
            // Members named by 027 (evneVio); appended, so saved values keep their meaning.
            Ortgang,
            Mittelkante,
            Hochpunkt,
            Tiefpunkt,
            Kniesparren,
            zirkel,
            EMPTY,
            UNDEFINED
        }
    }

    /// <summary>
    /// Two calls: one registers keys, the other clears that registration.
    /// </summary>
    public interface isl_interface_KeyRegistrationControl
    {
        void IF_RegisterKeys();

        void IF_ClearKeyRegistration();
    }

    /// <summary>
    /// Laengsschnitt view control: focus queries, the current station index, station selection and
    /// marking, the current profile line, drawing, DXF export and table updates.
    /// </summary>
    public interface isl_interface_LaengsschnittControl
    {
        bool IsFocused();

        bool IsGraphicControlFocused();

        bool IsGridControlFocused();

        int GetCurrentStationIndex();

        List<IStation> GetSelectedStations();

        /// <summary>
        /// Takes the marking action as a delegate, so the caller chooses which action, such as
        /// MarkStation or DemarkStation, is applied to the given station.
        /// </summary>
        void CallMarkFunction(Action<IStation> MarkFunction, IStation station);

        void ToggleStationSelection(IStation station);

        void InvertStationSelection(int index);

        void MarkStation(IStation station);

        void DemarkStation(IStation station);

        void SynchronizeMarkingOfClosedLine(IStation changedStation);

        garvotor_interface_CommonDataProfileLine GetCurrentProfileLine();

        void DrawCurrentData();

        void DrawTempData();

        void StartExportDXF();

        void UpdateTable();

        void BeginUpdate();

        void EndUpdate();
    }

    /// <summary>
    /// Form that hosts the Laengsschnitt control returned by GetInternalControl and places user
    /// controls in a dock panel, on the left when isLeft is true and on the other side otherwise.
    /// </summary>
    public interface isl_interface_LaengsschnittForm
    {
        void ShowForm();

        void CloseForm();

        bool IsFocused();

        isl_interface_LaengsschnittControl GetInternalControl();

        void AddControlToDockPanel(string title, bool isLeft, DevExpress.XtraEditors.XtraUserControl UserControl);

        void ClearControlsDockPanel(bool isLeft);

        /// <summary>
        /// GetStartStation, GetEndStation and the two Apply methods match
        /// isl_interface_LaengsschnittFunctionControl by signature, though the form does not
        /// inherit that interface.
        /// </summary>
        double GetStartStation();

        double GetEndStation();

        void ApplySelectedStartStation(bool result, IStation station);

        void ApplySelectedEndStation(bool result, IStation station);
    }

    public interface isl_interface_LaengsschnittFunctionControl
    {
        double GetStartStation();

        double GetEndStation();

        void ApplySelectedStartStation(bool result, IStation station);

        void ApplySelectedEndStation(bool result, IStation station);
    }

    /// <summary>
    /// createOwnHorizon and deltaZ are the only inputs; the result is a GeometrieManager
    /// pitBreakLineContainer.
    /// </summary>
    public interface isl_interface_PipePit
    {
        GeometrieManager.pitBreakLineContainer createPitPlanum( bool createOwnHorizon , double deltaZ );
    }

    /// <summary>
    /// Profile line extended with a pipe diameter and a list of culverts.
    /// </summary>
    public interface isl_interface_ProfileSupplyPipe : garvotor_interface_CommonDataProfileLine
    {
        double IF_GetPipeDiameter();

        List<isl_interface_ProfileSupplyPipeCulvert> IF_GetCulvertList();

        void IF_CalculateHeightBetweenCulvert();
    }

    /// <summary>
    /// Culvert on a supply pipe: current start and end stations, height deltas and diameter as
    /// plain numbers, plus four station objects and a link to a parent pipe.
    /// </summary>
    public interface isl_interface_ProfileSupplyPipeCulvert
    {
        double IF_GetCurrentStartStation();

        double IF_GetCurrentEndStation();

        double IF_GetCurrentStartDeltaH();

        double IF_GetCurrentEndDeltaH();

        /// <summary>
        /// Nullable, so a culvert can report no current diameter and callers must handle null.
        /// </summary>
        double? IF_GetCurrentDiameter();

        isl_interface_ProfileSupplyPipeStation IF_GetStartStation();

        isl_interface_ProfileSupplyPipeStation IF_GetEndStation();

        isl_interface_ProfileSupplyPipeStation IF_GetCulvertStartStation();

        isl_interface_ProfileSupplyPipeStation IF_GetCulvertEndStation();

        void IF_SetCurrentStartStation(double station);

        void IF_SetCurrentEndStation(double station);

        void IF_SetCurrentDeltaH(double deltaH);

        void IF_SetCurrentDiameter(double diameter);

        void IF_SetStartStation(isl_interface_ProfileSupplyPipeStation station);

        void IF_SetEndStation(isl_interface_ProfileSupplyPipeStation station);

        void IF_SetCulvertStartStation(isl_interface_ProfileSupplyPipeStation station);

        void IF_SetCulvertEndStation(isl_interface_ProfileSupplyPipeStation station);

        void IF_SetParentProfilePipe(isl_interface_ProfileSupplyPipe pipe);

        void IF_DrawObject(garvotor_interface_graphic_displaylist GL);
    }

    public interface isl_interface_ProfileSupplyPipeStation : IStation
    {
        double IF_GetStation();

        double IF_GetHeight();

        double IF_GetSoilElevation();

        bool IF_GetCulvertFlag();

        void IF_SetStation(double station);

        void IF_SetHeight(double height);

        void IF_SetRadius(double radius);

        void IF_SetSoilElevation(double soilElevation);

        void IF_SetCulvertFlag(bool isCulvert);
    }

    /// <summary>
    /// Generic redirect: HasData tells whether data is present, and GetOwnPropertyView returns the
    /// view typed as T.
    /// </summary>
    public interface isl_interface_PropertyRedirect<T>
    {
        bool HasData { get; }

        T GetOwnPropertyView();
    }

    /*! \brief interface for sewer object used in isl pavement tool */
    public interface isl_interface_Sewer
    {
        /*! \brief show if both pavements are set */
        bool HasBothPavements();

        /*! \brief copy old pavement construction to new pavememt construction list*/
        void CopyPavementOldToNew();

        /*! \brief copyfrom here to oterh list*/
        void CopyPavementToList(garvotor_interface_oberbauten3D_sewerPavementList otherList, bool isOld);

        /*! \brief get display name */
        string GetDisplayName();

        /*! \brief get name*/
        string GetName();

        /*! \brief get length*/
        double GetLength();

        /*! \brief pavementconstruction for removal sewer, default 0 */
        List<garvotor_interface_oberbauten3D_sewerPavement> AushubOberbau { get; set; }

        /*! \brief pavement construction for back filling sewer, default 1*/
        List<garvotor_interface_oberbauten3D_sewerPavement> EinbauOberbau { get; set; }
    }

    /*! \brief interface sewer edit tool used in isl pavement tool*/
    public interface isl_interface_Sewer_EditTool
    {
        /*! \brief deselct all*/
        void deSelectAll();

        /*! \brief select from pick point*/
        void IF_SelectPolygon(bool isSelection, int filter = 0);

        /*! \brief add selected object manually*/
        void IF_AddSelectedObject(isl_interface_Sewer obj);

        /*! \brief returns true if object is marked*/
        bool IF_IsMarked(isl_interface_Sewer obj);

        /*! \brief copy pavemetn to all sewer objects */
        bool IF_CopyPavement(garvotor_interface_oberbauten3D_sewerPavement pV, bool isOld, bool overWrite, out string msg, int objectType = 0, isl_interface_Sewer parentObj = null);

        /*! \brief checks, whether objects are selected */
        bool hasSelectedObjects { get; }
    }

    /// <summary>
    /// Split item holding its start and end both as IStation objects and as settable double values,
    /// with UpdateInternalData and a key typed as object.
    /// </summary>
    public interface isl_interface_SplitStationItem
    {
        IStation GetStartStation();

        IStation GetEndStation();

        double GetStartStationValue();

        void SetStartStationValue(double station);

        double GetEndStationValue();

        void SetEndStationValue(double station);

        void UpdateInternalData();

        object GetKey();
    }

    public interface isl_interface_ToolTreeListUpdate
    {
        int GetImageIndex(isl_interface_commonData_ObjectNode node);

        int GetImageIndex(string iconName);
    }

    /// <summary>
    /// CreateNewInstance returns the same interface type, so callers obtain further instances from
    /// an existing one.
    /// </summary>
    public interface isl_interface_TriangulationCutAssistant
    {
        isl_interface_TriangulationCutAssistant CreateNewInstance();

        /// <summary>
        /// Takes one pit horizon and a list of cut horizons; calculateCuts has flags for adding
        /// nodes and volumes and reports success as bool.
        /// </summary>
        void iniData(isl_interface_dgmHorizon pitHorizon, List<isl_interface_dgmHorizon> cutHorizons);

        bool calculateCuts(bool addNodes, bool adVolumes);
    }


    /// <summary>
    /// Cut between two horizons: SetData supplies them, the Perform methods run variants of the
    /// solution and report success as bool, and getters return the source horizons, separated
    /// horizons and a result volume.
    /// </summary>
    public interface isl_interface_TriangulationCutInterface
    {
        isl_interface_TriangulationCutInterface CreateNewInstance();

        /// <summary>
        /// createCopy defaults to true when omitted.
        /// </summary>
        void SetData(isl_interface_dgmHorizon dgmONE, isl_interface_dgmHorizon dgmTWO, bool createCopy = true);

        bool PerformStandardSolution();

        bool PerformStandardSolutionCutOnly();

        bool PerformStandardSolutionHullOnly();

        bool PerformStandardSolutionSeparation();

        bool PerformStandardSolutionSeparation(bool onetop, bool onebottom, bool twotop, bool twobottom);

        /// <summary>
        /// Four separated horizons, named Abtrag or Auftrag and Topf or Deckel, each with a getter
        /// here and a matching setter below.
        /// </summary>
        isl_interface_dgmHorizon GetSeparateHorizonAbtragTopf();

        isl_interface_dgmHorizon GetSeparateHorizonAbtragDeckel();

        isl_interface_dgmHorizon GetSeparateHorizonAuftragTopf();

        isl_interface_dgmHorizon GetSeparateHorizonAuftragDeckel();

        void SetSeparateHorizonAbtragTopf(isl_interface_dgmHorizon horizon);

        void SetSeparateHorizonAbtragDeckel(isl_interface_dgmHorizon horizon);

        void SetSeparateHorizonAuftragTopf(isl_interface_dgmHorizon horizon);

        void SetSeparateHorizonAuftragDeckel(isl_interface_dgmHorizon horizon);

        zalroRia.VolumeObject3D GetResultVolume();

        isl_interface_dgmHorizon GetConnectedUpperHorizon();

        isl_interface_dgmHorizon GetSourceHorizonOne();

        isl_interface_dgmHorizon GetSourceHorizonTwo();

        /// <summary>
        /// Extended run: createVolume, volName and volColor control the volume, and cutOnTriangles
        /// and cutOnHulls choose what is cut on.
        /// </summary>
        bool PerformExtendedSolution(bool createVolume, string volName, System.Drawing.Color volColor,
                                     bool cutOnTriangles, bool cutOnHulls);
    }

    /// <summary>
    /// Object that can take part in undo: name, GUID, deep clone, a recycle-bin check, undo item
    /// creation, default comments and its draw buffer.
    /// </summary>
    public interface isl_interface_UndoObject
    {
        string IF_GetPropertyName();

        isl_interface_UndoObject IF_DeepClone();

        bool IF_CheckItemBeforeAddedToRecycleBin();

        Guid IF_GetGuid();

        /// <summary>
        /// action defaults to UndoAction.unknown when not given.
        /// </summary>
        garvotor_interface_BaseUndoItem IF_CreateUndoItem(string comment, UndoAction action = UndoAction.unknown);

        string IF_GetDefaultUndoComment(UndoAction action);

        lorlaZa.DrawDataBuffer IF_Undo_GetDrawDataBuffer();
    }

    public static class isl_interface_VL_Definition
    {
        /// <summary>
        /// soil is 0 and pipe 1; standard is an alias for 0 and Ende is set to 2. Because standard
        /// and soil share a value, turning 0 back into a name may give either one.
        /// </summary>
        public enum MeasureType
        {
            /* Messart Baugrund */
            soil,

            /* Messart Rohr(leitung) */
            pipe,
            /* Standard: the drawn height is the ground (0, as soil) */
            standard = soil,
            Ende = 2
        }
    }
}
