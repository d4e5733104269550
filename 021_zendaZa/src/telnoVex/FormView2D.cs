/*
 * Reads the model space of the current CAD database and turns each supported entity into BralaVel
 * CAD objects, which it then merges and can draw in a docked graphic view. LoadActiveDatabase
 * walks the model-space entities and passes each one through LoadEntityData to
 * PerformLoadEntityData, which branches on the entity type. Block references, exploded entities
 * and table contents go back through the same method. A stack of block transforms, shared across
 * this recursion, carries nested coordinates out to the outer space through the TransformOut
 * overloads. Every new object is tested against a static coordinate window, objects marked invalid
 * are removed after reading, and hatch objects, other objects and extra end points are then joined
 * in CADLAYER.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using CoordinateSystems = DotSpatial.Projections.CoordinateSystems;
using FeatureSet = DotSpatial.Data.FeatureSet;
using ProjCT = DotSpatial.Projections.ProjectionInfo;
using FeatureType = DotSpatial.Topology.FeatureType;

using Teigha.Geometry;

using Teigha.DatabaseServices;


using RestSharp;
using Newtonsoft.Json;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;

using solvino;
using fennoNor;


using System.Xml.Linq;


using talneRa;

using lorlaZa;
using BralaVel;

using GeometrieManager;
using solsaBex;

namespace telnoVex {
    public class FormView2D : Form {
        /// <summary>
        /// Holds the single form instance. CallDialog creates it only while this is null, Activated
        /// sets it to the active form, and closing, FormClosed and closeForm clear it again, so a
        /// later CallDialog can build a new form.
        /// </summary>
        public static FormView2D GlobalDialog { get; set; } = null;

        /// <summary>
        /// Created on the first WorldDraw call for an entity that is not a block reference, bound
        /// to that entity's database, and reused for every later call.
        /// </summary>
        private DbDumper.WorldDrawDumper _localWorldDraw;

        /// <summary>
        /// Refers to the block reference whose contents are being read; it is reset to null when
        /// that block is finished or when the block is skipped.
        /// </summary>
        private BlockReference _currentBlockReference;

        /// <summary>
        /// Counts block references skipped because their normal is tilted and the user did not
        /// choose to load 3D references. LoadActiveDatabase resets it and reports it after reading.
        /// </summary>
        private int _errorCounterBlockref;

        /// <summary>
        /// Assigned in the Load handler from the graphic control. LoadActiveDatabase reads it only
        /// when it draws, so it must have been set before a load that draws.
        /// </summary>
        private graphicDataSourceModule _GI;

        /// <summary>
        /// Receives every converted object except hatches and solids, and it holds the layer
        /// entries that SetObjectLayer looks up by name. Its objects and layer list are copied into
        /// CADLAYER after reading.
        /// </summary>
        public BralaVel.CAD_ObjectLayer CADLAYEROBJECT { get; } = new BralaVel.CAD_ObjectLayer();

        /// <summary>
        /// Receives hatch and solid objects. Its list is appended to CADLAYER before
        /// CADLAYEROBJECT's list, so hatches come first in the merged list.
        /// </summary>
        public BralaVel.CAD_ObjectLayer CADLAYERHATCH { get; } = new BralaVel.CAD_ObjectLayer();

        /// <summary>
        /// Holds the merged result that is checked for validity and drawn. LoadActiveDatabase never
        /// empties it or the two source layers, so each call adds onto whatever they already hold.
        /// </summary>
        public BralaVel.CAD_ObjectLayer CADLAYER { get; } = new BralaVel.CAD_ObjectLayer();

        ///<summary>
        /// matrix table for block reference calculation
        /// added on 26.10.2011
        ///</summary>
        private List<Matrix3d> _matrixStack = new List<Matrix3d>();

        /// <summary>
        /// Collects segment end points while ConvertCurvesCreatePoints is enabled, with no two
        /// closer than 0.00001 in 3D. They are appended to CADLAYER last, and the list is not
        /// cleared between loads.
        /// </summary>
        private List<CAD_Point_GEODATA> _additionalPoints = new List<CAD_Point_GEODATA>();
        
        /// <summary>
        /// Applied only to the DBText fragments of exploded MText. DBText, table cells and
        /// attributes keep their own sizes. Example: a fragment of height 2.0 gets a text size of
        /// 2.6.
        /// </summary>
        private const double TEXTSIZE_FACTOR = 1.3;

        /// <summary>
        /// Makes the question about tilted block references appear at most once per load.
        /// LoadActiveDatabase sets it back to true.
        /// </summary>
        private bool _isFirstError = true;

        /// <summary>
        /// Stores the answer to the tilted block question. LoadActiveDatabase sets it to false, but
        /// it is only read after the first tilted reference has asked and set it, so the answer
        /// alone decides.
        /// </summary>
        private bool _loadReference3D = true;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Docked to fill the form. Its InitLocalGraphicModule result becomes _GI in the Load
        /// handler.
        /// </summary>
        private lorlaZa.graphicControl2D graphicControl2D;

        public FormView2D() {
            InitializeComponent();
        }

        /// <summary>
        /// Creates and loads the single form, and does nothing while one exists, including ignoring
        /// a new convertWithCoordCheck value. With showForm the form becomes a maximized MDI child
        /// of parent, the MDI children are tiled vertically, and the data is read and drawn.
        /// Without showForm the data is read but not drawn, and the form stays hidden.
        /// </summary>
        public static void CallDialog(System.Windows.Forms.Form parent, bool convertWithCoordCheck, bool showForm = true) {
            if (GlobalDialog == null) {
                GlobalDialog = new FormView2D();
                // The flag is static, so it governs every PerformCoordinateCheck call. It is set
                // before loading because loading uses it.
                _coordinateCheckActive = convertWithCoordCheck;
                if (showForm) {
                    GlobalDialog.MdiParent = parent;
                    GlobalDialog.WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    // Show comes before LoadActiveDatabase because showing the form raises Load,
                    // which sets _GI. The drawing step in LoadActiveDatabase needs _GI.
                    GlobalDialog.Show();
                    parent.LayoutMdi(System.Windows.Forms.MdiLayout.TileVertical);
                    GlobalDialog.LoadActiveDatabase();
                } else {
                    // The form is never shown here, so Load does not run and _GI stays unset.
                    // Passing false skips the drawing branch that would need it.
                    GlobalDialog.LoadActiveDatabase(false);
                }
                // Processes pending window messages so the new form and the closed progress
                // display are painted before control returns.
                System.Windows.Forms.Application.DoEvents();
            }
        }

        /// <summary>
        /// Adds a point only when ConvertCurvesCreatePoints is on and no stored point lies within
        /// 0.00001 in 3D. The search is linear, so each call costs time that grows with the number
        /// of stored points. A new point outside the coordinate window is marked invalid and is
        /// later removed by LoadActiveDatabase.
        /// </summary>
        public void AddAdditionalPoint(double xc, double yc, double zc) {
            if (GARVOTOR_ConversionDef.Get().ConvertCurvesCreatePoints) {
                bool flag_exists = false;
                foreach (CAD_Point_GEODATA testPoint in this._additionalPoints) {
                    // Example: with (100, 200, 0) stored, a call with (100.000005, 200, 0) has
                    // distance 0.000005, which is below 0.00001, so nothing is added.
                    if (GeoTool.Get().CoordDistance3D(xc, yc, zc, testPoint.Coordinates.X, testPoint.Coordinates.Y, testPoint.Coordinates.Z) < 0.00001) {
                        flag_exists = true;
                        break;
                    }
                }
                if (!flag_exists) {
                    CAD_Point_GEODATA newPont = new CAD_Point_GEODATA();
                    newPont.Coordinates.X = xc;
                    newPont.Coordinates.Y = yc;
                    newPont.Coordinates.Z = zc;
                    this._additionalPoints.Add(newPont);
                    // Used only for its side effect. A point outside the window is flagged invalid
                    // here rather than dropped at once.
                    bool dummyCheck = this.PerformCoordinateCheck(newPont, xc, yc);
                }
            }
        }

        #region Load + Close

        private void FormView2D_Load(object sender, EventArgs e) {
            // Runs when the form is first shown and stores the graphic module that later drawing
            // uses.
            _GI = this.graphicControl2D.InitLocalGraphicModule();
        }

        /// <summary>
        /// GlobalDialog must not be null, or the call throws. Close already raises the closing
        /// handlers that clear GlobalDialog, and the next line clears it again.
        /// </summary>
        public static void closeForm() {
            GlobalDialog.Close();
            GlobalDialog = null;
        }
        #endregion

        #region Read CAD

        /// <summary>
        /// Reads the current database in several steps. It resets the per-load state, converts each
        /// model-space entity into the three layers, and merges them into CADLAYER with the extra
        /// points. It then removes invalid objects and reports how many, draws and zooms when
        /// withDialog is set, closes the progress display, and warns about skipped block
        /// references.
        /// </summary>
        public void LoadActiveDatabase(bool withDialog = true) {
            DatabaseContainer dbContainer = FormChild.GetCurrentDatabase();
            // With no current database the method returns before StartProgress, so no progress
            // display is left open.
            if (dbContainer == null) {
                return;
            }
            FormChild.CurrentForm.SetCurrentVisibleRange();

            FormMain.Get().StartProgress(Strings.ReadCADFile);
            
            // Any transform left on the stack would be applied to every top-level coordinate, so
            // the stack starts empty for model space.
            this._matrixStack.Clear();

            this._errorCounterBlockref = 0;
            this._isFirstError = true;
            // Together with _isFirstError, this means the first tilted block reference of this
            // load asks the question again.
            this._loadReference3D = false;
            IF.Get().CurrentCADLayer = CADLAYER;

            Database database = dbContainer.database;
            // Everything is opened for reading only. GetObject(ForRead, false, true) skips erased
            // entities and opens entities on locked layers.
            using (BlockTable bt = (BlockTable)database.BlockTableId.GetObject(OpenMode.ForRead)) {
                ObjectId msid = ((SymbolTable)bt)[BlockTableRecord.ModelSpace];

                using (BlockTableRecord btr = (BlockTableRecord)msid.GetObject(OpenMode.ForRead)) {
                    foreach (ObjectId entid in btr) {
                        using (Entity ent = (Entity)entid.GetObject(OpenMode.ForRead, false, true)) {
                            ObjectId layerId = ent.LayerId;
                            using (LayerTableRecord layer = (LayerTableRecord)layerId.GetObject(OpenMode.ForRead)) {
                                // checkLayer is true only here, so only model-space entities are
                                // filtered by visibility and layer state. Contents reached through
                                // blocks or explosion are passed with false.
                                LoadEntityData(ent, layer, true);
                            }
                        }
                    }
                }
            }

            // The order sets the merged list: hatch objects, then other objects, then extra
            // points.
            CADLAYER.CADObjectList.AddRange(CADLAYERHATCH.CADObjectList);
            CADLAYER.CADObjectList.AddRange(CADLAYEROBJECT.CADObjectList);
            // Only CADLAYEROBJECT's layer list is merged. SetObjectLayer is called with
            // CADLAYEROBJECT even for hatch objects, so their layer entries live there too.
            CADLAYER.LAYERData.LayerList.AddRange(CADLAYEROBJECT.LAYERData.LayerList);

            if (_additionalPoints.Count > 0) {
                CADLAYER.CADObjectList.AddRange(_additionalPoints);
            }
            int invalidCount = 0;
            // Runs backwards so RemoveAt does not shift items not yet visited. Only CAD_Data_Base
            // items are tested, and any object flagged by a failed coordinate check is removed.
            for (int i_obj = CADLAYER.CADObjectList.Count - 1; i_obj >= 0; i_obj--) {
                if (CADLAYER.CADObjectList[i_obj] is CAD_Data_Base) {
                    if (!((CAD_Data_Base)CADLAYER.CADObjectList[i_obj]).GetIsValid()) {
                        CADLAYER.CADObjectList.RemoveAt(i_obj);
                        invalidCount++;
                    }
                }
            }
            // The count goes into the message text before a resource string. ServiceNotification
            // shows the box as a service notification rather than as a child of the form.
            if (invalidCount > 0) {
                DialogResult showDialog = MessageBox.Show(invalidCount.ToString() + Strings.InvalidCoordinateCount, Strings.InformationTitle, MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
            }
            // Draws the merged layer into the graphic module's display list, then redraws and
            // zooms to the full extent.
            if (withDialog) {
                localDisplayList _GL = _GI.GL;

                ToolCadLayer _CAD = new ToolCadLayer();
                _CAD.DrawCADLayer(_GL, CADLAYER);
                _GI.RedrawAll();
                _GI.ZoomAll();
            }
            // Progress is ended before the block warnings so their dialogs do not appear while
            // progress is still running.
            FormMain.Get().EndProgress();

            // One skipped reference gets a single warning text, and more than one gets the count
            // put in front of a resource text.
            if (_errorCounterBlockref > 0) {
                if (_errorCounterBlockref == 1) {
                    MessageBox.Show(Strings.BlockReferenceWarn, Strings.WarnMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                    
                } else {
                    MessageBox.Show("Es gab " + _errorCounterBlockref.ToString() + Strings.MultipleBlockRefErrors, Strings.WarnMessageTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand, MessageBoxDefaultButton.Button1, MessageBoxOptions.ServiceNotification);
                }
            }
        }

        /// <summary>
        /// Any exception from converting one entity is caught and dropped, so reading goes on with
        /// the next entity. Objects already added to a layer before the exception stay there partly
        /// filled.
        /// </summary>
        private void LoadEntityData(Entity dbent, LayerTableRecord layer, bool checkLayer) {
            try {
                this.PerformLoadEntityData(dbent, layer, checkLayer);
            } catch {
            }
        }
        /// <summary>
        /// Default window bounds used until SetValidDataRange changes them. All four bounds are
        /// static and are shared by every instance.
        /// </summary>
        private static double _validCoordinateMinimumX = 2400000.0;
        private static double _validCoordinateMinimumY = 5500000.0;

        private static double _validCoordinateMaximumX = 24000000.0;
        private static double _validCoordinateMaximumY = 55000000.0;
        /// <summary>
        /// When false, every PerformCoordinateCheck returns true and marks nothing. CallDialog sets
        /// it from convertWithCoordCheck.
        /// </summary>
        private static bool _coordinateCheckActive = true;

        /// <summary>
        /// Widens the given box by a third of its extent on each side, and the order of the corner
        /// arguments does not matter. Example: xmin 1000 and xmax 4000 give deltaX 1000 and a
        /// window of 0 to 5000. When xmin equals xmax the delta is 0, and the strict checks then
        /// reject every X.
        /// </summary>
        public static void SetValidDataRange(double xmin, double ymin, double xmax, double ymax) {
            double deltaX = Math.Abs(xmax - xmin) / 3.0;
            double deltaY = Math.Abs(ymax - ymin) / 3.0;

            _validCoordinateMinimumX = Math.Min(xmin, xmax) - deltaX;
            _validCoordinateMinimumY = Math.Min(ymin, ymax) - deltaY;
            _validCoordinateMaximumX = Math.Max(xmax, xmin) + deltaX;
            _validCoordinateMaximumY = Math.Max(ymax, ymin) + deltaY;
        }

        /// <summary>
        /// Tests only against the window, with exclusive bounds, and changes no object. A value
        /// equal to a bound fails.
        /// </summary>
        public bool PerformCoordinateCheck(double xc, double yc) {
            if (!_coordinateCheckActive) {
                return true;
            }
            if (xc > _validCoordinateMinimumX && xc < _validCoordinateMaximumX && yc > _validCoordinateMinimumY && yc < _validCoordinateMaximumY) {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Same test, but a failing point sets the object invalid. Nothing here sets it valid
        /// again, so one failing point condemns the whole object to removal after reading.
        /// </summary>
        public bool PerformCoordinateCheck(BralaVel.CAD_Data_Base cadobj, double xc, double yc) {
            if (!_coordinateCheckActive) {
                return true;
            }
            if (xc > _validCoordinateMinimumX && xc < _validCoordinateMaximumX && yc > _validCoordinateMinimumY && yc < _validCoordinateMaximumY) {
                return true;
            }
            // This flag is what the removal loop in LoadActiveDatabase reads through GetIsValid.
            cadobj.SetIsValid(false);
            return false;
        }

        /// <summary>
        /// These overloads pass only X and Y, so Z never affects validity.
        /// </summary>
        public bool PerformCoordinateCheck(BralaVel.CAD_Data_Base cadobj, Point3d point) {
            return this.PerformCoordinateCheck(cadobj, point.X, point.Y);
        }
        public bool PerformCoordinateCheck(BralaVel.CAD_Data_Base cadobj, PolylineVertex3d point) {
            return this.PerformCoordinateCheck(cadobj, point.Position.X, point.Position.Y);
        }
        public bool PerformCoordinateCheck(BralaVel.CAD_Data_Base cadobj, GeoPoint point) {
            return this.PerformCoordinateCheck(cadobj, point.X, point.Y);
        }
        /// <summary>
        /// Converts one entity through a chain of type tests. The first matching type creates the
        /// objects, transforms their coordinates through the matrix stack, registers extra end
        /// points and checks the window. When the branch leaves one object in cadObject, its colour
        /// and layer are set at the end. Blocks, fitted 3D polylines, tables and unknown types go
        /// back into this method or into WorldDraw.
        /// </summary>
        private void PerformLoadEntityData(Entity dbEntity, LayerTableRecord layer, bool checkLayer) {
            // Invisible entities and entities on hidden, frozen or off layers are dropped only
            // when checkLayer is set, which happens only for model space.
            if (checkLayer) {
                if (!dbEntity.Visible) {
                    return;
                }
                if (layer.IsHidden) {
                    return;
                }
                if (layer.IsFrozen) {
                    return;
                }
                if (layer.IsOff) {
                    return;
                }
            }
            // Holds the single object that gets colour and layer at the end. Branches that create
            // several objects, or none, either handle colour themselves or leave this null.
            BralaVel.CAD_Data_Base cadObject = null;

            DBPoint dbPoint = dbEntity as DBPoint;
            if (dbPoint != null) {
                var dbPointPos = dbPoint.Position;

                TransformOut(ref dbPointPos);
                bool addPoint = true;
                // Unless ConvertBlockrefWithAttribAsPointToModule is set, points whose transformed
                // Z is within 0.001 of zero are dropped. Example: Z 0.0005 is dropped, and Z 12.3
                // is kept.
                if (!GARVOTOR_ConversionDef.Get().ConvertBlockrefWithAttribAsPointToModule) {
                    if (Math.Abs(dbPointPos.Z) < 0.001) {
                        addPoint = false;
                    }
                }
                
                    if (addPoint) {
                    CAD_Point cPoint = new BralaVel.CAD_Point();

                    cPoint.Coordinates.X = dbPointPos.X;
                    cPoint.Coordinates.Y = dbPointPos.Y;
                    cPoint.Coordinates.Z = dbPointPos.Z;
                    CADLAYEROBJECT.CADObjectList.Add(cPoint);
                    cadObject = cPoint;
                    
                    bool dummyCheck = PerformCoordinateCheck(cPoint, dbPointPos);
                }
            } else {
                // Both end points are carried through the block transforms before being stored,
                // registered as extra points and checked.
                Line line = dbEntity as Line;
                if (line != null) {
                    var start = line.StartPoint;
                    var end = line.EndPoint;

                    TransformOut(ref start);
                    TransformOut(ref end);

                    AddAdditionalPoint(start.X, start.Y, start.Z);
                    AddAdditionalPoint(end.X, end.Y, end.Z);

                    CAD_Line cLine = new BralaVel.CAD_Line(start.X, start.Y, start.Z, end.X, end.Y, end.Z);
                    int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cLine);
                    cadObject = cLine;
                    bool dummyCheck = PerformCoordinateCheck(cLine, start);
                    dummyCheck = PerformCoordinateCheck(cLine, end);
                } else {

                    // The circle is cloned so that TransformEntityOut changes only the copy, not
                    // the database entity. The copy's centre and radius already include any
                    // scaling from the stacked blocks.
                    Circle circle = dbEntity as Circle;
                    if (circle != null) {
                        circle = (Circle)circle.Clone();
                        TransformEntityOut(circle);
                        var curve = circle.Center;

                        double xc = curve.X;
                        double yc = curve.Y;

                        double radius = circle.Radius;

                        CAD_Circle cCir = new BralaVel.CAD_Circle(xc, yc, curve.Z, radius);
                        int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cCir);
                        cadObject = cCir;
                        bool dummyCheck = PerformCoordinateCheck(cCir, curve);
                    } else {
                        // The arc is cloned and transformed like the circle. The end points come
                        // from the transformed copy.
                        Arc arc = dbEntity as Arc;
                        if (arc != null) {
                            arc = (Arc)arc.Clone();
                            TransformEntityOut(arc);
                            Point3d start = arc.StartPoint;
                            Point3d end = arc.EndPoint;

                            AddAdditionalPoint(start.X, start.Y, start.Z);
                            AddAdditionalPoint(end.X, end.Y, end.Z);

                            // The radius sign follows the normal. Z above 0 gives a negative
                            // distance, and otherwise it stays positive. Example: radius 5 with
                            // normal (0, 0, 1) gives dist -5.
                            Vector3d direction = arc.Normal;
                            double dist = arc.Radius;
                            if (direction.Z > 0.0) {
                                dist = -arc.Radius;
                            }
                            // Arcs sweeping more than half a turn are stored as two CAD_Arc parts
                            // joined at CP. CP is found by moving dist from geoArc.CP along the
                            // chord direction turned a quarter turn. Both parts get colour and
                            // layer at once.
                            double angle = arc.TotalAngle;
                            if (angle > Math.PI) {
                                // in two arcs
                                GeoArc geoArc = new GeoArc();
                                bool retArc = geoArc.Create(end.X, end.Y, start.X, start.Y, dist);
                                double direc = GeoTool.Get().CoordDirection(start.X, start.Y, end.X, end.Y) + (Math.PI / 2.0);
                                GeoPoint CP = new GeoPoint();
                                bool retCP = GeoTool.Get().CalculatePointVector(geoArc.CP, dist, direc, ref CP);

                                CAD_Arc cArc = new BralaVel.CAD_Arc(start.X, start.Y, CP.X, CP.Y, dist);
                                int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cArc);
                                cadObject = cArc;

                                PerformCoordinateCheck(cArc, start);
                                bool dummyCheck = PerformCoordinateCheck(cArc, CP);

                                SetObjectColor(dbEntity, layer, cArc);
                                SetObjectLayer(layer, cArc, CADLAYEROBJECT);

                                CAD_Arc cArc2 = new BralaVel.CAD_Arc(CP.X, CP.Y, end.X, end.Y, dist);
                                CADLAYEROBJECT.CADObjectList.Add(cArc2);
                                cadObject = cArc2;
                                dummyCheck = PerformCoordinateCheck(cArc2, CP);
                                PerformCoordinateCheck(cArc2, end);

                                SetObjectColor(dbEntity, layer, cArc2);
                                SetObjectLayer(layer, cArc2, CADLAYEROBJECT);

                                // Clearing cadObject keeps the final colour-and-layer step from
                                // running again for cArc2, which was already handled.
                                cadObject = null;
                            } else {
                                // A minor arc is stored only when the absolute radius is below
                                // 9000000. Otherwise nothing is added, and cadObject stays null.
                                if (Math.Abs(dist) < 9000000.0) {
                                    CAD_Arc cArc = new BralaVel.CAD_Arc(start.X, start.Y, end.X, end.Y, dist);
                                    int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cArc);
                                    cadObject = cArc;
                                    bool dummyCheck = PerformCoordinateCheck(cArc, start);
                                    dummyCheck = PerformCoordinateCheck(cArc, end);
                                }
                            }
                        } else {
                            // Builds one connected curve from each pair of consecutive vertices,
                            // from i-1 to i. With fewer than two vertices no segment is added, but
                            // the empty curve is still in the layer.
                            Polyline poly = dbEntity as Polyline;
                            if (poly != null) {
                                int cnt = poly.NumberOfVertices;

                                // addpolytoactual
                                CAD_ConnectedCurve cPoly = new BralaVel.CAD_ConnectedCurve();
                                cPoly.ConstantWidth = poly.ConstantWidth;
                                
                                // The curve is added before its segments, so an exception during a
                                // segment leaves a partly built curve in the layer.
                                int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cPoly);
                                cadObject = cPoly;

                                for (int i = 1; i < cnt; i++) {
                                    Point3d start = poly.GetPoint3dAt(i - 1);
                                    Point3d end = poly.GetPoint3dAt(i);

                                    TransformOut(ref start);
                                    TransformOut(ref end);

                                    AddAdditionalPoint(start.X, start.Y, start.Z);
                                    AddAdditionalPoint(end.X, end.Y, end.Z);

                                    bool dummyCheck = PerformCoordinateCheck(cPoly, start);
                                    dummyCheck = PerformCoordinateCheck(cPoly, end);

                                    // The bulge at the start vertex decides the segment shape. An
                                    // absolute value above 0.001 makes an arc, and anything
                                    // smaller is treated as a straight line.
                                    double bulge = poly.GetBulgeAt(i - 1);
                                    if (Math.Abs(bulge) > 0.001) {
                                        CircularArc2d arcSegment = poly.GetArcSegment2dAt(i - 1);

                                        double radius = arcSegment.Radius;

                                        // This Arc is built only to read the swept angle. The end
                                        // points and signed radius used come from the transformed
                                        // vertices and the arc segment.
                                        Arc coreArc = new Arc(new Point3d(arcSegment.Center.X, arcSegment.Center.Y, 0), arcSegment.Radius, arcSegment.StartAngle, arcSegment.EndAngle);
                                        // The radius sign is the inverse of the bulge sign.
                                        // Example: bulge 0.5 with segment radius 4 gives radius
                                        // -4, and bulge -0.5 gives 4. This matches the negative
                                        // radius used for counter-clockwise arcs above.
                                        int direc = (Math.Sign(bulge)) * -1;

                                        radius *= direc;
                                        // Segments over half a turn are split at CP, found as in
                                        // the arc branch, and added as two arcs.
                                        if (coreArc.TotalAngle > Math.PI) {
                                            // in two arcs
                                            GeoArc geoArc = new GeoArc();
                                            bool retArc = geoArc.Create(end.X, end.Y, start.X, start.Y, radius);
                                            double direction = GeoTool.Get().CoordDirection(start.X, start.Y, end.X, end.Y) + (Math.PI / 2.0);
                                            GeoPoint CP = new GeoPoint();
                                            bool retCP = GeoTool.Get().CalculatePointVector(geoArc.CP, radius, direction, ref CP);

                                            cPoly.AddArc(start.X, start.Y, CP.X, CP.Y, radius);
                                            cPoly.AddArc(CP.X, CP.Y, end.X, end.Y, radius);
                                        } else {
                                            cPoly.AddArc(start.X, start.Y, end.X, end.Y, radius);
                                        }
                                    } else {
                                        cPoly.AddLine(start.X, start.Y, end.X, end.Y);
                                    }
                                }
                                // The closing segment runs from the last vertex back to vertex 0
                                // and uses the bulge stored at the last vertex. Its ends are not
                                // registered or checked again, since both were already handled as
                                // segment ends in the loop.
                                if (poly.Closed) {
                                    // if (closed) 
                                    Point3d start = poly.GetPoint3dAt(poly.NumberOfVertices - 1);
                                    Point3d end = poly.GetPoint3dAt(0);

                                    TransformOut(ref start);
                                    TransformOut(ref end);

                                    double bulge = poly.GetBulgeAt(poly.NumberOfVertices - 1);
                                    if (Math.Abs(bulge) > 0.001) {
                                        CircularArc2d arcSegment = poly.GetArcSegment2dAt(poly.NumberOfVertices - 1);

                                        double radius = arcSegment.Radius;
                                        Arc coreArc = new Arc(new Point3d(arcSegment.Center.X, arcSegment.Center.Y, 0), arcSegment.Radius, arcSegment.StartAngle, arcSegment.EndAngle);

                                        int direc = (Math.Sign(bulge)) * -1;

                                        radius *= direc;
                                        if (coreArc.TotalAngle > Math.PI) {
                                            // in two arcs
                                            GeoArc geoArc = new GeoArc();
                                            bool retArc = geoArc.Create(end.X, end.Y, start.X, start.Y, radius);
                                            double direction = GeoTool.Get().CoordDirection(start.X, start.Y, end.X, end.Y) + (Math.PI / 2.0);
                                            GeoPoint CP = new GeoPoint();
                                            bool retCP = GeoTool.Get().CalculatePointVector(geoArc.CP, radius, direction, ref CP);

                                            cPoly.AddArc(start.X, start.Y, CP.X, CP.Y, radius);
                                            cPoly.AddArc(CP.X, CP.Y, end.X, end.Y, radius);
                                        } else {
                                            cPoly.AddArc(start.X, start.Y, end.X, end.Y, radius);
                                        }
                                    } else {
                                        cPoly.AddLine(start.X, start.Y, end.X, end.Y);
                                    }
                                }
                            } else {
                                // The 2D polyline is exploded into lines and arcs. Lines have
                                // their end points transformed, and arcs are cloned and
                                // transformed as whole entities.
                                Polyline2d poly2d = dbEntity as Polyline2d;
                                if (poly2d != null) {
                                    CAD_ConnectedCurve cCurve = new BralaVel.CAD_ConnectedCurve();
                                    cCurve.ConstantWidth = poly2d.ConstantWidth;
                                    this.CADLAYEROBJECT.CADObjectList.Add(cCurve);
                                    cadObject = cCurve;

                                    DBObjectCollection objCol = new DBObjectCollection();
                                    dbEntity.Explode(objCol);
                                    foreach (DBObject subObj in objCol) {
                                        Line dbLine = subObj as Line;
                                        if (dbLine != null) {
                                            var start = dbLine.StartPoint;
                                            var end = dbLine.EndPoint;

                                            TransformOut(ref start);
                                            TransformOut(ref end);

                                            AddAdditionalPoint(start.X, start.Y, start.Z);
                                            AddAdditionalPoint(end.X, end.Y, end.Z);

                                            cCurve.AddLine(start.X, start.Y, end.X, end.Y);
                                            bool dummyCheck = PerformCoordinateCheck(cCurve, start);
                                            dummyCheck = PerformCoordinateCheck(cCurve, end);
                                        } else {
                                            Arc subArc = subObj as Arc;
                                            if (subArc != null) {
                                                subArc = (Arc)subArc.Clone();
                                                TransformEntityOut(subArc);
                                                var start = subArc.StartPoint;
                                                var end = subArc.EndPoint;

                                                AddAdditionalPoint(start.X, start.Y, start.Z);
                                                AddAdditionalPoint(end.X, end.Y, end.Z);

                                                // Exploded arcs always get a negated radius here,
                                                // whatever their normal. CheckArcDirection is called
                                                // once after all segments are in the curve.
                                                double radius = subArc.Radius * -1.0;

                                                cCurve.AddArc(start.X, start.Y, end.X, end.Y, radius);
                                                bool dummyCheck = PerformCoordinateCheck(cCurve, start);
                                                dummyCheck = PerformCoordinateCheck(cCurve, end);
                                            }
                                        }
                                    }
                                    cCurve.CheckArcDirection();
                                } else {
                                    // The first pass only looks for a fit vertex. If it finds one,
                                    // the polyline is exploded and each piece is converted by
                                    // recursion. Otherwise the vertices become one CAD_Polyline.
                                    Polyline3d poly3d = dbEntity as Polyline3d;
                                    if (poly3d != null) {
                                        bool simple = false;
                                        foreach (ObjectId vID in poly3d) {
                                            using (DBObject dbObj = vID.GetObject(OpenMode.ForRead)) {
                                                PolylineVertex3d vert = dbObj as PolylineVertex3d;
                                                if (vert != null) {
                                                    if (vert.VertexType == Vertex3dType.FitVertex) {
                                                        simple = true;
                                                        break;
                                                    }
                                                }
                                            }
                                        }

                                        if (!simple) {
                                            // 'normal' polyline
                                            CAD_Polyline cPoly = new BralaVel.CAD_Polyline();
                                            this.CADLAYEROBJECT.CADObjectList.Add(cPoly);
                                            cadObject = cPoly;
                                            foreach (ObjectId vID in poly3d) {
                                                using (DBObject dbObj = vID.GetObject(OpenMode.ForRead)) {
                                                    PolylineVertex3d vert = dbObj as PolylineVertex3d;
                                                    if (vert != null) {
                                                        
                                                        // This overload clones the vertex before
                                                        // transforming it, so vert now refers to the copy
                                                        // and the database vertex stays unchanged.
                                                        this.TransformOut(ref vert);

                                                        // Control, simple and fit vertices are added with
                                                        // their transformed X, Y and Z. Any other vertex
                                                        // type is not added, but it still goes through the
                                                        // coordinate check.
                                                        if (vert.VertexType == Vertex3dType.ControlVertex || vert.VertexType == Vertex3dType.SimpleVertex) {
                                                            BralaVel.CAD_Vertex_3D modelVert = cPoly.AddPoint(vert.Position.X, vert.Position.Y, vert.Position.Z);
                                                        } else if (vert.VertexType == Vertex3dType.FitVertex) {
                                                            BralaVel.CAD_Vertex_3D modelVert = cPoly.AddPoint(vert.Position.X, vert.Position.Y, vert.Position.Z);
                                                        }

                                                        bool dummyCheck = this.PerformCoordinateCheck(cPoly, vert);

                                                    }
                                                }
                                            }
                                            // For a closed polyline a copy of the first vertex is
                                            // added when the last vertex lies more than 0.00001
                                            // away in 2D. Example: first (0, 0) and last (10, 0)
                                            // add (0, 0, z), and last (0, 0.000001) adds nothing.
                                            if (poly3d.Closed) {
                                                if (cPoly.Vertices.Count > 1) {
                                                    BralaVel.CAD_Vertex_3D firstPoint = (BralaVel.CAD_Vertex_3D)cPoly.Vertices[0];
                                                    BralaVel.CAD_Vertex_3D lastPoint = (BralaVel.CAD_Vertex_3D)cPoly.Vertices[cPoly.Vertices.Count - 1];
                                                    if (GeoTool.Get().CoordDistance2D(firstPoint.X, firstPoint.Y, lastPoint.X, lastPoint.Y) > 0.00001) {
                                                        BralaVel.CAD_Vertex_3D verTool = cPoly.AddPoint(firstPoint.X, firstPoint.Y, firstPoint.Z);
                                                    }
                                                }
                                            }
                                        } else {
                                            // fitted curve, so explode
                                            DBObjectCollection objCol = new DBObjectCollection();
                                            dbEntity.Explode(objCol);
                                            if (objCol.Count > 0) {
                                                foreach (DBObject subObj in objCol) {
                                                    Entity subEnt = subObj as Entity;
                                                    if (subEnt != null) {
                                                        // Exploded pieces are converted with the parent's
                                                        // layer record and with checkLayer false. Their
                                                        // coordinates still go through the current matrix
                                                        // stack inside the recursion.
                                                        PerformLoadEntityData(subEnt, layer, false);
                                                    }
                                                }
                                            }
                                        }
                                    } else {
                                        // The text is cloned and transformed. Its position and a
                                        // second point from CalculatePointVector, using length 1.0
                                        // and the text rotation, give the two vertices that carry
                                        // its direction.
                                        DBText text = dbEntity as DBText;
                                        if (text != null) {
                                            text = (DBText)text.Clone();
                                            TransformEntityOut(text);
                                            var pos = text.Position;

                                            GeoPoint in_point = new GeoPoint();
                                            GeoPoint out_point = new GeoPoint();
                                            in_point.setCoord(pos.X, pos.Y);
                                            GeoTool.Get().CalculatePointVector(in_point, 1.0, text.Rotation, ref out_point);

                                            BralaVel.CAD_Text_Line cText = new BralaVel.CAD_Text_Line();
                                            int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cText);
                                            cadObject = cText;
                                            cText.Vertex1.X = in_point.X;
                                            cText.Vertex1.Y = in_point.Y;
                                            cText.Vertex2.X = out_point.X;
                                            cText.Vertex2.Y = out_point.Y;

                                            cText.TextString = text.TextString;
                                            cText.TextSize = text.Height;
                                            cText.OnMatrixPoint = BralaVel.CAD_Text_Line.TextOnMatrixDef.Point;
                                            cText.AligmentOnLine = BralaVel.CAD_Text_Line.TextAlignmentDef.Left;
                                            cText.TextColor = GetObjectColor(dbEntity, layer);
                                            bool dummyCheck = PerformCoordinateCheck(cText, in_point);
                                            dummyCheck = PerformCoordinateCheck(cText, out_point);
                                        } else {
                                            // Table derives from BlockReference, so WorldDraw
                                            // walks the table's block with withText false. That
                                            // loads its lines but skips DBText and MText, and the
                                            // cell texts are laid out again by the loops below.
                                            Table table = dbEntity as Table;
                                            if (table != null) {
                                                this.WorldDraw(dbEntity, layer, false);
                                                Point3d tPos = table.Position;
                                                double vsub = 0.0;
                                                // Cells are visited row by row. vsub adds up row
                                                // heights and hsub adds up column widths, so each
                                                // cell's lines start at the cell's top-left offset
                                                // from table.Position.
                                                for (int row = 0; row < table.Rows.Count; row++) {
                                                    double hsub = 0.0;
                                                    for (int col = 0; col < table.Columns.Count; col++) {
                                                        // The cell text height is enlarged by 1.6 and used
                                                        // as both line spacing and text size. Example:
                                                        // height 2.5 gives 4.0, so the lines of a cell sit
                                                        // at 4, 8, 12 and so on below the cell's top.
                                                        double fontheight = table.GetTextHeight(row, col, 0) * 1.6;
                                                        double yCount = fontheight; //to count the number of lines in cell.
                                                        // The cell text is split at newline characters. Any
                                                        // line containing "%%u" is dropped entirely before
                                                        // the formatting codes are removed.
                                                        var splitnewline = Regex.Split(table.GetTextString(row, col, 0, FormatOption.FormatOptionNone), "\\n").Where(s => !s.Contains("%%u"));
                                                        double maxLineWidth = yCount;
                                                        foreach (string textLine in splitnewline) {
                                                            string cleanLine = RemoveFormattingCodes(textLine);
                                                            var countOfSubLines = new List<string>();
                                                            // The width is estimated as characters times
                                                            // fontheight / 1.8 and compared with the whole
                                                            // table's width. Example: 20 characters at
                                                            // fontheight 4 give about 44.4. Against a table 20
                                                            // wide, that is 2 parts of 10 characters.
                                                            double textWidth = cleanLine.Length * (fontheight / 1.8);
                                                            if (textWidth > table.Width) {
                                                                countOfSubLines.AddRange(SplitIntoParts(cleanLine, cleanLine.Length / (int)(textWidth / table.Width)));
                                                            } else {
                                                                countOfSubLines.Add(cleanLine);
                                                            }
                                                            foreach (var multiLine in countOfSubLines) {
                                                                GeoPoint in_point = new GeoPoint();
                                                                GeoPoint out_point = new GeoPoint();
                                                                // maxLineWidth first equals one line height and
                                                                // grows by fontheight after each line. Successive
                                                                // lines and sub-lines of one cell therefore step
                                                                // down one line each.
                                                                in_point.setCoord(tPos.X + hsub, tPos.Y - vsub - maxLineWidth);
                                                                GeoTool.Get().CalculatePointVector(in_point, 1.0, table.Rotation, ref out_point);
                                                                BralaVel.CAD_Text_Line cText = new BralaVel.CAD_Text_Line();
                                                                int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cText);
                                                                cadObject = cText;
                                                                cText.Vertex1.X = in_point.X;
                                                                cText.Vertex1.Y = in_point.Y;
                                                                cText.Vertex2.X = out_point.X;
                                                                cText.Vertex2.Y = out_point.Y;

                                                                cText.TextString = multiLine;
                                                                cText.TextSize = fontheight;
                                                                cText.OnMatrixPoint = BralaVel.CAD_Text_Line.TextOnMatrixDef.Point;
                                                                cText.AligmentOnLine = BralaVel.CAD_Text_Line.TextAlignmentDef.Left;
                                                                cText.TextColor = GetObjectColor(dbEntity, layer);
                                                                maxLineWidth += fontheight;
                                                            }
                                                        }
                                                        hsub += table.Columns[col].Width;
                                                    }
                                                    vsub += table.Rows[row].Height;
                                                }
                                            } else {
                                                // MText is cloned, transformed and exploded into
                                                // DBText fragments. Each fragment becomes a text
                                                // line whose size is its height times
                                                // TEXTSIZE_FACTOR, and whose colour comes from the
                                                // MText entity and its layer.
                                                MText mText = dbEntity as MText;
                                                if (mText != null) {
                                                    mText = (MText)mText.Clone();
                                                    TransformEntityOut(mText);
                                                    DBObjectCollection objCol = new DBObjectCollection();
                                                    // The transformed clone is exploded, so the text
                                                    // positions go through the block transforms.
                                                    mText.Explode(objCol);

                                                    foreach (DBObject obj in objCol) {
                                                        DBText subText = obj as DBText;
                                                        if (subText != null) {
                                                            var pos = subText.Position;

                                                            GeoPoint in_point = new GeoPoint();
                                                            GeoPoint out_point = new GeoPoint();
                                                            in_point.setCoord(pos.X, pos.Y);
                                                            bool dummy = GeoTool.Get().CalculatePointVector(in_point, 1.0, subText.Rotation, ref out_point);

                                                            double textSize = subText.Height * TEXTSIZE_FACTOR;

                                                            CAD_Text_Line cText = new BralaVel.CAD_Text_Line();
                                                            int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cText);
                                                            cadObject = cText;
                                                            cText.Vertex1.X = in_point.X;
                                                            cText.Vertex1.Y = in_point.Y;
                                                            cText.Vertex2.X = out_point.X;
                                                            cText.Vertex2.Y = out_point.Y;

                                                            cText.TextString = subText.TextString;
                                                            cText.TextSize = textSize;
                                                            cText.OnMatrixPoint = BralaVel.CAD_Text_Line.TextOnMatrixDef.Point;
                                                            cText.AligmentOnLine = BralaVel.CAD_Text_Line.TextAlignmentDef.Left;
                                                            cText.TextColor = GetObjectColor(dbEntity, layer);

                                                            bool dummyCheck = PerformCoordinateCheck(cText, in_point);
                                                            dummyCheck = PerformCoordinateCheck(cText, out_point);
                                                        }
                                                    }
                                                } else {
                                                    // A reference whose normal is more than 0.001 rad
                                                    // off the Z axis asks once per load whether to load
                                                    // it. Only Yes loads these references, while No and
                                                    // Cancel both skip them and add to the error count.
                                                    BlockReference blockRef = dbEntity as BlockReference;
                                                    if (blockRef != null) {
                                                        var norm = blockRef.Normal;
                                                        var vert = new Vector3d(0, 0, 1);
                                                        double angle = norm.GetAngleTo(vert);
                                                        bool loadRef = true;
                                                        if (angle > 0.001) {
                                                            if (this._isFirstError) {
                                                                DialogResult showDialog = MessageBox.Show(Strings.BlockReferenceLoad3DDialog, Strings.WarnMessageTitle, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                                                                this._loadReference3D = showDialog == DialogResult.Yes;
                                                                this._isFirstError = false;
                                                            }
                                                            if (!this._loadReference3D) {
                                                                loadRef = false;
                                                            }
                                                        }

                                                        if (!loadRef) {
                                                            _currentBlockReference = null;
                                                            _errorCounterBlockref += 1;
                                                        } else {
                                                            _currentBlockReference = blockRef;

                                                            BralaVel.CAD_ObjectLayer_LayerData_Entry layerData = CADLAYEROBJECT.LAYERData.GetLayerByName(layer.Name);
                                                            // When LoadAttributes has stored the block as a
                                                            // point, the block contents are not read. Otherwise
                                                            // its transform is pushed, every entity of its block
                                                            // record is converted with checkLayer false, and the
                                                            // transform is removed again.
                                                            if (!this.LoadAttributes(blockRef)) {
                                                                var matrixRef = blockRef.BlockTransform;

                                                                // Nested blocks push further transforms.
                                                                // TransformOut then applies them from the last one
                                                                // to the first, so the innermost block's transform
                                                                // is applied first.
                                                                this._matrixStack.Add(matrixRef);

                                                                using (BlockTableRecord btr = (BlockTableRecord)blockRef.BlockTableRecord.GetObject(OpenMode.ForRead)) {
                                                                    foreach (ObjectId entid in btr) {
                                                                        using (Entity ent = (Entity)entid.GetObject(OpenMode.ForRead, false, true)) {
                                                                            ObjectId layerId = ent.LayerId;
                                                                            using (LayerTableRecord subLayer = (LayerTableRecord)layerId.GetObject(OpenMode.ForRead)) {
                                                                                LoadEntityData(ent, subLayer, false);
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                                // The transform is removed once the block's entities
                                                                // have been read, so the next entities of the
                                                                // enclosing space are not affected by it.
                                                                bool dummyStack = _matrixStack.Remove(matrixRef);
                                                            }
                                                            _currentBlockReference = null;
                                                        }
                                                    } else {
                                                        Face face = dbEntity as Face;
                                                        if (face != null) {
                                                            // Only face vertices 0 to 2 are read, so the face is
                                                            // stored as one triangle.
                                                            var pointA = face.GetVertexAt(0);
                                                            var pointB = face.GetVertexAt(1);
                                                            var pointC = face.GetVertexAt(2);

                                                            TransformOut(ref pointA);
                                                            TransformOut(ref pointB);
                                                            TransformOut(ref pointC);

                                                            BralaVel.CAD_Triangle cFace = new BralaVel.CAD_Triangle();
                                                            
                                                            int newObjectIndex = CADLAYEROBJECT.CADObjectList.Add(cFace);
                                                            cadObject = cFace;

                                                            cFace.V1.X = pointA.X;
                                                            cFace.V1.Y = pointA.Y;
                                                            cFace.V1.Z = pointA.Z;

                                                            cFace.V2.X = pointB.X;
                                                            cFace.V2.Y = pointB.Y;
                                                            cFace.V2.Z = pointB.Z;

                                                            cFace.V3.X = pointC.X;
                                                            cFace.V3.Y = pointC.Y;
                                                            cFace.V3.Z = pointC.Z;

                                                            bool dummyCheck = PerformCoordinateCheck(cFace, pointA);
                                                            dummyCheck = PerformCoordinateCheck(cFace, pointB);
                                                            dummyCheck = PerformCoordinateCheck(cFace, pointC);
                                                        } else {
                                                            Hatch hatch = dbEntity as Hatch;
                                                            if (hatch != null) {
                                                                // Hatches are converted only when
                                                                // ConvertHatchToGARVOTOR is set. Solid fills become
                                                                // filled loops, and other patterns are exploded into
                                                                // their lines and arcs. Both kinds go into
                                                                // CADLAYERHATCH.
                                                                if (GARVOTOR_ConversionDef.Get().ConvertHatchToGARVOTOR) {

                                                                    if (hatch.IsSolidFill) {
                                                                        CAD_HatchSolid cHatch = new BralaVel.CAD_HatchSolid();
                                                                        int newObjectIndex = CADLAYERHATCH.CADObjectList.Add(cHatch);
                                                                        cadObject = cHatch;

                                                                        for (int i_loop = hatch.NumberOfLoops, j = 0; j < i_loop; j++) {
                                                                            HatchLoop hLoop = hatch.GetLoopAt(j);
                                                                            if (hLoop.IsPolyline) {
                                                                                BulgeVertexCollection bVerts = hLoop.Polyline;

                                                                                CAD_HatchLoop cLoop = new BralaVel.CAD_HatchLoop();
                                                                                int newLoopIndex = cHatch.LoopList.Add(cLoop);
                                                                                // k runs to Count inclusive, and the last pass pairs
                                                                                // the last vertex with vertex 0 to close the loop.
                                                                                // Example: 4 vertices give edges 0-1, 1-2, 2-3 and
                                                                                // 3-0.
                                                                                for (int k = 1; k <= bVerts.Count; k++) {
                                                                                    BulgeVertex curVert, nextVert;
                                                                                    if (k < bVerts.Count) {
                                                                                        curVert = bVerts[k - 1];
                                                                                        nextVert = bVerts[k];
                                                                                    } else {
                                                                                        curVert = bVerts[bVerts.Count - 1];
                                                                                        nextVert = bVerts[0];
                                                                                    }

                                                                                    Point3d p1 = new Point3d(curVert.Vertex.X, curVert.Vertex.Y, 0);
                                                                                    Point3d p2 = new Point3d(nextVert.Vertex.X, nextVert.Vertex.Y, 0);

                                                                                    TransformOut(ref p1);
                                                                                    TransformOut(ref p2);

                                                                                    AddAdditionalPoint(p1.X, p1.Y, p1.Z);
                                                                                    AddAdditionalPoint(p2.X, p2.Y, p2.Z);

                                                                                    bool dummyCheck = PerformCoordinateCheck(cHatch, p1);
                                                                                    dummyCheck = PerformCoordinateCheck(cHatch, p2);

                                                                                    double bulge = curVert.Bulge;
                                                                                    if (Math.Abs(bulge) > 0.001) {
                                                                                        // A bulge is the tangent of a quarter of the
                                                                                        // included angle. Twice its arctangent is therefore
                                                                                        // half that angle, and the radius is half the chord
                                                                                        // over its sine. Example: bulge 1 gives a half angle
                                                                                        // of π/2, so a chord of 10 gives radius 5, and the
                                                                                        // sign rule makes it -5.
                                                                                        double halfAngle = (Math.Atan(Math.Abs(bulge))) * 2.0;
                                                                                        double dist = GeoTool.Get().CoordDistance2D(p1.X, p1.Y, p2.X, p2.Y)/2.0 / Math.Sin(halfAngle);
                                                                                        int direc = (Math.Sign(bulge)) * -1;
                                                                                        dist *= direc;
                                                                                        cLoop.AddArc(p1.X, p1.Y, p2.X, p2.Y, dist);
                                                                                    } else {
                                                                                        cLoop.AddLine(p1.X, p1.Y, p2.X, p2.Y);
                                                                                    }
                                                                                }
                                                                            } else {
                                                                                // Loops made of edge curves accept lines, line
                                                                                // segments and circular arcs. Lines and segments are
                                                                                // handled the same way, and other curve types are
                                                                                // ignored.
                                                                                var curves = hLoop.Curves;
                                                                                if (curves != null) {
                                                                                    if (curves != null) {
                                                                                        CAD_HatchLoop cLoop = new BralaVel.CAD_HatchLoop();
                                                                                        cHatch.LoopList.Add(cLoop);
                                                                                        foreach (Curve2d curve in curves) {
                                                                                            Line2d l2d = curve as Line2d;
                                                                                            if (l2d != null) {
                                                                                                Point3d start = new Point3d(l2d.StartPoint.X, l2d.StartPoint.Y, 0.0);
                                                                                                Point3d end = new Point3d(l2d.EndPoint.X, l2d.EndPoint.Y, 0.0);

                                                                                                TransformOut(ref start);
                                                                                                TransformOut(ref end);

                                                                                                cLoop.AddLine(start.X, start.Y, end.X, end.Y);
                                                                                                bool dummyCheck = PerformCoordinateCheck(cHatch, start);
                                                                                                dummyCheck = PerformCoordinateCheck(cHatch, end);
                                                                                            } else {
                                                                                                LineSegment2d ls2d = curve as LineSegment2d;
                                                                                                if (ls2d != null) {
                                                                                                    Point3d start = new Point3d(ls2d.StartPoint.X, ls2d.StartPoint.Y, 0.0);
                                                                                                    Point3d end = new Point3d(ls2d.EndPoint.X, ls2d.EndPoint.Y, 0.0);

                                                                                                    TransformOut(ref start);
                                                                                                    TransformOut(ref end);

                                                                                                    cLoop.AddLine(start.X, start.Y, end.X, end.Y);
                                                                                                    bool dummyCheck = PerformCoordinateCheck(cHatch, start);
                                                                                                    dummyCheck = PerformCoordinateCheck(cHatch, end);
                                                                                                } else {
                                                                                                    CircularArc2d ca2d = curve as CircularArc2d;
                                                                                                    if (ca2d != null) {
                                                                                                        Arc hatchArc = new Arc(new Point3d(ca2d.Center.X, ca2d.Center.Y, 0), ca2d.Radius, ca2d.StartAngle, ca2d.EndAngle);
                                                                                                        // A full circle, with a swept angle of exactly 2π or
                                                                                                        // 0, becomes two half arcs between the points below
                                                                                                        // and above the transformed centre. Clockwise
                                                                                                        // circles keep a positive radius, and
                                                                                                        // counter-clockwise ones get a negative one.
                                                                                                        if ((hatchArc.TotalAngle == 2.0 * Math.PI) || (hatchArc.TotalAngle == 0.0)) {
                                                                                                            // Umrechung in CAD-Shape
                                                                                                            Point3d center = hatchArc.Center;
                                                                                                            TransformOut(ref center);
                                                                                                            double dist = ca2d.Radius;
                                                                                                            if (!ca2d.IsClockWise) {
                                                                                                                dist *= -1.0;
                                                                                                            }
                                                                                                            // The radius is scaled by the stacked block
                                                                                                            // transforms, because the centre was transformed
                                                                                                            // too.
                                                                                                            TransformDistanceOut(ref dist);
                                                                                                            // Example: centre (0, 0), radius 3, clockwise and
                                                                                                            // not scaled gives arcs from (0, -3) to (0, 3) and
                                                                                                            // back, each with radius 3.
                                                                                                            cLoop.AddArc(center.X, center.Y - dist, center.X, center.Y + dist, dist);
                                                                                                            cLoop.AddArc(center.X, center.Y + dist, center.X, center.Y - dist, dist);

                                                                                                        } else {
                                                                                                            // A partial arc keeps the radius from the curve,
                                                                                                            // negated when counter-clockwise. Only its end
                                                                                                            // points are transformed.
                                                                                                            Point3d start = new Point3d(ca2d.StartPoint.X, ca2d.StartPoint.Y, 0.0);
                                                                                                            Point3d end = new Point3d(ca2d.EndPoint.X, ca2d.EndPoint.Y, 0.0);
                                                                                                            TransformOut(ref start);
                                                                                                            TransformOut(ref end);
                                                                                                            double dist = ca2d.Radius;
                                                                                                            if (!ca2d.IsClockWise) {
                                                                                                                dist *= -1.0;
                                                                                                            }

                                                                                                            cLoop.AddArc(start.X, start.Y, end.X, end.Y, dist);

                                                                                                            bool dummyCheck = PerformCoordinateCheck(cHatch, start);
                                                                                                            dummyCheck = PerformCoordinateCheck(cHatch, end);
                                                                                                        }
                                                                                                    }
                                                                                                }
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    } else {
                                                                        // The pattern is exploded into lines and arcs that
                                                                        // go into CurveList, each coloured on its own.
                                                                        // cadObject is not set here, so the final
                                                                        // colour-and-layer step does not run for this hatch.
                                                                        CAD_HatchCurves cHatch = new BralaVel.CAD_HatchCurves();
                                                                        int newObjectIndex = CADLAYERHATCH.CADObjectList.Add(cHatch);

                                                                        DBObjectCollection objCol = new DBObjectCollection();
                                                                        dbEntity.Explode(objCol);
                                                                        foreach (DBObject subObj in objCol) {
                                                                            Line dbLine = subObj as Line;
                                                                            if (dbLine != null) {
                                                                                var start = dbLine.StartPoint;
                                                                                var end = dbLine.EndPoint;

                                                                                TransformOut(ref start);
                                                                                TransformOut(ref end);

                                                                                CAD_Line newLine = new BralaVel.CAD_Line(start.X, start.Y, start.Z, end.X, end.Y, end.Z);
                                                                                int newCurveIndex = cHatch.CurveList.Add(newLine);
                                                                                SetObjectColor(dbEntity, layer, newLine);
                                                                                bool dummyLine = PerformCoordinateCheck(newLine, start);
                                                                                dummyLine = PerformCoordinateCheck(newLine, end);
                                                                            } else {
                                                                                Arc subArc = subObj as Arc;
                                                                                if (subArc != null) {
                                                                                    var start = subArc.StartPoint;
                                                                                    var end = subArc.EndPoint;

                                                                                    TransformOut(ref start);
                                                                                    TransformOut(ref end);

                                                                                    // The arc's radius is negated as in the 2D polyline
                                                                                    // branch, and its end points are transformed
                                                                                    // directly without cloning.
                                                                                    double radius = subArc.Radius * -1.0;

                                                                                    CAD_Arc newArc = new BralaVel.CAD_Arc(start.X, start.Y, end.X, end.Y, radius);
                                                                                    int newCurveIndex = cHatch.CurveList.Add(newArc);
                                                                                    SetObjectColor(dbEntity, layer, newArc);
                                                                                    bool dummyCheck = PerformCoordinateCheck(newArc, start);
                                                                                    dummyCheck = PerformCoordinateCheck(newArc, end);
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            } else {
                                                                // A solid becomes a filled loop through corners 0,
                                                                // 1, 3 and 2 and back to 0. If reading corner 3
                                                                // throws, the loop is rebuilt from corners 0, 1 and
                                                                // 2. The fallback adds to the same loop, so any
                                                                // edges added before the exception stay in it.
                                                                Solid solid = dbEntity as Solid;
                                                                if (solid != null) {
                                                                    CAD_HatchSolid cHatch = new BralaVel.CAD_HatchSolid();
                                                                    int newObjectIndex = CADLAYERHATCH.CADObjectList.Add(cHatch);

                                                                    cadObject = cHatch;

                                                                    CAD_HatchLoop cLoop = new BralaVel.CAD_HatchLoop();
                                                                    int newLoopIndex = cHatch.LoopList.Add(cLoop);

                                                                    try {
                                                                        var start = solid.GetPointAt(0);
                                                                        var end = solid.GetPointAt(1);

                                                                        var block = solid.GetPointAt(3);
                                                                        var finish = solid.GetPointAt(2);

                                                                        TransformOut(ref start);
                                                                        TransformOut(ref end);
                                                                        TransformOut(ref block);
                                                                        TransformOut(ref finish);

                                                                        cLoop.AddLine(start.X, start.Y, start.Z, end.X, end.Y, end.Z);
                                                                        cLoop.AddLine(end.X, end.Y, end.Z, block.X, block.Y, block.Z);
                                                                        cLoop.AddLine(block.X, block.Y, block.Z, finish.X, finish.Y, finish.Z);
                                                                        cLoop.AddLine(finish.X, finish.Y, finish.Z, start.X, start.Y, start.Z);

                                                                        bool dummyCheck = PerformCoordinateCheck(cHatch, start);
                                                                        dummyCheck = PerformCoordinateCheck(cHatch, end);
                                                                        dummyCheck = PerformCoordinateCheck(cHatch, block);
                                                                        dummyCheck = PerformCoordinateCheck(cHatch, finish);
                                                                    } catch {
                                                                        var start = solid.GetPointAt(0);
                                                                        var end = solid.GetPointAt(1);
                                                                        var finish = solid.GetPointAt(2);

                                                                        TransformOut(ref start);
                                                                        TransformOut(ref end);
                                                                        TransformOut(ref finish);

                                                                        cLoop.AddLine(start.X, start.Y, start.Z, end.X, end.Y, end.Z);
                                                                        cLoop.AddLine(end.X, end.Y, end.Z, finish.X, finish.Y, finish.Z);
                                                                        cLoop.AddLine(finish.X, finish.Y, finish.Z, start.X, start.Y, start.Z);

                                                                        bool dummyCheck = PerformCoordinateCheck(cHatch, start);
                                                                        dummyCheck = PerformCoordinateCheck(cHatch, end);
                                                                        dummyCheck = PerformCoordinateCheck(cHatch, finish);
                                                                    }
                                                                } else {
                                                                    #region skip
                                                                    // Viewports produce nothing, and cadObject stays
                                                                    // null.
                                                                    Teigha.DatabaseServices.Viewport viewport = dbEntity as Teigha.DatabaseServices.Viewport;
                                                                    if (viewport != null) {
                                                                        // viewports are skipped
                                                                    } else {
                                                                        #region teigha
                                                                        // Other types are exploded and their pieces
                                                                        // converted by recursion. If an explode yields no
                                                                        // pieces, nothing is loaded. Only when exploding
                                                                        // throws is the entity passed to WorldDraw.
                                                                        bool usedTeigha = false;
                                                                        try {
                                                                            DBObjectCollection objCol = new DBObjectCollection();
                                                                            dbEntity.Explode(objCol);
                                                                            if (objCol.Count > 0) {
                                                                                usedTeigha = false;
                                                                                foreach (DBObject subObj in objCol) {
                                                                                    Entity subEnt = subObj as Entity;
                                                                                    if (subEnt != null) {
                                                                                        PerformLoadEntityData(subEnt, layer, false);
                                                                                    }
                                                                                }
                                                                            }
                                                                        } catch {
                                                                            usedTeigha = true;
                                                                        }
                                                                        #endregion
                                                                        if (usedTeigha) {
                                                                            // Block references are handled earlier, so this call
                                                                            // takes WorldDraw's other path, which uses the
                                                                            // shared dumper.
                                                                            this.WorldDraw(dbEntity, layer);
                                                                        }
                                                                    }
                                                                    #endregion skip
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Colour and line width come from the entity, and the layer entry is looked up by the
            // layer's name in CADLAYEROBJECT.
            if (cadObject != null) {
                SetObjectColor(dbEntity, layer, cadObject);
                SetObjectLayer(layer, cadObject, this.CADLAYEROBJECT);
            }
        
        }
        /// <summary>
        /// Removes each "{\" group up to its last semicolon, then any remaining braces. The match
        /// is greedy. Example: "{\fA;Text}" becomes "Text", while "{\fA;x;y}" becomes "y".
        /// </summary>
        private string RemoveFormattingCodes(string original) {
            return Regex.Replace(original, @"{\\.+(;)|{|}", "");
        }

        /// <summary>
        /// Splitting on a capturing group returns the captured chunks with empty strings between
        /// them, which are filtered out. Example: "abcdefg" with maxLength 3 gives "abc", "def",
        /// "g". maxLength must be at least 1, because a pattern such as ".{1,0}" is rejected by
        /// Regex.
        /// </summary>
        internal static IEnumerable<string> SplitIntoParts(string input, int maxLength) {
            string[] parts = Regex.Split(input, "(.{1," + maxLength.ToString() + "})");
            return parts.Where(x => x.Length > 0);
        }

        /// <summary>
        /// attaches attributes in a BlockReference
        /// </summary>
        /// <remarks>written 26.10.2011</remarks>
        private bool LoadAttributes(BlockReference attribBlockReference) {
            // Returns true only when the block was stored as a point. The caller then skips the
            // block's contents.
            bool returnValue = false;
            // analyzing all subobjects for attributes
            CAD_Point_GEODATA cPointData = null;
            if (GARVOTOR_ConversionDef.Get().ConvertBlockrefWithZAsPointToModule || GARVOTOR_ConversionDef.Get().ConvertBlockrefWithAttribAsPointToModule) {
                var pPos = attribBlockReference.Position;

                bool addPoint = true;
                // Without the attribute option, blocks whose untransformed Z is within 0.001 of
                // zero are not turned into points.
                if (!GARVOTOR_ConversionDef.Get().ConvertBlockrefWithAttribAsPointToModule) {
                    if (Math.Abs(pPos.Z) < 0.001) {
                        addPoint = false;
                    }
                }
                if (addPoint) {
                    TransformOut(ref pPos);
                    // The transformed insertion point must lie inside the window. Otherwise the
                    // method returns false, and the block contents are read normally.
                    if (PerformCoordinateCheck(pPos.X, pPos.Y)) {
                        cPointData = new BralaVel.CAD_Point_GEODATA();
                        cPointData.Coordinates.X = pPos.X;
                        cPointData.Coordinates.Y = pPos.Y;
                        cPointData.Coordinates.Z = pPos.Z;
                        // From here the point must earn its place, either through a matching
                        // attribute or through the Z fallback below.
                        addPoint = false;
                        AttributeCollection attCol = attribBlockReference.AttributeCollection;
                        // Every attribute whose transformed position is inside the window becomes
                        // a text line in CADLAYEROBJECT, even when the point itself is later not
                        // added. Attributes outside the window are ignored completely, including
                        // their tags.
                        for (int j = 0; j < attCol.Count; j++) {
                            ObjectId attId = attCol[j];
                            using (DBObject obj = attId.GetObject(OpenMode.ForRead, false, true)) {
                                AttributeReference attRef = obj as AttributeReference;
                                if (attRef != null) {
                                    string text = attRef.TextString;
                                    string tag = attRef.Tag;
                                    // Multi-line attributes take their text from MTextAttribute
                                    // instead of TextString.
                                    if (attRef.IsMTextAttribute) {
                                        text = attRef.MTextAttribute.Text;
                                    }

                                    var textPos = attRef.Position;

                                    TransformOut(ref textPos);
                                    if (PerformCoordinateCheck(textPos.X, textPos.Y)) {
                                        double size = attRef.Height;
                                        double angle = attRef.Rotation;

                                        GeoPoint in_point = new GeoPoint();
                                        GeoPoint out_point = new GeoPoint();
                                        in_point.setCoord(textPos.X, textPos.Y);
                                        bool dummyCalc = GeoTool.Get().CalculatePointVector(in_point, 1.0, angle, ref out_point);

                                        CAD_Text_Line cTextLine = new BralaVel.CAD_Text_Line();
                                        this.CADLAYEROBJECT.CADObjectList.Add(cTextLine);
                                        cTextLine.Vertex1.X = in_point.X;
                                        cTextLine.Vertex1.Y = in_point.Y;
                                        cTextLine.Vertex2.X = out_point.X;
                                        cTextLine.Vertex2.Y = out_point.Y;
                                        cTextLine.TextString = text;
                                        cTextLine.TextSize = size;
                                        cTextLine.OnMatrixPoint = BralaVel.CAD_Text_Line.TextOnMatrixDef.Point;
                                        cTextLine.AligmentOnLine = BralaVel.CAD_Text_Line.TextAlignmentDef.Left;
                                        LayerTableRecord layer;
                                        // The layer record is opened only to read the colour and
                                        // is disposed right after.
                                        using (layer = (LayerTableRecord)attribBlockReference.LayerId.GetObject(OpenMode.ForRead)) {
                                            cTextLine.TextColor = GetObjectColor(attribBlockReference, layer);
                                        }
                                        if (cPointData != null) {
                                            // Tags are compared with CompareTo, which uses the
                                            // current culture. A name, code or height tag match
                                            // marks the point for adding.
                                            if (tag.CompareTo(GARVOTOR_ConversionDef.Get().ConvertBlockrefPointnameAttrib) == 0) {
                                                cPointData.PointName = text;
                                                addPoint = true;
                                            }
                                            if (tag.CompareTo(GARVOTOR_ConversionDef.Get().ConvertBlockrefPointcodeAttrib) == 0) {
                                                cPointData.PointCode = text;
                                                addPoint = true;
                                            }
                                            if (tag.CompareTo(GARVOTOR_ConversionDef.Get().ConvertBlockrefPointheightAttrib) == 0) {
                                                double dResult;
                                                // A height value that cannot be parsed leaves Z
                                                // unchanged and does not by itself make the point be
                                                // added.
                                                if (double.TryParse(talneRa.dataFunctions.CheckNumericString(text), out dResult)) {
                                                    cPointData.Coordinates.Z = dResult;
                                                    addPoint = true;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        if (!addPoint) {
                            // The fallback accepts the point when the Z option is on and its Z is
                            // above 0.1. Example: Z 0.05 is rejected, and Z 312.4 is accepted.
                            if (GARVOTOR_ConversionDef.Get().ConvertBlockrefWithZAsPointToModule && cPointData.Coordinates.Z > 0.1) {
                                addPoint = true;
                            }
                        }
                        if (addPoint) {
                            int newObjectIndex = this.CADLAYEROBJECT.CADObjectList.Add(cPointData);
                            returnValue = true;
                        }
                    }
                }
            }
            return returnValue;
        }

        /// <summary>
        /// evoke the world-draw-routine for blocks.
        /// This method is expensive, because it draws all objects of a BlockReference via its own WorldDraw.
        /// This implies, that all coordinates are in OKA-Coordinates
        /// </summary>
        /// <remarks>written 28.09.2011</remarks>

        private void WorldDraw(Entity dbEntity, LayerTableRecord dblayer, bool withText = true) {
            // For a block reference, this pushes its transform, converts its entities with
            // checkLayer false, and optionally skips DBText and MText. It does not try attributes
            // first. Any other entity is drawn into the shared dumper.
            BlockReference br = dbEntity as BlockReference;
            if (br != null) {
                var matrixRef = br.BlockTransform;

                this._matrixStack.Add(matrixRef);

                using (BlockTableRecord btr = (BlockTableRecord)br.BlockTableRecord.GetObject(OpenMode.ForRead)) {
                    foreach (ObjectId entid in btr) {
                        using (Entity ent = (Entity)entid.GetObject(OpenMode.ForRead, false, true)) {
                            // Text is skipped when withText is false. The table branch uses this
                            // because it places cell texts itself.
                            if (!withText) {
                                if ((ent is DBText) || (ent is MText)) {
                                    continue;
                                }
                            }
                            ObjectId layerId = ent.LayerId;
                            using (LayerTableRecord subLayer = (LayerTableRecord)layerId.GetObject(OpenMode.ForRead)) {
                                LoadEntityData(ent, subLayer, false);
                            }
                        }
                    }
                }
                _matrixStack.Remove(matrixRef);
            } else {
                if (this._localWorldDraw == null) {
                    // The dumper is built once, from the first entity's database, and reused for
                    // later entities.
                    this._localWorldDraw = new DbDumper.WorldDrawDumper(dbEntity.Database, 0);
                }
                dbEntity.WorldDraw(this._localWorldDraw);
            }
        }
        /// <summary>
        /// sets the correct layer according to the layer of the dbObject
        /// </summary>
        /// <param name="layer"></param>
        /// <param name="cadobj"></param>
        /// <param name="cadlayer"></param>
        /// <remarks>written 23.09.2011</remarks>
        public void SetObjectLayer(LayerTableRecord layer, BralaVel.CAD_Data_Base cadobj, BralaVel.CAD_ObjectLayer cadlayer) {
            BralaVel.CAD_ObjectLayer_LayerData_Entry newLayer = cadlayer.LAYERData.GetLayerByName(layer.Name);
            cadobj.LayerID = newLayer.LayerID;
        }

        /// <summary>
        /// sets the color of a CAD_Object from a Database-Object
        /// </summary>
        /// <param name="dbEntity"></param>
        /// <param name="layer"></param>
        /// <param name="cadObject"></param>
        public void SetObjectColor(Entity dbEntity, LayerTableRecord layer, BralaVel.CAD_Data_Base cadObject) {
            // Border and fill get the same colour.
            System.Drawing.Color newColor = GetObjectColor(dbEntity, layer);
            cadObject.SetBorderColor(newColor);
            cadObject.SetFillColor(newColor);
            // Negative line weights, such as ByLayer, map to 0.0001. Other values are divided by
            // 1000. Example: 25 becomes 0.025.
            double lineWeight = (double)dbEntity.LineWeight;
            if (lineWeight < 0.0) {
                cadObject.LineWidth = 0.0001;
            } else {
                cadObject.LineWidth = ((int)lineWeight) / 1000.0;
            }
        }

        /// <summary>
        /// ByLayer colours are taken from the layer, and any other colour from the entity. A colour
        /// with all three channels above 250 is replaced by black. Example: (255, 255, 255) becomes
        /// black, while (251, 251, 250) stays because blue is not above 250.
        /// </summary>
        public System.Drawing.Color GetObjectColor(Entity dbEntity, LayerTableRecord dbLayer) {
            System.Drawing.Color newColor;
            Teigha.Colors.Color color = dbEntity.Color;
            if (color.IsByLayer) {
                newColor = dbLayer.Color.ColorValue;
            } else {
                newColor = color.ColorValue;
            }
            if (newColor.R > 250 && newColor.G > 250 && newColor.B > 250) {
                newColor = System.Drawing.Color.Black;
            }
            return newColor;
        }

        /// <summary>
        /// scales a distance from world- to OKA-coordinates
        /// </summary>
        /// <param name="distance"></param>
        /// <remarks>written 28.09.2011</remarks>
        public void TransformDistanceOut(ref double distance) {
            // Multiplies by the scale of each stacked block transform, innermost first. Example: one
            // transform with scale 2 turns a distance of 10 into 20.
            for (int i = this._matrixStack.Count - 1; i >= 0; i--) {
                distance = distance * this._matrixStack[i].GetScale();
            }
        }

        /// <summary>
        /// transforms a point from world- to OKA-coordinates
        /// </summary>
        /// <param name="point"></param>
        /// <remarks>written 28.09.2011</remarks>
        public void TransformOut(ref Point3d point) {
            // Applies the stacked transforms from the innermost to the outermost. Example: with an
            // outer translation by (100, 0) and an inner scale of 2, the point (1, 0) becomes (2,
            // 0) and then (102, 0).
            for (int i = this._matrixStack.Count - 1; i >= 0; i--) {
                point = point.TransformBy(this._matrixStack[i]);
            }
        }
        /// <summary>
        /// Unlike the PolylineVertex3d overload, this one transforms the given vertex object
        /// itself, without cloning it.
        /// </summary>
        public void TransformOut(ref Vertex2d vertex) {
            for (int i = this._matrixStack.Count - 1; i >= 0; i--) {
                vertex.TransformBy(this._matrixStack[i]);
            }
        }
        /// <summary>
        /// The caller's reference is replaced by a transformed clone, so the database vertex stays
        /// as it was.
        /// </summary>
        public void TransformOut(ref PolylineVertex3d vertex) {
            vertex = (PolylineVertex3d)vertex.Clone();
            for (int i = this._matrixStack.Count - 1; i >= 0; i--) {
                vertex.TransformBy(this._matrixStack[i]);
            }
        }

        /// <summary>
        /// Changes the entity in place. Callers in this file pass clones, so database entities are
        /// not changed.
        /// </summary>
        public void TransformEntityOut(Entity entity) {
            if (this._matrixStack.Count > 0) {
                for (int i = this._matrixStack.Count - 1; i >= 0; i--) {
                    entity.TransformBy(this._matrixStack[i]);
                }
            }
        }

        #endregion Read CAD

        private void FormView2D_Activated(object sender, EventArgs e) {
            // Makes the form that gains focus the one GlobalDialog refers to.
            GlobalDialog = this;
        }

        private void FormView2D_FormClosed(object sender, FormClosedEventArgs e) {
            GlobalDialog = null;
        }

        private void FormView2D_FormClosing(object sender, FormClosingEventArgs e) {
            // GlobalDialog is already cleared while closing, so a CallDialog during closing
            // creates a new form.
            GlobalDialog = null;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks the graphic control over the whole client area and hides the control box. It also
        /// wires Load, Activated, FormClosing and FormClosed, so the module setup and the
        /// GlobalDialog bookkeeping depend on this method running in the constructor.
        /// </summary>
        private void InitializeComponent() {
            this.graphicControl2D = new lorlaZa.graphicControl2D();
            this.SuspendLayout();
            // 
            // graphicControl2D
            // 
            this.graphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
            this.graphicControl2D.Location = new System.Drawing.Point(0, 0);
            this.graphicControl2D.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.graphicControl2D.Name = "graphicControl2D";
            this.graphicControl2D.Size = new System.Drawing.Size(1073, 481);
            this.graphicControl2D.TabIndex = 0;
            // 
            // FormView2D
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1073, 481);
            this.ControlBox = false;
            this.Controls.Add(this.graphicControl2D);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "FormView2D";
            this.Text = "FormView2D";
            this.Activated += new System.EventHandler(this.FormView2D_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormView2D_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormView2D_FormClosed);
            this.Load += new System.EventHandler(this.FormView2D_Load);
            this.ResumeLayout(false);
        }
    }
}
