/*
 * Lets an object apply a transformation definition, either through Transform or through the
 * separate TransformProject call.
 */
using GeometrieManager;

using solsaBex;

using lorlaZa;




using galnono;

namespace galnono 
{
    public interface garvotor_interface_transformable
    {
        void Transform(transformationDefinitionBase transformation);

        void TransformProject(transformationDefinitionBase transformation);
    }
}
