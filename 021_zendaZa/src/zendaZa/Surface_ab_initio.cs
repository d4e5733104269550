/*
 * Holds small data classes for placement, buffered components and planar triangle groups, plus a
 * static tool that works on the volumes in VolumeObjectStorage.Default. selectInPolyline picks
 * stored, non-empty volumes by how their largest hull relates to a polyline. mergeVolumes unions
 * the other volumes into a copy of a main volume one at a time through triangle cuts, and can
 * retry a failed cut after snapping near-identical points together. createHulls fills each
 * triGroupPlane's outline and holes from the hull calculation. Failed cuts are reported as
 * warnings on the shared GARVOTOR_errorList, which mergeVolumes clears before it starts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using valtenia.VectorGeometry;
using GeometrieManager;
using solvino;
using solvino.zalroRia;
using solvino.zalroRia.TriangleCutOperation;
using caldero;
using zalroRia;

namespace zendaZa;

public class pointPair
{
    public GeoPoint3D StartP;
    public GeoPoint3D EndP;
}

public class placementOptions
{
    public bool CloseTop = true;
    public bool CloseBase = true;
    public bool ExtrudeToUpper = true;
    public GeoPoint3D P1Local;
    public GeoPoint3D P2Local;
    public double Length2D;

    public double StartOffSet;

    public double GapDistance;

    public double SideOffset;

    /// <summary>
    /// Spacing from one station to the next is the 2D length plus the gap, e.g. Length2D 4.0 and
    /// GapDistance 0.5 give 4.5.
    /// </summary>
    public double StationDist => Length2D + GapDistance;

    public bool Alternate;
}

public class bufferObject

{
    public int fieldCounter;
    public string componentName = "";

    public ObreDex.GARVOTORMaterial myMaterial = ObreDex.StyleManagement.NoneMaterial;

    public List<WallPanel> InternalPanels;

    public Parameter_SegmentCube internalCubeDef;


    /// <summary>
    /// The name is built from compName and the counter, and the pass point is written into the cube
    /// definition's p4u as a TriangulationPoint.
    /// </summary>
    public bufferObject(string compName, GeoPoint3D passPoint, Parameter_SegmentCube CubeDef,
        ObreDex.GARVOTORMaterial garvotorMaterial, int fieldCounterExt, List<WallPanel> panels)
    {
        fieldCounter = fieldCounterExt;
        componentName = getFieldName(compName, fieldCounter);
        internalCubeDef = CubeDef;
        myMaterial = garvotorMaterial;
        InternalPanels = panels;
        internalCubeDef.BrepCubeDef.p4u =
            new TriangulationPoint(passPoint.X, passPoint.Y, passPoint.Z);
    }


    /// <summary>
    /// Pads the counter to at least two digits, e.g. ("Wall", 3) gives "Wall_03" and ("Wall", 123)
    /// gives "Wall_123".
    /// </summary>
    public static string getFieldName(string baseName, int fieldCount)
    {
        return baseName + "_" + string.Format("{0:00}", fieldCount);
    }
}

public static class TC_VolumeMergeTool
{
    public static List<VolumeObject3DStorageItem> selectInPolyline(GeoObjectPolyline selectPoly)
    {
        var returnSelection = new List<VolumeObject3DStorageItem>();
        // Only volumes whose container holds at least one triangle are tested, so empty volumes
        // are never selected.
        foreach (var item in VolumeObjectStorage.Default.VolumeObjects.Where(vi =>
                     vi.VolumeObject3D._Container.GetTriangleCount() > 0))
        {
            var relation = GeoToolAreaRelation.TestRelation(selectPoly,
                item.VolumeObject3D.GetLargestHull(), false);

            // A volume is selected only for these five relations; oneInside, specialCut,
            // cutWithoutPoints, no and any other value leave it out.
            switch (relation)
            {
                case areaRelation.twoInside:
                case areaRelation.twoIdentical:
                case areaRelation.cut:
                case areaRelation.isNeighboring:
                case areaRelation.twoToOneBoundary:
                    returnSelection.Add(item);
                    break;
                case areaRelation.oneInside:
                    break;
                case areaRelation.specialCut:
                    break;
                case areaRelation.cutWithoutPoints:
                    break;
                case areaRelation.no:
                    break;
                default:
                    break;
            }
        }

        return returnSelection;
    }

    public static bool mergeVolumes(VolumeObject3D mainVolume, List<VolumeObject3D> volumeList, string newName,
        out VolumeObject3D resultVolume, bool tryEqualize, out string mssg)
    {
        mssg = "";

        // The result starts as a clone of the main volume and is then renamed, so the unions are
        // built on the clone's container rather than on mainVolume's.
        resultVolume = SerializationTool.DeepClone(mainVolume);
        resultVolume._Name = newName;


        var resultContainer = resultVolume._Container;

        var cutOptions = new TriangleCutOptions(false, false, true, false, false, false, false, null, null);

        var anythingChanged = false;
        GARVOTOR_errorList._Instance.clearErrors();

        // Each successful cut replaces resultContainer with the union, so every later item is cut
        // against everything merged so far.
        foreach (var item in volumeList)
        {
            // The main volume may appear in volumeList; it is skipped so it is not cut against its
            // own copy.
            if (item.Equals(mainVolume))
            {
                continue;
            }

            if (TriangleCut.TryCreateCut(resultContainer, item._Container, cutOptions,"",
                    out var opResult))
            {
                resultContainer = opResult.VolumeObjectUnion._Container;
                anythingChanged = true;
            }
            else
            {
                //try again and to equalize:
                if (tryEqualize)
                {
                    // Snapping moves points of the item's container onto points of the current
                    // result before the single retry.
                    var changedFiles = equalizeNearPoints(resultContainer, item._Container);
                    if (changedFiles)
                    {
                        if (TriangleCut.TryCreateCut(resultContainer, item._Container, cutOptions,"", out opResult))
                        {
                            resultContainer = opResult.VolumeObjectUnion._Container;
                            anythingChanged = true;
                        }
                    }
                    else
                    {
                        GARVOTOR_errorList._Instance.addWarning(item._Name + " -> no result of cut");
                    }
                }
                else
                {
                    GARVOTOR_errorList._Instance.addWarning(item._Name + " -> no result of cut");
                }
            }
        }

        // The container is written back even when no cut succeeded, and the return value only
        // tells whether at least one union was made.
        resultVolume._Container = resultContainer;

        return anythingChanged;
    }

    /// <summary>
    /// Compares every point of the first container with every point of the second; any
    /// second-container point closer than 0.001 takes the first point's coordinates, e.g. points
    /// 0.0004 apart become identical while the first container stays unchanged.
    /// </summary>
    private static bool equalizeNearPoints(TriangulationContainer tCont1, TriangulationContainer tCont2)
    {
        var changed = false;
        foreach (Point item1 in tCont1.PointList)
        foreach (Point item2 in tCont2.PointList)
        {
            var distance = GeoTool.Get().PointDistance3D(item1, item2);
            if (distance < 0.001)
            {
                item2.SetCoord(item1);
                changed = true;
            }
        }

        return changed;
    }

    /// <summary>
    /// For each group the first hull found becomes the outline and every further hull is added as a
    /// hole; with no hulls the outline keeps its previous value. The method returns true in every
    /// case.
    /// </summary>
    public static bool createHulls(List<triGroupPlane> groupList)
    {
        foreach (var item in groupList)
        {
            var polyAreaAllConect = new TriangulationNeighbourTool3D();
            polyAreaAllConect.SetData(item.triGroup);

            polyAreaAllConect.CalculateHulls();

            if (polyAreaAllConect.OwnHullData.ListOfHulls.Count > 0)
            {
                item.hull = polyAreaAllConect.OwnHullData.ListOfHulls[0];
            }

            for (var i = 1; i < polyAreaAllConect.OwnHullData.ListOfHulls.Count; i++)
            {
                item.ListOfHoles.Add(polyAreaAllConect.OwnHullData.ListOfHulls[i]);
            }
        }

        return true;
    }
}

public class triGroupPlane : IComparable<triGroupPlane>
{
    public TriangulationNeighbourTool3D.HullData hull;
    public TriangleGroup triGroup = new TriangleGroup();


    public List<TriangulationNeighbourTool3D.HullData> ListOfHoles = new List<TriangulationNeighbourTool3D.HullData>();

    public GeoPoint3D center = new GeoPoint3D();

    public double Area => triGroup.CalculateArea3D();

    /// <summary>
    /// Orders groups by 3D area, which is recalculated from the triangles on every access of Area.
    /// </summary>
    public int CompareTo(triGroupPlane other)
    {
        var retValue = 0;

        if (Area < other.Area)
        {
            retValue = -1;
        }
        else if (Area > other.Area)
        {
            retValue = 1;
        }

        return retValue;
    }

    public override string ToString()
    {
        if (hull != null)
        {
            return triGroup.Count + " hullPts [" + hull.HullPoints.Count;
        }

        return triGroup.Count + " Hull=null";
    }

    /// <summary>
    /// Judges the whole group by its first triangle alone: a normal with |Z| below 0.001 counts as
    /// vertical, and an empty group is reported as horizontal.
    /// </summary>
    public TriangleGroupOrientation isVerticalPlane()
    {
        if (triGroup.Count > 0)
        {
            if (Math.Abs(triGroup.GetTriangleAt(0).NormalVector.Z) < 0.001)
            {
                return TriangleGroupOrientation.vertical;
            }
        }

        return TriangleGroupOrientation.horizontal;
    }
}

public class RebContainer
{
    public int Formula;
    public double val1;
    public double val2;
    public double val3;
    public double val4;

    /// <summary>
    /// Formulas 3 and 5 take the thickness from val4, formula 4 from val2, and any other formula
    /// gives 0.
    /// </summary>
    public double getThickness()
    {
        switch (Formula)
        {
            case 3:
                return val4;
            case 4:
                return val2;
            case 5:
                return val4;
            default:
                return 0;
        }
    }
}

public class triContainer
{
    public Triangle internalTri;
    public double x_Normal;
    public double y_Normal;
    public double z_Normal;
}
