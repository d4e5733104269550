/*
 * Connects the plot-frame collection in PlotFrames._Instance to the host module system and its
 * graphic display. The connection is a lazily created singleton that also registers itself as
 * InterfaceModulePlanrahmen._Instance. Most members forward straight to PlotFrames._Instance to
 * load, save, edit and draw frames. Printing runs in two stages: PrintCurrentFrame or
 * PrintCurrentFrames prepares settings, queues a view function on the main data source and redraws
 * with frame outlines switched off. The queued function then calls PrintFrame or PrintFrames,
 * which print, restore any draw order and layer visibility saved in the two _last fields, and
 * switch outlines back on.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using torvaRel;
using solsaBex;
using caldero;

using lorlaZa;
using caltaBex;

using garvotor_systeminterfaces;

namespace jalraLia
{
    public class SurfaceConnection_Module : ModuleBase, garvotor_interface_planrahmen
    {
        /// <summary>
        /// Backing field for Instance; stays null until the first access, then holds the one
        /// instance the private constructor creates.
        /// </summary>
        private static SurfaceConnection_Module _instance = null;

        private readonly string _iconName = "BierPlan_32";
        private CommonDataObjectNode _rootNode = null;

        private SurfaceConnection_Module()
        {
            // Registration happens inside the constructor, so the first read of Instance also
            // makes this object the planrahmen interface instance.
            InterfaceModulePlanrahmen._Instance = this;
            // Root layer node wrapping PlotFrames._Instance as an internal object;
            // GetLayerRootNode hands out this same node on every call.
            this._rootNode = new CommonDataObjectNode()
            {
                IconName = _iconName,
                NodeDataType = CommonDataNodeBase.NodeDataTypeDef.Internal,
                InternalObject = PlotFrames._Instance
            };
        }

        #region Fields & Properties
        public static SurfaceConnection_Module Instance
        {
            get
            {
                // Lazy creation: the constructor runs only on the first read.
                if (_instance == null)
                    _instance = new SurfaceConnection_Module();
                return _instance;
            }
        }

        public static graphicDataSourceModule GI
        {
            get
            {
                // Shortcut used throughout the printing code; graphicConnection comes from
                // ModuleBase.
                return SurfaceConnection_Module.Instance.graphicConnection;
            }
        }
        #endregion

        #region Graphic Functions
        /// <summary>
        /// Saved by PrintCurrentFrame when the user switches to the frame's draw order, then
        /// restored and cleared by PrintFrame; null means there is nothing to restore.
        /// </summary>
        private graphicDataSource.DrawOrderSettings _lastDrawOrderSettings = null;
        /// <summary>
        /// Same pattern for layer visibility: a snapshot taken before the frame's setting is
        /// applied, restored and cleared in PrintFrame.
        /// </summary>
        private CommonDataVisibilitySetting _lastVisibilitySetting = null;

        public override void PerformRefreshLocalGraphic()
        {
            // Redraws everything into the module's own display list GL.
            this.DrawComplete(SurfaceConnection_Module.GI.GL);
        }

        public void DrawComplete(localDisplayList GL)
        {
            PlotFrames._Instance.drawWindows(GL);
        }
        #endregion

        /// <summary>
        /// Returns -1 here; because the method is virtual, a subclass may return something else.
        /// </summary>
        public virtual int ShowDialog()
        {
            return -1;
        }
        public void LoadData(string fileName)
        {
            PlotFrames._Instance.loadata(fileName);
        }

        public void SaveData(string fileName)
        {
            PlotFrames._Instance.saveData(fileName);
        }

        public void DrawPlotFrames()
        {
            // Frames are refreshed first, so the highlight of the selected frame is drawn over
            // them.
            PlotFrames._Instance.RefreshGrafic();

            this.HighlightSelectedFrame();
        }
        public void HighlightSelectedFrame()
        {
            PlotFrames._Instance.HighlightSelectedFrame();
        }

        public void AddPlotFrame()
        {
            bool result = PlotFrames._Instance.addFrame();
        }

        public void AddPlotFrame(string name, double width, double height, garvotor_definition_planrahmen.PlotFormat format, garvotor_definition_planrahmen.PlotRahmenFormat frame, double scale, CommonDataDrawOrder drawOrder, CommonDataVisibilitySetting visibilitySetting)
        {
            PlotFrames._Instance.AddFrame(name, width, height, format, frame, scale, drawOrder, visibilitySetting);
        }

        public bool DeletePlotFrame(PlotFrame frame)
        {
            return PlotFrames._Instance.delFrame(frame);
        }



        public bool MoveFrame(PlotFrame frame)
        {
            return PlotFrames._Instance.moveFrame(frame);
        }

        public bool RotateFrame(PlotFrame frame)
        {
            return PlotFrames._Instance.rotateFrame(frame);
        }

        public bool CalculateFrame(PlotFrame frame)
        {
            // Recomputes the frame from its two defining points; the bool reports whether that
            // worked.
            return frame.CalculateByTwoPoints();
        }

        public void PrintCurrentFrame(PlotFrame frame)
        {
            // A null frame does nothing: no view function is queued and no settings change.
            if (frame != null)
            {
                // The print works on a clone, so resolving settings and recalculating later leave
                // the caller's frame unchanged.
                PlotFrame frameClone = new PlotFrame();
                frame.createClone(frame, frameClone);

                // The frame's own draw order wins, and without one the project default is used. A
                // non-default order is passed to GetUpdatedDrawOrder before the comparison below.
                CommonDataDrawOrder newDrawOrder = (frameClone.DrawOrder != null) ? frameClone.DrawOrder : projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDefaultDrawOrder();
                if (!newDrawOrder.IsDefaultOrder)
                    CommonDataDrawOrderSourceData.GetUpdatedDrawOrder(newDrawOrder);

                // This is the order active on the main display. When it is not a
                // CommonDataDrawOrder or is the default, and the project does not allow updates
                // after redraw, the project default is compared against instead.
                IGraphicDrawEntryCollection mainGraphicDrawOrder = GI.MainDataSource.CustomDrawOrderSettings.DrawOrder;
                CommonDataDrawOrder mainCommonDrawOrder = mainGraphicDrawOrder as CommonDataDrawOrder;
                if ((mainCommonDrawOrder == null || mainCommonDrawOrder.IsDefaultOrder) && !projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.InternalData.IsUpdateAfterRedrawAllowed)
                    mainGraphicDrawOrder = projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.GetDefaultDrawOrder();

                #region ViewFunctions
                // Queued on the main data source; its ViewFunction calls PrintFrame with the
                // clone, which prints and undoes the changes made below.
                ViewFunctionPrintFrame viewFunctionPrintFrame = new ViewFunctionPrintFrame(this, frameClone);
                GI.MainDataSource.PushViewFunctionAfter(viewFunctionPrintFrame);
                #endregion

                // The user is asked only when the orders differ. On yes, the current settings are
                // saved before the frame's order is activated; otherwise nothing is saved, so
                // PrintFrame restores nothing.
                if (!newDrawOrder.Equals(mainGraphicDrawOrder)
                    && garvotorMessageBox.ShowMessageYesNo("Die zugehörige Zeichenreihenfolge ist unterschiedlich zur aktuellen Zeichenreihenfolge." + Environment.NewLine + "Mit der zugehörigen Zeichenreihenfolge drucken?", "Frage", null) == DialogResult.Yes)
                {
                    this._lastDrawOrderSettings = GI.MainDataSource.CustomDrawOrderSettings;
                    GI.MainDataSource.ActivateCustomDrawOrder((IGraphicDrawEntryCollection)newDrawOrder);
                }
                else
                    this._lastDrawOrderSettings = null;

                // Asked only when the frame carries a visibility setting that does not match the
                // current one. On yes, a snapshot of the current visibility is kept for PrintFrame
                // to restore.
                if (frameClone.VisibilitySetting != null
                    && !projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.IsCurrentSettingMatching(frameClone.VisibilitySetting)
                    && garvotorMessageBox.ShowMessageYesNo("Die zugehörige Zeichenreihenfolge ist unterschiedlich zur aktuellen Zeichenreihenfolge." + Environment.NewLine + "Mit der zugehörigen Zeemit der zugehörigen Layer-Sichtbarkeiten drucken?", "Frage", null) == DialogResult.Yes)
                {
                    this._lastVisibilitySetting = projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.CreateSettingWithCurrentVisibility();
                    projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.SetSetting(frameClone.VisibilitySetting);
                }
                else
                    this._lastVisibilitySetting = null;

                #region ViewFunction
                // Outlines are hidden for the redraw before printing; PrintFrame turns them back
                // on.
                PlotFrame.DrawPlotFrame = false;
                this.DrawPlotFrames();
                #endregion
            }
        }

        private void PrintFrame(PlotFrame frame)
        {
            // The clone handed over by the view function is recalculated again right before it is
            // printed.
            bool r = frame.CalculateByTwoPoints();

            projectManagermentInterface._Instance.PerformPrintingFrame(frame);

            // Each field is cleared after restoring, so a later print that changed nothing does
            // not restore stale settings.
            if (this._lastDrawOrderSettings != null)
            {
                GI.MainDataSource.CustomDrawOrderSettings = this._lastDrawOrderSettings;
                this._lastDrawOrderSettings = null;
            }
            if (this._lastVisibilitySetting != null)
            {
                projectManagermentInterface._Instance.CurrentMasterProject.VisibilitySettingSource.SetSetting(this._lastVisibilitySetting);
                this._lastVisibilitySetting = null;
            }

            // Re-enables outlines and redraws, ending the hidden-outline state that the print
            // setup started.
            PlotFrame.DrawPlotFrame = true;
            this.DrawPlotFrames();
        }

        public void PrintCurrentFrames(List<PlotFrame> frames)
        {
            // Unlike the single-frame path, there is no draw-order or visibility prompt; the
            // frames print with the settings currently active.
            ViewFunctionPrintFrames viewFunctionPrintFrames = new ViewFunctionPrintFrames(this, frames);
            GI.MainDataSource.PushViewFunctionAfter(viewFunctionPrintFrames);

            PlotFrame.DrawPlotFrame = false;
            this.DrawPlotFrames();
        }

        private void PrintFrames(List<PlotFrame> frames)
        {
            // Each frame is cloned and recalculated, so printing never changes the frames in the
            // caller's list. The clones reach the project manager in the same order.
            List<isl_interface_planrahmen_plotframe> printFrames = new List<isl_interface_planrahmen_plotframe>();
            foreach (PlotFrame frame in frames)
            {
                PlotFrame frameClone = new PlotFrame();
                frame.createClone(frame, frameClone);
                frameClone.CalculateByTwoPoints();
                printFrames.Add(frameClone);
            }
            projectManagermentInterface._Instance.PerformPrintingFrames(printFrames);

            PlotFrame.DrawPlotFrame = true;
            this.DrawPlotFrames();
        }

        /// <summary>
        /// Every object from IF_GetAssignedObjectList first loses its frame name. It then takes the
        /// name of the first frame, in list order, whose polyline contains its position-flag point:
        /// a point inside frames A and B, listed A then B, is tagged A. Objects outside every
        /// frame, which is all of them when frames is empty, keep an empty name and are returned in
        /// notAssignedObjList.
        /// </summary>
        public void AssignToObjects(List<PlotFrame> frames, out List<IPlanFrameAssignedObject> notAssignedObjList)
        {
            notAssignedObjList = new List<IPlanFrameAssignedObject>();

            foreach (IPlanFrameAssignedObject obj in this.IF_GetAssignedObjectList())
            {
                bool isFrameFound = false;
                obj.SetPlotFrameName(string.Empty);

                GeometrieManager.GeoPoint objPosflagPoint = obj.GetPosflagPoint();
                foreach (PlotFrame frame in frames)
                {
                    if (frame.CreatePolyline().CheckPointInside(objPosflagPoint))
                    {
                        obj.SetPlotFrameName(frame._Name);
                        isFrameFound = true;
                        break;
                    }
                }
                if (!isFrameFound)
                    notAssignedObjList.Add(obj);
            }
        }

        #region ModuleBase
        /// <summary>
        ///   Registers the module for use
        /// </summary>
        public override void IF_RegisterModule()
        {
            // Uses Instance rather than this, so the singleton is what gets named and registered.
            var mod = Instance;
            mod.ModuleInformation.ModuleName = "Planrahmen";
            mod.ModuleInformation.ModuleDisplayName = "Planrahmen";
            projectManagermentInterface._Instance.RegisterModule(mod);
        }

        /// <summary>
        ///   Gets the root node of the module
        /// </summary>
        public override solsaBex.isl_interface_commonData_ObjectNode GetLayerRootNode()
        {
            return _rootNode;
        }

        /// <summary>
        ///   Gets the title of a module for use as UI example
        /// </summary>
        public override string GetTitle()
        {
            return "Planrahmen";
        }
        /// <summary>
        ///  Gets the caption of a module for use as UI example
        /// </summary>
        public override string GetCaption()
        {
            return "Modul Autoren";
        }

        /// <summary>
        /// Gets Modulname + Titel
        /// </summary>
        public override string IF_GetFullName()
        {
            // With the current title and caption this gives "Planrahmen @ Modul Autoren".
            return this.GetTitle() + " @ " + this.GetCaption();
        }

        public void IF_DefineSerializationData(garvotor_systeminterfaces.garvotor_interface_serializationCallback cb)
        {
            // The callback must actually be a caldero.SerializationCallback, or the cast throws
            // InvalidCastException.
            PlotFrames._Instance.DefineSerializationData((caldero.SerializationCallback)cb);
        }
        #endregion

        #region garvotor_interface_planrahmen Members
        public isl_interface_planrahmen_plotframe IF_CreatePlotFrame()
        {
            return new PlotFrame();
        }

        /// <summary>
        /// This overload takes separate flags for a plan header on the right and on the left; the
        /// overload further down takes a single flag for header space.
        /// </summary>
        public garvotor_interface_planrahmen_planrahmen IF_CreatePlanrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanHeaderRight, bool isPlanHeaderLeft)
        {
            return new Planrahmen(minX, minY, maxX, maxY, scale, bufferZoneLayout, isPlanHeaderRight, isPlanHeaderLeft);
        }

        public isl_interface_planrahmen_plotframe IF_GetSelectedPlotframe()
        {
            return PlotFrames._Instance._SelectedPlotframe;
        }

        public void IF_DrawObject(solsaBex.garvotor_interface_graphic_displaylist localdisplaylist)
        {
            // Routes through the singleton rather than this; the display list must be a
            // lorlaZa.localDisplayList, or the cast throws.
            SurfaceConnection_Module.Instance.DrawComplete((lorlaZa.localDisplayList)localdisplaylist);
        }

        public garvotor_interface_planrahmen_planrahmen IF_CreatePlanrahmen(double minX, double minY, double maxX, double maxY, double scale, double bufferZoneLayout, bool isPlanheaderSpace)
        {
            return new Planrahmen(minX, minY, maxX, maxY, scale, bufferZoneLayout, isPlanheaderSpace);
        }

        public isl_interface_planrahmen_standardHeader IF_CreateStandardHeader(string company, string projektName, int masstabL, int masstabH, string date, string profName)
        {
            return new standardHeader(company, projektName, masstabL, masstabH, date, profName);
        }

        public List<IPlanFrameAssignedObject> IF_GetAssignedObjectList()
        {
            // Only a current module implementing the assigned-module interface supplies objects.
            // Any other module yields an empty list, which leaves AssignToObjects with nothing to
            // do.
            garvotor_interface_moduleBase module = InterfaceProjectManagement.Instance.GetCurrentModule();
            if (module is garvotor_interface_planrahmen_assignedModule)
                return ((garvotor_interface_planrahmen_assignedModule)module).IF_GetAssignedObjectList();
            else
                return new List<IPlanFrameAssignedObject>();
        }

        #endregion

        #region ViewFunctions
        /// <summary>
        /// Carries one frame clone from PrintCurrentFrame to PrintFrame; ViewFunction returns true
        /// after printing.
        /// </summary>
        private class ViewFunctionPrintFrame : lorlaZa.ViewFunctionBase
        {
            private SurfaceConnection_Module _connection;

            private PlotFrame _frame;
            public ViewFunctionPrintFrame(SurfaceConnection_Module connection, PlotFrame frame)
            {
                this._connection = connection;
                this._frame = frame;
            }

            public override bool ViewFunction()
            {
                this._connection.PrintFrame(this._frame);
                return true;
            }
        }

        private class ViewFunctionPrintFrames : lorlaZa.ViewFunctionBase
        {
            private SurfaceConnection_Module _connection;

            /// <summary>
            /// Filled by AddRange, so later changes to the caller's list do not change which frames
            /// are printed; the frame objects themselves are shared.
            /// </summary>
            private List<PlotFrame> _frames = new List<PlotFrame>();
            public ViewFunctionPrintFrames(SurfaceConnection_Module connection, List<PlotFrame> frames)
            {
                this._connection = connection;
                this._frames.AddRange(frames);
            }

            public override bool ViewFunction()
            {
                this._connection.PrintFrames(this._frames);
                return true;
            }
        }
        #endregion
    }
}
