/*
 * Hosts a ribbon window with a drawing surface, an object list and construction panels, and
 * creates text, variable text, image and line objects on the shared stempelfeld._Instance through
 * interactive input. Each create routine shows a modal property dialog, works through an
 * interactive context kept in stempelfeld._Instance._Context, and reads clicks or selected points
 * with InputCoordAndSelect. The text and line loops repeat while the shared construction mode
 * stays Aktiv, while image creation handles one image per call. Finished objects are handed to
 * stempelfeld through its lists or AddLine, and cancelling a property dialog calls
 * simpleButtonAbsolutStop_Click(null, null). The form itself is reached through a lazily created
 * static instance.
 */
using DevExpress.Data.Helpers;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Nodes;
using GeometrieManager;
using lorlaZa;
using brilaLor;
using static brilaLor.Konstruktion;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace veltaNia.brilalor
{
    public partial class frmMainDevEx : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        public object actObject;

        /// <summary>
        /// Backing field for _Instance; it stays null until the first read builds a form or a
        /// caller assigns one through the setter.
        /// </summary>
        private static frmMainDevEx _instance;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroupStart;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraBars.BarButtonItem barButtonItemNew;
        private DevExpress.XtraBars.BarButtonItem barButtonItemOpen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSave;
        private DevExpress.XtraBars.BarButtonItem barButtonItemSaveAs;
        private DevExpress.XtraBars.BarButtonItem barButtonItemVollbild;
        private DevExpress.XtraBars.BarEditItem barEditItemRahmenHöhe;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarEditItem barEditItemRehmanBreite;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemRadioGroup repositoryItemRadioGroup1;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup Root;
        private DevExpress.XtraBars.Docking.DockManager dockManager1;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelRight;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel2_Container;
        private DevExpress.XtraBars.Docking.DockPanel dockPanelLeft;
        private DevExpress.XtraBars.Docking.ControlContainer dockPanel1_Container;
        private DevExpress.XtraLayout.LayoutControl layoutControl2;
        /// <summary>
        /// createText and createImage add each finished text, variable text or image object to
        /// these items; createLines does not add its lines here.
        /// </summary>
        private DevExpress.XtraEditors.ListBoxControl listBoxObjects;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
        private DevExpress.XtraLayout.LayoutControl layoutControl3;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup2;
        private DevExpress.XtraEditors.CheckButton checkButtonLinie;
        private DevExpress.XtraEditors.CheckButton checkButtonText;
        private DevExpress.XtraEditors.CheckButton checkButtonBild;
        private DevExpress.XtraEditors.TextEdit textEditRahmenBreite;
        private DevExpress.XtraEditors.TextEdit textEditRahmenHöhe;
        private lorlaZa.graphicControl2D graphicControl2DWindow;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem8;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRahmen;
        private DevExpress.XtraEditors.CheckButton checkButtonRelativ;
        private DevExpress.XtraEditors.CheckButton checkButtonAbsolut;
        private DevExpress.XtraEditors.CheckButton checkButtonParallele;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.CheckEdit checkEditVariable;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRelativY;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRelativX;
        private DevExpress.XtraEditors.TextEdit textEditRelativX;
        private DevExpress.XtraEditors.TextEdit textEditRelativY;
        private DevExpress.XtraEditors.CheckEdit checkEditBasispunkteAnzeigen;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
        private DevExpress.XtraEditors.SimpleButton simpleButtonParalleleBasisobjekt;
        private DevExpress.XtraEditors.SpinEdit spinEditParalleleWiederholungen;
        private DevExpress.XtraEditors.TextEdit textEditParalleleAbstand;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRelativBasisobjekt;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAbsolutStop;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAbsolutStart;
        private DevExpress.XtraEditors.SimpleButton simpleButtonRelativAnlegen;
        private DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProviderMain;
        private DevExpress.XtraEditors.SimpleButton simpleButtonParalleleAnlegen;
        private DevExpress.XtraBars.PopupMenu popupMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItemLöschen;
        private DevExpress.XtraBars.BarButtonItem barButtonItemPositionÄndern;
        private DevExpress.XtraBars.BarButtonItem barButtonItemGrößeÄndern;
        private DevExpress.XtraBars.BarButtonItem barButtonItemWerteÄndern;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem14;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParalleleAbstand;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParalleleWiederholung;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParalleleAnlegen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRelativX;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRelativY;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem10;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem11;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRelativAnlegen;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem8;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem6;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem6;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem7;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemAbsolut;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemRelativ;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemLinie;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemText;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBild;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemVariable;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem9;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem12;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem13;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRahmen;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupObjekt;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupKonstruktionsart;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemParallele;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupAbsolut;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupRelativ;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroupParallele;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem2;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;

        // CongfigDateCollector
        private WelvaNix.Data.Config cfgData = new WelvaNix.Data.Config() { _Folder = "", _ConfigDirectoryPath = ProjectData.Instance._Stempelfeld_DirectoryPath, _ConfigFile = @"Stempelfeld.cfg" };

        /// <summary>
        /// InitializeComponent must run before setIcons, because setIcons writes ImageOptions on
        /// the ribbon items and panel buttons and would hit null fields otherwise.
        /// </summary>
        public frmMainDevEx()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Loads the images for the ribbon file and full-screen items and for the Rahmen,
        /// object-type, Relativ and Parallele panel buttons from
        /// garvotor_Imagemanagement.Management._Instance. Ribbon items request 48 by 48 pixels and
        /// panel buttons 24 by 24. Several buttons share one file: the New item and the Rahmen,
        /// RelativAnlegen and ParalleleAnlegen buttons all use NewFile.png, and the base-object and
        /// X/Y buttons all use Pfeil3.png.
        /// </summary>
        private void setIcons()
        {
            barButtonItemNew.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"NewFile.png", true, 48, 48);
            barButtonItemOpen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"OpenProject.png", true, 48, 48);
            barButtonItemSave.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"SaveFile.png", true, 48, 48);
            barButtonItemSaveAs.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"SaveAs.png", true, 48, 48);
            barButtonItemVollbild.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Frame.png", true, 48, 48);

            simpleButtonRahmen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"NewFile.png", true, 24, 24);
            checkButtonLinie.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Lines.png", true, 24, 24);
            checkButtonText.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Text.png", true, 24, 24);
            checkButtonBild.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Image.png", true, 24, 24);

            simpleButtonRelativAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"NewFile.png", true, 24, 24);
            simpleButtonRelativBasisobjekt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Pfeil3.png", true, 24, 24);
            simpleButtonRelativX.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Pfeil3.png", true, 24, 24);
            simpleButtonRelativY.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Pfeil3.png", true, 24, 24);

            simpleButtonParalleleAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"NewFile.png", true, 24, 24);
            simpleButtonParalleleBasisobjekt.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(@"Pfeil3.png", true, 24, 24);

        }

        /// <summary>
        /// Creates the form on first read and returns that same object afterwards. The setter can
        /// replace it or clear it; after _Instance = null the next read constructs a fresh form,
        /// running InitializeComponent and setIcons again.
        /// </summary>
        public static frmMainDevEx _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new frmMainDevEx();
                }
                return _instance;
            }

            set
            {
                _instance = value;
            }

        }

        #region Erstellung Objekte

        #region Erstellung von Textpostionen

        /// <summary>
        /// Places text or variable text objects one after another while construction mode is Aktiv.
        /// Each pass opens a fresh interactive context, registers GeoPoint as a selectable type and
        /// branches on _Konstruktionsobjekt. A confirmed dialog leads to a drag using the frame
        /// size, then one InputCoordAndSelect call. Cancelling that input discards the new object
        /// and starts the next pass with a new dialog, while any other input keeps it. Cancelling
        /// the dialog itself ends the loop, and the mode is then set to Inaktiv. The caller must
        /// set the mode to Aktiv first, or the loop body never runs.
        /// </summary>
        private void createText()
        {
            // The mode is read again at the top of every pass, so the loop ends either through a
            // break below or once _AktiverModus holds another value.
            while (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
            {

                // A new context replaces the shared one on each pass; the accepted and
                // input-cancelled paths below close it before the next pass starts.
                stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                //
                // Text
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
                {
                    // ShowDialog blocks until the dialog closes; only its _isCanceled flag decides
                    // the branch, not the returned DialogResult.
                    frmNewTextDevEx fttd = new frmNewTextDevEx();
                    fttd.ShowDialog();
                    if (fttd._isCanceled == false)
                    {
                        // CheckObjectSelection is registered as the selection callback before
                        // dragging and input begin, so it is in place for the InputCoordAndSelect
                        // call below.
                        stempelfeld._Instance._Context.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection));
                        garvotorText newText = new garvotorText();
                        newText.Text = fttd._NewText;
                        newText.Name = fttd._NewText;
                        newText.Height = fttd._Higth;
                        newText._Color = fttd._Color;
                        // dragText receives the context and the frame's height and width, and
                        // InputCoordAndSelect then waits for the user's placement.
                        newText.dragText(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width);
                        InputKind inp = stempelfeld._Instance._Context.InputCoordAndSelect();
                        // Only InputCanceled rejects the text; a coordinate, a selection or any
                        // other result accepts it. Example: a cancelled input closes the context
                        // and the next pass opens a new text dialog, so the user can retry without
                        // leaving text mode.
                        if (inp == InputKind.InputCanceled)
                        {
                            stempelfeld._Instance._Context.CloseContext();
                            continue;
                        }
                        // The text enters stempelfeld's _TextList and listBoxObjects and is drawn
                        // into DrawFunctions._Instance.GL; only after that is the view redrawn and
                        // the context closed.
                        stempelfeld._Instance._TextList.Add(newText);
                        int newID = listBoxObjects.Items.Add(newText);
                        DrawFunctions._Instance.drawText(DrawFunctions._Instance.GL, newText);
                        stempelfeld._Instance._Context.RedrawAll();
                        stempelfeld._Instance._Context.CloseContext();
                        continue;
                    }
                    else
                    {
                        // The stop handler is called with null sender and event arguments, so it
                        // must not read them; break then leaves the loop, and the mode is set to
                        // Inaktiv after it.
                        simpleButtonAbsolutStop_Click(null, null);
                        break;
                    }
                }

                #region Variablentext
                //
                // TextVariable
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
                {
                    // Because the Text branch always ends in continue or break, this check is
                    // reached only when the object kind is not Text. The flow matches the Text
                    // branch, except that the context is closed before the object is stored and
                    // drawn, the object goes into _TextVariablenList, and its type comes from the
                    // dialog's _VariablenTyp.
                    frmNewVariableDevEx ftvd = new frmNewVariableDevEx();
                    DialogResult dr = ftvd.ShowDialog();
                    if (ftvd._isCanceled == false)
                    {
                        stempelfeld._Instance._Context.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection));
                        garvotorTextVariable newText = new garvotorTextVariable();
                        newText._Typ = ftvd._VariablenTyp;
                        newText.Name = ftvd._Name;
                        newText.Height = ftvd._Hight;
                        newText._Color = ftvd._Color;
                        newText.dragText(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width);
                        InputKind inp = stempelfeld._Instance._Context.InputCoordAndSelect();
                        if (inp == InputKind.InputCanceled)
                        {
                            stempelfeld._Instance._Context.CloseContext();
                            continue;
                        }
                        stempelfeld._Instance._Context.CloseContext();
                        stempelfeld._Instance._TextVariablenList.Add(newText);
                        int newID = listBoxObjects.Items.Add(newText);
                        // The cast to garvotorText selects the single-argument drawText overload;
                        // unlike the Text branch, no GL target is passed.
                        DrawFunctions._Instance.drawText((garvotorText)newText);
                        //
                        // Anzeige der KO in der Zeichenfläche
                        stempelfeld._Instance._Context.RedrawAll();
                        continue;
                    }
                    else
                    {
                        simpleButtonAbsolutStop_Click(null, null);
                        break;
                    }
                }
                //
                #endregion
            }
            // Reached after a dialog cancel breaks out of the loop or after the mode changes
            // elsewhere; in both cases it leaves the shared mode Inaktiv.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
        }

        #endregion

        #region Erstellung von Grafiken

        /// <summary>
        /// Erstellung von Bilder in Zeichenfläche
        /// </summary>
        private void createImage()
        {
            // Places a single image through two inputs: first the lower-left corner, then a second
            // point while dragImage previews the image. The context is created before the dialog,
            // and on dialog cancel the stop handler runs and nothing is placed. After the inputs,
            // the context is closed, the information text cleared and the mode set Inaktiv
            // whatever the outcome. The image is stored only when both inputs were a coordinate or
            // a selection.
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();
            frmNEwImageDevEx fneild = new frmNEwImageDevEx();
            DialogResult dr = fneild.ShowDialog();
            if (fneild._isCanceled == false)
            {
                garvotorImage newImage = new garvotorImage();
                newImage.Image = fneild._Image;
                // Rotate180FlipX amounts to a top-to-bottom flip of the bitmap; it is applied
                // once, before any point is chosen.
                newImage.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                newImage.Name = fneild._FileName;
                newImage.Pfad = fneild._FilePath;
                // Unlike createText, this routine sets the mode to Aktiv itself and resets it to
                // Inaktiv below.
                stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Aktiv;
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                DrawFunctions._Instance.setInformationText("Punkt für die linke untere Ecke bestimmen");

                bool startpointIsSet;
                // The start can be set in three ways. A free coordinate is clamped into the frame,
                // and a selected GeoPoint is used as it stands without clamping. Any other result
                // leaves the start unset, so the second input is skipped.
                InputKind inputKind = stempelfeld._Instance._Context.InputCoordAndSelect();
                if (inputKind == InputKind.InputCoord)
                {
                    newImage.SP.X = stempelfeld._Instance._Context.SelectedCoordX;
                    newImage.SP.Y = stempelfeld._Instance._Context.SelectedCoordY;
                    // Clamping example with a frame 200 wide and 100 high: a click at (250, -5)
                    // becomes the start point (200, 0).
                    if (newImage.SP.Y > stempelfeld._Instance._Frame._Height)
                    {
                        newImage.SP.Y = stempelfeld._Instance._Frame._Height;
                    }
                    if (newImage.SP.X > stempelfeld._Instance._Frame._Width)
                    {
                        newImage.SP.X = stempelfeld._Instance._Frame._Width;
                    }
                    if (newImage.SP.Y < 0)
                    {
                        newImage.SP.Y = 0;
                    }
                    if (newImage.SP.X < 0)
                    {
                        newImage.SP.X = 0;
                    }
                    startpointIsSet = true;

                }
                else if (inputKind == InputKind.InputSelect)
                {
                    // The cast relies on GeoPoint being the only type registered for selection on
                    // this context.
                    GeoPoint gp = (GeoPoint)stempelfeld._Instance._Context.SelectedObject;
                    newImage.SP.X = gp.X;
                    newImage.SP.Y = gp.Y;
                    startpointIsSet = true;
                }
                else
                {
                    startpointIsSet = false;
                }


                // Only the kind of the second input is checked here; its coordinates are not read
                // in this method.
                if (startpointIsSet)
                {
                    DrawFunctions._Instance.setInformationText("Rechten oberen Punkt Neigung des eingefügten Bildes bestimmen");
                    newImage.dragImage(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                    inputKind = stempelfeld._Instance._Context.InputCoordAndSelect();
                    if (inputKind == InputKind.InputCoord ||
                        inputKind == InputKind.InputSelect)
                    {
                        startpointIsSet = true;
                    }
                    else
                    {
                        startpointIsSet = false;
                    }
                }

                // Closing the context and resetting the mode happen before the keep decision, so
                // an abandoned image leaves the same state as a placed one.
                stempelfeld._Instance._Context.CloseContext();
                DrawFunctions._Instance._GI.ClearText();
                stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;


                // A kept image enters _ImageList and listBoxObjects and is not drawn in this
                // method. An unset start or a cancelled second input drops newImage without
                // storing it.
                if (startpointIsSet)
                {
                    stempelfeld._Instance._ImageList.Add(newImage);
                    int newID = listBoxObjects.Items.Add(newImage);
                    return;
                }

                #endregion


            }
            else
            {
                // A cancelled image dialog calls the stop handler with null arguments and returns
                // without placing anything.
                simpleButtonAbsolutStop_Click(null, null);
                return;
            }
        }


        /// <summary>
        /// Erstellen einer Linie
        /// </summary>
        /// 
        #region Erstellung von Linienobjekte

        private void createLines()
        {
            // The same garvotorLine instance is filled across loop iterations and only replaced
            // after it has been added, so a point set in one pass survives into the next until
            // both points are set.
            garvotorLine newLine = new garvotorLine();
            // Both flags mean "still to be placed": true while the point is awaited and false once
            // it is set. They return to true after every finished or discarded line.
            bool startpointIsSet = true;
            bool endpointIsSet = true;

            // One context serves every line of this call; it is created once, not per pass or per
            // line.
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();
            // Only an InputKind.InputCanceled result clears this flag and ends the outer loop. A
            // right-click or AbortEscape only leaves the inner loop, so the thickness dialog opens
            // again.
            bool running = true;
            while (running && stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
            {

                // global:: makes brilalor resolve to the top-level namespace rather than
                // veltaNia.brilalor, which the enclosing namespace would otherwise pick. The
                // dialog opens with the current horizontal or vertical choice. On OK it writes the
                // chosen orientation back to the shared mode and the thickness to the line being
                // built.
                global::brilalor.frmNewLineDevEx fhld = new global::brilalor.frmNewLineDevEx();
                fhld.IsHor = stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode;
                DialogResult dr = fhld.ShowDialog();
                if (fhld._isCanceled == false)
                {
                    stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode = fhld.IsHor;
                    newLine.Thickness = fhld.Thickness;
                }
                else
                {
                    // A cancelled line dialog calls the stop handler and returns at once,
                    // abandoning any half-set line.
                    simpleButtonAbsolutStop_Click(null, null);
                    return;
                }
                // Lines and points are registered as selectable, so an input can pick an existing
                // line or point; the registration is repeated on every outer pass.
                stempelfeld._Instance._Context.AddSelectionByType(typeof(garvotorLine));
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                // Any exception inside the inner loop is caught and dropped. Control then returns
                // to the outer loop, which shows the line dialog again while the mode is still
                // Aktiv.
                try
                {
                    while (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
                    {
                        // The selection callback is set again before every input.
                        stempelfeld._Instance._Context.SetSelectionDelegate(new graphicInteractiveContext.CallOnSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection));
                        InputKind inp = stempelfeld._Instance._Context.InputCoordAndSelect();
                        // A cancelled input removes the drag set up by dragLine below and leaves
                        // the inner loop, which leads back to the thickness dialog.
                        if (inp == InputKind.InputCanceled)
                        {
                            stempelfeld._Instance._Context.RemoveDraggingFunction();
                            break;
                        }
                        // ESC gedrückt
                        if (inp == InputKind.InputCanceled)
                        {
                            running = false;
                            break;
                        }
                        // Example: with a frame 210 wide and 297 high, a click at (215.12345,
                        // 40.00049) is clamped to X = 210 and, rounded to three decimals, gives
                        // (210, 40).
                        if (inp == InputKind.InputCoord)
                        {
                            double selectedY = stempelfeld._Instance._Context.SelectedCoordY;
                            double selectedX = stempelfeld._Instance._Context.SelectedCoordX;
                            if (selectedY > stempelfeld._Instance._Frame._Height)
                            {
                                selectedY = stempelfeld._Instance._Frame._Height;
                            }
                            if (selectedX > stempelfeld._Instance._Frame._Width)
                            {
                                selectedX = stempelfeld._Instance._Frame._Width;
                            }
                            if (selectedY < 0)
                            {
                                selectedY = 0;
                            }
                            if (selectedX < 0)
                            {
                                selectedX = 0;
                            }
                            // The first coordinate sets the start, and the second sets the end and
                            // then aligns it. With SP (10, 20) and a click at (50, 23.5),
                            // horizontal mode gives EP (50, 20) and vertical mode gives EP (10,
                            // 23.5).
                            if (startpointIsSet)
                            {
                                newLine.SP.X = Math.Round(selectedX, 3);
                                newLine.SP.Y = Math.Round(selectedY, 3);
                                startpointIsSet = false;

                            }
                            else if (endpointIsSet)
                            {
                                newLine.EP.X = Math.Round(selectedX, 3);
                                newLine.EP.Y = Math.Round(selectedY, 3);
                                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode)
                                {
                                    newLine.EP.Y = newLine.SP.Y;
                                }
                                else
                                {
                                    newLine.EP.X = newLine.SP.X;
                                }
                                endpointIsSet = false;
                            }

                        }
                        else if (inp == InputKind.InputSelect)
                        {
                            // The selection is kept in the shared
                            // stempelfeld._Instance.garvotorObject and is cleared only once both
                            // points are set.
                            stempelfeld._Instance.garvotorObject = stempelfeld._Instance._Context.SelectedObject;
                            if (startpointIsSet)
                            {
                                // Picking a line for the start takes one coordinate from that
                                // line's start point: X in horizontal mode, Y otherwise. The other
                                // coordinate keeps whatever newLine.SP already holds.
                                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode)
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        newLine.SP.X = ((garvotorLine)stempelfeld._Instance.garvotorObject).SP.X;
                                        startpointIsSet = false;
                                    }
                                }
                                else
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        newLine.SP.Y = ((garvotorLine)stempelfeld._Instance.garvotorObject).SP.Y;
                                        startpointIsSet = false;
                                    }
                                }

                                // A selected GeoPoint is checked after the line test and replaces
                                // both start coordinates. The SP setter copies X and Y, so later
                                // changes through newLine.SP do not act on that object.
                                if (stempelfeld._Instance.garvotorObject is GeoPoint)
                                {
                                    newLine.SP = ((GeoPoint)stempelfeld._Instance.garvotorObject);
                                    startpointIsSet = false;
                                }

                            }
                            else if (endpointIsSet)
                            {
                                // Picking a line for the end takes X (horizontal mode) or Y
                                // (vertical mode) from that line's end point, and this path does
                                // not align the end to SP. Example in horizontal mode: with SP
                                // (10, 20), a selected line ending at (80, 60) sets EP.X to 80
                                // while EP.Y keeps its previous value.
                                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode)
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        newLine.EP.X = ((garvotorLine)stempelfeld._Instance.garvotorObject).EP.X;
                                        endpointIsSet = false;
                                    }
                                }
                                else
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        newLine.EP.Y = ((garvotorLine)stempelfeld._Instance.garvotorObject).EP.Y;
                                        endpointIsSet = false;
                                    }
                                }

                                if (stempelfeld._Instance.garvotorObject is GeoPoint)
                                {
                                    // A snapped end point's coordinates are copied (the EP setter
                                    // copies X and Y). They are then aligned to SP, which moves the
                                    // end onto the start's row or column without changing the
                                    // selected point object.
                                    newLine.EP = ((GeoPoint)stempelfeld._Instance.garvotorObject);
                                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode)
                                    {
                                        newLine.EP.Y = newLine.SP.Y;
                                    }
                                    else
                                    {
                                        newLine.EP.X = newLine.SP.X;
                                    }
                                    endpointIsSet = false;
                                }
                            }
                        }
                        // While the start is placed and the end is still awaited, dragLine
                        // previews the line with the current orientation and frame size; in every
                        // other state the drag is removed.
                        if (startpointIsSet == false && endpointIsSet)
                        {
                            newLine.dragLine(stempelfeld._Instance._Context, stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                        }
                        else
                        {
                            stempelfeld._Instance._Context.RemoveDraggingFunction();
                        }


                        // A line whose start and end coincide is discarded. Otherwise it is
                        // numbered one past the current line count, so with four lines stored it
                        // gets Nummer "5". If getObjectByName finds an object already using the
                        // resulting ToString name, refreshLineNames runs before the line is added.
                        if (startpointIsSet == false && endpointIsSet == false)
                        {
                            if (newLine.SP.X != newLine.EP.X || newLine.SP.Y != newLine.EP.Y)
                            {
                                newLine.Nummer = (stempelfeld._Instance._LineList.Count + 1).ToString();
                                if (stempelfeld._Instance.getObjectByName(newLine.ToString()) != null)
                                {
                                    stempelfeld._Instance.refreshLineNames();
                                }
                                // After AddLine, the line is drawn into
                                // DrawFunctions._Instance.GL, the view is redrawn, the prompt text
                                // is cleared and syncControls is called.
                                stempelfeld._Instance.AddLine(newLine);
                                DrawFunctions._Instance.drawLine(DrawFunctions._Instance.GL, newLine);
                                stempelfeld._Instance._Context.RedrawAll();
                                DrawFunctions._Instance.clearInformationText();
                                syncControls();
                            }
                            // The flags return to "awaited", the shared selection is cleared and a
                            // new garvotorLine is started, so later clicks fill a new object
                            // instead of the one just passed to AddLine.
                            startpointIsSet = true;
                            endpointIsSet = true;
                            stempelfeld._Instance.garvotorObject = null;
                            newLine = new garvotorLine();

                        }

                    }
                }
                catch
                {

                }
            }
        }

        #endregion

        #endregion
    }
}
