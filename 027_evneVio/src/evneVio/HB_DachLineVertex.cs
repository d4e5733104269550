/*
 * Wraps one vertex of a roof line for display in a property grid and table, and draws it as a
 * point. Reading X, Y or Z returns the stored coordinate rounded to three decimals. Setting one
 * builds a new vertex with only that axis changed and hands the old and new vertex to the parent
 * line. When the roof's geo object is an HB_GeoDach, copies of both are moved into the line's
 * coordinate system, and the roof replaces the old vertex on all of its lines.
 */
using System;
using System.Drawing;
using valtenia.VectorGeometry;
using GeometrieManager;
using zendaZa;
using System.ComponentModel;
using lorlaZa;
using torvaRel;
using galnono;
using caldero;

namespace evneVio
{
    //LineVertex, which is used for TableContent and display of vertexes
    [SortablePropertiesAttribute]
    public class HB_DachLineVertex:garvotor_interface_drawable
    {

        /// <summary>
        /// Owning line; the setters reach the roof and the coordinate system through it.
        /// </summary>
        HB_DachLine parentLine;
        /// <summary>
        /// Zero-based position of the vertex in its line; ToString shows it one-based.
        /// </summary>
        int index;

        /// <summary>
        /// Vertex whose coordinates are read, edited and drawn.
        /// </summary>
        CommonDataLineVertex internalVertex;
        //constructor for the lineVertex with the matching parameters
        public HB_DachLineVertex(CommonDataLineVertex vertex, int index, HB_DachLine dachline)
        {
            this.internalVertex = vertex;
            this.index = index;
            this.parentLine = dachline;
        }

        #region Getter and Setter

        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]
        public HB_DachLine _ParentLine
        {
            get { return this.parentLine; }
            set { this.parentLine = value; }
        }

        [Browsable(false)]
        [Category("Objektdaten")]
        [ReadOnly(true)]
        public int _Index
        {
            get { return this.index; }
            set { this.index = value; }
        }

        /// <summary>
        /// Marked read-only for the property grid, so in the grid only _Z below is editable; this
        /// setter runs when code assigns the property.
        /// </summary>
        [ReadOnly(true)]
        [Browsable(true)]
        [Category("Objektdaten")]
        [Description("Rechtswert (X-Koordinate)")]
        [DisplayName("Rechtswert")]
        public double _X
        {
            // Only the returned value is rounded, not the stored one: 12.34567 reads as 12.346.
            get { return Math.Round(this.internalVertex.X, 3); }
            set 
            {
                GeoPoint3D temp = new GeoPoint3D(value, this.internalVertex.Y, this.internalVertex.Z);
                CommonDataLineVertex vertNew = new CommonDataLineVertex(temp);
                // A separate copy is transformed below, so vertNew itself stays in the original
                // coordinates when it is passed to SetNewVertex.
                CommonDataLineVertex vertNewLocalSystem = vertNew.CreateCopy();
                // The old position is captured before SetNewVertex changes the line.
                CommonDataLineVertex vertOldLocalSystem = this.internalVertex.CreateCopy();
                HB_GeoBase pd = this.parentLine.GetParentDach().GetGeoObject();
                // The current vertex is passed as a copy and identifies the point being replaced.
                bool change = this.parentLine.SetNewVertex(this.internalVertex.CreateCopy(), vertNew, false);
                //Update the other lines which are connected onto this.line
                HB_GeoDach dach = pd as HB_GeoDach;
                if (dach != null)
                {
                    // Without a coordinate system, both copies stay in the original coordinates
                    // when they are matched on the other lines.
                    if (this.parentLine._CoordSys != null)
                        this.parentLine._CoordSys.TransformIn(vertOldLocalSystem);
                    if (this.parentLine._CoordSys != null)
                        this.parentLine._CoordSys.TransformIn(vertNewLocalSystem);

                    // Other lines of the roof that share the old position are moved to the new
                    // one, with positions compared in the line's local coordinates.
                    dach.SetNewVertexAtAllLines(vertOldLocalSystem, vertNewLocalSystem);
                }
            }
        }

        [ReadOnly(true)]
        [Browsable(true)]
        [Category("Objektdaten")]
        [Description("Hochwert (Y-Koordinate)")]
        [DisplayName("Hochwert")]
        public double _Y
        {
            get { return Math.Round(this.internalVertex.Y, 3); }
            set 
            {
                // Same sequence as the _X setter, with only Y replaced.
                GeoPoint3D temp = new GeoPoint3D(this.internalVertex.X, value, this.internalVertex.Z);
                CommonDataLineVertex vertNew = new CommonDataLineVertex(temp);
                CommonDataLineVertex vertNewLocalSystem = vertNew.CreateCopy();
                CommonDataLineVertex vertOldLocalSystem = this.internalVertex.CreateCopy();
                HB_GeoBase pd = this.parentLine.GetParentDach().GetGeoObject();
                bool change = this.parentLine.SetNewVertex(this.internalVertex.CreateCopy(), vertNew, false);
                //Update the other lines which are connected onto this.line
                HB_GeoDach dach = pd as HB_GeoDach;
                if (dach != null)
                {
                    if (this.parentLine._CoordSys != null)
                        this.parentLine._CoordSys.TransformIn(vertOldLocalSystem);
                    if (this.parentLine._CoordSys != null)
                        this.parentLine._CoordSys.TransformIn(vertNewLocalSystem);

                    dach.SetNewVertexAtAllLines(vertOldLocalSystem, vertNewLocalSystem);
                }
            
                
            }
        }

        [ReadOnly(false)]
        [Browsable(true)]
        [Category("Objektdaten")]
        [Description("Höhe (Z-Koordinate)")]
        [DisplayName("Höhe")]
        public double _Z
        {
            get { return Math.Round(this.internalVertex.Z, 3); }
            set
            {
                // Same sequence as the _X setter, with only the height replaced.
                GeoPoint3D temp = new GeoPoint3D(this.internalVertex.X, this.internalVertex.Y, value);
                CommonDataLineVertex vertNew = new CommonDataLineVertex(temp);
                CommonDataLineVertex vertNewLocalSystem = vertNew.CreateCopy();
                CommonDataLineVertex vertOldLocalSystem = this.internalVertex.CreateCopy();
                HB_GeoBase pd = this.parentLine.GetParentDach().GetGeoObject();
                bool change = this.parentLine.SetNewVertex(this.internalVertex.CreateCopy(), vertNew, false);
                //Update the other lines which are connected onto this.line
                HB_GeoDach dach = pd as HB_GeoDach;
                if (dach != null)
                {
                    if (this.parentLine._CoordSys != null)
                        this.parentLine._CoordSys.TransformIn(vertOldLocalSystem);
                    if (this.parentLine._CoordSys != null)
                        this.parentLine._CoordSys.TransformIn(vertNewLocalSystem);

                    dach.SetNewVertexAtAllLines(vertOldLocalSystem, vertNewLocalSystem);
                }
            }
        }

        #endregion


        #region Hauptprogramm
        //Method to display tableContent as string
        public override string ToString()
        {
            // Index 0 shows as "Vertex 1".
            return "Vertex " + (this.index + 1).ToString();
        }

        #endregion


        #region Anzeige

        public bool drawObject(localDisplayList GL)
        {
            // Nothing in this method sets the flag, so the result is always false.
            bool error = false;

            // The group is registered with this vertex as its owner.
            displayObjectGroup actGroup = GL.StartGroup(this);
            
            GL.AddAdaptiveModesOff();
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Magenta, Color.Gray);
            // Only X and Y are drawn, so height has no effect on the point; size 0.1 and the
            // global line width come last.
            GL.AddPoint2D(internalVertex.X, internalVertex.Y, 0.1, HB_Options._LineWidth);
            GL.StopGroup();

            return error;
        }

        #endregion

    }
}
