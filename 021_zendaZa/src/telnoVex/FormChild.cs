/*
 * Shows one drawing from a Teigha database on DrawingPanel: FileOpen loads a DWG or DXF path, a
 * new default database or a supplied ExportDatabase, then initializeGraphics creates helperDevice,
 * which most handlers skip while it is null. Mouse handlers pan with the middle button, zoom by
 * wheel or left-drag window, orbit while orbitState is set, and select by right drag or right
 * click into the `selected` collection. Shortcut keys and public Perform methods erase, explode,
 * undo, transform, prune or measure. LineJig runs a point-input loop that swaps out the panel
 * handlers and snaps picks through SnapManagerClass. Static members act on CurrentForm, the last
 * constructed or activated instance.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Teigha.GraphicsSystem;
using Teigha.GraphicsInterface;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using Teigha.Runtime;
using GeometrieManager;
using caltaBex;
using garvotor_Imagemanagement;
using WelvaNix;
using ixderen;
using View = Teigha.GraphicsSystem.View;
using Viewport = Teigha.DatabaseServices.Viewport;
using SelectionMode = Teigha.GraphicsSystem.SelectionMode;


namespace telnoVex
{

    public class FormChild : Form
    {
        /// <summary>
        /// Set in the constructor and again on every Activated event. CallSaveFile,
        /// RegenerateCurrent, CallZoomAll, GetCurrentDatabase and maximizeWindowInParent all act on
        /// this instance, not on the form that called them.
        /// </summary>
        public static FormChild CurrentForm;
        /// <summary>
        /// Holds the database this form shows. FileOpen replaces its database field, and
        /// FormChild_FormClosing disposes that database and sets this field to null.
        /// </summary>
        public DatabaseContainer UsedDatabase = null;

        /// <summary>
        /// If this is set before Load and DWGFilePath is empty, FileOpen shows this database
        /// instead of creating a new one. Load also skips the conversion dialog whenever it is
        /// non-null.
        /// </summary>
        public Database ExportDatabase = null;

        /// <summary>
        /// Created by initializeGraphics and only there. It stays null if graphics setup or file
        /// loading fails, which is why the paint, wheel and mouse-down handlers return early on
        /// null.
        /// </summary>
        public Teigha.GraphicsSystem.LayoutHelperDevice helperDevice = null;
        private Graphics graphics = null;
        /// <summary>
        /// Rubber-band frame added to the active view on a left or right mouse down. Mouse down
        /// only creates one while this is null, so at most one frame exists at a time until
        /// InterruptSelection or EraseSelectionRectangle clears it.
        /// </summary>
        private RectFram selRectangle = null;
        /// <summary>
        /// Pixel position with two uses: the last point of a middle-button pan, and the start
        /// corner of a right-button area selection, which MouseUp pairs with the release point.
        /// </summary>
        private Point2d startSelPoint = new Point2d();
        /// <summary>
        /// Ids of the selected entities. Right-click picks add to it without removing older
        /// entries; erase, explode and PerformClearSelection empty it afterwards.
        /// </summary>
        private ObjectIdCollection selected = new ObjectIdCollection();
        private ExGripManager gripManager = null;
        public string DWGFilePath = "";
        private bool _importSymbolsOnly = false;
        private OrbitTracker orbitTracker = null;
        private OrbitCtrl orbitControl = null;
        /// <summary>
        /// Mirrors checkButtonOrbit. While true, every mouse button drives orbitTracker, and
        /// selection, zoom window and pan are not reached.
        /// </summary>
        private bool orbitState = false;
        /// <summary>
        /// Becomes true on the first SaveView and is not reset anywhere here. The five fields below
        /// therefore keep the camera from the first time orbit was switched on.
        /// </summary>
        private bool view_saved = false;
        private Point3d view_pos;
        private Point3d view_trg;
        private Vector3d view_up;
        private double view_width;
        private double view_height;
        /// <summary>
        /// Number of entities erased by the current PerformRemoveAtZero or PerformRemoveOutside
        /// pass; reset to 0 at the start of each pass.
        /// </summary>
        private int delcounter;
        /// <summary>
        /// Block transforms of the block references being walked, with the innermost reference
        /// last. Entity extents are mapped through it, last to first, to reach model-space
        /// coordinates.
        /// </summary>
        private List<Matrix3d> MatrixStack = new List<Matrix3d>();
        /// <summary>
        /// The jig that PerformMeasure or PerformPickLine is running, null otherwise. OnCloseDIalog
        /// cancels input through it.
        /// </summary>
        private LineJig lineJig;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel DrawingPanel;
        private System.Windows.Forms.SplitContainer splitContainer_MAIN;
        private ControlDrawingToolboxDevEx controlDrawingToolbox;
        private DevExpress.XtraEditors.SimpleButton simpleButtonZoomAll;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRegeneriere;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        public DevExpress.XtraEditors.CheckButton checkButtonMouseMode;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private DevExpress.XtraEditors.SimpleButton simpleButtonHome;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        public DevExpress.XtraEditors.CheckButton checkButtonOrbit;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;

        /// <summary>
        /// The snap settings are static, so creating any FormChild resets them for every form.
        /// CurrentForm is set before InitializeComponent, and _importSymbolsOnly is stored for Load
        /// to read later.
        /// </summary>
        public FormChild(bool importSymbolsOnly = false)
        {
            UsedDatabase = new DatabaseContainer();
            UsedDatabase.displayform = this;

            SnapManager = new SnapManagerClass(this);
            // Starts with all 13 modes off and then enables indexes 1, 2, 3, 6 and 11. These
            // 1-based indexes are later cast to ObjectSnapModes in ProcessSnapPointsOfEntities.
            SnapManagerClass.selectedSnapModes = new SelectedSnapModes(false);
            SnapManagerClass.selectedSnapModes.setModeByIndex(1, true);
            SnapManagerClass.selectedSnapModes.setModeByIndex(2, true);
            SnapManagerClass.selectedSnapModes.setModeByIndex(3, true);
            SnapManagerClass.selectedSnapModes.setModeByIndex(6, true);
            SnapManagerClass.selectedSnapModes.setModeByIndex(11, true);
            // Measured in device pixels. A snap point is accepted when it lies within 30 pixels of
            // the cursor, and the marker is removed once the cursor moves more than 30 pixels from
            // where the marker was placed.
            SnapManagerClass.hitRadius = 30;

            gripManager = new ExGripManager();
            CurrentForm = this;
            orbitTracker = new OrbitTracker();
            InitializeComponent();
            _importSymbolsOnly = importSymbolsOnly;
            setIcons();
        }

        public static void CallSaveFile()
        {
            if (CurrentForm != null)
            {
                CurrentForm.SaveFile();
            }

        }

        /// <summary>
        /// Loads each toolbar button image at 24 by 24 from the shared image manager by numeric id.
        /// The orbit and mouse-mode buttons change their images again in their CheckedChanged
        /// handlers.
        /// </summary>
        private void setIcons()
        {
            simpleButtonRegeneriere.Image = Management._Instance.GetImage(35950, true, 24, 24);
            simpleButtonZoomAll.Image = Management._Instance.GetImage(35995, true, 24, 24);
            checkButtonMouseMode.ImageOptions.Image = Management._Instance.GetImage(36040, true, 24, 24);
            checkButtonOrbit.ImageOptions.Image = Management._Instance.GetImage(36069, true, 24, 24);
            simpleButtonHome.ImageOptions.Image = Management._Instance.GetImage(36100, true, 24, 24);
        }

        /// <summary>
        /// Asks for a target path, then saves the current database as DWG or DXF in the fixed
        /// AC1015 version. Any exception, including one from SaveAs, is shown in a message box and
        /// is not rethrown.
        /// </summary>
        public void SaveFile()
        {
            try
            {
                string projektpath = string.Empty;
                // If no project is open or the lookup fails, the empty catch leaves projektpath
                // empty and the dialog opens at its default folder.
                try
                {
                    projektpath = projectManagermentInterface._Instance.CurrentMasterProject.ProjectPath;
                }
                catch { }
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.Title = "Bitte geben Sie einen Ordner und einen Dateinamen an";
                dialog.Filter = "DWG-Dateien (*.dwg)|*.dwg|DXF-Dateien(*.dxf)|*.dxf";
                dialog.InitialDirectory = projektpath;
                if (dialog.ShowDialog() == DialogResult.OK)
                {


                    SaveType savetype = SaveType.Dwg;
                    // The type comes only from the typed extension, ignoring case: "plan.dxf"
                    // becomes "DXF" and selects Dxf, while "plan.Dwg" or any other ending keeps
                    // Dwg.
                    if (dialog.FileName.Substring(dialog.FileName.Length - 4).ToUpper().EndsWith(".DXF"))
                    {
                        savetype = SaveType.Dxf;
                    }

                    UsedDatabase.database.SaveAs(dialog.FileName, savetype, DwgVersion.AC1015, true, 16);
                    DialogResult dr = garvotorMessageBox.ShowMessage("Die Datei wurde erfolgreich gesichert", "GARVOTOR-Software", null);
                }
            }

            catch (System.Exception Ex)
            {
                garvotorMessageBox.ShowMessage(Ex.Message, "Fehler", null);
            }
        }

        /// <summary>
        /// Runs once when the form is shown, but does nothing in the designer. Paint, wheel and key
        /// handlers are attached here rather than in InitializeComponent. The file is then loaded
        /// and the view zoomed to extents.
        /// </summary>
        private void FormChild_Load(object sender, EventArgs e)
        {
            if (this.DesignMode) { return; }
            try
            {
                this.Paint += new PaintEventHandler(ChildForm_Paint);
                DrawingPanel.Paint += new PaintEventHandler(ChildForm_Paint);
                DrawingPanel.MouseWheel += new MouseEventHandler(ChildForm_MouseWheel);
                DrawingPanel.KeyDown += new KeyEventHandler(ChildForm_KeyDown);

                // With isPartialLoad false the whole file is read. An empty DWGFilePath falls
                // through to a new database or ExportDatabase.
                FileOpen(DWGFilePath, false);
                // Processes pending window messages so the loaded drawing can paint before the
                // modal conversion dialog opens.
                Application.DoEvents();

                if ((ExportDatabase == null) && !_importSymbolsOnly)
                {
                    FormConversionDef.CallDialog();
                }

                // In symbols-only mode the left panel holding the drawing toolbox is collapsed,
                // leaving only the drawing.
                splitContainer_MAIN.Panel1Collapsed = _importSymbolsOnly;
                ControlBox = false;
                // Acts on CurrentForm, which the constructor set to this form, unless another form
                // was created or activated in between.
                CallZoomAll();
            }
            catch (System.Exception Ex)
            {
                // Ends the progress display, which may still be open if the failure happened
                // before FileOpen reached EndProgress.
                FormMain.Get().EndProgress();
                garvotorMessageBox.ShowMessage(Ex.Message, "Fehler", null);
            }
        }

        /// <summary>
        /// Builds UsedDatabase.database and, on success, makes it the working database and sets up
        /// graphics. The toolbox update, EndProgress and Invalidate run even when loading failed.
        /// </summary>
        private void FileOpen(string sFile, bool isPartialLoad)
        {
            FormMain.Get().StartProgress("Zeichnung wird eingelesen");
            // Clears the working database so nothing refers to the previous drawing while the new
            // one is built.
            HostApplicationServices.WorkingDatabase = null;
            bool ret = true;

            try
            {
                if (sFile.Length > 0)
                {
                    // An empty database without default objects, to be filled by the reader. Units
                    // are set to metres and metric before reading.
                    UsedDatabase.database = new Database(false, false);
                    UsedDatabase.database.Insunits = UnitsValue.Meters;
                    UsedDatabase.database.Measurement = MeasurementValue.Metric;
                    // Throws for paths shorter than four characters; the catch below turns that
                    // into a message. An extension other than DWG or DXF reads nothing and leaves
                    // the empty database.
                    string s = sFile.Substring(sFile.Length - 4);
                    s = s.ToUpper();

                    if (s.EndsWith(".DWG"))
                    {
                        UsedDatabase.database.ReadDwgFile(sFile, FileOpenMode.OpenForReadAndAllShare, false, "", isPartialLoad);
                    }
                    else if (s.EndsWith(".DXF"))
                    {
                        UsedDatabase.database.DxfIn(sFile, "");
                    }

                    // Makes model space the active space for the loaded drawing.
                    UsedDatabase.database.TileMode = true;
                }
                else
                {
                    if (ExportDatabase == null)
                    {
                        // With no file and no ExportDatabase, a database with default objects is
                        // created so the user can start drawing at once.
                        UsedDatabase.database = new Database(true, true);
                        UsedDatabase.database.Insunits = UnitsValue.Meters;
                        UsedDatabase.database.Measurement = MeasurementValue.Metric;
                    }
                    else
                    {
                        UsedDatabase.database = ExportDatabase;
                    }

                }
            }
            catch (System.Exception e)
            {
                DialogResult dr = garvotorMessageBox.ShowMessage(e.Message, "Fehler", null);
                // On failure the working database stays null and initializeGraphics is skipped, so
                // helperDevice keeps its earlier value, which is null on first load.
                ret = false;
            }

            if (ret)
            {
                HostApplicationServices.WorkingDatabase = UsedDatabase.database;
                this.Text = sFile;
                initializeGraphics();
            }

            this.UseWaitCursor = true;
            controlDrawingToolbox.SetDatabase(UsedDatabase);
            FormMain.Get().EndProgress();
            this.Invalidate();
            this.UseWaitCursor = false;
        }

        /// <summary>
        /// Binds a Teigha graphics device to DrawingPanel and stores the result in helperDevice.
        /// Errors are shown with the full exception text, and helperDevice is then left unchanged.
        /// </summary>
        private void initializeGraphics()
        {
            try
            {
                graphics = Graphics.FromHwnd(DrawingPanel.Handle);
                GsModule gsPlugin = null;
                Module mod = SystemObjects.DynamicLinker.LoadApp("WinGDI.tx", false, false);

                string mods = "RenderOverrides.Gs-ModuleName";
                // An optional configuration file can override the graphics module name. Every line
                // longer than three characters replaces the name, so the last such line wins: for
                // lines "A.txv" then "xy", "xy" is too short and "A.txv" is used.
                string drawRoot = WelvaNix.Pfade._Instance._KonfigurationspfadMisc + "DefaultDevice_Gs-ModuleName.txt";
                if (System.IO.File.Exists(drawRoot))
                {
                    System.IO.StreamReader read = new System.IO.StreamReader(drawRoot);
                    string words;
                    while ((words = read.ReadLine()) != null)
                    {
                        if (words.Length > 3)
                        {
                            mods = words;
                        }
                    }
                    read.Close();
                }
                using (gsPlugin = (GsModule)SystemObjects.DynamicLinker.LoadModule(mods, false, true))
                {
                    if (null != gsPlugin)
                    {
                        using (Device device = gsPlugin.CreateDevice())
                        {
                            if (null != device)
                            {
                                using (Dictionary dict = device.Properties)
                                {
                                    // Each device property is set only when the device reports it,
                                    // so modules that lack a property are still accepted.
                                    if (dict.Contains("Handle"))
                                    {
                                        dict.AtPut("Handle", new RxVariant(DrawingPanel.Handle));
                                    }

                                    if (dict.Contains("Window"))
                                    {
                                        // The HDC comes from the graphics object, which is kept in
                                        // a field and disposed in ReInit and
                                        // FormChild_FormClosing.
                                        RXObject rxobjWindow = dict.AtPut("Window", new RxVariant(graphics.GetHdc()));
                                    }

                                    if (dict.Contains("UseTextOut"))
                                    {
                                        dict.AtPut("UseTextOut", new RxVariant(true));
                                    }

                                    if (dict.Contains("Enable Software Viewport Clipping"))
                                    {
                                        RXObject rxobjEnSwVpClip = dict.AtPut("Enable Software Viewport Clipping", new RxVariant(true));
                                    }

                                    if (dict.Contains("UseHighResDisplay"))
                                    {
                                        RXObject rxobjHighResDisp = dict.AtPut("UseHighResDisplay", new RxVariant(true));
                                    }
                                }
                                // The drawing context uses a GS model and a white palette
                                // background, and SetupActiveLayoutViews builds views for the
                                // database's active layout.
                                Teigha.GraphicsInterface.ContextForDbDatabase db = new Teigha.GraphicsInterface.ContextForDbDatabase(UsedDatabase.database);
                                db.UseGsModel = true;
                                db.PaletteBackground = System.Drawing.Color.White;

                                helperDevice = Teigha.GraphicsSystem.LayoutHelperDevice.SetupActiveLayoutViews(device, db);

                                // Reset white background for 2D wireframe
                                helperDevice.SetLogicalPalette(Device.LightPalette);
                                helperDevice.BackgroundColor = System.Drawing.Color.White;

                                // Sizes the new device to the panel; without this call the device
                                // keeps no valid output rectangle until the next resize event.
                                resize();
                            }
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                DialogResult dres = MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Recreates the device from scratch. It needs helperDevice and graphics to be non-null,
        /// which is the case only after a successful initializeGraphics.
        /// </summary>
        public void ReInit()
        {
            helperDevice.Dispose();
            graphics.Dispose();
            initializeGraphics();
        }

        /// <summary>
        /// Invalidates the whole GS model and the active view, then repaints the form, whose Paint
        /// handler calls helperDevice.Update.
        /// </summary>
        public void Regenerate()
        {
            helperDevice.Model.Invalidate(InvalidationHint.kInvalidateAll);
            helperDevice.ActiveView.Invalidate();
            Invalidate();
        }

        /// <summary>
        /// Stores the camera only the first time; later calls change nothing, so the Home button
        /// always returns to the view from the first orbit activation.
        /// </summary>
        private void SaveView()
        {
            if (!view_saved)
            {
                view_saved = true;
                using (View pView = helperDevice.ActiveView)
                {
                    view_pos = pView.Position;
                    view_trg = pView.Target;
                    view_up = pView.UpVector;
                    view_width = pView.FieldWidth;
                    view_height = pView.FieldHeight;
                }
            }
        }

        /// <summary>
        /// Does nothing until SaveView has run at least once.
        /// </summary>
        private void RestoreView()
        {
            if (view_saved)
            {
                using (View pView = helperDevice.ActiveView)
                {
                    pView.SetView(view_pos, view_trg, view_up, view_width, view_height);
                }
            }
        }

        /// <summary>
        /// Turning orbit on saves the view and adds a new OrbitCtrl to the active view; turning it
        /// off erases that control and resets the tracker. The final Update redraws in both cases.
        /// </summary>
        private void ApplyOrbitMode()
        {
            if (orbitState)
            {
                SaveView();
                orbitControl = new OrbitCtrl();
                using (View pView = helperDevice.ActiveView)
                {
                    orbitControl.Add(pView);
                }
            }
            else if (orbitControl != null)
            {
                using (View pView = helperDevice.ActiveView)
                {
                    bool add = pView.Erase(orbitControl);
                    orbitControl = null;
                    orbitTracker.reset();
                }
            }
            helperDevice.Update();
        }

        /// <summary>
        /// The panel's Bounds are in the parent's coordinates. Offsetting by the panel location
        /// turns them into panel-client coordinates, e.g. bounds (2, 32, 620, 379) become (0, 0,
        /// 620, 379), which is what OnSize receives.
        /// </summary>
        private void resize()
        {
            if (helperDevice != null)
            {
                Rectangle Rect = new Rectangle();
                Rect = DrawingPanel.Bounds;

                Rect.Offset(-DrawingPanel.Location.X, -DrawingPanel.Location.Y);
                helperDevice.OnSize(Rect);
                this.Invalidate();
            }
        }

        /// <summary>
        /// Attached to both the form's and the panel's Paint events, so the device redraws whenever
        /// either one repaints.
        /// </summary>
        private void ChildForm_Paint(object sender, PaintEventArgs e)
        {
            if (helperDevice == null) { return; }

            helperDevice.Update();
        }

        /// <summary>
        /// Turns a pixel offset into a camera move. The offset is negated and mapped through the
        /// inverse of ScreenMatrix times ProjectionMatrix; because it is a direction vector, only
        /// the linear part of the inverse applies.
        /// </summary>
        private void dolly(View pView, int x, int y)
        { // Pan-mode
            Vector3d trans = new Vector3d(-x, -y, 0.0);
            trans = trans.TransformBy((pView.ScreenMatrix * pView.ProjectionMatrix).Inverse());
            pView.Dolly(trans);

        }

        /// <summary>
        /// Fits the active viewport's view to the drawing's extents and writes the changed view
        /// back into the viewport object with SetView.
        /// </summary>
        public void ZoomExtents()
        {
            DBObject activeBlock = Aux.active_viewport_id(UsedDatabase.database).GetObject(OpenMode.ForWrite);
            try
            {
                AbstractViewportData data = new AbstractViewportData(activeBlock);
                View pView = data.GsView;
                zoom_extents(pView, activeBlock);
                data.SetView(pView);

                data.Dispose();
                activeBlock.Dispose();

                Invalidate();
            }
            finally
            {
                if (activeBlock != null) activeBlock.Dispose();
            }
        }

        /// <summary>
        /// Converts the panel's top-left pixel (0, 0) and bottom-right pixel (width, height) into
        /// world points and passes their X and Y values to FormView2D as the visible range.
        /// </summary>
        public void SetCurrentVisibleRange()
        {
            Rectangle rect = DrawingPanel.Bounds;
            Point3d pt_lt = toEyeToWorld(0, 0);
            Point3d pt_br = toEyeToWorld(rect.Width, rect.Height);

            FormView2D.SetValidDataRange(pt_lt.X, pt_lt.Y, pt_br.X, pt_br.Y);
        }

        private bool get_layout_extents(Database db, View pView, ref BoundBlock3d bbox)
        {
            Extents3d ext = new Extents3d();
            // Reads the block table, then the paper-space block record, then the layout that
            // record belongs to.
            Layout pLayout = (Layout)((BlockTableRecord)((BlockTable)db.BlockTableId.GetObject(OpenMode.ForRead))[BlockTableRecord.PaperSpace].GetObject(OpenMode.ForRead)).LayoutId.GetObject(OpenMode.ForRead);
            if (pLayout.GetViewports().Count > 0)
            {
                bool skip1st = true;
                foreach (ObjectId id in pLayout.GetViewports())
                {
                    if (skip1st)
                    {
                        skip1st = false;
                        continue;
                    }
                    Viewport pViewport = (Viewport)id.GetObject(OpenMode.ForRead);
                }
                ext.TransformBy(pView.ViewingMatrix);
                bbox.Set(ext.MinPoint, ext.MaxPoint);
            }
            else
            {
                ext = pLayout.Extents;
            }
            bbox.Set(ext.MinPoint, ext.MaxPoint);

            // Reports failure when the box has collapsed to a single point, e.g. an empty layout
            // with min equal to max.
            return ext.MinPoint != ext.MaxPoint;
        }

        /// <summary>
        /// GetViewExtents gives the starting box; if that fails, nothing is zoomed. The later
        /// fallbacks apply only when GetViewExtents succeeded.
        /// </summary>
        private void zoom_extents(View pView, DBObject pVpObj)
        {
            using (AbstractViewPE data = new AbstractViewPE(pView))
            {
                BoundBlock3d bbox = new BoundBlock3d();
                bool success = data.GetViewExtents(bbox);

                if (success)
                {
                    // Viewport number 1 is handled as paper space, as blockToSearch does. A box
                    // with no width or no height there is replaced by the layout extents.
                    if (pVpObj is Viewport && ((Viewport)pVpObj).Number == 1)
                    {
                        if (!(bbox.GetMinimumPoint().X < bbox.GetMaximumPoint().X
                              && bbox.GetMinimumPoint().Y < bbox.GetMaximumPoint().Y))
                        {
                            success = get_layout_extents(UsedDatabase.database, pView, ref bbox);
                        }
                    }

                    if (!success)
                    {
                        if (UsedDatabase.database.Measurement == MeasurementValue.Metric)
                        {
                            // Assume an A3 layout from (0,0,0) to (297,210,0)
                            bbox.Set(Point3d.Origin, new Point3d(297, 210, 0));
                        }
                        else
                        {
                            // Assume an Letter layout from (0,0,0) to (11, 8.5,0)
                            bbox.Set(Point3d.Origin, new Point3d(11, 8.5, 0));
                        }
                        // The assumed sheet is mapped by the view's viewing matrix before
                        // ZoomExtents, as the viewport branch of get_layout_extents does with its
                        // box.
                        bbox.TransformBy(pView.ViewingMatrix);
                    }
                    data.ZoomExtents(bbox);
                }
            }
        }

        /// <summary>
        /// Maps a panel pixel to a world point: the inverse screen-and-projection transform gives
        /// eye coordinates, Z is forced to 0 onto the view plane, then EyeToWorld gives the world
        /// point. Every mouse handler and the jigs use it.
        /// </summary>
        private Point3d toEyeToWorld(int x, int y)
        {
            using (View UsedView = helperDevice.ActiveView)
            {
                Point3d wcsPt = new Point3d(x, y, 0);
                wcsPt = wcsPt.TransformBy((UsedView.ScreenMatrix * UsedView.ProjectionMatrix).Inverse());
                wcsPt = new Point3d(wcsPt.X, wcsPt.Y, 0);

                AbstractViewPE view2 = new AbstractViewPE(UsedView);
                try { return wcsPt.TransformBy(view2.EyeToWorld); }
                finally { view2.Dispose(); }
            }
        }

        /// <summary>
        /// KeyCode ignores modifier keys, so Shift+E also explodes. The keys only reach this
        /// handler while DrawingPanel has focus, which MouseEnter gives it.
        /// </summary>
        private void ChildForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
            {
                erase();
                return;
            }
            if (e.KeyCode == Keys.E)
            {
                explode();
                return;
            }

            if (e.KeyCode == Keys.Z)
            {
                PerformClearSelection();
                return;
            }

            if (e.KeyCode == Keys.U)
            {
                PerformNegateSelection();
            }

        }

        /// <summary>
        /// Zooms about the cursor. The camera position is mapped to pixels and the cursor offset
        /// from it is found; the first dolly moves the camera onto the cursor, the zoom follows,
        /// and the second dolly moves it back. Example: camera at pixel (310, 190), cursor at (400,
        /// 250), so posx = 90 and posy = 60.
        /// </summary>
        private void ChildForm_MouseWheel(object sender, MouseEventArgs e)
        {
            if (helperDevice == null) { return; }
            using (View UsedView = helperDevice.ActiveView)
            {
                Point3d cp = UsedView.Position;
                cp = cp.TransformBy(UsedView.WorldToDeviceMatrix);
                int tx = (int)cp.X;
                int ty = (int)cp.Y;
                int posx = e.X - tx;
                int posy = e.Y - ty;

                dolly(UsedView, -posx, -posy);
                // The step is fixed at about 1.11 for a forward notch and 0.9 for a backward one;
                // the size of Delta is ignored.
                UsedView.Zoom((e.Delta > 0) ? 1.0 / 0.9 : 0.9);
                dolly(UsedView, posx, posy);

                InvalidateWithRegenControl();
            }


        }

        /// <summary>
        /// Releases the grip manager, GDI graphics, device and database in that order, setting each
        /// field to null. Any exception is swallowed so the form can still close.
        /// </summary>
        private void FormChild_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                if (gripManager != null)
                {
                    gripManager.uninit();
                    gripManager = null;
                }
                if (graphics != null)
                {
                    graphics.Dispose();
                    graphics = null;
                }

                if (helperDevice != null)
                {
                    helperDevice.Dispose();
                    helperDevice = null;
                }

                if (UsedDatabase != null)
                {
                    UsedDatabase.database.Dispose();
                    UsedDatabase = null;
                }

            }
            catch { }
        }

        /// <summary>
        /// ResizeEnd covers a drag-resize of the form, and the panel's Resize covers layout
        /// changes; both resize the device output.
        /// </summary>
        private void FormChild_ResizeEnd(object sender, EventArgs e)
        {
            resize();
        }

        private void DrawingPanel_Resize(object sender, EventArgs e)
        {
            resize();
        }

        /// <summary>
        /// A left press starts a zoom-window frame, a right press starts a selection frame and
        /// records its pixel corner, and a middle press starts a pan. In orbit mode every button
        /// starts the orbit tracker instead.
        /// </summary>
        private void DrawingPanel_MouseDown(object sender, MouseEventArgs e)
        {
            if (helperDevice == null) { return; }
            if (orbitState)
            {
                orbitTracker.init(helperDevice.ActiveView, toEyeToWorld(e.X, e.Y));
            }
            else if (e.Button == MouseButtons.Left)
            {
                using (View UsedView = helperDevice.ActiveView)
                {
                    if (null == selRectangle)
                    {
                        selRectangle = new RectFram(toEyeToWorld(e.X, e.Y));
                        bool add = UsedView.Add(selRectangle);
                    }
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                startSelPoint = new Point2d(e.X, e.Y);
            }
            else if (e.Button == MouseButtons.Right)
            {
                using (View UsedView = helperDevice.ActiveView)
                {
                    if (null == selRectangle)
                    {
                        selRectangle = new RectFram(toEyeToWorld(e.X, e.Y));
                        bool add = UsedView.Add(selRectangle);
                        startSelPoint = new Point2d(e.X, e.Y);
                    }
                }
            }
        }

        /// <summary>
        /// A left or right drag moves the frame's free corner, and a middle drag pans by the step
        /// since the last event. Example: last point (100, 100), now (105, 98), gives dolly(5, -2).
        /// Orbit mode redraws through Update directly.
        /// </summary>
        private void DrawingPanel_MouseMove(object sender, MouseEventArgs e)
        {
            if (helperDevice == null) { return; }
            if (orbitState)
            {
                orbitTracker.setValue(toEyeToWorld(e.X, e.Y));
                helperDevice.Update();
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (null != selRectangle)
                {
                    selRectangle.setValue(toEyeToWorld(e.X, e.Y));
                    Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Middle)
            {
                using (View UsedView = helperDevice.ActiveView)
                {
                    dolly(UsedView, e.X - (int)startSelPoint.X, e.Y - (int)startSelPoint.Y);
                    startSelPoint = new Point2d(e.X, e.Y);
                    Invalidate();
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (null != selRectangle)
                {
                    selRectangle.setValue(toEyeToWorld(e.X, e.Y));
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Left release zooms to the frame. Right release either selects by area when the frame is
        /// valid, or picks a single entity at the cursor. Orbit mode only resets the tracker.
        /// </summary>
        private void DrawingPanel_MouseUp(object sender, MouseEventArgs e)
        {
            if (orbitState)
            {
                orbitTracker.reset();
            }
            else if (e.Button == MouseButtons.Left)
            {
                if (null != helperDevice)
                {
                    using (View UsedView = helperDevice.ActiveView)
                    {
                        if (null != selRectangle)
                        {
                            ZoomWindow(selRectangle.BasePoint,
                                 toEyeToWorld(e.X, e.Y));
                            InterruptSelection();
                        }
                    }
                }
            }
            else if (e.Button == MouseButtons.Right)
            {
                if (null != helperDevice)
                {
                    using (View pUsedView = helperDevice.ActiveView)
                    {

                        if (null != selRectangle)
                        {
                            if (selRectangle.isValid())
                            {
                                using (Transaction Tx = UsedDatabase.database.TransactionManager.StartTransaction())
                                {
                                    using (View UsedView = helperDevice.ActiveView)
                                    {
                                        // The drag direction picks the mode: from x = 50 to x =
                                        // 200 is Window, from 200 to 50 is Crossing. Hits go
                                        // straight into `selected` and are limited to the space
                                        // blockToSearch gives for the view's viewport.
                                        pUsedView.Select(new Point2dCollection(new Point2d[] { startSelPoint, new Point2d(e.X, e.Y) }),
                                    new SR(selected, blockToSearch(new ObjectId(new IntPtr(UsedView.ClientViewInfo.ViewportObjectId)))),
                                    startSelPoint.X < e.X ? SelectionMode.Window : SelectionMode.Crossing);

                                        // Area selections are shown with grips from gripManager,
                                        // while single picks below are shown by highlighting.
                                        updateRectangleSelection();
                                    }
                                    Tx.Commit();
                                    // Leaving here skips the single-pick path and the frame
                                    // removal below; updateRectangleSelection has already removed
                                    // the frame, and the using blocks still commit and dispose.
                                    return;
                                }
                            }

                            using (View UsedView = helperDevice.ActiveView)
                            {
                                ObjectIdCollection coll = new ObjectIdCollection();

                                // Uses a small crossing box, from two pixels left and up to one
                                // pixel right and down of the cursor, in the current space.
                                UsedView.Select(new Point2dCollection(new Point2d[] { new Point2d(e.X - 2, e.Y - 2), new Point2d(e.X + 1, e.Y + 1) }),
                                        new SR(coll, UsedDatabase.database.CurrentSpaceId),
                                        SelectionMode.Crossing);

                                if (coll.Count > 0)
                                {
                                    // Only the first hit is added, and earlier selections remain,
                                    // so several right clicks build up a selection.
                                    int count = selected.Add(coll[0]);
                                    updateSelection(selected);
                                    using (Entity entity = (Entity)coll[0].GetObject(OpenMode.ForRead))
                                    {
                                        // Shows the picked entity's properties in the shared
                                        // property panel.
                                        ControlDrawingPropertyDevEx._Instance.SetPropertyObject(entity);
                                    }
                                }
                            }

                            EraseSelectionRectangle();
                            helperDevice.Update();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Gives the panel focus as soon as the mouse enters it, so its KeyDown handler gets the
        /// shortcut keys.
        /// </summary>
        private void DrawingPanel_MouseEnter(object sender, EventArgs e)
        {
            bool focus_result = this.DrawingPanel.Focus();

        }

        private void FormChild_Activated(object sender, EventArgs e)
        {
            CurrentForm = this;
        }

        public static void maximizeWindowInParent()
        {
            CurrentForm.WindowState = FormWindowState.Maximized;
        }

        public static void RegenerateCurrent()
        {
            if (CurrentForm != null)
            {
                CurrentForm.Regenerate();
            }
        }

        public static void CallZoomAll()
        {
            if (CurrentForm != null)
            {
                CurrentForm.ZoomExtents();
            }
        }

        public static DatabaseContainer GetCurrentDatabase()
        {
            if (CurrentForm == null)
            {
                return null;
            }
            else
            {
                return CurrentForm.UsedDatabase;
            }
        }

        /// <summary>
        /// Removes any frame, highlights each entity, then selects the layer of the last entity
        /// visited in the toolbox. An empty collection leaves the toolbox unchanged.
        /// </summary>
        private void updateSelection(ObjectIdCollection selected)
        {
            InterruptSelection();

            string layername = string.Empty;
            foreach (ObjectId id in selected)
            {
                using (
                    Entity entity = (Entity)id.Open(OpenMode.ForRead))
                {
                    layername = entity.Layer;
                    entity.Highlight();
                }
            }
            if (layername.Length > 0)
                controlDrawingToolbox.SelectLayer(layername);
            Invalidate();
        }

        /// <summary>
        /// Unhighlights each entity without emptying the collection; callers clear it. Each
        /// entity's layer is selected in turn, so the toolbox ends on the last one. Errors on
        /// single entities are ignored.
        /// </summary>
        private void clearSelection(ObjectIdCollection selected)
        {
            InterruptSelection();
            Invalidate();

            foreach (ObjectId id in selected)
            {
                try
                {
                    using (
                        Entity entity = (Entity)id.Open(OpenMode.ForRead))
                    {
                        string layername = entity.Layer;
                        controlDrawingToolbox.SelectLayer(layername);
                        entity.Unhighlight();
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Erases the frame from the active view. EraseSelectionRectangle does the same through the
        /// view Aux.activeTopView returns, and both set the field to null.
        /// </summary>
        private void InterruptSelection()
        {
            if (selRectangle != null)
            {
                helperDevice.ActiveView.Erase(selRectangle);
            }
            selRectangle = null;
        }

        /// <summary>
        /// Zooms so the dragged rectangle fills the view. Both corners are moved to eye
        /// coordinates, the camera is dollied to the rectangle's centre, and the zoom uses the
        /// smaller fit ratio.
        /// </summary>
        private void ZoomWindow(Point3d pt1, Point3d pt2)
        {
            using (View UsedView = helperDevice.ActiveView)
            {
                using (AbstractViewPE view = new AbstractViewPE(UsedView))
                {
                    pt1 = pt1.TransformBy(view.WorldToEye);
                    pt2 = pt2.TransformBy(view.WorldToEye);
                    Vector3d size = pt2 - pt1;

                    // A click with no drag yields a width or height within 1e-10, so nothing
                    // changes.
                    if ((size.X < -0.0000000001 || size.X > 0.0000000001) && (size.Y < -0.0000000001 || size.Y > 0.0000000001))
                    {
                        Point3d center = pt1 + (size / 2);
                        UsedView.Dolly(center.GetAsVector());
                        double scale1 = UsedView.FieldWidth / (Math.Abs(size.X));
                        double scale2 = UsedView.FieldHeight / (Math.Abs(size.Y));
                        // Taking the smaller ratio keeps the whole rectangle visible. Example:
                        // field 100 by 60, rectangle 20 by 20, gives ratios 5 and 3; zooming by 3
                        // leaves a field of about 33 by 20.
                        UsedView.Zoom((scale1 < scale2) ? scale1 : scale2);
                        InvalidateWithRegenControl();
                    }
                }
            }
        }

        /// <summary>
        /// Regenerates the whole GS model only when requireAutoRegen says so; otherwise it just
        /// repaints.
        /// </summary>
        private void InvalidateWithRegenControl()
        {
            if (requireAutoRegen(helperDevice.ActiveView))
            {
                helperDevice.Model.Invalidate(InvalidationHint.kInvalidateAll);
                helperDevice.ActiveView.Invalidate();
                Invalidate();
            }
            else
            {
                Invalidate();
            }
        }

        /// <summary>
        /// True only when the device has an AutoRegenThreshold property greater than 1: 1.5 gives
        /// true, 1.0 gives false, and a missing device or property gives false.
        /// </summary>
        private bool requireAutoRegen(View pView)
        {
            Device pDevice = pView.Device;
            if (pDevice == null)
            {
                return false;
            }
            Dictionary pProps = pDevice.Properties;
            if (pProps != null && pProps.Contains("AutoRegenThreshold"))
            {
                return new RxVariant(pProps.At("AutoRegenThreshold")).Double > 1;
            }
            return false;
        }

        /// <summary>
        /// Builds a layer record with the given name, color and linetype, adds it to the layer
        /// table and returns the new id. The linetype is looked up by name through the linetype
        /// table's indexer.
        /// </summary>
        private ObjectId addLayer(Database pDb, string name, System.Drawing.Color color, string linetype)
        {
            ObjectId ret_id = pDb.LayerTableId;
            using (LayerTable pLT = ret_id.GetObject(OpenMode.ForWrite) as LayerTable)
            {
                using (LayerTableRecord pLTR = new LayerTableRecord())
                {
                    pLTR.Name = name;
                    pLTR.Color = Teigha.Colors.Color.FromColor(color);

                    //linetype
                    LinetypeTable ltt = pDb.LinetypeTableId.GetObject(OpenMode.ForWrite) as LinetypeTable;
                    using (ltt)
                    {
                        ObjectId ltId = ltt[linetype];
                        pLTR.LinetypeObjectId = ltId;
                    }

                    ret_id = pLT.Add(pLTR);
                }
            }
            return ret_id;
        }
        private void simpleButtonRegeneriere_Click(object sender, EventArgs e)
        {
            RegenerateCurrent();
        }

        private void simpleButtonZoomAll_Click(object sender, EventArgs e)
        {
            CallZoomAll();
        }

        /// <summary>
        /// Created in the constructor. LineJig uses it to snap each picked or tracked point.
        /// </summary>
        public SnapManagerClass SnapManager { get; private set; }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Puts the drawing toolbox on the left of a split container. The right side holds a layout
        /// with five 26-pixel buttons in 30-pixel cells at x = 0, 30, 60, 90 and 120, and
        /// DrawingPanel starting at y = 30. The panel's mouse and resize events and the form's
        /// Load, Activated, FormClosing and ResizeEnd events are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTipOrbit = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemOrbit = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTipHome = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemHome = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTipZoomAll = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemZoomAll = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTipMouseMode = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemMouseMode = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTipRegeneriere = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItemRegeneriere = new DevExpress.Utils.ToolTipTitleItem();
            this.splitContainer_MAIN = new System.Windows.Forms.SplitContainer();
            this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
            this.checkButtonOrbit = new DevExpress.XtraEditors.CheckButton();
            this.simpleButtonHome = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButtonZoomAll = new DevExpress.XtraEditors.SimpleButton();
            this.checkButtonMouseMode = new DevExpress.XtraEditors.CheckButton();
            this.simpleButtonRegeneriere = new DevExpress.XtraEditors.SimpleButton();
            this.DrawingPanel = new System.Windows.Forms.Panel();
            this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
            this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
            this.emptySpaceItem1 = new DevExpress.XtraLayout.EmptySpaceItem();
            this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
            this.layoutControlItem6 = new DevExpress.XtraLayout.LayoutControlItem();
            this.controlDrawingToolbox = new ControlDrawingToolboxDevEx();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_MAIN)).BeginInit();
            this.splitContainer_MAIN.Panel1.SuspendLayout();
            this.splitContainer_MAIN.Panel2.SuspendLayout();
            this.splitContainer_MAIN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
            this.layoutControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainer_MAIN
            // 
            this.splitContainer_MAIN.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer_MAIN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer_MAIN.Location = new System.Drawing.Point(0, 0);
            this.splitContainer_MAIN.Name = "splitContainer_MAIN";
            this.splitContainer_MAIN.Panel1.Controls.Add(this.controlDrawingToolbox);
            this.splitContainer_MAIN.Panel2.Controls.Add(this.layoutControl1);
            this.splitContainer_MAIN.Size = new System.Drawing.Size(861, 417);
            this.splitContainer_MAIN.SplitterDistance = 229;
            this.splitContainer_MAIN.TabIndex = 1;
            // 
            // layoutControl1
            // 
            this.layoutControl1.Controls.Add(this.checkButtonOrbit);
            this.layoutControl1.Controls.Add(this.simpleButtonHome);
            this.layoutControl1.Controls.Add(this.simpleButtonZoomAll);
            this.layoutControl1.Controls.Add(this.checkButtonMouseMode);
            this.layoutControl1.Controls.Add(this.simpleButtonRegeneriere);
            this.layoutControl1.Controls.Add(this.DrawingPanel);
            this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.layoutControl1.Location = new System.Drawing.Point(0, 0);
            this.layoutControl1.Name = "layoutControl1";
            this.layoutControl1.OptionsCustomizationForm.DesignTimeCustomizationFormPositionAndSize = new System.Drawing.Rectangle(1119, 167, 650, 400);
            this.layoutControl1.Root = this.Root;
            this.layoutControl1.Size = new System.Drawing.Size(624, 413);
            this.layoutControl1.TabIndex = 1;
            this.layoutControl1.Text = "layoutControl1";
            // 
            // checkButtonOrbit
            // 
            this.checkButtonOrbit.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.checkButtonOrbit.Location = new System.Drawing.Point(92, 2);
            this.checkButtonOrbit.Name = "checkButtonOrbit";
            this.checkButtonOrbit.Size = new System.Drawing.Size(26, 26);
            this.checkButtonOrbit.StyleController = this.layoutControl1;
            toolTipTitleItemOrbit.Text = "Orbit";
            superToolTipOrbit.Items.Add(toolTipTitleItemOrbit);
            this.checkButtonOrbit.SuperTip = superToolTipOrbit;
            this.checkButtonOrbit.TabIndex = 5;
            this.checkButtonOrbit.CheckedChanged += new System.EventHandler(this.checkButtonOrbit_CheckedChanged);
            // 
            // simpleButtonHome
            // 
            this.simpleButtonHome.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonHome.Location = new System.Drawing.Point(122, 2);
            this.simpleButtonHome.Name = "simpleButtonHome";
            this.simpleButtonHome.Size = new System.Drawing.Size(26, 26);
            this.simpleButtonHome.StyleController = this.layoutControl1;
            toolTipTitleItemHome.Text = "Ausgangsansicht";
            superToolTipHome.Items.Add(toolTipTitleItemHome);
            this.simpleButtonHome.SuperTip = superToolTipHome;
            this.simpleButtonHome.TabIndex = 4;
            this.simpleButtonHome.Click += new System.EventHandler(this.simpleButtonHome_Click);
            // 
            // simpleButtonZoomAll
            // 
            this.simpleButtonZoomAll.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonZoomAll.Location = new System.Drawing.Point(32, 2);
            this.simpleButtonZoomAll.Name = "simpleButtonZoomAll";
            this.simpleButtonZoomAll.Size = new System.Drawing.Size(26, 26);
            this.simpleButtonZoomAll.StyleController = this.layoutControl1;
            toolTipTitleItemZoomAll.Text = "Alles anzeigen";
            superToolTipZoomAll.Items.Add(toolTipTitleItemZoomAll);
            this.simpleButtonZoomAll.SuperTip = superToolTipZoomAll;
            this.simpleButtonZoomAll.TabIndex = 2;
            this.simpleButtonZoomAll.Click += new System.EventHandler(this.simpleButtonZoomAll_Click);
            // 
            // checkButtonMouseMode
            // 
            this.checkButtonMouseMode.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.checkButtonMouseMode.Location = new System.Drawing.Point(62, 2);
            this.checkButtonMouseMode.Name = "checkButtonMouseMode";
            this.checkButtonMouseMode.Size = new System.Drawing.Size(26, 26);
            this.checkButtonMouseMode.StyleController = this.layoutControl1;
            toolTipTitleItemMouseMode.Text = "Mausmodus";
            superToolTipMouseMode.Items.Add(toolTipTitleItemMouseMode);
            this.checkButtonMouseMode.SuperTip = superToolTipMouseMode;
            this.checkButtonMouseMode.TabIndex = 3;
            this.checkButtonMouseMode.CheckedChanged += new System.EventHandler(this.checkButtonMouseMode_CheckedChanged);
            // 
            // simpleButtonRegeneriere
            // 
            this.simpleButtonRegeneriere.ImageOptions.Location = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.simpleButtonRegeneriere.Location = new System.Drawing.Point(2, 2);
            this.simpleButtonRegeneriere.Name = "simpleButtonRegeneriere";
            this.simpleButtonRegeneriere.Size = new System.Drawing.Size(26, 26);
            this.simpleButtonRegeneriere.StyleController = this.layoutControl1;
            toolTipTitleItemRegeneriere.Text = "Regenerieren";
            superToolTipRegeneriere.Items.Add(toolTipTitleItemRegeneriere);
            this.simpleButtonRegeneriere.SuperTip = superToolTipRegeneriere;
            this.simpleButtonRegeneriere.TabIndex = 1;
            this.simpleButtonRegeneriere.Click += new System.EventHandler(this.simpleButtonRegeneriere_Click);
            // 
            // DrawingPanel
            // 
            this.DrawingPanel.Location = new System.Drawing.Point(2, 32);
            this.DrawingPanel.Name = "DrawingPanel";
            this.DrawingPanel.Size = new System.Drawing.Size(620, 379);
            this.DrawingPanel.TabIndex = 0;
            this.DrawingPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.DrawingPanel_MouseDown);
            this.DrawingPanel.MouseEnter += new System.EventHandler(this.DrawingPanel_MouseEnter);
            this.DrawingPanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.DrawingPanel_MouseMove);
            this.DrawingPanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DrawingPanel_MouseUp);
            this.DrawingPanel.Resize += new System.EventHandler(this.DrawingPanel_Resize);
            // 
            // Root
            // 
            this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            this.Root.GroupBordersVisible = false;
            this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
            this.layoutControlItem1,
            this.layoutControlItem2,
            this.layoutControlItem3,
            this.layoutControlItem4,
            this.emptySpaceItem1,
            this.layoutControlItem5,
            this.layoutControlItem6});
            this.Root.Name = "Root";
            this.Root.Padding = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.Root.Size = new System.Drawing.Size(624, 413);
            this.Root.TextVisible = false;
            // 
            // layoutControlItem1
            // 
            this.layoutControlItem1.Control = this.DrawingPanel;
            this.layoutControlItem1.Location = new System.Drawing.Point(0, 30);
            this.layoutControlItem1.Name = "layoutControlItem1";
            this.layoutControlItem1.Size = new System.Drawing.Size(624, 383);
            this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            this.layoutControlItem2.Control = this.simpleButtonRegeneriere;
            this.layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            this.layoutControlItem2.MaxSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem2.MinSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem2.Name = "layoutControlItem2";
            this.layoutControlItem2.Size = new System.Drawing.Size(30, 30);
            this.layoutControlItem2.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            this.layoutControlItem3.Control = this.simpleButtonZoomAll;
            this.layoutControlItem3.Location = new System.Drawing.Point(30, 0);
            this.layoutControlItem3.MaxSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem3.MinSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem3.Name = "layoutControlItem3";
            this.layoutControlItem3.Size = new System.Drawing.Size(30, 30);
            this.layoutControlItem3.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItem4
            // 
            this.layoutControlItem4.Control = this.checkButtonMouseMode;
            this.layoutControlItem4.Location = new System.Drawing.Point(60, 0);
            this.layoutControlItem4.MaxSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem4.MinSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem4.Name = "layoutControlItem4";
            this.layoutControlItem4.Size = new System.Drawing.Size(30, 30);
            this.layoutControlItem4.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem4.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem4.TextVisible = false;
            // 
            // emptySpaceItem1
            // 
            this.emptySpaceItem1.AllowHotTrack = false;
            this.emptySpaceItem1.Location = new System.Drawing.Point(150, 0);
            this.emptySpaceItem1.Name = "emptySpaceItem1";
            this.emptySpaceItem1.Size = new System.Drawing.Size(474, 30);
            this.emptySpaceItem1.TextSize = new System.Drawing.Size(0, 0);
            // 
            // layoutControlItem5
            // 
            this.layoutControlItem5.Control = this.simpleButtonHome;
            this.layoutControlItem5.Location = new System.Drawing.Point(120, 0);
            this.layoutControlItem5.MaxSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem5.MinSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem5.Name = "layoutControlItem5";
            this.layoutControlItem5.Size = new System.Drawing.Size(30, 30);
            this.layoutControlItem5.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem5.TextVisible = false;
            // 
            // layoutControlItem6
            // 
            this.layoutControlItem6.Control = this.checkButtonOrbit;
            this.layoutControlItem6.Location = new System.Drawing.Point(90, 0);
            this.layoutControlItem6.MaxSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem6.MinSize = new System.Drawing.Size(30, 30);
            this.layoutControlItem6.Name = "layoutControlItem6";
            this.layoutControlItem6.Size = new System.Drawing.Size(30, 30);
            this.layoutControlItem6.SizeConstraintsType = DevExpress.XtraLayout.SizeConstraintsType.Custom;
            this.layoutControlItem6.TextSize = new System.Drawing.Size(0, 0);
            this.layoutControlItem6.TextVisible = false;
            // 
            // controlDrawingToolbox
            // 
            this.controlDrawingToolbox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.controlDrawingToolbox.Location = new System.Drawing.Point(0, 0);
            this.controlDrawingToolbox.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.controlDrawingToolbox.Name = "controlDrawingToolbox";
            this.controlDrawingToolbox.Size = new System.Drawing.Size(225, 413);
            this.controlDrawingToolbox.TabIndex = 0;
            // 
            // FormChild
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(861, 417);
            this.Controls.Add(this.splitContainer_MAIN);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormChild";
            this.ShowIcon = false;
            this.Text = "FormChild";
            this.Activated += new System.EventHandler(this.FormChild_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormChild_FormClosing);
            this.Load += new System.EventHandler(this.FormChild_Load);
            this.ResizeEnd += new System.EventHandler(this.FormChild_ResizeEnd);
            this.splitContainer_MAIN.Panel1.ResumeLayout(false);
            this.splitContainer_MAIN.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer_MAIN)).EndInit();
            this.splitContainer_MAIN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
            this.layoutControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.emptySpaceItem1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.layoutControlItem6)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// A set of 13 on/off flags addressed by 1-based index. Index 1 maps to modes[0], and an
        /// index of 0 or 14 throws IndexOutOfRangeException.
        /// </summary>
        public class SelectedSnapModes
        {
            /// <summary>
            /// The size 13 matches the 1 to 13 loop in ProcessSnapPointsOfEntities.
            /// </summary>
            private bool[] modes = new bool[13];

            public SelectedSnapModes(bool defaultValue)
            {
                for (int i = 0; i < 13; i++)
                {
                    modes[i] = defaultValue;
                }
            }
            public bool isModeSelectedByIndex(int index)
            {
                return modes[index - 1];
            }

            public void setModeByIndex(int index, bool value)
            {
                modes[index - 1] = value;
            }
        }

        /// <summary>
        /// Finds a snap point near the cursor for input jigs and shows one marker drawable for it.
        /// The enabled modes and the radius are static and shared by every form; the marker belongs
        /// to each instance.
        /// </summary>
        public class SnapManagerClass
        {
            public static SelectedSnapModes selectedSnapModes;
            public static double hitRadius;

            FormChild form = null;
            /// <summary>
            /// The single marker in the view, or null. It is reused and moved rather than recreated
            /// while a snap stays active.
            /// </summary>
            MarkForSnapPoint mark = null;

            /// <summary>
            /// Holds the point returned by the last MakePointSnappedIfNeeded call.
            /// </summary>
            Point3d previouslyChosenPoint = new Point3d(0, 0, 0);

            public SnapManagerClass(FormChild form)
            {
                this.form = form;
                this.mark = null;
                this.previouslyChosenPoint = new Point3d(0, 0, 0);
            }

            /// <summary>
            /// Returns the nearest enabled snap point within hitRadius of the screen position, or
            /// the unchanged point when there is none. The entity reads run in a transaction, and
            /// the active view is disposed in finally.
            /// </summary>
            public Point3d MakePointSnappedIfNeeded(Point3d convertedPointCoordinates, double screenX, double screenY)
            {
                Point3d pointToTest = convertedPointCoordinates;
                using (Transaction tr = form.UsedDatabase.database.TransactionManager.StartTransaction())
                {
                    View view = form.helperDevice.ActiveView;
                    try {
                        ObjectIdCollection entitiesCollection = PickEntitiesAtCurrentScreenPoint(view, screenX, screenY);
                        if (entitiesCollection.Count > 0)
                        {
                            pointToTest = ProcessSnapPointsOfEntities(tr, entitiesCollection, convertedPointCoordinates, screenX, screenY, view);
                        }
                        else
                        {
                            pointToTest = convertedPointCoordinates;
                        }

                        // Runs after the search. If a snap was just found here, the marker's
                        // screen position equals the cursor and the marker stays; otherwise it is
                        // removed once the cursor has moved away.
                        EraseGraphicsAtOldSnapPointIfNeeded(view, screenX, screenY);
                    }
                    finally { view.Dispose(); }

                    tr.Commit();
                }
                previouslyChosenPoint = pointToTest;
                return pointToTest;
            }

            /// <summary>
            /// Point-selects entities in the current space within one pixel of the cursor, i.e. a 2
            /// by 2 pixel box.
            /// </summary>
            private ObjectIdCollection PickEntitiesAtCurrentScreenPoint(View view, double screenX, double screenY)
            {
                ObjectIdCollection entitiesCollection = new ObjectIdCollection();
                view.Select(new Point2dCollection(new Point2d[] { new Point2d(screenX - 1, screenY - 1), new Point2d(screenX + 1, screenY + 1) }),
                                    new SR(entitiesCollection, form.UsedDatabase.database.CurrentSpaceId),
                                    SelectionMode.Point);
                return entitiesCollection;
            }

            /// <summary>
            /// For each entity and each enabled mode, asks the entity for snap points near the
            /// cursor and tests them. The first accepted point places the marker and ends both
            /// loops.
            /// </summary>
            private Point3d ProcessSnapPointsOfEntities(Transaction tr, ObjectIdCollection entitiesCollection, Point3d convertedPointCoordinates, double screenX, double screenY, View view)
            {
                Point3d resultPoint = convertedPointCoordinates;
                Point3dCollection pointsCollection = new Point3dCollection();
                bool isNeedBreak = false;
                foreach (ObjectId id in entitiesCollection)
                {
                    using (Entity entity = tr.GetObject(id, OpenMode.ForRead) as Entity)
                    {
                        if (entity != null)
                        {
                            try
                            {
                                for (int i = 1; i <= 13; i++)
                                {
                                    if (selectedSnapModes.isModeSelectedByIndex(i))
                                    {
                                        // Points are appended to pointsCollection, which is not
                                        // cleared between modes or entities.
                                        entity.GetObjectSnapPoints((ObjectSnapModes)i, 0, convertedPointCoordinates, new Point3d(), view.WorldToDeviceMatrix, pointsCollection, null);
                                    }

                                    if (pointsCollection.Count > 0)
                                    {
                                        if (ComparePickPointWithEntityPoints(view, pointsCollection, screenX, screenY, convertedPointCoordinates, out resultPoint))
                                        {
                                            if (mark == null)
                                            {
                                                mark = new MarkForSnapPoint(resultPoint, new Point2d(screenX, screenY), view.WorldToDeviceMatrix, (ObjectSnapModes)i);
                                                bool add = view.Add(mark);
                                            }
                                            else
                                            {
                                                mark.position = resultPoint;
                                                mark.screenPosition = new Point2d(screenX, screenY);
                                                mark.worldToDevice = view.WorldToDeviceMatrix;
                                                mark.mode = (ObjectSnapModes)i;
                                            }

                                            // Redraws the device at once so the marker shows while
                                            // the jig's loop is running.
                                            view.Device.Update();
                                            isNeedBreak = true;
                                            break;
                                        }
                                    }
                                }
                            }
                            catch (Teigha.Runtime.Exception e)
                            {
                                // Entities that reject these snap queries as invalid or ambiguous
                                // input are skipped; any other Teigha error is rethrown.
                                if (e.ErrorStatus == ErrorStatus.InvalidInput || e.ErrorStatus == ErrorStatus.AmbiguousInput)
                                {
                                    continue;
                                }
                                else
                                {
                                    throw;
                                }
                            }
                        }
                    }
                    if (isNeedBreak) break;
                }

                return resultPoint;
            }

            /// <summary>
            /// Projects each snap point to pixels through WorldToDeviceMatrix and accepts the first
            /// one within hitRadius of the cursor. With the cursor at (100, 100), a point at (118,
            /// 124) lies exactly 30 away and is accepted, while (121, 124) at about 31.9 is not.
            /// </summary>
            private bool ComparePickPointWithEntityPoints(View view, Point3dCollection entitySnapPoints, double screenX, double screenY, Point3d pickedPoint, out Point3d resultPoint)
            {
                Point2d[] points = new Point2d[entitySnapPoints.Count];

                using (AbstractViewPE viewPE = new AbstractViewPE(view))
                {
                    for (int i = 0; i < entitySnapPoints.Count; ++i)
                    {
                        Point3d point = entitySnapPoints[i];
                        Point3d deviceCoordinatesPoint = point.TransformBy(view.WorldToDeviceMatrix);
                        points[i] = new Point2d(deviceCoordinatesPoint.X, deviceCoordinatesPoint.Y);
                    }
                }

                for (int i = 0; i < points.Length; i++)
                {
                    if ((points[i] - new Point2d(screenX, screenY)).Length <= hitRadius)
                    {
                        resultPoint = entitySnapPoints[i];
                        return true;
                    }
                }


                // On a miss the caller gets the picked point back unchanged.
                resultPoint = pickedPoint;

                return false;
            }

            /// <summary>
            /// Removes and disposes the marker once the cursor is more than hitRadius pixels from
            /// where the marker was last placed, then redraws.
            /// </summary>
            private void EraseGraphicsAtOldSnapPointIfNeeded(View view, double screenX, double screenY)
            {
                if (mark != null)
                {
                    if ((mark.screenPosition - new Point2d(screenX, screenY)).Length > hitRadius)
                    {
                        bool erased = view.Erase(mark);
                        mark.Dispose();
                        mark = null;
                        view.Device.Update();
                    }
                }
            }

            /// <summary>
            /// Removes the marker without redrawing the device.
            /// </summary>
            public void ClearDrawables()
            {
                View view = form.helperDevice.ActiveView;
                if (mark != null)
                {
                    view.Erase(mark);
                    mark.Dispose();
                    mark = null;
                }
            }

            public void Uninit()
            {
                ClearDrawables();
            }
        }

        /// <summary>
        /// Drawable for the snap marker. Its public fields are rewritten in place by
        /// SnapManagerClass. Its shape depends on the snap mode.
        /// </summary>
        public class MarkForSnapPoint : DrawableImp
        {
            public Point3d position;
            public Point2d screenPosition;
            public Matrix3d worldToDevice;
            public ObjectSnapModes mode;
            /// <summary>
            /// The marker's half-size in pixels; SubViewportDraw converts it to drawing units at
            /// the marker's position.
            /// </summary>
            private double sizeOfMark = 5.0;

            public MarkForSnapPoint(Point3d position, Point2d screenPosition, Matrix3d worldToDevice, ObjectSnapModes mode)
            {
                this.position = position;
                this.screenPosition = screenPosition;
                this.worldToDevice = worldToDevice;
                this.mode = mode;
            }

            protected override void SubViewportDraw(ViewportDraw vd)
            {
                using (Teigha.GraphicsInterface.Viewport gsView = vd.Viewport)
                {
                    // Pixels per drawing unit at the marker turn the pixel size into units.
                    // Example: 20 pixels per unit gives 5 / 20 = 0.25 units, a square about 10
                    // pixels wide.
                    Point2d numPixels = gsView.GetNumPixelsInUnitSquare(position);
                    Vector3d v3 = new Vector3d(sizeOfMark / numPixels.X, 0, 0);
                    v3 = v3.TransformBy(gsView.WorldToEyeTransform);
                    double size = v3.Length;

                    // The marker is drawn in eye coordinates with PolygonEye, so it stays flat to
                    // the screen whatever the view direction.
                    Point3d point = position.TransformBy(gsView.WorldToEyeTransform);

                    Point3d[] p3d;
                    ViewportGeometry bScenegeom = vd.Geometry;

                    switch (mode)
                    {
                        case ObjectSnapModes.ModeEnd:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bool test000 = bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeMid:
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            // Mid and Cen draw a 20-sample circle; most other modes draw the same
                            // unfilled square.
                            PointOnCurve3d[] circlePoints = new CircularArc3d(point, new Vector3d(0, 0, 1), size).GetSamplePoints(20);
                            Point3dCollection circlePointsCollection = new Point3dCollection();
                            foreach (PointOnCurve3d pt in circlePoints)
                            {
                                circlePointsCollection.Add(pt.Point);
                            }

                            bool test001 = bScenegeom.PolygonEye(circlePointsCollection);
                            break;
                        case ObjectSnapModes.ModeCen:
                            {
                                vd.SubEntityTraits.FillType = FillType.FillNever;
                                PointOnCurve3d[] circlePoints2 = new CircularArc3d(point, new Vector3d(0, 0, 1), size).GetSamplePoints(20);
                                Point3dCollection circlePointsCollection2 = new Point3dCollection();
                                foreach (PointOnCurve3d pt in circlePoints2)
                                {
                                    circlePointsCollection2.Add(pt.Point);
                                }

                                bool test002 = bScenegeom.PolygonEye(circlePointsCollection2);
                            }
                            break;
                        case ObjectSnapModes.ModeNode:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bool test003 = bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeQuad:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bool test004 = bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeIntersec:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bool test005 = bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeIns:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModePerp:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bool test007 = bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeTan:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeNear:
                            // Near draws a six-point outline whose last point repeats the first,
                            // so the shape closes. Modes without a case draw nothing.
                            p3d = new Point3d[] { new Point3d(point.X - Math.Abs(Math.Cos(4.0840763267948965) * size), point.Y - Math.Abs(Math.Sin(4.0840763267948965) * size), point.Z), new Point3d(point.X, point.Y + size, point.Z), new Point3d(point.X + Math.Abs(Math.Cos(-0.9424836732051034) * size), point.Y - Math.Abs(Math.Sin(-0.9424836732051034) * size), point.Z), new Point3d(point.X - Math.Abs(Math.Cos(2.8274363267948965) * size), point.Y + Math.Abs(Math.Sin(2.8274363267948965) * size), point.Z), new Point3d(point.X + Math.Abs(Math.Cos(0.3141563267948966) * size), point.Y + Math.Abs(Math.Sin(0.3141563267948966) * size), point.Z), new Point3d(point.X - Math.Abs(Math.Cos(4.0840763267948965) * size), point.Y - Math.Abs(Math.Sin(4.0840763267948965) * size), point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bool test009 = bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeApint:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bool test010 = bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                        case ObjectSnapModes.ModeStart:
                            p3d = new Point3d[] { new Point3d(point.X - size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y - size, point.Z), new Point3d(point.X + size, point.Y + size, point.Z), new Point3d(point.X - size, point.Y + size, point.Z) };
                            vd.SubEntityTraits.FillType = FillType.FillNever;
                            bScenegeom.PolygonEye(new Point3dCollection(p3d));
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Base for modal input helpers. Init hooks the panel's mouse-down, mouse-move and key-down
        /// events and the form's KeyPress event, and Deinit removes them. A middle drag pans.
        /// </summary>
        private abstract class CustomFormEventHandler
        {
            protected Panel targetPanel;
            protected FormChild targetForm;
            Point2d startSelPoint = new Point2d();

            public CustomFormEventHandler(Panel targetPanel, FormChild targetForm)
            {
                this.targetPanel = targetPanel;
                this.targetForm = targetForm;
            }

            protected virtual void Init()
            {
                targetPanel.MouseDown += new MouseEventHandler(OnMouseDown);
                targetPanel.MouseMove += new MouseEventHandler(OnMouseMove);
                targetPanel.KeyDown += new KeyEventHandler(KeyDown);
                targetForm.KeyPress += new KeyPressEventHandler(OnKeyPress);
            }

            protected virtual void Deinit()
            {
                // A new delegate of the same method and target counts as equal, so these removals
                // detach the handlers that Init added.
                targetPanel.MouseDown -= new MouseEventHandler(OnMouseDown);
                targetPanel.MouseMove -= new MouseEventHandler(OnMouseMove);
                targetPanel.KeyDown -= new KeyEventHandler(KeyDown);
                targetForm.KeyPress -= new KeyPressEventHandler(OnKeyPress);
            }

            protected virtual void OnMouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Middle)
                {
                    startSelPoint = new Point2d(e.X, e.Y);
                }
            }

            /// <summary>
            /// Pans with its own start point and redraws through Update, because the form's own pan
            /// handler is detached while a jig runs.
            /// </summary>
            protected virtual void OnMouseMove(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Middle)
                {
                    using (Teigha.GraphicsSystem.View UsedView = targetForm.helperDevice.ActiveView)
                    {
                        targetForm.dolly(UsedView, e.X - (int)startSelPoint.X, e.Y - (int)startSelPoint.Y);
                        startSelPoint = new Point2d(e.X, e.Y);
                        targetForm.helperDevice.Update();
                    }
                }
            }
            protected virtual void OnKeyPress(object sender, KeyPressEventArgs e)
            {

            }

            protected virtual void KeyDown(object sender, KeyEventArgs e)
            {

            }
        }

        /// <summary>
        /// Lets the user enter one line by two left clicks while showing it as a rubber band. Right
        /// click, Esc or Enter cancels. Callers chain segments by passing the previous end point as
        /// a preset start.
        /// </summary>
        private class LineJig : CustomFormEventHandler
        {
            private bool startPointPicked;
            private bool endPointPicked;
            private bool cancel;
            private Teigha.GraphicsSystem.View activeView;
            private Line line;

            /// <summary>
            /// With a preset start point, the line is added to the view at once and the next left
            /// click ends it.
            /// </summary>
            public LineJig(FormChild targetForm, Panel targetPanel, Teigha.GraphicsSystem.View activeView, Line line, bool cancel, bool isStartPointPreset)
                : base(targetPanel, targetForm)
            {
                this.targetForm = targetForm;
                this.targetPanel = targetPanel;
                this.activeView = activeView;
                this.line = line;
                this.cancel = cancel;
                this.startPointPicked = isStartPointPreset;
                if (isStartPointPreset)
                {
                    activeView.Add(line);
                }
                endPointPicked = false;
            }

            /// <summary>
            /// Detaches the form's own mouse and key handlers, so clicks during input do not also
            /// start frames or selections. Deinit attaches them again.
            /// </summary>
            protected override void Init()
            {
                base.Init();
                targetPanel.MouseDown -= targetForm.DrawingPanel_MouseDown;
                targetPanel.MouseMove -= targetForm.DrawingPanel_MouseMove;
                targetPanel.MouseUp -= targetForm.DrawingPanel_MouseUp;
                targetPanel.KeyDown -= targetForm.ChildForm_KeyDown;
            }

            protected override void Deinit()
            {
                base.Deinit();
                targetPanel.MouseDown += targetForm.DrawingPanel_MouseDown;
                targetPanel.MouseMove += targetForm.DrawingPanel_MouseMove;
                targetPanel.MouseUp += targetForm.DrawingPanel_MouseUp;
                targetPanel.KeyDown += targetForm.ChildForm_KeyDown;
            }

            /// <summary>
            /// Pumps window messages until the line is finished or cancelled; all input arrives
            /// through the handlers below. Returns true on cancel and false when a full line was
            /// entered.
            /// </summary>
            public bool DoActions()
            {
                Init();
                while (!cancel && !endPointPicked)
                {
                    Application.DoEvents();
                }
                Deinit();

                return cancel;
            }

            /// <summary>
            /// The loop in DoActions sees the flag on its next pass and returns true.
            /// </summary>
            public void CancelInputLoop()
            {
                cancel = true;
            }

            protected override void OnMouseDown(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (cancel) { return; }
                    if (!startPointPicked)
                    {
                        startPointPicked = true;

                        // The start point is snapped before it is stored, and the line only joins
                        // the view once it has a start.
                        Point3d pt = targetForm.toEyeToWorld(e.X, e.Y);
                        pt = targetForm.SnapManager.MakePointSnappedIfNeeded(pt, e.X, e.Y);
                        line.StartPoint = pt;
                        bool add = activeView.Add(line);
                    }
                    else
                    {
                        Point3d pt = targetForm.toEyeToWorld(e.X, e.Y);
                        pt = targetForm.SnapManager.MakePointSnappedIfNeeded(pt, e.X, e.Y);
                        line.EndPoint = pt;
                        endPointPicked = true;
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    cancel = true;
                    activeView.Erase(line);
                }

                base.OnMouseDown(sender, e);
            }

            /// <summary>
            /// Any movement without the middle button moves the end point to the snapped cursor.
            /// Before a start is picked this changes the line while it is not yet in the view.
            /// </summary>
            protected override void OnMouseMove(object sender, MouseEventArgs e)
            {
                if (e.Button != MouseButtons.Middle)
                {
                    Point3d pt = targetForm.toEyeToWorld(e.X, e.Y);
                    pt = targetForm.SnapManager.MakePointSnappedIfNeeded(pt, e.X, e.Y);
                    line.EndPoint = pt;
                    targetForm.helperDevice.Update();
                }

                base.OnMouseMove(sender, e);
            }

            protected override void OnKeyPress(object sender, KeyPressEventArgs e)
            {
                // Character 27 is Esc and 13 is Enter; both end input as a cancel.
                if (e.KeyChar == (char)27 || e.KeyChar == (char)13)
                {
                    cancel = true;
                    activeView.Erase(line);
                }
            }

            protected override void KeyDown(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    cancel = true;
                    bool erased = activeView.Erase(line);
                }
            }

        }

        /// <summary>
        /// Only swaps the button's image; the mouse-mode state is read elsewhere through the public
        /// checkButtonMouseMode field.
        /// </summary>
        private void checkButtonMouseMode_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButtonMouseMode.Checked)
            {
                checkButtonMouseMode.ImageOptions.Image = Management._Instance.GetImage(36795, true, 24, 24);
            }
            else
            {
                checkButtonMouseMode.ImageOptions.Image = Management._Instance.GetImage(36040, true, 24, 24);
            }
        }

        /// <summary>
        /// Mirrors the button state into orbitState and adds or removes the orbit control at once.
        /// </summary>
        private void checkButtonOrbit_CheckedChanged(object sender, EventArgs e)
        {
            if (checkButtonOrbit.Checked)
            {
                checkButtonOrbit.ImageOptions.Image = Management._Instance.GetImage(36830, true, 24, 24);
                orbitState = true;
            }
            else
            {
                checkButtonOrbit.ImageOptions.Image = Management._Instance.GetImage(9508, true, 24, 24);
                orbitState = false;
            }
            ApplyOrbitMode();
        }

        /// <summary>
        /// Leaves orbit mode, restores the camera saved on the first orbit activation and then
        /// zooms to extents. The restored direction and up vector remain, but the field size is
        /// refitted.
        /// </summary>
        private void simpleButtonHome_Click(object sender, EventArgs e)
        {
            checkButtonOrbit.Checked = false;
            orbitState = false;
            ApplyOrbitMode();
            RestoreView();
            CallZoomAll();
        }

        /// <summary>
        /// Enters a chain of lines one jig at a time in a single transaction. Each completed line
        /// is appended to the current space, and each new line starts at the previous end point.
        /// Cancelling ends the chain and disposes the unfinished line.
        /// </summary>
        private void TEST_INPUT_POLYLINE()
        {
            using (Teigha.GraphicsSystem.View UsedView = helperDevice.ActiveView)
            {
                using (Transaction tr = UsedDatabase.database.TransactionManager.StartTransaction())
                {
                    List<Line> lineStack = new List<Line>();
                    BlockTableRecord curSpace = (BlockTableRecord)UsedDatabase.database.CurrentSpaceId.GetObject(OpenMode.ForWrite);
                    using (curSpace)
                    {

                        bool finished = false;
                        Point3d startPoint = new Point3d();
                        bool isStartPointPreset = false;
                        while (!finished)
                        {
                            Line line = new Line(startPoint, startPoint);
                            line.SetDatabaseDefaults(UsedDatabase.database);

                            LineJig jig = new LineJig(this, DrawingPanel, UsedView, line, finished, isStartPointPreset);
                            finished = jig.DoActions();
                            startPoint = line.EndPoint;

                            if (!finished)
                            {
                                ObjectId id = curSpace.AppendEntity(line);
                                lineStack.Add(line);
                            }
                            else
                            {
                                line.Dispose();
                            }
                            DrawingPanel.Refresh();
                            isStartPointPreset = true;
                        }
                    }
                    tr.Commit();
                }
            }
        }

        /// <summary>
        /// Erases every entity whose XY extents, mapped to model space, touch the square from -10
        /// to 10 around the origin. Block references whose definitions are empty are erased too.
        /// The count is shown at the end.
        /// </summary>
        public void PerformRemoveAtZero()
        {
            double limit = 10;
            Extents3d extents = new Extents3d(new Point3d(0 - limit, 0 - limit, 0), new Point3d(limit, limit, 0));

            delcounter = 0;
            MatrixStack.Clear();

            using (BlockTable pBlockTable = UsedDatabase.database.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable)
            {

                ObjectId SpaceId = pBlockTable[BlockTableRecord.ModelSpace];
                using (BlockTableRecord pBlockTableRecord = SpaceId.GetObject(OpenMode.ForWrite) as BlockTableRecord)
                {
                    foreach (ObjectId AcObjId in pBlockTableRecord)
                    {
                        try
                        {
                            // The arguments open erased objects as well as entities on locked
                            // layers.
                            Entity pEnt = AcObjId.GetObject(OpenMode.ForRead, false, true) as Entity;
                            using (pEnt)
                            {
                                PerformRemoveAtZeroSubEntity(pEnt, extents);
                            }
                        }
                        catch
                        {
                            // A failure part-way through nested blocks would leave their
                            // transforms on the stack, so the stack is emptied before the next
                            // top-level entity.
                            MatrixStack.Clear();
                        }
                    }

                }
            }
            UsedDatabase.database.UpdateExt(true);
            Regenerate();
            CallZoomAll();
            DialogResult dr = MessageBox.Show("es wurden " + delcounter.ToString() + " Entities gelöscht");
        }

        /// <summary>
        /// Walks a block reference's definition recursively and erases the matching nested
        /// entities. Those entities are erased in the definition itself, so every reference to that
        /// block loses them.
        /// </summary>
        private void PerformRemoveAtZeroSubEntity(Entity dbent, Extents3d searchext)
        {
            //check if BlockReference
            BlockReference dbblock = dbent as BlockReference;
            if (dbblock != null)
            {
                Matrix3d ent_matrix = dbblock.BlockTransform;
                MatrixStack.Add(ent_matrix);
                int subentcount = 0;

                BlockTableRecord blockBTR = dbblock.BlockTableRecord.GetObject(OpenMode.ForRead) as BlockTableRecord;
                using (blockBTR)
                {
                    foreach (ObjectId id in blockBTR)
                    {



                        using (Entity ent = id.GetObject(OpenMode.ForRead, false, true) as Entity)
                        {
                            PerformRemoveAtZeroSubEntity(ent, searchext);
                            subentcount++;
                        }
                    }
                }
                // A reference is erased only when its definition has no entities at all, not when
                // all of them were erased.
                if (subentcount == 0)
                {
                    dbent.UpgradeOpen();
                    dbent.Erase();
                    delcounter++;
                }

                // Removes the first matrix equal to this one, which pops this level after its
                // children are done.
                bool remove = MatrixStack.Remove(ent_matrix);


                return;
            }
            else
            {
                Extents3d ext = dbent.GeometricExtents;

                {
                    // Applies transforms innermost first. Example: extents (1, 1) to (2, 2) in a
                    // block inserted with a shift of (100, 0) become (101, 1) to (102, 2), which
                    // do not touch the ±10 square, so the entity stays.
                    for (int i = MatrixStack.Count - 1; i >= 0; i--)
                    {
                        Matrix3d actual_mat = MatrixStack[i];
                        ext.TransformBy(actual_mat);

                    }
                    if (CheckExtentsOverlap(ext, searchext))
                    {
                        dbent.UpgradeOpen();
                        dbent.Erase();
                        delcounter++;
                    }
                }
            }
        }

        /// <summary>
        /// Compares X and Y only, and touching edges count as overlap: an object whose max X is -10
        /// against a box whose min X is -10 overlaps.
        /// </summary>
        private bool CheckExtentsOverlap(Extents3d objext, Extents3d searchext)
        {
            if (objext.MaxPoint.X < searchext.MinPoint.X || objext.MaxPoint.Y < searchext.MinPoint.Y)
            {
                return false;
            }
            if (objext.MinPoint.X > searchext.MaxPoint.X || objext.MinPoint.Y > searchext.MaxPoint.Y)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// XY-only test with inclusive edges: a point on the boundary counts as inside.
        /// </summary>
        private bool CheckPointInsideExtents(Point3d point, Extents3d searchext)
        {
            if (point.X < searchext.MinPoint.X || point.Y < searchext.MinPoint.Y)
            {
                return false;
            }
            if (point.X > searchext.MaxPoint.X || point.Y > searchext.MaxPoint.Y)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// The user drags a line, and the box spanned by its two ends becomes the area to keep.
        /// Every entity whose XY extents do not touch it is erased, including nested entities
        /// inside block definitions. Nothing happens if the pick was cancelled.
        /// </summary>
        public void PerformRemoveOutside()
        {
            GeoPoint pa = new GeoPoint();
            GeoPoint pe = new GeoPoint();

            if (PerformPickLine("", "", pa, pe))
            {

                Extents3d extents = new Extents3d();
                extents.AddPoint(new Point3d(pa.X, pa.Y, pa.Z));
                extents.AddPoint(new Point3d(pe.X, pe.Y, pe.Z));

                delcounter = 0;
                MatrixStack.Clear();

                using (BlockTable pBlockTable = UsedDatabase.database.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable)
                {

                    ObjectId SpaceId = pBlockTable[BlockTableRecord.ModelSpace];
                    using (BlockTableRecord pBlockTableRecord = SpaceId.GetObject(OpenMode.ForWrite) as BlockTableRecord)
                    {
                        foreach (ObjectId AcObjId in pBlockTableRecord)
                        {
                            try
                            {
                                Entity pEnt = AcObjId.GetObject(OpenMode.ForRead, false, true) as Entity;
                                using (pEnt)
                                {
                                    PerformRemoveOutsideSubEntity(pEnt, extents);
                                }
                            }
                            catch
                            { }
                        }

                    }
                }
                UsedDatabase.database.UpdateExt(true);
                Regenerate();
                CallZoomAll();
                DialogResult dr = MessageBox.Show("es wurden " + delcounter.ToString() + " Entities gelöscht");
            }

        }

        /// <summary>
        /// Works like PerformRemoveAtZeroSubEntity with the test reversed, keeping entities that
        /// overlap the box. Errors are swallowed at each level, so one failing entity does not stop
        /// the walk.
        /// </summary>
        private void PerformRemoveOutsideSubEntity(Entity dbent, Extents3d searchext)
        {
            //check if BlockReference
            BlockReference dbblock = dbent as BlockReference;
            if (dbblock != null)//ist Block
            {
                Matrix3d ent_matrix = dbblock.BlockTransform;
                MatrixStack.Add(ent_matrix);//Matrix des TransformObjects

                int subentcount = 0;
                BlockTableRecord blockBTR = dbblock.BlockTableRecord.GetObject(OpenMode.ForRead) as BlockTableRecord;
                using (blockBTR)
                {
                    foreach (ObjectId id in blockBTR)//bei Block alle Subentities an sub aufrufen
                    {
                        try
                        {
                            using (Entity ent = id.GetObject(OpenMode.ForRead, false, true) as Entity)
                            {
                                PerformRemoveOutsideSubEntity(ent, searchext);
                                subentcount++;//wenn ein Entity gefunden, danach Block behalten
                            }
                        }
                        catch
                        { }
                    }
                }

                if (subentcount == 0)
                {//wenn der Block leer ist, dann loeschen, ansonsten belassen
                    try
                    {
                        dbent.UpgradeOpen();
                        dbent.Erase();
                        delcounter++;
                    }
                    catch { }
                }

                bool remove = MatrixStack.Remove(ent_matrix);


                return;
            }
            else
            {
                try
                {
                    Extents3d ext = dbent.GeometricExtents;

                    {
                        for (int i = MatrixStack.Count - 1; i >= 0; i--)
                        {
                            Matrix3d actual_mat = MatrixStack[i];
                            ext.TransformBy(actual_mat);

                        }

                        if (!CheckExtentsOverlap(ext, searchext))
                        {
                            dbent.UpgradeOpen();
                            dbent.Erase();
                            delcounter++;
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Unhighlights the selection, empties it, removes any frame and redraws.
        /// </summary>
        public void PerformClearSelection()
        {
            clearSelection(selected);
            selected.Clear();
            EraseSelectionRectangle();
            helperDevice.Update();
        }

        /// <summary>
        /// Replaces the selection with every model-space entity not currently selected, then
        /// highlights the result. Entities in other spaces never end up selected this way.
        /// </summary>
        public void PerformNegateSelection()
        {
            clearSelection(selected);

            ObjectIdCollection negated_selected = new ObjectIdCollection();
            using (BlockTable pBlockTable = UsedDatabase.database.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable)
            {
                ObjectId SpaceId = pBlockTable[BlockTableRecord.ModelSpace];
                using (BlockTableRecord pBlockTableRecord = SpaceId.GetObject(OpenMode.ForWrite) as BlockTableRecord)
                {
                    foreach (ObjectId AcObjId in pBlockTableRecord)
                    {
                        try
                        {
                            if (!selected.Contains(AcObjId))
                            {
                                int num_add = negated_selected.Add(AcObjId);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            selected.Clear();

            foreach (object id in negated_selected)
            {
                selected.Add((ObjectId)id);
            }
            updateSelection(selected);
        }


        /// <summary>
        /// Passed to the measure dialog as its close callback. Cancelling the running jig ends
        /// PerformMeasure's input loop.
        /// </summary>
        public void OnCloseDIalog()
        {
            if (lineJig != null)
            {
                lineJig.CancelInputLoop();
            }
        }


        /// <summary>
        /// Lets the user draw a chain of segments and reports its vertices to the measure function.
        /// The lines are only temporary graphics; none is added to the database.
        /// </summary>
        public void PerformMeasure()
        {
            projectManagermentUI._Instance.ODA_StartMeasureFunction(new projectManagermentUI.OnCloseDialog(this.OnCloseDIalog), this);
            using (Teigha.GraphicsSystem.View UsedView = helperDevice.ActiveView)
            {

                bool finished = false;
                Point3d startPoint = new Point3d();
                bool isStartPointPreset = false;
                GeoPoint3D p1 = new GeoPoint3D();
                List<Line> lineStack = new List<Line>();

                while (!finished)
                {
                    baseModuleInterface.GI.DisplayText("Bitte die Messkette definieren.");

                    Line line = new Line(startPoint, startPoint);
                    line.SetDatabaseDefaults(UsedDatabase.database);
                    lineJig = new LineJig(this, DrawingPanel, UsedView, line, finished, isStartPointPreset);


                    finished = lineJig.DoActions();
                    lineJig = null;
                    startPoint = line.EndPoint;
                    if (!finished)
                    {
                        // The first completed segment reports its start and end, and later ones
                        // only their end. Clicks A, B, C then Esc report A, B and C.
                        if (lineStack.Count == 0)
                        {
                            p1.setCoord(line.StartPoint.X, line.StartPoint.Y, line.StartPoint.Z);
                            projectManagermentUI._Instance.ODA_UpdateMeasureFunction(p1);
                        }
                        p1.setCoord(line.EndPoint.X, line.EndPoint.Y, line.EndPoint.Z);
                        projectManagermentUI._Instance.ODA_UpdateMeasureFunction(p1);
                    }

                    // Every line, including the cancelled last one, is kept here so it can be
                    // erased from the view and disposed after the loop.
                    lineStack.Add(line);
                    DrawingPanel.Refresh();
                    isStartPointPreset = true;
                }
                baseModuleInterface.GI.ClearText();
                foreach (Line line in lineStack)
                {
                    bool erased = UsedView.Erase(line);
                    line.Dispose();
                }
                Invalidate();
            }
            projectManagermentUI._Instance.ODA_CloseMeasureFunction();

        }

        /// <summary>
        /// Called before each change to the database so PerformUndo can reverse it.
        /// </summary>
        private void StartUndoRecording()
        {
            UsedDatabase.database.StartUndoRecord();
        }

        /// <summary>
        /// Undoes only when the database has something recorded, then repaints without a full
        /// regeneration.
        /// </summary>
        public void PerformUndo()
        {
            if (UsedDatabase.database.HasUndo)
            {
                UsedDatabase.database.Undo();
                this.Invalidate();
            }
        }

        public void PerformDelete()
        {
            erase();
        }

        public void PerformExplode()
        {
            explode();
        }

        public void PerformScale()
        {
            xctrlSkalierungGleichfoermigGetrennt.CallDialog(this, UsedDatabase);
        }

        /// <summary>
        /// Applies the matrix to every model-space entity, including those on locked layers.
        /// Entities that fail are skipped. Undo recording starts first so the whole change can be
        /// undone.
        /// </summary>
        public void TransformWholeDatabase(Matrix3d mat)
        {
            StartUndoRecording();

            using (BlockTable pBlockTable = UsedDatabase.database.BlockTableId.GetObject(OpenMode.ForRead) as BlockTable)
            {
                ObjectId SpaceId = pBlockTable[BlockTableRecord.ModelSpace];
                using (BlockTableRecord pBlockTableRecord = SpaceId.GetObject(OpenMode.ForWrite) as BlockTableRecord)
                {
                    foreach (ObjectId AcObjId in pBlockTableRecord)
                    {
                        try
                        {
                            Entity pEnt = AcObjId.GetObject(OpenMode.ForWrite, false, true) as Entity;
                            using (pEnt)
                            {
                                pEnt.TransformBy(mat);
                            }
                        }
                        catch
                        { }
                    }
                }
            }
            Regenerate();
        }

        public bool PerformPickLine(string message1, string message2, GeoPoint pa, GeoPoint pe)
        {
            using (Teigha.GraphicsSystem.View UsedView = helperDevice.ActiveView)
            {
                bool finished = false;
                Point3d startPoint = new Point3d();
                bool isStartPointPreset = false;
                // The loop body always returns after the first jig. The result is true only when the
                // jig ended by a second click, and only X and Y reach pa and pe.
                while (!finished)
                {
                    baseModuleInterface.GI.DisplayText("Bitte ziehen Sie den Massstab auf der Zeichnung auf.");
                    Line line = new Line(startPoint, startPoint);
                    line.SetDatabaseDefaults(UsedDatabase.database);
                    lineJig = new LineJig(this, DrawingPanel, UsedView, line, finished, isStartPointPreset);
                    finished = lineJig.DoActions();
                    lineJig = null;
                    // The points are written even after a cancel, so callers must check the return
                    // value first.
                    pa.setCoord(line.StartPoint.X, line.StartPoint.Y);
                    pe.setCoord(line.EndPoint.X, line.EndPoint.Y);
                    bool erased = UsedView.Erase(line);
                    line.Dispose();
                    DrawingPanel.Refresh();
                    return !finished;
                }
            }
            return false;
        }

        /// <summary>
        /// Erases every selected entity whose layer is neither locked nor frozen. Grips are removed
        /// first, and errors on single entities are swallowed. The selection is cleared in every
        /// case, and the message reports how many were erased.
        /// </summary>
        private void erase()
        {
            if (selected.Count == 0)
            {
                // nothing selected for deletion
                garvotorMessageBox.ShowMessage("Bitte wählen Sie ein oder mehrere Elemente aus.", "Information", null);
            }
            else
            {
                int num_removed = 0;
                StartUndoRecording();

                using (Transaction Tx = this.UsedDatabase.database.TransactionManager.StartTransaction())
                {

                    foreach (ObjectId id in selected)
                    {
                        try
                        {
                            // Opens erased entities and entities on locked layers too; the layer
                            // check below decides what is erased.
                            using (Entity ent = (Entity)id.GetObject(OpenMode.ForWrite, true, true))
                            {
                                using (LayerTableRecord layer = (LayerTableRecord)ent.LayerId.GetObject(OpenMode.ForRead))
                                {
                                    // do not delete entities on a locked or frozen layer
                                    if (!layer.IsLocked && !layer.IsFrozen)
                                    {
                                        try
                                        {
                                            gripManager.removeEntityGrips(id, true);
                                            ent.Erase();
                                            num_removed++;
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // swallow it
                        }
                    }

                    Tx.Commit();

                }
                selected.Clear();
                Regenerate();

                string message;
                if (num_removed == 0)
                {
                    message = "Es konnten keine ausgewählten, beliebigen Elemente gefunden werden";
                }
                else if (num_removed == 1)
                {
                    message = "Es wurde ein beliebiges Element gelöscht";
                }
                else
                {
                    message = "es wurden " + num_removed.ToString() + " Entities gelöscht";
                }

                garvotorMessageBox.ShowMessage(message, "Information", null);

            }
        }

        /// <summary>
        /// Explodes only the selected block references into their owning space and erases them;
        /// other entities are ignored. The same layer rule and message scheme as erase apply.
        /// </summary>
        private void explode()
        {
            if (selected.Count == 0)
            {
                garvotorMessageBox.ShowMessage("Bitte wählen Sie ein oder mehrere Elemente aus.", "Information", null);
            }
            else
            {
                int num_exploded = 0;
                StartUndoRecording();
                using (Transaction Tx = UsedDatabase.database.TransactionManager.StartTransaction())
                {

                    foreach (ObjectId id in selected)
                    {
                        try
                        {
                            using (Entity ent = (Entity)id.GetObject(OpenMode.ForWrite, true, true))
                            {
                                using (LayerTableRecord layer = (LayerTableRecord)ent.LayerId.GetObject(OpenMode.ForRead))
                                {
                                    if (!layer.IsLocked && !layer.IsFrozen)
                                    {
                                        try
                                        {
                                            BlockReference defpts = ent as BlockReference;
                                            if (defpts != null)
                                            {
                                                // The parts of the block are added to the space the
                                                // reference sits in before the reference itself is
                                                // erased.
                                                defpts.ExplodeToOwnerSpace();
                                                ent.Erase();
                                                num_exploded++;
                                            }
                                        }
                                        catch
                                        {
                                        }
                                    }
                                }
                            }
                        }
                        catch
                        {
                            // swallow it
                        }
                    }

                    Tx.Commit();

                }
                selected.Clear();
                Regenerate();

                string message;
                if (num_exploded == 0)
                {
                    message = "Es können keine ausgewählten Blöcke zerlegt werden";
                }
                else if (num_exploded == 1)
                {
                    message = "Es wurde ein Block zerlegt";
                }
                else
                {
                    message = "es wurden " + num_exploded.ToString() + " Blöcke zerlegt";
                }

                garvotorMessageBox.ShowMessage(message, "Information", null);
            }
        }

        /// <summary>
        /// Removes the frame, shows grips for the whole selection and redraws.
        /// </summary>
        public void updateRectangleSelection()
        {
            EraseSelectionRectangle();
            gripManager.UpdateSelection(selected);
            helperDevice.Update();
        }

        /// <summary>
        /// Appends the given ids to the selection and refreshes the grips; earlier entries are
        /// kept.
        /// </summary>
        public void updateSelectionByObjectId(ObjectIdCollection sel)
        {
            foreach (object id in sel)
            {
                selected.Add((ObjectId)id);
            }

            gripManager.UpdateSelection(selected);
            helperDevice.Update();
        }

        /// <summary>
        /// Erases the frame from the view that Aux.activeTopView returns; the field is set to null
        /// even when no frame existed.
        /// </summary>
        private void EraseSelectionRectangle()
        {
            if (selRectangle != null)
            {
                bool erase = Aux.activeTopView(UsedDatabase.database, helperDevice).Erase(selRectangle);
            }
            selRectangle = null;
        }

        /// <summary>
        /// Viewport number 1 maps to the paper-space block, any other viewport and any non-viewport
        /// object to model space. Area selection uses this so only the space visible in the active
        /// view is searched.
        /// </summary>
        private ObjectId blockToSearch(ObjectId vpId)
        {
            using (DBObject obj = vpId.GetObject(OpenMode.ForRead))
            {
                return (obj is Viewport) ?
                    ((Viewport)obj).Number == 1 ? SymbolUtilityServices.GetBlockPaperSpaceId(UsedDatabase.database) : SymbolUtilityServices.GetBlockModelSpaceId(UsedDatabase.database) :
               SymbolUtilityServices.GetBlockModelSpaceId(UsedDatabase.database);
            }
        }
    }
}
