using lorlaZa;
using dalbetia;

namespace solsaBex
{
    /// <summary>
    /// @brief symbol object within drawing representing a symbol
    /// 
    /// symbols are real objects within a drawing representing a certain symbol definition
    /// 
    /// 
    /// </summary>
    /// <TestedOS>60004</TestedOS>
    public interface isl_interface_cadDataSymbol : garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy,
                                                 lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove, lorlaZa.garvotor_interface_grip, isl_interface_property, dalbetia_object_interface
    {
        /// <summary>
        /// get symbol definition
        /// </summary>
        /// <returns></returns>
        isl_interface_cadDataSymbolDefinitionInternal IF_GetSymbolDefinition();

        /// <summary>
        /// coordinate system of symbol
        /// </summary>
        /// <returns></returns>
        isl_interface_cadDataCoordsys2D IF_GetInternalCoordSystem();

        /// <summary>
        /// get name of parent layer 
        /// </summary>
        /// <returns></returns>
        string IF_GetParentLayerName();

        /// <summary>
        /// set parent layer by name
        /// </summary>
        /// <param name="layername"></param>
        void IF_SetParentLayerByName(string layername);
    }
}
