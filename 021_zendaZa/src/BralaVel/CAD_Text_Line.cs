/*
 * Represents text laid along the segment from Vertex1 to Vertex2, with its size scaled by the
 * owning layer's text size factor. drawObject hands both points to the display list's text-on-line
 * call, which does the placement. Transformations and grip edits move only the two points, so the
 * text follows the segment. Serialization version 2 adds the CheckDirection flag to the version 1
 * fields.
 */
using GeometrieManager;
using solsaBex;
using caldero;
using lorlaZa;
using galnono;


namespace BralaVel
{
    [System.Serializable]
    public class CAD_Text_Line : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable, isl_interface_text, garvotor_interface_drawable,
        garvotor_interface_grip
    {
        /// <summary>
        /// Stored as an int during serialization, so members must keep their order for saved values
        /// to map back correctly.
        /// </summary>
        public enum TextAlignmentDef
        {
            Left,
            Center,
            Right
        }

        /// <summary>
        /// Values of OnMatrixPoint: Point anchors the text at its insertion point (lower left).
        /// </summary>
        public static class TextOnMatrixDef
        {
            public const int Point = 1;
        }


        public string TextString = string.Empty;
        public double TextAngle;
        public double TextSize = 1;

        public CAD_Vertex_2D Vertex1 = new CAD_Vertex_2D();
        public CAD_Vertex_2D Vertex2 = new CAD_Vertex_2D();

        public TextAlignmentDef AligmentOnLine = TextAlignmentDef.Center;

        public System.Drawing.Font TextFont = new System.Drawing.Font("Arial", 1,
            System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, (System.Byte)0); //Drawingobject

        public System.Drawing.Color TextColor = System.Drawing.Color.Black;
        /// <summary>
        /// Matrix point passed to the text-on-line call; zero or a negative value draws as
        /// TextOnMatrixDef.Point.
        /// </summary>
        public int OnMatrixPoint;
        /// <summary>
        /// Passed as both direction arguments of the text-on-line call.
        /// </summary>
        public bool CheckDirection;

        public CAD_Text_Line()
        {
            TextColor = System.Drawing.Color.Black;
        }

        public void iGetTextData(garvotor_interface_text_data textdata)
        {
            textdata.TextString = TextString;
        }

        /// <summary>
        /// The alignment goes through a local int because the callback takes ints by reference. The
        /// cast back applies the read value when loading and leaves the field unchanged when
        /// writing. Versions other than 1 and 2 handle none of these fields, only the base data.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(2);
            if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref TextString);
                cb.AddDouble(ref TextSize);
                cb.AddObject(Vertex1);
                cb.AddObject(Vertex2);
                int textalignment = (int)AligmentOnLine;
                cb.AddInt(ref textalignment);
                AligmentOnLine = (TextAlignmentDef)textalignment;
                cb.AddDouble(ref TextAngle);
                cb.AddColor(ref TextColor);
                cb.AddInt(ref OnMatrixPoint);
                cb.AddBool(ref CheckDirection);
            }
            else if (cb.SerializationVersion == 1)
            {
                cb.AddString(ref TextString);
                cb.AddDouble(ref TextSize);
                cb.AddObject(Vertex1);
                cb.AddObject(Vertex2);
                int textalignment = (int)AligmentOnLine;
                cb.AddInt(ref textalignment);
                AligmentOnLine = (TextAlignmentDef)textalignment;
                cb.AddDouble(ref TextAngle);
                cb.AddColor(ref TextColor);
                cb.AddInt(ref OnMatrixPoint);
            }

            base.DefineSerializationData(cb);
        }

        public override string ToString()
        {
            if (MainLayer == null)
                return "No owner CADDATA:" + TextString;
            return MainLayer.FileName + "->" + TextString;
        }

        /// <summary>
        /// Angle and size are left as they are; the drawn direction comes from the two points.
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

        public override bool drawObject(localDisplayList GL)
        {
            var textSize = TextSize;
            GL.AddColorDef(TextColor);
            GL.AddAdaptiveModesOff();
            if (OnMatrixPoint > 0)
            {
                // MainLayer must be set, since its TextSizeFactor is read directly. For example,
                // TextSize 2 with factor 1.5 draws at 3.
                GL.AddTextOnLine2D(TextString, Vertex1, Vertex2, textSize * MainLayer.TextSizeFactor, OnMatrixPoint, CheckDirection, CheckDirection);
                GL.SetConnectedObject(this); // MouseHit auch auf dem Untertext verwenden
            }
            else
            {
                GL.AddTextOnLine2D(TextString, Vertex1, Vertex2, textSize * MainLayer.TextSizeFactor, 1, CheckDirection, CheckDirection);
                GL.SetConnectedObject(this); // MouseHit auch auf dem Untertext verwenden
            }

            return true;
        }

        public override void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                // Only the first point gets a grip.
                grip.AddGripPoint(Vertex1, 0);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (var gp in grip.ChangedGrippoints)
                {
                    if (gp.index == 0)
                    {
                        // Moving the grip translates the whole segment: the vector to Vertex2 is
                        // saved first and reapplied. For example, Vertex1 (0,0) and Vertex2 (5,2)
                        // dragged to (10,10) moves Vertex2 to (15,12).
                        double diffXVertex2_1 = Vertex2.X - Vertex1.X;
                        double diffYVertex2_1 = Vertex2.Y - Vertex1.Y;

                        Vertex1.X = gp.X;
                        Vertex1.Y = gp.Y;

                        Vertex2.X = Vertex1.X + diffXVertex2_1;
                        Vertex2.Y = Vertex1.Y + diffYVertex2_1;
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                Redraw();
            }
        }

        /// <summary>
        /// Counts as inside when either end point lies inside.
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
    }
}
