/*
 * Wraps an embedded proxy payload as a drawable entity: CreateForDisplayList installs a
 * display-list payload, and both drawing and transforming are forwarded to ProxyData, so that
 * method must run before either call.
 */
using torvaRel;
using solsaBex;

namespace lorlaVex
{
    public class ProxyObjectEntity : cadDataEntityBase
    {
        public ProxyObjectEmbeddedBase ProxyData;
        public ProxyObjectEntity() : base()
        {

        }

        public void CreateForDisplayList()
        {
            ProxyData = new ProxyObjectEmbeddedDisplayList();
        }
        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {

            lorlaZa.localDisplayList GL = drawContext.InternalGL;

            ProxyData.drawCadObject(GL);
        }

        public override void transformCadObject(galnono.transformationDefinitionBase transform)
        {
            ProxyData.transformCadObject(transform);
        }

    }
}
