using lorlaZa;

namespace solsaBex
{
    /// <summary>
    /// @brief object of cad data collection container
    /// 
    /// this object can store and hold entities
    /// 
    /// 
    /// </summary>
    /// <TestedOS>52004</TestedOS>
    public interface isl_interface_cadDataCollectionEntity : garvotor_interface_cadDataCollectionBase, garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase,
        isl_interface_cad_copy, lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove
    {
        /// <summary>
        /// Liste der enthaltenen Entitäten
        /// </summary>
        /// <returns></returns>
        System.Collections.Generic.List<garvotor_interface_cadDataEntityBase> IF_GetEntityList();
    }
}
