/*
 * Defines two text entities bounded by corner points: one with two vertices, size, angle and
 * color, and one with four vertices. Both move all their points under transformations and count as
 * inside a region when any of their points is inside. Only the two-vertex class declares
 * serialization and drawing here. Its drawObject sets a pen from the border color and a brush from
 * the text color and links the display list to the object, adding no text primitive itself.
 */
using System;
using System.Drawing;
using GeometrieManager;
using caldero;
using lorlaZa;
using solsaBex;
using galnono;

namespace BralaVel
{
    [Serializable]
    public class CAD_Text_Rectangle : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable, isl_interface_text, garvotor_interface_drawable
    {
        public string TextString = string.Empty;
        public double TextAngle;
        public double TextSize = 1;

        public CAD_Vertex_2D Vertex1 = new CAD_Vertex_2D();
        public CAD_Vertex_2D Vertex2 = new CAD_Vertex_2D();

        public Font TextFont = new Font("Arial", 1, FontStyle.Bold, GraphicsUnit.Point,
            (Byte)0); //Drawingobject

        public Color TextColor = Color.Black;

        public CAD_Text_Rectangle()
        {
            TextColor = Color.Black;
        }

        public void iGetTextData(garvotor_interface_text_data textdata)
        {
            textdata.TextString = TextString;
        }

        /// <summary>
        /// Under version 1, fields are read and written in this fixed order, followed by the base
        /// data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            cb.AddString(ref TextString);
            cb.AddDouble(ref TextSize);
            cb.AddObject((SerializationInterface)Vertex1);
            cb.AddObject((SerializationInterface)Vertex2);
            cb.AddDouble(ref TextAngle);
            cb.AddColor(ref TextColor);
            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Only the corners move, then a redraw is requested; angle and size stay unchanged.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            Vertex1.Transform(transform);
            Vertex2.Transform(transform);
            Redraw();
        }

        public override void TransformProject(transformationDefinitionBase transform)
        {
            Vertex1.TransformProject(transform);
            Vertex2.TransformProject(transform);
            Redraw();
        }

        /// <summary>
        /// Inside as soon as either corner lies inside the tool's region.
        /// </summary>
        public override InsideTypeDef CheckInside(GeoToolInside tool)
        {
            var result = InsideTypeDef.IsOutside;
            if (tool.CheckPointInside(Vertex1) || tool.CheckPointInside(Vertex2))
            {
                result = InsideTypeDef.IsInside;
            }

            return result;
        }

        public override bool drawObject(localDisplayList displaylist)
        {
            // The border color feeds the pen and the text color feeds the brush for whatever the
            // display list draws for this object next.
            displaylist.AddPenBrush(new Pen(GetBorderColor()), new SolidBrush(TextColor));
            displaylist.AddAdaptiveModesOff();
            displaylist.SetConnectedObject(this);
            return true;
        }
    }


    [Serializable]
    public class CAD_Text_Rectangle_4 : CAD_Data_Base, isl_interface_text
    {
        public string TextString = string.Empty;
        public double TextSize = 1;

        public CAD_Vertex_2D VertexA1 = new CAD_Vertex_2D();
        public CAD_Vertex_2D VertexA2 = new CAD_Vertex_2D();
        public CAD_Vertex_2D VertexB1 = new CAD_Vertex_2D();
        public CAD_Vertex_2D VertexB2 = new CAD_Vertex_2D();

        public Font TextFont = new Font("Arial", 1, FontStyle.Bold, GraphicsUnit.Point,
            (Byte)0); //Drawingobject

        public Color TextColor = Color.Black;

        public CAD_Text_Rectangle_4()
        {
            TextColor = Color.Black;
        }

        public void iGetTextData(garvotor_interface_text_data textdata)
        {
            textdata.TextString = TextString;
        }
  
        public override void Transform(transformationDefinitionBase transform)
        {
            VertexA1.Transform(transform);
            VertexA2.Transform(transform);
            VertexB1.Transform(transform);
            VertexB2.Transform(transform);
            Redraw();
        }

        public override void TransformProject(transformationDefinitionBase transform)
        {
            VertexA1.TransformProject(transform);
            VertexA2.TransformProject(transform);
            VertexB1.TransformProject(transform);
            VertexB2.TransformProject(transform);
            Redraw();
        }

        public override InsideTypeDef CheckInside(GeoToolInside tool)
        {
            var result = InsideTypeDef.IsOutside;
            // Any one of the four corners being inside is enough.
            if (tool.CheckPointInside(VertexA1) || tool.CheckPointInside(VertexA2) ||
                tool.CheckPointInside(VertexB1) || tool.CheckPointInside(VertexB2))
            {
                result = InsideTypeDef.IsInside;
            }

            return result;
        }
    }
}
