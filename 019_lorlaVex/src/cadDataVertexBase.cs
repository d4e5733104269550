/*
 * Vertex base that routes both interface transform calls to one virtual hook, which does nothing
 * unless a subclass overrides it. Its serialization adds only the base object data.
 */
using caldero;
using galnono;

namespace lorlaVex
{
    public class cadDataVertexBase : cadDataObjectBase, SerializationInterface, garvotor_interface_transformable
    {
        public cadDataVertexBase()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);

            base.DefineSerializationData(cb);
        }

        public void Transform(transformationDefinitionBase transform)
        {
            transformCadObject(transform);
        }

        public void TransformProject(transformationDefinitionBase transform)
        {
            transformCadObject(transform);
        }

        /// <summary>
        /// Subclasses override this to change their coordinates in place.
        /// </summary>
        public virtual void transformCadObject(transformationDefinitionBase transform)
        {
        }
    }
}
