/*
 * Base class for block references: it serializes the object-ID link to a block definition and owns
 * a coordinate system that subclasses fill through GetCoordinateSystem when drawing.
 */
namespace lorlaVex
{
    using solsaBex;
    using caldero;
    using galnono;

    /// <summary>
    /// Summary comment for cadDataBlockDefinition.
    /// </summary>
    public class cadDataBlockReferenceBase : cadDataEntityBase, garvotor_interface_cadDataBlockReferenceBase, garvotor_interface_coordinatesystem
    {

        #region SerializationData

        /// <summary>
        /// ID of the referenced block definition; the only field registered by
        /// DefineSerializationData in this class.
        /// </summary>
        protected cadDataObjectIDReference internalReference = new cadDataObjectIDReference();
        /// <summary>
        /// Not serialized; cadDataBlockReference2D refills it from its own coordinate system before
        /// each draw. The CoordSys property exposes this same instance and has no setter.
        /// </summary>
        protected CoordinateSystemTool.CoordinateSystem3D coordSys = new CoordinateSystemTool.CoordinateSystem3D();

        /// <summary>
        /// Summary comment for cadDataBlockDefinition.
        /// </summary>
        public cadDataBlockReferenceBase()
        {
        }

        public cadDataObjectIDReference InternalReference
        {
            get { return internalReference; }
            set { internalReference = value; }
        }


        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            SerializationInterface dummy = cb.AddObject(internalReference);
            base.DefineSerializationData(cb);
        }


        public CoordinateSystemTool.CoordinateSystem3D CoordSys
        {
            get { return coordSys; }
        }

        /// <summary>
        /// Leaves coordsys unchanged and returns false; overrides copy their placement into it and
        /// return true.
        /// </summary>
        public virtual bool GetCoordinateSystem(CoordinateSystemTool.CoordinateSystem3D coordsys)
        {
            return false;
        }    
    }
    #endregion
}
