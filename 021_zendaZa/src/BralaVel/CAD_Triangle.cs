/*
 * Represents a triangle by three 3D vertices, stored together with the inherited line width and a
 * counter value. drawObject outlines it with three edges in the border color using only X and Y. Z
 * therefore takes part in transformations and storage but not in drawing.
 */
using GeometrieManager;
using solsaBex;
using lorlaZa;
using caldero;
using galnono;

namespace BralaVel
{
    [System.Serializable]
    public class CAD_Triangle : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable
    {
        public CAD_Vertex_3D V1 = new CAD_Vertex_3D();
        public CAD_Vertex_3D V2 = new CAD_Vertex_3D();
        public CAD_Vertex_3D V3 = new CAD_Vertex_3D();
        public int TriangleCounter;

        public CAD_Triangle()
        {
        }

        public override void DefineSerializationData(SerializationCallback cb)
        {
            // Under version 1 the stored layout is V1, V2, V3, LineWidth, TriangleCounter, then
            // the base data.
            cb.HandleVersion(1);
            cb.AddObject(V1);
            cb.AddObject(V2);
            cb.AddObject(V3);
            cb.AddDouble(ref LineWidth);
            cb.AddInt(ref TriangleCounter);
            base.DefineSerializationData(cb);
        }

        public override void Transform(transformationDefinitionBase transform)
        {
            V1.Transform(transform);
            V2.Transform(transform);
            V3.Transform(transform);
        }

        public override void TransformProject(transformationDefinitionBase transform)
        {
            V1.TransformProject(transform);
            V2.TransformProject(transform);
            V3.TransformProject(transform);
        }

        public override InsideTypeDef CheckInside(GeoToolInside tool)
        {
            var result = InsideTypeDef.IsOutside;
            // Inside when any corner is inside, so a partly covered triangle counts fully.
            if (tool.CheckPointInside(V1) || tool.CheckPointInside(V2) || tool.CheckPointInside(V3))
            {
                result = InsideTypeDef.IsInside;
            }

            return result;
        }

        public override bool drawObject(localDisplayList displaylist)
        {
            // Border on and fill off, so only the three edges appear, each drawn with LineWidth.
            displaylist.AddBorderFillModes(true, false);
            displaylist.AddPenBrush(new System.Drawing.Pen(GetBorderColor()), new System.Drawing.SolidBrush(GetBorderColor()));
            displaylist.AddLine2D(V1.X, V1.Y, V2.X, V2.Y, LineWidth);
            displaylist.AddLine2D(V2.X, V2.Y, V3.X, V3.Y, LineWidth);
            displaylist.AddLine2D(V3.X, V3.Y, V1.X, V1.Y, LineWidth);
            return true;
        }
    }
}
