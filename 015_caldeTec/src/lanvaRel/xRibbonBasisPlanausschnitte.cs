/*
 * Hosts the ribbon page for plot frames (Planrahmen) and turns each button click into a call on
 * the shared frame and graphics singletons. Most handlers work on
 * PlotFrames._Instance._SelectedPlotframe, the frame currently chosen in the list, and many return
 * early or show a hint when nothing is selected. After a frame changes, the handlers refresh the
 * tree list through _MyCtrlPlanausschnitte and then call
 * SurfaceConnection_Module.Instance.DrawPlotFrames, in that order. The dialog handlers follow one
 * pattern: copy the frame's values into an edit control, show it modally, and write the values
 * back only if the user applied or did not cancel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Diagnostics.Tracing;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraTreeList;

using solvino;
using solvino.drareTra;
using caltaBex;
using fennoNor;
using fennoNor.Extensions;
using fenreNo;
using veltaNia;



using lorlaZa;

using talreVio;

using brilaLor;

using jalraLia;


namespace lanvaRel
{
    /// <summary>
    /// The Ribbon-Page with group and buttons for the plotframe-management.
    /// </summary>
    public class xRibbonBasisPlanausschnitte : DevExpress.XtraEditors.XtraForm, IRibbonCloneable
    {
        /// <summary>
        /// Backing field for _Instance. It stays null until the first access to that property.
        /// </summary>
        private static xRibbonBasisPlanausschnitte instance;       
        /// <summary>
        /// Must be assigned by outside code before the load, create, edit or delete handlers run,
        /// because they call setTreelist on it without a null check.
        /// </summary>
        public xctrlPlanausschnitte _MyCtrlPlanausschnitte;

        /// <summary>
        /// Gets the Instance of the xRibbonBasisPlanausschnitte-Class.
        /// </summary>
        public static xRibbonBasisPlanausschnitte _Instance
        {
            get
            {
                // Lazy creation: the first read builds the form, including its ribbon and icons,
                // and every later read returns that same object.
                if (instance == null) { instance = new xRibbonBasisPlanausschnitte(); }
                return instance;
            }
        }        

        /// <summary>
        /// Container for designer-managed components. Dispose releases it only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// These items and the point-construction items below are registered in the ribbon's item
        /// collection. Of them, only iAbout is placed, as a page header link, and none of them has
        /// a click handler in this class.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem iClose;
        private DevExpress.XtraBars.BarButtonItem iFind;
        private DevExpress.XtraBars.BarButtonItem iSave;
        private DevExpress.XtraBars.BarButtonItem iSaveAs;
        private DevExpress.XtraBars.BarButtonItem iExit;
        private DevExpress.XtraBars.BarButtonItem iHelp;
        private DevExpress.XtraBars.BarButtonItem iAbout;
        private DevExpress.XtraBars.RibbonGalleryBarItem rgbiSkins;
        private DevExpress.XtraBars.BarButtonItem dropDownBut_Punktkonstruktion;
        private DevExpress.XtraBars.BarButtonItem iPunktkonstruktionRelativZuLinien;
        private DevExpress.XtraBars.BarButtonItem iPunktkonstruktionRelativAbsolut;
        private DevExpress.XtraBars.BarButtonItem iPunktkonstruktionGefaelleHoehenunterschied;
        private DevExpress.XtraBars.BarButtonItem iKonstruktionPunktgruppen;
        private DevExpress.XtraBars.BarEditItem iZoomTrackBar;
        private DevExpress.XtraBars.Ribbon.RibbonPage PlanausschnittRibbonPage;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup gruppeRibbonPageGroup;
        /// <summary>
        /// Public, unlike the other items, so code outside this form can reach the ribbon and its
        /// Planrahmenerstellung page.
        /// </summary>
        public DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl;
        private DevExpress.XtraBars.BarButtonItem iPunktimportStandardCSV;
        private DevExpress.XtraBars.BarButtonItem iPunktimportAssistent;
        private DevExpress.XtraBars.BarButtonItem iPunktgruppeImportieren;
        private DevExpress.XtraBars.BarButtonItem punktExportCSV;
        private DevExpress.XtraBars.BarButtonItem butDatenLaden;
        private DevExpress.XtraBars.BarButtonItem butDatenSpeichern;
        private DevExpress.XtraBars.BarButtonItem but_PlanausschnittAnlegen;
        private DevExpress.XtraBars.BarButtonItem but_PlanausschnittLoeschen;
        private DevExpress.XtraBars.BarButtonItem but_PlanausschnittVerschieben;
        private DevExpress.XtraBars.BarButtonItem but_PlanausschnittRotieren;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupDaten;
        private DevExpress.XtraBars.BarButtonItem barButtonItemDrucken;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupAusgabe;
        /// <summary>
        /// The Grip button starts interactive repositioning of the selected frame. It uses the same
        /// icon as the move button.
        /// </summary>
        private DevExpress.XtraBars.BarButtonItem but_PlanausschnittGrip;
        /// <summary>
        /// Edit field for the text size factor. Its initial EditValue is the double 1, and every
        /// change runs barEditItemSchriftgroessenfaktor_EditValueChanged.
        /// </summary>
        private DevExpress.XtraBars.BarEditItem barEditItemSchriftgroessenfaktor;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEditSchriftgroessenfaktor;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupOptionen;
        private DevExpress.XtraBars.BarButtonItem but_LegendeDefinieren;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupLegende;
        private DevExpress.XtraBars.BarButtonItem but_LegendeZuordnen;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStempel;
        private DevExpress.XtraBars.BarButtonItem but_StempelBearbeiten;
        private DevExpress.XtraBars.BarButtonItem but_StempelZuordnen;
        private DevExpress.XtraBars.BarButtonItem but_EditDrawOrder;
        private DevExpress.XtraBars.BarButtonItem barButtonItemFrameEdit;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        public xRibbonBasisPlanausschnitte()
        {
            // InitializeComponent has to run first, because setIcons assigns Glyph on button
            // fields that only exist after the designer code has created them.
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Triggers the event handler for a buttons being enabled or disabled.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsEnabledChanged;

        /// <summary>
        /// Triggers the event handler for a button being visible or hidden.
        /// </summary>
        public event RibbonCloneableEventHandler BarItemsVisibilityChanged;

        /// <summary>
        /// Setzen der Icons.
        /// </summary>
        private void setIcons()
        {            
            // Each glyph is loaded through the shared image manager with the same three trailing
            // arguments. Several icons are reused: move_gray for both move and grip, cut for both
            // delete and print, and filenew for both assignment buttons.
            but_PlanausschnittAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Add/Add.png", true, 48, 48);
            barButtonItemFrameEdit.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Diverse/document_edit.png", true, 48, 48);
            but_PlanausschnittLoeschen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/GARVOTOR/cut.png", true, 48, 48);
            but_PlanausschnittVerschieben.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Diverse/move_gray.png", true, 48, 48);
            but_PlanausschnittGrip.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Diverse/move_gray.png", true, 48, 48);
            barButtonItemDrucken.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/GARVOTOR/cut.png", true, 48, 48);
            but_LegendeDefinieren.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Modules/Document2.png", true, 48, 48);
            but_LegendeZuordnen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Menu/filenew.png", true, 48, 48);
            but_StempelBearbeiten.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Menu/editpaste.png", true, 48, 48);
            but_StempelZuordnen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Menu/filenew.png", true, 48, 48);
            but_EditDrawOrder.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("/garvotor_16x16;component/Images/Modules/Coo_Surface_und_Markers2.png", true, 48, 48);
        }

        #region "Daten"

        /// <summary>
        /// Laden von xLM-Dateien
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butDatenLaden_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The dialog result is not checked. A cancelled dialog leaves FileName as its default
            // empty text, so the non-empty test below decides whether anything is loaded.
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            openFileDialog1.Filter = "Planausschnitt-File (*.xml)|*.xml";
            System.Windows.Forms.DialogResult erg = openFileDialog1.ShowDialog();
            if (openFileDialog1.FileName != "")
            {
                // The data is loaded first and the tree list is rebuilt afterwards, so the list
                // shows the newly loaded frames.
                SurfaceConnection_Module.Instance.LoadData(openFileDialog1.FileName);
                _MyCtrlPlanausschnitte.setTreelist();
            }
            // Runs whether or not a file was chosen, so the view is redrawn from the current frame
            // data even after a cancel.
            SurfaceConnection_Module.Instance.DrawPlotFrames();

        }

        /// <summary>
        /// Speichern von xLM-Dateien
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void butDatenSpeichern_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same pattern as loading: the save only happens when the dialog returned a non-empty
            // file name.
            System.Windows.Forms.SaveFileDialog saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            saveFileDialog1.Filter = "Planausschnitt-File (*.xml)|*.xml";
            System.Windows.Forms.DialogResult erg = saveFileDialog1.ShowDialog();
            if (saveFileDialog1.FileName != "")
            {
                SurfaceConnection_Module.Instance.SaveData(saveFileDialog1.FileName);               
            }
        }
        #endregion

        #region "PlanrahmenBearbeiten"

        /// <summary>
        /// Anlegen des Planausschnittes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_PlanausschnittAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The parameterless constructor means the dialog starts without an existing frame.
            // PostInit is passed as a callback that ShowForm invokes with its argument.
            xctrlPlanausschnittAnlegen CurrentDlg = new xctrlPlanausschnittAnlegen();
            CurrentDlg.ShowForm("Planausschnitt anlegen", this, true, ctrl => ctrl.AcceptButton, false, null, null, u => CurrentDlg.PostInit(u));
            // IsApplied gates the whole update. If it is not true, nothing is added and neither
            // the list nor the drawing is touched.
            if (CurrentDlg.IsApplied == true)
            {
                // The new frame is built from eight values read from the dialog. The tree list is
                // then rebuilt and the frames are redrawn.
                SurfaceConnection_Module.Instance.AddPlotFrame(CurrentDlg.FrameName, CurrentDlg.FrameWidth, CurrentDlg.FrameHeight, CurrentDlg.SheetFormat, 
                                                                CurrentDlg.FrameFormat, CurrentDlg.FrameScale, CurrentDlg.DrawOrder, CurrentDlg.VisibilitySetting);
                _MyCtrlPlanausschnitte.setTreelist();
                SurfaceConnection_Module.Instance.DrawPlotFrames();
            }
        }

        /// <summary>
        /// Bearbeitung eines vorhandenen Ausschnittes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barButtonItemFrameEdit_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Editing needs a selected frame. Without one, a hint is shown and nothing else
            // happens.
            if (PlotFrames._Instance._SelectedPlotframe == null)
            {
                garvotorMessageBox.ShowMessage("Bitte wählen Sie einen Planrahmen in der Liste aus.", "Hinweis", IconTypes.Hinweis, this);
                return;
            }
            // This constructor overload receives the selected frame, unlike the one used for
            // creating a frame.
            xctrlPlanausschnittAnlegen CurrentDlg = new xctrlPlanausschnittAnlegen(PlotFrames._Instance._SelectedPlotframe);
            CurrentDlg.ShowForm("Planausschnitt bearbeiten", this, true, ctrl => ctrl.AcceptButton, false, null, null, u => CurrentDlg.PostInit(u));
            if (CurrentDlg.IsApplied == true)
            {
                // SetValues runs before CalculateByTwoPoints, so the recalculation works on the
                // values just taken from the dialog. The list and drawing are refreshed
                // afterwards.
                PlotFrames._Instance._SelectedPlotframe.SetValues(CurrentDlg.FrameName, CurrentDlg.FrameWidth, CurrentDlg.FrameHeight, CurrentDlg.SheetFormat,
                                                                CurrentDlg.FrameFormat, CurrentDlg.FrameScale, CurrentDlg.DrawOrder, CurrentDlg.VisibilitySetting);
                PlotFrames._Instance._SelectedPlotframe.CalculateByTwoPoints();
                _MyCtrlPlanausschnitte.setTreelist();
                SurfaceConnection_Module.Instance.DrawPlotFrames();
            }
        }
        /// <summary>
        /// Löschen des definierten Ausschnittes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_PlanausschnittLoeschen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Deleting needs a selected frame. Without one, a hint is shown and the method
            // returns.
            if (PlotFrames._Instance._SelectedPlotframe == null)
            {
                garvotorMessageBox.ShowMessage("Bitte wählen Sie einen Planrahmen in der Liste aus.", "Hinweis", IconTypes.Hinweis, this);
                return;
            }
            // The user confirms first, and the frame's _Name appears in the question. Answering No
            // leaves everything unchanged.
            if (garvotorMessageBox.ShowMessageYesNo("Soll der Planausschnitt " + PlotFrames._Instance._SelectedPlotframe._Name + " gelöscht werden?", "Hinweis", this) == DialogResult.Yes)
            {
                // A false return from DeletePlotFrame is reported with the message that the first
                // frame is kept. In both cases the tree list is rebuilt afterwards.
                if (!SurfaceConnection_Module.Instance.DeletePlotFrame(PlotFrames._Instance._SelectedPlotframe)) {
                    garvotorMessageBox.ShowMessage("Aus Sicherheitsgründen wird der erste Planrahmen nicht gelöscht.", "Hinweis", IconTypes.Hinweis, this);
                }                
                _MyCtrlPlanausschnitte.setTreelist();
            }      
        }
        /// <summary>
        /// Verschieben des Planausschnittes.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_PlanausschnittVerschieben_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Does nothing when no frame is selected. The returned status is not used, and the
            // frames are redrawn after every move attempt. The button is created with Visibility
            // Never.
            if (PlotFrames._Instance._SelectedPlotframe != null) {
                bool status = SurfaceConnection_Module.Instance.MoveFrame(PlotFrames._Instance._SelectedPlotframe);
                SurfaceConnection_Module.Instance.DrawPlotFrames();
             }
        }
        /// <summary>
        /// Drehen des Planausschnittes
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_PlanausschnittRotieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same guard and redraw as moving. The rotate button is created with Visibility Never
            // and is not linked into any ribbon group.
            if (PlotFrames._Instance._SelectedPlotframe != null)
            {
                SurfaceConnection_Module.Instance.RotateFrame(PlotFrames._Instance._SelectedPlotframe);
                SurfaceConnection_Module.Instance.DrawPlotFrames();
            }
        }

        #endregion

        #region "Ausgabe / Druck"

        /// <summary>
        /// Hands the selected frame straight to the print routine, with no selection check in this
        /// handler.
        /// </summary>
        private void barButtonItemDrucken_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            SurfaceConnection_Module.Instance.PrintCurrentFrame( PlotFrames._Instance._SelectedPlotframe);
        }

        /// <summary>
        /// Collects the active frames into a List&lt;PlotFrame&gt; with ToList and prints them all
        /// in one call.
        /// </summary>
        private void barButtonItemDruckenAktive_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {  
            SurfaceConnection_Module.Instance.PrintCurrentFrames(PlotFrames._Instance.GetActiveFrames().ToList<PlotFrame>());
        }
        #endregion

        /// <summary>
        /// Grip des Planrahmens
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_PlanausschnittGrip_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Returns without any message when no frame is selected.
            if (PlotFrames._Instance._SelectedPlotframe == null)
            {
                return;
            }
            // A fresh interactive context is created for each grip action. The grip tool works on
            // this single frame inside it, and the context is closed before the frames are
            // redrawn.
            graphicInteractiveContext InteractiveContext = SurfaceConnection_Module.GI.CreateInteractiveContext();
            graphicInteractiveGripTool._Instance.PerformWithSingleObject(InteractiveContext, PlotFrames._Instance._SelectedPlotframe, true, null);
            InteractiveContext.CloseContext();
            SurfaceConnection_Module.Instance.DrawPlotFrames();
        }

        /// <summary>
        /// Schriftgröße für Schilderung
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void barEditItemSchriftgroessenfaktor_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue is converted to text and parsed with float.TryParse in the current
            // culture. For example, "2.5" in a culture that uses a dot gives 2.5, while "abc"
            // fails and the factor falls back to 1.
            float tfsize;
            if (float.TryParse(barEditItemSchriftgroessenfaktor.EditValue.ToString(), out tfsize))
            {
                // Only the first entry of DataViewList receives the factor. Values are not clamped
                // to the range given in the caption, so 50 is passed through unchanged.
                projectManagermentInterface._Instance.GraphicConnection.DataViewList[0].ViewTextSizeFactor = tfsize;
            } else {
                projectManagermentInterface._Instance.GraphicConnection.DataViewList[0].ViewTextSizeFactor = 1;
            }
            // A complete refresh with recalculation follows, so the new text size factor appears
            // in the graphics right away.
            projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }

        /// <summary>
        /// Legende verwalten.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_LegendeDefinieren_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Legend definitions are managed entirely by the Fachkonzept form. This button only
            // opens it.
            Fachkonzept._Instance.ShowLegendForm();
        }

        private void but_LegendeZuordnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // The current legend, its location and its scale are copied into the assignment
            // control before it is shown. Nothing is written back unless the control reports that
            // it was not cancelled.
            if (PlotFrames._Instance._SelectedPlotframe != null)
            {
                belriTec.xctrlLegendeZuordnen xLegendeZuordnen = new belriTec.xctrlLegendeZuordnen();
                xLegendeZuordnen._SelectedLegend = PlotFrames._Instance._SelectedPlotframe.GetLegend(true);
                xLegendeZuordnen._LegendLocation = PlotFrames._Instance._SelectedPlotframe.LegendLocation;
                xLegendeZuordnen._LegendScale = PlotFrames._Instance._SelectedPlotframe.LegendScale;
                garvotorForm xForm = new garvotorForm("Legendenzuordnung", false, true);
                xForm.AddControl(xLegendeZuordnen);
                DialogResult erg = xForm.ShowDialog();
                // The dialog result is not used here. _IsCanceled alone decides whether the
                // control's values are taken over.
                if (xLegendeZuordnen._IsCanceled == false)
                {
                    // A null legend selection is stored as Guid.Empty. Otherwise the selected
                    // legend's ID is stored, together with the location and scale chosen in the
                    // control.
                    if (xLegendeZuordnen._SelectedLegend == null)
                    {
                        PlotFrames._Instance._SelectedPlotframe.LegendID = Guid.Empty;
                    }
                    else
                    {
                        PlotFrames._Instance._SelectedPlotframe.LegendID = xLegendeZuordnen._SelectedLegend.ID;
                    }
                    PlotFrames._Instance._SelectedPlotframe.LegendLocation = xLegendeZuordnen._LegendLocation;
                    PlotFrames._Instance._SelectedPlotframe.LegendScale = xLegendeZuordnen._LegendScale;
                }
            }
            else
            {
                // Uses a plain WinForms warning box, unlike the hint boxes used by the
                // frame-editing handlers.
                System.Windows.Forms.MessageBox.Show("Es wurde kein Planausschnitt ausgewählt.", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Stempel bearbeiten.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void but_StempelBearbeiten_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Opens the project data form. The boolean it returns is not used.
            bool erg = ProjectData.Instance.ShowForm();
        }

        private void but_StempelZuordnen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            // Same copy, show and write-back pattern as the legend assignment, using the frame's
            // stamp name, location and scale.
            if (PlotFrames._Instance._SelectedPlotframe != null)
            {
                evmeVia.xctrlStempelZuordnen xStempelZuordnen = new evmeVia.xctrlStempelZuordnen();
                xStempelZuordnen._SelectedStempelName = PlotFrames._Instance._SelectedPlotframe.GetStempelName();
                xStempelZuordnen._StempelLocation = PlotFrames._Instance._SelectedPlotframe.StempelLocation;
                xStempelZuordnen._StempelScale = PlotFrames._Instance._SelectedPlotframe.StempelScale;
                garvotorForm xForm = new garvotorForm("Stempelzuordnung", false, true);
                xForm.AddControl(xStempelZuordnen);
                DialogResult erg = xForm.ShowDialog();
                if (xStempelZuordnen._IsCanceled == false)
                {
                    // An empty stamp selection is stored as an empty name. Any other selection is
                    // stored as it is, and location and scale are always copied back when not
                    // cancelled.
                    if (xStempelZuordnen._SelectedStempelName == "")
                    {
                        PlotFrames._Instance._SelectedPlotframe.StempelName = string.Empty;
                    }
                    else
                    {
                        PlotFrames._Instance._SelectedPlotframe.StempelName = xStempelZuordnen._SelectedStempelName;
                    }
                    PlotFrames._Instance._SelectedPlotframe.StempelLocation = xStempelZuordnen._StempelLocation;
                    PlotFrames._Instance._SelectedPlotframe.StempelScale = xStempelZuordnen._StempelScale;
                }
            }
            else
            {
                System.Windows.Forms.MessageBox.Show("Es wurde kein Planausschnitt ausgewählt.", "Hinweis", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning);
            }
        }

        private void but_EditDrawOrder_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The draw-order form is opened through a static ShowForm call, without using the
            // selected frame.
            xfrmZeichenreihenfolgeAendern.ShowForm();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: managed components are released only when disposing is
            // true, and the base form disposes itself in every case.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem12 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem13 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem14 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem15 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem16 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem17 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem21 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip12 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem22 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip13 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem23 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip14 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem24 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            this.ribbonControl = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.iClose = new DevExpress.XtraBars.BarButtonItem();
            this.iFind = new DevExpress.XtraBars.BarButtonItem();
            this.iSave = new DevExpress.XtraBars.BarButtonItem();
            this.iSaveAs = new DevExpress.XtraBars.BarButtonItem();
            this.iExit = new DevExpress.XtraBars.BarButtonItem();
            this.iHelp = new DevExpress.XtraBars.BarButtonItem();
            this.iAbout = new DevExpress.XtraBars.BarButtonItem();
            this.rgbiSkins = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.dropDownBut_Punktkonstruktion = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktkonstruktionRelativZuLinien = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktkonstruktionRelativAbsolut = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktkonstruktionGefaelleHoehenunterschied = new DevExpress.XtraBars.BarButtonItem();
            this.iKonstruktionPunktgruppen = new DevExpress.XtraBars.BarButtonItem();
            this.iZoomTrackBar = new DevExpress.XtraBars.BarEditItem();
            this.iPunktimportStandardCSV = new DevExpress.XtraBars.BarButtonItem();
            this.iPunktimportAssistent = new DevExpress.XtraBars.BarButtonItem();
            this.punktExportCSV = new DevExpress.XtraBars.BarButtonItem();
            this.butDatenLaden = new DevExpress.XtraBars.BarButtonItem();
            this.butDatenSpeichern = new DevExpress.XtraBars.BarButtonItem();
            this.but_PlanausschnittAnlegen = new DevExpress.XtraBars.BarButtonItem();
            this.but_PlanausschnittLoeschen = new DevExpress.XtraBars.BarButtonItem();
            this.but_PlanausschnittVerschieben = new DevExpress.XtraBars.BarButtonItem();
            this.but_PlanausschnittRotieren = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemDrucken = new DevExpress.XtraBars.BarButtonItem();
            this.but_PlanausschnittGrip = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItemSchriftgroessenfaktor = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEditSchriftgroessenfaktor = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.but_LegendeDefinieren = new DevExpress.XtraBars.BarButtonItem();
            this.but_LegendeZuordnen = new DevExpress.XtraBars.BarButtonItem();
            this.but_StempelBearbeiten = new DevExpress.XtraBars.BarButtonItem();
            this.but_StempelZuordnen = new DevExpress.XtraBars.BarButtonItem();
            this.but_EditDrawOrder = new DevExpress.XtraBars.BarButtonItem();
            this.PlanausschnittRibbonPage = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroupDaten = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.gruppeRibbonPageGroup = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupLegende = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupStempel = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupOptionen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroupAusgabe = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.iPunktgruppeImportieren = new DevExpress.XtraBars.BarButtonItem();
            this.barButtonItemFrameEdit = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditSchriftgroessenfaktor)).BeginInit();
            this.SuspendLayout();
            // 
            // ribbonControl
            // 
            this.ribbonControl.ApplicationButtonText = null;
            // 
            // 
            // 
            this.ribbonControl.ExpandCollapseItem.Id = 0;
            this.ribbonControl.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl.ExpandCollapseItem,
            this.iClose,
            this.iFind,
            this.iSave,
            this.iSaveAs,
            this.iExit,
            this.iHelp,
            this.iAbout,
            this.rgbiSkins,
            this.dropDownBut_Punktkonstruktion,
            this.iPunktkonstruktionRelativZuLinien,
            this.iPunktkonstruktionRelativAbsolut,
            this.iPunktkonstruktionGefaelleHoehenunterschied,
            this.iKonstruktionPunktgruppen,
            this.iZoomTrackBar,
            this.iPunktimportStandardCSV,
            this.iPunktimportAssistent,
            this.punktExportCSV,
            this.butDatenLaden,
            this.butDatenSpeichern,
            this.but_PlanausschnittAnlegen,
            this.but_PlanausschnittLoeschen,
            this.but_PlanausschnittVerschieben,
            this.but_PlanausschnittRotieren,
            this.barButtonItemDrucken,
            this.but_PlanausschnittGrip,
            this.barEditItemSchriftgroessenfaktor,
            this.but_LegendeDefinieren,
            this.but_LegendeZuordnen,
            this.but_StempelBearbeiten,
            this.but_StempelZuordnen,
            this.but_EditDrawOrder,
            this.barButtonItemFrameEdit});
            this.ribbonControl.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.ribbonControl.MaxItemId = 107;
            this.ribbonControl.Name = "ribbonControl";
            this.ribbonControl.PageHeaderItemLinks.Add(this.iAbout);
            this.ribbonControl.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.PlanausschnittRibbonPage});
            this.ribbonControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEditSchriftgroessenfaktor});
            this.ribbonControl.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonControlStyle.Office2010;
            this.ribbonControl.Size = new System.Drawing.Size(1006, 150);
            // 
            // iClose
            // 
            this.iClose.Caption = "Close";
            this.iClose.Description = "Closes all opened child windows.";
            this.iClose.Hint = "Closes all opened child windows";
            this.iClose.Id = 3;
            this.iClose.ImageOptions.ImageIndex = 2;
            this.iClose.ImageOptions.LargeImageIndex = 2;
            this.iClose.Name = "iClose";
            this.iClose.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // iFind
            // 
            this.iFind.Caption = "Find";
            this.iFind.Description = "Finds an item using the specified search critera.";
            this.iFind.Hint = "Finds an item using the specified search critera";
            this.iFind.Id = 15;
            this.iFind.ImageOptions.ImageIndex = 3;
            this.iFind.ImageOptions.LargeImageIndex = 3;
            this.iFind.Name = "iFind";
            this.iFind.RibbonStyle = ((DevExpress.XtraBars.Ribbon.RibbonItemStyles)((DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithText | DevExpress.XtraBars.Ribbon.RibbonItemStyles.SmallWithoutText)));
            // 
            // iSave
            // 
            this.iSave.Caption = "Save";
            this.iSave.Description = "Shows the \"Save As\" dialog, which allows the project to be saved to the specified" +
    " file.";
            this.iSave.Hint = "Shows the \"Save As\" dialog, which allows the project to be saved to the specified" +
    " file";
            this.iSave.Id = 16;
            this.iSave.ImageOptions.ImageIndex = 4;
            this.iSave.ImageOptions.LargeImageIndex = 4;
            this.iSave.Name = "iSave";
            // 
            // iSaveAs
            // 
            this.iSaveAs.Caption = "Save As";
            this.iSaveAs.Description = "Shows the \"Save As\" dialog, which allows the project to be saved to a new file.";
            this.iSaveAs.Hint = "Shows the \"Save As\" dialog, which allows the project to be saved to a new file";
            this.iSaveAs.Id = 17;
            this.iSaveAs.ImageOptions.ImageIndex = 5;
            this.iSaveAs.ImageOptions.LargeImageIndex = 5;
            this.iSaveAs.Name = "iSaveAs";
            // 
            // iExit
            // 
            this.iExit.Caption = "Exit";
            this.iExit.Description = "Terminates the program\'s execution and closes the main window.";
            this.iExit.Hint = "Terminates the program\'s execution and closes the main window.";
            this.iExit.Id = 20;
            this.iExit.ImageOptions.ImageIndex = 6;
            this.iExit.ImageOptions.LargeImageIndex = 6;
            this.iExit.Name = "iExit";
            // 
            // iHelp
            // 
            this.iHelp.Caption = "Hilfe";
            this.iHelp.Description = "Hilfefunktion für die Punkterstellung.";
            this.iHelp.Hint = "Hilfefunktion für die Punkterstellung.";
            this.iHelp.Id = 22;
            this.iHelp.ImageOptions.ImageIndex = 7;
            this.iHelp.ImageOptions.LargeImageIndex = 7;
            this.iHelp.Name = "iHelp";
            // 
            // iAbout
            // 
            this.iAbout.Caption = "garvotor Software";
            this.iAbout.Description = "Nähere Informationen zur dordedex AG.";
            this.iAbout.Hint = "Nähere Informationen zur dordedex AG.";
            this.iAbout.Id = 24;
            this.iAbout.ImageOptions.ImageIndex = 8;
            this.iAbout.ImageOptions.LargeImageIndex = 8;
            this.iAbout.Name = "iAbout";
            // 
            // rgbiSkins
            // 
            this.rgbiSkins.Caption = "rgbiSkins";
            // 
            // 
            // 
            // 
            // 
            // 
            this.rgbiSkins.Gallery.AllowHoverImages = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseFont = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.Options.UseTextOptions = true;
            this.rgbiSkins.Gallery.Appearance.ItemCaptionAppearance.Normal.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.rgbiSkins.Gallery.ColumnCount = 4;
            this.rgbiSkins.Gallery.FixedHoverImageSize = false;
            this.rgbiSkins.Gallery.ImageSize = new System.Drawing.Size(42, 26);
            this.rgbiSkins.Gallery.ItemImageLocation = DevExpress.Utils.Locations.Top;
            this.rgbiSkins.Gallery.RowCount = 4;
            this.rgbiSkins.Id = 60;
            this.rgbiSkins.Name = "rgbiSkins";
            // 
            // dropDownBut_Punktkonstruktion
            // 
            this.dropDownBut_Punktkonstruktion.ActAsDropDown = true;
            this.dropDownBut_Punktkonstruktion.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.dropDownBut_Punktkonstruktion.Caption = "Punktkonstruktion";
            this.dropDownBut_Punktkonstruktion.Id = 69;
            this.dropDownBut_Punktkonstruktion.Name = "dropDownBut_Punktkonstruktion";
            // 
            // iPunktkonstruktionRelativZuLinien
            // 
            this.iPunktkonstruktionRelativZuLinien.Caption = "Relativ zu Linie (Anbindung)";
            this.iPunktkonstruktionRelativZuLinien.Id = 71;
            this.iPunktkonstruktionRelativZuLinien.Name = "iPunktkonstruktionRelativZuLinien";
            // 
            // iPunktkonstruktionRelativAbsolut
            // 
            this.iPunktkonstruktionRelativAbsolut.Caption = "Relativ in absoluten Werten (Abgriff)";
            this.iPunktkonstruktionRelativAbsolut.Id = 72;
            this.iPunktkonstruktionRelativAbsolut.Name = "iPunktkonstruktionRelativAbsolut";
            // 
            // iPunktkonstruktionGefaelleHoehenunterschied
            // 
            this.iPunktkonstruktionGefaelleHoehenunterschied.Caption = "Höhenzuschlag/Gefälle (H/B - Verhältnis)";
            this.iPunktkonstruktionGefaelleHoehenunterschied.Id = 73;
            this.iPunktkonstruktionGefaelleHoehenunterschied.Name = "iPunktkonstruktionGefaelleHoehenunterschied";
            // 
            // iKonstruktionPunktgruppen
            // 
            this.iKonstruktionPunktgruppen.Caption = "Konstruktion: Punktegruppe";
            this.iKonstruktionPunktgruppen.Id = 76;
            this.iKonstruktionPunktgruppen.Name = "iKonstruktionPunktgruppen";
            // 
            // iZoomTrackBar
            // 
            this.iZoomTrackBar.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.iZoomTrackBar.Edit = null;
            this.iZoomTrackBar.EditWidth = 150;
            this.iZoomTrackBar.Id = 82;
            this.iZoomTrackBar.Name = "iZoomTrackBar";
            // 
            // iPunktimportStandardCSV
            // 
            this.iPunktimportStandardCSV.Caption = "inkl. Attributwerte (Format: NR, Y, X, H, C+Attributwerte)";
            this.iPunktimportStandardCSV.Id = 83;
            this.iPunktimportStandardCSV.Name = "iPunktimportStandardCSV";
            // 
            // iPunktimportAssistent
            // 
            this.iPunktimportAssistent.Caption = "via Spaltenzuordnung (Format: frei wählbar)";
            this.iPunktimportAssistent.Id = 86;
            this.iPunktimportAssistent.Name = "iPunktimportAssistent";
            // 
            // punktExportCSV
            // 
            this.punktExportCSV.Caption = "als CSV Datei exportieren";
            this.punktExportCSV.Id = 87;
            this.punktExportCSV.Name = "punktExportCSV";
            // 
            // butDatenLaden
            // 
            this.butDatenLaden.Caption = "Laden";
            this.butDatenLaden.Id = 88;
            this.butDatenLaden.Name = "butDatenLaden";
            this.butDatenLaden.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem2.Text = "Laden";
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.butDatenLaden.SuperTip = superToolTip1;
            this.butDatenLaden.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDatenLaden_ItemClick);
            // 
            // butDatenSpeichern
            // 
            this.butDatenSpeichern.Caption = "Speichern";
            this.butDatenSpeichern.Id = 90;
            this.butDatenSpeichern.Name = "butDatenSpeichern";
            this.butDatenSpeichern.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem10.Text = "Speichern";
            superToolTip2.Items.Add(toolTipTitleItem10);
            this.butDatenSpeichern.SuperTip = superToolTip2;
            this.butDatenSpeichern.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.butDatenSpeichern_ItemClick);
            // 
            // but_PlanausschnittAnlegen
            // 
            this.but_PlanausschnittAnlegen.Caption = "Neu";
            this.but_PlanausschnittAnlegen.Id = 91;
            this.but_PlanausschnittAnlegen.Name = "but_PlanausschnittAnlegen";
            this.but_PlanausschnittAnlegen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem11.Text = "Neu";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Neuanlage eines Planrahmen";
            superToolTip3.Items.Add(toolTipTitleItem11);
            superToolTip3.Items.Add(toolTipItem1);
            this.but_PlanausschnittAnlegen.SuperTip = superToolTip3;
            this.but_PlanausschnittAnlegen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PlanausschnittAnlegen_ItemClick);
            // 
            // but_PlanausschnittLoeschen
            // 
            this.but_PlanausschnittLoeschen.Caption = "Löschen";
            this.but_PlanausschnittLoeschen.Id = 93;
            this.but_PlanausschnittLoeschen.Name = "but_PlanausschnittLoeschen";
            this.but_PlanausschnittLoeschen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem12.Text = "Löschen";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Löschen des selektierten Planrahmens";
            superToolTip4.Items.Add(toolTipTitleItem12);
            superToolTip4.Items.Add(toolTipItem2);
            this.but_PlanausschnittLoeschen.SuperTip = superToolTip4;
            this.but_PlanausschnittLoeschen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PlanausschnittLoeschen_ItemClick);
            // 
            // but_PlanausschnittVerschieben
            // 
            this.but_PlanausschnittVerschieben.Caption = "Verschieben";
            this.but_PlanausschnittVerschieben.Id = 94;
            this.but_PlanausschnittVerschieben.Name = "but_PlanausschnittVerschieben";
            this.but_PlanausschnittVerschieben.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem13.Text = "Lage verschieben";
            superToolTip5.Items.Add(toolTipTitleItem13);
            this.but_PlanausschnittVerschieben.SuperTip = superToolTip5;
            this.but_PlanausschnittVerschieben.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_PlanausschnittVerschieben.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PlanausschnittVerschieben_ItemClick);
            // 
            // but_PlanausschnittRotieren
            // 
            this.but_PlanausschnittRotieren.Caption = "Drehen";
            this.but_PlanausschnittRotieren.Id = 95;
            this.but_PlanausschnittRotieren.Name = "but_PlanausschnittRotieren";
            toolTipTitleItem14.Text = "Drehen";
            superToolTip6.Items.Add(toolTipTitleItem14);
            this.but_PlanausschnittRotieren.SuperTip = superToolTip6;
            this.but_PlanausschnittRotieren.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.but_PlanausschnittRotieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PlanausschnittRotieren_ItemClick);
            // 
            // barButtonItemDrucken
            // 
            this.barButtonItemDrucken.Caption = "Drucken";
            this.barButtonItemDrucken.Id = 97;
            this.barButtonItemDrucken.Name = "barButtonItemDrucken";
            this.barButtonItemDrucken.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem15.Text = "Ausschnitt an Drucker senden";
            superToolTip7.Items.Add(toolTipTitleItem15);
            this.barButtonItemDrucken.SuperTip = superToolTip7;
            this.barButtonItemDrucken.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemDrucken_ItemClick);
            // 
            // but_PlanausschnittGrip
            // 
            this.but_PlanausschnittGrip.Caption = "Grip";
            this.but_PlanausschnittGrip.Id = 98;
            this.but_PlanausschnittGrip.Name = "but_PlanausschnittGrip";
            this.but_PlanausschnittGrip.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem16.Text = "Grip";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Lage des Planrahmens bearbeiten";
            superToolTip8.Items.Add(toolTipTitleItem16);
            superToolTip8.Items.Add(toolTipItem3);
            this.but_PlanausschnittGrip.SuperTip = superToolTip8;
            this.but_PlanausschnittGrip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_PlanausschnittGrip_ItemClick);
            // 
            // barEditItemSchriftgroessenfaktor
            // 
            this.barEditItemSchriftgroessenfaktor.Caption = "Schriftgröße (Faktor zwischen 0.1 und 10)";
            this.barEditItemSchriftgroessenfaktor.Edit = this.repositoryItemTextEditSchriftgroessenfaktor;
            this.barEditItemSchriftgroessenfaktor.EditValue = 1D;
            this.barEditItemSchriftgroessenfaktor.Id = 99;
            this.barEditItemSchriftgroessenfaktor.Name = "barEditItemSchriftgroessenfaktor";
            toolTipTitleItem17.Text = "Grip";
            superToolTip9.Items.Add(toolTipTitleItem17);
            this.barEditItemSchriftgroessenfaktor.SuperTip = superToolTip9;
            this.barEditItemSchriftgroessenfaktor.EditValueChanged += new System.EventHandler(this.barEditItemSchriftgroessenfaktor_EditValueChanged);
            // 
            // repositoryItemTextEditSchriftgroessenfaktor
            // 
            this.repositoryItemTextEditSchriftgroessenfaktor.AutoHeight = false;
            this.repositoryItemTextEditSchriftgroessenfaktor.Name = "repositoryItemTextEditSchriftgroessenfaktor";
            // 
            // but_LegendeDefinieren
            // 
            this.but_LegendeDefinieren.Caption = "Verwaltung";
            this.but_LegendeDefinieren.Id = 100;
            this.but_LegendeDefinieren.Name = "but_LegendeDefinieren";
            this.but_LegendeDefinieren.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem21.Text = "Verwaltung";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Definition der Legenden (im Menü \'Fachkonzept\')";
            superToolTip11.Items.Add(toolTipTitleItem21);
            superToolTip11.Items.Add(toolTipItem6);
            this.but_LegendeDefinieren.SuperTip = superToolTip11;
            this.but_LegendeDefinieren.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_LegendeDefinieren_ItemClick);
            // 
            // but_LegendeZuordnen
            // 
            this.but_LegendeZuordnen.Caption = "Legendenzuordnung";
            this.but_LegendeZuordnen.Id = 101;
            this.but_LegendeZuordnen.Name = "but_LegendeZuordnen";
            this.but_LegendeZuordnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem22.Text = "Legendenzuordnung";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Zuordnung der Legenden zu den Planrahmen";
            superToolTip12.Items.Add(toolTipTitleItem22);
            superToolTip12.Items.Add(toolTipItem7);
            this.but_LegendeZuordnen.SuperTip = superToolTip12;
            this.but_LegendeZuordnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_LegendeZuordnen_ItemClick);
            // 
            // but_StempelBearbeiten
            // 
            this.but_StempelBearbeiten.Caption = "Verwaltung";
            this.but_StempelBearbeiten.Id = 102;
            this.but_StempelBearbeiten.Name = "but_StempelBearbeiten";
            this.but_StempelBearbeiten.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem23.Text = "Verwaltung";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Stempelfeldeinstellungen bearbeiten (im Menü \'Projekt\' -> 'Stempelfeld')";
            superToolTip13.Items.Add(toolTipTitleItem23);
            superToolTip13.Items.Add(toolTipItem8);
            this.but_StempelBearbeiten.SuperTip = superToolTip13;
            this.but_StempelBearbeiten.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_StempelBearbeiten_ItemClick);
            // 
            // but_StempelZuordnen
            // 
            this.but_StempelZuordnen.Caption = "Stempelzuordnung";
            this.but_StempelZuordnen.Id = 103;
            this.but_StempelZuordnen.Name = "but_StempelZuordnen";
            this.but_StempelZuordnen.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            toolTipTitleItem24.Text = "Stempelzuordnung";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Zuordnung der Stempelfelder zu den Planrahmen";
            superToolTip14.Items.Add(toolTipTitleItem24);
            superToolTip14.Items.Add(toolTipItem9);
            this.but_StempelZuordnen.SuperTip = superToolTip14;
            this.but_StempelZuordnen.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_StempelZuordnen_ItemClick);
            // 
            // but_EditDrawOrder
            // 
            this.but_EditDrawOrder.Caption = "Zeichenreihenfolge";
            this.but_EditDrawOrder.Id = 105;
            this.but_EditDrawOrder.Name = "but_EditDrawOrder";
            this.but_EditDrawOrder.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.but_EditDrawOrder.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.but_EditDrawOrder_ItemClick);
            // 
            // PlanausschnittRibbonPage
            // 
            this.PlanausschnittRibbonPage.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroupDaten,
            this.gruppeRibbonPageGroup,
            this.ribbonPageGroupLegende,
            this.ribbonPageGroupStempel,
            this.ribbonPageGroupOptionen,
            this.ribbonPageGroupAusgabe});
            this.PlanausschnittRibbonPage.Name = "PlanausschnittRibbonPage";
            this.PlanausschnittRibbonPage.Text = "Planrahmenerstellung";
            // 
            // ribbonPageGroupDaten
            // 
            this.ribbonPageGroupDaten.ItemLinks.Add(this.butDatenLaden);
            this.ribbonPageGroupDaten.ItemLinks.Add(this.butDatenSpeichern);
            this.ribbonPageGroupDaten.Name = "ribbonPageGroupDaten";
            this.ribbonPageGroupDaten.Text = "Daten";
            this.ribbonPageGroupDaten.Visible = false;
            // 
            // gruppeRibbonPageGroup
            // 
            this.gruppeRibbonPageGroup.AllowTextClipping = false;
            this.gruppeRibbonPageGroup.ItemLinks.Add(this.but_PlanausschnittAnlegen);
            this.gruppeRibbonPageGroup.ItemLinks.Add(this.barButtonItemFrameEdit);
            this.gruppeRibbonPageGroup.ItemLinks.Add(this.but_PlanausschnittLoeschen);
            this.gruppeRibbonPageGroup.ItemLinks.Add(this.but_PlanausschnittVerschieben);
            this.gruppeRibbonPageGroup.ItemLinks.Add(this.but_PlanausschnittGrip);
            this.gruppeRibbonPageGroup.Name = "gruppeRibbonPageGroup";
            this.gruppeRibbonPageGroup.Text = "Planrahmenerstellung";
            // 
            // ribbonPageGroupLegende
            // 
            this.ribbonPageGroupLegende.ItemLinks.Add(this.but_LegendeDefinieren);
            this.ribbonPageGroupLegende.ItemLinks.Add(this.but_LegendeZuordnen);
            this.ribbonPageGroupLegende.Name = "ribbonPageGroupLegende";
            this.ribbonPageGroupLegende.Text = "Lagenpläne";
            // 
            // ribbonPageGroupStempel
            // 
            this.ribbonPageGroupStempel.ItemLinks.Add(this.but_StempelBearbeiten);
            this.ribbonPageGroupStempel.ItemLinks.Add(this.but_StempelZuordnen);
            this.ribbonPageGroupStempel.Name = "ribbonPageGroupStempel";
            this.ribbonPageGroupStempel.Text = "Stempelfeld";
            // 
            // ribbonPageGroupOptionen
            // 
            this.ribbonPageGroupOptionen.AllowTextClipping = false;
            this.ribbonPageGroupOptionen.ItemLinks.Add(this.but_EditDrawOrder);
            this.ribbonPageGroupOptionen.Name = "ribbonPageGroupOptionen";
            this.ribbonPageGroupOptionen.Text = "Optionen";
            // 
            // ribbonPageGroupAusgabe
            // 
            this.ribbonPageGroupAusgabe.ItemLinks.Add(this.barButtonItemDrucken);
            this.ribbonPageGroupAusgabe.Name = "ribbonPageGroupAusgabe";
            this.ribbonPageGroupAusgabe.Text = "Ausgabe";
            // 
            // iPunktgruppeImportieren
            // 
            this.iPunktgruppeImportieren.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.iPunktgruppeImportieren.Caption = "Punktegruppen...";
            this.iPunktgruppeImportieren.Description = "Laden von Punktegruppen aus den Projektgruppen.";
            this.iPunktgruppeImportieren.Hint = "Laden von Punktegruppen aus der Projektgruppen";
            this.iPunktgruppeImportieren.Id = 1;
            this.iPunktgruppeImportieren.ImageOptions.DisabledImageIndex = 0;
            this.iPunktgruppeImportieren.ImageOptions.ImageIndex = 15;
            this.iPunktgruppeImportieren.ImageOptions.LargeImageIndex = 41;
            this.iPunktgruppeImportieren.Name = "iPunktgruppeImportieren";
            // 
            // barButtonItemFrameEdit
            // 
            this.barButtonItemFrameEdit.Caption = "Bearbeiten";
            this.barButtonItemFrameEdit.Id = 106;
            this.barButtonItemFrameEdit.Name = "barButtonItemFrameEdit";
            this.barButtonItemFrameEdit.RibbonStyle = DevExpress.XtraBars.Ribbon.RibbonItemStyles.Large;
            this.barButtonItemFrameEdit.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItemFrameEdit_ItemClick);
            // 
            // xRibbonBasisPlanausschnitte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 230);
            this.Controls.Add(this.ribbonControl);
            this.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.Name = "xRibbonBasisPlanausschnitte";
            this.Text = "xRibbonBasisPlanausschnitte";
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEditSchriftgroessenfaktor)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        }       
}
