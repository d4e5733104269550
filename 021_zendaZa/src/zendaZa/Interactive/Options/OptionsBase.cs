using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using DevExpress.XtraEditors.Repository;
using zendaZa;
using zendaZa.Interactive;
using zendaZa.Interactive.Options;
using zendaZa.Messages;
using torvaRel;
using solsaBex;
using solvino.drareTra;
using lorlaZa;
using static lorlaZa.graphicInteractiveContext;
using fennoNor.garvotor_common;

// ReSharper disable once CheckNamespace

namespace zendaZa.Interactive.Options
{
    /// <summary>
    /// Base for line-construction options: it raises change notifications and provides the shared
    /// preview drawing helpers.
    /// </summary>
    public abstract class OptionsBase : IOptions, INotifyPropertyChanged
    {
        public abstract ControlCategories Category { get; }
        public abstract bool ShowGrid { get; }

        protected OptionsBase() { }

        /// <summary>
        /// Provides the interactive values for a Grid, that can be inserted (such as Y and Z coordinates) during construction of a segment.
        /// </summary>
        [Browsable(false)]
        public virtual IReadOnlyList<IInteractiveValue> InteractiveValues => Array.Empty<IInteractiveValue>();

        /// <summary>
        /// Empty by default, for options that provide no main field.
        /// </summary>
        [Browsable(false)]
        public virtual string MainFieldName => "";

        public event PropertyChangedEventHandler PropertyChanged;

        /// <inheritdoc />
        /// <summary>
        /// Draws temporary graphics on the cursor. Only draws, if this instance is of <see cref="IConstructionOptions"/>.
        /// </summary>
        /// <inheritdoc cref="DefaultDraw"/>
        public virtual void DrawTemp(DrawTempGraphicsEventArgs args)
        {
            // Options that are not construction options draw no preview at all.
            if (this is IConstructionOptions)
            {
                DefaultDraw(args);
            }
        }

        /// <summary>
        /// Returning null means no special editor is provided for the field.
        /// </summary>
        public virtual RepositoryItem GetRepository(string fieldname, Type type)
        {
            return null;
        }

        /// <summary>
        /// Draws the arc and label for the angle at source, from the direction towards a to the
        /// direction towards b, working in plan.
        /// </summary>
        public static void DrawAngle(Point source, Point a, Point b, localDisplayList displayList, bool doubleSided)
        {
            var zone = new Vector3d(source, a).As2D();
            var toCursor = new Vector3d(source, b).As2D();
            // A zero-length side has no direction, so nothing is drawn; this also avoids
            // normalizing a zero vector.
            if (zone.Norm == 0 || toCursor.Norm == 0)
            {
                return;
            }

            var signedAngle = zone.SignedAngleUp(toCursor);
            double angle = Math.Abs(signedAngle);
            // The arc radius is half the shorter side, so the arc stays within both legs. For
            // example, legs of 4 and 10 give a radius of 2.
            var minLength = Math.Min(zone.Norm, toCursor.Norm);

            double radius = 0.5 * minLength;
            var directionTown = zone.Normalize() * radius;
            var directionTarget = toCursor.Normalize() * radius;
            var directionTextLocation = directionTown + directionTarget;

            // The two directions are opposite (180°) and cancel out, so the label is placed
            // perpendicular to the first leg instead.
            if (directionTextLocation.Norm == 0.0)
            {
                directionTextLocation = directionTown.RotateAroundNormal(Math.PI / 2, Vector3d.Up);
            }
            else
            {
                directionTextLocation = directionTextLocation.Normalize() * radius;
            }

            var townRef = source + directionTown;
            var targetRef = source + directionTarget;
            var textRef = source + directionTextLocation;
            // The label sits halfway along the bisector, inside the arc.
            var textHelper = source + directionTextLocation * 0.5;

            displayList.AddAdaptiveModesOn();
            displayList.AddText2D(string.Format(ConstructionLinesDisplay.Angle, Angle.FromRAD(angle).DEG), textHelper.X, textHelper.Y, 12, 0, true);

            // The arc's sweep direction follows the sign of the angle, so the arc always bends
            // towards the cursor side.
            var mode = -Math.Sign(signedAngle);

            // Two arcs meeting at the bisector point, so each spans half of the angle.
            var arcOne = displayList.AddArc2D(townRef, textRef, radius * mode);
            var arcTwo = displayList.AddArc2D(textRef, targetRef, radius * mode);

            if (doubleSided)
            {
                var textRefDouble = source - directionTextLocation;
                var textHelperDouble = source - directionTextLocation * 0.5;
                var arcTwoDouble = displayList.AddArc2D(targetRef, textRefDouble, radius * mode);
                var arcOneDouble = displayList.AddArc2D(textRefDouble, townRef, radius * mode);
                // The opposite side is labelled with 360 minus the angle. For example, 90 and 270.
                displayList.AddText2D(string.Format(ConstructionLinesDisplay.Angle, 360 - Angle.FromRAD(angle).DEG), textHelperDouble.X, textHelperDouble.Y, 12, 0, true);
                
            }

        }

        /// <summary>
        /// Default draw with points, lines from the last vertex to the cursor and height info.
        /// </summary>
        /// <inheritdoc cref="DrawAngle"/>
        public static void DefaultDraw(DrawTempGraphicsEventArgs args)
        {
            var gl = args.DraggingData.DGL;
            // The current line and tooltips are added before the cursor point, so they are drawn
            // even when the line has no vertices yet.
            DrawCurrent(args);
            AddDefaultTooltips(args);

            gl.AddPoint2D(args.Transformed, 0.5, 0.002);
            var vertexList = args.Current.VertexList;
            // With no vertices there is no previous point to draw a rubber-band line or an angle
            // from.
            if (vertexList.Count == 0)
            {
                return;
            }
            gl.AddLine2D(vertexList.Last(),
                args.Transformed);
            DrawDefaultAngle(args);
        }

        public static void AddDefaultTooltips(DrawTempGraphicsEventArgs args)
        {
            if (args.Current.VertexList.Count > 0)
            {
                // The distance is measured in plan, from the last vertex to the transformed cursor
                // position.
                args.AddTooltip(new InteractiveTooltip(string.Format(ConstructionLinesDisplay.Distance, args.Current.VertexList.Last().Distance2DTo(args.Transformed))));
            }
        }

        public static void AddDefaultTooltips(DrawTempGraphicsEventArgs args, Point point)
        {
            if (args.Current.VertexList.Count > 0)
            {
                // Same as above, but measured to the given point instead of the cursor.
                args.AddTooltip(new InteractiveTooltip(string.Format(ConstructionLinesDisplay.Distance, args.Current.VertexList.Last().Distance2DTo(point))));
            }
        }

        /// <inheritdoc cref="DrawCurrent(localDisplayList,CommonDataNamedLine)"/>
        public static void DrawCurrent(DrawTempGraphicsEventArgs args)
        {
            DrawCurrent(args.DraggingData.DGL, args.Current);
        }

        /// <summary>
        /// Draws the current points and lines.
        /// </summary>
        /// <param name="gl">The <see cref="localDisplayList"/>.</param>
        /// <param name="current">The current line to be drawn.</param>
        public static void DrawCurrent(localDisplayList gl, CommonDataNamedLine current)
        {
            // The result is not used; the call is made to draw the line with its symbology.
            bool _ = current.drawObject(gl); // call for symbology
            gl.AddAdaptiveModesOn();
            foreach (var vertex in current.VertexList)
            {
                // Each vertex is labelled with its height.
                gl.AddText2D(string.Format(ConstructionLinesDisplay.VertexInfo, vertex.Z), vertex.X, vertex.Y, 16);
            }
        }

        public static void DrawDefaultAngle(DrawTempGraphicsEventArgs args)
        {
            var gl = args.DraggingData.DGL;
            var vertices = args.Current.VertexList;
            // An angle needs the two last vertices plus the cursor.
            if (vertices.Count < 2)
            {
                return;
            }

            // Style push and pop must stay paired, so the dashed style does not carry over to
            // later drawing.
            gl.AddLineStyle(new ObreDex.GARVOTORStyleLine() {Linienstrich = DashStyle.DashDotDot});
            gl.AddLine2D(vertices[vertices.Count - 1], vertices[vertices.Count - 2]);
            gl.RemoveLineStyle();

            // The angle is measured at the last vertex, between the previous segment and the
            // cursor.
            DrawAngle(vertices.Last(), vertices[vertices.Count - 2], args.Transformed.ToPoint(), gl, false);
        }

        /// <summary>
        /// Draws some generic text to the <paramref name="args"/>. 
        /// </summary>
        /// <param name="args"></param>
        /// <param name="world">The position of the text.</param>
        /// <param name="info">The text to draw.</param>
        public static void DrawText(DrawTempGraphicsEventArgs args, InterfacePointBase world, string info)
        {
            args.DraggingData.DGL.AddText2D(info, world.X, world.Y, 8);
        }

        /// <summary>
        /// Additional custom key logic if <see cref="Form.KeyPress"/> occurs.<br/>
        /// Define behavior for the <see cref="InteractiveContextBase.KeyPressedCancelPickEventHandler"/> and <see cref="InteractiveContextBase.KeyPressedContinuePickEventHandler"/>.
        /// </summary>
        public virtual void KeyPress(KeyEventArgs args)
        {
        }


        /// <summary>
        /// Raises the <see cref="PropertyChanged"/> event.
        /// </summary>
        /// <param name="member">This parameter is automatically called. Do not use.</param>
        protected void RaisePropertyChanged([CallerMemberName] string member = null)
        {
            // The member name is filled in by the compiler with the caller's property name.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(member));
        }

        /// <summary>
        /// Optional method, that gets called when an element was constructed by this instance.
        /// </summary>
        public virtual void OnSegmentConstructed()
        {
        }

        /// <summary>
        /// Resets this instance such that a new segment can be constructed.
        /// </summary>
        public virtual void Reset()
        {
        }
    }
}
