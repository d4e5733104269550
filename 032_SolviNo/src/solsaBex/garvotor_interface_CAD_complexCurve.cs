/*
 * CAD complex curve that is drawable, transformable, copyable and removable, and exposes its inner
 * named line.
 */
namespace solsaBex
{
    public interface garvotor_interface_CAD_complexCurve : garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy, lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove
    {
        isl_interface_commonDataNamedLine IF_GetInternalLine();
    }
}
