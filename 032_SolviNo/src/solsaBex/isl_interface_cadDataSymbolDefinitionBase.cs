using lorlaZa;

namespace solsaBex
{
    /// <summary>
    /// @brief base class for symbols definition
    /// 
    /// symbol definitions hold the internal data of symbols which can be used by different objects 
    /// 
    /// </summary>
    /// <TestedOS>52004</TestedOS>
    public interface isl_interface_cadDataSymbolDefinitionBase : garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy,
        lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove
    {
        /// <summary>
        /// get size factor
        /// </summary>
        /// <returns></returns>
        double IF_GetSizeFactor();

        /// <summary>
        /// set size factor
        /// </summary>
        /// <param name="factor"></param>
        void IF_SetSizeFactor(double factor);
    }
}
