/*
 * Collects pairs of old and new control points, shows them in a grid and as temporary graphics,
 * saves and loads them as files in the project folder, and then applies a transformation to chosen
 * objects, with undo. The point list belongs to TC_ModuleTransformation, so the grid, the drawing,
 * file I/O and the transformation all share one list object. ShowForm opens at most one undisposed
 * editor at a time. The constructor binds the grid to that list and subscribes DrawData to the
 * module's drawCtrl event. Load then clears the list and fills the file combo. Phase 0 (pair
 * input) and phase 1 (object selection) are switched by SwitchInputPhase. Applying and undoing
 * both force PointDataMoveAllowed to nein and restore it afterwards, and both share the
 * coordinate-system backup fields.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using zendaZa;
using veltaNia;
using caltaBex;
using WelvaNix;
using torvaRel;
using jaldavex;
using solsaBex;
using GeometrieManager;
using talneRa;
using System.IO;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;
using System.Linq;
using DevExpress.XtraGrid.Columns;
using System.Windows;
using gardeZo.Interactive;
using ixderen;
using lorlaZa;
using fenreNo;

namespace lorsaTra
{
    public partial class xctrlSkalierungEinpassenVerschieben : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each constructed control adds itself here, and nothing removes it directly. HasInstance
        /// prunes disposed entries, so this list stands for the editors that are still open.
        /// </summary>
        private static readonly List<xctrlSkalierungEinpassenVerschieben> _activeInstances = new List<xctrlSkalierungEinpassenVerschieben>();
        /// <summary>
        /// This is not a copy: Clear, Add and Remove act on the module's list, so the load
        /// handler's Clear also empties what the transformation uses.
        /// </summary>
        private List<PointPairTransform> PointDataList { get { return TC_ModuleTransformation.PointDataList; } }
        /// <summary>The point pair of the first selected grid row, or null.</summary>
        private PointPairTransform Selected { get { int[] rows = gridView1.GetSelectedRows(); return rows.Length > 0 ? gridView1.GetRow(rows[0]) as PointPairTransform : null; } }

        /// <summary>
        /// TestCoordSys fills these three backups only while sysBackup equals NotAssigned, so the
        /// first saved state is kept across repeated runs. but_undo_Click writes them back whenever
        /// sysBackup differs from NotAssigned.
        /// </summary>
        private coordSystem sysBackup;
        private int stripeBackup;
        /// <summary>
        /// FillCombo lists files with this extension in the project folder, and saving and loading
        /// append it to the name.
        /// </summary>
        private const string FileExt = ".ppd";
        /// <summary>
        /// The first combo entry. Selecting it clears the list instead of loading a file.
        /// </summary>
        private const string NoFile = "keine";
        private string epsgBackup = "";
        /// <summary>
        /// Opens the editor with its default caption, a maximize box, a close box and the icon key.
        /// </summary>
        public static bool ShowForm()
        {

            return ShowForm("Skalierung/Einpassen", true, true, "simpleStretch");
        }
        /// <summary>
        /// If an undisposed instance exists, returns false and creates nothing. Otherwise shows a
        /// new editor modelessly, not as a dialog, and returns true.
        /// </summary>
        public static bool ShowForm(string title, bool maximizeBox, bool closeable, string iconName)
        {
            if (HasInstance())
                return false;
            garvotorForm dl = new garvotorForm(title, maximizeBox, closeable, new xctrlSkalierungEinpassenVerschieben(), iconName);

               dl.Show();
            return true;
        }
        /// <summary>
        /// The instance is registered before its components exist. ClearPassPoints puts boxed 0.0
        /// into the four edits, which GetCoordinates' unboxing casts need. The grid is bound to the
        /// list object itself, so later list changes only appear after RefreshGrid.
        /// </summary>
        xctrlSkalierungEinpassenVerschieben()
        {
            _activeInstances.Add(this);
            InitializeComponent();
            layoutControl2.BestFit();
            layoutControl1.BestFit();
            ClearPassPoints();
            TC_ModuleTransformation.drawCtrl += new TC_ModuleTransformation.ActualiseUI(DrawData);
            gridControl1.DataSource = PointDataList;

        }

        private static bool HasInstance()
        {
            // RemoveAll returns the number of entries removed, not the number left. The answer
            // uses Count after pruning.
            int currentListCount = _activeInstances.RemoveAll(i => i.IsDisposed);
            return _activeInstances.Count > 0;
        }
        private void SetIcons()
        {
            // Called from Load. Every image is fetched by key at 24x24 from the image management
            // singleton.
            butAlterPasspunktPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pickposition", true, 24, 24);
            butNeuerPasspunktPicken.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("pickposition", true, 24, 24);
            but_PasspunktpaarHinzufuegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("plus", true, 24, 24);
            but_PasspunktpaarLoeschen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("minus", true, 24, 24);
            but_SkalierungAusfuehren.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("ok", true, 24, 24);
            but_Cancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("cancel", true, 24, 24);
            but_Auswahl.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("addInformation", true, 24, 24);
            but_Back.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("goLeft", true, 24, 24);
            but_undo.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("undo", true, 24, 24);
            butSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("save", true, 24, 24);
            simpleButtonQuick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("goDown", true, 24, 24);

        }

        private void SetInfoText()
        {
            // Only the empty and single-pair cases set the label. With two or more pairs, the
            // previous text stays.
            if (PointDataList.Count == 0)
            {
                labelControlInfo.Text = "Paar hinzufügen schaltet in den Auswahl-Modus";
                return;

            }
            if (PointDataList.Count == 1)
            {
                // The text is built from the current captions, e.g. "Einpassen: Auswahl
                // einschalten -> Objektauswahl -> anwenden".
                labelControlInfo.Text = "Einpassen: " + but_Auswahl.Text + " einschalten -> " + layoutControlGroupAuswahl.Text + " -> " + but_SkalierungAusfuehren.Text;
                return;

            }
        }

        private void butAlterPasspunktPicken_Click(object sender, EventArgs e)
        {
            // The result is not needed, because Pick writes the coordinates straight into the
            // old-point edits.
            bool ok = Pick(true);
        }

        private bool Pick(bool isFirstPoint)
        {
            // Pick is used by both pick buttons and by the two-point loop. Its return value tells
            // simpleButtonQuick_Click whether to go on.
            graphicInteractiveContext dynamic = baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext(false);

            // The colour word in the prompt is "gelb" for the old point and "Magenta" for the new
            // one.
            string color = "Magenta";
            if (isFirstPoint)
                color = "gelb";

            dynamic.DisplayText("Altpunkt für das " + color + " hervorgehobene Passpunktpaar wählen.");
            // Only CommonDataNamedPoint objects are offered for selection; a free coordinate can
            // still be entered.
            dynamic.AddSelectionByType(typeof(CommonDataNamedPoint));
            InputKind inputKind = dynamic.InputCoordAndSelect();
            // A clicked coordinate and a selected point are handled alike. X goes into the Rechts
            // edit and Y into the Hoch edit. Any other input kind returns false.
            if (inputKind == InputKind.InputCoord || inputKind == InputKind.InputSelect)
            {
                if (isFirstPoint)
                {
                    textEditAlterPasspunktRechts.EditValue = dynamic.SelectedCoordX;
                    textEditAlterPasspunktHoch.EditValue= dynamic.SelectedCoordY;
                }
                else
                {
                    textEditNeuerPasspunktRechts.EditValue = dynamic.SelectedCoordX;
                    textEditNeuerPasspunktHoch.EditValue= dynamic.SelectedCoordY;

                }
                // The redraw happens before the context is closed, on both the success path and
                // the early return path.
                DrawData();
                dynamic.CloseContextOnly();
                return true;
            }
            dynamic.CloseContextOnly();
            return false;

        }

        private void butNeuerPasspunktPicken_Click(object sender, EventArgs e)
        {
            // The result is not needed; the new-point edits receive the picked values.
            bool ok = Pick(false);
        }

        private void but_PasspunktpaarHinzufuegen_Click(object sender, EventArgs e)
        {
            AddPointPair();
        }

        /// <summary>
        /// A pair counts as present when all four coordinates differ by less than 0.001 from one
        /// stored pair. For example, old (100.0005, 200) and new (105, 205) matches a stored old
        /// (100, 200) and new (105, 205), because 0.0005 &lt; 0.001.
        /// </summary>
        private bool ContainsPointData(PointPairTransform pointPair)
        {
            foreach (PointPairTransform ppt in PointDataList)
            {
                if (Math.Abs(ppt.PointOLD.X - pointPair.PointOLD.X) < 0.001)
                {
                    if (Math.Abs(ppt.PointOLD.Y - pointPair.PointOLD.Y) < 0.001)
                    {
                        if (Math.Abs(ppt.PointNEW.X - pointPair.PointNEW.X) < 0.001)
                        {
                            if (Math.Abs(ppt.PointNEW.Y - pointPair.PointNEW.Y) < 0.001)
                            {
                                return true;

                            }

                        }
                    }
                }
            }
            return false;
         }

        /// <summary>
        /// Reads the four edits, validates them, builds a pair, checks for a duplicate, appends it,
        /// refreshes the grid, selects the new row, resets the edits and updates the label.
        /// </summary>
        private void AddPointPair()
        {

            double oldX, oldY, newX, newY;

            GetCoordinates(out oldX, out oldY, out newX, out newY);

            if(!ValidateCoordinates(oldX, oldY, newX, newY))
            {
                return;
            }

            PointPairTransform pppt = new PointPairTransform();
            pppt.SetCoordinates(oldX, oldY, newX, newY);
            if (ContainsPointData(pppt))
            {
                DialogResult result = garvotorMessageBox.ShowMessage("Das Punktpaar ist schon vorhanden. Soll es hinzugefügt werden?", "nicht gespeichert", null);
                return;

            }

            // The new pair is the last list entry, so handle Count-1 selects it. Selecting it also
            // triggers the SelectionChanged redraw.
            PointDataList.Add(pppt);
            RefreshGrid();
            gridView1.SelectRow(gridView1.GetRowHandle(PointDataList.Count - 1));

            // The edits are reset to 0.0 so the next entry starts from (0,0). ValidateCoordinates
            // treats that state as "nothing entered".
            ClearPassPoints();
            SetInfoText();

        }

        /// <summary>
        /// The arguments are oldX, oldY, newX, newY. Both points at (0,0) returns false without a
        /// prompt. Exactly one point at (0,0) asks about the origin. Old and new within 0.001 on
        /// both axes asks about missing movement. A No answer returns false. For example,
        /// (0,0)-(10,5) asks about the origin, and (10,5)-(10.0004,5) asks about no movement.
        /// </summary>
        private bool ValidateCoordinates(double testVal1, double testVal2, double testVal3, double testVal4)
        {
            if (testVal1 == 0 && testVal2 == 0)
            {
                if (testVal3 == 0 && testVal4 == 0)
                {
                    return false; //nix passiert
                }
            }
            if ((testVal1 == 0 && testVal2 == 0) || (testVal3 == 0 && testVal4 == 0))
            {
                if (garvotorMessageBox.ShowMessage("Das neue Paar enthält den Nullpunkt. Fortsetzen?", null ) == DialogResult.No)
                {
                    return false;
                }
            }
            if (Math.Abs(testVal1 - testVal3) < 0.001)
            {
                if (Math.Abs(testVal2 - testVal4) < 0.001)
                {
                    if (garvotorMessageBox.ShowMessage("Keine Bewegung erkennbar in Paar enthalten. Fortsetzen?", null) == DialogResult.No)         

                    {
                        return false;
                    }
                }
            }
            return true;
        }
        private void GetCoordinates(out double oldX, out double oldY, out double newX, out double newY)
        {
            // These are unboxing casts, so each EditValue must hold a boxed double.
            // ClearPassPoints sets 0.0, and the masks are typed as double.
            oldX = (double)textEditAlterPasspunktRechts.EditValue;
            oldY = (double)textEditAlterPasspunktHoch.EditValue;
            newX = (double)textEditNeuerPasspunktRechts.EditValue;
            newY = (double)textEditNeuerPasspunktHoch.EditValue;

          
        }


        private void ClearPassPoints()
        {
            textEditAlterPasspunktRechts.EditValue = 0.0;
            textEditAlterPasspunktHoch.EditValue = 0.0;
            textEditNeuerPasspunktRechts.EditValue = 0.0;
            textEditNeuerPasspunktHoch.EditValue = 0.0;
        }

        private void but_PasspunktpaarLoeschen_Click(object sender, EventArgs e)
        {
            // With no selected row nothing is removed or redrawn.
            if (Selected == null)
                return;
            // Removal is by reference from the shared list. Refresh, redraw and label update
            // follow so the grid, the graphics and the hint stay consistent.
            PointDataList.Remove(Selected);
            RefreshGrid();
            DrawData();
            SetInfoText();
        }

        private void but_SkalierungAusfuehren_Click(object sender, EventArgs e)
        {
            // This branch runs when invisible objects were selected but transforming invisible
            // elements is off. The invisible part of the selection is removed first and a question
            // is shown.
            bool userSelection = xctrlSkalierungEinpassenVerschiebenObjektWahl1.InvisibleObjectSelection();
            bool transformInvis = xctrlSkalierungEinpassenVerschiebenObjektWahl1.TransformInvisibleElements;
            if (userSelection && !transformInvis)
            {
                RemoveSelectionOfInvisibleObject();
                DialogResult result = garvotorMessageBox.ShowMessage("Das Auswählen der nicht-sichbaren Objekte wird wieder gelöscht.\nMöchten Sie dafür lieber eine andere Option wählen?", "Möchten Sie Transformation starten?", IconTypes.Frage);
            }
            string transformMessage;
            // When the selection control rejects the input, its message is shown and the method
            // leaves before any option or project state has changed.
            if (!xctrlSkalierungEinpassenVerschiebenObjektWahl1.ValidInput(out transformMessage))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(transformMessage,"keine Objekte",new DialogResult[] { DialogResult.OK },IconTypes.Warnung);

                return;
            }

            // PointDataMoveAllowed is forced to nein for the transformation and restored
            // afterwards, including on the early return when TestCoordSys returns false.
            var backup = baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed;
            baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed = InterfaceOptionsGlobal.YesNoDef.nein;

            // The KeepScale choice reaches the module through this static flag before TransformAll
            // reads the settings.
            TC_ModuleTransformation.doNotScale = xctrlSkalierungEinpassenVerschiebenObjektWahl1.KeepScale;

            // The coordinate-system check runs only when all project data is checked.
            if(xctrlSkalierungEinpassenVerschiebenObjektWahl1.IsAllProjectDataChecked())
            {
                if (!TestCoordSys())
                {
                    baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed = backup;
                    return;
                }
            }
        
      
            // Transforms the checked nodes from the selection control. transformInvis decides
            // whether invisible elements take part.
            TC_ModuleTransformation.TransformAll(xctrlSkalierungEinpassenVerschiebenObjektWahl1.GetCheckedNodes(false), transformInvis);
            baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed = backup;
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();

              DrawData();
            // After the full recalculation, the view zooms to the complete graphic.
            projectManagermentInterface._Instance.CurrentMasterProject.UserDefinedViews.ModeZoomAll = CommonDataViewManager.ModeZoomAllDef.zoomCompleteGraphic;
            projectManagermentInterface._Instance.CurrentMasterProject.PerformZoomAllWithUsersettings();
            // Apply stays disabled after a run. ToggleEnableUndoButton enables undo when the undo
            // list is non-empty and sets apply to the opposite.
            but_SkalierungAusfuehren.Enabled = false;
            ToggleEnableUndoButton();


        }

        private bool TestCoordSys()
        {
            // Without a coordinate system there is nothing to adapt, so the check passes at once.
            ProjectSiteData ProjectSiteData = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
            if (!ProjectSiteData.HasCoordinateSystem())
            {
                return true;

            }
            var result = garvotorMessageBox.ShowMessage("Das aktuelle Sichtfeld enthält Objekte aus allen Profilen. Das Koordinatensystem unterscheidet sich evtl. im neuen Projekt\n"
                + "- aktuell " + ProjectSiteData._CoordinateSystemDescription + ", EPSG " + ProjectSiteData.EPSG + Environment.NewLine +
                "Das lässt sich u.U. nicht berechnen. Möchten Sie sich ein neues System geben?" + Environment.NewLine+ "So springt Ihr System automatisch auf Anpassen", "Hochkomplexes Problem", new DialogResult[] { DialogResult.Yes, DialogResult.No }, IconTypes.Warnung,
                new DynamicLocalizer(Localizer.Active) { [StringId.XtraMessageBoxYesButtonText] = "ja, System umstellen", [StringId.XtraMessageBoxNoButtonText] = "quatsch, so lassen" });

              // Yes returns false, so the apply handler restores the option and stops. No
              // continues and changes the project's system.
              if(result== DialogResult.Yes)
            { return false; }
            if (sysBackup ==  coordSystem.NotAssigned)
            {

                sysBackup = ProjectSiteData._CoordinateSystemEnum;
                stripeBackup = ProjectSiteData._CoordinateStripe;
                epsgBackup = ProjectSiteData.EPSG;
            }

            // With one pair the system type and stripe stay unchanged and only EPSG is cleared.
            // With more pairs the project switches to a local system with stripe 0.
            if (PointDataList.Count > 1)
            {
                ProjectSiteData._CoordinateSystemEnum = coordSystem.Lokales_System;
                ProjectSiteData._CoordinateStripe = 0;
            }
            ProjectSiteData.EPSG = "";


            // The assistant dialog receives the extents of the new points. Its result is not
            // checked; the method returns true either way.
            garvotorForm dl = new garvotorForm("Koordinatensystem umstellen", false, true, true);
            dl.AddControl(new xCtrlCoordSysAssistent("Hinweis", "", GetTransformedExtends(), false, false));

            DialogResult dr = dl.ShowDialog();
        

           return true;
        }

        private GeoExtents GetTransformedExtends()
        {
        // A bounding box over every new point. With an empty list no point is added to the fresh
        // GeoExtents.
        GeoExtents extentNew= new GeoExtents();
            foreach (PointPairTransform pppt in PointDataList)
            {
                extentNew.ExtendByPoint(pppt.PointNEW);
            }
            return extentNew;
        }

        private void RemoveSelectionOfInvisibleObject()
        {
            xctrlSkalierungEinpassenVerschiebenObjektWahl1.RemoveSelectionOfInvisibleObject();
        }

        private void SwitchInputPhase(int phase)
        {
            // Phase 0 shows pair input, enables Auswahl, and disables Back and Apply. Phase 1
            // shows object selection, enables Back and Apply, and disables Auswahl. Other values
            // change nothing but still relayout. The BeginUpdate/EndUpdate bracket applies all
            // visibility changes in one layout pass.
            layoutControl1.BeginUpdate();
            switch (phase)
            {
                case 0:
                    lci_butBack.Enabled = false;
                    layoutControlGroupPasspunktpaar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    layoutControlGroupAuswahl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    lc_butAuswahl.Enabled= true;
                    lc_but_SkalierungAusfuehren.Enabled = false;
                    break;

                case 1:
                    lci_butBack.Enabled = true;
                    layoutControlGroupPasspunktpaar.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                    layoutControlGroupAuswahl.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                    lc_butAuswahl.Enabled = false;
                    lc_but_SkalierungAusfuehren.Enabled =true;
                    // The button itself starts disabled in the designer, so enabling its layout
                    // item alone is not enough here.
                    but_SkalierungAusfuehren.Enabled = true;
                    break;

                default:
                    break;
            }
            layoutControl1.BestFit();
            layoutControl1.PerformLayout();
            layoutControl1.EndUpdate();
        }

        private void but_Cancel_Click(object sender, EventArgs e)
        {
            // Clears the temporary graphics before closing the form. The point list is not cleared
            // here; the next Load does that.
            baseModuleInterface._Instance.graphicConnection.TGL.Clear();
            baseModuleInterface._Instance.graphicConnection.RedrawTemp();
            SurfaceManagement.Functions.CloseParentForm(this, false);
        }

        private void DrawData()
        {

            lorlaZa.graphicDataSourceModule divToUse = baseModuleInterface._Instance.graphicConnection;
            localDisplayList localDL = divToUse.CreateTemporaryDisplayList();

            // The temporary list is rebuilt from scratch each time. Each pair gets its own colour
            // definition before it is drawn: magenta for the Selected pair, compared by reference,
            // and yellow-green for the rest.
            divToUse.TGL.Clear();
            foreach (PointPairTransform ppt in PointDataList)
            {
                if (ppt == Selected)
                {
                    divToUse.TGL.AddColorDef(Color.Magenta);
                }
                else
                {
                    divToUse.TGL.AddColorDef(Color.YellowGreen);
                }
                ppt.drawObject(divToUse.TGL);

            }
            divToUse.RedrawTemp();
        }

        private void RefreshGrid()
        {
            // A List<T> raises no change notifications, so every Add, Remove or Clear on
            // PointDataList must be followed by this call for the grid to show it.
            gridControl1.RefreshDataSource();

        }

        private void xctrlSkalierungEinpassenVerschieben_Load(object sender, EventArgs e)
        {
            SetIcons();
            // Each opening starts with an empty list. FillCombo's SelectedIndex = 0 can raise
            // comboPointPairs_SelectedIndexChanged, which clears the list again and blanks the
            // description.
            PointDataList.Clear();
            FillCombo();


          
        }

        private void ToggleEnableUndoButton()
        {
            // Apply is enabled exactly when undo is disabled, so only one of the two is offered at
            // a time.
            but_undo.Enabled = UndoBaseSolution._Instance.ActionList.Count != 0;
            but_SkalierungAusfuehren.Enabled = !but_undo.Enabled;
        }

        private void gridView1_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // The redraw runs only while a row is selected, so the magenta highlight follows the
            // selection.
            if (Selected == null)
                return;
            DrawData();
        }

        private void but_undo_Click(object sender, EventArgs e)
        {
            // Undo uses the same PointDataMoveAllowed guard as apply and restores the option
            // afterwards.
            var backup = baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed;
            baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed = InterfaceOptionsGlobal.YesNoDef.nein;
            TC_ModuleTransformation.PerformUndo();

            // Restores the system type, stripe and EPSG that TestCoordSys saved. sysBackup keeps
            // its value afterwards.
            if (sysBackup != coordSystem.NotAssigned)
            {
                var projectSiteData = Projekt._Instance._Projektinformationen._ProjektBaustelleInformationen;
                projectSiteData._CoordinateSystemEnum = sysBackup;
                projectSiteData._CoordinateStripe = stripeBackup;
                projectSiteData.EPSG = epsgBackup;
            }

            baseModuleInterface._Instance._InternalOptions.PointDataMoveAllowed = backup;
            ToggleEnableUndoButton();
            DrawData();
        }

        private void but_Auswahl_Click(object sender, EventArgs e)
        {
            // Object selection needs at least one pair. The pair count is passed on to the
            // selection control.
            if (PointDataList.Count == 0)
                return;
            SwitchInputPhase(1);
            xctrlSkalierungEinpassenVerschiebenObjektWahl1.SetDataSource(PointDataList.Count);

            but_SkalierungAusfuehren.Select();
            xctrlSkalierungEinpassenVerschiebenObjektWahl1.Update();
        }

        private void but_Back_Click(object sender, EventArgs e)
        {
            SwitchInputPhase(0);
            but_Auswahl.Select();
        }

        /// <summary>
        /// Alternates picking the old point and the new point until either pick returns false. Each
        /// round goes through AddPointPair, so validation and the duplicate check can end a round
        /// without adding a pair.
        /// </summary>
        private void simpleButtonQuick_Click(object sender, EventArgs e)
        {
            while (true)
            {
                if (!Pick(true))
                    break;
                if (!Pick(false))
                    break;
                AddPointPair();
                DrawData();
            }

        }

        private void butSave_Click(object sender, EventArgs e)
        {
         
            // Saving needs at least one pair and a non-empty description. A missing description
            // only sets the editor's error text.
            if (PointDataList.Count == 0)
            {
                DialogResult result = garvotorMessageBox.ShowMessage("keine Passpunkte vorhanden", "nicht gespeichert");
                return;

            }
            if(textEditDescription.Text== "")
            {
                textEditDescription.ErrorText = "bitte eine Bezeichnung für das Set angeben";
                return;
            }

            string saveResult;

            // The file name is the cleaned description plus .ppd in the project folder. The
            // container still receives the raw description text.
            string path = Projekt._Instance._Projektpfad + "\\" + dataFunctions.CleanFileName( textEditDescription.Text) + FileExt;
            PointPairContainer appData = new PointPairContainer(PointDataList, textEditDescription.Text);
            if (!appData.SaveData(path, out saveResult))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(saveResult, "Error");

            }
           
        }

        private void FillCombo()
        {
            // Only the top level of the project folder is searched. Entry 0 is always "keine",
            // followed by the file names without extension, and index 0 is selected.
            string[] DirInFolder = Directory.GetFiles(Projekt._Instance._Projektpfad, "*" + FileExt, SearchOption.TopDirectoryOnly);

            comboPointPairs.Properties.Items.Clear();
            int i1 = comboPointPairs.Properties.Items.Add(NoFile);
            foreach (string s in DirInFolder)
            {

                    int id = comboPointPairs.Properties.Items.Add(Path.GetFileNameWithoutExtension(s));
              
            }
            comboPointPairs.SelectedIndex = 0;
        }

        private void textEditDescription_EditValueChanged(object sender, EventArgs e)
        {
            // Editing the description removes the error that butSave_Click set.
            textEditDescription.ErrorText = "";
        }

        private void comboPointPairs_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The list is cleared before either branch, so a failed load leaves it empty. On that
            // path the grid is not refreshed.
            PointDataList.Clear();

            if (comboPointPairs.Text == NoFile)
            {
                textEditDescription.Text = "";
                RefreshGrid();
                return;
            }
            // The combo text names the file: the project folder plus the name plus .ppd. LoadData
            // fills the shared list through the container, and the description is then taken from
            // the file.
            string path = Projekt._Instance._Projektpfad + "\\" + comboPointPairs.Text + FileExt;
            PointPairContainer appData = new PointPairContainer(PointDataList, textEditDescription.Text);
            String getCompleteDataResult;

            if (!appData.LoadData(path, out getCompleteDataResult))
            {
                DialogResult result = garvotorMessageBox.ShowMessage(getCompleteDataResult, "Error");
                return;
            }
            textEditDescription.Text = appData.Description;
            RefreshGrid();
        }

        private void textEditAlterPasspunktRechts_DoubleClick(object sender, EventArgs e)
        {
            // Selects the whole text on a double click. The designer wires this handler only to
            // the old point's Rechts edit.
            if(sender is TextEdit)
            {
                var ctrl = sender as TextEdit;
                ctrl.SelectionStart = 0;
                ctrl.SelectionLength = ctrl.Text.Length;
            }
        }

        private void gridView1_CustomRowCellEdit(object sender, CustomRowCellEditEventArgs e)
        {
            // Every cell in every column gets the plus-button editor, whatever its field.
            e.RepositoryItem = repositoryItemButtonEdit;
        }

        private void repositoryItemButtonEdit_ButtonClick(object sender, ButtonPressedEventArgs e)
        {
            // The focused row and column decide what is edited. OldX and OldY edit the old point,
            // and any other column edits the new point. The other point of the pair anchors the
            // preview arrow.
            int rowIndex = gridView1.FocusedRowHandle;
            PointPairTransform pppt = gridView1.GetRow(rowIndex) as PointPairTransform;

            GridColumn currCol = gridView1.FocusedColumn;
            bool isOld = currCol.FieldName == nameof(PointPairTransform.OldX) || currCol.FieldName == nameof(PointPairTransform.OldY);
            GeoPoint currentPoint;
            GeoPoint otherPairPoint;
            if (isOld)
            {
                currentPoint = pppt.PointOLD;
                otherPairPoint = pppt.PointNEW;
            }
            else
            {
                currentPoint = pppt.PointNEW;
                otherPairPoint = pppt.PointOLD;
            }
            // The cell editor is closed before the interactive pick starts.
            gridView1.CloseEditor();
            
            var pickResult = PickPoint(isOld, currentPoint, otherPairPoint);
            // SetCoordinates replaces the chosen point with the picked one. Refreshing the row and
            // redrawing then show the change.
            var lala = pppt.SetCoordinates(isOld, pickResult);
            gridView1.RefreshRow(rowIndex);
            DrawData();
           
        }

        private valtenia.VectorGeometry.Point PickPoint(bool isOldCoord, GeoPoint currentPoint, GeoPoint otherPairPoint)
        {
            // The callback draws the rubber-band preview while the cursor moves.
            return new ElementPicker(baseModuleInterface._Instance.graphicConnection).PickPoint(false, (d)=> DrawDraggingPickPoint(isOldCoord, currentPoint, otherPairPoint, d), $"Bitte den neuen Punkt der Passpunktpaarkomponente angeben",false, null);
        }

        private void DrawDraggingPickPoint(bool isOldCoord, GeoPoint currentPoint, GeoPoint otherPairPoint, lorlaZa.graphicInteractiveContext.DraggingData d)
        {
            // Draws a dash-dot line from the point being replaced to the cursor, then a magenta
            // arrow. When the old point is edited, the arrow runs from the cursor to the new
            // point; otherwise it runs from the old point to the cursor, so it always points from
            // old to new. Width 2 and size 0.5 go to AddArrow2D.
            double lineWidth = 2;
            double sizeX = 0.5;
            d.DGL.AddAdaptiveModes(true, false);
            d.DGL.AddLineWidth(lineWidth);
            d.DGL.AddLineStyle(new ObreDex.GARVOTORStyleLine() { Linienstrich = System.Drawing.Drawing2D.DashStyle.DashDot });
            d.DGL.AddLine2D(currentPoint, d.World);

            d.DGL.AddColorDef(Color.Magenta);
            d.DGL.AddLineStyle(new ObreDex.GARVOTORStyleLine() { Linienstrich = System.Drawing.Drawing2D.DashStyle.Solid,  Linienende = System.Drawing.Drawing2D.LineCap.Triangle, Linienfarbe=Color.Magenta });

            if (isOldCoord)
            {
                d.DGL.AddArrow2D(d.World, otherPairPoint,lineWidth,sizeX);
            }
            else
            {
                d.DGL.AddArrow2D(otherPairPoint, d.World, lineWidth, sizeX);

            }
            // Closes the adaptive-mode block opened at the start of the preview.
            d.DGL.AddAdaptiveModesOff();
        }
    }

}
