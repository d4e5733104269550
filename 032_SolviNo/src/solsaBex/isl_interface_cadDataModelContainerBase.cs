using lorlaZa;

namespace solsaBex
{
    /// <summary>
    /// @brief base class for model container
    /// </summary>
    /// <TestedOS>52004</TestedOS>
    public interface isl_interface_cadDataModelContainerBase : garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy,
        lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove
    {
        /// <summary>
        /// get count of objects within the container
        /// </summary>
        /// <returns></returns>
        int getObjectCount();
    }
}
