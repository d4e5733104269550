/*
 * Holds the geometry of one wall-like element: a closed outline (the hull curve) in the wall's own
 * coordinate system, where X runs along the wall and Y carries height, together with its
 * Aussparung list, free height points and end angles. CalculateMe drives the pipeline. It derives
 * slope edges from a default rectangle, then rebuilds the outline from lower and upper edges that
 * neighbouring slabs and floor offsets produce. Next it cuts the outline, marks upper-edge
 * vertices and clips it against the roof for top-floor walls. Finally it extrudes each outline
 * piece into one volume per layer. The doCalculateHullcurveByOuterAussparungen flag, shared with
 * the base class, selects which outline and backup lists the helpers read and write, so it has to
 * be set before those steps run. Grip editing moves the parent component's start and end points,
 * checks Aussparung stations against the new ends and then recalculates.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using lorlaZa;
using GeometrieManager;
using solsaBex;
using valtenia;
using valtenia.VectorGeometry;
using galnono;
using callator;
using DevExpress.XtraEditors;
using caldero;
using selneVo;
using zalroRia;
using ixderen.LineDataFunctions;
using torvaRel;
using dalbetia;
using fennoNor;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using Color = System.Drawing.Color;

namespace evneVio {
   public class HB_GeoWand : HB_GeoBase, garvotor_interface_drawable, SerializationInterface, HB_interface_editGrip, garvotor_interface_grip, HB_interface_editSize, HB_interface_editLayer, HB_interface_editHullcurve {

      /// <summary>
      /// Sentinel for newWallHeight. While the stored height equals this value, _WallHeight reports
      /// GetHeight() instead. CalculateMe writes it back after every run, so an explicitly set
      /// height lasts only until the next recalculation.
      /// </summary>
      public const Double maxWallHeight = 999999999.0;

      public enum Konstruktion { über_Wandseite, über_zwei_Wandseiten, frei_picken, entlang_existierender_Wand };

      public enum Typ { Wand, Unterzug, Fundament, Stütze };

      private HB_GeoWand.Typ wallType = HB_GeoWand.Typ.Wand;
      /// <summary>
      /// Outline of the wall in its local system. CalculateMe clears and refills this same
      /// instance, while setActualHullcurve and deserialization replace it with another one.
      /// </summary>
      private CommonDataNamedLine hullcurveMain = new CommonDataNamedLine();
      private List<HB_Aussparung> aussparungList = new List<HB_Aussparung>();
      private Double newWallHeight = HB_GeoWand.maxWallHeight;
      /// <summary>
      /// End angles in degrees. calculateVolume converts them to radians and gives angleLeft to
      /// outline segments lying on basicSlopeEdgeLeft and angleRight to those lying on
      /// basicSlopeEdgeRight.
      /// </summary>
      private Double angleLeft = 0;
      private Double angleRight = 0;
      private Double ukHeight = 0;
      /// <summary>
      /// Free height points along the wall: X is the station measured from the wall start, Y the
      /// height, Z stays 0. AddFreeWallVertex keeps the list sorted by X, with at most one point
      /// per station within 0.00001.
      /// </summary>
      private List<GeoPoint3D> freePointList = new List<GeoPoint3D>();
      /// <summary>
      /// Vertical side edges of the default rectangle, found by setBasicSlopeEdges. calculateVolume
      /// uses them to decide which outline segments receive an end angle.
      /// </summary>
      private GeoLine basicSlopeEdgeLeft;
      private GeoLine basicSlopeEdgeRight;
      /// <summary>
      /// createBackupHullcurve fills these lists and hasHullcurveChanged compares against them.
      /// GetCurrentBackupHullcurveList picks one of the two according to the outer-Aussparung flag.
      /// </summary>
      private List<CommonDataNamedLine> backupHullcurveListWithAussparungen = new List<CommonDataNamedLine>();     // Hilfsvariablen für die TransFrom-Funktionalität
      private List<CommonDataNamedLine> backupHullcurveListWithoutAussparungen = new List<CommonDataNamedLine>();  // Hilfsvariablen für die TransFrom-Funktionalität

      public HB_GeoWand() {
      }

      public HB_GeoWand.Typ _WallType {
         get { return wallType; }
         set { wallType = value; }
      }

      public CommonDataNamedLine _HullcurveMain {
         get { return hullcurveMain; }
         set { hullcurveMain = value; }
      }

      public List<GeoPoint3D> _FreePointList {
         get { return freePointList; }
         set { freePointList = value; }
      }

      public Double _AngleLeft {
         get { return angleLeft; }
         set { angleLeft = value; }
      }

      public Double _AngleRight {
         get { return angleRight; }
         set { angleRight = value; }
      }

      /// <summary>
      /// Example: with newWallHeight at the sentinel and _Length 2.5 the getter returns 2.5. After
      /// setting 2.75 it returns 2.75 until CalculateMe restores the sentinel.
      /// editHullcurveByWallHeight shifts upper vertices by the gap between the two values.
      /// </summary>
      public Double _WallHeight {
         get {
            if (newWallHeight == HB_GeoWand.maxWallHeight)
               return GetHeight();
            else
               return newWallHeight;
         }
         set { newWallHeight = value; }
      }

      public Double _UKHeight {
         get { return ukHeight; }
         set { ukHeight = value; }
      }

      /// <summary>
      /// Values are passed in the order length, width, thickness, area, and area times thickness,
      /// so an area of 15 with thickness 0.3 gives 4.5 as the last value. The area is computed
      /// twice from the current outline, and the return value mirrors that of
      /// torviVik.Properties.PerformPropertyDefinition.
      /// </summary>
      public override bool PerformPropertyDefinition() {
         PropertyList addInfoList = torviVik.Properties.CreatePropertyListByValues(_Length, _Width, _Thickness, CalculateArea(), CalculateArea() * _Thickness);
         if (torviVik.Properties.PerformPropertyDefinition(ref propertyManager, HB_ObjectType.Wand, addInfoList, torviVik.Properties._modulStr))
            return true;
         return false;
      }

      /// <summary>
      /// GetPropertyList and SetPropertyList address the same entry: the module keyed by
      /// torviVik.Properties._modulStr and, inside it, the object keyed by the description of
      /// HB_ObjectType.Wand. A set followed by a get therefore returns the list just stored.
      /// </summary>
      public override PropertyList GetPropertyList() {
         PropertyList propList = propertyManager.ListOfModules[torviVik.Properties._modulStr].ListOfObjects[HB_ObjectType.Wand.GetDescription()].PropertyDefinitionList;
         // Hier nichts ändern !
         return propList;
      }

      public override void SetPropertyList(PropertyList propertylist) {
         propertyManager.ListOfModules[torviVik.Properties._modulStr].ListOfObjects[HB_ObjectType.Wand.GetDescription()].PropertyDefinitionList = propertylist;
      }

      /// <summary>
      /// Arcs of the outline are approximated by a polyline and flattened to 2D. The signed area is
      /// then made positive, so orientation does not matter: a 5 by 3 rectangle yields 15 whether
      /// it runs clockwise or counterclockwise. A null outline yields 0.
      /// </summary>
      public override double CalculateArea() {
         Double ret = 0;
         if (hullcurveMain != null) {
            ret = hullcurveMain.CreateArcPolyline3D(1.0, 0.02).Create2DPolyline().CalculateArea();
            if (ret < 0)
               ret = ret * -1;
         }
         return ret;
      }

      /// <summary>
      /// The 2D system is defined by a vertical plane through origin and direction. With a null
      /// origin, _CoordSys is left as it was.
      /// </summary>
      public override void CreateCoordSystem(GeoPoint3D origin, GeoPoint3D direction) {
         if (origin != null) {
            PlaneDefinition localPlane = new PlaneDefinition();
            localPlane.CreateThroughTwoPointsVertical(origin, direction);
            _CoordSys.Define3D(localPlane);
         }
      }

      /// <summary>
      /// Unlike CreateCoordSystem, this replaces _CoordSys3D with a new instance on every call.
      /// Once _CoordSys3D is non-null, calculateVolume transforms volumes with it instead of
      /// _CoordSys.
      /// </summary>
      public override void CreateCoordSystem3D(GeoPoint3D origin, GeoPoint3D direction) {
         if (origin != null) {
            _CoordSys3D = new galnono.CoordinateSystemTool.CoordinateSystem3D();
            PlaneDefinition localPlane = new PlaneDefinition();
            localPlane.CreateThroughTwoPointsVertical(origin, direction);
            _CoordSys3D.Define3D(localPlane);
         }
      }

      /// <summary>
      /// Setting the flag first makes every list helper below work on the outline variant that
      /// includes the outer Aussparungen. The cut objects are fetched once and reused for both
      /// cutting and hole creation in calculateVolume.
      /// </summary>
      public override bool CalculateMe() {
         doCalculateHullcurveByOuterAussparungen = true;             // Außen
         List<HB_ObjectBase> ausschnittObjectList = GetAusschnittObjectList();
         CommonDataNamedLine currentDefaultHullcurve = createDefaultHullcurve();
         // The order matters here. setBasicSlopeEdges reads the rectangle that
         // createDefaultHullcurve has just written, before calculateHullcurveEditByFloorOffset
         // clears hullcurveMain and refills it. As a result, the slope edges always come from the
         // default rectangle and never from the final outline.
         setBasicSlopeEdges();
         calculateHullcurveEditByFloorOffset();      // Wenn es ein versetztes Geschoss ist und evtl Decken oder Geschossversätze darunter sind, werden die Umfangslinien in der Osber entsprechend angepasst
         calculateHullcurve(ausschnittObjectList);   // Die Osber wird nach Aussparungen geschnitten.
         bool topEdgeHullcurvePointChanged = identifyTopEdgeHullcurvePoints();
         cutHullcurveAtRoof();                       // Nur wenn es sich um Dachgeschosswände handelt, wird hier die Osber an der Dachkante ausgerichtet.
         // After this reset, _WallHeight follows _Length, which cutHullcurveAtRoof may just have
         // changed for a top-floor wall.
         newWallHeight = HB_GeoWand.maxWallHeight;
         return calculateVolume(ausschnittObjectList);
      }

      /// <summary>
      /// Trace for _StartOffsetX 0, _EndOffsetXInclusiveWidth 5 and _Length 3: the vertices are
      /// (0,0), (5,0), (5,3), (0,3), (0,0). The last point repeats the first. Vertices at Y 0 are
      /// coded as the lower edge and those at Y _Length as the upper edge.
      /// </summary>
      protected override CommonDataNamedLine createDefaultHullcurve() {
         hullcurveMain.VertexList.Clear();
         CommonDataLineVertex newPoint = new CommonDataLineVertex();
         newPoint.X = _StartOffsetX;
         newPoint.Y = 0;
         newPoint.Code = CommonDataLineVertex.UntereOSberKante;
         hullcurveMain.VertexList.Add(newPoint);
         newPoint = new CommonDataLineVertex();
         newPoint.X = _EndOffsetXInclusiveWidth;
         newPoint.Y = 0;
         newPoint.Code = CommonDataLineVertex.UntereOSberKante;
         hullcurveMain.VertexList.Add(newPoint);
         newPoint = new CommonDataLineVertex();
         newPoint.X = _EndOffsetXInclusiveWidth;
         newPoint.Y = _Length;
         newPoint.Code = CommonDataLineVertex.ObereOSberKante;
         hullcurveMain.VertexList.Add(newPoint);
         newPoint = new CommonDataLineVertex();
         newPoint.X = _StartOffsetX;
         newPoint.Y = _Length;
         newPoint.Code = CommonDataLineVertex.ObereOSberKante;
         hullcurveMain.VertexList.Add(newPoint);
         newPoint = new CommonDataLineVertex();
         newPoint.X = _StartOffsetX;
         newPoint.Y = 0;
         newPoint.Code = CommonDataLineVertex.UntereOSberKante;
         hullcurveMain.VertexList.Add(newPoint);
         // nicht auf Uhrzeigersinn drehen, die gleichseitigen Punkte untereinander müssen immer gleich bleiben., weil sonst bei Aussparungen an der falschen Vergleichsachse gemessen wird.
         return hullcurveMain;
      }

      /// <summary>
      /// Scans every vertex except the last, pairing each with its successor. The first tracker
      /// takes a vertex with larger X whose Y is not above its current Y, and on equal X the one
      /// with smaller Y. The second tracker takes a vertex with smaller X whose Y is not below its
      /// current Y, and on equal X the one with larger Y. On the rectangle
      /// (0,0),(5,0),(5,3),(0,3),(0,0) the first ends at (5,0) with successor (5,3), and the second
      /// at (0,3) with successor (0,0).
      /// </summary>
      protected override void setBasicSlopeEdges() {
         GeoPoint leftTop = new GeoPoint(double.MinValue, double.MaxValue);
         GeoPoint leftBottom = null;
         GeoPoint rightTop = new GeoPoint(double.MaxValue, double.MinValue);
         GeoPoint rightBottom = null;
         for (int i = 0; i < hullcurveMain.VertexList.Count - 1; i++) {
            CommonDataLineVertex vertex = hullcurveMain.VertexList[i];
            CommonDataLineVertex nextVertex = hullcurveMain.VertexList[i + 1];
            if (vertex.X > leftTop.X) {
               if (vertex.Y <= leftTop.Y) {
                  leftTop = new GeoPoint(vertex);
                  leftBottom = new GeoPoint(nextVertex);
               }
            } else if (vertex.X == leftTop.X) {
               if (vertex.Y < leftTop.Y) {
                  leftTop = new GeoPoint(vertex);
                  leftBottom = new GeoPoint(nextVertex);
               }
            }
            if (vertex.X < rightTop.X) {
               if (vertex.Y >= rightTop.Y) {
                  rightTop = new GeoPoint(vertex);
                  rightBottom = new GeoPoint(nextVertex);
               }
            } else if (vertex.X == rightTop.X) {
               if (vertex.Y > rightTop.Y) {
                  rightTop = new GeoPoint(vertex);
                  rightBottom = new GeoPoint(nextVertex);
               }
            }
         }
         // Pairing of the results: the pair found at the smallest X becomes basicSlopeEdgeLeft,
         // and the pair at the largest X becomes basicSlopeEdgeRight. For the 5 by 3 rectangle
         // these are (0,3)-(0,0) and (5,0)-(5,3).
         basicSlopeEdgeLeft = new GeoLine(rightTop, rightBottom);
         basicSlopeEdgeRight = new GeoLine(leftTop, leftBottom);
      }

      /// <summary>
      /// Rebuilds _VolumeList from scratch. For each outline in the current list, a fresh
      /// VolumeLayerTool receives every calculated layer, the outline points with their edge
      /// angles, and any hole lines, and then extrudes. hasVolumeError starts true and turns false
      /// as soon as any outline fails CreateVolume, so the method returns true only when all
      /// outlines produced volumes. Volumes already built for earlier outlines stay in the list in
      /// either case.
      /// </summary>
      protected override Boolean calculateVolume(List<HB_ObjectBase> ausschnittObjectList) {
         _VolumeList.Clear();
         List<garvotor_interface_oberbauten3D_schicht> layerDataList = getCalculatedLayers();
         GeoObjectPolyline edgeRight = new GeoObjectPolyline(basicSlopeEdgeRight.SP, basicSlopeEdgeRight.EP);
         GeoObjectPolyline edgeLeft = new GeoObjectPolyline(basicSlopeEdgeLeft.SP, basicSlopeEdgeLeft.EP);
         Boolean hasVolumeError = true;
         foreach (CommonDataNamedLine namedLine in GetCurrentHullcurveList()) {
            VolumeLayerTool sourceTool = new VolumeLayerTool();
            foreach (garvotor_interface_oberbauten3D_schicht schicht in layerDataList) {
               VolumeLayerTool.VolumeLayerToolData.LayerSource.Layer layer = sourceTool.AddLayer(schicht);
            }
            sourceTool.StartNewLine();
            // Each vertex carries the angle of the segment that starts at it. The last vertex has
            // no following segment and keeps 0. A segment lying on both slope edges gets
            // angleLeft, because that test runs second. Example: angleLeft 30 becomes 30 * π / 180
            // ≈ 0.5236 for the segment on the left edge.
            for (Int32 i = 0; i < namedLine.VertexList.Count; i++) {
               Double angleValue = 0;
               if (i + 1 < namedLine.VertexList.Count) {
                  GeoObjectPolyline currentLine = new GeoObjectPolyline(namedLine.VertexList[i], namedLine.VertexList[i + 1]);
                  if (GeoToolHB.isLineOnOtherLine(edgeRight, currentLine))
                     angleValue = angleRight;
                  if (GeoToolHB.isLineOnOtherLine(edgeLeft, currentLine))
                     angleValue = angleLeft;
               }
               angleValue = angleValue * Math.PI / 180.0;
               sourceTool.AddLinePoint(namedLine.VertexList[i].X, namedLine.VertexList[i].Y, 0.0, angleValue);
            }
            // Aussparungen zum Ring hinzugfügen
            for (Int32 i = 0; i < ausschnittObjectList.Count; i++) {
               // Only cut objects whose _MyID appears in unusedAussparungsID get past the check
               // below. Each of them becomes a hole in this outline when the first vertex of its
               // line, transformed into this wall, lies inside the outline. With several outlines,
               // the same object is tested against each one.
               HB_ObjectBase currentAussparung = ausschnittObjectList[i];
               Boolean isUnusedAussparung = false;
               foreach (Guid unusedID in unusedAussparungsID) {
                  if (currentAussparung._MyID == unusedID) {
                     isUnusedAussparung = true;
                     break;
                  }
               }
               if (!isUnusedAussparung)
                  continue;
               CommonDataNamedLine aussparungsLine = currentAussparung.GetTransformedAussparungsLine(this);
               // Only the first vertex decides whether the hole belongs to this outline. The copy
               // loop then stops one short, so the last vertex of the line is never passed as a
               // hole point.
               if (GeoToolHB.isPointInsidePolyline(GeoToolHB.ConvertNamedLineToPolyline(namedLine), new GeoPoint(aussparungsLine.VertexList[0]))) {
                  sourceTool.StartNewHoleLine();
                  for (Int32 j = 0; j < aussparungsLine.VertexList.Count - 1; j++) {
                     sourceTool.AddHoleLinePoint(aussparungsLine.VertexList[j].X, aussparungsLine.VertexList[j].Y, aussparungsLine.VertexList[j].Z);
                  }
               }
            }
            // Each result volume is moved out of the wall's local system, using _CoordSys3D when
            // it exists and _CoordSys otherwise. It is then wrapped in an HB_VolumeObject linked
            // to the parent component and tagged with the component's _Ort.
            if (sourceTool.CreateVolume(true)) {
               Int32 count = 0;
               foreach (VolumeLayerTool.ResultVolumeData resultList in sourceTool.ResultVolumeList) {
                  if (_CoordSys3D == null)
                     resultList.Volume._Container.TransformOUT(_CoordSys);
                  else
                     resultList.Volume._Container.TransformOUT(_CoordSys3D);
                  HB_Bauteil parentBauteil = (HB_Bauteil)GetObjectBase();
                  ((clsCalculationLink)resultList.Volume.BRZData).BrzOrtID = parentBauteil._Ort;
                  HB_VolumeObject newWallVolume = new HB_VolumeObject(resultList.Volume);
                  // The name joins the floor, this object's ToString and the layer name with
                  // underscores. count indexes layerDataList in the order the results arrive, so
                  // result i is named after layer i.
                  resultList.Volume._Name = parentBauteil.GetParentGeschoss() + "_" + this + "_" + layerDataList[count].IF_GetName();
                  newWallVolume._BauteilLink = new HB_GuidBauteil(parentBauteil._MyID);
                  newWallVolume._CoordSys = _CoordSys;
                  newWallVolume._CoordSys3D = _CoordSys3D;
                  // Each volume gets a cut plane from GetPlaneTriangle and GetPlaneCutHeight, both
                  // evaluated on the current outline list. GetPlaneTriangle may hand in null.
                  newWallVolume._View2D.DefineCutPlain(GetPlaneTriangle(), GetPlaneCutHeight());
                  _VolumeList.Add(newWallVolume);
                  count++;
               }
            } else {
               hasVolumeError = false;
            }
         }
         // Property definition runs only when every outline produced volumes. Its own result does
         // not affect the return value.
         if (hasVolumeError) {
            Boolean pDefinitionOkay = PerformPropertyDefinition();
            return true;
         }
         return false;
      }

      #region VOL________________________________________________________________ drawMe

      /// <summary>
      /// Temporary drawing uses borders only in magenta; normal drawing adds fill with a black
      /// border. Volumes, highlighted outline vertices and the parent's text block are emitted
      /// between StartGroup and StopGroup. Aussparungen follow after StopGroup, so they are not
      /// part of this wall's group. The text block connection is registered again on every draw.
      /// </summary>
      public override bool drawMe(localDisplayList GL, bool isTemp) {
         displayObjectGroup currentGroup = GL.StartGroup(this);
         GL.AddAdaptiveModes(false, false);
         GL.AddLineWidth(HB_Options._LineWidth);
         if (isTemp) {
            GL.AddBorderFillModes(true, false);
            GL.AddColorDef(Color.Magenta, Color.Gray);
         } else {
            GL.AddBorderFillModes(true, true);
            GL.AddColorDef(Color.Black, Color.Gray);
         }
         foreach (HB_VolumeObject currentVolume in _VolumeList) {
            currentVolume.drawObject(GL);
         }
         // Highlight vertices are taken from getActualHullcurve, so they come from the transformed
         // outline rather than from hullcurveMain directly.
         if (GL.PerformingHighlight) {
            foreach (CommonDataLineVertex vertex in getActualHullcurve().VertexList) {
               vertex.drawObject(GL, 0.0001, 0.0001);
            }
         }
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         if (parentWall != null) {
            if (parentWall._TextBlock != null) {
               NotificationObjectManager.AddConnection(parentWall._TextBlock, parentWall);
               parentWall._TextBlock.drawObject(GL);
            }
         }
         GL.StopGroup();
         // Aussparungen are drawn only when the parent component has _AussparungenAreVisible set
         // and the entry's own _IsVisible is true.
         if (parentWall != null) {
            if (parentWall._AussparungenAreVisible) {
               // Segmente und Strichelungen zeichnen
               foreach (HB_Aussparung aussparung in aussparungList) {
                  // Entries whose geo object is an HB_GeoSturz are skipped here. Drawing a visible
                  // entry also sets its _IsActive to true as a side effect.
                  if ((aussparung.GetGeoObject() as HB_GeoSturz) == null) {
                     if (aussparung._IsVisible) {
                        aussparung._IsActive = true;
                        aussparung.drawMe(GL, isTemp);
                     }
                  }
               }
            }
         }
         return true;
      }
      #endregion VOL_____________________________________________________________ drawMe

      public override HB_GeoBase CreateCopy() {
         return CreateCopy(false);
      }

      /// <summary>
      /// The new instance goes through CreateBaseCopy first. The outline is then copied with its
      /// own CreateCopy, and the Aussparung list with CopyAussparungen, forwarding addData. The
      /// parameterless overload passes false.
      /// </summary>
      public override HB_GeoBase CreateCopy(bool addData) {
         HB_GeoWand w = (HB_GeoWand)CreateBaseCopy(new HB_GeoWand());
         w.hullcurveMain = hullcurveMain.CreateCopy();
         w.aussparungList = CopyAussparungen(addData, aussparungList);
         return w;
      }

      public override CommonDataNamedLine GetHullcurve2D() {
         HB_VolumeObject test = _CommonVolume;
         return base.GetHullcurve2D();
      }

      /// <summary>
      /// Runs the outline part of CalculateMe with an empty cut list. It neither rebuilds slope
      /// edges nor builds volumes, and the flag is switched back to true afterwards. The returned
      /// list is the one GetCurrentHullcurveList gives while the flag is false. hullcurveMain is
      /// rebuilt along the way, and for top-floor walls cutHullcurveAtRoof may also change _Length
      /// and _Length2.
      /// </summary>
      public override List<CommonDataNamedLine> GetCleanHullcurveList() {
         doCalculateHullcurveByOuterAussparungen = false;  // Aussparungen ignorieren
         calculateHullcurveEditByFloorOffset();            // Wenn es ein versetztes Geschoss ist und evtl Decken oder Geschossversätze darunter sind, werden die Umfangslinien in der Osber entsprechend angepasst
         calculateHullcurve(new List<HB_ObjectBase>());    // Die Osber wird nach Aussparungen geschnitten.
         identifyTopEdgeHullcurvePoints();
         Boolean dachSchrägeChange = cutHullcurveAtRoof(); // Nur wenn es sich um Dachgeschosswände handelt, wird hier die Osber an der Dachkante ausgerichtet.
         List<CommonDataNamedLine> ret = GetCurrentHullcurveList();
         doCalculateHullcurveByOuterAussparungen = true;   // wieder zurücksetzen
         return ret;
      }

      #region Transform functions

      public override CommonDataNamedLine getActualHullcurve() {
         return TransformToActualHullcurve(hullcurveMain);
      }

      public override CommonDataNamedLine GetHullcurve() {
         return hullcurveMain;
      }

      /// <summary>
      /// basepoint is not read. The flag point is always the centre of GetExtents, and the method
      /// always returns true.
      /// </summary>
      public override Boolean GetPosflagPoint(GeoPoint basepoint, GeoPoint posflagpoint) {
         GeoExtents extents = GetExtents();
         posflagpoint.set(extents.CenterPoint);
         return true;
      }

      /// <summary>
      /// setActualHullcurve is the counterpart of getActualHullcurve. It replaces the hullcurveMain
      /// instance with the result of TransformFromActualHullcurve instead of refilling it.
      /// </summary>
      public override void setActualHullcurve(CommonDataNamedLine actualHullcurve) {
         hullcurveMain = TransformFromActualHullcurve(actualHullcurve);
      }

      #endregion Transform functions

      /// <summary>
      /// The cached objectBase is reused only while its geo ID matches this object's _MyID.
      /// Otherwise it is looked up again by GUID through Fachkonzept and cached, even if that
      /// lookup returns null. Callers below cast the result to HB_Bauteil directly.
      /// </summary>
      public override HB_ObjectBase GetObjectBase() {
         Boolean hasRightObject = false;
         if (objectBase != null) {
            if (objectBase.GetGeoID() == _MyID)
               hasRightObject = true;
         }
         if (hasRightObject == false)
            objectBase = Fachkonzept._Instance.getBauteilByGeoGuid(_MyID);
         return objectBase;
      }

      public override List<HB_Aussparung> GetAussparungList() {
         return aussparungList;
      }

      #region HB_InfoInterface Members

      public override string GetNameConvention() {
         return GetCPIType() + "_EG_Innen";
      }

      /// <summary>
      /// The type name is the enum name, except for walls inside a Geschossversatz, which report
      /// "WandGeschossversatz". GetNameConvention appends "_EG_Innen": an Unterzug gives
      /// "Unterzug_EG_Innen", and a floor-offset wall gives "WandGeschossversatz_EG_Innen".
      /// </summary>
      public override string GetCPIType() {
         string typ = wallType.ToString();
         if (IsFloorOffsetWall()) {
            typ = "WandGeschossversatz";
         }
         return typ;
      }

      #endregion HB_InfoInterface Members

      /// <summary>
      /// Height is _Length. cutHullcurveAtRoof sets it to the highest upper-edge Y of the clipped
      /// outline.
      /// </summary>
      public override double GetHeight() {
         return _Length;
      }

      /// <summary>
      /// Width is the span between _StartOffsetX and _EndOffsetXInclusiveWidth as computed by
      /// GeoTool.Diff; offsets 0 and 5 give a span of 5.
      /// </summary>
      public override double GetWidth() {
         return GeoTool.Get().Diff(_StartOffsetX, _EndOffsetXInclusiveWidth);
      }

      /// <summary>
      /// The triangle spans the bottom edge from start offset to end offset at Y 0 and rises by
      /// _Thickness in local Z at the end, all transformed out of _CoordSys.
      /// </summary>
      public override Triangle GetPlaneTriangle() {
         Point vectorPoint1 = new Point(_StartOffsetX, 0, 0);
         _CoordSys.TransformOut(vectorPoint1);
         Point vectorPoint2 = new Point(_EndOffsetXInclusiveWidth, 0, 0);
         _CoordSys.TransformOut(vectorPoint2);
         Point vectorPoint3 = new Point(_EndOffsetXInclusiveWidth, 0, _Thickness);
         _CoordSys.TransformOut(vectorPoint3);
         // Any exception from the Triangle constructor results in null. calculateVolume passes
         // that value straight to DefineCutPlain.
         try {
            return new Triangle(vectorPoint1, vectorPoint2, vectorPoint3);
         } catch {
            return null;
         }
      }

      /// <summary>
      /// Starts at 1.5. Each upper-edge vertex lowers the value to its Y if smaller, and each
      /// lower-edge vertex raises it to its Y if larger, in list order. With a lower edge at 0 and
      /// an upper edge at 3 it stays 1.5. An upper vertex at 1.0 gives 1.0, but a later lower
      /// vertex at 2.0 would then lift it to 2.0.
      /// </summary>
      public override Double GetPlaneCutHeight() {
         Double planeCutHeight = 1.5;
         foreach (CommonDataNamedLine namedLine in GetCurrentHullcurveList()) {
            foreach (CommonDataLineVertex vertex in namedLine.VertexList) {
               if (vertex.Code.Contains(CommonDataLineVertex.ObereOSberKante)) {
                  if (vertex.Y < planeCutHeight)
                     planeCutHeight = vertex.Y;
               } else if (vertex.Code.Contains(CommonDataLineVertex.UntereOSberKante)) {
                  if (vertex.Y > planeCutHeight)
                     planeCutHeight = vertex.Y;
               }
            }
         }
         return planeCutHeight;
      }

      /// <summary>
      /// Returns null while hullcurveListWithAussparungen is empty. Otherwise it uses the gravity
      /// point of the first outline. If that cannot be computed, it falls back to the midpoint of
      /// the outline's first segment; for example, (0,0)-(4,0) gives (2,0). The point is then moved
      /// out of _CoordSys.
      /// </summary>
      public override GeoPoint GetTextBlockPosition() {
         GeoPoint textBlockPosition = null;
         if (hullcurveListWithAussparungen.Count > 0) {
            textBlockPosition = new GeoPoint();
            GeoObjectPolyline textLine = hullcurveListWithAussparungen[0].CreatePolyline2D();
            // CalculateGravityPoint writes into textBlockPosition by ref. The fallback starts from
            // a fresh point so that a partial result is not reused.
            if (!textLine.CalculateGravityPoint(ref textBlockPosition)) {
               textBlockPosition = new GeoPoint();
               Double distance = GeoTool.Get().PointDistance(textLine.PL[0], textLine.PL[1]);
               Double direction = GeoTool.Get().PointDirection(textLine.PL[0], textLine.PL[1]);
               GeoTool.Get().CalculatePointVector(textLine.PL[0], distance / 2.0, direction, ref textBlockPosition);
            }
            _CoordSys.TransformOut(textBlockPosition);
         }
         return textBlockPosition;
      }

      #region VOL________________________________________________________________ Serialization

      public override bool drawObject(localDisplayList GL) {
         return drawMe(GL, true);
      }

      /// <summary>
      /// Version 4 handles, in order, the outline, the stored wall height, the type, the UK height
      /// and the free points. Versions 3, 2 and 1 stop progressively earlier in that same sequence.
      /// Every version then handles the Aussparung list and the base data, so the per-version order
      /// has to stay fixed for stored data to read back.
      /// </summary>
      public override void DefineSerializationData(SerializationCallback cb) {
         cb.HandleVersion(4);
         if (cb.SerializationVersion == 4) {
            hullcurveMain = cb.AddObjectNullable<CommonDataNamedLine>(hullcurveMain);
            cb.AddDouble(ref newWallHeight);
            wallType = (HB_GeoWand.Typ)cb.AddEnum((Int32)wallType);
            cb.AddDouble(ref ukHeight);
            cb.AddGenericObjectList(freePointList);
         } else if (cb.SerializationVersion == 3) {
            hullcurveMain = cb.AddObjectNullable<CommonDataNamedLine>(hullcurveMain);
            cb.AddDouble(ref newWallHeight);
            wallType = (HB_GeoWand.Typ)cb.AddEnum((Int32)wallType);
            cb.AddDouble(ref ukHeight);
         } else if (cb.SerializationVersion == 2) {
            hullcurveMain = cb.AddObjectNullable<CommonDataNamedLine>(hullcurveMain);
            cb.AddDouble(ref newWallHeight);
         } else if (cb.SerializationVersion == 1) {
            hullcurveMain = cb.AddObjectNullable<CommonDataNamedLine>(hullcurveMain);
         }
         cb.AddGenericObjectList(aussparungList);
         base.DefineSerializationData(cb);
      }

      #endregion VOL_____________________________________________________________ Serialization

      public override void PerformDeleteObject(Boolean doSecurityQuery = true) {
         base.PerformDeleteObject(doSecurityQuery);
      }

      /// <summary>
      /// Stütze falls back to the text "Wand". The second part of the message appends "n" to the
      /// enum name of the type, followed by the component's _Name.
      /// </summary>
      public override String GetDeleteMessage(HB_Geschoss parentGeschoss, HB_ObjectBase baseObject) {
         String typeText = "Wand";
         if (wallType == Typ.Unterzug)
            typeText = "Unterzug";
         else if (wallType == Typ.Fundament)
            typeText = "Fundament";
         return "Achtung! Diese " + typeText + " ist mit anderen " + wallType.ToString() + "n gekoppelt." +
                "\nWollen Sie " + baseObject._Name + " wirklich löschen?";
      }

      #region HB_interface_writeSize Members

      /// <summary>
      /// Called in three phases by the grip tool. The edit mode defaults to GripEdit and comes from
      /// the tool only when the tool is an HB_EditTool. SizeEdit and MoveEdit are handled
      /// explicitly. In any other mode, only the start grip is offered and the later branches do
      /// nothing mode-specific.
      /// </summary>
      public void GripFunction(graphicInteractiveGripTool.GripDataObject grip) {
         EditMode gripMode = EditMode.GripEdit;
         if (grip.gripTool is HB_EditTool)
            gripMode = (grip.gripTool as HB_EditTool)._EditMode;
         if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.GetObjectGripData) {
            HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
            // Grip index 0 is always the wall start. In SizeEdit, index 1 is the end point. In
            // MoveEdit, index 1 is a rotation grip placed at the start, carrying the wall
            // direction and length.
            grip.AddGripPoint(new GeoPoint(parentWall._StartPoint.X, parentWall._StartPoint.Y), 0);
            if (gripMode == EditMode.SizeEdit) {
               grip.AddGripPoint(new GeoPoint(parentWall._EndPoint.X, parentWall._EndPoint.Y), 1);
            } else if (gripMode == EditMode.MoveEdit) {
               Double wallDirection = GeoTool.Get().PointDirection(parentWall._StartPoint, parentWall._EndPoint);
               Double distance = GeoTool.Get().PointDistance(parentWall._StartPoint, parentWall._EndPoint);
               grip.AddGripPointRotationAngle(new GeoPoint(parentWall._StartPoint.X, parentWall._StartPoint.Y), wallDirection, distance, 1);
            }
            // The shared _TempActualAussparungsSegmentList is cleared and refilled here, keyed by
            // Aussparung ID. checkAndBeholdAssparungsStation and checkAssparungsStation read it
            // during ChangeObjectByGrip, and CancelGripFunction clears it again.
            Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList.Clear();
            foreach (HB_Aussparung aussparung in aussparungList) {
               HB_Segment gripPointSegment = new HB_Segment();
               GeoPoint3D gripPoint = new GeoPoint3D(aussparung._StartPoint.X, aussparung._StartPoint.Y, aussparung._StartPoint.Z);
               _CoordSys.TransformOut(gripPoint);
               gripPointSegment._StartPoint = gripPoint;
               // In MoveEdit, each stored point is replaced by its station along the current wall
               // axis with Y 0. In SizeEdit, the transformed plan point is kept instead.
               if (gripMode == EditMode.MoveEdit) {
                  // Stationierung in Wand berechnen
                  Double stationOnAxis = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, gripPointSegment._StartPoint.X, gripPointSegment._StartPoint.Y);
                  gripPointSegment._StartPoint.X = stationOnAxis;
                  gripPointSegment._StartPoint.Y = 0;
               }
               if (aussparung._EndPoint != null) {
                  gripPoint = new GeoPoint3D(aussparung._EndPoint.X, aussparung._EndPoint.Y, aussparung._EndPoint.Z);
                  _CoordSys.TransformOut(gripPoint);
                  gripPointSegment._EndPoint = gripPoint;
                  if (gripMode == EditMode.MoveEdit) {
                     // Stationierung in Wand berechnen
                     Double stationOnAxis = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, gripPointSegment._EndPoint.X, gripPointSegment._EndPoint.Y);
                     gripPointSegment._EndPoint.X = stationOnAxis;
                     gripPointSegment._EndPoint.Y = 0;
                  }
               }
               Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList.Add(aussparung._MyID, gripPointSegment);
            }
         } else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.ChangeObjectByGrip) {
            // Each changed grip is handled on its own. For each one, the wall is unlinked from its
            // parent floor, or from its floor offset if it has no floor, before any point moves.
            foreach (graphicInteractiveGripTool.GripPoint point in grip.ChangedGrippoints) {
               HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();

               // Wand unlinken
               HB_ObjectBase parentObject = parentWall.GetParentGeschossByID();
               if (parentObject == null)
                  parentObject = parentWall.GetParentGeschossversatzByID();
               Fachkonzept._Instance.DeleteWallLinking(parentWall, this, parentObject, true);

               Double wallDirection = GeoTool.Get().PointDirection(parentWall._StartPoint, parentWall._EndPoint);
               GeoPoint newPoint = new GeoPoint();
               GeoPoint cuttingPoint = new GeoPoint();
               Double distance = 0;
               // cuttingPoint receives the grip position projected onto the current wall axis. The
               // SizeEdit branches measure the new length from it.
               GeoTool.Get().CheckPointOnLineDistance(parentWall._StartPoint, parentWall._EndPoint, point, ref cuttingPoint, out distance);
               Boolean changePermitted = true;
               // Start grip. In SizeEdit with start (0,0), end (5,0) and the grip at (1,0.5), the
               // projection is (1,0) and the distance 4. If the station check passes, the start
               // becomes (1,0.5) and _Width becomes 4. In MoveEdit, the end is placed at the wall
               // length along the old direction from the grip. With the grip at (2,3), the end
               // becomes (7,3) and _Width stays 5.
               if (point.index == 0) {
                  // GripPoint ist der Startpunkt der Wand
                  if (gripMode == EditMode.SizeEdit) {
                     distance = GeoTool.Get().PointDistance(parentWall._EndPoint, cuttingPoint);
                     Boolean calcOK = GeoTool.Get().CalculatePointVector(parentWall._EndPoint, distance, Math.PI + wallDirection, ref newPoint);
                  } else if (gripMode == EditMode.MoveEdit) {
                     distance = GeoTool.Get().PointDistance(parentWall._StartPoint, parentWall._EndPoint);
                     Boolean calcOK = GeoTool.Get().CalculatePointVector(new GeoPoint(point.X, point.Y), distance, wallDirection, ref newPoint);
                  }
                  if (gripMode == EditMode.SizeEdit)
                     changePermitted = checkAndBeholdAssparungsStation(true, point.X, point.Y);
                  if (changePermitted) {
                     parentWall._StartPoint = new GeoPoint3D(point.X, point.Y, parentWall._StartPoint.Z);
                     if (gripMode == EditMode.MoveEdit) {
                        parentWall._EndPoint = new GeoPoint3D(newPoint.X, newPoint.Y, parentWall._EndPoint.Z);
                     }
                  }
               } else if (point.index == 1) {
                  // GripPoint ist der Endpunkt der Wand
                  if (gripMode == EditMode.SizeEdit) {
                     // End grip in SizeEdit. With start (0,0), end (5,0) and the grip at (6,1),
                     // the projection is (6,0), so _Width becomes 6, while the end point itself is
                     // set to the grip position (6,1).
                     distance = GeoTool.Get().PointDistance(parentWall._StartPoint, cuttingPoint);
                     Boolean calcOK = GeoTool.Get().CalculatePointVector(parentWall._StartPoint, distance, wallDirection, ref newPoint);
                  } else if (gripMode == EditMode.MoveEdit) {
                     // End grip in MoveEdit turns the wall around its start. With start (0,0) and
                     // the grip at (3,4), the distance is 5, and the end moves to (3,4) when the
                     // check passes.
                     distance = GeoTool.Get().PointDistance(parentWall._StartPoint, point);
                  }

                  // SizeEdit checks Aussparung stations against the new end. MoveEdit uses
                  // checkAssparungsStation instead. When a check fails, neither point moves and
                  // none of the recalculation below runs.
                  if (gripMode == EditMode.SizeEdit)
                     changePermitted = checkAndBeholdAssparungsStation(false, point.X, point.Y);
                  else if (gripMode == EditMode.MoveEdit)
                     changePermitted = checkAssparungsStation(point.X, point.Y);
                  if (changePermitted) {
                     parentWall._EndPoint = new GeoPoint3D(point.X, point.Y, parentWall._EndPoint.Z);
                  }
               }
               if (changePermitted) {
                  _Width = distance;
                  _EndOffsetXInclusiveWidth = 0;   // Moveedit hat kein StartOffset und keinen Endoffset, also setze ich den Endoffset zurück, um die Längenänderung in der Neuberechnung korrekt darzustellen
                  // Error bei senkrechten Wänden abfangen
                  if (parentWall._StartPoint.X == parentWall._EndPoint.X) {
                     if (parentWall._StartPoint.Y == parentWall._EndPoint.Y) {
                        // The 0.001 nudge in X applies only when start and end coincide exactly.
                        // It gives the wall a nonzero length before recalculation.
                        parentWall._EndPoint.X += 0.001;
                     }
                  }
                  HB_Geschoss parentGeschoss = parentWall.GetParentGeschoss();
                  if (parentGeschoss != null) {
                     // The 3D points are recomputed from the plan points through the floor's pass
                     // point and direction point. Without a parent floor, they keep their previous
                     // values.
                     parentWall._StartPoint3D = GeoToolHB.transformPointToPasspoint(parentWall._StartPoint, parentGeschoss._PassPoint, parentGeschoss._DirectionPoint);
                     parentWall._EndPoint3D = GeoToolHB.transformPointToPasspoint(parentWall._EndPoint, parentGeschoss._PassPoint, parentGeschoss._DirectionPoint);
                  }
                  // The parent component is recalculated first. Each Aussparung is recalculated
                  // afterwards against its own geo object, so that it sees the new wall.
                  parentWall.CalculateMe(true);
                  foreach (HB_Aussparung sturz in aussparungList) {
                     HB_GeoBase aussparungBase = sturz.GetGeoObject();
                     sturz.CalculateMe(aussparungBase);
                  }
               }
            }
         } else if (grip.gripTool.currentFunction == graphicInteractiveGripTool.CurrentFunctionDef.CancelGripFunction) {
            Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList.Clear();
         }
      }

      /// <summary>
      /// Relinks the wall within its floor, or within its floor offset if it has no floor; it does
      /// nothing if neither exists. When LinkingWalls reports no coupling on either side, only this
      /// wall is recalculated. Otherwise every wall in coupledWallList is recalculated.
      /// </summary>
      public void PerformLastCalculation() {
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         HB_ObjectBase parentObject = parentWall.GetParentGeschossByID();
         if (parentObject == null)
            parentObject = parentWall.GetParentGeschossversatzByID();
         if (parentObject != null) {
            List<HB_Bauteil> coupledWallList = new List<HB_Bauteil>();
            HB_WandLinkObject leftCoupled = null;
            HB_WandLinkObject rightCoupled = null;
            Fachkonzept._Instance.LinkingWalls(parentWall, parentObject, ref coupledWallList, ref leftCoupled, ref rightCoupled);
            if (leftCoupled == null && rightCoupled == null) {
               parentWall.CalculateMe(this, true);
            } else {
               foreach (HB_Bauteil coupledWall in coupledWallList) {
                  Boolean edited = coupledWall.CalculateMe(true);
               }
            }
         }
      }

      /// <summary>
      /// Draws the temporary region first and then opens outline editing for the parent component.
      /// </summary>
      public void PerformEditHullcurve() {
         Fachkonzept._Instance.DrawRegionTemp();
         baseModuleLineEdit._Instance.EditRBWall((HB_Bauteil)GetObjectBase());
      }

      public void PerformEditLayerModel() {
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         Fachkonzept._Instance.OpenEditLayer(parentWall, HB_ObjectType.Wand);
      }

      /// <summary>
      /// Prompts for a height starting from GetHeight(). The point is added or updated only when
      /// the input is confirmed.
      /// </summary>
      public void AddFreeWallVertex(GeoLine line, GeoPoint3D SP, GeoPoint selectedPoint) {
         Double valueH = GetHeight();
         if (Fachkonzept._Instance.InputHeight(ref valueH))
            AddFreeWallVertex(line, SP, selectedPoint, valueH);
      }

      /// <summary>
      /// The station is the plan distance from SP to the selected point projected onto the line.
      /// With line (0,0)-(10,0), SP (0,0) and a pick at (4,2), the station is 4. Because it is a
      /// distance, it is never negative.
      /// </summary>
      public void AddFreeWallVertex(GeoLine line, GeoPoint3D SP, GeoPoint selectedPoint, Double height) {
         CommonDataNamedLine lineData = new CommonDataNamedLine();
         lineData.AddVertex(line.SP.X, line.SP.Y, 0);
         lineData.AddVertex(line.EP.X, line.EP.Y, 0);
         GeoTool.SideDef sideDef;
         GeoPoint3D stationOnLine = GeoToolHB.getPointOnAxis(lineData, selectedPoint.X, selectedPoint.Y, out sideDef);
         Double station = GeoTool.Get().CoordDistance2D(SP.X, SP.Y, stationOnLine.X, stationOnLine.Y);
         Boolean changedPoint = false;
         foreach (GeoPoint3D point in _FreePointList) {
            // An existing point within 0.00001 of the station only gets its height replaced. For
            // example, a point at X 4.000005 takes the new Y, and no second entry is added.
            if (GeoTool.Get().Diff(station, point.X) < 0.00001) {
               point.Y = height;
               changedPoint = true;
               break;
            }
         }
         // New points are inserted and the list is re-sorted by X, so later station matching and
         // outline building see ascending stations.
         if (!changedPoint) {
            _FreePointList.Add(new GeoPoint3D(station, height, 0));
            GeoPoint3DComparer sorter = new GeoPoint3DComparer(GeoPoint3DComparer.Coord.X, false);
            _FreePointList.Sort(sorter);
         }
      }

      /// <summary>
      /// Uses the same station computation as AddFreeWallVertex and removes the first point within
      /// 0.00001. Nothing happens when no point matches.
      /// </summary>
      public void RemoveFreeWallVertex(GeoLine line, GeoPoint3D SP, GeoPoint selectedPoint) {
         CommonDataNamedLine lineData = new CommonDataNamedLine();
         lineData.AddVertex(line.SP.X, line.SP.Y, 0);
         lineData.AddVertex(line.EP.X, line.EP.Y, 0);
         GeoTool.SideDef sideDef;
         GeoPoint3D stationOnLine = GeoToolHB.getPointOnAxis(lineData, selectedPoint.X, selectedPoint.Y, out sideDef);
         Double station = GeoTool.Get().CoordDistance2D(SP.X, SP.Y, stationOnLine.X, stationOnLine.Y);
         GeoPoint3D vertexToDelete = null;
         foreach (GeoPoint3D point in _FreePointList) {
            if (GeoTool.Get().Diff(station, point.X) < 0.00001) {
               vertexToDelete = point;
               break;
            }
         }
         if (vertexToDelete != null)
            _FreePointList.Remove(vertexToDelete);
      }

      #endregion HB_interface_writeSize Members

      #region VOL________________________________________________________________ 

      /// <summary>
      /// Selects the backup list by the same flag that CalculateMe sets to true and
      /// GetCleanHullcurveList temporarily sets to false.
      /// </summary>
      public List<CommonDataNamedLine> GetCurrentBackupHullcurveList() {
         if (doCalculateHullcurveByOuterAussparungen)
            return backupHullcurveListWithAussparungen;
         return backupHullcurveListWithoutAussparungen;
      }

      /// <summary>
      /// Clears the selected backup list and fills it with copies built from X, Y, Z and radius
      /// only. Vertex codes are not passed on.
      /// </summary>
      private bool createBackupHullcurve() {
         List<CommonDataNamedLine> currentBackupList = GetCurrentBackupHullcurveList();
         currentBackupList.Clear();
         foreach (CommonDataNamedLine actualLine in GetCurrentHullcurveList()) {
            CommonDataNamedLine copyLine = new CommonDataNamedLine();
            foreach (CommonDataLineVertex vertex in actualLine.VertexList) {
               CommonDataLineVertex copyVertex = copyLine.AddPoint(vertex.X, vertex.Y, vertex.Z, vertex.Radius);
            }
            currentBackupList.Add(copyLine);
         }
         return true;
      }

      private Boolean identifyTopEdgeHullcurvePoints() {
         return identifyTopEdgeHullcurvePoints(GetCurrentHullcurveList());
      }

      /// <summary>
      /// Casts a vertical ray upward from each vertex and intersects it with its own outline. A
      /// vertex whose ray meets the outline fewer than two times is coded as upper edge. Codes are
      /// only ever set to upper edge here, never reset. The result is true if any vertex was coded,
      /// even if it already had that code.
      /// </summary>
      private Boolean identifyTopEdgeHullcurvePoints(List<CommonDataNamedLine> hullcurveList) {
         Boolean hasChanged = false;
         foreach (CommonDataNamedLine namedLine in hullcurveList) {
            for (Int32 i = 0; i < namedLine.VertexList.Count; i++) {
               GeoLine rayToTop = new GeoLine(namedLine.VertexList[i].X, namedLine.VertexList[i].Y, namedLine.VertexList[i].X, namedLine.VertexList[i].Y + Double.MaxValue);
               GeoToolIntersection tool = new GeoToolIntersection();
               tool.SetData(GeoToolHB.ConvertNamedLineToPolyline(namedLine), rayToTop);
               tool.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
               if (tool.Perform()) {
                  // If Perform fails, the vertex keeps whatever code it had.
                  if (tool.GetCutCount() < 2) {
                     namedLine.VertexList[i].Code = CommonDataLineVertex.ObereOSberKante;
                     hasChanged = true;
                  }
               }
            }
         }
         return hasChanged;
      }

      /// <summary>
      /// An empty backup counts as unchanged. Otherwise, any difference in the number of lines, the
      /// vertex counts, or the exact X, Y, Z or radius of any vertex reports a change.
      /// </summary>
      private Boolean hasHullcurveChanged() {
         List<CommonDataNamedLine> backupHullcurveList = GetCurrentBackupHullcurveList();
         if (backupHullcurveList.Count > 0) {
            List<CommonDataNamedLine> currentHullcurveList = GetCurrentHullcurveList();
            if (currentHullcurveList.Count == backupHullcurveList.Count) {
               for (Int32 i = 0; i < currentHullcurveList.Count; i++) {
                  CommonDataNamedLine currentLine = currentHullcurveList[i];
                  CommonDataNamedLine backupLine = backupHullcurveList[i];
                  if (currentLine.VertexList.Count == backupLine.VertexList.Count) {
                     for (Int32 j = 0; j < currentLine.VertexList.Count; j++) {
                        CommonDataLineVertex currentVertex = currentLine.VertexList[j];
                        CommonDataLineVertex backupVertex = backupLine.VertexList[j];
                        if (currentVertex.X != backupVertex.X || currentVertex.Y != backupVertex.Y || currentVertex.Z != backupVertex.Z || currentVertex.Radius != backupVertex.Radius) {
                           return true;
                        }
                     }
                  } else {
                     return true;
                  }
               }
            } else {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// On a changed outline, the stored height is reset to the sentinel and false is returned.
      /// Otherwise, every upper-edge vertex is shifted by _WallHeight minus GetHeight(): with 2.75
      /// and 2.5, each moves up by 0.25. While the sentinel is set, the shift is 0.
      /// </summary>
      private bool editHullcurveByWallHeight(Boolean hullcurveChange) {
         if (hullcurveChange)
            newWallHeight = HB_GeoWand.maxWallHeight;
         else {
            Double heightDifferenz = _WallHeight - GetHeight();
            foreach (CommonDataNamedLine actualLine in GetCurrentHullcurveList()) {
               for (Int32 i = 0; i < actualLine.VertexList.Count; i++) {
                  if (actualLine.VertexList[i].Code == CommonDataLineVertex.ObereOSberKante)
                     actualLine.VertexList[i].Y += heightDifferenz;
               }
            }
            return true;
         }
         return false;
      }

      /// <summary>
      /// Applies only to walls whose parent is an HB_Geschoss on the Dachgeschoss level, in a
      /// building whose roof has an HB_GeoDach with at least one volume. For each outline, it
      /// collects points where roof creases and borders cross the wall's two faces, and lowers
      /// upper-edge vertices to the roof underside. It then clips the outline against the new line
      /// and swaps the pieces into the current list. It returns true when the roof was applied.
      /// </summary>
      private Boolean cutHullcurveAtRoof() {
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         HB_ObjectBase floorObject = parentWall.GetParentGeschossByID();
         if (floorObject == null)
            floorObject = parentWall.GetParentGeschossversatzByID();
         HB_Geschoss parentFloor = null;
         if (floorObject != null && floorObject is HB_Geschoss)
            parentFloor = (HB_Geschoss)floorObject;
         HB_Bauteil parentRoof = null;
         // A parent Geschossversatz is looked up as a fallback, but it is never an HB_Geschoss, so
         // walls in a floor offset are not clipped here.
         if (parentFloor != null && parentFloor._MyEbene == HB_Geschoss.Ebene.Dachgeschoss)
            parentRoof = parentFloor.GetParentGebaeude().GetDach();
         if (parentRoof != null) {
            HB_GeoBase geoRoof = parentRoof.GetGeoObject();
            if (geoRoof is HB_GeoDach) {
               HB_GeoDach roof = (HB_GeoDach)geoRoof;
               // Only the first roof volume is used, throughout the rest of the method.
               if (roof._VolumeList.Count > 0) {
                  List<HB_ReplaceableWallLine> replaceableWallsList = new List<HB_ReplaceableWallLine>();
                  List<CommonDataNamedLine> currentHullcurveList = GetCurrentHullcurveList();
                  foreach (CommonDataNamedLine namedLine in currentHullcurveList) {
                     // namedLineRoof is the outline shifted by -_Thickness in Z, which is the
                     // other face of the wall. Both face copies are then moved out of the wall
                     // system and out of the floor system, so that they share the roof's
                     // coordinates.
                     CommonDataNamedLine namedLineRoof = namedLine.CreateCopy();
                     for(Int32 i = 0; i < namedLineRoof.VertexList.Count; i++) {
                        CommonDataLineVertex vertexRoof = namedLineRoof.VertexList[i];
                        vertexRoof.Z = vertexRoof.Z - _Thickness;
                     }
                     CommonDataNamedLine namedLineCopyRoof = namedLine.CreateCopy();
                     CommonDataNamedLine namedLineRoofTransformed = namedLineRoof.CreateCopy();
                     for (Int32 i = 0; i < namedLineCopyRoof.VertexList.Count; i++) {
                        CommonDataLineVertex vertex = namedLineCopyRoof.VertexList[i];
                        _CoordSys3D.TransformOut(vertex);
                        parentFloor._CoordSys.TransformOut(vertex);
                        CommonDataLineVertex vertexOrg = namedLineRoofTransformed.VertexList[i];
                        _CoordSys3D.TransformOut(vertexOrg);
                        parentFloor._CoordSys.TransformOut(vertexOrg);
                     }
                     // The roof container is moved into the floor's 2D system here and moved back
                     // after the new line is built. This happens once per outline, and the two
                     // transforms have to stay paired, or the roof volume remains displaced for
                     // later outlines and callers.
                     roof._VolumeList[0]._VolumeObject._Container.TransformIN(parentFloor._CoordSys3D);
                     roof._VolumeList[0]._VolumeObject._Container.TransformOUT(parentFloor._CoordSys);
                     List<GeoPoint3D> schrägeList = new List<GeoPoint3D>();
                     TriangulationNeighbourTool3D tool = new TriangulationNeighbourTool3D();
                     tool.SetData(roof._VolumeList[0]._VolumeObject._Container);
                     // Edges between triangles whose unit normals differ by more than 1 degree are
                     // creases of the roof surface. Edges with only one triangle lie on its
                     // border. Either kind is used only when its plan length exceeds
                     // GeoTool.minimalDifference.
                     foreach (TriangulationNeighbourTool3D.NeighbourEdge edge in tool.ListOfNeighbourEdges) {
                        Boolean checkDachschräge = false;
                        if (edge.NeighbourONE != null && edge.NeighbourTWO != null) {
                           Triangle neighbourTriangleONE = edge.NeighbourONE.Original;
                           Triangle neighbourTriangleTWO = edge.NeighbourTWO.Original;
                           Vector3d vectorONE = neighbourTriangleONE.NormalVector;
                           vectorONE = vectorONE.Normalize();
                           Vector3d vectorTWO = neighbourTriangleTWO.NormalVector;
                           vectorTWO = vectorTWO.Normalize();
                           if (Vector3d.Angle(vectorONE, vectorTWO) * 180 / Math.PI > 1) {
                              GeoPoint edgeStart = new GeoPoint(edge.StartPoint.X, edge.StartPoint.Y);
                              GeoPoint edgeEnd = new GeoPoint(edge.EndPoint.X, edge.EndPoint.Y);
                              if (GeoTool.Get().PointDistance(edgeStart, edgeEnd) > GeoTool.minimalDifference) {
                                 checkDachschräge = true;
                              }
                           }
                        } else if (edge.NeighbourONE != null || edge.NeighbourTWO != null) {
                           GeoPoint edgeStart = new GeoPoint(edge.StartPoint.X, edge.StartPoint.Y);
                           GeoPoint edgeEnd = new GeoPoint(edge.EndPoint.X, edge.EndPoint.Y);
                           if (GeoTool.Get().PointDistance(edgeStart, edgeEnd) > GeoTool.minimalDifference) {
                              checkDachschräge = true;
                           }
                        }
                        if (checkDachschräge) {
                           GeoObjectPolyline polyline = new GeoObjectPolyline(edge.StartPoint, edge.EndPoint);
                           GeoToolIntersection toolIntersectRoofPoints = new GeoToolIntersection();
                           // Crossing points with the shifted face become top points. Their height
                           // is the roof Z at that point minus the roof thickness when
                           // GetZCoordOnPoint finds a Z.
                           toolIntersectRoofPoints.SetData(polyline, GeoToolHB.ConvertNamedLineToPolyline(namedLineRoofTransformed));
                           toolIntersectRoofPoints.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                           List<GeoPoint3D> topRoofPoints = new List<GeoPoint3D>();
                           if (toolIntersectRoofPoints.Perform()) {
                              for (Int32 i = 0; i < toolIntersectRoofPoints.GetCutCount(); i++) {
                                 GeoPoint vectorPoint1 = toolIntersectRoofPoints.GetCutPoint(i);
                                 Double height = parentFloor._OKBodenplatte + parentFloor._Geschosshoehe;
                                 // Z = Dach den Z-Koordinate
                                 if (roof._VolumeList[0]._VolumeObject._Container.GetZCoordOnPoint(vectorPoint1, out height)) {
                                    height = height - roof._Thickness;
                                 }
                                 topRoofPoints.Add(new GeoPoint3D(vectorPoint1.X, vectorPoint1.Y, height));
                              }
                           }
                           // Crossing points with the unshifted face are computed in the same way.
                           // The i-th of them lowers the i-th top point when its height is
                           // smaller, so each top point keeps the lower of the two faces.
                           toolIntersectRoofPoints = new GeoToolIntersection();
                           toolIntersectRoofPoints.SetData(polyline, GeoToolHB.ConvertNamedLineToPolyline(namedLineCopyRoof));
                           toolIntersectRoofPoints.CurrentPerformMode = GeoToolIntersection.PerformMode.AllPoints;
                           List<GeoPoint3D> bottomRoofPoints = new List<GeoPoint3D>();
                           if (toolIntersectRoofPoints.Perform()) {
                              for (Int32 i = 0; i < toolIntersectRoofPoints.GetCutCount(); i++) {
                                 GeoPoint cutPoint = toolIntersectRoofPoints.GetCutPoint(i);
                                 Double newHeight = parentFloor._OKBodenplatte + parentFloor._Geschosshoehe;
                                 if (roof._VolumeList[0]._VolumeObject._Container.GetZCoordOnPoint(cutPoint, out newHeight)) {
                                    newHeight = newHeight - roof._Thickness;
                                 }
                                 if (topRoofPoints.Count >= i + 1) {
                                    if (newHeight < topRoofPoints[i].Z)
                                       topRoofPoints[i].Z = newHeight;
                                 }
                                 bottomRoofPoints.Add(new GeoPoint3D(cutPoint.X, cutPoint.Y, newHeight));
                              }
                           }
                           // Points are used only when both faces produced the same number of
                           // crossings, and only those above the floor's _OKBodenplatte.
                           if (topRoofPoints.Count == bottomRoofPoints.Count) {
                              foreach (GeoPoint3D point in topRoofPoints) {
                                 if (point.Z > parentFloor._OKBodenplatte) {
                                    schrägeList.Add(new GeoPoint3D(point.X, point.Y, point.Z));
                                 }
                              }
                           }
                        }
                     }
                     // Removes near-duplicates: a point closer than GeoTool.minimalDifference in
                     // 3D to one already kept is dropped. Creases meeting at a corner therefore
                     // add that corner only once.
                     List<GeoPoint3D> cleanedList = new List<GeoPoint3D>();
                     foreach (GeoPoint3D point in schrägeList) {
                        Boolean notYetInList = true;
                        foreach (GeoPoint3D cleanedPoint in cleanedList) {
                           if (GeoTool.Get().PointDistance3D(cleanedPoint, point) <= GeoTool.minimalDifference)
                              notYetInList = false;
                        }
                        if (notYetInList)
                           cleanedList.Add(point);
                     }
                     // The kept points are brought back into the floor system and then into the
                     // wall system, and are sorted by X before they are threaded into the new
                     // line.
                     foreach (GeoPoint3D point in cleanedList) {
                        parentFloor._CoordSys.TransformIn(point);
                        _CoordSys3D.TransformIn(point);
                     }
                     GeoPoint3DComparer sorter = new GeoPoint3DComparer(GeoPoint3DComparer.Coord.X, false);
                     cleanedList.Sort(sorter);
                     CommonDataNamedLine newNLine = new CommonDataNamedLine();
                     for (Int32 j = 0; j < namedLine.VertexList.Count; j++) {
                        CommonDataLineVertex actualVertex = namedLine.VertexList[j];
                        Boolean wasRoofChanged = false;
                        // Each upper-edge vertex is lowered to the roof underside at its position
                        // on either face, using a tolerance of 0.001. If both faces hit, the lower
                        // value wins: 3.2 and 2.9 give 2.9. If only one face hits, that face's
                        // value is used. If neither hits, the vertex is copied unchanged.
                        if (actualVertex.Code == CommonDataLineVertex.ObereOSberKante) {
                           CommonDataLineVertex origHullcurveLineStart = namedLineCopyRoof.VertexList[j];
                           CommonDataLineVertex origHullcurveLineEnd = namedLineRoofTransformed.VertexList[j];
                           Double zLow1 = origHullcurveLineStart.Z;
                           Double zLow2 = origHullcurveLineEnd.Z;
                           Boolean hoehe1 = false;
                           Boolean hoehe2 = false;
                           if (roof._VolumeList[0]._VolumeObject._Container.GetZCoordOnPoint(origHullcurveLineStart, out zLow1, 0.001)) {
                              zLow1 = zLow1 - roof._Thickness;
                              hoehe1 = true;
                           }
                           if (roof._VolumeList[0]._VolumeObject._Container.GetZCoordOnPoint(origHullcurveLineEnd, out zLow2, 0.001)) {
                              zLow2 = zLow2 - roof._Thickness;
                              hoehe2 = true;
                           }
                           Double newHeight = Double.MinValue;
                           if (hoehe1 && hoehe2) {
                              if (zLow1 <= zLow2) {
                                 newHeight = zLow1;
                              } else {
                                 newHeight = zLow2;
                              }
                              wasRoofChanged = true;
                           } else if (hoehe1 || hoehe2) {
                              if (hoehe1) {
                                 newHeight = zLow1;
                              } else if (hoehe2) {
                                 newHeight = zLow2;
                              }
                              wasRoofChanged = true;
                           }
                           // The new height is set on the face copy in floor coordinates. The
                           // vertex is then brought back into the wall system and added with the
                           // upper-edge code.
                           if (wasRoofChanged) {
                              origHullcurveLineStart.Z = newHeight;
                              parentFloor._CoordSys.TransformIn(origHullcurveLineStart);
                              _CoordSys3D.TransformIn(origHullcurveLineStart);
                              // Anfangspunkt
                              newNLine.AddVertex(origHullcurveLineStart.X, origHullcurveLineStart.Y, origHullcurveLineStart.Z);
                              newNLine.VertexList[newNLine.VertexList.Count - 1].Code = CommonDataLineVertex.ObereOSberKante;

                              // laufen
                              foreach (GeoPoint3D point in cleanedList) {
                                 Int32 nextNumber = j + 1;
                                 if (nextNumber >= namedLine.VertexList.Count)
                                    nextNumber = 0;
                                 CommonDataLineVertex lastNLinepoint = newNLine.VertexList[newNLine.VertexList.Count - 1];
                                 CommonDataLineVertex nextNLinepoint = namedLine.VertexList[nextNumber];
                                 if (GeoToolHB.isNamedLineClockwise(namedLine) && point.X >= lastNLinepoint.X && point.X < nextNLinepoint.X
                                    || !GeoToolHB.isNamedLineClockwise(namedLine) && point.X <= lastNLinepoint.X && point.X > nextNLinepoint.X) {
                                    newNLine.AddVertex(point.X, point.Y, point.Z);
                                    newNLine.VertexList[newNLine.VertexList.Count - 1].Code = CommonDataLineVertex.ObereOSberKante;
                                 }
                              }
                           }
                        }
                        // Vertices that were not lowered are copied by coordinates only. Codes in
                        // newNLine exist only on lowered and inserted vertices, and
                        // TransferLineCode passes them on to the clipped pieces.
                        if (!wasRoofChanged) {
                           newNLine.AddVertex(actualVertex.X, actualVertex.Y, actualVertex.Z);
                        }
                     }
                     roof._VolumeList[0]._VolumeObject._Container.TransformIN(parentFloor._CoordSys);
                     roof._VolumeList[0]._VolumeObject._Container.TransformOUT(parentFloor._CoordSys3D);
                     Boolean indicator = false;
                     List<HB_FloorEdgeLine> replaceableFloorEdges = new List<HB_FloorEdgeLine>();
                     // Clips the original outline by the roof-limited line, giving the pieces that
                     // replace the original in the list.
                     List<CommonDataNamedLine> clippingEdges = GeoToolHB.GetClippingHullcurvesInside(namedLine, newNLine, out replaceableFloorEdges, out indicator);
                     Double original = GeoToolHB.ConvertNamedLineToPolyline(namedLine).CalculateArea();
                     Double original_new = GeoToolHB.ConvertNamedLineToPolyline(newNLine).CalculateArea();

                     Double checkArea = 0;
                     // Both areas are negated only when the original is negative, so the
                     // comparison assumes both lines run in the same direction.
                     if (original < 0) {
                        original = original * -1;
                        original_new = original_new * -1;
                     }
                     // When the new line is smaller by more than 0.001, or the original area is 0,
                     // pieces are filtered. A piece is dropped if its area is within 0.001 of the
                     // original or larger, if its area is 0, or if it has at most 3 vertices. For
                     // example, with original 15, a piece of 14.9995 is dropped and a piece of 12
                     // with five vertices is kept. Otherwise, all pieces keep codes from newNLine.
                     if (original_new + 0.001 < original || original == 0) {

                        // Plattenbereich ist größer als der neue geclippte OSber-Bereich
                        // Aktualle Bereiche prüfen und ausfiltern, ...
                        for (Int32 i = 0; i < clippingEdges.Count; i++) {
                           checkArea = GeoToolHB.ConvertNamedLineToPolyline(clippingEdges[i]).CalculateArea();
                           if (checkArea < 0)
                              checkArea = checkArea * -1;
                           if (checkArea + 0.001 >= original) {
                              clippingEdges.RemoveAt(i);
                              i--;
                           } else if (checkArea == 0) {
                              clippingEdges.RemoveAt(i);
                              i--;
                           } else if (clippingEdges[i].VertexList.Count <= 3) {
                              clippingEdges.RemoveAt(i);
                              i--;
                           } else {
                              GeoToolHB.TransferLineCode(newNLine, clippingEdges[i]);
                           }
                        }
                     } else {
                        for (Int32 i = 0; i < clippingEdges.Count; i++) {
                           GeoToolHB.TransferLineCode(newNLine, clippingEdges[i]);
                        }
                     }

                     // The surviving pieces get upper-edge codes from the same ray test as the
                     // main outline before they are stored as the replacement for this outline.
                     Boolean hasChanged = identifyTopEdgeHullcurvePoints(clippingEdges);
                     replaceableWallsList.Add(new HB_ReplaceableWallLine(namedLine, clippingEdges));
                  }

                  // Each original outline is removed at its index, and its pieces are inserted
                  // there in their order. Over all upper-edge vertices of all pieces, the highest
                  // and lowest Y are tracked.
                  Double minPoint = Double.MaxValue;
                  Double maxPoint = Double.MinValue;
                  Int32 index = 0;
                  foreach (HB_ReplaceableWallLine wallReplace in replaceableWallsList) {
                     index = currentHullcurveList.IndexOf(wallReplace.OriginalLine);
                     currentHullcurveList.RemoveAt(index);
                     foreach (CommonDataNamedLine line in wallReplace.ReplacedLines) {
                        currentHullcurveList.Insert(index, line);
                        foreach (CommonDataLineVertex vertex in line.VertexList) {
                           if (vertex.Code == CommonDataLineVertex.ObereOSberKante) {
                              if (vertex.Y < minPoint)
                                 minPoint = vertex.Y;
                              if (vertex.Y > maxPoint)
                                 maxPoint = vertex.Y;
                           }
                        }
                        index = index + 1;
                     }
                  }
                  // Both are rounded to three decimals. Upper-edge Y values of 2.4567 and 3.1 give
                  // _Length 3.1 and _Length2 2.457.
                  _Length = Math.Round(maxPoint, 3);
                  _Length2 = Math.Round(minPoint, 3);
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// A wall left with no outline is deleted without the confirmation query.
      /// </summary>
      public void CheckHullcurve() {
         List<CommonDataNamedLine> hullcurveList = GetCurrentHullcurveList();
         if (hullcurveList.Count == 0) {
            PerformDeleteObject(false);
         }
      }

      /// <summary>
      /// True whenever the parent component has a parent Geschossversatz. GetCPIType and getEdge
      /// branch on this.
      /// </summary>
      public Boolean IsFloorOffsetWall() {
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         if (parentWall.GetParentGeschossversatzByID() != null) {
            return true;
         }
         return false;
      }

      #endregion VOL_____________________________________________________________

      /// <summary>
      /// Draws the wall's plan footprint: the thickness rectangle from createThicknessLine, moved
      /// out of _CoordSys and reduced to X and Y, with borders only. The result is true once the
      /// polyline has been added.
      /// </summary>
      public Boolean drawMe2D(localDisplayList GL, bool isTemp) {
         Boolean hasDrawning = false;
         displayObjectGroup currentGroup = GL.StartGroup(this);
         GL.AddAdaptiveModesOff();
         GL.AddBorderFillModes(true, false);
         if (isTemp) {
            GL.AddColorDef(Color.Magenta, Color.Gray);
         } else {
            GL.AddColorDef(Color.Black, Color.Gray);
         }
         // The rectangle lies in local X and Z at Y 0. After transformation, its plan projection
         // shows the wall as length by thickness.
         GeoObjectPolyline3D thicknessLine = createThicknessLine();
         GeoObjectPolyline line = new GeoObjectPolyline();
         foreach (GeoPoint3D point in thicknessLine.PL) {
            GeoPoint3D manipulatedPoint = new GeoPoint3D(point.X, point.Y, point.Z);
            _CoordSys.TransformOut(manipulatedPoint);
            line.PL.Add(new GeoPoint(manipulatedPoint.X, manipulatedPoint.Y));
         }
         if (line != null) {
            GL.AddPolyline2D(line, HB_Options._LineWidth);
            hasDrawning = true;
         }
         GL.StopGroup();
         return hasDrawning;
      }

      /// <summary>
      /// Draws hullcurveMain as an untransformed 2D polyline, so it appears in the wall's own
      /// coordinates. Normal drawing uses black for both border and fill colour.
      /// </summary>
      public Boolean drawMe2D_Quer(localDisplayList GL, bool isTemp) {
         Boolean hasDrawning = false;
         displayObjectGroup currentGroup = GL.StartGroup(this);
         GL.AddBorderFillModes(true, false);
         if (isTemp) {
            GL.AddColorDef(Color.Magenta, Color.LightGray);
         } else {
            GL.AddColorDef(Color.Black, Color.Black);
         }
         GeoObjectPolyline line = GeoToolHB.ConvertNamedLineToPolyline(hullcurveMain);
         if (line != null) {
            GL.AddPolyline2D(line, HB_Options._LineWidth);
            hasDrawning = true;
         }
         GL.StopGroup();
         return hasDrawning;
      }

      /// <summary>
      /// Closed rectangle from (0,0,0) along X to _Width, then down to -_Thickness in Z and back.
      /// With width 5 and thickness 0.3, the corners are (0,0,0), (5,0,0), (5,0,-0.3) and
      /// (0,0,-0.3), with the first repeated at the end.
      /// </summary>
      private GeoObjectPolyline3D createThicknessLine() {
         GeoObjectPolyline3D line = new GeoObjectPolyline3D();
         GeoPoint3D point = new GeoPoint3D(0, 0, 0);
         line.PL.Add(point);
         point = new GeoPoint3D(_Width, 0, 0);
         line.PL.Add(point);
         point = new GeoPoint3D(_Width, 0, -_Thickness);
         line.PL.Add(point);
         point = new GeoPoint3D(0, 0, -_Thickness);
         line.PL.Add(point);
         point = new GeoPoint3D(0, 0, 0);
         line.PL.Add(point);
         return line;
      }

      /// <summary>
      /// The outline is the lower edge from getEdge(true) followed by the upper edge from
      /// getEdge(false), closed, with straight intermediate points removed. The edge vertex objects
      /// themselves are added rather than copies.
      /// </summary>
      private void calculateHullcurveEditByFloorOffset() {
         hullcurveMain.VertexList.Clear();
         foreach (CommonDataLineVertex x in getEdge(true).VertexList) {
            hullcurveMain.VertexList.Add(x);
         }
         foreach (CommonDataLineVertex x in getEdge(false).VertexList) {
            hullcurveMain.VertexList.Add(x);
         }
         hullcurveMain.Close();
         ToolDividePolygon.SmoothStraight(hullcurveMain, SmoothingOptions.RemoveStraightPoints);
      }

      /// <summary>
      /// Builds one edge from the station ranges where slabs or floor offsets touch this wall,
      /// sorted with a comparer that depends on doUK, and hands them to HB_WallEdge.
      /// </summary>
      private CommonDataNamedLine getEdge(Boolean doUK) {
         List<HB_Stationsbereich> stationsbereichList = new List<HB_Stationsbereich>();
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         // For the lower edge, inLowerFloor is false. Slabs are then skipped and the floor offsets
         // of the wall's own floor are used. For the upper edge, it is true, so slabs of the own
         // floor and offsets of the next upper floor are used. A wall inside a Geschossversatz
         // always uses false.
         Boolean inLowerFloor = !doUK;
         if (parentWall.GetParentGeschossversatzByID() != null) {
            inLowerFloor = false;
         }
         foreach (HB_interface_heightOffsetObject actual in GetLinkedHeightOffsetList(inLowerFloor)) {
            List<HB_Stationsbereich> linkedStationOne = new List<HB_Stationsbereich>();
            List<HB_Stationsbereich> linkedStationTwo = new List<HB_Stationsbereich>();
            if (actual.IsWallInside(parentWall, out linkedStationOne, out linkedStationTwo, doUK)) {
               foreach (HB_Stationsbereich stat in GeoToolHB.getCommonStationAreaList(linkedStationOne, linkedStationTwo)) {
                  stationsbereichList.Add(stat);
               }
            }
         }
         // Only overlapping station ranges reported by both lists of each object that contains the
         // wall are collected. Sorting runs only when there is at least one range.
         if (stationsbereichList.Count > 0) {
            StationsbereichComparer sorter = new StationsbereichComparer(doUK);
            stationsbereichList.Sort(sorter);
         }
         HB_WallEdge edge = new HB_WallEdge(this, stationsbereichList, doUK);
         return edge.GetEdge();
      }

      /// <summary>
      /// Gibt die Liste von unter mir liegenden Decken und Geschossversätzen raus.
      /// </summary>
      public List<HB_interface_heightOffsetObject> GetLinkedHeightOffsetList(Boolean inLowerFloor) {
         // Slabs come first in the list, followed by floor offsets.
         List<HB_interface_heightOffsetObject> interfaceList = new List<HB_interface_heightOffsetObject>();
         interfaceList.AddRange(GetLinkedDeckenList(inLowerFloor));
         interfaceList.AddRange(GetLinkedGeschossversatzList(inLowerFloor));
         return interfaceList;
      }

      /// <summary>
      /// With inLowerFloor false, the floor is dropped and the list stays empty. With true, each
      /// Deckenplatte of the parent floor is added unless the wall height equals the floor height
      /// minus its thickness exactly. For example, with floor height 3.0 and slab thickness 0.25, a
      /// wall height of 2.75 excludes the slab and 2.5 includes it.
      /// </summary>
      public List<HB_HeightOffset> GetLinkedDeckenList(Boolean inLowerFloor) {
         List<HB_HeightOffset> bauteilList = new List<HB_HeightOffset>();
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         HB_Geschoss checkGeschoss = parentWall.GetParentGeschoss();
         if (!inLowerFloor) {
            if (checkGeschoss != null)             // Wenn Wand nicht im Geschoss liegt, dann wird der Parent einfach im nächsthögheren Geschossversatz gesucht und nicht in einem anderen Geschoss.
               checkGeschoss = null;
         }
         if (checkGeschoss != null) {
            foreach (HB_Bauteil bauteil in checkGeschoss.GetDeckenplattenList()) {
               if (inLowerFloor) {
                  if (parentWall._WallHeight != checkGeschoss._Geschosshoehe - bauteil.GetThickness()) {
                     bauteilList.Add(new HB_HeightOffset(bauteil._MyID));
                  }
               }
            }
         }
         return bauteilList;
      }

      /// <summary>
      /// With inLowerFloor true, the next upper floor is searched, except for Fundament walls,
      /// which stay on their own floor. Every offset entry that resolves is returned, except the
      /// wall's own parent Geschossversatz.
      /// </summary>
      public List<HB_Geschossversatz> GetLinkedGeschossversatzList(Boolean inLowerFloor) {
         List<HB_Geschossversatz> geschossversatzList = new List<HB_Geschossversatz>();
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         HB_Geschoss checkGeschoss = parentWall.GetParentGeschoss();
         // GetNextUpperFloor may return null. In that case the list stays empty.
         if (inLowerFloor) {
            if (checkGeschoss != null && wallType != Typ.Fundament) {
               checkGeschoss = checkGeschoss.GetParentGebaeude().GetNextUpperFloor(checkGeschoss);
            }
         }
         if (checkGeschoss != null) {
            foreach (HB_GuidGeschossversatz guidGeschossversatz in checkGeschoss._GeschossversatzList._InternalList) {
               HB_Geschossversatz geschossversatz = guidGeschossversatz.GetGeschossversatz();
               if (geschossversatz != null) {
                  HB_Geschossversatz parentGeschossversatz = parentWall.GetParentGeschossversatzByID();
                  if (geschossversatz != parentGeschossversatz) {
                     geschossversatzList.Add(geschossversatz);
                  }
               }
            }
         }
         return geschossversatzList;
      }

      /// <summary>
      /// For each Aussparung in the temp segment list, the stations of its segment ends along the
      /// current wall axis are measured relative to the station of the new point. A start check
      /// fails when either relative station is negative, and an end check fails when either is
      /// positive. On a start check, the relative values are also written into the Aussparung's X
      /// coordinates as the check proceeds.
      /// </summary>
      private Boolean checkAndBeholdAssparungsStation(Boolean checkStartPoint, Double newX, Double newY) {
         Boolean passed = true;
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         foreach (HB_Aussparung aussparung in aussparungList) {
            if (Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList.ContainsKey(aussparung._MyID)) {
               HB_Segment aussparungsLine = Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList[aussparung._MyID];
               GeoPoint actualPoint = new GeoPoint(newX, newY);
               Double station1 = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, aussparungsLine._StartPoint.X, aussparungsLine._StartPoint.Y);
               Double station2 = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, aussparungsLine._EndPoint.X, aussparungsLine._EndPoint.Y);
               Double thisStation = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, actualPoint.X, actualPoint.Y);
               // Example: axis 0 to 10, opening at stations 2 to 3, start dragged to station 1
               // gives 1 and 2, which passes. Dragging to station 2.5 gives -0.5 and 0.5, which
               // fails.
               station1 = station1 - thisStation;
               station2 = station2 - thisStation;
               if (checkStartPoint) {
                  aussparung._StartPoint.X = station1;   // Einfach im TransformierArray weiterziehen, dann wird der Aussparungswert im Fachkonzept angepasst.
                  aussparung._EndPoint.X = station2;   // Einfach im TransformierArray weiterziehen, dann wird der Aussparungswert im Fachkonzept angepasst.
               }
               // The first failing Aussparung stops the loop. Entries already updated keep the
               // values relative to the new point until the restore below runs.
               if (checkStartPoint) {
                  if (station1 < 0 || station2 < 0) {
                     passed = false;
                     break;
                  }
               } else {
                  if (station1 > 0 || station2 > 0) {
                     passed = false;
                     break;
                  }
               }
            }
         }
         // After a failed start check, every listed Aussparung gets X values relative to the
         // current start again. In the example, that restores 2 and 3.
         if (!passed) {
            if (checkStartPoint) {
               foreach (HB_Aussparung aussparung in aussparungList) {
                  if (Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList.ContainsKey(aussparung._MyID)) {
                     HB_Segment aussparungsLine = Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList[aussparung._MyID];
                     GeoPoint actualPoint = new GeoPoint(parentWall._StartPoint.X, parentWall._StartPoint.Y);
                     if (checkStartPoint == false)
                        actualPoint = new GeoPoint(parentWall._EndPoint.X, parentWall._EndPoint.Y);

                     Double station1 = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, aussparungsLine._StartPoint.X, aussparungsLine._StartPoint.Y);
                     Double station2 = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, aussparungsLine._EndPoint.X, aussparungsLine._EndPoint.Y);
                     Double thisStation = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, parentWall._EndPoint.X, parentWall._EndPoint.Y, actualPoint.X, actualPoint.Y);
                     station1 = station1 - thisStation;
                     station2 = station2 - thisStation;
                     aussparung._StartPoint.X = station1;
                     aussparung._EndPoint.X = station2;
                  }
               }
            }
         }
         return passed;
      }

      /// <summary>
      /// For each listed Aussparung, the stored end X is compared with the station getStationOnAxis
      /// returns for the new point on the axis from the current start to that point itself. The
      /// check fails as soon as a stored value is larger.
      /// </summary>
      private Boolean checkAssparungsStation(Double newX, Double newY) {
         Boolean passed = true;
         HB_Bauteil parentWall = (HB_Bauteil)GetObjectBase();
         foreach (HB_Aussparung aussparung in aussparungList) {
            if (Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList.ContainsKey(aussparung._MyID)) {
               HB_Segment aussparungsLine = Fachkonzept._Instance._HBData._TempActualAussparungsSegmentList[aussparung._MyID];
               GeoPoint actualPoint = new GeoPoint(newX, newY);
               Double oldStation2 = aussparungsLine._EndPoint.X;
               Double newStation2 = GeoToolHB.getStationOnAxis(parentWall._StartPoint.X, parentWall._StartPoint.Y, actualPoint.X, actualPoint.Y, actualPoint.X, actualPoint.Y);
               if (oldStation2 > newStation2) {
                  passed = false;
                  break;
               }
            }
         }
         return passed;
      }

      /// <summary>
      /// The left side changes only the start offset: 0 for normal, the linked wall's thickness for
      /// shorten, and its negative for extend. The right side sets the end offset to 0, to width
      /// minus thickness, or to width plus thickness. With width 5 and a linked thickness of 0.3,
      /// shorten gives 4.7 and extend 5.3.
      /// </summary>
      public void SetWallLength(HB_WandLinkSegment.WallLengthType type, HB_WandLinkSegment.Side side, HB_GeoWand linkedGeoWand) {
         if (side == HB_WandLinkSegment.Side.links) {
            if (type == HB_WandLinkSegment.WallLengthType.normal) {
               _StartOffsetX = 0;
            } else if (type == HB_WandLinkSegment.WallLengthType.shorten) {
               _StartOffsetX = linkedGeoWand._Thickness;
            } else if (type == HB_WandLinkSegment.WallLengthType.extend) {
               _StartOffsetX = -linkedGeoWand._Thickness;
            }
         } else {
            if (type == HB_WandLinkSegment.WallLengthType.normal) {
               _EndOffsetXInclusiveWidth = 0;
            } else if (type == HB_WandLinkSegment.WallLengthType.shorten) {
               _EndOffsetXInclusiveWidth = _Width - linkedGeoWand._Thickness;
            } else if (type == HB_WandLinkSegment.WallLengthType.extend) {
               _EndOffsetXInclusiveWidth = _Width + linkedGeoWand._Thickness;
            }
         }
      }
   }
}
