/*
 * Volume entity backed by a triangulation container: drawing runs only when the entity drawing
 * state can be set, draws the container into the shared display list and then resets that state,
 * while transforms are applied to the container directly. Serialization passes only the version
 * and base data, not the container, and GripFunction has an empty body, so grip requests produce
 * no grip points and no change.
 */
using lorlaZa;
using caldero;
using fennoNor.garvotor_system.Attributes;
using galnono;
using zalroRia;


namespace lorlaVex
{
    [OrphanedAttribute(OrphanedAttribute.TypeStatus.NotYetUsed)]
    public class cadDataVolumeTriangulation : cadDataVolumeBase, caldero.SerializationInterface, lorlaZa.garvotor_interface_grip
    {
        private TriangulationContainer containerTriangulation3D = new TriangulationContainer();
        public TriangulationContainer ContainerTriangulation3D
        {
            get { return containerTriangulation3D; }
            set { containerTriangulation3D = value; }
        }

        public cadDataVolumeTriangulation() : base()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            base.DefineSerializationData(cb);
        }

        public override void drawCadObject(cadDataModelContainerDrawContext drawContext)
        {
            if (!SetEntityDrawingData(drawContext))
            {
                return;
            }

            localDisplayList GL = drawContext.InternalGL;
            bool visible = containerTriangulation3D.drawObject(GL);

            ResetEntityDrawingData(drawContext);


        }

        public override void transformCadObject(transformationDefinitionBase transform)
        {
            containerTriangulation3D.Transform(transform);
        }

        public void GripFunction(lorlaZa.graphicInteractiveGripTool.GripDataObject grip)
        {
        }
    }
}
