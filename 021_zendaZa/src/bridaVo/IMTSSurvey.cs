/*
 * Describes survey data and how point codes are tied to positions, layer definitions and profile
 * macros. ISurveyContainer exposes points, lines and codes through count-plus-index accessors. For
 * each code it returns the counts and lists of the linked positions, macros and layer definitions.
 * IPointcodePositionAllocation edits what a code is allocated to, with one overload per kind of
 * target. ISurveyImportOption carries the flags and error list of an import.
 */
using System.Collections.Generic;
using sytaTec;
using solsaBex;
using telsaLor;
using bridaVo;
using zendeRa;
using solvino;

namespace bridaVo
{
    public interface ISurvey
    {
        /// <summary>
        /// Free-form string key-value pairs attached to a survey record.
        /// </summary>
        Dictionary<string, string> Data { get; set; }
        string State { get; set; }
        string Group { get; set; }
    }

    public interface ISurveyCode
    {
        string PointCode { get; set; }
    }

    /// <summary>
    /// point code position allocation
    /// </summary>
    public interface IPointcodePositionAllocation
    {
        void IF_EditAllocation(ISurveyCode code, PositionStufe pos);
        void IF_EditAllocation(ISurveyCode code, IEnumerable<PositionStufe> positions);
        void IF_EditAllocation(ISurveyCode code, IEnumerable<garvotor_interface_oberbauten3D_oberbau> layers);
        void IF_EditAllocation(ISurveyCode code, IEnumerable<garvotorProfileMacro> macros);
        /// <summary>
        /// Unlike the typed overloads above, these two take the AllocationType explicitly, next to
        /// a list of references or Guid-bearing items.
        /// </summary>
        void IF_EditAllocation(ISurveyCode code, IList<InterfaceReferenceGUID> originals, AllocationType type);
        void IF_EditAllocation(ISurveyCode code, IList<IAllocationDataGuid> originals, AllocationType type);
    }


    public interface ISurveyContainer
    {
        // points
        int IF_PointsQuantity { get; }
        InterfacePointNamed IF_GetPointAtIndex(int index);
        InterfacePointNamed IF_GetPointByName(string name);

        // lines
        int IF_LineQuantity { get; }
        isl_interface_commonDataNamedLine IF_GetLineAtIndex(int index);



        int IF_CodeQuantity { get; }
        string IF_GetCodeNameAtIndex(int index);

        ISurveyCode IF_GetCodeAtIndex(int index);

        /// <summary>
        /// Counterpart of IF_GetLVPosOfCodeAtIndex; both take the same code, one giving the count
        /// and the other the item at an index.
        /// </summary>
        int IF_LVPosQuantityOfCode(ISurveyCode code);

        isl_interface_positionsStufe IF_GetLVPosOfCodeAtIndex(ISurveyCode code, int index);

        int IF_ProfilMacroQuantityOfCode(ISurveyCode code);
        int IF_LayerDefinitionQuantityOfCode(ISurveyCode code);


        /// <summary>
        /// Each code offers two views of its profile macros: their Guids and the macro objects.
        /// Layer definitions follow the same pattern below.
        /// </summary>
        System.Collections.Generic.IList<System.Guid> IF_GetProfilMacroIDOfCode(ISurveyCode code);
        System.Collections.Generic.IList<garvotorProfileMacro> IF_GetProfilMacroOfCode(ISurveyCode code);

        System.Collections.Generic.IList<System.Guid> IF_GetLayerDefinitionIDOfCode(ISurveyCode code);
        System.Collections.Generic.IList<solsaBex.garvotor_interface_oberbauten3D_oberbau> IF_GetLayerDefinitionOfCode(ISurveyCode code);


        /// <summary>
        /// Read-only property, but the returned option object has settable flags and can be cleared
        /// through ClearOrResetAll.
        /// </summary>
        ISurveyImportOption IF_ImportOptions { get; }
    }




    public interface ISurveyImportOption
    {
        void ClearOrResetAll();


        bool PointSourceNeeded { get; set; }
        bool LineSourceNeeded { get; set; }

        bool ModulHasDataToImport { get; set; }

        solvino.GARVOTOR_errorList ErrorList { get; set; }

        ImportOnlyOptions ImportOnlyOptions { get; set; }
    }
}
