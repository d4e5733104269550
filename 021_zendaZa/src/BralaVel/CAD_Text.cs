/*
 * Represents a single-line text entity placed at an insertion point with a rotation angle in
 * radians. It can also carry a linked text style, a filled background box and a leader line from a
 * free start point to the nearer side of the text box. drawObject measures the text, places it
 * through a shared static coordinate system and emits all primitives inside one display-list
 * group, storing the drawn width for grip handling. GripFunction exposes the insertion point, a
 * rotation handle and the leader start, and writes grip moves back into these fields.
 * Serialization has three versions, each storing more fields than the last.
 */
using System;
using System.Drawing;
using GeometrieManager;
using caldero;
using telsaLor;
using lorlaZa;
using galnono;
using static talbeNia.filterFramework;
using solsaBex;
using System.Collections.Generic;
using ObreDex;

namespace BralaVel
{
    [Serializable]
    public class CAD_Text : CAD_Data_Base, SerializationInterface, garvotor_interface_transformable, garvotor_interface_drawable, garvotor_interface_grip,
        isl_interface_text, garvotor_interface_CADLAYER_Text, ITextChangeable, IGlobalChangeable, IFilterSpatialInsidePolygon, IFilterBase
    {
        public string TextString = string.Empty;
        public double TextAngle;
        public double TextSize = 1;

        /// <summary>
        /// Link to a text style. When it resolves to a style, that style's Textart size and styling
        /// replace TextSize and the layer factor during drawing.
        /// </summary>
        private GARVOTORStyleLink styleText = new GARVOTORStyleLink();
        public CAD_Vertex_2D InsertVertex = new CAD_Vertex_2D();

        /// <summary>
        /// Width of the text measured during the last drawObject call. GripFunction derives the
        /// rotation handle length from it, so before the first draw it keeps the 0.1 default.
        /// </summary>
        private double TemporaryTextLength = 0.1; //Draw()

        public Font TextFont = new Font("Arial", 1, FontStyle.Bold, GraphicsUnit.Point,
            (Byte)0); //Drawingobject

        public Color TextColor = Color.Black;

        public Color BackgroundColor = Color.Gray;

        public Color FrameBorderColor = Color.Transparent;

        public bool DrawBackground = false;

        public bool DrawTextLine = false;
        /// <summary>
        /// Start of the leader line. It stays null until it is loaded, or until drawObject creates
        /// it when DrawTextLine is set, so every use checks for null.
        /// </summary>
        public CAD_Vertex_2D TextLinePA = null;
        /// <summary>
        /// End of the leader line. drawObject overwrites it on every draw with the nearer text-box
        /// side point, so values set from outside last only until the next draw.
        /// </summary>
        public CAD_Vertex_2D TextLinePE = new CAD_Vertex_2D();

        public CAD_Text()
        {
            TextColor = Color.Black;
        }

        /// <summary>
        /// Shared by all instances. drawObject rebuilds it from the insertion point and angle
        /// before calling GetTransformDefinitionOUT, so that rebuild must come before any transform
        /// is taken from it.
        /// </summary>
        static private CoordinateSystemTool.CoordinateSystem3D coordsys = new CoordinateSystemTool.CoordinateSystem3D();

        public void iGetTextData(garvotor_interface_text_data textdata)
        {
            textdata.TextString = TextString;
        }

        public override string ToString()
        {
            if (MainLayer == null)
                return "No owner CADDATA:" + TextString;
            return MainLayer.FileName + "->" + TextString;
        }

        /// <summary>
        /// Each version reads and writes its fields in a fixed order that must stay the same for
        /// both directions. Version 3 adds background, frame, leader flag and both leader points to
        /// version 2. Version 2 ends with the style link. Any other version covers only text, size,
        /// insertion point, angle and color. Base data follows in every case.
        /// </summary>
        public override void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(3);
            if (cb.SerializationVersion == 3)
            {
                cb.AddString(ref TextString);
                cb.AddDouble(ref TextSize);
                cb.AddObject(InsertVertex);
                cb.AddDouble(ref TextAngle);
                cb.AddColor(ref TextColor);
                cb.AddObject(this.styleText);
                cb.AddBool(ref DrawBackground);
                cb.AddColor(ref BackgroundColor);
                cb.AddColor(ref FrameBorderColor);
                cb.AddBool(ref DrawTextLine);
                // Assigned back because the nullable read may return a different instance or null.
                TextLinePA = cb.AddObjectNullable(TextLinePA);
                TextLinePE = cb.AddObjectNullable(TextLinePE);
            }
            else if (cb.SerializationVersion == 2)
            {
                cb.AddString(ref TextString);
                cb.AddDouble(ref TextSize);
                cb.AddObject(InsertVertex);
                cb.AddDouble(ref TextAngle);
                cb.AddColor(ref TextColor);
                cb.AddObject(this.styleText);
            }
            else
            {
                cb.AddString(ref TextString);
                cb.AddDouble(ref TextSize);
                cb.AddObject(InsertVertex);
                cb.AddDouble(ref TextAngle);
                cb.AddColor(ref TextColor);
            }

            base.DefineSerializationData(cb);
        }

        /// <summary>
        /// Casts the linked object to a text style. drawObject falls back to plain text drawing
        /// when this yields null.
        /// </summary>
        public GARVOTORStyleText StyleText
        {
            get { return (GARVOTORStyleText)this.styleText.GetLink(); }
            set { this.styleText.SetLink(value); }
        }

        /// <summary>
        /// Moves the insertion point and leader points, turns the angle and scales the text size
        /// with the same transformation, then requests a redraw.
        /// </summary>
        public override void Transform(transformationDefinitionBase transform)
        {
            InsertVertex.Transform(transform);
            transform.TransformRotation(ref TextAngle);
            if (TextLinePA != null)
                TextLinePA.Transform(transform);
            TextLinePE.Transform(transform);
            transform.TransformLength(ref TextSize);
            Redraw();
        }

        public override void TransformProject(transformationDefinitionBase transform)
        {
            InsertVertex.TransformProject(transform);
            transform.TransformRotation(ref TextAngle);
            if (TextLinePA != null)
                TextLinePA.TransformProject(transform);
            TextLinePE.TransformProject(transform);
            transform.TransformLength(ref TextSize);
            Redraw();
        }

        public override bool drawObject(localDisplayList GL)
        {
            GL.AddAdaptiveModesOff();
            // Effective size is TextSize times the layer factor, or TextSize alone when there is
            // no layer. For example, 2.5 with factor 0.4 gives 1.0. A style's Textart size
            // replaces this value and ignores the layer factor.
            var layermod = 1.0;
            if (MainLayer != null)
                layermod = MainLayer.TextSizeFactor;
            var textSize = TextSize * layermod;
            if (StyleText != null)
            {
                textSize = StyleText.Textart.Size;
            }

            SizeF TextMeasurementOffset = new SizeF(0, 0);
            // The measurement is in text-local units. The returned offset is added to the
            // insertion point below, before rotation.
            SizeF TextMeasurement = GL.MeasureTextWithOffset(textSize, TextString, out TextMeasurementOffset);
            // Sets the shared coordinate system to the insertion point and angle. The background
            // box and leader candidates are built in local coordinates and moved into place
            // through it.
            var result = coordsys.CreateByOriginAndRotation(InsertVertex, TextAngle);
            // Every primitive up to StopGroup belongs to one group tied to this object.
            var GID = GL.StartGroup(this);

            // Passed to the text call and cleared when a background box is drawn.
            bool stdtextdisplay = true;
            if (DrawBackground)
            {
                GeometrieManager.GeoObjectPolyline gpline =
                    CreateRectangle(new GeoPoint(), TextMeasurement);
                gpline.Transform(coordsys.GetTransformDefinitionOUT());
                GL.AddBorderFillModes(true, true);
                GL.AddColorDef(FrameBorderColor, BackgroundColor);
                GL.AddPolyline2D(gpline);
                stdtextdisplay = false; //Background immer als Border zeichnen
            }

            GL.AddColorDef(TextColor);
            GeoPoint startOffsetByWidth =
                new GeoPoint(InsertVertex.X + TextMeasurementOffset.Width, InsertVertex.Y + TextMeasurementOffset.Height); //Anzeigefehler abfangen (bei manchen Zeichensätzen ist die Höhe falsch)
            transformationDefinitionMoveRotateScale2D rs2d = new transformationDefinitionMoveRotateScale2D();
            // Rotates the offset start point about the insertion point so it follows the text
            // angle.
            rs2d.SetRotation(InsertVertex, TextAngle);
            rs2d.Transform(startOffsetByWidth);
            if (StyleText == null)
            {
                // The angle is converted from radians to degrees for the display list.
                GL.AddText2D(TextString, startOffsetByWidth.X, startOffsetByWidth.Y, textSize, TextAngle * 180 / Math.PI,
                    stdtextdisplay);

                TemporaryTextLength = GL.MeasureText(textSize, TextString).Width;
            }
            else
            {
                GL.AddTextWithStyle2D(TextString, startOffsetByWidth.X, startOffsetByWidth.Y, StyleText,
                    TextAngle * 180 / Math.PI, stdtextdisplay);
                // Measured with textSize, which already holds the style size in this branch.
                TemporaryTextLength = GL.MeasureText(textSize, TextString).Width;
            }

            GL.SetConnectedObject(this);
            if (DrawTextLine)
            {
                GL.AddColorDef(TextColor);
                if (TextLinePA == null)
                    TextLinePA = new CAD_Vertex_2D();
                // The candidate ends are the midpoints of the box's left and right sides, half the
                // text height below the baseline. A 10×2 box gives (0,-1) and (10,-1) before
                // transformation. The end goes to whichever is nearer TextLinePA, and to the right
                // one on a tie.
                GeoPoint midleft = new GeoPoint(0, TextMeasurement.Height / -2);
                GeoPoint midright = new GeoPoint(TextMeasurement.Width, TextMeasurement.Height / -2);
                midleft.Transform(coordsys.GetTransformDefinitionOUT());
                midright.Transform(coordsys.GetTransformDefinitionOUT());
                if (GeoTool.Get().PointDistance(TextLinePA, midleft) < GeoTool.Get().PointDistance(TextLinePA, midright))
                {
                    TextLinePE.X = midleft.X;
                    TextLinePE.Y = midleft.Y;
                }
                else
                {
                    TextLinePE.X = midright.X;
                    TextLinePE.Y = midright.Y;
                }

                GL.AddLine2D(TextLinePA,TextLinePE);
            }

            GL.StopGroup();
            return true;
        }

        /// <summary>
        /// Builds a closed four-corner outline from startPoint: right by the width, down by the
        /// height, then back to the left edge.
        /// </summary>
        public GeoObjectPolyline CreateRectangle(GeoPoint startPoint, SizeF textMeasurement)
        {
            GeoObjectPolyline plp = new GeoObjectPolyline();
            plp.AddPoint(new GeoPoint(startPoint));
            plp.AddPoint(new GeoPoint(startPoint.X + textMeasurement.Width, startPoint.Y));
            plp.AddPoint(new GeoPoint(startPoint.X + textMeasurement.Width, startPoint.Y - textMeasurement.Height));
            plp.AddPoint(new GeoPoint(startPoint.X, startPoint.Y - textMeasurement.Height));
            var ret = plp.Close();

            return plp;
        }

        /// <summary>
        /// Handles three grip phases. The first collects grip points, the second applies moved
        /// grips by index (0 insertion point, 1 rotation, 2 leader start), and the last redraws
        /// when the grip session ends. Changes go straight into the fields, and only the closing
        /// phase redraws.
        /// </summary>
        public override void GripFunction(graphicInteractiveGripTool.GripDataObject grip)
        {
            if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData)
            {
                grip.AddGripPoint(InsertVertex, 0);
                // The rotation handle length is the last drawn width divided by 1.3, so a width of
                // 13 gives 10.
                grip.AddGripPointRotationAngle(InsertVertex, TextAngle, TemporaryTextLength / 1.3, 1);
                // Offered only when a start point exists, so index 2 changes below refer to an
                // existing TextLinePA.
                if (DrawTextLine && TextLinePA != null)
                    grip.AddGripPoint(TextLinePA, 2);
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip)
            {
                foreach (var gp in grip.ChangedGrippoints)
                {
                    if (gp.index == 0)
                    {
                        InsertVertex.X = gp.X;
                        InsertVertex.Y = gp.Y;
                    }
                    else if (gp.index == 1)
                    {
                        TextAngle = gp.GetRotationAngle();
                    }
                    else if (gp.index == 2)
                    {
                        TextLinePA.X = gp.X;
                        TextLinePA.Y = gp.Y;
                    }
                }
            }
            else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CloseGripFunctionCurrentObject)
            {
                Redraw();
            }
        }

        /// <summary>
        /// Only the insertion point decides; neither the text extent nor the leader is tested.
        /// </summary>
        public override InsideTypeDef CheckInside(GeoToolInside tool)
        {
            var result = InsideTypeDef.IsOutside;
            if (tool.CheckPointInside(InsertVertex))
            {
                result = InsideTypeDef.IsInside;
            }

            return result;
        }

        /// <summary>
        /// Enables the background. DisableBackground below clears only the flag and keeps both
        /// colors.
        /// </summary>
        public void SetBackgroundColor(Color borderColor, Color fillColor)
        {
            DrawBackground = true;
            BackgroundColor = fillColor;
            FrameBorderColor = borderColor;
        }

        public void DisableBackground()
        {
            DrawBackground = false;
        }

        public garvotor_interface_CADLAYER_Vertex3D IF_GetInsertVertex()
        {
            return InsertVertex;
        }

        public string IF_GetTextString()
        {
            return TextString;
        }

        public double IF_GetTextSize()
        {
            return TextSize;
        }

        public Color IF_GetTextColor()
        {
            return TextColor;
        }

        public Font IF_GetTextFont()
        {
            return TextFont;
        }

        /// <summary>
        /// Adds this text to the filter result when the insertion point lies completely inside. It
        /// returns true whether or not anything was added.
        /// </summary>
        public bool FilterSpatialInsidePolygon(filterSpatialInsidePolygon filter)
        {
            if (filter.CheckInsideComplete(InsertVertex))
                filter.addObject(this);
            return true;
        }

        //-----------------------------------------------transferTools------------------------------------------------------
        //
        // Globale Änderungen an allen betroffenen Objekten 
        //                             GetGlobalSubObjects
        //
        public void SetChangedObjectData(
            List<IGlobelDataTransferable>
                transferTools) //Setzt Änderungsdaten aus dem Baugruppeneditor zurück auf die Basisteile
        {
            // Each transfer tool writes its changes into this text; an empty list returns at once.
            if (transferTools.Count == 0)
                return;
            transferTools.ForEach(t => t.SetChangedObjectDataTo(this));
        }

        /// <summary>
        /// Always returns a new empty list whatever allowText is, so global changes reach no
        /// sub-objects through this text.
        /// </summary>
        public List<IGlobalChangeable> GetGlobalSubObjects(bool allowText = false)
        {
            List<IGlobalChangeable> ret = new List<IGlobalChangeable>();
            return ret;
        }
    }
}
