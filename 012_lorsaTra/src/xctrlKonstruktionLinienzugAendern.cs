/*
 * Provides the edit panel for a single line: point and arc buttons, a block of further line
 * actions, and an embedded style editor. SetSettings stores the line, the wall and the mode flags,
 * and hides or disables controls to match. Load then copies the line's style into the editor and
 * registers ApplyLineStyleToLine and ApplyLineStyleToLinegroup as its change callbacks, so
 * SetSettings has to run before Load. Most edit buttons pass the stored flags to the shared
 * baseModuleLineEdit instance and then reload xctrlLinienspeicher so its list shows the change.
 */
using System;
using ixderen.LineDataFunctions;
using lorlaVex;
using torvaRel;
using solsaBex;
using caltaBex;

namespace lorsaTra
{
    public partial class xctrlKonstruktionLinienzugAendern : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Passed to SetKeepDrawingTGLMode before each point or arc edit.
        /// </summary>
        private bool useTempMode;
        /// <summary>
        /// When set, point insert and remove go to the wall interface for currentWall instead of
        /// the line editor, and SetSettings disables the append and move buttons.
        /// </summary>
        private bool useWallEditMode;
        /// <summary>
        /// Passed to every vertex and arc edit call; ApplyLineStyleToLine also uses it to decide on
        /// a CAD module redraw.
        /// </summary>
        private bool redrawCADModule;
        /// <summary>
        /// Passed only to move, insert and append; remove and arc calls do not take it.
        /// </summary>
        private bool withHeight;

        /// <summary>
        /// Set by SetSettings. When null, the style callbacks and the close handler do nothing, and
        /// Load leaves the editor's designer default style in place.
        /// </summary>
        public CommonDataNamedLine CurrentLine = null;

        private garvotor_interface_HB_Bauteil currentWall;

        public xctrlKonstruktionLinienzugAendern()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Change callback registered in Load. Order matters: the style and label state go on the
        /// line first, then the group's draw buffer is redrawn and the project's buffered nodes are
        /// refreshed. Without a parent group only the buffer redraw is skipped.
        /// </summary>
        public void ApplyLineStyleToLine()
        {
            if (CurrentLine == null)
                return;

            CurrentLine.LineStyle = xctrlSurfaceAndLineEnter_STYLE.GetOrCreateLineStyle();
            CurrentLine.ShowLabel = xctrlSurfaceAndLineEnter_STYLE.LabelingFlag
                ? VisibleState.Enable
                : VisibleState.Disable;

            CurrentLine.ParentLinegroup?.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();

            if (redrawCADModule)
                InterfaceModuleCAD.Instance.IF_Redraw();
        }

        /// <summary>
        /// Group-change callback. It calls GetOrCreateLineStyle once for each line in the parent
        /// group and returns early when there is no group. Unlike ApplyLineStyleToLine, it does not
        /// consult redrawCADModule.
        /// </summary>
        public void ApplyLineStyleToLinegroup()
        {
            if (CurrentLine == null || CurrentLine.ParentLinegroup == null)
                return;

            foreach (CommonDataNamedLine line in CurrentLine.ParentLinegroup.LineList)
            {
                line.LineStyle = xctrlSurfaceAndLineEnter_STYLE.GetOrCreateLineStyle();
                line.ShowLabel = xctrlSurfaceAndLineEnter_STYLE.LabelingFlag
                    ? VisibleState.Enable
                    : VisibleState.Disable;
            }

            CurrentLine.ParentLinegroup.GetDrawDataBuffer().Redraw();
            projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
        }

        /// <summary>
        /// Load reads CurrentLine, so settings applied after Load do not populate the style editor
        /// from the new line.
        /// </summary>
        public void SetSettings(EditLineSettings settings)
        {
            CurrentLine = settings.EditLine;
            bool surfaceStyleVisibility = xctrlSurfaceAndLineEnter_STYLE.SetControlVisibility(settings.StyleSettings);
            lci_xctrlSurfaceAndLineEnter_STYLE.SetVisibility(surfaceStyleVisibility);
            useWallEditMode = settings.IsRBWallMode;
            currentWall = settings.EditWall;
            useTempMode = settings.UseTempMode;
            redrawCADModule = settings.IsCADMode;
            withHeight = settings.AllowHeightInput;
            // In wall mode both append and move are disabled. Otherwise only append follows
            // AllowAppendFunction, and move keeps whatever state it already had.
            if (useWallEditMode)
            {
                but_PunktAnfuegen.Enabled =! useWallEditMode;
                but_PunktVerschieben.Enabled = !useWallEditMode;
            }
            else
                but_PunktAnfuegen.Enabled = settings.AllowAppendFunction;
            layoutControlGroupKreisbogen.SetVisibility(settings.ShowArcFunctions);
            layoutControlGroupSonstiges.SetVisibility(settings.ShowExtendedFunctions);
            // With ShowExtendedFunctionsOnlyDirection, only the direction button stays visible
            // among these four. Neither branch changes the delete-segment item.
            if (settings.ShowExtendedFunctions)
            {
                if (settings.ShowExtendedFunctionsOnlyDirection)
                {
                    layoutControlItemClose.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemLinienzugBereinigen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemTrimmenMitAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlItemLaufrichtungÄndern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    layoutControlItemClose.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemLinienzugBereinigen.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemTrimmenMitAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlItemLaufrichtungÄndern.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
            }
        }

        /// <summary>
        /// Icons are requested at 24 by 24. The close, cleanup and delete-segment buttons get no
        /// icon here.
        /// </summary>
        private void SetIcons()
        {
            int iconSize = 24;
            but_PunktEinfuegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.PointAdd.png", true, iconSize, iconSize);
            but_PunktAnfuegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.PointAppend.png", true, iconSize, iconSize);
            but_PunktVerschieben.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.PointMove.png", true, iconSize, iconSize);
            but_PunktLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.PointRemove.png", true, iconSize, iconSize);
            but_KreisbogenEinfuegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.ArcAdd.png", true, iconSize, iconSize);
            but_KreisbogenLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.ArcRemove.png", true, iconSize, iconSize);
            simpleButtonTrimmenMitAbstand.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.TrimmWithOffSet.png", true, iconSize, iconSize);
            simpleButtonLaufrichtungÄndern.Image = garvotor_Imagemanagement.Management._Instance.GetImage("AServer_SurfaceEditor.LineDirChange.png", true, iconSize, iconSize);

        }

        #region Funktionsschaltflächen.

        /// <summary>
        /// Each point and arc handler follows the same steps: set the temp mode, run the edit on
        /// the shared line editor, then reload the line store list.
        /// </summary>
        private void but_PunktVerschieben_Click(object sender, EventArgs e)
        {
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(useTempMode);
            baseModuleLineEdit._Instance.MoveVertex(redrawCADModule, withHeight);
            xctrlLinienspeicher._Instance.LoadLinegroupData();
        }

        /// <summary>
        /// In wall mode, insertion is handed to the wall interface with currentWall, and the line
        /// store is not reloaded.
        /// </summary>
        private void but_PunktEinfuegen_Click(object sender, EventArgs e)
        {
            if (useWallEditMode)
            {
                InterfaceModuleHB._Instance.IF_EditWallOKPoints(currentWall);
            }
            else
            {
                baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(useTempMode);
                baseModuleLineEdit._Instance.InsertVertex(redrawCADModule, withHeight);
                xctrlLinienspeicher._Instance.LoadLinegroupData();
            }
        }

        private void but_PunktLoeschen_Click(object sender, EventArgs e)
        {
            if (useWallEditMode)
            {
                InterfaceModuleHB._Instance.IF_RemoveWallOKPoints(currentWall);
            }
            else
            {
                baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(useTempMode);
                baseModuleLineEdit._Instance.RemoveVertex(redrawCADModule);
                xctrlLinienspeicher._Instance.LoadLinegroupData();
            }
        }

        /// <summary>
        /// There is no wall-mode check here, because SetSettings disables this button in that mode.
        /// </summary>
        private void but_PunktAnfuegen_Click(object sender, EventArgs e)
        {
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(useTempMode);
            baseModuleLineEdit._Instance.AddVertex(redrawCADModule, withHeight);
            xctrlLinienspeicher._Instance.LoadLinegroupData();
        }

        private void but_KreisbogenEinfuegen_Click(object sender, EventArgs e)
        {
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(useTempMode);
            baseModuleLineEdit._Instance.AddArc(redrawCADModule);
            xctrlLinienspeicher._Instance.LoadLinegroupData();
        }

        private void but_KreisbogenLoeschen_Click(object sender, EventArgs e)
        {
            baseModuleLineEdit._Instance.SetKeepDrawingTGLMode(useTempMode);
            baseModuleLineEdit._Instance.RemoveArc(redrawCADModule);
            xctrlLinienspeicher._Instance.LoadLinegroupData();
        }

        #endregion

        /// <summary>
        /// The editor is filled from CurrentLine only where values exist. A null line style or
        /// surface style keeps the editor's current one, while the label flag is always taken from
        /// ShowLabel.
        /// </summary>
        private void xctrlKonstruktionLinienzugAendern_Load(object sender, EventArgs e)
        {
            SetIcons();

            if (CurrentLine != null)
            {
                if (CurrentLine.LineStyle != null)
                    xctrlSurfaceAndLineEnter_STYLE.CurrentLineStyle = CurrentLine.LineStyle;

                xctrlSurfaceAndLineEnter_STYLE.LabelingFlag = CurrentLine.ShowLabel == VisibleState.Enable;

                if (CurrentLine.SurfaceStyle != null)
                    xctrlSurfaceAndLineEnter_STYLE.CurrentSurfaceStyle = CurrentLine.SurfaceStyle;
            }

            // The callbacks are registered only after the line's values have been copied in. Any
            // change raised during that copy therefore happens before ApplyLineStyleToLine or
            // ApplyLineStyleToLinegroup is attached.
            xctrlSurfaceAndLineEnter_STYLE.ClearChangeFlag();
            xctrlSurfaceAndLineEnter_STYLE.AddCallbackOnChange(ApplyLineStyleToLine);
            xctrlSurfaceAndLineEnter_STYLE.AddCallbackOnGroupChange(ApplyLineStyleToLinegroup);
        }

        /// <summary>
        /// An already closed line only produces a message. Otherwise the line is closed, then the
        /// list is reloaded, the group buffer is redrawn and the project nodes are refreshed before
        /// the confirmation appears.
        /// </summary>
        private void butClose_Click(object sender, EventArgs e)
        {
            if (CurrentLine != null)
            {
                if (CurrentLine.IsClosed())
                {
                    garvotorMessageBox.ShowMessage("Linienzug ist bereits geschlossen", "infor");
                }
                else
                {
                    CurrentLine.Close();
                    xctrlLinienspeicher._Instance.LoadLinegroupData();
                    CurrentLine.ParentLinegroup?.GetDrawDataBuffer().Redraw();
                    projectManagermentInterface._Instance.CurrentMasterProject.CallRefreshBufferedNodes();
                    garvotorMessageBox.ShowMessage("Linienzug geschlossen", "infor");
                }
            }
        }

        /// <summary>
        /// The cleanup control receives the line editor's GetCurrentLine result, not CurrentLine.
        /// </summary>
        private void simpleButtonLinienzugBereinigen_Click(object sender, EventArgs e)
        {
            garvotorForm frm = new("Linienzug bereinigen", false, true);
            frm.AddControl(new lorsaTra.Basis.xCtrlCleanAndSmooth(baseModuleLineEdit._Instance.GetCurrentLine()));
            frm.Show();

        }

        /// <summary>
        /// This uses none of this control's settings and trims with the offset on line data only.
        /// </summary>
        private void simpleButtonTrimmenMitAbstand_Click(object sender, EventArgs e)
        {
            CadModuleFunctionTrimming.PerformTrimFunction(onlyLinedata: true, doCutWithOffset: true);
        }

        /// <summary>
        /// After the reversal the list is updated through SelectRow rather than LoadLinegroupData.
        /// </summary>
        private void simpleButtonLaufrichtungÄndern_Click(object sender, EventArgs e)
        {
            baseModuleLineEdit._Instance.ReverseLine();
            xctrlLinienspeicher._Instance.SelectRow();
        }

        /// <summary>
        /// As with cleanup, the segment dialog works on the line editor's current line, not on
        /// CurrentLine.
        /// </summary>
        private void butDeleteSegment_Click(object sender, EventArgs e)
        {
            garvotorForm frm = new("Linienzugsegment löschen", false, true);
            frm.AddControl(new lorsaTra.Basis.xctrlKonstruktionLinienzugSegmentLoeschen(baseModuleLineEdit._Instance.GetCurrentLine()));
            frm.Show();

        }
    }
}
