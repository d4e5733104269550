using GeometrieManager;
using solsaBex;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using lorlaZa;
using telsaLor;
using solvino.drareTra;

namespace galvoTo {

    /// <summary>
    /// Klasse mit Hilfsmitteln f√ºr die Verwendung von IFToolClassComplexCurve-Objekten (GARVOTOR-Kurvenbeschreibung)
    /// </summary>
    public class IFToolClassComplexCurve : IFToolClassBase, IEnumerable<IFGeometricCurveVertex> {
        /// <summary>
        /// Die intern verwaltete IFGeometricCurveComplex-Instanz
        /// </summary>
        private IFGeometricCurveComplex InternalCurve;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public IFToolClassComplexCurve() {
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="curve">Complexkurvendefinition</param>
        public IFToolClassComplexCurve(IFGeometricCurveComplexAccess curve) {
            SetCurve(curve);
        }

        /// <summary>
        /// indizierter Vertexzugriff
        /// </summary>
        public IFGeometricCurveVertex this[int index] {
            get {
                return InternalCurve.IFGetVertexAt(index);
            }

            set {
                InternalCurve.IFSetVertexAt(index, value.X, value.Y, value.Z, value.Radius);
            }
        }

        /// <summary>
        /// Setzen der Arbeitskurve
        /// </summary>
        /// <param name="curve">Complexkurvendefinition</param>
        public void SetCurve(IFGeometricCurveComplexAccess curve) {
            InternalCurve = curve.IFGetComplexCurveData();
        }

        /// <summary>
        /// Abfrage der internen Kurvendefinition
        /// </summary>
        /// <returns>Intern verwaltete IFGeometricCurveComplex-Instanz</returns>
        public IFGeometricCurveComplex GetCurve() {
            return InternalCurve;
        }

        /// <summary>
        /// Abfrage ob die Instanz Daten verwaltet
        /// </summary>
        /// <returns>Ergebnis true:die Instanz enth√§lt ein gesetztes IFGeometricCurveComplex-Objekt ,false :keine interne Daten verf√ºgbar</returns>
        public bool HasData() {
            if (InternalCurve == null) return false;
            return true;
        }

        /// <summary>
        /// Entfernen der Definition an der Stelle vertex
        /// </summary>
        /// <param name="vertex">zu entfernende Definition</param>
        public bool RemoveVertex(IFGeometricCurveVertex vertex) {
            // The search runs from the end and compares by reference, so only the last matching
            // object is removed; a closing copy made with coordinates never matches the first
            // vertex.
            for (int i = InternalCurve.IFGetVertexCount() - 1; i >= 0; i--) {
                if (InternalCurve.IFGetVertexAt(i) == vertex) {
                    InternalCurve.IFRemoveVertexAt(i);
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Entfernen der letzten Definition
        /// </summary>
        public bool RemoveLastVertex() {
            int count = GetVertexCount();
            if (count == 0) return false;

            InternalCurve.IFRemoveVertexAt(count - 1);
            return true;
        }

        /// <summary>
        /// Index eines Vertexobjektes abfragen
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <returns>Index oder -1 falls nicht enthalten</returns>
        public int GetIndexOf(InterfacePointBase vertex) {
            for (int i = 0; i < GetVertexCount(); i++) {
                // Matching is by reference, not by coordinates, so a vertex with the same position
                // that is a different object gives -1.
                if (vertex == this[i]) return i;
            }

            return -1;
        }

        /// <summary>
        /// Liefert eine Liste von Kurvensegmenten
        /// </summary>
        public IEnumerable<IFGeometricSegment> GetSegments() {
            for (int i = 0; i < GetSegmentCount(); i++) {
                yield return GetSegmentByIndex(i);
            }
        }

        /// <summary>
        /// Liefert ob das gegebene Segment erstes Kurvensegment ist
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        public bool IsFirstSegment(IFGeometricSegment segment) {
            return segment.IFGeometricSegmentGetIndex() == 0;
        }

        /// <summary>
        /// Liefert ob das gegebene Segment das letzte Kurvensegment ist
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        public bool IsLastSegment(IFGeometricSegment segment) {
            return segment.IFGeometricSegmentGetIndex() == GetSegmentCount() - 1;
        }

        /// <summary>
        /// Einf√ºgen eines neuen Vertex in die Definition am Kurvenanfang
        /// </summary>
        /// <param name="point">Vertexkoordinaten</param>
        /// <param name="radius">Bogenradius</param>
        /// <returns>Referenz auf das erzeugte Vertexobjekt</returns>
        public IFGeometricCurveVertex AddVertexAtCurveStart(InterfacePointBase point, double radius = 0) {
            return InternalCurve.IFInsertVertexAt(0, point.X, point.Y, point.Z, radius);
        }

        /// <summary>
        /// Einf√ºgen eines neuen Vertex in die Definition am Kurvenanfang (mit Undo)
        /// </summary>
        /// <param name="point">Vertexkoordinaten</param>
        /// <param name="radius">Bogenradius</param>
        /// <returns>Referenz auf das erzeugte Vertexobjekt</returns>
        public IFGeometricCurveVertex ControlledAddVertexAtCurveStart(InterfacePointBase point, double radius = 0) {
            IFGeometricCurveVertex result = InternalCurve.IFInsertVertexAt(0, point.X, point.Y, point.Z, radius);
            SaveVertexStateAdd(result);
            return result;
        }


        /// <summary>
        /// Einf√ºgen eines neuen Vertex in die Definition am Kurvenanfang
        /// </summary>
        /// <param name="xc">X-Koordinate des Vertex</param>
        /// <param name="yc">Y-Koordinate des Vertex</param>
        /// <param name="radius">Bogenradius</param>
        /// <returns>Referenz auf das erzeugte Vertexobjekt</returns>
        public IFGeometricCurveVertex AddVertexAtCurveStart(double xc, double yc, double zc = 0, double radius = 0) {
            return InternalCurve.IFInsertVertexAt(0, xc, yc, zc, radius);
        }

        /// <summary>
        /// Anf√ºgen eines neuen Vertex an das Ende der Definition
        /// </summary>
        /// <param name="point">Vertexkoordinaten</param>
        /// <param name="radius">Bogenradius</param>
        /// <returns>Referenz auf das erzeugte Vertexobjekt</returns>
        public IFGeometricCurveVertex AddVertexAtCurveEnd(InterfacePointBase point, double radius = 0) {
            return InternalCurve.IFAddVertex(point.X, point.Y, point.Z, radius);
        }


        /// <summary>
        /// Anf√ºgen eines neuen Vertex an das Ende der Definition
        /// </summary>
        /// <param name="point">Vertexkoordinaten</param>
        /// <param name="radius">Bogenradius</param>
        /// <returns>Referenz auf das erzeugte Vertexobjekt</returns>
        public IFGeometricCurveVertex ControlledAddVertexAtCurveEnd(InterfacePointBase point, double radius = 0) {
            IFGeometricCurveVertex result = InternalCurve.IFAddVertex(point.X, point.Y, point.Z, radius);
            
            SaveVertexStateAdd(result);
            
            return result;
        }

        /// <summary>
        /// Anf√ºgen eines neuen Vertex an das Ende der Definition
        /// </summary>
        /// <param name="xc">X-Koordinate des Vertex</param>
        /// <param name="yc">Y-Koordinate des Vertex</param>
        /// <param name="radius">Bogenradius</param>
        /// <returns>Referenz auf das erzeugte Vertexobjektt</returns>
        public IFGeometricCurveVertex AddVertexAtCurveEnd(double xc, double yc, double zc = 0, double radius = 0, double minTol = 0) {
            // With minTol above 0, a point closer than minTol to the current last vertex is not
            // added and null is returned; when minTol is 0 points are always added.
            if (minTol > 0) {
                if (GetVertexCount() > 0) {
                    IFGeometricCurveVertex lastVertex = GetLastVertex();
                    if (lastVertex.DistanceTo(xc, yc, zc) < minTol)
                        return null;
                }
            }
            return InternalCurve.IFAddVertex(xc, yc, zc, radius);
        }

        /// <summary>
        /// Anf√ºgen eines neuen Vertex an Position 0 oder am Ende der Definition
        /// </summary>
        /// <param name="point">Vertex</param>
        /// <param name="segment">ausgew√§hltes Segment (Verwendung Position falls segment.Position>0)</param>
        /// <param name="radius">Bogenradius des zu erzeugenden Vertexpunktes</param>
        /// <returns></returns>
        public IFGeometricCurveVertex AddEndVertexBySegment(CurveSegment segment, InterfacePointBase point, double radius = 0) {
            // The point goes to the curve start only for the first segment taken in reverse; every
            // other segment appends at the end.
            if (segment.IsReversedFirstSegment()) return AddVertexAtCurveStart(point, radius);
            return AddVertexAtCurveEnd(point, radius);
        }


        /// <summary>
        /// Anf√ºgen eines neuen Vertex an Position 0 oder am Ende der Definition parallel zur Richtung einer Linie
        /// </summary>
        /// <param name="segment">ausgew√§hltes Segment (Verwendung Position falls segment.Position>0)</param>
        /// <param name="offset">Offset</param>
        /// <returns></returns>
        public IFGeometricCurveVertex AddTangentialEndVertexBySegment(CurveSegment segment,  double offset) {
            GeoPoint3D p = new GeoPoint3D();

            // The new point lies offset away from the segment's EndVertex along its direction
            // angle; for a reversed first segment EndVertex is the curve's first vertex.
            GeoTool.Get().CalculatePointVector(segment.EndVertex, offset, segment.GetDirectionAngle(), ref p);

            if (segment.IsReversedFirstSegment()) return AddVertexAtCurveStart(p, 0);
            return AddVertexAtCurveEnd(p, 0);
        }

        /// <summary>
        /// Anf√ºgen eines neuen Vertex an Position 0 oder am Ende der Definition parallel zur Richtung einer Linie (mit Undo)
        /// </summary>
        /// <param name="segment">ausgew√§hltes Segment (Verwendung Position falls segment.Position>0)</param>
        /// <param name="offset">Offset</param>
        /// <returns></returns>
        public IFGeometricCurveVertex ControlledAddTangentialEndVertexBySegment(CurveSegment segment, double offset) {
            GeoPoint3D p = new GeoPoint3D();

            GeoTool.Get().CalculatePointVector(segment.EndVertex, offset, segment.GetDirectionAngle(), ref p);

            if (segment.IsReversedFirstSegment()) return ControlledAddVertexAtCurveStart(p, 0);
            return ControlledAddVertexAtCurveEnd(p, 0);
        }

        /// <summary>
        /// Anf√ºgen eines neuen Vertex an Position 0 oder am Ende der Definition
        /// </summary>
        /// <param name="segment">ausgew√§hltes Segment (Verwendung Position falls segment.Position>0)</param>
        /// <param name="xc">X-Koordinate des Vertex</param>
        /// <param name="yc">Y-Koordinate des Vertex</param>
        /// <param name="radius">Bogenradius</param>
        /// <returns></returns>
        public IFGeometricCurveVertex AddEndVertexBySegment(CurveSegment segment, double xc, double yc, double zc = 0, double radius = 0) {
            // Like the point overload, the start is used only for the first segment taken in
            // reverse; every other segment appends at the end.
            if (segment.IsReversedFirstSegment()) return AddVertexAtCurveStart(xc, yc, zc, radius);
            return AddVertexAtCurveEnd(xc, yc, zc, radius);
        }

        /// <summary>
        /// Abfragen ob die geschlossenene Kurvendefinition geschlossen ist
        /// </summary>
        /// <returns>true->ist sie, false->kein Flaechenobjekt </returns>
        public bool CheckIsClosed() {
            IFGeometricCurveVertex firstVertex = GetFirstVertex();
            IFGeometricCurveVertex lastVertex = GetLastVertex();

            if (firstVertex == lastVertex) return true;
            // The first and last vertex count as one point when closer than 1e-9, as well as when
            // they are the same object.
            if (GeoTool.Get().PointDistance(firstVertex, lastVertex) < 0.000000001) return true;

            return false;
        }

        /// <summary>
        /// Schliessung einer geschlossenen Kurvendefinition, falls noch nicht geschehen durch Anf√ºgen eines identischen Zusatzelementes
        /// </summary>
        public bool Close() {
            if (!CheckIsClosed()) {
                // Closing appends a vertex at the first vertex's coordinates with radius 0; this
                // is a separate vertex object, not the first vertex again.
                AddVertexAtCurveEnd(GetFirstVertex());
                return true;
            } 

            return false;
        }

        /// <summary>
        /// Berechnung der Gesamtl√§nge der Curve addiert √ºber alle Einzel-Segmente
        /// </summary>
        public double GetCurveLength() {
            double result = 0;

            CurveSegment segment = new CurveSegment();
            for (int i = 0; i < GetSegmentCount(); i++) {
                GetSegmentByIndex(segment, i);
                result += segment.GetSegmentLength();
            }

            return result;
        }

        /// <summary>
        /// Abfragen der Anzahl der Definitionspunkte
        /// </summary>
        public int GetVertexCount() {
            return InternalCurve.IFGetVertexCount();
        }

        /// <summary>
        /// Abfragen des 1. Vertex
        /// </summary>
        public IFGeometricCurveVertex GetFirstVertex() {
            return InternalCurve.IFGetVertexAt(0);
        }

        /// <summary>
        /// Abfragen des letzen Vertex
        /// </summary>
        public IFGeometricCurveVertex GetLastVertex() {
            return InternalCurve.IFGetVertexAt(GetVertexCount() - 1);
        }

        /// <summary>
        /// Abfragen des zweitens Vertex und des ersten Vertex
        /// </summary>
        public void GetFirstVerticesToBegin(out IFGeometricCurveVertex second, out IFGeometricCurveVertex first) {
            // At least two vertices are needed; the out order here is second, then first.
            second = InternalCurve.IFGetVertexAt(1);
            first = InternalCurve.IFGetVertexAt(0);
        }

        /// <summary>
        /// Abfragen des vorletzen Vertex und des letzen Vertex
        /// </summary>
        public void GetLastVerticesToEnd(out IFGeometricCurveVertex first, out IFGeometricCurveVertex second) {
            int count = GetVertexCount();

            first = InternalCurve.IFGetVertexAt(count - 2);
            second = InternalCurve.IFGetVertexAt(count - 1);
        }

        /// <summary>
        /// Abfrage der Kurvensegmente (Anzahl der Punkte abz√ºglich 1)
        /// </summary>
        /// <returns>Anzahl der Kurvensegemente</returns>
        public int GetSegmentCount() {
            // A curve with no vertices yields -1 here, and loops over GetSegmentCount() then do
            // not run.
            return GetVertexCount() - 1;
        }

        /// <summary>
        /// Abfrage der Kurvensegmente
        /// </summary>
        /// <param name="index">Index des Segmentes</param>
        /// <returns>Kurvensegment am entsprechenden Index</returns>
        public CurveSegment GetSegmentByIndex(int index) {
            CurveSegment segment = new CurveSegment();
            GetSegmentByIndex(segment, index);
            return segment;
        }

        /// <summary>
        /// Abfrage der Kurvensegmente
        /// </summary>
        /// <param name="segment">zu befuellendes Segment</param>
        /// <param name="index">Index des Segmentes</param>
        public void GetSegmentByIndex(CurveSegment segment, int index) {
            segment.SegmentIndex = index;

            segment.StartVertex = InternalCurve.IFGetVertexAt(index);
            segment.EndVertex = InternalCurve.IFGetVertexAt(index + 1);

            // A forward segment takes its radius from its start vertex, since a vertex's radius
            // describes the arc that leaves it.
            segment.Radius = InternalCurve.IFGetVertexAt(index).Radius;
        }

        /// <summary>
        /// Abfrage des Kurvensegmentes zu gegebenen Indizes und Ausrichtung
        /// </summary>
        /// <param name="startindex">Startindex des Segments</param>
        /// <param name="endindex">Endindex des Segmentes</param>
        /// <param name="reverse">Kurvendefinition im Segment umgekehrt</param>
        /// <returns>Kurvensegment</returns>
        public CurveSegment GetSegmentByIndices(int startindex, int endindex, bool reverse) {
            CurveSegment segment = new CurveSegment();
            GetSegmentByIndices(segment, startindex, endindex, reverse);
            return segment;
        }

        /// <summary>
        /// Abfrage des Kurvensegmentes zu gegebenen Indizes und Ausrichtung
        /// </summary>
        /// <param name="segment">zu befuellendes Segment</param>
        /// <param name="startindex">Startindex des Segments</param>
        /// <param name="endindex">Endindex des Segmentes</param>
        /// <param name="reverse">Kurvendefinition im Segment umgekehrt</param>
        public void GetSegmentByIndices(CurveSegment segment, int startindex, int endindex, bool reverse) {
            segment.StartVertex = InternalCurve.IFGetVertexAt(startindex);
            segment.EndVertex = InternalCurve.IFGetVertexAt(endindex);
            segment.SegmentIndex = startindex;

            // A reversed segment uses the radius of its end vertex, which is the curve-order
            // start, negated so the arc keeps its side when walked the other way.
            segment.Radius = reverse ? segment.EndVertex.Radius * -1 : segment.StartVertex.Radius;
            segment.IsReversed = reverse;
        }

        /// <summary>
        /// Liefert das 1. Segmnent
        /// </summary>
        /// <returns></returns>
        public CurveSegment GetFirstSegment() {
            CurveSegment segment = new CurveSegment();

            GetFirstSegment(segment);
            return segment;
        }

        /// <summary>
        /// Liefert das 1. Segmnent
        /// </summary>
        /// <param name="segment"></param>
        /// <returns></returns>
        public void GetFirstSegment(CurveSegment segment) {
            GetSegmentByIndex(segment, 0);
        }

        /// <summary>
        /// Abfrage des 1.Kurvensegmentes in umgekehrter Richtung
        /// </summary>
        public CurveSegment GetFirstSegmentReversed() {
            CurveSegment segment = new CurveSegment();
            GetFirstSegmentReversed(segment);
            return segment;
        }

        /// <summary>
        /// Abfrage des 1.Kurvensegmentes in umgekehrter Richtung
        /// </summary>
        /// <param name="segment">zu befuellendes Segment</param>
        public void GetFirstSegmentReversed(CurveSegment segment) {
            GetSegmentByIndex(segment, 0);
            segment.Reverse();
        }

        /// <summary>
        /// Liefert das letzte Segment
        /// </summary>
        /// <returns></returns>
        public CurveSegment GetLastSegment() {
            CurveSegment segment = new CurveSegment();
            GetLastSegment(segment);
            return segment;
        }

        /// <summary>
        /// Liefert das letzte Segment
        /// </summary>
        /// <returns></returns>
        public void GetLastSegment(CurveSegment segment) {
            // The last segment begins at vertex count minus 2, so at least two vertices are
            // needed.
            GetSegmentByIndex(segment, GetVertexCount() - 2);
        }

        /// <summary>
        /// Abfragen des zum Segment entgegengesetzten Segmentes
        /// </summary>
        /// <param name="oldseg">bisheriges Segment</param>
        /// <returns>neues Gegenuebersegment</returns>
        public CurveSegment GetEndSegmentBySegment(CurveSegment oldseg) {
            if (oldseg.IsReversedFirstSegment()) return GetFirstSegmentReversed();
            return GetLastSegment();
        }


        /// <summary>
        /// Abfrage des am n√§chsten an der Pickpunktlage 'checkpoint' liegenden Vertex
        /// </summary>
        /// <param name="pickp">Pickpunkt</param>
        /// <param name="resultclosest">gefundener am n√§chsten liegender Punkt</param>
        /// <returns>true-Ergebnis g√ºltig,false-kein g√ºltiges Ergebnis</returns>
        public bool GetClosestVertex(InterfacePointBase pickp, out InterfacePointBase resultclosest) {
            double dist;
            int index;

            return GetClosestVertex(pickp, out resultclosest, out dist, out index);
        }

        /// <summary>
        /// Abfrage des am n√§chsten an der Pickpunktlage 'checkpoint' liegenden Vertex
        /// </summary>
        /// <param name="pickp">Pickpunkt</param>
        /// <param name="resultClosest">gefundener am n√§chsten liegender Punkt</param>
        /// <param name="resultDist">absolute Distanz des gefundenen Objektes von der Pickposition</param>
        /// <param name="resultIndex">Index der Kurvendefinition <paramref name="resultClosest"/></param>
        /// <returns>true-Ergebnis g√ºltig,false-kein g√ºltiges Ergebnis</returns>
        public bool GetClosestVertex(InterfacePointBase pickp, out InterfacePointBase resultClosest, out double resultDist, out int resultIndex) {
            bool success = false;
            resultClosest = null;
            resultDist = Double.MaxValue;
            resultIndex = -1;

            GeoTool t = GeoTool.Get();
            double dist = double.MaxValue;
            int index = 0;
            foreach (IFGeometricCurveVertex ActualVertex in this)
            {
                // A strict less-than keeps the lowest index among vertices at equal distance; an
                // empty curve returns false with index -1.
                dist = t.PointDistance(pickp, ActualVertex);
                if (dist < resultDist) 
                {
                    resultDist = dist;
                    resultClosest = ActualVertex;
                    resultIndex = index;
                    success = true;
                }

                index++;
            }

            return success;
        }

        /// <summary>
        /// Liefert das dem Punkt checkpoint n√§chste drinliegende Kurvensegment
        /// </summary>
        /// <param name="checkpoint"></param>
        /// <returns></returns>
        public CurveSegment GetClosestSegment(InterfacePointBase checkpoint) {
            CurveSegment result = null;
            CurveSegment seg = new CurveSegment();
            GeoPoint np = new GeoPoint();
            double dist;
            double absDist = Double.MaxValue;

            for (int i = 0; i < GetSegmentCount(); i++) {
                GetSegmentByIndex(seg, i);

                // Arc segments never give a nearest point, so only straight segments can be
                // returned; null means none was found in range.
                if (seg.GetNearestPointAbsolut(checkpoint, np, out dist)) {
                    if (dist < absDist) {
                        absDist = dist;
                        result = seg;
                        // A new segment object is started after a hit because the best result
                        // holds a reference to seg, and refilling it would overwrite that result.
                        seg = new CurveSegment();
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Erzeugen einer Polylinie aus der aktuellen Kurvendefinition
        /// </summary>
        /// <returns>erzeugte Polylinie</returns>
        public GeoObjectPolyline CreatePolyline() {
            GeoObjectPolyline result = new GeoObjectPolyline();
            for (int i = 0; i < InternalCurve.IFGetVertexCount(); i++) {
                result.AddPoint(InternalCurve.IFGetVertexAt(i));
            }

            return result;
        }

        /// <summary>
        /// Erzeugen einer Polylinie aus der aktuellen Kurvendefinition und ggf. Schlie√üung der Polylinie falls notwendig
        /// </summary>
        /// <returns>erzeugte Polylinie</returns>
        public GeoObjectPolyline CreateClosedPolyline() {
            GeoObjectPolyline result = CreatePolyline();
            bool res = result.Close();

            return result;
        }

        /// <summary>
        /// Erzeugt eine Liste von GeoCurve-Objekten (GeoLines und GeoAreas) aus der aktuellen Kurvendefinition
        /// </summary>
        /// <returns>Liste mit GeoCurve-Objekten</returns>
        public GeoConnectedCurve CreateConnectedCurve() {
            GeoConnectedCurve result = new GeoConnectedCurve();

            for (int j=1;j<GetVertexCount();j++) {
                IFGeometricCurveVertex v1= this[j-1];
                IFGeometricCurveVertex v2 = this[j];

                double dist = GeoTool.Get().PointDistance(v1, v2);

                // A segment is drawn as a line when the start vertex has almost no radius (below
                // 0.0001) or its two ends nearly coincide, so no arc is built between identical
                // points.
                if (Math.Abs(v1.Radius) < 0.0001 || dist < 0.0001) {
                    GeoLine l = new GeoLine(v1.X, v1.Y, v2.X, v2.Y);
                    result.AddCurve(l);
                }
                else {
                    GeoArc a = new GeoArc();
                    bool suc = a.Create(v1.X, v1.Y, v2.X, v2.Y, v1.Radius);
                    result.AddCurve(a);
                }
            }

            return result;
        }

        /// <summary>
        /// Ersetzung von Vertexobjekten innerhalb einer Kurvendefinition
        /// </summary>
        /// <param name="sourceVertices">zu ersetzende Objekte</param>
        /// <param name="targetVertices">neue Objekte</param>
        /// <param name="deleteBorderVertices">true(Default) -> sowohl die Grenzvertexobjekte also auch die Parametervertexobjekte werden gel√∂scht
        ///                                    false -> die Grenzvertexobjekte werden nicht gel√∂scht nur die Parametervertices,
        ///                                             eine Ersetzung auch der Grenzvertexobjekte bewirkt dann das L√∂schen des alten
        ///                                             Grenzvertexobjektes bei gleichzeitiger Einf√ºgung des nauen Objektes (efindung der Objekte nur an den Werten der Vertexkoordinaten</param>
        /// <returns></returns>
        public bool ReplaceVertices(List<IFGeometricCurveVertex> sourceVertices, List<IFGeometricCurveVertex> targetVertices, bool deleteBorderVertices) {
            if (sourceVertices.Count < 1 || targetVertices.Count < 1)
                return false;

            // Replacement starts where the first source vertex is found by reference; a first
            // vertex that is not part of this curve makes the whole call fail with nothing
            // changed.
            int firstPosition = GetIndexOf(sourceVertices.First());

            if (firstPosition < 0)
                return false;
            
            // Inserting before removing keeps firstPosition valid, because each removal looks up
            // its index anew with GetIndexOf.
            foreach (IFGeometricCurveVertex v in targetVertices) //neue Vertex einf√ºgen, danach l√∂schen
                InternalCurve.IFInsertVertexAt(firstPosition++, v.X, v.Y, v.Z, v.Radius);
            
            foreach (IFGeometricCurveVertex v in sourceVertices) {
                // Without border deletion the first source vertex stays and only the inner and
                // later vertices are removed; with it the first one is removed as well.
                if (!deleteBorderVertices && (v == sourceVertices.First()))
                    continue;

                // The last source vertex is never removed, as it is also the start of the
                // following section of the curve.
                if (v != sourceVertices.Last())  //letzten Eintrag entfernen,aber nicht loeschen, denn der ist gleichzeitig Beginn der Position
                    InternalCurve.IFRemoveVertexAt(GetIndexOf(v));
            }

            return true;
        }

        /// <summary>
        /// Ersetzung von Vertexobjekten innerhalb einer Kurvendefinition tangential parallelverschoben
        /// </summary>
        /// <param name="sourceSegments">zu ersetzende Segmentliste</param>
        /// <param name="targetSegments">neue Segmentobjekt</param>
        /// <param name="deleteBorderVertices">true(Default) -> sowohl die Grenzvertexobjekte also auch die Parametervertexobjekte werden gel√∂scht
        ///                                    false -> die Grenzvertexobjekte werden nicht gel√∂scht nur die Parametervertices,
        ///                                             eine Ersetzung auch der Grenzvertexobjekte bewirkt dann das L√∂schen des alten
        ///                                             Grenzvertexobjektes bei gleichzeitiger Einf√ºgung des nauen Objektes (efindung der Objekte nur an den Werten der Vertexkoordinaten</param>
        /// <returns>Erfolgsstatus</returns>
        public bool ReplaceVertices(List<CurveSegment> sourceSegments, List<CurveSegment> targetSegments, bool deleteBorderVertices) {
            if (sourceSegments.Count < 1 || targetSegments.Count < 1)
                return false;

            //tief kopieren um die Parameter nicht zu ver√§ndern Vorgabe keine √Ñnderung der Eingsbeparameter
            sourceSegments = CreateSegmentListDeepCopy(sourceSegments);
            targetSegments = CreateSegmentListDeepCopy(targetSegments);

            // A backward source list is turned forward, and the target list with it, so that the
            // first source segment's StartVertex is the lowest curve position of the section.
            if (sourceSegments.First().IsReversed) {
                ReverseSegmentList(sourceSegments);
                ReverseSegmentList(targetSegments);
            }
            
            
            int firstPosition = GetIndexOf(sourceSegments.First().StartVertex);

            if (firstPosition < 0)
                return false;

            // The new vertices go in just after the first source start vertex; past the last
            // vertex this wraps to index 0, as on a closed curve.
            firstPosition++;
            if (firstPosition >= GetVertexCount())
                firstPosition = 0;

            // Targets are walked from last to first while always inserting at firstPosition, so
            // they end up in forward order; only the last target also adds its end vertex, with
            // radius 0.
            for (int i = targetSegments.Count-1; i >= 0; i--) {
                CurveSegment actC = targetSegments[i];

                // A forward target stores its radius with the sign inverted and a reversed one
                // keeps it, so the inserted vertex gets the sign the curve expects along its
                // stored direction.
                double radius = actC.IsReversed ? (actC.Radius) : (actC.Radius * -1);

                IFGeometricCurveVertex sttVx = null;
                IFGeometricCurveVertex endVx = null;

                if (i == targetSegments.Count - 1)
                {
                    endVx = InternalCurve.IFInsertVertexAt(firstPosition, actC.EndVertex.X, actC.EndVertex.Y, actC.EndVertex.Z, 0);
                    sttVx = InternalCurve.IFInsertVertexAt(firstPosition, actC.StartVertex.X, actC.StartVertex.Y, actC.StartVertex.Z, radius);

                }
                else
                    sttVx = InternalCurve.IFInsertVertexAt(firstPosition, actC.StartVertex.X, actC.StartVertex.Y, actC.StartVertex.Z, radius);

                //neue Grenzvertices nicht mit neuen GUID versehen sondern die zugeordnete GUID √ºbernehmen damit die Objektkette nicht unterbrochen wird
                if (sttVx is InterfaceReferenceGUIDLink) {
                    if (actC.StartVertex is InterfaceReferenceGUID) {
                        ((InterfaceReferenceGUIDLink)sttVx).SetLink((InterfaceReferenceGUID)actC.StartVertex);
                    }
                }
                
                if (endVx != null)
                    if (endVx is InterfaceReferenceGUIDLink) {
                        if (actC.EndVertex is InterfaceReferenceGUID) {
                            ((InterfaceReferenceGUIDLink)endVx).SetLink((InterfaceReferenceGUID)actC.EndVertex);
                        }
                    }
            }

            // Without border deletion the outer start of the first segment and the outer end of
            // the last segment stay in place; every other source vertex is looked up by reference
            // and removed.
            foreach (CurveSegment v in sourceSegments) {
                if (!deleteBorderVertices && (v.StartVertex == sourceSegments.First().StartVertex)) {
                    RemoveVertexAtIndexOf(v.EndVertex);
                    continue;
                }

                if (!deleteBorderVertices && (v.EndVertex == sourceSegments.Last().EndVertex)) {
                    RemoveVertexAtIndexOf(v.StartVertex);
                    continue;
                }
                // A vertex shared by two neighbouring source segments is reached twice here; the
                // second time it is no longer found and is skipped.
                RemoveVertexAtIndexOf(v.StartVertex);
                RemoveVertexAtIndexOf(v.EndVertex);
            }

            return true;
        }

        private void RemoveVertexAtIndexOf(InterfacePointBase vertex) {
            int index = GetIndexOf(vertex);
            if (index >= 0)
                InternalCurve.IFRemoveVertexAt(index);
        }

        /// <summary>
        /// Liefert die Gesamtheit aller Segmente der Kurve als Liste von Segmentobjekten die zu einem Vertex geh√∂rt
        /// </summary>
        /// <param name="startvertex"></param>
        /// <returns></returns>
        public List<CurveSegment> GetCompleteSegmentList(InterfacePointBase startvertex) {
            int ind = GetIndexOf(startvertex);

            List<CurveSegment> result = new List<CurveSegment>();

            if (ind < 0)
                return result;

            int endInd = ind;

            // startindex stays -1 on the first pass, so no segment is added until two vertices are
            // known; the walk wraps past the end and stops once it is back at startvertex, so the
            // list always covers the whole ring.
            int startindex = -1;
            do {
                if (startindex >= 0) {
                    result.Add(GetSegmentByIndices(startindex, endInd, false));

                    if (startvertex == this[endInd])
                        break;
                }

                startindex = endInd;

                endInd++;
                if (endInd >= GetVertexCount())
                    endInd = 0;
            }
            while (true);

            return result;
        }

        /// <summary>
        /// Liefert die Kurvensegmente zwischen startvertex und endvertex
        /// </summary>
        /// <returns>Liste von Segmentobjekten</returns>
        public List<CurveSegment> GetSegmentListBetween(InterfacePointBase startvertex, InterfacePointBase endvertex, ref SegmentListDirection direction, ref double previousLength) {
            List<CurveSegment> result = new List<CurveSegment>();
            List<CurveSegment> onlyForward = new List<CurveSegment>();
            List<CurveSegment> onlyBackward = new List<CurveSegment>();
            double lengthResult = 0;

            int ind = GetIndexOf(startvertex);

            onlyForward = GetSegmentListBetweenOnlyForward(ind, endvertex);
            onlyBackward = GetSegmentListBetweenOnlyBackward(ind, endvertex);

            double onlyForwardLength = GetSegmentListLength(onlyForward);
            double onlyBackwardLength = GetSegmentListLength(onlyBackward);


            //weder Richtung noch gemerkte L√§nge angegeben -> R√ºckgabe des k√ºrzesten Weges in Zusatzinformation stark abweichendens direction-Flag
            if (direction == SegmentListDirection.Undefined) {
                if (onlyForwardLength < onlyBackwardLength) {
                    result = onlyForward;
                    lengthResult = onlyForwardLength;
                }
                else {
                    result = onlyBackward;
                    lengthResult = onlyBackwardLength;
                }

                if (result.Any()) {
                    if (result.First().IsReversed)
                        direction = SegmentListDirection.Backward;
                    else
                        direction = SegmentListDirection.Forward;
                }
            }
            else {
                //alte Liste bevorzugt, muss nur noch zugelassen werden
                if (direction == SegmentListDirection.Backward) {
                    if (onlyForward.Any())

                        if (onlyForward.First().IsReversed) {
                            result = onlyForward;
                            lengthResult = onlyForwardLength;
                            goto zz;
                        }

                    if (onlyBackward.Any())
                        if (onlyBackward.First().IsReversed) {
                            result = onlyBackward;
                            lengthResult = onlyBackwardLength;
                            goto zz;
                        }

                    //letzte Liste kann nicht mehr zugelassen werden, Update der L√§nge auf 0
                    //entweder es gibt einen Weg das im richtigen "Umlaufsinn" zu finden, oder es gibt keinen!
                    lengthResult = 0;
                }
                else if (direction == SegmentListDirection.Forward) {
                    if (onlyForward.Any())

                        if (!onlyForward.First().IsReversed)
                        {
                            result = onlyForward;
                            lengthResult = onlyForwardLength;
                            goto zz;
                        }

                    // The Any() check is made on onlyForward, but the list then read is
                    // onlyBackward.
                    if (onlyForward.Any())

                        if (!onlyBackward.First().IsReversed)
                        {
                            result = onlyBackward;
                            lengthResult = onlyBackwardLength;
                            goto zz;
                        }

                    //letzte Liste kann nicht mehr zugelassen werden, Update der L√§nge auf 0
                    //entweder es gibt einen Weg das im richtigen "Umlaufsinn" zu finden, oder es gibt keinen!
                    lengthResult = 0;
                }


                //wenn man immer wieder von der selben Kante  zu ihr selbst gesprungen ist ohne Wirkung ->
                //hier wird die L√§nge mit Bezug auf die letzte L√§nge rechnigs mit 1 Dezimal gerundet wertung als 0 bzw endlosschleife
                //-> Bewertung als nicht moeglich und Undefinierung z.B. bei Anklicken des gleichen Punktes wo schon einmal zu Punkt springen g) !
             zz:
                if (startvertex == endvertex)
                    if ((lengthResult < 0.001) || (lengthResult < previousLength)) {
                        direction = SegmentListDirection.Undefined;
                        lengthResult = 0;
                    }
            }

            // previousLength carries this length into the next call, which compares against it in
            // the same-vertex check above.
            previousLength = lengthResult;
            return result;
        }

        /// <summary>
        /// Liefert die Kurvensegmente zwischen startvertex und endvertex zwischen dem Vertex "startvertex" und seinem Vorg√§nger
        /// ohne Berechnung des noetigenrichtungsgewahlten Pfades
        /// </summary>
        /// <returns>Liste von Segmentobjekten</returns>
        public List<CurveSegment> GetSegmentListBetweenOnlyForward(InterfacePointBase startvertex, InterfacePointBase endvertex) {
            int ind = GetIndexOf(startvertex);
            return GetSegmentListBetweenOnlyForward(ind, endvertex);
        }

        /// <summary>
        /// Liefert die Kurvensegmente zwischen startvertex und endvertex zwischen dem Vertexindex und seinem Vorg√§nger
        /// ohne Berechnung des noetigenrichtungsgewahlten Pfades
        /// </summary>
        /// <returns>Liste von Segmentobjekten</returns>
        public List<CurveSegment> GetSegmentListBetweenOnlyForward(int startIndex, InterfacePointBase endVertex) {
            List<CurveSegment> result = new List<CurveSegment>();

            if (startIndex < 0)
                return result;

            int endInd = startIndex;

            // The walk advances one vertex at a time and stops when it reaches endVertex. On an
            // open curve it stops at the last vertex, which can leave a list that never reaches
            // endVertex. If start equals end the list is empty.
            int startindex = -1;
            do {
                if (startindex >= 0) {
                    result.Add(GetSegmentByIndices(startindex, endInd, false));
                }

                if (endVertex == this[endInd]) break;

                startindex = endInd;

                endInd++;
                if (endInd >= GetVertexCount()) {
                    // Wrapping from the last vertex to index 0 is allowed only on a closed curve,
                    // where the last vertex sits on the first.
                    if (!CheckIsClosed())
                        break;
                    endInd = 0;
                }

            }
            while (true);

            return result;
        }

        /// <summary>
        /// Liefert die Kurvensegmente zwischen startvertex und endvertex zwischen dem Vertexindex und seinem Vorg√§nger
        /// ohne Berechnung des noetigenrichtungsgewahlten Pfades
        /// </summary>
        /// <returns>Liste von Segmentobjekten</returns>
        public List<CurveSegment> GetSegmentListBetweenOnlyBackward(InterfacePointBase startvertex, InterfacePointBase endvertex) {
            int ind = GetIndexOf(startvertex);
            return GetSegmentListBetweenOnlyBackward(ind, endvertex);
        }

        /// <summary>
        /// Liefert die Kurvensegmente zwischen startvertex und endvertex zwischen dem Vertexindex und seinem Vorg√§nger
        /// ohne Berechnung des noetigenrichtungsgewahlten Pfades
        /// </summary>
        /// <returns>Liste von Segmentobjekten</returns>
        public List<CurveSegment> GetSegmentListBetweenOnlyBackward(int startIndex, InterfacePointBase endVertex) {
            List<CurveSegment> result = new List<CurveSegment>();

            if (startIndex < 0)
                return result;

            int endInd = startIndex;

            int startindex = -1;

            //wenn der Startwert bereits an dem Endwert steht, dann kann kein Rueckwaertssegment gebildet werden,
            //daher werden hier die Werte vertauscht
            if (endInd == GetIndexOf(endVertex))
                endInd = startIndex;


            do {
                if (startindex >= 0) {
                    // Segments are built with reverse set, so each one runs from the higher index
                    // to the lower, and its radius comes from the end vertex with the sign
                    // flipped.
                    result.Add(GetSegmentByIndices(startindex, endInd, true));
                }

                if (endVertex == this[endInd])
                    break;

                startindex = endInd;

                endInd--;
                if (endInd < 0) {
                    // On an open curve, running below index 0 ends the walk with the segments
                    // collected so far.
                    if (!CheckIsClosed()) {
                        return result;
                    }
                    
                    endInd = GetVertexCount() - 1;
                }
            }
            while (true);

            return result;
        }

        /// <summary>
        /// Abfrage der Gesamtl√§nge einer Segmentliste dabei wird die absolute Segmentlaenge ber√ºcksichtigt, falls die Kurve als gegen die Definition ausgerichtet ist
        /// </summary>
        /// <param name="listOfSegments"></param>
        public static double GetSegmentListLength(List<CurveSegment> listOfSegments) {
            return listOfSegments.Sum(s => s.GetSegmentLength());
        }

        /// <summary>
        /// Drehen einer Segmentliste
        /// </summary>
        /// <param name="listOfSegments"></param>
        public static void ReverseSegmentList(List<CurveSegment> listOfSegments) {
            listOfSegments.Reverse();

            //Drehung der List-Elemente liefert umgekehrte Reihenfolge, jedoch ist jedes Element selbst nicht gedreht
            listOfSegments.ForEach(s => s.Reverse());
        }

        /// <summary>
        /// Erstellung deep copy einer Segmentliste
        /// </summary>
        /// <param name="original"></param>
        public static List<CurveSegment> CreateSegmentListDeepCopy(List<CurveSegment> original) {
            var newlist = new List<CurveSegment>();
            original.ForEach(s => newlist.Add(new CurveSegment(s)));

            return newlist;
        }



        /// <summary>
        /// Sichern des aktuellen Zustands des Vertex (mit Registrierung f√ºr Undo und Key)
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        public void SaveVertexStateChange(IFGeometricCurveVertex vertex) {
            //registrieren der Version des Originals zwecks Undo 
            VertexStateChange step = new VertexStateChange(vertex, InternalCurve);
            jaldavex.UndoBaseSolution._Instance.PushActionStep(step, vertex);
        }

        /// <summary>
        /// Sichern des aktuellen Zustands des Vertex (mit Registrierung f√ºr Undo ohne Key)
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        public void SaveVertexStateChangeWithoutKey(IFGeometricCurveVertex vertex) {
            //registrieren der Version des Originals zwecks Undo 
            VertexStateChange step = new VertexStateChange(vertex, InternalCurve);
            var action = jaldavex.UndoBaseSolution._Instance.PushActionStep(step, null);
        }

        /// <summary>
        /// Sichern des aktuellen Zustands des Vertex (mit Registrierung f√ºr Undo und Key)
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        public void SaveVertexStateAdd(IFGeometricCurveVertex vertex) {
            VertexStateAdd step = new VertexStateAdd(vertex, InternalCurve);
            var action = jaldavex.UndoBaseSolution._Instance.PushActionStep(step, vertex);
        }

        /// <summary>
        /// Ver√§ndern der Koordinaten f√ºr einen Vertex
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <param name="point">neue Position des Vertex</param>
        /// <param name="radius">Bogenradius, falls der Bogen ab diesem Vertex ein Kurve ist</param>
        public void VertexChange(IFGeometricCurveVertex vertex, InterfacePointBase point, double radius = 0) {
            vertex.X = point.X;
            vertex.Y = point.Y;
            vertex.Z = point.Z;
            vertex.Radius = radius;
        }

        /// <summary>
        /// Ver√§ndern der X- und Y-Koordinaten f√ºr einen Vertex
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <param name="newxc">neue X-Koordinate</param>
        /// <param name="newyc">neue Y-Koordinate</param>
        public void VertexChange(IFGeometricCurveVertex vertex, double newxc, double newyc) {
            vertex.X = newxc;
            vertex.Y = newyc;
        }

        /// <summary>
        /// Ver√§ndern der X- und Y-Koordinaten f√ºr einen pickbaren Vertex
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <param name="newxc">neue X-Koordinate</param>
        /// <param name="newyc">neue Y-Koordinate</param>
        public void ControlledVertexChange(IFGeometricCurveVertex vertex, double newxc, double newyc, bool removeLink = false) {
            // The state is saved before the link is dropped and the coordinates are changed, so
            // undo brings back the values from before the change.
            SaveVertexStateChange(vertex);

            if (removeLink && vertex is InterfaceReferenceGUIDLink)
                ((InterfaceReferenceGUIDLink)vertex).RemoveLink();

            vertex.X = newxc;
            vertex.Y = newyc;
        }

        /// <summary>
        /// Ver√§ndern der X- und Y-Koordinaten f√ºr einen pickbaren Vertex
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <param name="newxc">neue X-Koordinate</param>
        /// <param name="newyc">neue Y-Koordinate</param>
        public void ControlledVertexChangeWithoutKey(IFGeometricCurveVertex vertex, double newxc, double newyc, bool removeLink = false) {
            SaveVertexStateChangeWithoutKey(vertex);

            if (removeLink && vertex is InterfaceReferenceGUIDLink)
                ((InterfaceReferenceGUIDLink)vertex).RemoveLink();

            vertex.X = newxc;
            vertex.Y = newyc;
        }

        /// <summary>
        /// Ver√§ndern der X-,Y- und Z-Koordinaten f√ºr einen Vertex
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <param name="newxc">neue X-Koordinate</param>
        /// <param name="newyc">neue Y-Koordinate</param>
        /// <param name="newzc">neue Z-Koordinate</param>
        public void VertexChange(IFGeometricCurveVertex vertex, double newxc, double newyc, double newzc) {
            vertex.X = newxc;
            vertex.Y = newyc;
            vertex.Z = newzc;
        }

        /// <summary>
        /// Ver√§ndern der X-,Y- und Z-Koordinaten f√ºr einen Vertex
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <param name="newxc">neue X-Koordinate</param>
        /// <param name="newyc">neue Y-Koordinate</param>
        /// <param name="newzc">neue Z-Koordinate</param>
        public void ControlledVertexChange(IFGeometricCurveVertex vertex, double newxc, double newyc, double newzc, bool removeLink = false) {
            SaveVertexStateChange(vertex);

            if (removeLink && vertex is InterfaceReferenceGUIDLink)
                ((InterfaceReferenceGUIDLink)vertex).RemoveLink();

            vertex.X = newxc;
            vertex.Y = newyc;
            vertex.Z = newzc;
        }

        /// <summary>
        /// Ver√§ndern der Koordinaten f√ºr einen pickbaren Vertex
        /// </summary>
        /// <param name="vertex">Vertexobjekt</param>
        /// <param name="point">neue Position des Vertex</param>
        /// <param name="radius">neuer Radius</param>
        public void ControlledVertexChange(IFGeometricCurveVertex vertex, InterfacePointBase point, double radius = 0, bool removeLink = false) {
            SaveVertexStateChange(vertex);

            if (removeLink && vertex is InterfaceReferenceGUIDLink)
                ((InterfaceReferenceGUIDLink)vertex).RemoveLink();

            vertex.X = point.X;
            vertex.Y = point.Y;
            vertex.Z = point.Z;

            vertex.Radius = radius;
        }



        /// <summary>
        /// Ver√§ndern der ersten und letzten Kurvensegmenten parallel zur Richtung in 3D
        /// </summary>
        /// <param name="offsetstart">Verlaengerungsabstand am Anfang</param>
        /// <param name="offsetend">Verlaengerungsabstand am Ende</param>
        public void ControlledChangeLength3D(double offsetstart, double offsetend, bool removeLink = false) {
            IFGeometricCurveVertex actv;

            // Only ends whose offset is not 0 are saved for undo and have their link removed,
            // before IFChangeLength3D moves them.
            if (offsetstart != 0) {
                actv = GetFirstVertex();

                SaveVertexStateChange(actv);
                if (removeLink && actv is InterfaceReferenceGUIDLink) {
                    ((InterfaceReferenceGUIDLink)actv).RemoveLink();
                }
            }

            if (offsetend != 0) {
                actv = GetLastVertex();

                SaveVertexStateChange(actv);

                if (removeLink && actv is InterfaceReferenceGUIDLink)
                    ((InterfaceReferenceGUIDLink)actv).RemoveLink();
            }

            InternalCurve.IFChangeLength3D(offsetstart, offsetend);
        }

        /// <summary>
        /// Klasse zur Verwaltung eines Kurvensegmentes (von Vertex zu Vertex)
        /// dabei bergen die Vertexobjekte wiederum ggf. die Information des Radius mit in sich
        /// </summary>
        public class CurveSegment : IFGeometricSegment, IFGeometricSegmentAccess, IFGeometricCurve, garvotor_interface_drawable {
            /// <summary>
            /// Standardkonstruktor
            /// </summary>
            public CurveSegment() { }

            /// <summary>
            /// Kopierkonstruktor
            /// </summary>
            public CurveSegment(CurveSegment original) {
                StartVertex=original.StartVertex;
                EndVertex = original.EndVertex;
                IsReversed = original.IsReversed;
                SegmentIndex = original.SegmentIndex;
                Radius = original.Radius;
            }

            /// <summary>
            /// Anfangsvertex des Segementes
            /// </summary>
            public IFGeometricCurveVertex StartVertex { get; set; }

            /// <summary>
            /// Endvertex des Segementes
            /// </summary>
            public IFGeometricCurveVertex EndVertex { get; set; }

            /// <summary>
            /// Kurvensegment in Richtung der Kurvendefinitionen umgekehrt true-> umgekehrt, false-> vorwaerts
            /// </summary>
            public bool IsReversed { get; set; }

            /// <summary>
            /// Index im Kurvenobjekt
            /// </summary>
            public int SegmentIndex { get; set; }

            /// <summary>
            /// Radius des Segemntes
            /// ... des StartingElementes bei Vorw√§rtssegmenten
            /// ... des EndElementes bei R√ºckw√§rtssegmenten
            /// jedoch auf jeden Fall Orientierung entlang Richtung Startpunkt->Endpunkt ausgerichtet
            /// </summary>
            public double Radius { get; set; }

            /// <summary>
            /// (Recherche in Richtung Kurvendefinition) Abfrage ob es sich um 1.Segment handelt dass umgekehrt in Richtung der Definitionsvertizes zeigt
            /// </summary>
            /// <returns>true->:es handelt sich um das 1.Segement, false:eine der Vorraussetzungen ist nicht gegeben</returns>
            public bool IsReversedFirstSegment() {
                return (SegmentIndex == 0) && IsReversed;
            }

            /// <summary>
            /// Abfrage des Richtunswinkel des Segments beginnend beim Startvertex
            /// </summary>
            /// <returns></returns>
            public double GetDirectionAngle() {
                double ang = 0;
                if (IsArc()) {
                    GeoArc arc = IFGeometricSegmentCreateArc();
                    ang = arc.GetDirectionAngle();
                }
                else {
                    ang = GeoTool.Get().PointDirection(StartVertex, EndVertex);
                }

                return ang;
            }

            /// <summary>
            /// Abfrage ob das Segment eine Kurve ist oder einen Bogen enth√§lt
            /// </summary>
            public bool IsArc() {
                // Any radius other than exactly 0 makes an arc, so even tiny radii take the arc
                // path here, unlike the 0.0001 limit in CreateConnectedCurve.
                return Math.Abs(Radius) > 0;
            }

            /// <summary>
            /// Drehen des Segmentes
            /// </summary>
            public void Reverse() {
                IFGeometricCurveVertex temp = StartVertex;

                StartVertex = EndVertex;
                EndVertex = temp;

                //signumtausch ist unabh√§ngig von der Richtung eines Bogenelementes
                Radius = Radius * -1;
                IsReversed = !IsReversed;
            }



            #region IMPLEMENTIERTES INTERFACE IFGEOMETRICSEGMENT


            /// <summary>
            /// Abfragen des Segementes
            /// </summary>
            /// <returns>Rueckgabe this</returns>
            public IFGeometricSegment IFGeometricSegmentGet() {
                return this;
            }

            /// <summary>
            /// Abfragen des Anfangsvertex
            /// </summary>
            /// <returns>das gespeicherte Objekt FIFGeometricCurveVertex</returns>
            public IFGeometricCurveVertex IFGeometricSegmentGetStartVertex() {
                return StartVertex;
            }

            /// <summary>
            /// Abfragen des Endvertex
            /// </summary>
            /// <returns>das gespeicherte Objekt FIFGeometricCurveVertex</returns>
            public IFGeometricCurveVertex IFGeometricSegmentGetEndVertex() {
                return EndVertex;
            }

            /// <summary>
            /// Liefert Anzeige ob es sich um einen Bogen handelt
            /// </summary>
            /// <returns>Rueckgabe true->Ja</returns>
            public bool IFGeometricSegmentIsArc() {
                return IsArc();
            }

            /// <summary>
            /// Ermittelt den Radius
            /// </summary>
            /// <returns>Anzeige Radius</returns>
            public double IFGeometricSegmentGetRadius() {
                return this.Radius;
            }

            /// <summary>
            /// SEtzt den Radius
            /// </summary>
            /// <param name="radius">neuer Radius</param>
            public void IFGeometricSegmentSetRadius(double radius) {
                this.Radius = radius;
            }

            /// <summary>
            /// Ermittelt den Index
            /// </summary>
            /// <returns>Anzeige Index</returns>
            public int IFGeometricSegmentGetIndex() {
                return this.SegmentIndex;
            }

            /// <summary>
            /// Führt eine Abstandsberechnung für einen Punkt zu diesem Segment aus
            /// gemäß Flaechendefevinition ist das Ergebnis immer positiv oder 0 relativ als "außerhalb, inclusive, innerhalb der Fläche" bewertet
            /// relative Lage eines Punktes zur Fläche<para/>
            /// ergibt distanceis2D ein positives Abstandsergebnis -> Punkt außerhalb der Fläche <para/>
            /// bei 0-> Punkt innerhalb oder berührend die Fläche <para/>
            /// </summary>
            /// <param name="point">zu prüfender Punkt</param>
            /// <param name="distance">zu bildendes Abstandsobjekt</param>
            /// <returns>Umgebungstyp des Ergebnispunktes</returns>
            public bool GetDistanceAbsolut(InterfacePointBase point, double offsetstart, double offsetend, out double distance) {
                distance = Double.MaxValue;
                double id = Double.MaxValue;

                GeoPoint resultpoint = new GeoPoint();

                GeoPoint sp = new GeoPoint(StartVertex);
                GeoPoint ep = new GeoPoint(EndVertex);

                // The line is lengthened or shortened by offsetstart and offsetend before the
                // test, and only a hit within that adjusted span gives a distance.
                bool suc = GeoTool.Get().LineChangeLength(ref sp, ref ep, offsetstart, offsetend);

                if (GeoTool.Get().CheckPointOnLineDistance(sp, ep, point, ref resultpoint, out id) == GeoTool.MeetPointDef.MeetAbsolute) {
                    distance = id;
                    return true;
                }

                return false;
            }

            /// <summary>
            /// Ermittelt die Länge des Segmentes
            /// </summary>
            /// <returns>Länge des Segmentes</returns>
            public double GetSegmentLength() {
                // Straight segments are measured in 3D; arcs are built from X and Y only, so their
                // length does not count any Z difference.
                if (!IsArc()) return GeoTool.Get().PointDistance3D(StartVertex, EndVertex);

                GeoArc arc = IFGeometricSegmentCreateArc();
                return arc.GetArcLength();
            }

            /// <summary>
            /// Erzeugen der arc-Datenstruktur bzw. des zugeordneten Kreiskörpers
            /// </summary>
            /// <returns>zurückgelieferter Kreis-Körper</returns>
            public GeoArc IFGeometricSegmentCreateArc() {
                GeoArc ac = new GeoArc();
                bool suc = ac.Create(StartVertex.X, StartVertex.Y, EndVertex.X, EndVertex.Y, this.IFGeometricSegmentGetRadius());
                return ac;
            }

            /// <summary>
            /// Abfragen des Abstandes zum Startpunkt in 3D
            /// </summary>
            /// <param name="point">Referenzpunkt</param>
            /// <returns>Abstand in 3D</returns>
            public double GetDistance3DToStartpoint(InterfacePointBase point) {
                return GeoTool.Get().PointDistance3D(point, StartVertex);
            }

            /// <summary>
            /// Abfragen des Abstandes zum Endpunkt in 3D
            /// </summary>
            /// <param name="point"></param>
            /// <returns></returns>
            public double GetDistance3DToEndpoint(InterfacePointBase point) {
                return GeoTool.Get().PointDistance3D(point, EndVertex);
            }

            /// <summary>
            /// Abfrage des am n√§chsten an der Pickpunktlage 'checkpoint' liegenden Punktes auf dem Segment
            /// </summary>
            /// <param name="checkpoint">Pickpunkt</param>
            /// <param name="nearestpoint">Rueckgabe des n√§chstliegenden Punktes</param>
            /// <param name="distance">Rueckgabe Abstand</param>
            /// <returns>eine Information zum Ort des naechstliegenden Punktes</returns>
            public bool GetNearestPointAbsolut(InterfacePointBase checkpoint, InterfacePointBase nearestpoint, out double distance) {
                GeoPoint op = new GeoPoint();
                distance = 0;

                // Only straight segments are measured; for arcs false is returned with distance 0
                // and nearestpoint left unchanged.
                if (!IFGeometricSegmentIsArc()) {
                    double dist;

                    if (GeoTool.Get().CheckPointOnLineDistance(IFGeometricSegmentGetStartVertex(), IFGeometricSegmentGetEndVertex(), checkpoint, ref op, out dist) == GeoTool.MeetPointDef.MeetAbsolute) {
                        // Only X and Y of nearestpoint are written; Z keeps whatever value it had.
                        nearestpoint.X = op.X;
                        nearestpoint.Y = op.Y;

                        distance = dist;
                        return true;
                    }
                }

                return false;
            }

            /// <summary>
            /// Erzeugt für das IFGeometricObject das entsprechende GeoObject bzw. liefert null
            /// </summary>
            public GeoCurve CreateGeometricObject() {
                return PerformCreateGeometricObject(this);
            }

            /// <summary>
            /// Erzeugt für das IFGeometricObject das entsprechende GeoObject bzw. liefert null
            /// </summary>
            /// <param name="original">IFGeometricCurve-Instanz deren GeoCurve erzeugt werden soll</param>
            /// <returns>erzeuge GeoCurve-Instanz</returns>
            static public GeoCurve PerformCreateGeometricObject(IFGeometricCurve original) {
                GeoCurve result = null;

                if (original is IFGeometricSegmentAccess) {
                    IFGeometricSegment seg = ((IFGeometricSegmentAccess)original).IFGeometricSegmentGet();

                    //bei einem Point, Linie und Bogen,Right-Pointer
                    if (!seg.IFGeometricSegmentIsArc()) {
                        GeoLine line = new GeoLine();

                        line.SP.setCoord(seg.IFGeometricSegmentGetStartVertex().X, seg.IFGeometricSegmentGetStartVertex().Y);
                        line.EP.setCoord(seg.IFGeometricSegmentGetEndVertex().X, seg.IFGeometricSegmentGetEndVertex().Y);

                        result = line;
                    }
                    else {
                        GeoArc a = new GeoArc();

                        a.Create(seg.IFGeometricSegmentGetStartVertex(), seg.IFGeometricSegmentGetEndVertex(), seg.IFGeometricSegmentGetRadius());
                        

                        result = a;
                    }


                }

                return result;
            }

            #endregion

            #region IMPLEMENTIERTES INTERFACE IDRAWABLE

            /// <summary>
            /// Zeichenroutine für das Segment
            /// </summary>
            public bool drawObject(localDisplayList GL) {
                if (IFGeometricSegmentIsArc()) {
                    displayObjectArc2D arco = GL.AddArc2D(StartVertex, EndVertex, this.IFGeometricSegmentGetRadius());
                }
                else {
                    GL.AddLine2D(StartVertex, EndVertex);
                }

                return true;
            }

            #endregion
        }

        private class VertexStateChange : jaldavex.UndoBaseSolution.ActionStepBase {
            public IFGeometricCurveVertex Vertex;
            public IFGeometricCurveComplex ParentCurve;
            public GeoPoint3D SavedCoord = new GeoPoint3D();
            public double SavedRadius;


            public VertexStateChange(IFGeometricCurveVertex vx, IFGeometricCurveComplex parent) {
                Vertex = vx;
                ParentCurve = parent;

                // Coordinates and radius are copied now, so Undo can restore them even after the
                // vertex object has been changed in place.
                SavedCoord.setCoord(vx.X, vx.Y, vx.Z);
                SavedRadius = vx.Radius;

                this.AddUndoObject(Vertex);
            }

            public override bool Undo(bool undoLinks=true) {
                Vertex.X = this.SavedCoord.X;
                Vertex.Y = this.SavedCoord.Y;
                Vertex.Z = this.SavedCoord.Z;

                Vertex.Radius = this.SavedRadius;

                // After restoring, curves that support interactive functions are told to refresh
                // their data.
                if (ParentCurve is IFInteractiveFunction)
                    ((IFInteractiveFunction)ParentCurve).IFUpdateData(null);

                bool suc = base.Undo(undoLinks);

                return true;
            }
        }

        private class VertexStateAdd : jaldavex.UndoBaseSolution.ActionStepBase {
            public IFGeometricCurveVertex Vertex;
            public IFGeometricCurveComplex ParentCurve;


            public VertexStateAdd(IFGeometricCurveVertex vx, IFGeometricCurveComplex parent) {
                Vertex = vx;
                ParentCurve = parent;
            }

            public override bool Undo(bool undoLinks=true) {
                // The added vertex is taken out again by reference search on the parent curve, so
                // this undo depends on the vertex object still being in that curve.
                var curve = new IFToolClassComplexCurve((IFGeometricCurveComplexAccess)ParentCurve);

                var suc = curve.RemoveVertex(Vertex);

                if (ParentCurve is IFInteractiveFunction)
                    ((IFInteractiveFunction)ParentCurve).IFUpdateData(null);

                return true;
            }
        }

        #region Iterator

        public IEnumerator<IFGeometricCurveVertex> GetEnumerator() {
            return new CurveEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator() {
            return new CurveEnumerator(this);
        }

        public class CurveEnumerator : IEnumerator<IFGeometricCurveVertex> {
            public IFToolClassComplexCurve Curve;
            private int _position = -1;

            public CurveEnumerator(IFToolClassComplexCurve curve) {
                Curve = curve;
            }

            public bool MoveNext() {
                // Vertex count is read again on every step, so vertices added or removed during
                // iteration change where it ends.
                _position++;
                return (_position < Curve.GetVertexCount());
            }

            public void Reset() {
                _position = -1;
            }

            public void Dispose() { }

            object IEnumerator.Current {
                get {
                    return Current;
                }
            }

            public IFGeometricCurveVertex Current {
                get {
                    return Curve.GetCurve().IFGetVertexAt(_position);
                }
            }
        }

        #endregion

        public enum SegmentListDirection {
            /// <summary>
            /// Richtung offen -> weder Richtung vorwaerts noch rwuckwaerts vorgeschrieben (frueher war das true)
            /// </summary>
            Undefined,
            /// <summary>
            /// Richtung vorwaerts
            /// </summary>
            Forward, //false
            /// <summary>
            /// Richtung rueckwaerts
            /// </summary>
            Backward //true
        }

        public bool UpdateCoordAndRadius(IFGeometricCurveComplex other) {
            
            // Closure is checked before the copy; the copied vertices may no longer close, and
            // Close then appends the closing vertex again.
            bool isClosed = CheckIsClosed();

            int index = 0;
            int actCount = GetVertexCount();

            // Existing vertices are overwritten in order and extra ones from the other curve are
            // appended; the old link is dropped first, then set from the source vertex, or removed
            // if that vertex has none.
            for (index = 0; index < other.IFGetVertexCount(); index++) {
                var s = other.IFGetVertexAt(index);
                IFGeometricCurveVertex fvx = null;

                if (index < actCount) {
                    fvx = InternalCurve.IFGetVertexAt(index);
                    if (fvx is InterfaceReferenceGUIDLink) {
                        ((InterfaceReferenceGUIDLink)fvx).RemoveLink();
                    }
                    fvx.X = s.X;
                    fvx.Y = s.Y;
                    fvx.Z = s.Z;
                    fvx.Radius = s.Radius;
                }
                else {
                    fvx = InternalCurve.IFAddVertex(s.X, s.Y, s.Z, s.Radius);
                }

                if (fvx is InterfaceReferenceGUIDLink) {
                    if (s is InterfaceReferenceGUIDLink) {
                        var p = ((InterfaceReferenceGUIDLink)s).GetLink();
                        if (p == null)
                            ((InterfaceReferenceGUIDLink)fvx).RemoveLink();
                        else
                            ((InterfaceReferenceGUIDLink)fvx).SetLink(p);
                    }
                }
            }

            // Vertices past the other curve's count are removed from the current index until the
            // counts match.
            while (index < GetVertexCount()) {
                InternalCurve.IFRemoveVertexAt(index);
            }

            if (isClosed)
                Close();


            return true;
        }
    }
}
