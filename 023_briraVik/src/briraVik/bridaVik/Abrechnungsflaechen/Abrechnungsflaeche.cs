using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using lorlaZa;
using caldero;
using zalroRia;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Linq;

namespace briraVik.bridaVik.Abrechnungsflaechen
{
    /// <summary>
    /// Basisklasse für den Bau einer Abrechnungsfläche auf einem dgmHorizon. Legt fest, ob Dreiecke eingefärbt werden, oder ihr ursprüngliche Farbe bleibt.
    /// Im Nachgang wird zusätzlich auch noch über den Normalenverktor und ihres ermittelten Winkel bestimmt, 
    /// ob die Dreiecke überhaupt im angegebenen Winkel liegen.
    /// </summary>
    public class Abrechnungsflaeche : SerializationInterface
    {
        /// <summary>
        /// The owning manager supplies the horizon that FilterTriangles reads, so it must be set
        /// before any filtering or report.
        /// </summary>
        protected AbrechnungsflaechenVerwaltung abrechnungsflaechenVerwaltung;
        /// <summary>
        /// Angles are in gon, as the ChangeStartAngle and ChangeEndAngle parameters state; they are
        /// converted to radians only inside FilterTriangles.
        /// </summary>
        protected double startAngle;
        protected double endAngle;
        protected Color color;
        /// <summary>
        /// Horizon triangle colour taken in FilterTriangles; drawn in place of the own colour when
        /// colourising is switched off.
        /// </summary>
        protected Color oldColor;
        protected bool isColorized = true;

        /// <summary>
        /// Keys are 1-based positions in the horizon's complete triangle list, so a key matches
        /// that list index plus one.
        /// </summary>
        public Dictionary<int, Triangle> triangles = new Dictionary<int, Triangle>(); // Dreiecke des Horizonts im Winkelbereich

        protected Abrechnungsflaeche() { }


        //-----
        //----- Properties
        //-----
        public AbrechnungsflaechenVerwaltung _AbrechnungsflaechenVerwaltung
        {
            get { return abrechnungsflaechenVerwaltung; }
            set { abrechnungsflaechenVerwaltung = value; }
        }
        public double StartAngle
        {
            get { return startAngle; }
        }

        public Color _Color
        {
            get { return color; }
        }
        public bool IsColorized
        {
            get { return isColorized; }
        }


        // -----------
        // - Methods
        // -----------

        /// <summary>
        /// Methode zur Erstellung eine Reportes (insofern benötigt). 
        /// Dreiecksdaten, die in der Abrechnungsflaechenliste vorhanden sind, können hier auf bestimmte Weisen ausgewertet werden.
        /// </summary>
        public virtual void CreateReport() { }

        /// <summary>
        /// Methode zum Filtern von Dreiecken in Bezug des Normalenvektors und der Winkel. 
        /// </summary>
        public void FilterTriangles()
        {
            // Local copies keep the stored gon values unchanged while they are converted by ref.
            // Example: 20 gon becomes 20 * pi / 200, about 0.314 rad.
            double start = startAngle;
            double end = endAngle;
            MathExtension.ConvertGONToRAD(ref start);
            MathExtension.ConvertGONToRAD(ref end);
            System.Collections.ObjectModel.ReadOnlyCollection<valtenia.VectorGeometry.Triangle> triangleList = ((TriangulationContainer)abrechnungsflaechenVerwaltung.Horizon.InternalTriangulation).GetCompleteTriangleList();
            oldColor = abrechnungsflaechenVerwaltung.Horizon.IF_GetPropertyTriangleColor(); // Farbe der Horizondatei übernehmen
            // Cleared on every run, so the result reflects only the current angles and horizon.
            triangles.Clear();
            for (int i = 0; i < triangleList.Count; i++)
            {
                double tmpVal = TriangleExtension.GetNormalvectorAngle(triangleList[i]);
                // Half-open range: a triangle exactly at the end angle belongs to the next
                // surface, so adjacent surfaces never share a triangle.
                if ((tmpVal >= start) && (tmpVal < end))
                {
                    triangles.Add(i + 1, triangleList[i]);
                }
            }
        }

        /// <summary>
        /// Gibt Vertices zurück, die im Graphen verwendet werden.
        /// </summary>
        public List<TriangulationPoint> GetVertices()
        {
            List<TriangulationPoint> pointList = new List<TriangulationPoint>();
            // Shared corners occur in several triangles; the dictionary keeps each point only
            // once.
            Dictionary<TriangulationPoint, TriangulationPoint> vertexes = new Dictionary<TriangulationPoint, TriangulationPoint>();
            foreach (Triangle triangle in triangles.Values)
            {
                // Triangles that are no longer in use stay in the dictionary but contribute no
                // vertices.
                if (triangle.IsCurrentlyUsedTriangle)
                {

                    TriangulationPoint vert = (TriangulationPoint)triangle.Vertex1;
                    if (!vertexes.ContainsKey(vert))
                    {
                        vertexes.Add(vert, vert);
                    }

                    vert = (TriangulationPoint)triangle.Vertex2;
                    if (!vertexes.ContainsKey(vert))
                    {
                        vertexes.Add(vert, vert);
                    }

                    vert = (TriangulationPoint)triangle.Vertex3;
                    if (!vertexes.ContainsKey(vert))
                    {
                        vertexes.Add(vert, vert);
                    }
                }
            }

            foreach (TriangulationPoint point in vertexes.Values.ToList<TriangulationPoint>())
            {
                pointList.Add(point);
            }
            return pointList;
        }

       /// <summary>
       /// Methode für Einfärbung der Dreiecke, wenn nötig.
       /// Diese Graphik wird auf der IngenieurMap ausgegeben.
       /// </summary>
        public void ShowColorized(localDisplayList GL)
        {
            Color newColor = new Color();
            // With colourising off, triangles are drawn in the horizon colour captured by the last
            // FilterTriangles call.
            if (isColorized)
            {
                newColor = color;
            }
            else
            {
                newColor = oldColor;
            }
            GL.AddBorderFillModes(true, true);
            foreach (Triangle tri in triangles.Values)
            {
                GL.AddTriangleWithColor2DONLY(tri, newColor);
            }
        }

        /// <summary>
        /// Methode für das Ändern der Farben.
        /// </summary>
        public void ChangeColor(Color newColor)
        {
            color = newColor;
        }

        /// <summary>
        /// Methode um die Einfärbung an oder abzuschalten.
        /// </summary>
        public void ChangeColorizeState(bool _isColorized)
        {
            isColorized = _isColorized;
        }

        /// <summary>
        /// Methode um den Startwinkel zu ändern.
        /// </summary>
        /// <param name="startAngle"> Startwinkel in Gon</param>
        public virtual void ChangeStartAngle(double startAngle) { }

        /// <summary>
        /// Methode um den Endwinkel zu ändern.
        /// </summary>
        /// <param name="endAngle">Endwinkel in Gon</param>
        public virtual void ChangeEndAngle(double endAngle) { }


        // -----------
        // - Serialization
        // -----------
        public virtual void DefineSerializationData(SerializationCallback cb)
        {
            cb.HandleVersion(1);
            if (cb.SerializationVersion == 1)
            {
                cb.AddBool(ref isColorized);
                cb.AddColor(ref color);
                cb.AddDouble(ref startAngle);
                cb.AddDouble(ref endAngle);
            }
        }

    }
}
