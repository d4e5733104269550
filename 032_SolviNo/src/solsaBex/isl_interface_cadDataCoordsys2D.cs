using lorlaZa;

namespace solsaBex
{
    /// <summary>
    /// @brief interface to coordinate system xy
    /// 
    /// a coordinate system can hold drawing objects.
    /// it can be rotated and translated by user
    /// </summary>
    /// <TestedOS>52004</TestedOS>
    public interface isl_interface_cadDataCoordsys2D : garvotor_interface_cadDataCoordsysBase, garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase, isl_interface_cad_copy,
                                                      lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove
    {
        /// <summary>
        /// origin vertex of coordinate system
        /// </summary>
        /// 
        /// <returns></returns>
        garvotor_interface_CADLAYER_Vertex3D IF_GetOrigin();

        /// <summary>
        /// Rotation of the coordinate system, set by the user along with translation.
        /// </summary>
        double Rotation { get; set; }
    }
}
