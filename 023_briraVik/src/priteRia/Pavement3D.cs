using TriangleCutOperation = solvino.zalroRia.TriangleCutOperation;
using GeometrieManager;
using ixderen;
using ixderen.LineDataFunctions;
using drareTra;
using zendaZa;
using torvaRel;
using callator;
using solsaBex;
using solvino;
using solvino.drareTra;
using solvino.zalroRia;
using lorlaZa;
using sytaTec;
using gardeZo;
using torviVik;
using selneVo;
using caltaBex;
using telsaLor;
using caldero;
using fennoNor;
using zalroRia;
using talneRa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using valtenia.VectorGeometry;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using Point = valtenia.VectorGeometry.Point;

#nullable enable
namespace priteRia
{
 public class Pavement3D : BaseClassReferenceGUID, SerializationInterface, garvotor_Interface_GM_Base_Container, InterfaceReferenceGUID, garvotor_Interface_GM_Container, garvotor_interface_drawable, ICommonDataObjectNodeAddable, isl_interface_property, garvotor_interface_node_iconname
 {
  /// <summary>
  /// Appended to pavementName to form FileName.
  /// </summary>
  public static string fileExtension = ".pvt3.islp";
  private string pavementName = "";
  /// <summary>
  /// Border line that RefreshGeom re-prepares; while it is null RefreshGeom only shows a message.
  /// </summary>
  public CommonDataNamedLine? currLine = (CommonDataNamedLine) null;
  /// <summary>
  /// Kept in step with layerDefID by the LayerDef setter; layerDefID is the value that gets
  /// serialized, and RefreshLayerDef looks the definition up again from it.
  /// </summary>
  private GARVOTOR_Oberbau? layerDef = (GARVOTOR_Oberbau) null;
  private Guid layerDefID = Guid.Empty;
  /// <summary>
  /// Replaced through SetNode; IsVisible reads both of its visibility flags.
  /// </summary>
  private CommonDataObjectNode runTimeNode = new CommonDataObjectNode();
  /// <summary>
  /// Filled by CalculateSurface: border3D holds the concatenated outer border points, and border2D
  /// is its closed 2D projection used for drawing and for the intersections in getCutWithBorder.
  /// </summary>
  private GeoObjectPolyline border2D = new GeoObjectPolyline();
  private GeoObjectPolyline3D border3D = new GeoObjectPolyline3D();
  /// <summary>
  /// Side solids collected by CreateSideSolids and cut away from the Frostschutz solid in
  /// CutAntiFreeze; cleared at the start of every Calculate3D.
  /// </summary>
  private List<VolumeObject3D> ObjectsToCutAt = new List<VolumeObject3D>();
  public PavementSideShapes PavementSideDescription = new PavementSideShapes();
  /// <summary>
  /// Inner border shapes; each one becomes a hole in the layer solids unless MakeHole rejects it
  /// for a layer.
  /// </summary>
  private List<PavementSideShape> innerSideDescription = new List<PavementSideShape>();
  private List<PavementContour> contourList = new List<PavementContour>();
  private List<Pavement3D_Route> listOfRoutes = new List<Pavement3D_Route>();
  /// <summary>
  /// Persisted volumes, one per IdTuple, either one per layer or one per side solid added through
  /// AddOrUpdateVolume.
  /// </summary>
  private List<PavementVolume> volumeStorage = new List<PavementVolume>();
  /// <summary>
  /// Maps each exact triangle corner to the top-surface triangles that touch it; built in
  /// Calculate3D and read by GetPavementBorderVector, so it is only valid after Calculate3D has
  /// run.
  /// </summary>
  private ILookup<Point, Triangle>? pointLookup;
  /// <summary>
  /// Set in CreateLayerSolids to the solid of the layer whose internal type is Frostschutz;
  /// CutAntiFreeze works on it.
  /// </summary>
  private VolumeObject3D? antiFreezeSolid = (VolumeObject3D) null;
  /// <summary>
  /// IDs stored before a rebuild (listBefore) and IDs written during it (remainingList); their
  /// difference gives the volumes to delete.
  /// </summary>
  private List<IdTuple> listBefore = new List<IdTuple>();
  private List<IdTuple> remainingList = new List<IdTuple>();

  public Pavement3D()
  {
  }

  /// <summary>
  /// Assigns through the LayerDef property so that layerDefID is filled as well.
  /// </summary>
  public Pavement3D(string name, GARVOTOR_Oberbau? layerDefNew)
  {
    this.pavementName = name;
    this.LayerDef = layerDefNew;
  }

  public bool IsVisible => this.runTimeNode.IsVisible && this.runTimeNode.IsVisibleByNode;

  public Guid LayerMacroID => this.layerDef.ID;

  public string PavementName
  {
    get => this.pavementName;
    set => this.pavementName = value;
  }

  public string ObjectName => this.pavementName;

  /// <summary>
  /// Setting null clears layerDefID to Guid.Empty, so a later RefreshLayerDef finds nothing for it.
  /// </summary>
  public GARVOTOR_Oberbau LayerDef
  {
    get => this.layerDef;
    set
    {
      this.layerDef = value;
      this.layerDefID = value?.ID ?? Guid.Empty;
    }
  }

  public ReadOnlyCollection<PavementSideShape> InnerBoderList
  {
    get => this.innerSideDescription.AsReadOnly();
  }

  public ReadOnlyCollection<PavementContour> ContourList => this.contourList.AsReadOnly();

  public ReadOnlyCollection<Pavement3D_Route> RoutesList => this.listOfRoutes.AsReadOnly();

  /// <summary>
  /// Only the first route takes part in the height calculation; with no routes nothing happens.
  /// </summary>
  public void CalculateHeights()
  {
    if (this.listOfRoutes.Count <= 0)
      return;
    this.listOfRoutes[0].CalculateHeights();
  }

  /// <summary>
  /// Re-prepares the border shape that belongs to currLine and, if reDraw is set, repaints the
  /// temporary 2D graphics. A missing line or a line without a border shape only produces a message
  /// box.
  /// </summary>
  public void RefreshGeom(bool reDraw)
  {
    if (this.currLine == null)
    {
      garvotorMessageBox.ShowMessage("Die aktuelle Linie ist nicht definiert.", "Refresh der Geometrie nicht möglich.", (IWin32Window) null);
    }
    else
    {
      PavementSideShape currentBorder = this.PavementSideDescription.getCurrentBorder(this.currLine);
      if (currentBorder != null)
      {
        currentBorder.PrepareBorder();
        if (!reDraw)
          return;
        this.Show2D();
      }
      else
        garvotorMessageBox.ShowMessage("Die ausgewählte Linie ist nicht definiert.", "Refresh der Geometrie nicht möglich.", (IWin32Window) null);
    }
  }

  /// <summary>
  /// With one line, the hole is valid only if its discretised polyline lies entirely inside the
  /// outer border (areaRelation.twoInside). With a second line, any relation to it of no,
  /// twoInside, oneInside or cut rejects it, and only the remaining relations return true. Every
  /// rejection shows a message and returns false.
  /// </summary>
  public bool isValidHole(
    CommonDataNamedLine cLine,
    CommonDataNamedLine? cLineTwo = null)
  {
    if (cLineTwo == null)
    {
      // Uses the same arc discretisation values (5.0, 0.02) as CalculateSurface, so the test
      // compares geometry built the same way.
      if (GeoToolAreaRelation.TestRelation3D(this.PavementSideDescription.getBorderAsPolyline3D(), cLine.CreateArcPolyline3D(5.0, 0.02)) != areaRelation.twoInside)
      {
        garvotorMessageBox.ShowMessage("Die Arbeitslinie muss in der aktuellen Aufbruchslinie liegen.", "Linie ist nicht gültig", (IWin32Window) null);
        return false;
      }
    }
    else
    {
      switch (GeoToolAreaRelation.TestRelation3D(cLine.CreateArcPolyline3D(5.0, 0.02), cLineTwo.CreateArcPolyline3D(5.0, 0.02)))
      {
        case areaRelation.no:
          garvotorMessageBox.ShowMessage("Die Linie " + cLineTwo.Name + " muss in dem aktuellen Innenstreifen liegen.", "Linie ist nicht gültig", (IWin32Window) null);
          return false;
        case areaRelation.twoInside:
          garvotorMessageBox.ShowMessage("Die Linie " + cLineTwo.Name + " überlappen sich.", "Linie ist nicht gültig", (IWin32Window) null);
          return false;
        case areaRelation.oneInside:
        case areaRelation.cut:
          garvotorMessageBox.ShowMessage("Die Linie " + cLineTwo.Name + " muss in dem aktuellen Innenstreifen liegen.", "Linie ist nicht gültig", (IWin32Window) null);
          return false;
        default:
          return true;
      }
    }
    return true;
  }

  /// <summary>
  /// All layers are checked before anything is changed: the first layer without a ComponentType is
  /// named in mssg and the current definition stays in place. Only a fully valid definition is
  /// assigned.
  /// </summary>
  public bool SetLayerDef(GARVOTOR_Oberbau layerDefinition, out string mssg)
  {
    mssg = "";
    foreach (GARVOTOR_Schicht schicht in layerDefinition.SchichtenList)
    {
      if (schicht.ComponentType == null)
      {
        mssg = "Die Schicht " + schicht._Name + " hat keine Konstruktions-Anweisung.";
        return false;
      }
    }
    this.LayerDef = layerDefinition;
    return true;
  }

  /// <summary>
  /// Read and write go through the same sequence of calls, so the order of fields here fixes the
  /// file format; any new field has to be added in the same place for both directions.
  /// </summary>
  public override void DefineSerializationData(SerializationCallback cb)
  {
    cb.HandleVersion(1);
    // The ID is refreshed from the live definition before writing, so a changed LayerDef is stored
    // under its current ID.
    if (this.layerDef != null)
      this.layerDefID = this.layerDef.ID;
    this.layerDefID = cb.AddGUID(this.layerDefID);
    cb.AddString(ref this.pavementName);
    cb.AddObject((SerializationInterface) this.PavementSideDescription);
    cb.AddGenericObjectList((IList) this.innerSideDescription);
    cb.AddGenericObjectList((IList) this.contourList);
    // The route count comes first; in read mode the returned count decides how many routes are
    // created before their contents are read.
    int routeCount = cb.AddInt(this.listOfRoutes.Count);
    if (cb.IsReadMode())
    {
      this.listOfRoutes = new List<Pavement3D_Route>(routeCount);
      for (int index = 0; index < routeCount; ++index)
      {
        // Routes are created with this pavement as their parent before their data is filled in.
        Pavement3D_Route innerObject = new Pavement3D_Route(this);
        cb.AddObject((SerializationInterface) innerObject);
        this.listOfRoutes.Add(innerObject);
      }
      // After reading, every outer and inner side shape is linked back to this pavement through
      // ParentPavement.
      foreach (PavementSideShape border in this.PavementSideDescription.BorderList)
        border.ParentPavement = this;
      foreach (PavementSideShape pavementSideShape in this.innerSideDescription)
        pavementSideShape.ParentPavement = this;
    }
    else
    {
      for (int index = 0; index < routeCount; ++index)
        cb.AddObject((SerializationInterface) this.listOfRoutes[index]);
    }
    // Volumes are handled after the routes, and the base class data comes last.
    cb.AddGenericObjectList((IList) this.volumeStorage);
    base.DefineSerializationData(cb);
  }

  public override string ToString()
  {
    string text = this.pavementName;
    if (this.layerDef != null)
      text = text + ", " + this.layerDef.Name;
    return text;
  }

  public string FileName => this.pavementName + Pavement3D.fileExtension;

  /// <summary>
  /// Looks the layer definition up again by the stored layerDefID in the global definition set, for
  /// example after deserialization or after the definitions were edited.
  /// </summary>
  public void RefreshLayerDef()
  {
    this.layerDef = GARVOTOR_Oberbauten._Instance.getOberbauByGuid(this.layerDefID);
  }

  public string GetNodeIconName() => "Holeslab";

  /// <summary>
  /// Lets the user pick a line; if the selection returns null, nothing is added and the method
  /// returns false.
  /// </summary>
  public bool AddContourLine()
  {
    CommonDataNamedLine line = baseModuleLineEdit._Instance.SelectLine("Linie für Höhenlinien");
    if (line == null)
      return false;
    this.contourList.Add(new PavementContour()
    {
      InternalLine = line
    });
    return true;
  }

  public bool DelContourLine(PavementContour linieToDelete)
  {
    return this.contourList.Remove(linieToDelete);
  }

  /// <summary>
  /// Linear search by IdTuple.Equals; returns null when no stored volume has that key.
  /// </summary>
  private PavementVolume GetUpdateObject(IdTuple idKey)
  {
    foreach (PavementVolume volume in this.volumeStorage)
    {
      if (volume.Id.Equals(idKey))
        return volume;
    }
    return (PavementVolume) null;
  }

  public string DisplayType => "Aufbruchvolumen";

  public string DisplayName => this.pavementName;

  public bool SetNode(CommonDataObjectNode node)
  {
    this.runTimeNode = node;
    return true;
  }

  public List<PavementVolume> VolumeStorage => this.volumeStorage;

  public Guid LayerDefID
  {
    get => this.layerDefID;
    set => this.layerDefID = value;
  }

  /// <summary>
  /// Takes a snapshot of the stored volume IDs and starts an empty list of rebuilt IDs; must run
  /// before the AddOrUpdateVolume calls of one rebuild.
  /// </summary>
  private void FindExistingVolumes()
  {
    this.remainingList.Clear();
    this.listBefore.Clear();
    this.listBefore.AddRange(this.volumeStorage.Select<PavementVolume, IdTuple>(i => i.Id).ToList<IdTuple>());
  }

  /// <summary>
  /// Deletes every volume whose ID was stored before the rebuild but not written during it. For
  /// example, with before {A, B, C} and remaining {A, C}, only B's global reference is deleted and
  /// B is removed from volumeStorage.
  /// </summary>
  private void RemoveOrphanedVolumes()
  {
    List<IdTuple> orphanedItems = this.listBefore.Except<IdTuple>(this.remainingList).ToList<IdTuple>();
    // The matches are copied into a list first because volumeStorage is changed inside the loop.
    foreach (PavementVolume pavementVolume in this.volumeStorage.Where<PavementVolume>(x => orphanedItems.Contains(x.Id)).ToList<PavementVolume>())
    {
      GlobalGUIDReferenceTool._Instance.DeleteOriginalByKey(pavementVolume.Object3D.GetID().GetGUID());
      this.volumeStorage.Remove(pavementVolume);
    }
  }

  /// <summary>
  /// Matches on DefId and SubObjId. A repair failure only shows a message; the volume is still
  /// stored. A new key adds the volume and returns 1. An existing key keeps the stored object,
  /// renames it, replaces its triangle container with the new data, raises changeCounter and
  /// returns 0. Either way the key is recorded as rebuilt.
  /// </summary>
  public int AddOrUpdateVolume(
    VolumeObject3D volumeToSave,
    IdTuple idKey,
    ref int changeCounter)
  {
    PavementVolume pavementVolume = this.volumeStorage.Where<PavementVolume>(i => i.Id.DefId == idKey.DefId && i.Id.SubObjId == idKey.SubObjId).FirstOrDefault<PavementVolume>();
    int newCounter = 0;
    try
    {
      MeshMedic.RepairVolumeObject3D(volumeToSave, new MeshMedic.Options((MeshMedic.IUserPromter) new MeshMedic.SilentUserPrompter()));
    }
    catch (Exception ex)
    {
      garvotorMessageBox.ShowMessage("Fehler bei Volumen-Interpretation von " + volumeToSave._Name + Environment.NewLine + "Fehler: " + ex.Message, "Fehler Volumen", (IWin32Window) null);
    }
    volumeToSave.DrawWithConnectedObject = true;
    // The stored name is the pavement name, a comma and the volume's own name, for example "X, Y"
    // for pavement X and volume Y.
    string volumeName = this.ObjectName + ", " + volumeToSave._Name;
    if (pavementVolume == null)
    {
      volumeToSave._Name = volumeName;
      this.volumeStorage.Add(new PavementVolume(idKey, volumeToSave));
      ++newCounter;
    }
    else
    {
      pavementVolume.Object3D._Name = volumeName;
      // The existing object is kept and only its triangles are swapped, so other places that refer
      // to it keep the same instance.
      pavementVolume.Object3D._Container.Clear();
      pavementVolume.Object3D._Container.ApplyData(volumeToSave._Container);
      ++changeCounter;
    }
    this.remainingList.Add(idKey);
    return newCounter;
  }

  /// <summary>
  /// Uses the colour of the first layer, or gray when no layer definition is set.
  /// </summary>
  private Color GetSurfaceColor()
  {
    return this.layerDef == null ? Color.Gray : this.layerDef.SchichtenList[0]._Farbe;
  }

  /// <summary>
  /// Fills the border with the surface colour, cut by the inner borders when there are any. It then
  /// draws each outer side shape and every stored volume as a triangulation whose drawn triangles
  /// are linked to their volume object.
  /// </summary>
  public bool drawObject(localDisplayList graphiclist)
  {
    graphiclist.AddBorderFillModes(true, true);
    graphiclist.AddColorDef(Color.Blue, this.GetSurfaceColor());
    if (this.InnerBoderList.Count > 0)
    {
      List<GeoObjectPolyline> listOfInners = new List<GeoObjectPolyline>();
      foreach (PavementSideShape innerBoder in this.InnerBoderList)
      {
        // Border lines are created on demand from the original line so that inner borders never
        // prepared before can still be drawn.
        if (innerBoder.BorderLine == null)
          innerBoder.BorderLine = new PavementBorderLine(innerBoder.OriginalLine);
        listOfInners.Add(innerBoder.BorderLine.CreatePolyline2Dpositiv());
      }
      graphiclist.AddAreaWithHoles2D(this.border2D, listOfInners, false);
    }
    else
      graphiclist.AddPolyline2D(this.border2D, 1.0);
    foreach (PavementSideShape border in this.PavementSideDescription.BorderList)
      border.drawObject(graphiclist);
    foreach (PavementVolume pavementVolume in this.VolumeStorage)
    {
      graphiclist.AddBorderFillModes(true, true);
      graphiclist.AddColorDef3D(pavementVolume.Object3D._Color);
      graphiclist.AddTriangulationOnly3D();
      graphiclist.AddTriangulationContainer3D(pavementVolume.Object3D._Container);
      graphiclist.SetConnectedObject((object) pavementVolume.Object3D);
    }
    return true;
  }

  /// <summary>
  /// Case-sensitive exact comparison against the names of all routes.
  /// </summary>
  public bool IsNameExisting(string newname)
  {
    foreach (Pavement3D_Route route in this.listOfRoutes)
    {
      if (route.Name.Equals(newname))
        return true;
    }
    return false;
  }

  /// <summary>
  /// Slope angle between the point and the place where the profile line crosses the border, for
  /// example with point Z 10.2, crossing Z 10.0 and distance 4: atan(0.2 / 4) ≈ 0.04996 rad.
  /// </summary>
  public double GetSlopeAtPointRAD(InterfacePointBase lV, GeoLine profile)
  {
    GeoPoint3D cutWithBorder = this.getCutWithBorder(new GeoPoint(lV.X, lV.Y), profile);
    if (cutWithBorder != null)
    {
      double distance = GeoTool.Get().PointDistance(lV, (InterfacePointBase) cutWithBorder);
      if (distance != 0.0)
        return Math.Atan((lV.Z - cutWithBorder.Z) / distance);
    }
    // 3π lies outside the range of any atan result, so callers such as GetPavementSlopeRAD treat a
    // value of 3π or more as "no crossing found".
    return 3.0 * Math.PI;
  }

  /// <summary>
  /// Walks the legs of border2D in order and keeps the first crossing with the profile that lies
  /// more than 0.002 from sortP, so the point's own position on the border is skipped. The height
  /// is interpolated on the matching leg of border3D; null is returned when no leg qualifies.
  /// </summary>
  private GeoPoint3D? getCutWithBorder(GeoPoint sortP, GeoLine profile)
  {
    GeoPoint3D cutWithBorder = (GeoPoint3D) null;
    GeoToolIntersection geoToolIntersection = new GeoToolIntersection();
    GeoToolIntersectionPoint geoToolIntersectionPoint = (GeoToolIntersectionPoint) null;
    GeoLine borderLeg = new GeoLine();
    int cutIndex = -1;
    for (int index = 1; index < this.border2D.PL.Count; ++index)
    {
      borderLeg.SP = this.border2D.PL[index - 1];
      borderLeg.EP = this.border2D.PL[index];
      geoToolIntersection.SetData((GeoCurve) profile, (GeoCurve) borderLeg);
      geoToolIntersection.SetSortPoint((InterfacePointBase) sortP);
      // Only crossings that lie on both segments count, not on their extensions.
      geoToolIntersection.CurrentPerformMode = GeoToolIntersection.PerformMode.OnlyAbsolutePoints;
      if (geoToolIntersection.Perform())
      {
        geoToolIntersectionPoint = geoToolIntersection.GetFirst();
        if (GeoTool.Get().CoordDistance2D(((GeoPoint) geoToolIntersectionPoint).X, ((GeoPoint) geoToolIntersectionPoint).Y, sortP.X, sortP.Y) > 0.002)
        {
          cutIndex = index;
          break;
        }
      }
    }
    if (cutIndex > -1)
    {
      int startIndex = cutIndex - 1;
      int endIndex = cutIndex;
      // When the leg index reaches past the last 3D point, it wraps to the first, treating the 3D
      // border as closed.
      if (endIndex == this.border3D.PL.Count)
        endIndex = 0;
      // The planar distance from the leg start to the crossing is used as the interpolation
      // distance along the 3D leg.
      double distance = GeoTool.Get().PointDistance((InterfacePointBase) this.border2D.PL[startIndex], (InterfacePointBase) geoToolIntersectionPoint);
      cutWithBorder = GeoTool.Get().InterpolPoint3D(this.border3D.PL[startIndex], this.border3D.PL[endIndex], distance);
    }
    return cutWithBorder;
  }

  public bool AddRoute(Pavement3D_Route nRoute)
  {
    this.listOfRoutes.Add(nRoute);
    return true;
  }

  public bool DelRoute(Pavement3D_Route dRoute) => this.listOfRoutes.Remove(dRoute);

  /// <summary>
  /// Adds the line as a hole without checking it; isValidHole does that check separately.
  /// </summary>
  public bool AddInnerBorderLine(CommonDataNamedLine newLine)
  {
    this.innerSideDescription.Add(new PavementSideShape(this, newLine));
    return true;
  }

  public bool DelInnerBorderline(PavementSideShape delBorder)
  {
    return this.innerSideDescription.Remove(delBorder);
  }

  public PavementSideShape? GetSideShapeByID(Guid sideID)
  {
    foreach (PavementSideShape border in this.PavementSideDescription.BorderList)
    {
      if (border.sideShapeID.Equals(sideID))
        return border;
    }
    return (PavementSideShape) null;
  }

  /// <summary>
  /// Finds the outer side shape whose OriginalLine equals the given line, or null.
  /// </summary>
  public PavementSideShape? GetSideShapeByLIne(CommonDataNamedLine line)
  {
    foreach (PavementSideShape border in this.PavementSideDescription.BorderList)
    {
      if (border.OriginalLine.Equals((object) line))
        return border;
    }
    return (PavementSideShape) null;
  }

  /// <summary>
  /// Rebuilds the border polylines from the outer side shapes in BorderList order, so consecutive
  /// shapes must join up for border2D to form one ring. A clockwise result reverses every outer
  /// border line, which lets the later steps assume counter-clockwise outer borders. Always returns
  /// true.
  /// </summary>
  public bool CalculateSurface()
  {
    this.border3D.PL.Clear();
    this.border2D.PL.Clear();
    // Clears the kink polyline of the first route before the border it depends on is rebuilt.
    if (this.RoutesList.Count > 0)
      this.RoutesList[0].ClearKinkPoly();
    foreach (PavementSideShape border in this.PavementSideDescription.BorderList)
    {
      CommonDataNamedLine originalLine = border.OriginalLine;
      this.border3D.PL.AddRange((IEnumerable<GeoPoint3D>) originalLine.CreateArcPolyline3D(5.0, 0.02).PL);
    }
    this.border2D = this.border3D.Create2DPolyline();
    this.border2D.Close();
    if (!this.border2D.IsCounterClockwise())
    {
      foreach (PavementSideShape border in this.PavementSideDescription.BorderList)
      {
        if (border.BorderLine == null)
          border.BorderLine = new PavementBorderLine(border.OriginalLine);
        border.BorderLine.Reverse();
      }
    }
    this.PrepareInnerBorders();
    return true;
  }

  /// <summary>
  /// Clears the temporary graphics list, draws this pavement into it and repaints; nothing else
  /// stays in that list.
  /// </summary>
  public void Show2D()
  {
    ((ModuleBase) baseModuleInterface._Instance).graphicConnection.TGL.Clear();
    this.drawObject(((ModuleBase) baseModuleInterface._Instance).graphicConnection.TGL);
    ((ModuleBase) baseModuleInterface._Instance).graphicConnection.RedrawTemp();
  }

  /// <summary>
  /// Builds one profile per border vertex and adds it to its side shape. For holes the last vertex
  /// is skipped. Outer shapes also get a vertical profile at their first and last vertex.
  /// profileOptions is one object reused for every vertex and shape, so fields that are only set
  /// under some conditions (overhangValue, MacroBaseLine, kink values) keep the values of earlier
  /// vertices.
  /// </summary>
  private void CreateLocalProfiles(List<PavementSideShape> sideShapes, bool isHole)
  {
    ProfileOptions profileOptions = new ProfileOptions()
    {
      originalVertex = null,
      layerDef = this.layerDef,
      pavementSlopeRAD = 0.0,
      planumSlopePercent = 2.5,
      floorAngleRAD = 0.0,
      gapTyp = GapTypeModes.gradientLine
    };
    ProfileOptions? behindOptions = (ProfileOptions) null;
    Vector3d lineVector = Vector3d.Zero;
    Vector3d sideVector = Vector3d.Zero;
    PavementBorderVertex pavementBorderVertex = (PavementBorderVertex) null;
    foreach (PavementSideShape sideShape in sideShapes)
    {
      for (int index = 0; index < sideShape.BorderLine.VertexList.Count; ++index)
      {
        pavementBorderVertex = (PavementBorderVertex) sideShape.BorderLine.VertexList[index];
        if (isHole && index == sideShape.BorderLine.VertexList.Count - 1)
          break;
        // The line direction is a forward difference at the first vertex and a backward difference
        // at the last. At middle vertices it is normalised, and the side vector is the bisector of
        // the two neighbour directions; otherwise the side vector keeps its previous value,
        // starting at zero.
        if (index == 0)
          lineVector = new Vector3d((Point) (PavementBorderVertex) sideShape.BorderLine.VertexList[index + 1] - (Point) pavementBorderVertex);
        else if (index == sideShape.BorderLine.VertexList.Count - 1)
          lineVector = new Vector3d((Point) pavementBorderVertex - (Point) (PavementBorderVertex) sideShape.BorderLine.VertexList[index - 1]);
        else
        {
          lineVector = new Vector3d((Point) (PavementBorderVertex) sideShape.BorderLine.VertexList[index + 1] - (Point) pavementBorderVertex).Normalize();
          sideVector = Vector3d.Bisector(new Vector3d((Point) (PavementBorderVertex) sideShape.BorderLine.VertexList[index - 1] - (Point) pavementBorderVertex).Normalize(), lineVector);
        }
        profileOptions.originalVertex = pavementBorderVertex;
        double diffAngle;
        profileOptions.floorAngleRAD = this.GetFloorAngle(sideShape.BorderLine, index, isHole, out diffAngle);
        // Widens the profile where the floor direction is not square to the next segment, for
        // example diffAngle 0.5 rad gives 1 / 0.8776 ≈ 1.139.
        profileOptions.stretchFactor = 1.0 / Math.Abs(Math.Cos(diffAngle));
        profileOptions.pavementSlopeRAD = this.GetPavementSlopeRAD(pavementBorderVertex, profileOptions.floorAngleRAD, sideVector, lineVector);
        profileOptions.gapTyp = pavementBorderVertex.GapTypeBefore;
        // Kink and end vertices get a second set of options for the part behind the vertex, using
        // the gap type that follows the vertex.
        if (pavementBorderVertex.VertexType == VertexTypes.kinkpoint || pavementBorderVertex.VertexType == VertexTypes.end)
          behindOptions = profileOptions.CreateCopy(pavementBorderVertex.GapTypeBehind);
        else
          behindOptions = (ProfileOptions) null;
        if (!isHole && index == 0)
          sideShape.AddVerticalProfile(pavementBorderVertex, profileOptions, true);
        if (index == 0)
        {
          if (pavementBorderVertex.MacroOffsetBehind.HasValue)
            profileOptions.overhangValue = pavementBorderVertex.MacroOffsetBehind.Value;
        }
        else
        {
          if (pavementBorderVertex.GapTypeBefore == GapTypeModes.baseLine)
          {
            if (pavementBorderVertex.MacroOffsetBefore.HasValue)
              profileOptions.overhangValue = pavementBorderVertex.MacroOffsetBefore.Value;
            profileOptions.MacroBaseLine = pavementBorderVertex.MacroBaseLine;
          }
          if (pavementBorderVertex.GapTypeBehind == GapTypeModes.baseLine && behindOptions != null)
          {
            if (pavementBorderVertex.MacroOffsetBehind.HasValue)
              behindOptions.overhangValue = pavementBorderVertex.MacroOffsetBehind.Value;
          }
        }
        // First and last vertices always get a single profile; middle vertices get a double
        // profile at kinks (true) and at end vertices (false), otherwise a single one.
        PavementProfileBase profile = index == 0 || index == sideShape.BorderLine.VertexList.Count - 1 ? (PavementProfileBase) new PavementProfileSingle() : (pavementBorderVertex.VertexType == VertexTypes.kinkpoint ? (PavementProfileBase) new PavementProfileDouble(true) : (pavementBorderVertex.VertexType == VertexTypes.end ? (PavementProfileBase) new PavementProfileDouble(false) : (PavementProfileBase) new PavementProfileSingle()));
        // A planum kink is only evaluated on outer borders and only through the first route.
        if (!isHole && this.listOfRoutes.Count > 0)
        {
          profileOptions.HasKink = this.RoutesList[0].PavementSlopeDef.IsPlanumnkink;
          if (profileOptions.HasKink)
          {
            GeoPoint outPoint = new GeoPoint();
            // Projects a point 30 units from the vertex, opposite to the floor direction, to find
            // the distance to the kink line.
            GeoTool.Get().CalculatePointVector((InterfacePointBase) pavementBorderVertex, 30.0, GeoTool.Get().TrimAngle(profileOptions.floorAngleRAD + Math.PI), ref outPoint);
            GeoPoint3D outPoint3D;
            profileOptions.kinkDist = this.RoutesList[0].GetKinkDist(pavementBorderVertex, outPoint, out outPoint3D);
            // double.MaxValue means the route found no distance at this vertex; this is logged as
            // an error and the profile is still calculated.
            if (profileOptions.kinkDist == double.MaxValue)
              TC_Pavement3D.LocalErrorlist.addError("Die Verlaufslinie hat an der Station " + garvotorFormat.format(this.RoutesList[0].GetAxisStation(pavementBorderVertex), 2) + " keinen Abstand zur Aufbruchslinie " + sideShape.OriginalLine.Name + ".");
            if (outPoint3D != null)
              profileOptions.planumSlopePercent = this.listOfRoutes[0].GetCurrentPlanumSlope(sideShape.OriginalLine, outPoint3D);
            if (outPoint3D != null)
              profileOptions.kinkLokalZ = pavementBorderVertex.Z - outPoint3D.Z;
          }
        }
        double slopePercent = Math.Atan(profileOptions.pavementSlopeRAD) * 100.0;
        // Logs only a warning when the value exceeds 7.0; calculation continues.
        if (slopePercent > 7.0)
          TC_Pavement3D.LocalErrorlist.addWarning("Das Gefälle des Gehweges ist sehr hoch: " + garvotorFormat.format(slopePercent, 1) + "% an der Linie " + sideShape.Name + ", Vertex " + index.ToString());
        profile.CalcProfile(profileOptions, behindOptions);
        sideShape.AddProfile(profile);
        if (!isHole && index == sideShape.BorderLine.VertexList.Count - 1)
          sideShape.AddVerticalProfile(pavementBorderVertex, profileOptions, false);
      }
    }
  }

  /// <summary>
  /// Finds the planum kink vertex that lies between shapes S1 and S2, based on the first route's
  /// position status. Hull vertices within 1.3 of it are lowered to the kink height minus 0.04 per
  /// unit distance, for example a distance of 1.0 gives kinkZ − 0.04, and the matching vertical
  /// profile end point is moved with them. Returns false with a null vertex when there are no
  /// routes or no kink at that position.
  /// </summary>
  private bool TryGetKinkPoint(
    PavementSideShape S1,
    PavementSideShape S2,
    ref constrainedTriangulationVertex? endVert,
    ref constrainedTriangulationVertex? startVert,
    out constrainedTriangulationVertex? kinkVertex)
  {
    kinkVertex = (constrainedTriangulationVertex) null;
    if (this.listOfRoutes.Count == 0)
      return false;
    // Moves the kink polyline ends onto the segment between the two hull vertices before a kink
    // vertex is chosen.
    if (this.listOfRoutes[0].GetPlanumKink() != null)
      this.SetPlanumKinkEnds(this.listOfRoutes[0].GetPlanumKink(), startVert, endVert);
    switch (this.listOfRoutes[0].GetPositionStatus(S1.OriginalLine, S2.OriginalLine))
    {
      case positionStatus.start:
        if (this.listOfRoutes[0].KinkStart != null)
        {
          kinkVertex = this.listOfRoutes[0].KinkStart;
          break;
        }
        break;
      case positionStatus.end:
        if (this.listOfRoutes[0].KinkEnd != null)
        {
          kinkVertex = this.listOfRoutes[0].KinkEnd;
          break;
        }
        break;
    }
    if (kinkVertex == null)
      return false;
    if (S1.VerticalEnd != null)
    {
      double distance = ((Point) kinkVertex).DistanceTo((Point) endVert);
      if (distance < 1.3)
      {
        endVert.Z = kinkVertex.Z - distance * 0.04;
        S1.VerticalEnd.PointList.Last<PavementProfilePoint>().TriangulationPoint.Z = endVert.Z;
      }
    }
    if (S2.VerticalStart != null)
    {
      double distance = ((Point) kinkVertex).DistanceTo((Point) startVert);
      if (distance < 1.3)
      {
        startVert.Z = kinkVertex.Z - distance * 0.04;
        S2.VerticalStart.PointList.Last<PavementProfilePoint>().TriangulationPoint.Z = startVert.Z;
      }
    }
    return true;
  }

  /// <summary>
  /// Builds one volume solid per layer, top down. Each solid gets side triangles from the outer
  /// shapes, a top (first layer: the given top surface) or bottom triangulation from lowerHull, a
  /// triangulation from upperHull, caps between consecutive shapes and the closing cap, and hole
  /// sides. After a layer, its upperHull becomes the next layer's lowerHull. An empty triangulation
  /// stops the loop, so that layer and all later ones are not stored.
  /// </summary>
  private void CreateLayerSolids(
    List<Triangle> topSurface,
    out int newVolCounter,
    out int changeCounter)
  {
    newVolCounter = 0;
    changeCounter = 0;
    int layerCounter = 0;
    bool hasErrors = false;
    List<PavementSideShape> list = this.PavementSideDescription.BorderList.ToList<PavementSideShape>();
    List<constrainedTriangulationVertex> lowerHull = new List<constrainedTriangulationVertex>();
    // The starting hull follows the upper hull segments of the outer shapes, in border order.
    for (int index = 0; index < list.Count; ++index)
      lowerHull.AddRange(list[index].GetUpperHullSegment());
    // Running sum of the thicknesses of the layers already handled, passed to the contour
    // breaklines, for example thicknesses 0.04 and 0.08 give 0.0 and 0.04 before and 0.04 and 0.12
    // after each layer.
    double deltaZ = 0.0;
    foreach (GARVOTOR_Schicht schichten in this.layerDef.SchichtenList)
    {
      VolumeObject3D layerSolid = new VolumeObject3D();
      layerSolid._Name = schichten._Name;
      layerSolid._Material = schichten._Material;
      layerSolid.ComponentType = schichten.ComponentType;
      TriangleGroup bottomGroup = layerSolid._Container.GetOrCreateGroup("Bottom", TriangleGroupQuantityTypes.Bottom);
      TriangleGroup topGroup = layerSolid._Container.GetOrCreateGroup("Top", TriangleGroupQuantityTypes.Top);
      TriangleGroup sideGroup = layerSolid._Container.GetOrCreateGroup("Side", TriangleGroupQuantityTypes.SideOuter);
      TriangleGroup frontGroup = layerSolid._Container.GetOrCreateGroup("Front", TriangleGroupQuantityTypes.SideFront);
      List<constrainedTriangulationVertex> upperHull = new List<constrainedTriangulationVertex>();
      constrainedTriangulationVertex? lastVertex = (constrainedTriangulationVertex) null;
      constrainedTriangulationVertex? startVertex = (constrainedTriangulationVertex) null;
      constrainedTriangulationVertex? firstVertex = (constrainedTriangulationVertex) null;
      constrainedTriangulationVertex? kinkVertex;
      for (int index = 0; index < list.Count; ++index)
      {
        List<constrainedTriangulationVertex> sidePoints;
        layerSolid._Container.ApplyData((IEnumerable<Triangle>) this.GetRepairedTriList(list[index].GetSideTriangles(schichten, false, out sidePoints)), sideGroup);
        if (sidePoints.Count >= 1)
        {
          // For the Frostschutz layer, kink vertices are inserted into the hull between
          // consecutive shapes, and between the last and first shape after the loop. firstVertex
          // and lastVertex carry the hull ends that TryGetKinkPoint may lower.
          if (index == 0 && schichten._InternalTyp == SchichtTyp.Frostschutz)
            firstVertex = sidePoints[0];
          if (index > 0 && schichten._InternalTyp == SchichtTyp.Frostschutz)
          {
            startVertex = sidePoints[0];
            if (this.TryGetKinkPoint(list[index - 1], list[index], ref lastVertex, ref startVertex, out kinkVertex))
              upperHull.Add(kinkVertex);
          }
          upperHull.AddRange(sidePoints);
          lastVertex = upperHull.Last<constrainedTriangulationVertex>();
        }
      }
      if (schichten._InternalTyp == SchichtTyp.Frostschutz && lastVertex != null && this.TryGetKinkPoint(list.Last<PavementSideShape>(), list[0], ref lastVertex, ref firstVertex, out kinkVertex))
        upperHull.Add(kinkVertex);
      // Draws the current upper hull and short lines in the floor direction into the global
      // temporary graphics and repaints.
      baseModuleInterface.GI.TGL.AddColorDef(Color.Magenta);
      baseModuleInterface.GI.TGL.AddBorderFillModes(true, false);
      baseModuleInterface.GI.TGL.AddAdaptiveModesOn();
      GeoObjectPolyline polyline = new GeoObjectPolyline();
      foreach (constrainedTriangulationVertex triangulationVertex in upperHull)
        polyline.PL.Add(new GeoPoint((InterfacePointBase) triangulationVertex));
      baseModuleInterface.GI.TGL.AddPolyline2D(polyline, 3.0);
      for (int shapeIndex = 0; shapeIndex < list.Count; ++shapeIndex)
      {
        PavementSideShape pavementSideShape = list[shapeIndex];
        foreach (PavementBorderVertex borderVertex in pavementSideShape.BorderLine.VertexList)
        {
          if (shapeIndex < pavementSideShape.Profiles.Count)
          {
            if (pavementSideShape.Profiles[shapeIndex] is PavementProfileSingle profile)
            {
              GeoPoint destinationPoint = new GeoPoint();
              GeoTool.Get().CalculatePointVector((InterfacePointBase) borderVertex, profile.PointList.Last<PavementProfilePoint>().AbsolutXCP, borderVertex.AngleFloor, ref destinationPoint);
              baseModuleInterface.GI.TGL.AddLine2D((InterfacePointBase) borderVertex, (InterfacePointBase) destinationPoint);
            }
          }
        }
      }
      baseModuleInterface.GI.RedrawAll();
      // The first layer takes the top surface triangles as they are, without a group; later layers
      // triangulate their bottom from the previous layer's hull.
      if (layerCounter == 0)
        layerSolid._Container.ApplyData((IEnumerable<Triangle>) topSurface);
      else
        layerSolid._Container.ApplyData((IEnumerable<Triangle>) this.GetRepairedTriList(this.GetBottomOrTopTriangles(lowerHull, schichten, false, deltaZ, out hasErrors)), bottomGroup);
      if (hasErrors)
        break;
      deltaZ += schichten.IF_GetDicke();
      layerSolid._Container.ApplyData((IEnumerable<Triangle>) this.GetRepairedTriList(this.GetBottomOrTopTriangles(upperHull, schichten, true, deltaZ, out hasErrors)), topGroup);
      if (hasErrors)
        break;
      for (int index = 0; index < list.Count; ++index)
      {
        if (index > 0)
          layerSolid._Container.ApplyData((IEnumerable<Triangle>) this.GetRepairedTriList(this.GetCapTriangles(list[index - 1], list[index], schichten)), frontGroup);
      }
      layerSolid._Container.ApplyData((IEnumerable<Triangle>) this.GetRepairedTriList(this.GetCapTriangles(list.Last<PavementSideShape>(), list[0], schichten)), frontGroup);
      // The next layer starts from this layer's upper hull.
      lowerHull = upperHull;
      foreach (PavementSideShape innerBorder in this.innerSideDescription)
      {
        if (this.MakeHole(innerBorder, schichten._InternalTyp))
        {
          List<constrainedTriangulationVertex> outPoly;
          List<Triangle> triList = innerBorder.GetSideTriangles(schichten, true, out outPoly);
          // Hole side triangles are flipped so their normals point the other way from the outer
          // side triangles.
          foreach (Triangle tri in triList)
            tri.InvertNormalVectorByVertexSwitching();
          layerSolid._Container.ApplyData((IEnumerable<Triangle>) this.GetRepairedTriList(triList), sideGroup);
        }
      }
      // Only the first layer's solid is flagged for the 2D view.
      if (schichten.Equals((object) this.layerDef.SchichtenList[0]))
        layerSolid.FlagCalculateView2D = true;
      if (schichten._InternalTyp == SchichtTyp.Frostschutz)
        this.antiFreezeSolid = layerSolid;
      PropertyDouble propertyDouble = new PropertyDouble(true);
      string str = "Dicke";
      ((PropertyBase) propertyDouble).Name = str;
      propertyDouble.Value = schichten._Dicke;
      layerSolid.Properties.AddProperty((PropertyBase) propertyDouble);
      // The volume key is the layer definition ID plus the layer's own GUID, so rebuilding with
      // the same definition updates the same volumes.
      newVolCounter += this.AddOrUpdateVolume(layerSolid, new IdTuple(this.LayerDef.ID, ((BaseClassReferenceGUID) schichten).GetID().GetGUID()), ref changeCounter);
      ++layerCounter;
    }
  }

  /// <summary>
  /// Keeps only valid triangles and rebuilds each one from new vertex objects, so the result shares
  /// no vertex instances with the input.
  /// </summary>
  private List<Triangle> GetRepairedTriList(List<Triangle> original)
  {
    List<Triangle> repairedTriList = new List<Triangle>();
    foreach (Triangle triangle in original)
    {
      if (triangle.CheckIsValid())
        repairedTriList.Add(new Triangle((Point) new constrainedTriangulationVertex(triangle.Vertex1), (Point) new constrainedTriangulationVertex(triangle.Vertex2), (Point) new constrainedTriangulationVertex(triangle.Vertex3)));
    }
    return repairedTriList;
  }

  /// <summary>
  /// Cuts every collected side solid out of the Frostschutz solid in turn; each successful cut
  /// replaces the solid's triangles with the first rest volume, and failed cuts leave it unchanged.
  /// </summary>
  private void CutAntiFreeze()
  {
    if (this.antiFreezeSolid == null)
    {
      garvotorMessageBox.ShowMessage("Es konnte kein Frostschutz gefunden werden.", "AntiFrost", (IWin32Window) null);
    }
    else
    {
      TriangleCutOperation.TriangleCutOptions cutOptions = new TriangleCutOperation.TriangleCutOptions(false, false, false, true, false, false, false, (TriangleCutOperation.ITriangleCutResultValidator) null, (MeshMedic.Options) null);
      TriangleCutOperation.TriangleCutResult triangleCutResult = default;
      foreach (VolumeObject3D volumeObject3D in this.ObjectsToCutAt)
      {
        if (TriangleCutOperation.TriangleCut.TryCreateCut(this.antiFreezeSolid._Container, volumeObject3D._Container, cutOptions, "AntiFrostCut", out triangleCutResult))
        {
          this.antiFreezeSolid._Container.Clear();
          this.antiFreezeSolid._Container.ApplyData(triangleCutResult.VolumeObjectRest1._Container);
        }
      }
    }
  }

  /// <summary>
  /// Returns the last vertex of the border part that lies more than 0.001 from vert, or null if all
  /// of them coincide with it.
  /// </summary>
  private CommonDataLineVertex getCorrectLast(
    PavementBorderLine borderPart,
    PavementBorderVertex vert)
  {
    for (int index = borderPart.VertexList.Count - 1; index > -1; --index)
    {
      if (((Point) vert).DistanceTo((Point) borderPart.VertexList[index]) > 0.001)
        return borderPart.VertexList[index];
    }
    return (CommonDataLineVertex) null;
  }

  /// <summary>
  /// Same search as getCorrectLast but starting from the first vertex.
  /// </summary>
  private CommonDataLineVertex getCorrectFist(
    PavementBorderLine borderPart,
    PavementBorderVertex vert)
  {
    for (int index = 0; index < borderPart.VertexList.Count; ++index)
    {
      if (((Point) vert).DistanceTo((Point) borderPart.VertexList[index]) > 0.001)
        return borderPart.VertexList[index];
    }
    return (CommonDataLineVertex) null;
  }

  /// <summary>
  /// Returns the vertex's cached slope when it is set; double.NegativeInfinity marks "not yet
  /// computed". It first tries the border crossing along a line through the vertex in the floor
  /// direction. If there is no crossing (3π or more), it falls back to the top-surface normal,
  /// scaled by how closely the normal's direction matches the floor direction, and negates the
  /// result. For example, a tilt of 0.05 rad toward the floor direction gives −0.05, and a tilt
  /// square to it gives 0.
  /// </summary>
  public double GetPavementSlopeRAD(
    PavementBorderVertex vert,
    double angleFloor,
    Vector3d sideVector,
    Vector3d lineVector)
  {
    if (vert.PavementSlope != double.NegativeInfinity)
      return vert.PavementSlope;
    GeoLine biSectionLine = this.getBiSectionLine((InterfacePointBase) vert, angleFloor);
    vert.PavementSlope = this.getPavemSlopeAtPointRAD((InterfacePointBase) vert, biSectionLine);
    if (vert.PavementSlope < 3.0 * Math.PI)
      return vert.PavementSlope;
    Vector3d pavementBorderVector = this.GetPavementBorderVector(vert);
    double direction = GeoTool.Get().CoordDirection(0.0, 0.0, pavementBorderVector.X, pavementBorderVector.Y);
    vert.PavementSlope = Vector3d.Angle(Vector3d.Up, pavementBorderVector) * Math.Abs(Math.Cos(direction - angleFloor));
    if (sideVector.Norm <= double.Epsilon)
      sideVector = Vector3d.Cross(pavementBorderVector, lineVector).Normalize();
    vert.PavementSlope *= -1.0;
    return vert.PavementSlope;
  }

  /// <summary>
  /// Area-weighted mean of the unit normals of the valid top-surface triangles that have this
  /// vertex exactly as a corner; needs pointLookup from Calculate3D. With no such triangle the sum
  /// stays zero.
  /// </summary>
  public Vector3d GetPavementBorderVector(PavementBorderVertex vert)
  {
    List<Triangle> list = this.pointLookup[(Point) vert].Where<Triangle>(t => t.CheckIsValid()).ToList<Triangle>();
    Vector3d zero = Vector3d.Zero;
    foreach (Triangle triangle in list)
      zero += triangle.NormalVector.Normalize() * triangle.Area;
    return zero.Normalize();
  }

  public double getPavemSlopeAtPointRAD(InterfacePointBase lV, GeoLine profile)
  {
    return this.GetSlopeAtPointRAD(lV, profile);
  }

  /// <summary>
  /// Returns a 30-unit line centred on the point, starting 15 units along angle and ending 15 units
  /// along the opposite direction.
  /// </summary>
  public GeoLine getBiSectionLine(InterfacePointBase actPoint, double angle)
  {
    GeoLine biSectionLine = new GeoLine();
    GeoPoint outPoint = new GeoPoint();
    GeoTool.Get().CalculatePointVector(actPoint, 15.0, angle, ref outPoint);
    biSectionLine.SP = outPoint.createCopy();
    GeoTool.Get().CalculatePointVector(actPoint, 15.0, angle + Math.PI, ref outPoint);
    biSectionLine.EP = outPoint.createCopy();
    return biSectionLine;
  }

  /// <summary>
  /// Computes the vertex floor direction once and caches it, marked unset by
  /// double.NegativeInfinity. The first vertex uses the normal to its next segment, except for
  /// holes, which use the chord from the second-to-last to the second vertex because the ring is
  /// closed. The last vertex uses the normal to its previous segment, and middle vertices use the
  /// bisection angle. For example, a first segment heading along angle 0 gives −π/2.
  /// </summary>
  public double GetFloorAngle(
    PavementBorderLine borderPart,
    int c,
    bool isHole,
    out double diffAngle)
  {
    diffAngle = 0.0;
    if (((PavementBorderVertex) borderPart.VertexList[c]).AngleFloor == double.NegativeInfinity)
    {
      if (c == 0)
      {
        if (isHole)
          ((PavementBorderVertex) borderPart.VertexList[c]).AngleFloor = GeoTool.Get().PointDirection((InterfacePointBase) borderPart.VertexList[borderPart.VertexList.Count - 2], (InterfacePointBase) borderPart.VertexList[c + 1]) - Math.PI / 2.0;
        else
          ((PavementBorderVertex) borderPart.VertexList[c]).AngleFloor = GeoTool.Get().PointDirection((InterfacePointBase) borderPart.VertexList[c], (InterfacePointBase) borderPart.VertexList[c + 1]) - Math.PI / 2.0;
      }
      else if (c == borderPart.VertexList.Count - 1)
        ((PavementBorderVertex) borderPart.VertexList[c]).AngleFloor = GeoTool.Get().PointDirection((InterfacePointBase) borderPart.VertexList[c], (InterfacePointBase) borderPart.VertexList[c - 1]) + Math.PI / 2.0;
      else
      {
        ((PavementBorderVertex) borderPart.VertexList[c]).AngleFloor = this.GetBisectionAngle(borderPart.VertexList[c], borderPart.VertexList[c - 1], borderPart.VertexList[c + 1]);
        // diffAngle is only set when the angle is freshly computed for a middle vertex; otherwise
        // it stays 0, which gives a stretch factor of 1.
        diffAngle = ((PavementBorderVertex) borderPart.VertexList[c]).AngleFloor - GeoTool.Get().PointDirection((InterfacePointBase) borderPart.VertexList[c], (InterfacePointBase) borderPart.VertexList[c + 1]) - Math.PI / 2.0;
      }
    }
    double offset = 0.0;
    // Adds π for outer borders without positive orientation and for holes with positive
    // orientation, so both cases are turned the same way.
    if (!borderPart.isPositveOrintation && !isHole || borderPart.isPositveOrintation & isHole)
      offset = Math.PI;
    return ((PavementBorderVertex) borderPart.VertexList[c]).AngleFloor + offset;
  }

  /// <summary>
  /// Places points 10 units toward each neighbour and returns the direction between them minus π/2,
  /// for example previous to the west and next to the north give points (−10, 0) and (0, 10),
  /// direction π/4, result −π/4.
  /// </summary>
  private double GetBisectionAngle(
    InterfacePointBase currentPoint,
    InterfacePointBase previousPoint,
    InterfacePointBase nextPoint)
  {
    GeoPoint outPoint1 = new GeoPoint();
    GeoPoint outPoint2 = new GeoPoint();
    GeoTool.Get().CalculatePointVector(currentPoint, 10.0, GeoTool.Get().PointDirection(currentPoint, previousPoint), ref outPoint1);
    GeoTool.Get().CalculatePointVector(currentPoint, 10.0, GeoTool.Get().PointDirection(currentPoint, nextPoint), ref outPoint2);
    return GeoTool.Get().PointDirection((InterfacePointBase) outPoint1, (InterfacePointBase) outPoint2) - GeoTool.M_PI_2;
  }

  private void PrepareInnerBorders()
  {
    foreach (PavementSideShape innerBorder in this.innerSideDescription)
      innerBorder.PrepareBorder();
  }

  /// <summary>
  /// Only the first route's kink is built, using the total layer thickness; it throws when routes
  /// exist but no layer definition is set.
  /// </summary>
  private void CreatePlanumKink()
  {
    if (this.listOfRoutes.Count <= 0)
      return;
    if (this.layerDef == null)
      throw new Exception("Kein Planumknick verfügbar!");
    if (!this.listOfRoutes[0].PavementSlopeDef.IsPlanumnkink)
      return;
    this.listOfRoutes[0].CreatePlanumKink(this.layerDef.GetDicke());
  }

  private void PrepareHoles()
  {
    foreach (PavementSideShape innerBorder in this.InnerBoderList)
      innerBorder.ClearCalculationData();
  }

  /// <summary>
  /// Full rebuild: border, 2D display, then volumes without exporting the line group; the counters
  /// are discarded and the result is always true.
  /// </summary>
  public bool ReCalculate()
  {
    this.CalculateSurface();
    this.Show2D();
    int newVolCounter;
    int changeCounter;
    this.Calculate3D(out newVolCounter, out changeCounter, true, false);
    return true;
  }

  /// <summary>
  /// Order matters. Side data and routes are reset before the borders are prepared. The top surface
  /// and pointLookup must exist before profiles are built, since slope estimation may read the
  /// lookup. The planum kink must exist before profiles and solids. Side solids must exist before
  /// the Frostschutz cut, and orphaned volumes are removed last. Always returns true.
  /// </summary>
  public bool Calculate3D(out int newVolCounter, out int changeCounter, bool isVolume, bool isLineGroup)
  {
    TC_Pavement3D.LocalErrorlist._Errors.Clear();
    this.PavementSideDescription.ResetData();
    this.ObjectsToCutAt.Clear();
    if (this.RoutesList.Count > 0)
    {
      foreach (Pavement3D_Route routes in this.RoutesList)
        routes.Clear();
    }
    this.PavementSideDescription.PrepareBorders();
    this.PrepareHoles();
    // The top-surface hull is taken directly from the outer border vertices, so its triangle
    // corners coincide exactly with those vertices and the exact-equality lookup finds them.
    List<constrainedTriangulationVertex> hull = new List<constrainedTriangulationVertex>();
    foreach (PavementSideShape border in this.PavementSideDescription.BorderList.ToList<PavementSideShape>())
    {
      foreach (CommonDataLineVertex vertex in border.BorderLine.VertexList)
        hull.Add(new constrainedTriangulationVertex((Point) vertex));
    }
    bool hasErrors;
    List<Triangle> triList = this.GetBottomOrTopTriangles(hull, (GARVOTOR_Schicht) this.layerDef.IF_GetSchichten()[0], false, 0.0, out hasErrors);
    this.pointLookup = triList.SelectMany<Triangle, (Point, Triangle)>(t => t.Points.Select<Point, (Point, Triangle)>(p => (p, t))).ToLookup<(Point, Triangle), Point, Triangle>(tuple => tuple.Item1, tuple => tuple.Item2, (IEqualityComparer<Point>) Point.ExactPointEquality);
    this.CreatePlanumKink();
    this.CreateLocalProfiles(this.PavementSideDescription.BorderList.ToList<PavementSideShape>(), false);
    this.CreateLocalProfiles(this.innerSideDescription, true);
    newVolCounter = 0;
    changeCounter = 0;
    if (isVolume)
    {
      this.FindExistingVolumes();
      this.CreateLayerSolids(triList, out newVolCounter, out changeCounter);
      // Errors and warnings collected so far are shown in a dialog after the layer solids and
      // before the side solids are built.
      if (TC_Pavement3D.LocalErrorlist.hasMessages)
      {
        frmErrorMessg frmErrorMessg = new frmErrorMessg(TC_Pavement3D.LocalErrorlist._Errors, "Folgende Fehler sind bei der Berechnung des Profils aufgetreten", "Folgende Warnungen sind bei der Berechnung des Profils aufgetreten", true);
        frmErrorMessg.setButtonVisibility(true, false);
        ((Form) frmErrorMessg).ShowDialog();
      }
      this.CreateSideSolids(ref newVolCounter, ref changeCounter);
      this.CutAntiFreeze();
      this.RemoveOrphanedVolumes();
    }
    if (isLineGroup)
      this.ExportLineGroup();
    return true;
  }

  /// <summary>
  /// Per shape, the lower line for the layer, plus the upper line when the layer is Frostschutz.
  /// </summary>
  private List<CommonDataNamedLine> GetCalculationLines(
    List<PavementSideShape> sideDescription,
    GARVOTOR_Schicht layer,
    bool isInner)
  {
    List<CommonDataNamedLine> calculationLines = new List<CommonDataNamedLine>();
    foreach (PavementSideShape pavementSideShape in sideDescription)
    {
      calculationLines.Add(pavementSideShape.GetLowerLine(layer, isInner));
      if (layer.IF_GetInternalTyp() == SchichtTyp.Frostschutz)
        calculationLines.Add(pavementSideShape.GetUpperLine(layer, isInner));
    }
    return calculationLines;
  }

  /// <summary>
  /// Applies terrain heights to outer borders first, then inner borders; the inner call is skipped
  /// only if the outer one returns false.
  /// </summary>
  public bool SetHeightFromDGM(isl_interface_dgmHorizon dgm)
  {
    return this.SetHeightFromDGMBorder(this.PavementSideDescription.BorderList.ToList<PavementSideShape>(), dgm) && this.SetHeightFromDGMBorder(this.InnerBoderList.ToList<PavementSideShape>(), dgm);
  }

  /// <summary>
  /// Each vertex with a height from the terrain model loses its point link and takes that height;
  /// vertices without a height keep their Z. Always returns true.
  /// </summary>
  private bool SetHeightFromDGMBorder(
    List<PavementSideShape> borderList,
    isl_interface_dgmHorizon dgm)
  {
    foreach (PavementSideShape border in borderList)
    {
      if (border.OriginalLine != null)
      {
        double z = 0.0;
        foreach (CommonDataLineVertex vertex in border.OriginalLine.VertexList)
        {
          if (dgm.IF_GetZCoordOnPoint((InterfacePointBase) vertex, out z, out z))
          {
            ((CommonDataPointLink) vertex).RemoveLink();
            vertex.Z = z;
          }
        }
      }
    }
    return true;
  }

  /// <summary>
  /// Recreates the line group named "POL - " plus the pavement name: it is cleared, then filled
  /// with the calculation lines of every layer for outer and inner borders and the first route's
  /// kink line, and the project views are reloaded.
  /// </summary>
  public void ExportLineGroup()
  {
    CommonDataLineGroupInternal orCreateLineGroupByName = projectManagermentInterface._Instance.CurrentMasterProject.LineSource.GetOrCreateLineGroupByName("POL - " + this.pavementName);
    ((CommonDataLineGroupBase) orCreateLineGroupByName).Clear();
    foreach (garvotor_interface_oberbauten3D_schicht schicht in this.LayerDef.IF_GetSchichten())
    {
      orCreateLineGroupByName.LineList.AddRange((IEnumerable<CommonDataNamedLine>) this.GetCalculationLines(this.PavementSideDescription.BorderList.ToList<PavementSideShape>(), (GARVOTOR_Schicht) schicht, false));
      orCreateLineGroupByName.LineList.AddRange((IEnumerable<CommonDataNamedLine>) this.GetCalculationLines(this.innerSideDescription, (GARVOTOR_Schicht) schicht, true));
    }
    if (this.listOfRoutes.Count > 0)
    {
      CommonDataNamedLine kink = this.listOfRoutes[0].GetKink();
      if (kink != null)
        orCreateLineGroupByName.LineList.Add(kink);
    }
    projectManagermentUI._Instance.CallReloadLinegroup();
    CommonDataLineTool.UpdateProjectDataNodes();
  }

  private List<constrainedPolygon> GetAllBreaklines(double deltaZ)
  {
    List<constrainedPolygon> allBreaklines = new List<constrainedPolygon>();
    foreach (PavementContour contour in this.ContourList)
      allBreaklines.Add(contour.GetBreakline(deltaZ));
    return allBreaklines;
  }

  /// <summary>
  /// A hole is left out only for the Frostschutz layer, and only when the shape's first gap is
  /// marked OnlyPavement.
  /// </summary>
  private bool MakeHole(PavementSideShape pS, SchichtTyp layerType)
  {
    if (layerType == SchichtTyp.Frostschutz)
    {
      if (pS.BoderGaps.Count > 0 && pS.BoderGaps[0].OnlyPavement)
        return false;
    }
    return true;
  }

  /// <summary>
  /// Turns each inner border that MakeHole accepts into a closed edge ring from its lower or upper
  /// line; points within 0.001 of the previously added point are skipped.
  /// </summary>
  private List<constrainedTriangulationEdge> GetHoles(GARVOTOR_Schicht layer, bool isBottom)
  {
    List<constrainedTriangulationEdge> holes = new List<constrainedTriangulationEdge>();
    constrainedTriangulationEdge edge = (constrainedTriangulationEdge) null;
    CommonDataNamedLine line = (CommonDataNamedLine) null;
    constrainedTriangulationVertex? previousV = (constrainedTriangulationVertex) null;
    foreach (PavementSideShape innerBorder in this.innerSideDescription)
    {
      if (this.MakeHole(innerBorder, layer._InternalTyp))
      {
        edge = new constrainedTriangulationEdge();
        line = isBottom ? innerBorder.GetLowerLine(layer, true) : innerBorder.GetUpperLine(layer, true);
        line.Close();
        foreach (CommonDataLineVertex vertex in line.VertexList)
        {
          constrainedTriangulationVertex currentV = new constrainedTriangulationVertex(vertex.X, vertex.Y, vertex.Z);
          if (this.AddPoint(previousV, currentV))
          {
            edge.VertexList.Add(currentV);
            previousV = currentV;
          }
        }
        holes.Add(edge);
      }
    }
    return holes;
  }

  /// <summary>
  /// Returns every inner border's line as an open breakline, skipping its first vertex and
  /// near-duplicate points; MakeHole is not consulted here.
  /// </summary>
  private List<constrainedPolygon> GetHolesAsBreakLines(GARVOTOR_Schicht layer, bool isBottom)
  {
    List<constrainedPolygon> holesAsBreakLines = new List<constrainedPolygon>();
    constrainedPolygon constrainedPolygon = new constrainedPolygon();
    CommonDataNamedLine line = (CommonDataNamedLine) null;
    constrainedTriangulationVertex? previousV = (constrainedTriangulationVertex) null;
    foreach (PavementSideShape innerBorder in this.innerSideDescription)
    {
      constrainedPolygon = new constrainedPolygon();
      line = isBottom ? innerBorder.GetLowerLine(layer, false) : innerBorder.GetUpperLine(layer, false);
      int vertexCounter = 0;
      foreach (CommonDataLineVertex vertex in line.VertexList)
      {
        if (vertexCounter > 0)
        {
          constrainedTriangulationVertex currentV = new constrainedTriangulationVertex(vertex.X, vertex.Y, vertex.Z);
          if (this.AddPoint(previousV, currentV))
          {
            constrainedPolygon.hull.Add(currentV);
            previousV = currentV;
          }
        }
        ++vertexCounter;
      }
      holesAsBreakLines.Add(constrainedPolygon);
    }
    return holesAsBreakLines;
  }

  /// <summary>
  /// A point is kept when there is no previous point or it lies more than 0.001 away.
  /// </summary>
  private bool AddPoint(
    constrainedTriangulationVertex? previousV,
    constrainedTriangulationVertex actV)
  {
    return previousV == null || actV.DistanceTo((Point) previousV) > 0.001;
  }

  /// <summary>
  /// Decides which end of the kink polyline is closer to the segment between start and end. It
  /// stretches that end segment by 0.05 and intersects it with the start-end segment. The end
  /// vertex is moved to the interpolated 3D point there and stored as the first route's KinkStart
  /// or KinkEnd. Returns false when the lines do not meet within both segments.
  /// </summary>
  private bool SetPlanumKinkEnds(
    constrainedPolygon planumKink,
    constrainedTriangulationVertex? start,
    constrainedTriangulationVertex? end)
  {
    GeoPoint outPoint = new GeoPoint();
    double dist1 = 0.0;
    GeoTool.Get().CheckPointOnLineDistance((InterfacePointBase) start, (InterfacePointBase) end, (InterfacePointBase) planumKink.hull[0], ref outPoint, out dist1);
    double dist2 = 0.0;
    GeoTool.Get().CheckPointOnLineDistance((InterfacePointBase) start, (InterfacePointBase) end, (InterfacePointBase) planumKink.hull.Last<constrainedTriangulationVertex>(), ref outPoint, out dist2);
    constrainedTriangulationVertex innerVertex;
    constrainedTriangulationVertex outerVertex;
    bool isStart = true;
    if (dist1 < dist2)
    {
      innerVertex = planumKink.hull[1];
      outerVertex = planumKink.hull[0];
    }
    else
    {
      innerVertex = planumKink.hull[planumKink.hull.Count - 2];
      outerVertex = planumKink.hull[planumKink.hull.Count - 1];
      isStart = false;
    }
    GeoTool.Get().LineChangeLength3D((InterfacePointBase) innerVertex, (InterfacePointBase) outerVertex, 0.0, 0.05);
    GeoPoint meetPoint = new GeoPoint();
    if (GeoTool.Get().GetMeetPoint((InterfacePointBase) innerVertex, (InterfacePointBase) outerVertex, (InterfacePointBase) start, (InterfacePointBase) end, ref meetPoint) == GeoTool.MeetPointDef.MeetAbsolute)
    {
      double distance = GeoTool.Get().PointDistance((InterfacePointBase) innerVertex, (InterfacePointBase) meetPoint);
      GeoPoint3D kinkPoint = GeoTool.Get().interpolPoint3DInterface((InterfacePointBase) innerVertex, (InterfacePointBase) outerVertex, distance);
      if (kinkPoint != null)
      {
        if (isStart)
        {
          planumKink.hull[0].SetCoord((InterfacePointBase) kinkPoint);
          this.listOfRoutes[0].KinkStart = planumKink.hull[0];
        }
        else
        {
          planumKink.hull.Last<constrainedTriangulationVertex>().SetCoord((InterfacePointBase) kinkPoint);
          this.listOfRoutes[0].KinkEnd = planumKink.hull.Last<constrainedTriangulationVertex>();
        }
      }
      return true;
    }
    return false;
  }

  /// <summary>
  /// Triangulates a closed hull with hole rings and contour breaklines in a horizontal plane facing
  /// up, or down when isBottom is set. For Frostschutz, the bottom adds the planum kink breakline
  /// and the top adds the hole outlines as breaklines. hasErrors is true when no triangle results;
  /// triangulation exceptions are rethrown with a message.
  /// </summary>
  private List<Triangle> GetBottomOrTopTriangles(
    List<constrainedTriangulationVertex> hull,
    GARVOTOR_Schicht layer,
    bool isBottom,
    double deltaZ,
    out bool hasErrors)
  {
    List<constrainedTriangulationEdge> holes = this.GetHoles(layer, isBottom);
    List<constrainedPolygon> breaklines = this.GetAllBreaklines(deltaZ);
    if (layer._InternalTyp == SchichtTyp.Frostschutz)
    {
      if (isBottom)
      {
        if (this.RoutesList.Count > 0)
        {
          constrainedPolygon planumKink = this.RoutesList[0].GetPlanumKink();
          if (planumKink != null)
            breaklines.Add(planumKink);
        }
      }
      else
        breaklines.AddRange(this.GetHolesAsBreakLines(layer, isBottom));
    }
    // The hull list is changed in place, which callers see through the same list instance.
    hull.ConcentrateSelfIntersections<constrainedTriangulationVertex>();
    // Iterates backward so removing a near-duplicate (closer than 0.001) does not shift indices
    // still to be checked.
    for (int index = hull.Count - 1; index > 0; --index)
    {
      if (GeoTool.Get().PointDistance((InterfacePointBase) hull[index], (InterfacePointBase) hull[index - 1]) < 0.001)
        hull.RemoveAt(index);
    }
    // The hull is closed by appending its first point, then the hole edges are added as boundary
    // edges.
    List<Edge> list = hull.Append<constrainedTriangulationVertex>(hull.First<constrainedTriangulationVertex>()).ToEdges().Concat<Edge>(holes.SelectMany<constrainedTriangulationEdge, Edge>(h => h.VertexList.ToEdges())).ToList<Edge>();
    Plane plane = isBottom ? new Plane((Point) hull.First<constrainedTriangulationVertex>(), -Vector3d.Up) : new Plane((Point) hull.First<constrainedTriangulationVertex>(), Vector3d.Up);
    List<Triangle> triangles = (List<Triangle>) null;
    try
    {
      triangles = LineOffsetTriangulator.Triangulate((IReadOnlyList<Edge>) list, (LineOffsetTriangulator.PointSnappingTree) null, (IEnumerable<IEdge>) breaklines.SelectMany<constrainedPolygon, Edge>(p => p.hull.ToEdges()).ToList<Edge>(), (IEnumerable<Point>) null, plane).ToList<Triangle>();
    }
    catch (Exception ex)
    {
      throw new Exception("Fehler beim erstellen der Polygone für die Hülle des Aufbruches: " + ex.Message, ex);
    }
    hasErrors = triangles.Count == 0;
    return triangles;
  }

  /// <summary>
  /// Builds the outline of a side cap from the vertical profile points and the shape's front face
  /// points, ordered by side. The result is empty if either is missing, if the vertical list has
  /// fewer than 2 points, or if all front face points lie on the vertical line, since that would
  /// give a flat cap.
  /// </summary>
  public List<TriangulationPoint> GetFrontShapeSide(
    PavementSideShape sShape,
    bool isLeftSide,
    GARVOTOR_Schicht layer)
  {
    List<TriangulationPoint> triangulationPointList = new List<TriangulationPoint>();
    List<constrainedTriangulationVertex> outPointList;
    if (!sShape.TryGetVerticalPointListConstrained(layer, !isLeftSide, out outPointList))
      return triangulationPointList;
    if (outPointList.Count < 2)
      return triangulationPointList;
    Line verticalLine = new Line((Point) outPointList[0], (Point) outPointList.Last<constrainedTriangulationVertex>());
    List<TriangulationPoint> frontFacePoints = sShape.GetFrontFacePoints(layer, !isLeftSide);
    if (frontFacePoints.Count<TriangulationPoint>(p => verticalLine.DistanceTo((Point) p) < double.Epsilon) == frontFacePoints.Count)
      return triangulationPointList;
    if (isLeftSide)
    {
      triangulationPointList.AddRange(frontFacePoints);
      triangulationPointList.AddRange(outPointList);
    }
    else
    {
      triangulationPointList.AddRange(outPointList);
      triangulationPointList.AddRange(frontFacePoints);
    }
    return triangulationPointList;
  }

  /// <summary>
  /// Collects the cap outline between two shapes: the end of shape 1, the route's kink vertex for
  /// Frostschutz, then the start of shape 2, reversed when taken from its vertical profile. Shape
  /// 2's points are only added when shape 1 contributed at least two points and shape 2 has at
  /// least two.
  /// </summary>
  public List<TriangulationPoint> GetFrontShape(
    PavementSideShape sShape1,
    PavementSideShape sShape2,
    GARVOTOR_Schicht layer)
  {
    List<TriangulationPoint> triangulationPointList = new List<TriangulationPoint>();
    if (sShape1.VerticalEnd == null)
      triangulationPointList.AddRange(sShape1.GetFrontFacePoints(layer, false));
    else
      triangulationPointList.AddRange(sShape1.VerticalEnd.GetFrontSidePoints(layer));
    if (layer._InternalTyp == SchichtTyp.Frostschutz && this.listOfRoutes.Count > 0)
    {
      switch (this.listOfRoutes[0].GetPositionStatus(sShape1.OriginalLine, sShape2.OriginalLine))
      {
        case positionStatus.start:
          if (this.listOfRoutes[0].KinkStart != null)
            triangulationPointList.Add((TriangulationPoint) this.listOfRoutes[0].KinkStart);
          break;
        case positionStatus.end:
          if (this.listOfRoutes[0].KinkEnd != null)
            triangulationPointList.Add((TriangulationPoint) this.listOfRoutes[0].KinkEnd);
          break;
      }
    }
    if (triangulationPointList.Count > 1)
    {
      List<TriangulationPoint> secondShapePoints = new List<TriangulationPoint>();
      if (sShape2.VerticalStart == null)
        secondShapePoints.AddRange(sShape2.GetFrontFacePoints(layer, true));
      else
      {
        secondShapePoints.AddRange(sShape2.VerticalStart.GetFrontSidePoints(layer));
        secondShapePoints.Reverse();
      }
      if (secondShapePoints.Count > 1)
        triangulationPointList.AddRange(secondShapePoints);
    }
    return triangulationPointList;
  }

  /// <summary>
  /// Triangulates up to three caps at the joint between two shapes into one container. Failures are
  /// logged with the shape and layer names instead of thrown, so a solid can come out with a cap
  /// missing.
  /// </summary>
  private List<Triangle> GetCapTriangles(
    PavementSideShape sShape1,
    PavementSideShape sShape2,
    GARVOTOR_Schicht layer)
  {
    constrainedTriangulationContainer container = new constrainedTriangulationContainer();
    string mssg1 = "";
    string str = " Layer:" + layer._Name;
    List<TriangulationPoint> frontShape = this.GetFrontShape(sShape1, sShape2, layer);
    if (!this.CreateCapTriangles(frontShape, ref container, out mssg1))
      TC_Pavement3D.LocalErrorlist.addError(mssg1 + ", Kappe S1:" + sShape1.Name + " - S2:" + sShape2.Name + str);
    if (sShape1.VerticalEnd != null)
    {
      List<TriangulationPoint> side = this.GetFrontShapeSide(sShape1, true, layer);
      string mssg2;
      if (!this.CreateCapTriangles(side, ref container, out mssg2))
        TC_Pavement3D.LocalErrorlist.addError(mssg2 + ", Kappe Verbinder Start S1:" + sShape1.Name + str);
    }
    if (sShape2.VerticalStart != null)
    {
      List<TriangulationPoint> side = this.GetFrontShapeSide(sShape2, false, layer);
      string mssg3;
      if (!this.CreateCapTriangles(side, ref container, out mssg3))
        TC_Pavement3D.LocalErrorlist.addError(mssg3 + ", Kappe Verbinder Ende S2:" + sShape2.Name + str);
    }
    return ((TriangulationContainer) container).GetCompleteTriangleList().ToList<Triangle>();
  }

  /// <summary>
  /// Builds the cap plane from the first point, the first point more than 0.01 away from it, and
  /// the later point that forms the largest valid triangle with them; false when no such points
  /// exist.
  /// </summary>
  private bool TryCreatePlane(
    List<TriangulationPoint> currentBorder,
    out Plane? capPlane)
  {
    capPlane = (Plane) null;
    TriangulationPoint p1 = currentBorder[0];
    int index = currentBorder.FindIndex((Predicate<TriangulationPoint>) (p => ((Point) p1).DistanceTo((Point) p) > 0.01));
    if (index < 0)
      return false;
    TriangulationPoint p2 = currentBorder[index];
    if (currentBorder.Count < index + 1)
      return false;
    Triangle triangle = currentBorder.Skip<TriangulationPoint>(index + 1).Select<TriangulationPoint, Triangle>(p => new Triangle((Point) p1, (Point) p2, (Point) p, false)).Where<Triangle>(t => t.CheckIsValid()).OrderByDescending<Triangle, double>(t => t.Area).FirstOrDefault<Triangle>();
    if (triangle == (Triangle) null)
      return false;
    capPlane = new Plane((Point) p1, triangle.NormalVector.Normalize());
    return true;
  }

  /// <summary>
  /// Needs at least three points and three exactly distinct points. The passed list is closed in
  /// place by appending its first point when needed, then triangulated in the fitted plane.
  /// Triangulation exceptions are rethrown.
  /// </summary>
  private bool CreateCapTriangles(
    List<TriangulationPoint> currentBorder,
    ref constrainedTriangulationContainer container,
    out string mssg)
  {
    mssg = "";
    if (currentBorder.Count < 3)
    {
      mssg = "Es kann keine Deckelfläche erzeugt werden. Weniger als 3 Stützpunkte sind vorhanden.";
      return false;
    }
    if (((IEnumerable<Point>) currentBorder).Distinct<Point>((IEqualityComparer<Point>) Point.ExactPointEquality).Count<Point>() < 3)
    {
      mssg = "Es sind einige wenige Punkte doppelt im Randvektor.";
      return false;
    }
    if (((Point) currentBorder.Last<TriangulationPoint>()).DistanceTo((Point) currentBorder[0]) > double.Epsilon)
      currentBorder.Add(currentBorder.First<TriangulationPoint>());
    Plane capPlane;
    if (!this.TryCreatePlane(currentBorder, out capPlane))
    {
      mssg = "Die Ebene im Aufbruch konnte nicht ermittelt werden.";
      return false;
    }
    Triangle[] arr = (Triangle[]) null;
    try
    {
      arr = LineOffsetTriangulator.Triangulate((IReadOnlyList<Edge>) currentBorder.ToEdges().ToList<Edge>(), (LineOffsetTriangulator.PointSnappingTree) null, (IEnumerable<IEdge>) null, (IEnumerable<Point>) null, capPlane);
    }
    catch (Exception ex)
    {
      throw new Exception("Fehler beim erstellen der Kappenfläche für den Aufbruch: " + ex.Message, ex);
    }
    ((TriangulationContainer) container).ApplyData((IEnumerable<Triangle>) arr);
    return true;
  }

  /// <summary>
  /// Builds side solids for outer and inner shapes, updates the counters through the shapes, and
  /// keeps the solids for the Frostschutz cut.
  /// </summary>
  private void CreateSideSolids(ref int newVolCounter, ref int changeCounter)
  {
    foreach (PavementSideShape border in this.PavementSideDescription.BorderList)
      this.ObjectsToCutAt.AddRange((IEnumerable<VolumeObject3D>) border.CreateSideSolids(this, ref newVolCounter, ref changeCounter, false));
    foreach (PavementSideShape innerBorder in this.innerSideDescription)
      this.ObjectsToCutAt.AddRange((IEnumerable<VolumeObject3D>) innerBorder.CreateSideSolids(this, ref newVolCounter, ref changeCounter, true));
  }

  /// <summary>
  /// Only Bottom, Count, Length, MidArea and Top select a position list; any other type returns an
  /// empty list. Each position gets one row whose value is the group area of that type, formatted
  /// to 3 decimals.
  /// </summary>
  private List<formulaObj> GetSingleResult(
    garvotor_interface_oberbauten3D_schicht layer,
    VolumeObject3D currentVol,
    QuantityTypes quantityType)
  {
    List<formulaObj> list = new List<formulaObj>();
    garvotor_interface_oberbauten3D_PositionList oberbauten3DPositionList = (garvotor_interface_oberbauten3D_PositionList) null;
    switch (quantityType)
    {
      case QuantityTypes.Bottom:
        oberbauten3DPositionList = ((garvotor_interface_oberbauten3D_PositionAccess) layer).IF_GetPositionlistUnterseite();
        break;
      case QuantityTypes.Count:
        oberbauten3DPositionList = ((garvotor_interface_oberbauten3D_PositionAccess) layer).IF_GetPositionlistStueck();
        break;
      case QuantityTypes.Length:
        oberbauten3DPositionList = ((garvotor_interface_oberbauten3D_PositionAccess) layer).IF_GetPositionlistLaenge();
        break;
      case QuantityTypes.MidArea:
        oberbauten3DPositionList = ((garvotor_interface_oberbauten3D_PositionAccess) layer).IF_GetPositionlistMittlereFlaeche();
        break;
      case QuantityTypes.Top:
        oberbauten3DPositionList = ((garvotor_interface_oberbauten3D_PositionAccess) layer).IF_GetPositionlistOberflaeche();
        break;
    }
    if (oberbauten3DPositionList == null)
      return list;
    foreach (garvotor_interface_oberbauten3D_Position position in oberbauten3DPositionList.IF_GetPositionList())
      list.Add(new formulaObj((PositionStufe) position.IF_GetPositionsStufe(), this.ObjectName + ", " + layer.IF_GetName(), EnumTools.GetDescriptionFromEnumVal((Enum) quantityType), this.GetAreaOfGroupAsString(currentVol, quantityType)));
    return list;
  }

  private string GetAreaOfGroupAsString(VolumeObject3D currentVol, QuantityTypes quantityType)
  {
    return garvotorFormat.format(currentVol._Container.GetAreaResultByType(quantityType), 3);
  }

  /// <summary>
  /// Looks up the layer's stored solid with the same key CreateLayerSolids uses; null if that layer
  /// was never stored.
  /// </summary>
  private VolumeObject3D GetSolidByLayer(GARVOTOR_Schicht layer)
  {
    return this.GetUpdateObject(new IdTuple(this.LayerDef.ID, ((BaseClassReferenceGUID) layer).GetID().GetGUID()))?.Object3D;
  }

  public List<GARVOTOR_Position> GetAllPositions()
  {
    List<GARVOTOR_Position> allPositions = new List<GARVOTOR_Position>();
    foreach (garvotor_interface_oberbauten3D_schicht oberbauten3DSchicht in this.layerDef.IF_GetSchichten())
    {
      foreach (garvotor_interface_oberbauten3D_Position position in ((GARVOTOR_Schicht) oberbauten3DSchicht)._PositionListGroup.IF_GetPositionlistVolumen().IF_GetPositionList())
      {
        GARVOTOR_Position garvotorPosition = (GARVOTOR_Position) position;
        allPositions.Add(garvotorPosition);
      }
    }
    return allPositions;
  }

  /// <summary>
  /// Refreshes the layer definition first, so quantities follow the current definition. Layers
  /// without a stored solid are skipped. Every volume position recalculates the volume and adds one
  /// row.
  /// </summary>
  public List<formulaObj> GetQuantityList()
  {
    List<formulaObj> quantityList = new List<formulaObj>();
    this.RefreshLayerDef();
    foreach (garvotor_interface_oberbauten3D_schicht schichten in this.layerDef.IF_GetSchichten())
    {
      VolumeObject3D solidByLayer = this.GetSolidByLayer((GARVOTOR_Schicht) schichten);
      if (solidByLayer != null)
      {
        foreach (garvotor_interface_oberbauten3D_Position position in ((GARVOTOR_Schicht) schichten)._PositionListGroup.IF_GetPositionlistVolumen().IF_GetPositionList())
        {
          solidByLayer.CalculateAndSetVolume(true);
          quantityList.Add(new formulaObj((PositionStufe) position.IF_GetPositionsStufe(), this.ObjectName + ", " + schichten.IF_GetName(), "Volumen", garvotorFormat.format(solidByLayer._Volumen, 3)));
        }
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.Bottom));
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.Count));
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.Height));
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.Length));
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.MidArea));
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.Top));
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.Formula));
        quantityList.AddRange(this.GetSingleResult(schichten, solidByLayer, QuantityTypes.Top));
      }
    }
    return quantityList;
  }

  /// <summary>
  /// Wraps a PropertyData editor for this pavement in a single property group.
  /// </summary>
  public garvotor_interface_graphicInteractivePropertyData GetPropertyData(garvotor_interface_property_data info)
  {
    graphicInteractivePropertyData interactivePropertyData = new graphicInteractivePropertyData();
    graphicInteractivePropertyGroup interactivePropertyGroup = new graphicInteractivePropertyGroup();
    interactivePropertyData.AddGroup(interactivePropertyGroup);
    Pavement3D.PropertyData propertyData = new Pavement3D.PropertyData(this);
    interactivePropertyGroup.SelectedObject = (graphicInteractivePropertyDataBase) propertyData;
    return interactivePropertyData;
  }

  /// <summary>
  /// Edits a copy of the pavement name; the pavement is only changed when SaveChanges runs.
  /// </summary>
  [DefaultProperty("")]
  public class PropertyData : graphicInteractivePropertyDataBase
  {
    private Pavement3D editPavement;
    private string _name;

    public PropertyData(Pavement3D edit)
    {
      this.editPavement = edit;
      this._name = this.editPavement.pavementName;
    }

    [Description("der Name des Körpers")]
    [Category("Identifikation")]
    [DisplayName("Bezeichnung")]
    public string Name
    {
      get => this._name;
      set => this._name = value;
    }

    /// <summary>
    /// Writes the edited name back and reloads the volume views only if the name actually changed.
    /// </summary>
    public override void SaveChanges()
    {
      base.SaveChanges();
      string pavementName = this.editPavement.pavementName;
      this.editPavement.pavementName = this._name;
      if (!(pavementName != this.editPavement.pavementName))
        return;
      projectManagermentUI._Instance.CallReloadVolumes();
    }
  }
 }
}
