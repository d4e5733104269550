using lorlaZa;

namespace solsaBex
{
    /// <summary>
    /// @brief interface to internal data within the block references
    /// 
    /// This block will be of one instance for different references only
    /// </summary>
    /// <TestedOS>52004</TestedOS>
    public interface isl_interface_cadDataSymbolDefinitionInternal : isl_interface_cadDataSymbolDefinitionBase, garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy,
        lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove
    {
        /// <summary>
        /// Entity collection shared by all references that use this definition.
        /// </summary>
        isl_interface_cadDataCollectionEntity IF_GetEntityCollection();
    }
}
