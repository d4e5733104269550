/*
 * Builds closed 3D volumes from a profile macro swept along an axis line. For each macro part the
 * cross-section points are put into one winding, TC_LinesFromMacro creates one longitudinal line
 * per point, and neighbouring lines are joined by triangle strips, the last line back to the
 * first. While CreatePlane builds those strips it collects the first and last vertex of each line
 * into StartList and EndList, which are then triangulated into the start and end caps. MeshMedic
 * repairs the combined triangles. StartList and EndList are instance state cleared per part, so
 * one instance must not build two volumes at the same time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using GeometrieManager;
using drareTra;
using zendaZa.ixderen.Koerper3DFunctions;
using torvaRel;
using solsaBex;
using solvino.zalroRia;
using zendeRa;
using caltaBex;
using zalroRia;
using ObreDex;

namespace gardeZo;

public class TC_VolumeByLongitudinalLines
{
    /// <summary>
    /// Filled only by CreatePlane and read by TryCreateVolumeByLines; they must be cleared before
    /// each volume, as CreateSingleVolume does, or a cap picks up points of the previous part.
    /// </summary>
    private List<TriangulationPoint> StartList = new List<TriangulationPoint>();
    private List<TriangulationPoint> EndList = new List<TriangulationPoint>();

    public TC_VolumeByLongitudinalLines()
    {
    }

    /// <summary>
    /// Returns one volume per macro part for which TC_LinesFromMacro produced lines; parts where it
    /// returns null are skipped. A null macroInsertPoint falls back to the macro's own insert
    /// point.
    /// </summary>
    public List<VolumeObject3D> CreateVolumeByLogitudinalLines(CommonDataNamedLine axis,
        garvotorProfileMacro currentMacro, macroPoint macroInsertPoint)
    {
        var result = new List<VolumeObject3D>();
        List<macroPoint> selectedMacroPoints = null;
        var selectedMacroInsertPoint = macroInsertPoint;
        if (macroInsertPoint == null) selectedMacroInsertPoint = currentMacro.einfuegePunkt;
        var einfuegePunkt = selectedMacroInsertPoint;
        foreach (var macropart in currentMacro._MacroParts)
        {
            selectedMacroPoints = macropart._PointList;
            TestOrientation(ref selectedMacroPoints);
            var single = CreateSingleVolume(axis, einfuegePunkt, selectedMacroPoints, macropart);
            if (single != null) result.Add(single);
        }

        return result;
    }
    /// <summary>
    /// Builds a 2D polyline from each point's Y and Z and reverses the list when its signed area is
    /// negative. This reverses the part's own _PointList in place, since it is the same list
    /// object.
    /// </summary>
    private void TestOrientation(ref List<macroPoint> selectedMacroPoints)
    {
        var gppl = new GeoObjectPolyline();
        foreach (var item in selectedMacroPoints) gppl.PL.Add(new GeoPoint(item._Y, item._Z));
        var area = gppl.CalculateArea();
        if (area < 0) selectedMacroPoints.Reverse();
    }

    /// <summary>
    /// Both stations are 0.0 with their Set flags false, and closedness follows axis.IsClosed();
    /// points are passed as a HashSet, so points equal by Equals collapse into one.
    /// </summary>
    private VolumeObject3D CreateSingleVolume(CommonDataNamedLine axis, macroPoint macroInsertPoint,
        List<macroPoint> selectedMacroPoints, partOfMacro part)
    {
        StartList.Clear();
        EndList.Clear();

        var tC_LinesFromMacro = new TC_LinesFromMacro
        {
            SelectedOrigin = axis,
            StartStation = 0.0,
            EndStation = 0.0,
            StartStationSet = false,
            EndStationSet = false,
            MacroInsertPoint = macroInsertPoint,
            SelectedMacroPoints = selectedMacroPoints.ToHashSet()
        };
        var parallelLineMakroPoint = tC_LinesFromMacro.CreateLines(axis.IsClosed());
        if (parallelLineMakroPoint == null) return null;
        var createdParallels = parallelLineMakroPoint.CreatedParallels.ToList();
        // newVolume is assigned by TryCreateVolumeByLines before any triangles are built, so it is
        // not null here.
        TryCreateVolumeByLines(parallelLineMakroPoint.BaseLine, createdParallels,
            part._Name, part.ComponentType, part.Material, out var newVolume);
        return newVolume;
    }

    /// <summary>
    /// Returns true in every case that does not throw. Side walls join each adjacent pair of
    /// parallels plus the closing pair, e.g. with 4 parallels (0,1), (1,2), (2,3), (3,0). BaseLine
    /// only decides orientation. An empty createdParallels throws at Last().
    /// </summary>
    public bool TryCreateVolumeByLines(CommonDataNamedLine BaseLine, List<CommonDataNamedLine> createdParallels,
        string name, garvotor_ComponentType ComponentTypeParent, GARVOTORMaterial Material, out VolumeObject3D v3D)
    {
        v3D = new VolumeObject3D
        {
            _Name = name,
            _Material = Material,
            ComponentType = ComponentTypeParent
        };
        var _Container = v3D._Container;


        var switchOri = false;
        var singleTriangles = new List<Triangle>();

        for (var i = 1; i < createdParallels.Count; i++)
        {
            switchOri = GetSwitchOri(BaseLine, createdParallels[i - 1], createdParallels[i]);
            singleTriangles.AddRange(CreateTrianglesBetweenLines(createdParallels[i - 1],
                createdParallels[i], switchOri));
        }

        switchOri = GetSwitchOri(BaseLine, createdParallels.Last(), createdParallels[0]);
        singleTriangles.AddRange(CreateTrianglesBetweenLines(createdParallels.Last(),
            createdParallels[0], switchOri));


        //Start und Endvolumina schließen
        var container1 = new constrainedTriangulationContainer();
        // The start cap triangulates StartList, which is filled only while the side walls above
        // are built, so the walls must come first.
        var transformationOK1 =
            TC_TriangulationBorder.CreateTransformedTriangulation(ref container1, StartList, out var message);

        singleTriangles.AddRange(container1.GetCompleteTriangleList());

        var container2 = new constrainedTriangulationContainer();
        var transformationOK2 =
            TC_TriangulationBorder.CreateTransformedTriangulation(ref container2, EndList, out message);
        // End cap triangles are flipped so they face the opposite way to the start cap, since the
        // two caps close opposite ends.
        foreach (var triangle in container2.GetCompleteTriangleList())
            triangle.InvertNormalVectorByVertexSwitching();

        singleTriangles.AddRange(container2.GetCompleteTriangleList());
        _Container.ApplyData(singleTriangles);
        // Merges vertices within 1e-9, removes duplicate triangles, closes holes and makes normals
        // consistent so the mesh ends up closed.
        var reparied = MeshMedic.RepairVolumeObject3D(v3D, new MeshMedic.Options(
            new MeshMedic.SilentUserPrompter(),
            1.0E-9,
            defensiveCopy: false,
            keepDuplicate: true,
            mode: MeshMedic.MedicModes.RemoveDuplicates | MeshMedic.MedicModes.CloseSimpleHoles |
            MeshMedic.MedicModes.CloseComplexHoles | MeshMedic.MedicModes.FixOrientation));
        return true;
    }

    /// <summary>
    /// Compares distances from the axis start to each line's first vertex: returns false when l2 is
    /// farther, true otherwise, including equal distances. Example: 2.0 and 3.5 gives false (no
    /// flip); 3.5 and 2.0 gives true (flip).
    /// </summary>
    private bool GetSwitchOri(CommonDataNamedLine axis, CommonDataNamedLine l1,
        CommonDataNamedLine l2)
    {
        var distanceL1 = GeoTool.Get().PointDistance(axis.VertexList[0],
            l1.VertexList[0]);
        var distanceL2 = GeoTool.Get().PointDistance(axis.VertexList[0],
            l2.VertexList[0]);
        if (distanceL2 > distanceL1) return false;
        return true;
    }

    /// <summary>
    /// Existing VolumeCreationLine instances pass through and plain lines are wrapped, so the casts
    /// in CreateTrianglesBetweenLines hold.
    /// </summary>
    private VolumeCreationLine TestLine(CommonDataNamedLine line)
    {
        if (line is VolumeCreationLine)
            return line as VolumeCreationLine;
        return new VolumeCreationLine(line);
    }

    /// <summary>
    /// lineTwo is indexed with lineONE's vertex indices, so both lines need at least as many
    /// vertices as lineONE. A 5-vertex line gives segments c = 1..4 with lastIndex 4, one quad
    /// each.
    /// </summary>
    public List<Triangle> CreateTrianglesBetweenLines(CommonDataNamedLine lineONE,
        CommonDataNamedLine lineTwo, bool switchOri)
    {
        lineONE = TestLine(lineONE);
        lineTwo = TestLine(lineTwo);

        var result = new List<Triangle>();

        for (var i = 1;
             i < lineONE.VertexList.Count;
             i++) result.AddRange(CreatePlane((VolumeCreationLine)lineONE,
            (VolumeCreationLine)lineTwo, i, lineONE.VertexList.Count - 1));

        if (switchOri)
            foreach (var single in result)
                single.InvertNormalVectorByVertexSwitching();

        return result;
    }

    /// <summary>
    /// A and B run along line one from c-1 to c, and C and D run back along line two, so A-B-C-D
    /// goes round the quad. Exactly equal corners are dropped, so a degenerate quad becomes one
    /// triangle or none.
    /// </summary>
    private List<Triangle> CreatePlane(VolumeCreationLine lineOne, VolumeCreationLine lineTwo, int c,
        int lastIndex)
    {
        var A = lineOne.VertexList[c - 1];
        var B = lineOne.VertexList[c];

        var C = lineTwo.VertexList[c];
        var D = lineTwo.VertexList[c - 1];

        var points = new[] { A, B, C, D }.Distinct(Point.ExactPointEquality).ToList();
        var triangles = new List<Triangle>();
        // With fewer than two distinct points it returns before recording cap points; with exactly
        // two it builds no triangle but still records them.
        if (points.Count < 2) return triangles;
        if (points.Count == 3)
        {
            var t = new Triangle();
            t.SetVertices(points[0], points[1], points[2]);
            triangles.Add(t);
        }
        else if (points.Count == 4)
        {
            // Four distinct corners are split along the B-D diagonal into triangles A-B-D and
            // B-C-D.
            var tA = new Triangle();
            tA.SetVertices(points[0], points[1], points[3]);
            triangles.Add(tA);
            var tB = new Triangle();
            tB.SetVertices(points[1], points[2], points[3]);
            triangles.Add(tB);
        }

        // On the first segment points[0] is always A, the first vertex of line one, which feeds
        // the start cap.
        if (c == 1) StartList.Add(new TriangulationPoint(points[0]));

        // On the last segment points[1] is B, the end vertex of line one, unless B equals A, in
        // which case C from line two is taken.
        if (c == lastIndex) EndList.Add(new TriangulationPoint(points[1]));

        return triangles;
    }
}
