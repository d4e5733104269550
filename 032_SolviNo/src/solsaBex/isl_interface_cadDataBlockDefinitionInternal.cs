using lorlaZa;
using dalbetia;

namespace solsaBex
{
    /// <summary>
    /// Block definition with the full set of cad object abilities and serialization, giving access
    /// to the entities it holds.
    /// </summary>
    public interface isl_interface_cadDataBlockDefinitionInternal : isl_interface_cadDataBlockDefinitionBase, isl_interface_cadDataEntityBase, isl_interface_cadDataObjectBase, isl_interface_cad_copy, lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove, caldero.SerializationInterface
    {
        /// <summary>
        /// get entity collection
        /// </summary>
        /// <returns></returns>
        isl_interface_cadDataCollectionEntity IF_GetEntityCollection();
    }
}
