/*
 * Module contract for Oberbau pavement structures and their layers. It creates and finds
 * structures by Guid or name, loads and saves them, and creates layers, layer links, sewer
 * pavements and external Rohbau layers. It also derives DA11 positions and property definitions
 * from them. Several operations come as overloads with and without an HB_ObjectType filter list.
 */
using System.Collections.Generic;

namespace solsaBex
{
    public interface garvotor_interface_moduleOBERBAUTEN3D
    {
        garvotor_interface_oberbauten3D_oberbau IF_GetSelectedOberbau();
        /// <summary>
        /// Returns the layer's positions in four out lists, for volume and for upper, lower and
        /// average area. A bool gives the overall outcome, in the same shape as IF_GetPositionLists
        /// on the layer interface.
        /// </summary>
        bool IF_SaveDA11_CreateLVPos(garvotor_interface_oberbauten3D_schicht layerdef, out System.Collections.Generic.List<garvotor_interface_DA11_lvPosition> volumepos, out System.Collections.Generic.List<garvotor_interface_DA11_lvPosition> upperareaposlist, out System.Collections.Generic.List<garvotor_interface_DA11_lvPosition> lowerareaposlist, out System.Collections.Generic.List<garvotor_interface_DA11_lvPosition> averageareaposlist);
        garvotor_interface_oberbauten3D_schicht IF_CreateSchicht();
        garvotor_interface_oberbauten3D_oberbau IF_CreateOberbau();
        garvotor_interface_oberbauten3D_schichtLink IF_CreateSichtLink(garvotor_interface_oberbauten3D_schicht original);
        garvotor_interface_oberbauten3D_sewerPavement IF_CreateSewerPavement();
        garvotor_interface_oberbauten3D_sewerPavementList IF_CreateSewerPavementList();
        void IF_ShowDialog();
        void IF_ShowDialog(System.Collections.Generic.List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList);
        garvotor_interface_oberbauten3D_oberbau IF_GetOberbauByGuid(System.Guid id);
        void IF_RemoveOberbauByGuid(System.Guid id);
        /// <summary>
        /// Returns a bool instead of throwing when the structure already exists.
        /// </summary>
        bool IF_AddOberbauIfNotExist(garvotor_interface_oberbauten3D_oberbau oberbau);
        /// <summary>
        /// Loading and saving each report a bool and pass a message back through an out parameter.
        /// </summary>
        bool IF_LoadData(out string msg);
        bool IF_SaveData(out string msg);
        IEnumerable<garvotor_interface_oberbauten3D_oberbau> GetOberbauten();
        IEnumerable<garvotor_interface_oberbauten3D_oberbau> GetOberbautenExternalByType(List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList);
        void IF_ClearOberbauList();
        garvotor_interface_oberbauten3D_oberbau IF_GetPavementByName(string name);
        garvotor_interface_oberbauten3D_oberbau IF_CreateAndSaveMacro(string name, System.Collections.Generic.List<garvotor_interface_oberbauten3D_schicht> schichtenlist);
        /// <summary>
        /// Both macros are keyed only by length and width. The name says an existing macro is
        /// returned when there is one.
        /// </summary>
        garvotor_interface_oberbauten3D_oberbau IF_GetOrCreateStuetzeMacro(double length, double width);
        garvotor_interface_oberbauten3D_oberbau IF_GetOrCreateSturzMacro(double length, double width);
        garvotor_interface_oberbauten3D_externalSchicht IF_CreateExternalVirtualRohbauLayer(string name,  garvotor_interface_oberbauten3D_Definition.HB_ObjectType type);
        /// <summary>
        /// By default the thickness is fixed and the construction is SchichtConstruction.Standard,
        /// whose value is 0.
        /// </summary>
        garvotor_interface_oberbauten3D_externalSchicht IF_CreateExternalRohbauLayer(string name, double length, double width, garvotor_interface_oberbauten3D_Definition.HB_ObjectType type, bool isThicknessVariable = false, garvotor_interface_oberbauten3D_Definition.SchichtConstruction construction = garvotor_interface_oberbauten3D_Definition.SchichtConstruction.Standard);
        void IF_OpenLVZuordnung();
        void IF_OpenLVZuordnung(System.Collections.Generic.List<garvotor_interface_oberbauten3D_Definition.HB_ObjectType> typeList);
        /// <summary>
        /// propertyManager is passed by ref, so the implementation can replace the caller's
        /// instance. The overloads that follow add a property list and then a module name.
        /// </summary>
        bool IF_PerformPropertyDefinition(ref selneVo.PropertyDataManager propertyManager, garvotor_interface_oberbauten3D_Definition.HB_ObjectType hbType);
        bool IF_PerformPropertyDefinition(ref selneVo.PropertyDataManager propertyManager, garvotor_interface_oberbauten3D_Definition.HB_ObjectType hbType, selneVo.PropertyList propertylist);
        bool IF_PerformPropertyDefinition(ref selneVo.PropertyDataManager propertyManager, garvotor_interface_oberbauten3D_Definition.HB_ObjectType hbType, selneVo.PropertyList propertylist, string modulename);
        /// <summary>
        /// Builds a property list from five measured values: length, width, thickness, area and
        /// volume.
        /// </summary>
        selneVo.PropertyList IF_CreatePropertyListByValues(double length, double width, double thickness, double area, double volume);
        /// <summary>
        /// Same signature as IF_RefreshMaterialLinks on garvotor_interface_moduleBase.
        /// </summary>
        bool IF_RefreshMaterialLinks();
    }

}
