/*
 * Provides payloads for proxy entities: the base class draws and transforms nothing, and the
 * display-list variant holds its own display list, adds it to the target list on each draw and
 * applies transforms to that held list.
 */
using torvaRel;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace lorlaVex
{
    public class ProxyObjectEmbeddedBase
    {
        public ProxyObjectEmbeddedBase()
        {
        }
        public virtual void drawCadObject(localDisplayList GL)
        {
        }
        public virtual void transformCadObject(transformationDefinitionBase transform)
        {
        }
    }
    public class ProxyObjectEmbeddedDisplayList : ProxyObjectEmbeddedBase
    {
        private localDisplayList InternalDisplayList = new localDisplayListImplementation();
        public ProxyObjectEmbeddedDisplayList() : base()
        {

        }
        public override void drawCadObject(localDisplayList GL)
        {
            displayObjectList change = GL.AddDisplayList(InternalDisplayList);
        }

        public override void transformCadObject(transformationDefinitionBase transform)
        {
            InternalDisplayList.Transform(transform);
        }
    }
}
