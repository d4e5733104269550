using lorlaZa;

namespace solsaBex
{

    /// <summary>
    /// @brief interface to block reference element
    /// 
    /// a block can be reused within drawing more than once.
    /// every reference is represented by a block reference element
    /// </summary>
    /// <TestedOS>39000</TestedOS>
    public interface isl_interface_cadDataBlockReference2D : garvotor_interface_cadDataBlockReferenceBase, garvotor_interface_cadDataEntityBase, garvotor_interface_cadDataObjectBase,
        isl_interface_cad_copy, lorlaZa.garvotor_interface_drawable, galnono.garvotor_interface_transformable, lorlaZa.garvotor_interface_remove, galnono.garvotor_interface_coordinatesystem, lorlaZa.garvotor_interface_grip, isl_interface_property, caldero.SerializationInterface


    {
        /// <summary>
        /// get symbol name
        /// </summary>
        /// <returns></returns>
        string IF_GetSymbolName();

        /// <summary>
        /// get symbol definition
        /// </summary>
        /// <returns></returns>
        isl_interface_cadDataSymbolDefinitionInternal IF_GetSymbolDefinition();

        /// <summary>
        /// draw object
        /// </summary>
        /// <param name="parentcontainer"></param>
        /// <param name="localdisplaylist"></param>
        void IF_DrawObject(garvotor_interface_cadDataModelContainerSimple parentcontainer, garvotor_interface_graphic_displaylist localdisplaylist);

        /// <summary>
        /// set insert point only
        /// </summary>
        /// <param name="insert"></param>
        void IF_SetInsertPoint(InterfacePointBase insert);

        /// <summary>
        /// set insert data
        /// </summary>
        /// <param name="insert"></param>
        /// <param name="angle"></param>
        void IF_SetInsertPointAndRotation(InterfacePointBase insert, double angle);

        /// <summary>
        /// parent container
        /// </summary>
        /// <returns></returns>
        isl_interface_cadDataModelContainerBase IF_GetParentContainer();

        /// <summary>
        /// set parent container
        /// </summary>
        /// <param name="container"></param>
        void IF_SetParentContainer(isl_interface_cadDataModelContainerBase container);

        /// <summary>
        /// get internal obk
        /// </summary>
        /// <returns></returns>
        isl_interface_cadDataBlockDefinitionInternal IF_GetInternalBlock();

        /// <summary>
        /// get property view data
        /// </summary>
        /// <param name="info"></param>
        /// <returns></returns>
        garvotor_interface_graphicInteractivePropertyData IF_GetPropertyData(garvotor_interface_property_data info);

        /// <summary>
        /// connected object, just store some more data for later identification
        /// </summary>
        object ConnectedObject { get; set; }

        /// <summary>
        /// @brief event called when reference is removed
        /// 
        /// 
        /// 
        /// </summary>
        /// <TestedOS>0</TestedOS>
        void IF_EventReferenceRemoved();
    }
}
