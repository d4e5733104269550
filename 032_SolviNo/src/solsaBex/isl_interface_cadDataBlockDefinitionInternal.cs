/*
 * Declares the internal block definition contract, which joins the entity, drawing, transform,
 * removal, copy and serialization contracts it inherits and adds access to its entity collection.
 */
using lorlaZa;
using dalbetia;

namespace solsaBex
{
    public interface isl_interface_cadDataBlockDefinitionInternal : garvotor_interface_cadDataBlockDefinitionBase, garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy, lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove, caldero.SerializationInterface
    {
        /// <summary>
        /// get entity collection
        /// </summary>
        /// <returns></returns>
        isl_interface_cadDataCollectionEntity IF_GetEntityCollection();
    }
}
