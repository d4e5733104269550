using lorlaZa;
using fennoNor;
using zalroRia;
using System.Drawing;
using GeometrieManager;

namespace WeldeLin
{
    /// <summary>
    /// Pipe section drawn as a solid of revolution: a closed cross-section polyline is revolved
    /// about the axis from the start point to the end point into tList.
    /// </summary>
    public class SewerPipe3D : SewerParts3D, garvotor_interface_drawable
    {
        /// <summary>
        /// This constructor builds no geometry, so tList stays as the base class leaves it and
        /// drawObject hands that over unchanged.
        /// </summary>
        public SewerPipe3D(GarvotorHaltung parent, Color color, double length, PipeTypes Type) :
            base(Type.GetDescription() + $"/{garvotorFormat.format(parent.Hoehe, 0)}", parent, color)
        {
            this.Type = Type;
            this.Length = length;
        }

        private readonly GeoPoint3D pStart = new GeoPoint3D();
        private readonly GeoPoint3D pEnd = new GeoPoint3D();

        public SewerPipe3D(GarvotorHaltung parent, GeoPoint3D gpStart, GeoPoint3D gpEnd, Color color, double length, PipeTypes Type) :
            base(Type.GetDescription() + $"/{garvotorFormat.format(parent.Hoehe, 0)}", parent, color)
        {
            this.pStart = gpStart;
            this.pEnd = gpEnd;
            this.Type = Type;
            this.Length = length;

            // Every type except GelenkSpitzende is built with a socket; only GelenkSpitzende gets
            // a spigot end.
            bool hasSleeve = true;
            if (this.Type == PipeTypes.GelenkSpitzende)
            {
                hasSleeve = false;
            }

            // The call needs pStart and pEnd, so it has to come after they are assigned above.
            createRealPipe(parent.HoeheM, parent.AussenHoeheInM, hasSleeve);
        }

        public double Length { get; }

        public PipeTypes Type { get; }

        public double cpiLength => System.Math.Round(this.Length, 3);

        private void createRealPipe(double innerDiameter, double outerDiameter, bool hasSleeve)
        {
            GeoObjectPolyline gCrossSection = null;

            if (hasSleeve)
            {
                gCrossSection = CreatePipeShapeWithSleeve(innerDiameter, outerDiameter);
            }
            else
            {
                gCrossSection = CreatePipeShapeWithSpigot(innerDiameter, outerDiameter);
            }


            TriangulationRevolveTool revolve = new TriangulationRevolveTool();
            int maxStepDegree = 20;

            // The polyline's x values are radii and its y values run along the pipe from 0 at the
            // start; 20 is the largest angular step in degrees, so a full turn needs at least 18
            // segments.
            revolve.Perform(gCrossSection, this.pStart, this.pEnd, maxStepDegree, tList);
        }

        /// <summary>
        /// Profile in pipe-local coordinates, x = radius and y = axial position. The socket sticks
        /// out 0.15 past Length and its wall is as thick as the pipe wall: inner 0.3 and outer 0.4
        /// put the socket's outer radius at 0.2 + 0.05 = 0.25.
        /// </summary>
        private GeoObjectPolyline CreatePipeShapeWithSleeve(double innerDiameter, double outerDiameter)
        {
            // scop is to create a profile in an ascending order starting at the bottom
            // we start with the inner pipe first
            // after this pipe has been completely coloured, we colour the inner part of the spigot
            GeoObjectPolyline gPoly = new GeoObjectPolyline();

            // bottom inner pipe
            var innerPipeBottom = gPoly.AddPoint(innerDiameter / 2, 0);

            // inner pipe top 
            var innerPipeTop = gPoly.AddPoint(innerDiameter / 2, Length);

            // inner top
            var innerSpigotTop = gPoly.AddPoint(outerDiameter / 2, Length);

            // inner spigot plain top
            var innerSpigotPlainTop = gPoly.AddPoint(outerDiameter / 2, Length + 0.15);

            // spigot plain top
            var spigotPlainTop = gPoly.AddPoint(outerDiameter / 2 + ((outerDiameter - innerDiameter) / 2), Length + 0.15);

            // spigot top
            var spigotTop = gPoly.AddPoint(outerDiameter / 2 + ((outerDiameter - innerDiameter) / 2), Length);

            // inner spigot top return
            var innerSpigotTopReturn = gPoly.AddPoint(outerDiameter / 2, Length - 0.05);

            // outer spigot bottom
            var outerSpigotBottom = gPoly.AddPoint(outerDiameter / 2, 0);

            // Close joins the last point (outer radius, y 0) back to the first (inner radius, y
            // 0), which forms the flat start face.
            var ret = gPoly.Close();

            return gPoly;
        }


        /// <summary>
        /// Spigot end: the inner bore goes on 0.152 past Length, while the outer radius is cut back
        /// by 0.01 (diameter less 0.02) over that length. Outer 0.4 gives a spigot radius of 0.19.
        /// </summary>
        private GeoObjectPolyline CreatePipeShapeWithSpigot(double innerDiameter, double outerDiameter)
        {
            double innerSpigot = outerDiameter - 0.02;
            double spigotTop = Length + 0.152;

            // scop is to create a profile in an ascending order starting at the bottom
            // we start with the inner pipe first
            // after this pipe has been completely coloured, we colour the inner part of the spigot
            GeoObjectPolyline gPoly = new GeoObjectPolyline();

            // bottom inner pipe
            var innerPipeBottom = gPoly.AddPoint(innerDiameter / 2, 0);

            // inner pipe top 
            var innerPipeTop = gPoly.AddPoint(innerDiameter / 2, spigotTop);

            // inner spigot top
            var innerSpigotTop = gPoly.AddPoint(innerSpigot / 2, spigotTop);

            // This step back to Length at the reduced radius makes the shoulder where the full
            // wall thickness begins.
            var innerSpigotReturn = gPoly.AddPoint(innerSpigot / 2, Length);

            // outer top
            var outerSpigotTop = gPoly.AddPoint(outerDiameter / 2, Length);

            // outer bottom
            var outerSpigotBottom = gPoly.AddPoint(outerDiameter / 2, 0);

            var ret = gPoly.Close();

            return gPoly;
        }

        /// <summary>
        /// Draws the triangles built by the revolve in PartColor with border and fill on, and links
        /// them to this object.
        /// </summary>
        public override bool drawObject(localDisplayList GL)
        {
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef3D(this.PartColor);
            GL.AddTriangulationOnly3D();
            GL.AddTriangulationContainer3D(this.tList);
            GL.SetConnectedObject(this);
            return true;
        }
    }
}
