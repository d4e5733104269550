/*
 * Holds index-based triangle-mesh building blocks and helpers around them. Triangles and edges
 * refer to vertices by integer index. Their CompareTo methods define identity, so MeshEdgeList and
 * MeshTriangleList, sorted dictionaries keyed on the value itself, collapse duplicates to one
 * shared instance. An edge's AdjacentTriangles and a triangle's MeshEdges link the two into a
 * neighbour graph. BoundaryChecker classifies a set of vertex occurrences as an open chain, a
 * closed loop or a branching one, OFFReader turns an OFF text file into Point-based triangles,
 * OrientationPredicate tests which side of a facet's plane a point lies on, and simplePolyline
 * wraps an ordered point list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;

namespace valtenia.ComputationalGeometry{
[Serializable()]
public class MeshTriangle : IComparable<MeshTriangle> {
    valtenia.VectorGeometry.Vector3d _normalVector;
    int[] _vertexIndices = new int[3];
    /// <summary>
    /// Slots stay null until filled through MeshEdges; GetAdjacentTriangles and IsWellDefined
    /// dereference all three.
    /// </summary>
    MeshEdge[] _meshEdges = new MeshEdge[3];
    bool _sortOriented = true;
	/// <summary>
	/// Counts how many equal triangles MeshTriangleList.Add received; only the stored instance
	/// carries the count.
	/// </summary>
	int _multiplicity = 1;
    public MeshTriangle() {
        _vertexIndices = new int[3];
    }
    public MeshTriangle(int vertex1, int vertex2, int vertex3) {
        _vertexIndices[0] = vertex1;
        _vertexIndices[1] = vertex2;
        _vertexIndices[2] = vertex3;
    }
    public int[] MeshVertexIndices {
        get { return _vertexIndices; }
        set { _vertexIndices = value; }
    }
    public MeshEdge[] MeshEdges {
        get { return _meshEdges; }
        set { _meshEdges = value; }
    }
    public valtenia.VectorGeometry.Vector3d NormalVector {
        get { return _normalVector; }
        set { _normalVector = value; }
    }
	internal int Multiplicity {
        get { return _multiplicity; }
        set { _multiplicity = value; }
    }
    /// <summary>
    /// With orientation kept, (2,7,5) and (7,5,2) both normalize to (2,7,5) and compare equal,
    /// while the reversed (2,5,7) is a different key and sorts first since 5 &lt; 7. Comparison
    /// then runs lexicographically over the three normalized indices.
    /// </summary>
    public int CompareTo(MeshTriangle it) {
        int[] arrayA, arrayB;
        if (_sortOriented) {
            arrayA = GetVerticesSortedOriented();
            arrayB = it.GetVerticesSortedOriented();
            if (arrayA[0] != arrayB[0])
                return arrayA[0].CompareTo(arrayB[0]);
            if (arrayA[1] != arrayB[1])
                return arrayA[1].CompareTo(arrayB[1]);
            return arrayA[2].CompareTo(arrayB[2]);
        } else {
            // Here any ordering of the same three indices is equal; MidIndex throws on repeated
            // indices, so this path needs three distinct ones.
            int[] arrayC = GetVerticesSorted();
            int[] arrayD = it.GetVerticesSorted();
            if (arrayC[0] != arrayD[0])
                return arrayC[0].CompareTo(arrayD[0]);
            if (arrayC[1] != arrayD[1])
                return arrayC[1].CompareTo(arrayD[1]);
            return arrayC[2].CompareTo(arrayD[2]);
        }
    }
    int MinIndex() {
        return Math.Min(_vertexIndices[0],
                        Math.Min(_vertexIndices[1],
                                 _vertexIndices[2]));
    }
    /// <summary>
    /// Returns the index equal to neither extreme: for (4,9,1) min is 1, max is 9, and 4 is
    /// returned. When two indices coincide, e.g. (1,1,2), none qualifies and the exception is
    /// raised.
    /// </summary>
    int MidIndex() {
        int minIndex = MinIndex();
        int maxIndex = MaxIndex();
        if (_vertexIndices[0] != minIndex && _vertexIndices[0] != maxIndex)
            return _vertexIndices[0];
        if (_vertexIndices[1] != minIndex && _vertexIndices[1] != maxIndex)
            return _vertexIndices[1];
        if (_vertexIndices[2] != minIndex && _vertexIndices[2] != maxIndex)
            return _vertexIndices[2];
        throw new Exception("MeshTriangle is invalid. Triangle Vertices: " + _vertexIndices[0] + ", " + _vertexIndices[1] + ", " + _vertexIndices[2]);
    }
    int MaxIndex() {
        return Math.Max(_vertexIndices[0],
                          Math.Max(_vertexIndices[1],
                                   _vertexIndices[2]));
    }
    int[] GetVerticesSorted() {
        return new int[3] { MinIndex(), MidIndex(), MaxIndex() };
    }
    /// <summary>
    /// Rotates the indices so the smallest comes first while keeping their cyclic order, which
    /// preserves winding: (5,2,7) becomes (2,7,5). On a tie for smallest the earliest branch wins,
    /// so (3,8,3) stays (3,8,3).
    /// </summary>
    int[] GetVerticesSortedOriented() {
        int[] sortedArray = new int[3];
        if ((_vertexIndices[0] <= _vertexIndices[1]) && (_vertexIndices[0] <= _vertexIndices[2])) {
            sortedArray[0] = _vertexIndices[0];
            sortedArray[1] = _vertexIndices[1];
            sortedArray[2] = _vertexIndices[2];
        } else if ((_vertexIndices[1] <= _vertexIndices[0]) && (_vertexIndices[1] <= _vertexIndices[2])) {
            sortedArray[0] = _vertexIndices[1];
            sortedArray[1] = _vertexIndices[2];
            sortedArray[2] = _vertexIndices[0];
        } else if ((_vertexIndices[2] <= _vertexIndices[0]) && (_vertexIndices[2] <= _vertexIndices[1])) {
            sortedArray[0] = _vertexIndices[2];
            sortedArray[1] = _vertexIndices[0];
            sortedArray[2] = _vertexIndices[1];
        } else throw new Exception("MeshTriangle is invalid. Triangle Vertices: " + _vertexIndices[0] + ", " + _vertexIndices[1] + ", " + _vertexIndices[2]);
        return sortedArray;
    }
    /// <summary>
    /// Gathers every triangle other than this one from the three edges, comparing by reference. A
    /// neighbour sharing two edges appears twice, and results follow edge order 0, 1, 2. All three
    /// MeshEdges must be set.
    /// </summary>
    public List<MeshTriangle> GetAdjacentTriangles() {
        List<MeshTriangle> adjacentTriangles = new List<MeshTriangle>();
        MeshEdge meshEdge1 = MeshEdges[0];
        MeshEdge meshEdge2 = MeshEdges[1];
        MeshEdge meshEdge3 = MeshEdges[2];
        for (int i = 0; i < meshEdge1.AdjacentTriangles.Count; i++)
            if (meshEdge1.AdjacentTriangles[i] != this) adjacentTriangles.Add(meshEdge1.AdjacentTriangles[i]);
        for (int i = 0; i < meshEdge2.AdjacentTriangles.Count; i++)
            if (meshEdge2.AdjacentTriangles[i] != this) adjacentTriangles.Add(meshEdge2.AdjacentTriangles[i]);
        for (int i = 0; i < meshEdge3.AdjacentTriangles.Count; i++)
            if (meshEdge3.AdjacentTriangles[i] != this) adjacentTriangles.Add(meshEdge3.AdjacentTriangles[i]);
        return adjacentTriangles;
    }
    public bool HasVertex(int index) {
        if (_vertexIndices[0] == index) return true;
        if (_vertexIndices[1] == index) return true;
        if (_vertexIndices[2] == index) return true;
        return false;
    }
    public bool IsDegenerate() {
        if (_vertexIndices[0] == _vertexIndices[1]) return true;
        if (_vertexIndices[0] == _vertexIndices[2]) return true;
        if (_vertexIndices[1] == _vertexIndices[2]) return true;
        return false;
    }
    public override string ToString() {
        return "Mesh Triangle, Vertices: " + _vertexIndices[0].ToString() + " " + _vertexIndices[1].ToString() + " " + _vertexIndices[2].ToString() + "";
    }
    /// <summary>
    /// Passes only for three distinct vertex indices and edges whose endpoints all belong to this
    /// triangle; it does not check that the three edges differ from one another.
    /// </summary>
    internal bool IsWellDefined() {
        if (IsDegenerate()) return false;
        if (!HasVertex(_meshEdges[0].StartIndex)) return false;
        if (!HasVertex(_meshEdges[0].EndIndex)) return false;
        if (!HasVertex(_meshEdges[1].StartIndex)) return false;
        if (!HasVertex(_meshEdges[1].EndIndex)) return false;
        if (!HasVertex(_meshEdges[2].StartIndex)) return false;
        if (!HasVertex(_meshEdges[2].EndIndex)) return false;
        return true;
    }
}  
[Serializable()]
public class MeshEdge : IComparable<MeshEdge> {
    int _startIndex, _endIndex; 
    List<MeshTriangle> _adjacentTriangles = new List<MeshTriangle>();
    double _cost;
    CollapseDirection _direction = CollapseDirection.NotDefined;
    /// <summary>
    /// Int32.MinValue marks both ends as not yet assigned.
    /// </summary>
    public MeshEdge() {
        _startIndex = Int32.MinValue;
        _endIndex = Int32.MinValue;
    }
    public MeshEdge(int startIndex, int endIndex) {
        _startIndex = startIndex;
        _endIndex = endIndex;
    }
    /// <summary>
    /// Orders first by smaller endpoint, then larger: (2,9) sorts before (3,4) since 2 &lt; 3, and
    /// (2,5) before (2,9).
    /// </summary>
    public int CompareTo(MeshEdge edge) {
        int thisMin = MinIndex();
        int edgeMin = edge.MinIndex();
        if (thisMin != edgeMin) return thisMin.CompareTo(edgeMin);
        int thisMax = MaxIndex();
        return thisMax.CompareTo(edge.MaxIndex());           
    }
    int MinIndex() {
        return Math.Min(_startIndex, _endIndex);
    }
    int MaxIndex() {
        return Math.Max(_startIndex, _endIndex);
    }
    public int StartIndex {
        get { return _startIndex; }
        set { _startIndex = value; }
    }
    public int EndIndex {
        get { return _endIndex; }
        set { _endIndex = value; }
    }
    public List<MeshTriangle> AdjacentTriangles {
        get { return _adjacentTriangles; }
        set { _adjacentTriangles = value; }
    }
    public double CollapseCost {
        get { return _cost; }
        set { _cost = value; }
    }
    public CollapseDirection Direction {
        get { return _direction; }
        set { _direction = value; }
    }
    public bool HasVertex(int index) {
        if (_startIndex == index) return true;
        if (_endIndex == index) return true;
        return false;
    }
    public override string ToString() {
        string result = String.Empty;
        result += "Mesh Edge, Vertices: " + StartIndex.ToString() + " " + EndIndex.ToString() + "" + Environment.NewLine;
        result += "# AdjacentTriangles: " + AdjacentTriangles.Count.ToString() + Environment.NewLine;
        result += "Cost: " + CollapseCost.ToString() + Environment.NewLine;
        result += "Direction: " + Direction.ToString();
        return result;
    }
    public enum CollapseDirection { ToEndPoint, ToStartPoint, NotDefined }
}  
[Serializable()]
public class MeshVertex {
    valtenia.VectorGeometry.Point _position;
    List<MeshTriangle> _incidentTriangles = new List<MeshTriangle>();
    bool _isDisposed;
	bool _isBoundaryVertex;  
    public MeshVertex() { }
    public MeshVertex(valtenia.VectorGeometry.Point position) {
        _position = position;
    }
    public List<MeshTriangle> IncidentTriangles {
        get { return _incidentTriangles; }
        set { _incidentTriangles = value; }
    }
    public valtenia.VectorGeometry.Point Position {
        get { return _position; }
        set { _position = value; }
    }
    public bool IsDisposed {
        get { return _isDisposed; }
        set { _isDisposed = value; }
    }
	internal bool IsBoundaryVertex {
        get { return _isBoundaryVertex; }
        set { _isBoundaryVertex = value; }
    }
}   
/// <summary>
/// Orders points lexicographically by X, then Y, then Z with exact double comparison, so points
/// differing by any rounding amount stay distinct.
/// </summary>
class ComparePointXYZ : IComparer<valtenia.VectorGeometry.Point> {
    int IComparer<valtenia.VectorGeometry.Point>.Compare(valtenia.VectorGeometry.Point left, valtenia.VectorGeometry.Point right) {
        if (left.X != right.X)
            return left.X.CompareTo(right.X);
        else if (left.Y != right.Y)
            return left.Y.CompareTo(right.Y);
        else
            return left.Z.CompareTo(right.Z);
    }
} 
public class MeshEdgeList : SortedDictionary<MeshEdge, MeshEdge> {
    public MeshEdgeList() : base() { }
    /// <summary>
    /// Returns the edge already stored under an equal key when there is one, so callers must keep
    /// the returned instance; that way two triangles sharing a side hold the same MeshEdge object
    /// and its AdjacentTriangles list.
    /// </summary>
    public MeshEdge Add(MeshEdge mEdge) {
        MeshEdge edge;
        if (TryGetValue(mEdge, out edge)) return edge;
        base.Add(mEdge, mEdge);
        return mEdge;
    }
    public List<MeshEdge> ConvertToList() {
        return new List<MeshEdge>(this.Values);
    }
}
public class MeshTriangleList : SortedDictionary<MeshTriangle, MeshTriangle> {
    public MeshTriangleList() : base() { }
    /// <summary>
    /// An equal triangle already present is not replaced: the stored instance's Multiplicity rises
    /// and that instance is returned, so mt itself is dropped. Adding (1,2,3) then (2,3,1) leaves
    /// one key with Multiplicity 2; adding (1,3,2) creates a second key under orientation-aware
    /// comparison.
    /// </summary>
    public MeshTriangle Add(MeshTriangle mt) {
		MeshTriangle triangle = null;
      if (TryGetValue(mt, out triangle)) {
		  this[mt].Multiplicity += 1;
      } else {
	  	base.Add(mt, mt);
      }
	  return this[mt];
    }
	/// <summary>
	/// Removal lowers Multiplicity first and drops the entry only when it reaches 1; a triangle
	/// that is not present is ignored and gives false.
	/// </summary>
	public new bool Remove(MeshTriangle mt) {
		MeshTriangle triangle = null;
        if (TryGetValue(mt, out triangle)) {
	  	if (triangle.Multiplicity > 1) {
			this[mt].Multiplicity -= 1;
		} else if (triangle.Multiplicity == 1) {
			bool isRemoved = base.Remove(mt);
		} else throw new Exception("Triangle multiplicity is invalid, less than 1.");
		return true;
      }  
		return false;
	}
    /// <summary>
    /// Lists each distinct triangle once, regardless of Multiplicity, in comparer order.
    /// </summary>
    public List<MeshTriangle> ConvertToList() {
        return new List<MeshTriangle>(this.Keys);
    }
}
/// <summary>
/// Counts how often each vertex index is added; a chain of edges fed through AddMeshEdges leaves
/// its ends at count 1 and interior vertices at count 2.
/// </summary>
class BoundaryChecker {
    SortedDictionary<int, int> bIndices = new SortedDictionary<int, int>();
    public BoundaryChecker() { }
    internal void Add(int vertexIndex) {
        if (bIndices.ContainsKey(vertexIndex))
            bIndices[vertexIndex]++;
        else bIndices.Add(vertexIndex, 1);
    }
    internal void AddRange(List<int> vertexIndices) {
        for (int i = 0; i < vertexIndices.Count; i++) {
            if (bIndices.ContainsKey(vertexIndices[i]))
                bIndices[vertexIndices[i]]++;
            else
                bIndices.Add(vertexIndices[i], 1);
        }
    }
    internal void AddMeshEdges(List<MeshEdge> ies) {
        for (int i = 0; i < ies.Count; i++) {
            if (bIndices.ContainsKey(ies[i].StartIndex))
                bIndices[ies[i].StartIndex]++;
            else
                bIndices.Add(ies[i].StartIndex, 1);      
            if (bIndices.ContainsKey(ies[i].EndIndex))
                bIndices[ies[i].EndIndex]++;
            else
                bIndices.Add(ies[i].EndIndex, 1);
        }
    }
    internal void Clear() {
        bIndices = new SortedDictionary<int, int>();
    }
    /// <summary>
    /// Edges (1,2),(2,3) give counts 1,2,1: two singles, SimpleOpen. Adding (3,1) makes every count
    /// 2: SimpleClosed. Any count above 2 returns SelfIntersecting at once, and one, three or more
    /// singles give Undefined. An empty checker has no singles and reports SimpleClosed.
    /// </summary>
    internal BoundaryType GetBoundaryType() {
        int singleCounter = 0;
        foreach (KeyValuePair<int, int> kvp in bIndices) {
            if (kvp.Value == 1) {
                singleCounter++;
                continue;
            }
            if (kvp.Value > 2) return BoundaryType.SelfIntersecting;
        }
        if (singleCounter == 0) return BoundaryType.SimpleClosed;
        else if (singleCounter == 2) return BoundaryType.SimpleOpen;
        else return BoundaryType.Undefined;
    }
    internal enum BoundaryType { SimpleClosed, SimpleOpen, SelfIntersecting, Undefined }
    internal bool Contains(int key) {
        return bIndices.ContainsKey(key);
    }
}
/// <summary>
/// Read overwrites the count fields but never clears Triangles, so reading a second file appends
/// its triangles while the counters describe only the latest file.
/// </summary>
public class OFFReader {
    public int NumberOfPoints;
    public int NumberOfFaces;
    public int NumberOfDegenerateFaces;
    public int NumberOfValidFaces;
	public List<valtenia.VectorGeometry.Triangle> Triangles = new List<valtenia.VectorGeometry.Triangle>();
    public OFFReader() { }
    public void Read(string infile) {
        List<valtenia.VectorGeometry.Point> points = new List<valtenia.VectorGeometry.Point>();
        List<List<int>> faceIndices = new List<List<int>>();
        using (StreamReader sr = new StreamReader(infile)) {
            // Counts only lines that pass the comment and blank filters, so it indexes logical OFF
            // records: 0 is the header, 1 the counts line, then points, then faces.
            int counter = 0;
            while (sr.Peek() >= 0) {
                string line = sr.ReadLine();
                // Only lines whose very first character is '#' are skipped; a comment after
                // leading spaces is parsed as data.
                if (line.StartsWith("#")) continue;
                if (line.Trim() == "") continue;
                // Splits on spaces only, so tab-separated values stay joined in one token.
                string[] arrLine = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // parse
                if (counter == 0) {
                    if (line.Trim().ToUpper() != "OFF")
                        throw new Exception("OFF file not valid. Expected the word 'OFF'.");
                }
                else if (counter == 1) {
                    // Any third value on this line, the edge count, is ignored.
                    NumberOfPoints = Convert.ToInt32(arrLine[0]);
                    NumberOfFaces = Convert.ToInt32(arrLine[1]);
                }
                else if (counter < NumberOfPoints + 2) {
                    // InvariantCulture makes '.' the decimal separator whatever the machine's
                    // locale.
                    double x = Convert.ToDouble(arrLine[0], CultureInfo.InvariantCulture);
                    double y = Convert.ToDouble(arrLine[1], CultureInfo.InvariantCulture);
                    double z = Convert.ToDouble(arrLine[2], CultureInfo.InvariantCulture);
                    points.Add(new valtenia.VectorGeometry.Point(x, y, z));
                }
                else if (counter < NumberOfPoints + NumberOfFaces + 2) {
                    // The first number is the face's vertex count and the following tokens index
                    // into points, e.g. "4 0 1 2 3" is a quad.
                    int nFaceIndices = Convert.ToInt32(arrLine[0]);
                    List<int> indices = new List<int>();
                    for (int i = 0; i < nFaceIndices; i++)
                        indices.Add(Convert.ToInt32(arrLine[i + 1]));
                    faceIndices.Add(indices);
                }
                counter++;
            } // end while
        }
        NumberOfValidFaces = 0;
        NumberOfDegenerateFaces = 0;
        for (int i = 0; i < faceIndices.Count; i++) {
            // Any exception from GetTriangles, whether an unsupported vertex count or an index
            // outside points, counts the face as degenerate; AddRange runs only after GetTriangles
            // returns, so no partial face is added.
            try {
				Triangles.AddRange(GetTriangles(faceIndices[i], points));
                NumberOfValidFaces++;
            } catch {
                NumberOfDegenerateFaces++;
            }
        }
    }
	/// <summary>
	/// A triangle passes through unchanged; a quad p0..p3 is split along the diagonal p0–p2 into
	/// (p0,p1,p2) and (p0,p2,p3), keeping the face's vertex order in both. Other vertex counts
	/// throw.
	/// </summary>
	List<valtenia.VectorGeometry.Triangle> GetTriangles(List<int> faceIndices, List<valtenia.VectorGeometry.Point> points) {
		List<valtenia.VectorGeometry.Triangle> trs = new List<valtenia.VectorGeometry.Triangle>();
        if (faceIndices.Count == 3) {
			valtenia.VectorGeometry.Point p0 = points[faceIndices[0]];
			valtenia.VectorGeometry.Point p1 = points[faceIndices[1]];
			valtenia.VectorGeometry.Point p2 = points[faceIndices[2]];
            trs.Add(new valtenia.VectorGeometry.Triangle(p0, p1, p2));
            return trs;
        } else if (faceIndices.Count == 4) {
			valtenia.VectorGeometry.Point p0 = points[faceIndices[0]];
			valtenia.VectorGeometry.Point p1 = points[faceIndices[1]];
			valtenia.VectorGeometry.Point p2 = points[faceIndices[2]];
			valtenia.VectorGeometry.Point p3 = points[faceIndices[3]];
			trs.Add(new valtenia.VectorGeometry.Triangle(p0, p1, p2));
			trs.Add(new valtenia.VectorGeometry.Triangle(p0, p2, p3));
            return trs;
        }
        throw new NotImplementedException("Face index-count: " + faceIndices.Count.ToString() + "!" + Environment.NewLine + "This is currently not supported.");
    }
}
class OrientationPredicate {
	/// <summary>
	/// Static, so switching it affects every predicate instance at once.
	/// </summary>
	internal static bool UseExactArithmetic;
	valtenia.VectorGeometry.Point pa, pb, pc;
	double _f0, _fx, _fy, _fz;
	internal OrientationPredicate(Facet facet) {
		pa = facet.Vertex1.Point;
		pb = facet.Vertex2.Point;
		pc = facet.Vertex3.Point;
		double pax = pa.X, pay = pa.Y, paz = pa.Z;
		double pbx = pb.X, pby = pb.Y, pbz = pb.Z;
		double pcx = pc.X, pcy = pc.Y, pcz = pc.Z;
		// The coefficients expand f(P) = f0 + fx·Px + fy·Py + fz·Pz, which equals
		// −((B−A)×(C−A))·(P−A), so each query costs one dot product. For A=(0,0,0), B=(1,0,0),
		// C=(0,1,0) they are 0, 0, 0, −1, giving f(P) = −Pz: zero on the plane and negative above
		// it.
		_f0 = pax * (pby * pcz - pbz * pcy) + pbx * (paz * pcy - pay * pcz) + pcx * (pay * pbz - paz * pby);
		_fx = pay * (pcz - pbz) + pby * (paz - pcz) + pcy * (pbz - paz);
		_fy = pax * (pbz - pcz) + pbx * (pcz - paz) + pcx * (paz - pbz);
		_fz = pax * (pcy - pby) + pbx * (pay - pcy) + pcx * (pby - pay);
	}
	/// <summary>
	/// true if the point P sees the triangle ABC positively.
	/// </summary>
	internal bool IsVisibleFrom(valtenia.VectorGeometry.Point p) {
		// The exact branch hands all four points to Predicate.Orient3d_exact; both branches test
		// strictly below zero, so a result of exactly zero counts as not visible.
		if (UseExactArithmetic) return (Predicate.Orient3d_exact(pa, pb, pc, p) < 0.0);
		return (_f0 + p.X * _fx + p.Y * _fy + p.Z * _fz < 0.0);
	}
}   
/// <summary>
/// Holds an ordered point list; both endpoint getters return null for an empty list instead of
/// throwing.
/// </summary>
public class simplePolyline {
    public List<VectorGeometry.Point> PointList = new List<VectorGeometry.Point>();

    public simplePolyline() {}
    public simplePolyline(Polyline pL) {
        PointList = pL.GetPointList();
    }

    /// <summary>
    /// Builds a new list of the same Point references, so the copy can be reordered or extended
    /// independently while the point objects themselves stay shared.
    /// </summary>
    public simplePolyline createCopyWithSamePoints() {
        simplePolyline outline = new simplePolyline();
        foreach (var p in PointList) {
            outline.PointList.Add(p);
        }
        return outline;
    }
    /// <summary>
    /// Returns first point of polyline, i.e., point at list index [0].
    /// </summary>
    public VectorGeometry.Point GetStartpoint() {
        if(PointList.Count > 0) {
            return PointList[0];
        } else {
            return null;
        }
    }
    public VectorGeometry.Point GetEndpoint() {
        if (PointList.Count > 0) {
            return PointList[PointList.Count - 1];
        } else {
            return null;
        }
    }
}

}
