using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using lorlaZa;
using GeometrieManager;
using static brilaLor.Konstruktion;

namespace brilaLor
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the object last selected in the list box. The position, size and value handlers
        /// work on this field rather than on SelectedItem, and it is not cleared when the selection
        /// goes away, so it can still name an object that is no longer selected.
        /// </summary>
        public object actObject;

        /// <summary>
        /// Configuration descriptor with an empty folder and with the directory and file name taken
        /// from ProjectData and GEN_STRINGS. Because it is a field initializer,
        /// ProjectData.Instance is read every time a frmMain is constructed, before the constructor
        /// body runs.
        /// </summary>
        private WelvaNix.Data.Config cfgData = new WelvaNix.Data.Config()
        {
            _Folder = "",
            _ConfigDirectoryPath = ProjectData.Instance._Stempelfeld_DirectoryPath,
            _ConfigFile = GEN_STRINGS.Config_FileName_Stempelfeld          
        };

        #region Construktor und Instance-Eigenschaft

        /// <summary>
        /// Backing field of the singleton. The constructor fills it only while it is still null, so
        /// the first frmMain ever built becomes the instance, even one created without going
        /// through _Instance.
        /// </summary>
        private static frmMain _instance;

        /// <summary>
        /// Konstruktor der Klasse frmMain
        /// </summary>
        frmMain()
        {
            // Only the first construction registers itself; any later construction leaves
            // _instance pointing at the earlier form.
            if (_instance == null)
            {
                _instance = this;
            }
            // The controls must exist before setIcons assigns images to them, so
            // InitializeComponent has to run first.
            InitializeComponent();
            setIcons();
        }
        /// <summary>
        /// Eigenschaft des Datentyps frmMain, -> SingleTon
        /// </summary>
        public static frmMain _Instance
        {
            // Lazy creation: the first read builds the form through the private constructor, and
            // every later read returns that same object.
            get 
            {
                if (_instance == null)
                {
                    _instance = new frmMain();
                }
                return _instance ; 
            }
        }
        #endregion

        #region Controlereignisse


        /// <summary>
        /// Runs once when the form loads. The graphics control is handed to DrawFunctions first,
        /// because EstablishDataConnection draws and zooms through DrawFunctions right afterwards.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            DrawFunctions._Instance.iniGrafic(graphicControl2DWindow);
            EstablishDataConnection();
        }
        #region Generelle Methoden

        /// <summary>
        /// Methode zur Anzeige des Infofeldes und der Buttons
        /// </summary>
        /// <param name="text"></param>
        public void setInformationLabel(string text)
        {
            labelInformation.Text = text;
            // Invalidates the singleton form rather than this, which is the same object when only
            // one frmMain exists, so the label change is repainted.
            _instance.Invalidate();
        }


        /// <summary>
        /// Setzt die Icons auf den Buttons
        /// </summary>
        private void setIcons()
        {
            // Button and radio images come from the image manager by resource key, each at 24 x 24
            // pixels with the same Boolean flag. The two create buttons of relative and parallel
            // mode share the New icon, and the base point and both snap buttons share the line
            // icon.
            buttonNew.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_NewIconImageResource, true, 24, 24);
            buttonOpen.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_OpenIconImageResource, true, 24, 24);
            buttonSave.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_Save_IconImageResource, true, 24, 24);
            buttonSaveAs.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_Save_As_IconImageResource, true, 24, 24);
            radioButtonLinie.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_RadioButton_Construction_Linie_IconImageResource, true, 24, 24);
            radioButtonText.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_RadioButton_Construction_Text_IconImageResource, true, 24, 24);
            radioButtonImage.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_RadioButton_Construction_Image_IconImageResource, true, 24, 24);
            buttonSetNewPoint.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_New_IconImageResource, true, 24, 24);
            buttonKonstruktionParalleleErzeugen.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_New_IconImageResource, true, 24, 24);
            buttonKonstruktionRelativXObjektfang.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_Line_IconImageResource, true, 24, 24);
            buttonKonstruktionRelativYObjektfang.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_Line_IconImageResource, true, 24, 24);
            buttonKonstruktionRelativBasispunktWaehlen.Image = garvotor_Imagemanagement.Management._Instance.GetImage(GEN_STRINGS.M_Main_Button_Line_IconImageResource, true, 24, 24);

        }
        /// <summary>
        /// Methode zur Aktualisierung der Anzeige der Objekte nach einer Änderung.
        /// Sie Updated die Listbox und die stempelfeldConstruction-Methoden
        /// </summary>
        public void syncControls()
        {
            // Rebuilds the list from scratch, so it always mirrors the stempelfeld collections in
            // the order lines, texts, text variables, images. Each entry is the model object
            // itself, shown by its ToString.
            listBoxObjects.Items.Clear();
            // refreshLineNames runs before any line is added, so the line entries are created
            // after it has updated the lines.
            stempelfeld._Instance.refreshLineNames();
            foreach (garvotorLine line in stempelfeld._Instance._LineList)
            {
                // The index returned by Add is not used, here or in the three loops below.
                int inl = listBoxObjects.Items.Add(line);
            }

            foreach (garvotorText text in stempelfeld._Instance._TextList)
            {
                int inl = listBoxObjects.Items.Add(text);
            }
            foreach (garvotorTextVariable variable in stempelfeld._Instance._TextVariablenList)
            {
                int inl = listBoxObjects.Items.Add(variable);
            }
            foreach (garvotorImage image in stempelfeld._Instance._ImageList)
            {
                int inl = listBoxObjects.Items.Add(image);
            }
        }

        #region Konstruktionsmethoden
        /// <summary>
        /// Methode zur Anlage von Texten neuer Texte
        /// </summary>
        void createText()
        {
            // Keeps placing objects while the mode stays Aktiv. A cancelled dialog ends the loop
            // through buttonStopConstruction_Click and break, while a cancelled placement only
            // restarts the loop with a new dialog. The last line of the method sets Inaktiv in
            // every case.
            while (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
            {
                //Context auf neue Interaction setzen
                stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();
                // A new interactive context is created on every pass, and only GeoPoint objects
                // are offered for selection while the text is placed.
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));


                // Text and Variable both reach this method from buttonStartConstruction_Click;
                // these two ifs pick the dialog by the current object kind.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
                {
                    frmNewText newText = new frmNewText();
                    DialogResult a = newText.ShowDialog();
                    // Cancel is read from the dialog's _isCanceled flag; the DialogResult kept in
                    // a is not checked.
                    if (newText._isCanceled == false)
                    {
                        stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);

                        // The dialog text becomes both the displayed text and the name. No
                        // position is assigned in this method; the code leaves it to dragText and
                        // the input call that follows.
                        garvotorText text = new garvotorText();
                        text.Text = newText._NewText;
                        text.Name = newText._NewText;
                        text.Height = newText._Higth;
                        text._Color = newText._Color;

                        // dragText is attached to the context with the frame height and width
                        // before the input is read.
                        text.dragText(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width);

                        InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                        // Cancelling the placement closes this context and returns to the top of
                        // the loop without adding the text, so the dialog appears again.
                        if (kind == InputKind.InputCanceled)
                        {
                            stempelfeld._Instance._Context.CloseContext();
                            continue;
                        }
                        // The text is added to the model list and appended to the list box
                        // directly instead of through syncControls. It is then drawn into GL and
                        // the view is redrawn before the context is closed.
                        stempelfeld._Instance._TextList.Add(text);
                        int inl = listBoxObjects.Items.Add(text);
                        DrawFunctions._Instance.drawText(DrawFunctions._Instance.GL, text);
                        stempelfeld._Instance._Context.RedrawAll();
                        stempelfeld._Instance._Context.CloseContext();
                    }//newText
                    else
                    {
                        // Cancelling the dialog ends the whole construction: the stop handler sets
                        // Inaktiv and tears down the context, and break leaves the loop.
                        buttonStopConstruction_Click(null, null);
                        break;
                    }
                }//text
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
                {
                    frmNewVariable newVariable = new frmNewVariable();
                    DialogResult a = newVariable.ShowDialog();
                    if (newVariable._isCanceled == false)
                    {

                        stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);

                        garvotorTextVariable variable = new garvotorTextVariable();

                        // A variable takes its type, name, height and color from the dialog;
                        // unlike a text, its name is entered separately from any displayed
                        // content.
                        variable._Typ = newVariable._VariablenTyp;
                        variable.Name = newVariable._Name;
                        variable.Height = newVariable._Hight;
                        variable._Color = newVariable._Color;


                        variable.dragText(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width);

                        InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                        // A cancelled placement closes the context and asks for the next variable
                        // without storing this one.
                        if (kind == InputKind.InputCanceled)
                        {
                            stempelfeld._Instance._Context.CloseContext();
                            continue;
                        }
                        else
                        {
                            // In this branch the context is closed before the variable is stored
                            // and drawn, and drawText is called without a target list, unlike in
                            // the text branch.
                            stempelfeld._Instance._Context.CloseContext();
                            stempelfeld._Instance._TextVariablenList.Add(variable);
                            int inl = listBoxObjects.Items.Add(variable);
                            DrawFunctions._Instance.drawText(variable);
                            stempelfeld._Instance._Context.RedrawAll();
                        }
                    }//newVariable
                    else
                    {
                        buttonStopConstruction_Click(null, null);
                        break;
                    }
                }
            }
            // Whichever way the loop ended, the construction mode is left Inaktiv for
            // setControlStates in the caller.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
        }
        /// <summary>
        /// Eine Methode, die alle wichtigen möglichen Aktionen im Zusammenhang mit dem Einfügen einer Legende durchführt.
        /// </summary>
        void createImage()
        {
            // Places exactly one image per call; there is no loop. The context is made before the
            // dialog, so the stop handler called on cancel finds a current context to close.
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();

            frmNewImage newImage = new frmNewImage();
            DialogResult a = newImage.ShowDialog();
            if (newImage._isCanceled == false)
            {
                bool Finished = false;
                garvotorImage image = new garvotorImage();
                image.Image = newImage._Image;
                // Rotate180FlipX has the same effect as a vertical flip. The bitmap held by
                // image.Image is changed in place before anything is drawn.
                image.Image.RotateFlip(RotateFlipType.Rotate180FlipX);
                image.Name = newImage._FileName;
                image.Pfad = newImage._FilePath;
                //Context auf neue Interaction setzen
                stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Aktiv;

                // The mode is set to Aktiv by this method as well as by the caller, and it is put
                // back to Inaktiv after the context closes below, whether or not the image was
                // placed.
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                DrawFunctions._Instance.setInformationText("Bitte geben sie den Platz für die Legende oder den Referenzpunkt an!");
                InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                // A free click gives the reference point, clamped into the frame. With a 200 x 150
                // frame, a click at (230, -12) becomes (200, 0).
                if (kind == InputKind.InputCoord)
                {
                    image.SP.X = stempelfeld._Instance._Context.SelectedCoordX;
                    image.SP.Y = stempelfeld._Instance._Context.SelectedCoordY;
                    if (image.SP.Y > stempelfeld._Instance._Frame._Height)
                    {
                        image.SP.Y = stempelfeld._Instance._Frame._Height;
                    }
                    if (image.SP.X > stempelfeld._Instance._Frame._Width)
                    {
                        image.SP.X = stempelfeld._Instance._Frame._Width;
                    }
                    if (image.SP.Y < 0)
                    {
                        image.SP.Y = 0;
                    }
                    if (image.SP.X < 0)
                    {
                        image.SP.X = 0;
                    }
                    Finished = true;
                }
                else if (kind == InputKind.InputSelect)
                {
                    // Picking an existing point copies its coordinates into SP instead of sharing
                    // the point object.
                    GeoPoint point = stempelfeld._Instance._Context.SelectedObject as GeoPoint;
                    image.SP.X = point.X;
                    image.SP.Y = point.Y;
                    Finished = true;
                }
                else
                {
                    // Any other input, such as a cancel, skips the second step and discards the
                    // image.
                    Finished = false;
                }
                // The second input only confirms the placement. This method does not read the
                // second coordinate, so the other corner is left to dragImage during that input.
                // Coordinate or selection input counts as done; anything else discards the image.
                if (Finished == true)
                {
                    DrawFunctions._Instance.setInformationText("Bitte geben sie einen weiteren Punk für die Legende an!");
                    image.dragImage(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                    kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                    if (kind == InputKind.InputCoord || kind == InputKind.InputSelect)
                    {
                        Finished = true;
                    }
                    else
                    {
                        Finished = false;
                    }
                }
                // The context is closed, the information text cleared and the mode set Inaktiv on
                // every path through the confirmed dialog.
                stempelfeld._Instance._Context.CloseContext();
                DrawFunctions._Instance._GI.ClearText();
                stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
                if (Finished == true)
                {
                    // Images are stored only after both inputs succeeded; the list box gets the
                    // entry directly.
                    stempelfeld._Instance._ImageList.Add(image);
                    listBoxObjects.Items.Add(image);
                }
            }//newImage
            else
            {
                // A cancelled image dialog ends the construction through the stop handler, which
                // also closes the context created at the top.
                buttonStopConstruction_Click(null, null);
            }
        }
        /// <summary>
        /// Eine Methode, die alle wichtigen möglichen Aktionen im Zusammenhang mit der Erstellung einer Linie durchführt
        /// </summary>
        void createLines()
        {
            // One garvotorLine is filled point by point. setSP and setEP stay true while the start
            // and end point are still missing, and after each finished line both are reset and a
            // fresh line object is started.
            garvotorLine line = new garvotorLine();
            bool setSP = true;
            bool setEP = true;
            //Context auf neue Interaction setzen
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();
            // continueConstruction turns false only when the input reports InputNothing; a cancel
            // just returns to the line dialog. A single context serves the whole session.
            bool continueConstruction = true;
            while (continueConstruction == true && stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
            {
                // The dialog starts with the last orientation chosen, and its choice is stored
                // back into the construction mode, so the orientation carries over between lines
                // and sessions.
                frmNewLine newLine = new frmNewLine();
                newLine.IsHor = stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode;
                DialogResult a = newLine.ShowDialog();
                if (newLine._isCanceled == false)
                {
                    stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode = newLine.IsHor;
                    // The thickness is written to the line object being built at this moment.
                    line.Thickness = newLine.Thickness;
                }
                else {
                    // Cancelling the line dialog stops the construction through the stop handler
                    // and leaves the outer loop.
                    buttonStopConstruction_Click(null, null);
                    break;
                }
                //Context auf neue Interaction setzen
                stempelfeld._Instance._Context.AddSelectionByType(typeof(garvotorLine));
                // Lines and points become selectable; these types are registered again on every
                // pass of the outer loop.
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                // Any exception thrown in the input loop is caught and ignored. Control then
                // returns to the outer loop, which shows the line dialog again while the mode is
                // still Aktiv.
                try
                {
                    while (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
                    {
                        // The selection delegate is set again before every input request.
                        stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                        InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                        // Cancel removes the rubber-band drag and leaves the inner loop so the
                        // dialog can change orientation or thickness. Points already set on the
                        // line are kept.
                        if (kind == InputKind.InputCanceled)
                        {
                            stempelfeld._Instance._Context.RemoveDraggingFunction();
                            break;
                        }
                        // InputNothing ends the whole construction, not just the current line.
                        if (kind == InputKind.InputNothing)
                        {

                            continueConstruction = false;
                            break;
                        }
                        if (kind == InputKind.InputCoord)
                        {
                            double y = stempelfeld._Instance._Context.SelectedCoordY;
                            // The clicked point is clamped into 0..Width and 0..Height. With a 200
                            // x 100 frame, a click at (215.5, -3) becomes (200, 0).
                            double x = stempelfeld._Instance._Context.SelectedCoordX;

                            // Festlegen der Einfügepunkte die wichtig sind im Zusammenhang mit dem frame
                            if (y > stempelfeld._Instance._Frame._Height)
                            {
                                y = stempelfeld._Instance._Frame._Height;
                            }
                            if (x > stempelfeld._Instance._Frame._Width)
                            {
                                x = stempelfeld._Instance._Frame._Width;
                            }
                            if (y < 0)
                            {
                                y = 0;
                            }
                            if (x < 0)
                            {
                                x = 0;
                            }
                            if (setSP)
                            {
                                // Rounding to three decimals shortens stored coordinates, so
                                // 12.34567 becomes 12.346.
                                line.SP.X = Math.Round(x, 3);
                                line.SP.Y = Math.Round(y, 3);
                                setSP = false;
                            }
                            else if (setEP)
                            {
                                // The end point is forced onto the start point's axis: in
                                // horizontal mode its Y is copied from SP, otherwise its X. For
                                // example, SP (10, 20) in horizontal mode with a click at
                                // (55.1234, 23) gives EP (55.123, 20).
                                line.EP.X = Math.Round(x, 3);
                                line.EP.Y = Math.Round(y, 3);
                                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode == true)
                                {
                                    line.EP.Y = line.SP.Y;
                                }
                                else {
                                    line.EP.X = line.SP.X;
                                }

                                setEP = false;
                            }
                        }
                        else if (kind == InputKind.InputSelect)//Sonst ist es ein GO
                        {
                            //Koordinatenangabe über GO , Bei Konstruktion parallel von Linien dann noch Ausrichtung sicherstellen.
                            //Prüfen was im Context ausgewählt wurde und Argumente übergeben
                            stempelfeld._Instance.garvotorObject = stempelfeld._Instance._Context.SelectedObject;
                            // A picked line supplies only one coordinate of the start point: X in
                            // horizontal mode, Y in vertical mode, both taken from that line's
                            // start point. The other coordinate keeps whatever value it already
                            // has.
                            if (setSP == true)
                            {
                                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode == true)
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        line.SP.X = ((garvotorLine)(stempelfeld._Instance.garvotorObject)).SP.X;
                                        setSP = false;
                                    }
                                }
                                else
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        line.SP.Y = ((garvotorLine)(stempelfeld._Instance.garvotorObject)).SP.Y;
                                        setSP = false;
                                    }
                                }
                                // A picked point replaces SP with that very object. GeoPoint is a
                                // reference type, since it is used with 'as', so the new line
                                // shares the point with the object it came from.
                                if (stempelfeld._Instance.garvotorObject is GeoPoint)
                                {
                                    line.SP = (GeoPoint)stempelfeld._Instance.garvotorObject;
                                    setSP = false;
                                }
                            }
                            else if (setEP == true)//Endpunkt
                            {
                                // For the end point, a picked line gives its own end point's X or
                                // Y; the other coordinate is not aligned to SP in this branch.
                                if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode == true)
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        line.EP.X = ((garvotorLine)(stempelfeld._Instance.garvotorObject)).EP.X;
                                        setEP = false;
                                    }
                                }
                                else
                                {
                                    if (stempelfeld._Instance.garvotorObject is garvotorLine)
                                    {
                                        line.EP.Y = ((garvotorLine)(stempelfeld._Instance.garvotorObject)).EP.Y;

                                        setEP = false;
                                    }
                                }
                                if (stempelfeld._Instance.garvotorObject is GeoPoint)
                                {
                                    // A picked point becomes EP and is then aligned to SP's axis.
                                    // Because EP is the picked object itself, the alignment is
                                    // written into that shared point.
                                    line.EP = (GeoPoint)stempelfeld._Instance.garvotorObject;
                                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode == true)
                                    {
                                        line.EP.Y = line.SP.Y;
                                    }
                                    else {
                                       line.EP.X = line.SP.X;
                                    }
                                    setEP = false;
                                }

                            }

                        }
                        //Aufruf eines Dragging-Methode sonst Aufruf eine Methode für die Line, die das Dragg für die Linien-Konstruktion übernimmt.

                        if (setSP == false && setEP != false)
                        {
                            // While only the start point is known, the drag shows the line from SP
                            // to the cursor. Once both points, or neither, are set, the drag
                            // function is removed.
                            line.dragLine(stempelfeld._Instance._Context, stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                        }
                        else
                        {
                            stempelfeld._Instance._Context.RemoveDraggingFunction();
                        }
                        if (setSP == false && setEP == false)
                        {
                            // Zero-length lines are dropped, but the points are reset either way,
                            // so the next click starts a new line.
                            if (line.SP.X != line.EP.X || line.SP.Y != line.EP.Y)
                            {
                                // The number is the list count plus one, for example "4" when
                                // three lines exist. If an object with this line's ToString name
                                // already exists, refreshLineNames runs before the line is added.
                                line.Nummer = (stempelfeld._Instance._LineList.Count + 1).ToString();
                                if (stempelfeld._Instance.getObjectByName(line.ToString()) != null)
                                {
                                    stempelfeld._Instance.refreshLineNames();
                                }
                                stempelfeld._Instance.AddLine(line);
                                DrawFunctions._Instance.drawLine(DrawFunctions._Instance.GL, line);
                                stempelfeld._Instance._Context.RedrawAll();
                                DrawFunctions._Instance.clearInformationText();
                                // syncControls rebuilds the list box so the new line appears with
                                // its current name.
                                syncControls();
                            }
                            setSP = true;
                            setEP = true;
                            stempelfeld._Instance.garvotorObject = null;
                            // A fresh line object is started, so the stored line is not changed by
                            // the next clicks.
                            line = new garvotorLine();
                        }
                    }//while(end)
                }
                catch
                {
                }
            }
        }



        #endregion
        #endregion

        #region GUI-Events


        /// <summary>
        /// Marker von gezeichneten Objekten
        /// </summary>

        private void listBoxObjects_SelectedIndexChanged(object sender, EventArgs e)
        {


            // The TGL list is cleared on every selection change, so at most one object is
            // highlighted. With no selection it stays empty, and the redraw below removes the old
            // mark.
            DrawFunctions._Instance.TGL.Clear();


            if (listBoxObjects.SelectedItem != null)
            {
                // actObject is updated only for a real selection; when the selection is cleared it
                // keeps the previous object.
                actObject = listBoxObjects.SelectedItem;

                // Highlight style: adaptive modes off, green and blue colors, and both border and
                // fill on.
                DrawFunctions._Instance.TGL.AddAdaptiveModesOff();
                DrawFunctions._Instance.TGL.AddColorDef(Color.Green, Color.Blue);
                DrawFunctions._Instance.TGL.AddBorderFillModes(true, true);

                // Types are compared exactly, so this branch matches only objects whose runtime
                // type is garvotorLine itself.
                if (listBoxObjects.SelectedItem.GetType() == typeof(garvotorLine))
                {
                    garvotorLine markLine = (garvotorLine)actObject;
                    // The line is drawn into TGL with its own thickness.
                    DrawFunctions._Instance.drawLine(DrawFunctions._Instance.TGL, markLine, true, markLine.Thickness, true);
                }
                else if (listBoxObjects.SelectedItem.GetType() == typeof(garvotorText)
                    || listBoxObjects.SelectedItem.GetType() == typeof(garvotorTextVariable)
                    )
                {
                    // garvotorTextVariable is cast to garvotorText here, which relies on it
                    // deriving from garvotorText.
                    DrawFunctions._Instance.drawText(DrawFunctions._Instance.TGL, (garvotorText)actObject, Color.Green);
                }
                else if (listBoxObjects.SelectedItem.GetType() == typeof(garvotorImage))
                {
                    // Images are marked in TGL in green like texts.
                    DrawFunctions._Instance.drawImage(DrawFunctions._Instance.TGL, (garvotorImage)actObject, Color.Green);
                }
            }
            // Only the temporary drawing is redrawn; the GL model drawing is not rebuilt.
            DrawFunctions._Instance._GI.RedrawTemp();
        }
        /// <summary>
        /// Contextmenü mit beschränkter Anzahl von Optionen auf der einzelnen im Gewählten Objekt
        /// </summary>
        private void contextMenuObjects_Opening(object sender, CancelEventArgs e)
        {
            // Menu items are shown by object type; "Löschen" and "Position ändern" are never
            // hidden. Opening with no selection is cancelled, so the menu's Click handlers run
            // only while an item is selected.
            if (listBoxObjects.SelectedItem != null)
            {
                // Images can change position and size but have no editable values.
                if (listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorImage)))
                {
                    größeÄndernToolStripMenuItem.Visible = true;
                    werteÄndernToolStripMenuItem.Visible = false;
                }
                else if ((listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorText))) || (listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorTextVariable))))
                {
                    // Texts and variables can change position and values but not size.
                    größeÄndernToolStripMenuItem.Visible = false;
                    werteÄndernToolStripMenuItem.Visible = true;
                }
                else if ((listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorLine))))
                {
                    // Lines allow every entry: position, size and thickness.
                    größeÄndernToolStripMenuItem.Visible = true;
                    werteÄndernToolStripMenuItem.Visible = true;
                }

            }
            else {
                // Cancelling keeps the menu from opening at all.
                e.Cancel = true;
            }
        }
        /// <summary>
        ///  Löschen von Linien, Texten und TextVariablen
        /// </summary>
        private void löschenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //Falls Linien gezeichnet werden: Abbruch der POlyliniengenerierung, falls sie den Start der Linien betrifft!
            if (listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorLine)))
            {
                // Deleting a line during an active absolute line construction stops that
                // construction first, so the running line construction is switched to Inaktiv
                // before the line list changes.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus == Konstruktionsmodus.Aktiv)
                {
                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
                    {
                        if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart == Konstruktionsart.Absolut)
                        {
                            buttonStopConstruction_Click(null, null);
                        }
                    }
                }
                // The Boolean result of Remove is not used; an object that is not in the list
                // leaves it unchanged.
                bool flag = stempelfeld._Instance._LineList.Remove((garvotorLine)listBoxObjects.SelectedItem);
            }
            else if (listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorTextVariable)))
            {
                // Types are compared exactly, so a variable is removed only from the variable
                // list, and the order of these branches does not change the outcome.
                bool flag = stempelfeld._Instance._TextVariablenList.Remove((garvotorTextVariable)listBoxObjects.SelectedItem);
            }
            else if (listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorText)))
            {
                bool flag = stempelfeld._Instance._TextList.Remove((garvotorText)listBoxObjects.SelectedItem);
            }
            else if (listBoxObjects.SelectedItem.GetType().Equals(typeof(garvotorImage)))
            {
                bool flag = stempelfeld._Instance._ImageList.Remove((garvotorImage)listBoxObjects.SelectedItem);
            }
            // After removal the list box is rebuilt, everything redrawn and the mode set to
            // Inaktiv before the controls are updated.
            syncControls();
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.RedrawAll();
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
            setControlStates();
        }
        /// <summary>
        /// Ändern des Textes oder der TextVariable, sowie der der Beschriftung der Linie
        /// </summary>
        private void werteÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Variables are checked before texts because a variable also passes the "is
            // garvotorText" test.
            if (actObject is garvotorTextVariable)
            {
                // The dialog is prefilled from the variable; only a confirmed dialog writes type,
                // name, height and color back.
                frmNewVariable newVariable = new frmNewVariable();
                newVariable._VariablenTyp = ((garvotorTextVariable)actObject)._Typ;
                newVariable.textBoxName.Text = ((garvotorTextVariable)actObject).Name;
                newVariable.textBoxHigth.Text = ((garvotorTextVariable)actObject).Height.ToString();
                newVariable._Color = ((garvotorTextVariable)actObject)._Color;
                newVariable.ShowDialog();
                if (newVariable._isCanceled == false)
                {
                    ((garvotorTextVariable)actObject)._Typ = newVariable._VariablenTyp;
                    ((garvotorTextVariable)actObject).Name = newVariable._Name;
                    ((garvotorTextVariable)actObject).Height = newVariable._Hight;
                    ((garvotorTextVariable)actObject)._Color = newVariable._Color;
                }
            }
            else if (actObject is garvotorText)
            {
                // The text dialog is prefilled with text, height and color; a confirmed dialog
                // writes all three back to the same object.
                frmNewText newText = new frmNewText();
                newText.textBoxText.Text = ((garvotorText)actObject).Text;
                newText.textBoxHigth.Text = ((garvotorText)actObject).Height.ToString();
                newText._Color = ((garvotorText)actObject)._Color;
                DialogResult a = newText.ShowDialog();
                if (newText._isCanceled == false)
                {
                    ((garvotorText)actObject)._Color = newText._Color;
                    ((garvotorText)actObject).Text = newText._NewText;
                    ((garvotorText)actObject).Height = newText._Higth;
                }
            }
            else if (actObject is garvotorLine)
            {
                // For a line only the thickness can change: the orientation choices are disabled
                // and the OK button is relabeled.
                frmNewLine newLine = new frmNewLine();
                newLine.radioButtonHor.Enabled = false;
                newLine.radioButtonVert.Enabled = false;
                newLine.buttonOK.Text = "zurück";
                newLine.Thickness = ((garvotorLine)actObject).Thickness;
                newLine.ShowDialog();
                if (newLine._isCanceled == false)
                {
                    ((garvotorLine)actObject).Thickness = newLine.Thickness;
                }
            }
            // Redrawn even after a cancel, so the view always reflects the object's current
            // values.
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.RedrawAll();
            // Inserting the selected object at its index and then removing the entry at the
            // selected index leaves one entry for the object at that same index, so the edited
            // object is listed again.
            listBoxObjects.Items.Insert(listBoxObjects.SelectedIndex, listBoxObjects.SelectedItem);
            listBoxObjects.Items.RemoveAt(listBoxObjects.SelectedIndex);
            // The edit ends with mode Inaktiv and refreshed control states, like deletion.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
            setControlStates();

        }
        /// <summary>
        /// Umstellung der GUI-Controls
        /// </summary>
        private void CheckedChange_Konstruktionsobjekte(object sender, EventArgs e)
        {
            // Both the unchecked and the newly checked radio button raise CheckedChanged, so this
            // runs twice per switch. It reads the Checked states and reaches the same state each
            // time.
            checkBoxVariable.Visible = false;
            setInformationLabel("");
            if (radioButtonLinie.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Linie;
            }
            else if (radioButtonText.Checked)
            {
                // Choosing Text sets the kind to Text even when the Variable box is still checked.
                // The checkbox is only shown here and switches to Variable when its own state
                // changes.
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Text;
                checkBoxVariable.Visible = true;
            }
            else if (radioButtonImage.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Bild;
            }
            setControlStates();
        }
        /// <summary>
        /// Auswahl der Konstruktionsarten und Aufruf der Konstruktionsmethoden
        /// </summary>
        private void buttonStartConstruction_Click(object sender, EventArgs e)
        {
            // Aktiv must be set before a create method runs, because their loops and branches test
            // it. setControlStates then enables Stop and disables Start and saving.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Aktiv;
            setControlStates();
            // Variable and Text share createText. Each create method returns only when its
            // construction ends, since it waits on modal dialogs and on InputCoordAndSelect.
            switch (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt)
            {
                case (Konstruktionsobjekt.Linie):
                    {
                        createLines();
                        break;
                    }
                case (Konstruktionsobjekt.Variable):
                case (Konstruktionsobjekt.Text):
                    {
                        createText();
                        break;
                    }
                case (Konstruktionsobjekt.Bild):
                    {
                        createImage();
                        break;
                    }
            }
            // On return the mode is Inaktiv, so setControlStates re-enables Start; drawAll then
            // redraws the whole model.
            setControlStates();
            DrawFunctions._Instance.drawAll();
        }
        /// <summary>
        /// Abbruch der non Konstruktionsmethoden
        /// </summary>
        private void buttonStopConstruction_Click(object sender, EventArgs e)
        {
            // Also called directly with null arguments from createText, createImage, createLines
            // and the delete handler, and it uses _Context without a null check.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
            stempelfeld._Instance._Context.CloseContext();
            stempelfeld._Instance._Context.RemoveDraggingFunction();
            // FireSpecialEvent is raised after the context is closed and its drag removed.
            stempelfeld._Instance._Context.FireSpecialEvent();
            setControlStates();
            DrawFunctions._Instance._GI.RedrawAll();
        }
        /// <summary>
        /// Methode zur Aktualisierung der grafischen Benutzungsobjekte. Hier werden Controls ausgeblendet bzw. freigegeben
        /// </summary>
        public void setControlStates()
        {
            // Every detail group is hidden first and then shown again by the rules below. Enabled
            // flags are not reset here; only individual branches set them.
            groupBoxRahmengroesse.Visible = false;
            groupBoxKonstruktionsobjekt.Visible = false;
            groupBoxKonstruktionAbsolut.Visible = false;
            groupBoxKonstruktionRelativ.Visible = false;
            groupBoxKonstruktionsart.Visible = false;
            groupBoxKonstruktionParallele.Visible = false;

            radioButtonKonstruktionsartParallele.Visible = false;
            radioButtonKonstruktionsartRelativ.Visible = false;


            // Without a project name, saving is disabled and nothing else is shown apart from what
            // the Konstruktionsart switch below may show.
            if (ProjectData.Instance._Project_Name.Length == 0)
            {
                buttonSave.Enabled = false;
                buttonSaveAs.Enabled = false;
            }
            else
            {
                // A new project starts in Rahmen mode; while the frame has no frame lines, only
                // the frame size box is shown.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Rahmen
                    && stempelfeld._Instance._Frame._FrameLines.Count == 0)
                {
                    groupBoxRahmengroesse.Visible = true;
                    groupBoxRahmengroesse.Enabled = true;
                }
                else
                {
                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Rahmen)
                    {
                        // Once frame lines exist, Rahmen is turned into Linie so construction can
                        // begin.
                        stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Linie;
                    }
                    buttonSave.Enabled = true;
                    buttonSaveAs.Enabled = true;
                    groupBoxRahmengroesse.Visible = true;
                    groupBoxKonstruktionsobjekt.Visible = true;
                    groupBoxKonstruktionsart.Visible = true;

                    // Parallel construction is offered only for lines, and relative construction
                    // for lines, texts and variables; images get only Absolut.
                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
                    {
                        radioButtonKonstruktionsartParallele.Visible = true;
                        radioButtonKonstruktionsartRelativ.Visible = true;
                    }
                    else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text
                        || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
                    {
                        radioButtonKonstruktionsartRelativ.Visible = true;
                    }

                }
            }
            // The second stage depends on the construction kind. With Konstruktionsart None no
            // case matches, and no detail box is shown.
            switch (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart)
            {
                case (Konstruktionsart.Relativ):
                    {
                        // Images have no relative input box.
                        if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt != Konstruktionsobjekt.Bild)
                        {
                            groupBoxKonstruktionRelativ.Visible = true;
                            groupBoxKonstruktionRelativ.Dock = DockStyle.Left;
                        }
                        break;
                    }
                case (Konstruktionsart.Absolut):
                    {
                        // For absolute construction the visible buttons depend on whether a
                        // construction is running.
                        switch (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus)
                        {
                            case (Konstruktionsmodus.Inaktiv):
                                {
                                    groupBoxKonstruktionsobjekt.Visible = true;
                                    groupBoxKonstruktionsobjekt.Enabled = true;
                                    groupBoxKonstruktionAbsolut.Visible = true;
                                    groupBoxKonstruktionAbsolut.Enabled = true;
                                    groupBoxKonstruktionAbsolut.Dock = DockStyle.Left;
                                    buttonStartConstruction.Enabled = true;
                                    buttonStopConstruction.Enabled = false;
                                    break;
                                }
                            case (Konstruktionsmodus.Aktiv):
                                {

                                    // During an active construction the object choice stays
                                    // visible but disabled, and saving is blocked until Stop or
                                    // the end of the create method.
                                    groupBoxKonstruktionAbsolut.Visible = true;
                                    groupBoxKonstruktionAbsolut.Enabled = true;
                                    groupBoxKonstruktionsobjekt.Enabled = false;
                                    buttonStopConstruction.Enabled = true;
                                    buttonStartConstruction.Enabled = false;
                                    buttonSave.Enabled = false;
                                    buttonSaveAs.Enabled = false;
                                    break;
                                }
                            case (Konstruktionsmodus.None):
                                {
                                    // Mode None is set after loading and after New; the object box
                                    // and Start appear only once frame lines exist.
                                    if (stempelfeld._Instance._Frame._FrameLines.Count != 0)
                                    {
                                        groupBoxKonstruktionsobjekt.Visible = true;
                                        groupBoxKonstruktionsobjekt.Enabled = true;
                                        buttonStopConstruction.Enabled = false;
                                        buttonStartConstruction.Enabled = true;
                                    }
                                    break;
                                }
                        }
                        break;
                    }
                case (Konstruktionsart.Parallele):
                    {
                        // The parallel box needs both frame lines and Linie as the object kind.
                        if (stempelfeld._Instance._Frame._FrameLines.Count != 0)
                        {
                            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
                            {
                                groupBoxKonstruktionParallele.Dock = DockStyle.Left;
                                groupBoxKonstruktionParallele.Visible = true;
                            }
                        }
                        break;
                    }
            }
        }
        /// <summary>
        /// Zoom auf alle gezeichneten Objekte
        /// </summary>
        private void buttonZoomAll_Click(object sender, EventArgs e)
        {
            // The highlight list is cleared before zooming to the full drawing.
            DrawFunctions._Instance.TGL.Clear();
            DrawFunctions._Instance._GI.ZoomAll();
        }
        /// <summary>
        /// Aufruf der Speichermethode
        /// </summary>
        private void buttonSave_Click(object sender, EventArgs e)
        {
            // The message appears only when Save reports success; a false result shows nothing
            // here.
            if (ProjectData.Instance.Save())
            { // Speichen der das Benutzungsobjekt umrahmenden Datei
                MessageBox.Show("Ihre Stempelfelddefinition wurde unter \n" +
                    ProjectData.Instance._Stempelfeld_FilePath + "\n" +
                    "gespeichert!", "Speicherung abgeschlossen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }

        }
        /// <summary>
        /// Aufruf der "Speicher-unter-neuem-Namen"-Methode
        /// </summary>
        private void buttonSaveAs_Click(object sender, EventArgs e)
        {
            string newName = "";
            // SaveAs returns the chosen path in newName, which the message shows.
            if (ProjectData.Instance.SaveAs(out newName))
            { // Speichen der das Benutzungsobjekt umrahmenden Datei
                DialogResult dlg = MessageBox.Show("Ihre Stempelfelddefinition wurde unter \n" +
                    newName + "\n" +
                    "gespeichert!", "Speicherung abgeschlossen!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Aufruf der Öffnen-Methode
        /// </summary>
        private void buttonOpen_Click(object sender, EventArgs e)
        {
            try
            {
                // Mode None means freshly loaded or new, so the save question is skipped; any
                // other mode asks first.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus != Konstruktionsmodus.None)
                {
                    if (DialogResult.Yes == MessageBox.Show("Soll die bestehende Stempelfeldkonstruktion gespeichert werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    { // Speichern?
                        // The result of Save is not checked; loading continues either way.
                        bool saved = ProjectData.Instance.Save();
                    }
                }
                // When Load returns false the current model stays, but setControlStates still
                // runs.
                if (ProjectData.Instance.Load())
                { // Über Loadmethode erh alten wir hier einen vollständigen Datensatz eines Benutzingsobjekts
                   EstablishDataConnection();
                }
                setControlStates();
            }
            catch (Exception ex)
            {
                // On an exception the mode is set to None so a later New or Open does not ask to
                // save, and the exception message is shown.
                stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.None;
                DialogResult dlg = MessageBox.Show("Beim Laden der Daten ist leider ein Fehler aufgetreten!\n" + ex.Message, "Fehler beim Laden", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); ;
            }
        }
        /// <summary>
        /// Konsolidierung der load-Methode
        /// </summary>
        public void EstablishDataConnection()
        {

            // The model is drawn before ZoomAll and the list is rebuilt. Mode None afterwards
            // means New and Open skip the save question until something changes the mode.
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.ZoomAll();
            syncControls();
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.None;
            setControlStates();

        }
        /// <summary>
        /// Aufruf der New-Methode
        /// </summary>
        private void buttonNew_Click(object sender, EventArgs e)
        {
            // Unlike the save button, this saves to the current project path before the new
            // definition replaces it.
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus != Konstruktionsmodus.None)
            {
                if (DialogResult.Yes == MessageBox.Show("Soll die bestehende Stempelfeldkonstruktion gespeichert werden?", "Hinweis", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                { // Speichern?
                    ProjectData.Instance.Save(ProjectData.Instance._Project_Path);
                }
            }
            // Konstruktionsart is reset before the dialog, even if the user then cancels.
            stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.None;
            setControlStates();
            frmNewProject newProject = new frmNewProject();
            System.Windows.Forms.DialogResult dlgRes = newProject.ShowDialog();
            if (newProject._isCanceled == false)
            {
                // Only a confirmed dialog with a non-empty name starts a new definition; every
                // other outcome ends with the "not changed" message.
                if (!String.IsNullOrEmpty(newProject._Name))
                {
                    // The model is cleared, the list rebuilt and the empty state drawn before the
                    // name is set.
                    stempelfeld._Instance.Clear();
                    syncControls();
                    DrawFunctions._Instance.drawAll();
                    ProjectData.Instance._Project_Name = newProject._Name;
                    // Rahmen together with None makes setControlStates show the frame size box
                    // when no frame lines exist, and focus goes to the height field.
                    stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Rahmen;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.None;
                    setControlStates();
                    textBoxHigth.Focus();
                    return;
                }
            }
            MessageBox.Show("Die Stempelfeld-Konfiguration wurde nicht geändert!", "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #region Rahmenkonstruktion und Benutzungsoberflächensteuerung


        /// <summary>
        /// Konstruktion des Rahmengerippes
        /// </summary>
        private void buttonFrameOK_Click(object sender, EventArgs e)
        {
            double width;
            double hight = 0;
            // Width is parsed first, then height, with double.TryParse in the current culture, so
            // the decimal separator follows the system setting. For example, "150" and "8" both
            // parse but fail the 10 mm minimum.
            if (double.TryParse(textBoxWidth.Text, out width))
            {
                if (double.TryParse(textBoxHigth.Text, out hight))
                {
                    if (width < 10 || hight < 10)
                    {
                        DialogResult res = MessageBox.Show("Der Rahmen muss in Länge und Höhe mindestens 10mm messen!","Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return;
                    }
                    // The frame size is stored both on the frame and on the construction mode.
                    stempelfeld._Instance._Frame._Width = width;
                    stempelfeld._Instance._Frame._Height = hight;

                    stempelfeld._Instance._AktiverKonstruktionsmodus._FrameHeight = hight;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._FrameWidth = width;
                    DrawFunctions._Instance.drawAll();
                    // Inaktiv lets setControlStates offer Start for absolute construction.
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;

                    // The Konstruktionsart radio buttons start unchecked, so the kind keeps its
                    // value until one is picked; Parallele is not read here.
                    if (radioButtonKonstruktionsartAbsolut.Checked)
                    {
                        stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Absolut;
                    }
                    else if (radioButtonKonstruktionsartRelativ.Checked)
                    {
                        stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Relativ;
                    }
                    // The object kind follows the radio buttons, with the Variable checkbox
                    // deciding between Text and Variable.
                    if (radioButtonLinie.Checked)
                    {
                        stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Linie;
                    }
                    else if (radioButtonImage.Checked)
                    {
                        stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Bild;
                    }
                    else if (radioButtonText.Checked)
                    {
                        if (checkBoxVariable.Checked)
                        {
                            stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Variable;
                        }
                        else
                        {
                            stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Text;
                        }
                    }
                    setControlStates();
                    return;
                }
            }
            DialogResult res1 = MessageBox.Show("Das Format für die Rahmengröße ist nicht korrekt!", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

        /// <summary>
        /// Änderung der Position eines Textes oder eines Bildes oder einer Länge durch Anfügung an einen anderen Linienpunkt :: Gleichlänge muss gewährleistet sein.
        /// Hierbei wird vorher überprüft, welcher Punkt frei bzw. welcher Punkt fest bei der Linien ist.
        /// </summary>
        private void positionÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Sets Aktiv and a new context for the whole edit. Every path ends in the shared
            // cleanup at the bottom, except the early return for a line with no picked point,
            // which cleans up itself.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Aktiv;
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();
            if (actObject is garvotorText || actObject is garvotorTextVariable)
            {
                garvotorText movedText = (garvotorText)(actObject);
                // The old anchor is kept so a cancelled move can be restored; any other input
                // result keeps the dragged position.
                double xAlt = movedText.GP.X;
                double yAlt = movedText.GP.Y;
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                movedText.dragText(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width);
                InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                if (kind == InputKind.InputCanceled)
                {
                    movedText.GP.X = xAlt;
                    movedText.GP.Y = yAlt;
                }

            }
            else if (actObject is garvotorLine)
            {
                garvotorLine oldLine = (garvotorLine)(actObject);
                garvotorLine newLine = null;
                double deltaX = 0;
                double deltaY = 0;

                // _IsChoosePointLineMode is on only while an endpoint is picked and is switched
                // off after the loop.
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = true;
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                // Free clicks are ignored, and the loop repeats until a point is picked. Any other
                // result ends the loop with newLine still null.
                while (true)
                {
                    DrawFunctions._Instance.setInformationText("Bitte den Endpunkt auswählen, der verschoben werden soll!");
                    stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                    InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                    

                    if (kind == InputKind.InputSelect)
                    {
                        GeoPoint point = (GeoPoint)(stempelfeld._Instance._Context.SelectedObject);
                        GeoPoint sPoint = new GeoPoint();
                        sPoint.X = point.X;
                        sPoint.Y = point.Y;
                        GeoPoint ePoint = new GeoPoint();
                        // The picked point is compared with the line's endpoints by ==, and the
                        // other endpoint's coordinates go into ePoint. If neither matches, ePoint
                        // stays a new GeoPoint.
                        if (point == oldLine.SP)
                        {
                            ePoint.X = oldLine.EP.X;
                            ePoint.Y = oldLine.EP.Y;
                        }
                        else if (point == oldLine.EP)
                        {
                            ePoint.X = oldLine.SP.X;
                            ePoint.Y = oldLine.SP.Y;
                        }

                        newLine = new garvotorLine();
                        newLine.SP = sPoint;
                        newLine.EP = ePoint;
                        // The delta keeps the line's length and direction. For SP (10, 50) and EP
                        // (60, 50), picking SP gives sPoint (10, 50), ePoint (60, 50) and deltaX
                        // 50.
                        deltaX = newLine.EP.X - newLine.SP.X;
                        deltaY = newLine.EP.Y - newLine.SP.Y;
                        break;
                    }
                    else if (kind == InputKind.InputCoord)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = false;
                // With no point picked, the method ends here without moving anything.
                if (newLine == null)
                {
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
                    stempelfeld._Instance._Context.CloseContext();
                    return;
                }
                
                // The orientation used while dragging is taken from the line being moved.
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode = oldLine.isHorizontalLine;
                stempelfeld._Instance._Context.AddSelectionByType(typeof(garvotorLine));
                DrawFunctions._Instance.setInformationText("Bitte die Linie zum Verbinden auswählen!");
                stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                // The drag is started with true, unlike in createLines and in the resize handler,
                // which both pass false.
                newLine.dragLine(stempelfeld._Instance._Context, stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, true);
                InputKind kind1 = stempelfeld._Instance._Context.InputCoordAndSelect();
                if (kind1 == InputKind.InputSelect)
                {
                    object slelctedObject = stempelfeld._Instance._Context.SelectedObject;
                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode == true)
                    {
                        if (slelctedObject is garvotorLine)
                        {
                            // In horizontal mode the moved line starts at the picked line's end X,
                            // keeps its length and is clamped into 0..Width. With deltaX 50, a
                            // picked line ending at X 120 and a width of 150, the line runs from
                            // 120 to 150.
                            newLine.SP.X = ((garvotorLine)(slelctedObject)).EP.X;
                            newLine.EP.X = newLine.SP.X+deltaX;
                            if (newLine.EP.X > stempelfeld._Instance._Frame._Width)
                            {
                                newLine.EP.X = stempelfeld._Instance._Frame._Width;
                            }
                            if (newLine.EP.X < 0)
                            {
                                newLine.EP.X = 0;
                            }
                        }
                    }
                    else
                    {
                        if (slelctedObject is garvotorLine)
                        {
                            // In vertical mode the same is done on Y, clamped into 0..Height: with
                            // deltaY 30 and a picked line ending at Y 80, the line runs from 80 to
                            // 110.
                            newLine.SP.Y = ((garvotorLine)(slelctedObject)).EP.Y;
                            newLine.EP.Y = newLine.SP.Y+deltaY;
                            if (newLine.EP.Y > stempelfeld._Instance._Frame._Height)
                            {
                                newLine.EP.Y = stempelfeld._Instance._Frame._Height;
                            }
                            if (newLine.EP.Y < 0)
                            {
                                newLine.EP.Y = 0;
                            }
                        }
                    }
                    // The old line takes over the new point objects, so the model line now shares
                    // them with newLine.
                    oldLine.SP = newLine.SP;
                    oldLine.EP = newLine.EP;
                }
                else if (kind1 == InputKind.InputCoord)
                {
                    // A free click accepts the line as the drag left it.
                    oldLine.SP = newLine.SP;
                    oldLine.EP = newLine.EP;
                }

            }
            else if (actObject is garvotorImage)
            {
                garvotorImage changeImage = (garvotorImage)actObject;
                // Copies of both corners allow a restore; only coordinate or selection input keeps
                // the dragged image.
                GeoPoint sPoint = new GeoPoint(changeImage.SP.X, changeImage.SP.Y);
                GeoPoint ePoint = new GeoPoint(changeImage.EP.X, changeImage.EP.Y);
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                changeImage.dragImage(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, true);
                InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                if (kind != InputKind.InputCoord && kind != InputKind.InputSelect)
                {
                    changeImage.SP = sPoint;
                    changeImage.EP = ePoint;
                }
            }
            // Shared cleanup: mode Inaktiv, context closed, and a full redraw so the moved object
            // appears.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
            stempelfeld._Instance._Context.CloseContext();
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.RedrawAll();
        }

        #region sonstige Steuerungslemente
        /// <summary>
        /// Anhaken für CheckBox TextVariablen
        /// </summary>
        private void checkBoxVariable_CheckedChanged(object sender, EventArgs e)
        {
            // The checkbox switches between Text and Variable and then refreshes the control
            // states.
            if (checkBoxVariable.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Variable;
            }
            else {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt = Konstruktionsobjekt.Text;
            }
            setControlStates();
        }

        #region relative Konstruktion
        /// <summary>
        /// Umstellung zwischen den Konstruktionstypen
        /// </summary>
        private void radioButtonKonstruktionsarten_CheckedChanged(object sender, EventArgs e)
        {
            // Switching the kind stops any running interaction first: the mode becomes Inaktiv,
            // and if a context exists it is closed, its drag removed and the special event fired.
            // Like the object radios, this runs for both the unchecked and the checked button.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
            if (stempelfeld._Instance._Context != null)
            {
                stempelfeld._Instance._Context.CloseContext();
                stempelfeld._Instance._Context.RemoveDraggingFunction();
                stempelfeld._Instance._Context.FireSpecialEvent();
            }

            if (radioButtonKonstruktionsartAbsolut.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Absolut;
            }
            else if (radioButtonKonstruktionsartRelativ.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Relativ;
            }
            else if (radioButtonKonstruktionsartParallele.Checked)
            {
                stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsart = Konstruktionsart.Parallele;
            }
            setControlStates();
        }
        /// <summary>
        /// Auswahl des Basispunktes für relative Koordinatenangabe
        /// </summary>
        private void buttonKonstruktionRelativBasispunktWaehlen_Click(object sender, EventArgs e)
        {
            // GeoPoints are always selectable as a base; texts are added when a text or variable
            // is being built.
            List<Type> markTypList = new List<Type>();
            markTypList.Add(typeof(GeoPoint));
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text
                || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable
                )
            {
                markTypList.Add(typeof(garvotorText));
            }

            GeoPoint koordBasicObject = null;
            // After a successful selectBasisObject, the code reads the picked object from
            // _BasicTempObject.
            if (DrawFunctions._Instance.selectBasisObject(DrawFunctions._Instance._GI, markTypList))
            {
                if (DrawFunctions._Instance._BasicTempObject != null)
                {
                    if (DrawFunctions._Instance._BasicTempObject is GeoPoint)
                    {
                        koordBasicObject = DrawFunctions._Instance._BasicTempObject as GeoPoint;
                    }
                    else if (DrawFunctions._Instance._BasicTempObject is garvotorText || DrawFunctions._Instance._BasicTempObject is garvotorTextVariable)
                    {
                        // A picked text is replaced by its GP in _BasicTempObject, so later
                        // handlers can cast the base to GeoPoint.
                        koordBasicObject = (DrawFunctions._Instance._BasicTempObject as garvotorText).GP;
                        DrawFunctions._Instance._BasicTempObject = koordBasicObject;
                    }
                }

                DrawFunctions._Instance.setInformationText("Bitte gewünschtes Stempelfeld-Objekt mit den entsprechenden relativen Koordinaten angeben");

                // For texts and variables, the object to place is asked for now and kept in
                // _garvotorObject; a cancelled dialog returns without a preview. Lines need no
                // dialog.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
                {
                    frmNewText newText = new frmNewText();
                    DialogResult dlgResult = newText.ShowDialog();
                    if (newText._isCanceled == false)
                    {
                        garvotorText text = new garvotorText();
                        text.Text = newText._NewText;
                        text._Color = newText._Color;
                        text.Height = newText._Higth;
                        text.Name = text.ToString();
                        DrawFunctions._Instance._garvotorObject = text;
                    }
                    else {
                        return;
                    }
                }
                else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
                {
                    frmNewVariable newVariable = new frmNewVariable();

                    DialogResult dlgResult = newVariable.ShowDialog();
                    if (newVariable._isCanceled == false)
                    {
                        garvotorTextVariable variable = new garvotorTextVariable();
                        variable._Typ = newVariable._VariablenTyp;
                        variable._Color = newVariable._Color;
                        variable.Height = newVariable._Hight;
                        variable.Name = newVariable._Name;
                        DrawFunctions._Instance._garvotorObject = variable;
                    }
                    else {
                        return;
                    }
                }
                // The preview is drawn at base plus offset: base (20, 30) with x "5" and y "0" is
                // drawn at (25, 30). Nothing is drawn when either field fails to parse.
                if (koordBasicObject != null)
                {
                    double deltaX = 0;
                    double deltaY = 0;
                    if (
                        double.TryParse(textBoxKonstruktionRelativX.Text, out deltaX) &&
                        double.TryParse(textBoxKonstruktionRelativY.Text, out deltaY)
                        )
                    {
                        DrawFunctions._Instance.drawRelativObject(DrawFunctions._Instance.TGL, koordBasicObject.X + deltaX, koordBasicObject.Y + deltaY, DrawFunctions._Instance._garvotorObject, true);
                    }
                }
            }

        }
        /// <summary>
        /// Berechnung der relativen Koordinaten
        /// </summary>
        private void textBoxKonstruktionRelativ_TextChanged(object sender, EventArgs e)
        {
            double koordX = 0;
            double koordY = 0;
            // Errors are cleared and set anew on each change. An empty field counts as 0, and an
            // invalid one is flagged and also read as 0, because TryParse yields 0 on failure.
            errorProviderMain.Clear();
            if (!String.IsNullOrEmpty(textBoxKonstruktionRelativX.Text))
            {
                if (!double.TryParse(textBoxKonstruktionRelativX.Text, out koordX))
                {
                    errorProviderMain.SetError(textBoxKonstruktionRelativX, "Von Ihnen falsches Format zur Koordinatenangabe gewählt!");
                }
            }
            if (!String.IsNullOrEmpty(textBoxKonstruktionRelativY.Text))
            {
                if (!double.TryParse(textBoxKonstruktionRelativY.Text, out koordY))
                {
                    errorProviderMain.SetError(textBoxKonstruktionRelativY, "Von Ihnen falsches Format zur Koordinatenangabe gewählt!");
                }
            }

            // For lines only one axis may have an offset, and a nonzero X wins: X "15" with Y "4"
            // sets Y back to "0". Setting a box's Text from here can raise this handler again.
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
            {
                if (koordX > 0 || koordX < 0)
                {
                    textBoxKonstruktionRelativY.Text = "0";
                    koordY = 0;
                }
                else if (koordY > 0 || koordY < 0)
                {
                    textBoxKonstruktionRelativX.Text = "0";
                    koordX = 0;
                }
            }
            else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text
                || stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable
                )
            {
                // For texts and variables nothing is previewed until an object to place exists.
                if (!(DrawFunctions._Instance._garvotorObject is garvotorText) && !(DrawFunctions._Instance._garvotorObject is garvotorTextVariable))
                {
                    return;
                }
            }

            // The preview needs a base of exact type GeoPoint. Otherwise, including before any
            // base was chosen, a message box appears on each change.
            if (DrawFunctions._Instance._BasicTempObject != null)
            {
                if (DrawFunctions._Instance._BasicTempObject.GetType() == typeof(GeoPoint))
                {
                    DrawFunctions._Instance.drawRelativObject(DrawFunctions._Instance.TGL,
                        (DrawFunctions._Instance._BasicTempObject as GeoPoint).X + koordX,
                        (DrawFunctions._Instance._BasicTempObject as GeoPoint).Y + koordY,
                        DrawFunctions._Instance._garvotorObject, true);
                    return;
                }
            }
            DialogResult dlg = MessageBox.Show("Es wurde noch kein Basispunkt für die relative Konstruktion angegeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Neue Koordinatengenerierung bzw. Objektübergabe
        /// </summary>
        private void buttonSetNewRelativeObject_Click(object sender, EventArgs e)
        {
            double relativX = 0;
            double relativY = 0;
            // Empty fields are set to "0" first, which raises the TextChanged preview handler.
            if (String.IsNullOrEmpty(textBoxKonstruktionRelativX.Text))
            {
                textBoxKonstruktionRelativX.Text = "0";
            }
            if (String.IsNullOrEmpty(textBoxKonstruktionRelativY.Text))
            {
                textBoxKonstruktionRelativY.Text = "0";
            }
            // Without a base point no object can be placed, so the method stops here.
            if (DrawFunctions._Instance._BasicTempObject == null)
            {
                DialogResult dlgTemp = MessageBox.Show("Es wurde noch kein Bezugspunkt für die relative Konstruktion angegeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            else if (!double.TryParse(textBoxKonstruktionRelativX.Text, out relativX) ||
                    !double.TryParse(textBoxKonstruktionRelativY.Text, out relativY)
                    )
            {
                DialogResult dlgTemp = MessageBox.Show("Angabe der relativen Koordinaten nicht korrekt vorgenommen." +
                    "\nBitte geben sie Werte im Format 10.00 ein.\nbzw. benutzen sie die Auswahl über die Achsen bzw. Linien!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DrawFunctions._Instance.clearInformationText();

            // The new point is base plus offset; for example, base (40, 10) with offset (0, 25)
            // gives (40, 35).
            GeoPoint newAbsolutPoint = new GeoPoint((DrawFunctions._Instance._BasicTempObject as GeoPoint).X + relativX,
                (DrawFunctions._Instance._BasicTempObject as GeoPoint).Y + relativY);

            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
            {
                garvotorLine line = new garvotorLine();
                // A line runs from the base point object itself to the new point, and the fields
                // are then reset to "0".
                line.SP = DrawFunctions._Instance._BasicTempObject as GeoPoint;
                line.EP = newAbsolutPoint;

                stempelfeld._Instance.AddLine(line);
                textBoxKonstruktionRelativX.Text = "0";
                textBoxKonstruktionRelativY.Text = "0";
            }
            else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
            {
                // The pending text gets the new point as GP and is added to the text list.
                if (DrawFunctions._Instance._garvotorObject is garvotorText)
                {
                    garvotorText text = DrawFunctions._Instance._garvotorObject as garvotorText;
                    DrawFunctions._Instance._garvotorObject = text;
                    text.GP = newAbsolutPoint;
                    stempelfeld._Instance._TextList.Add(text);
                }
            }
            else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
            {
                // The pending variable is stored the same way in the variable list.
                if (DrawFunctions._Instance._garvotorObject is garvotorTextVariable)
                {
                    garvotorTextVariable variable = DrawFunctions._Instance._garvotorObject as garvotorTextVariable;
                    variable.GP = newAbsolutPoint;
                    stempelfeld._Instance._TextVariablenList.Add(variable);
                }
            }
            // The drawing and list are refreshed before the user decides whether to continue.
            DrawFunctions._Instance.drawAll();
            syncControls();
            // Yes makes the new point the next base, so lines can be chained: base (0, 0) with X
            // 40 gives a line to (40, 0) and then base (40, 0).
            DialogResult dlg = MessageBox.Show("Möchten sie mit dem zuletzt angegeben Punkt ein neues Konstruktionsobjekt erstellen?", "Abfrage", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (DialogResult.Yes == dlg)
            {
                DrawFunctions._Instance._BasicTempObject = newAbsolutPoint;

                // For texts and variables, a new object to place is asked for at the new base; a
                // cancel returns with the base already moved.
                if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Text)
                {
                    frmNewText newText = new frmNewText();
                    DialogResult dlgResult = newText.ShowDialog();
                    if (newText._isCanceled == false)
                    {
                        garvotorText text = new garvotorText();
                        text.Text = newText._NewText;
                        text._Color = newText._Color;
                        text.Height = newText._Higth;
                        text.Name = text.ToString();
                        DrawFunctions._Instance._garvotorObject = text;
                    }
                    else {
                        return;
                    }
                }
                else if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Variable)
                {
                    frmNewVariable newVariable = new frmNewVariable();

                    DialogResult dlgResult = newVariable.ShowDialog();
                    if (newVariable._isCanceled == false)
                    {
                        garvotorTextVariable variable = new garvotorTextVariable();
                        variable._Typ = newVariable._VariablenTyp;
                        variable._Color = newVariable._Color;
                        variable.Height = newVariable._Hight;
                        DrawFunctions._Instance._garvotorObject = variable;
                    }
                    else {
                        return;
                    }

                }
                // The preview handler is called directly to show the pending object at the new
                // base.
                textBoxKonstruktionRelativ_TextChanged(sender, e);
            }
            else
            {
                // No clears both the pending object and the base, so the next relative
                // construction starts by choosing a base.
                DrawFunctions._Instance._garvotorObject = null;//Löschen, da Objekte in die Zeichung übernommen wurden!
                DrawFunctions._Instance._BasicTempObject = null;
            }
            return;
        }
        /// <summary>
        /// Batchmode, um zu Vergleich auf Koordinaten zu ermöglichen (Y-Achse, Linie, Objekt)
        /// </summary>
        private void buttonKonstruktionRelativYObjektfang_Click(object sender, EventArgs e)
        {
            // A base point is required, because the offset is measured from it.
            if (DrawFunctions._Instance._BasicTempObject == null)
            {
                DialogResult dlgTemp = MessageBox.Show("Bitte den Bezugspunkt für die relative Konstruktion angeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The X offset is zeroed first, so the result is a pure Y offset.
            textBoxKonstruktionRelativX.Text = "0";
            garvotorLine line = null;
            // The snapped value is the picked line's end Y minus the base Y: base Y 30 and line
            // end Y 75 give "45". Writing the box raises the preview handler, and the line also
            // becomes _garvotorObject.
            if (DrawFunctions._Instance.selectLine(DrawFunctions._Instance._GI, true, out line))
            {
                DrawFunctions._Instance._garvotorObject = line;
                if (DrawFunctions._Instance._garvotorObject is garvotorLine)
                {
                    textBoxKonstruktionRelativY.Text = (line.EP.Y - (DrawFunctions._Instance._BasicTempObject as GeoPoint).Y).ToString();
                }
            }
        }
        /// <summary>
        /// Batchmode, um zu Vergleich auf Koordinaten zu ermöglichen (X-Achse, Linie, Objekt)
        /// </summary>
        private void buttonKonstruktionRelativXObjektfang_Click(object sender, EventArgs e)
        {
            // As with the Y snap, a base point must be chosen first.
            if (DrawFunctions._Instance._BasicTempObject == null)
            {
                DialogResult dlgTemp = MessageBox.Show("Bitte den Bezugspunkt für die relative Konstruktion angeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // The Y offset is zeroed first; the X offset is the picked line's end X minus the base
            // X, e.g. 90 - 40 gives "50".
            textBoxKonstruktionRelativY.Text = "0";
            garvotorLine line = null;
            if (DrawFunctions._Instance.selectLine(DrawFunctions._Instance._GI, false, out line))
            {
                DrawFunctions._Instance._garvotorObject = line;
                if (DrawFunctions._Instance._garvotorObject is garvotorLine)
                {
                    textBoxKonstruktionRelativX.Text = (line.EP.X - (DrawFunctions._Instance._BasicTempObject as GeoPoint).X).ToString();
                }
            }
        }
        #endregion
        /// <summary>
        /// Verfahren zur Vermeidung von Pieptönen in der Benutzeroberfläche 
        /// </summary>
        private void textBoxEnterKeyDown_KeyDown(object sender, KeyEventArgs e)
        {
            // Return is turned into a Tab keystroke, which moves focus to the next control; the
            // event is not marked handled.
            if (e.KeyData == Keys.Return)
            {
                SendKeys.Send(System.Convert.ToString((char)9)); // 9 ist der ASCII-Code für Tab
            }
        }
        /// <summary>
        /// Methode der Benutzungsoberfläche zur Durchführung der parellelen Konstruktionsmethode(Auswahl der Linie im Dokument)
        /// </summary>

        private void buttonParalleleLinieAuswaehlen_Click(object sender, EventArgs e)
        {
            List<Type> markTypList = new List<Type>();
            markTypList.Add(typeof(garvotorLine));
            // Only lines can be picked as the reference; if none is picked, the message appears
            // and nothing changes.
            if (!DrawFunctions._Instance.selectBasisObject(DrawFunctions._Instance._GI, markTypList))
            {
                MessageBox.Show("Kein Linienobjekt angegeben!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }

            // For lines, the parallel preview is drawn at once with the current distance and
            // count.
            if (stempelfeld._Instance._AktiverKonstruktionsmodus._Konstruktionsobjekt == Konstruktionsobjekt.Linie)
            {
                DrawFunctions._Instance.setInformationText("Bitte die Werte für die Parallelenkonstruktion angeben und die Bestätigung vornehmen!");
                konstruktionsParalleleControlsValue_TextChanged(sender, e);
            }
        }
        /// <summary>
        /// Methode zur grafischen Darstellung und auffinden von Fehlern in der parallelen Konstruktionsmethode
        /// </summary>
        private void buttonKonstruktionParalleleErzeugen_Click(object sender, EventArgs e)
        {
            // A base that is a garvotorLine is required; any other state ends in the message
            // below.
            if (DrawFunctions._Instance._BasicTempObject != null)
            {
                if (DrawFunctions._Instance._BasicTempObject is garvotorLine)
                {
                    double durch = 0;
                    int wied = 0;

                    // The distance is parsed in the current culture, and the count comes from the
                    // NumericUpDown, whose minimum is 1. If either parse fails, the click does
                    // nothing.
                    if (!double.TryParse(textBoxAbstand.Text, out durch) ||
                    !int.TryParse(numericUpDownWiederholungen.Value.ToString(), out wied))
                    {
                        return;
                    }
                    // drawParallele draws into GL and returns the lines, which are added to the
                    // model one by one.
                    foreach (garvotorLine line in DrawFunctions._Instance.drawParallele(DrawFunctions._Instance.GL, (DrawFunctions._Instance._BasicTempObject as garvotorLine), durch, wied))
                    {
                        stempelfeld._Instance.AddLine(line);
                    }
                    DrawFunctions._Instance.drawAll();
                    DrawFunctions._Instance.clearInformationText();
                    syncControls();
                    setControlStates();
                    return;
                }
            }
            DialogResult dlg = MessageBox.Show("Es wurde noch kein Bezugsobjekt oder Bezugspunkt für die ausgewählt!", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        /// <summary>
        /// Überprüfung der Eingaben in den Eingabefeldern
        /// </summary>
        private void konstruktionsParalleleControlsValue_TextChanged(object sender, EventArgs e)
        {
            errorProviderMain.Clear();
            // The TGL preview is rebuilt on every change. Invalid input is flagged but still drawn
            // with the 0 that TryParse left.
            DrawFunctions._Instance.TGL.Clear();
            double durch = 0;
            int wied = 0;
            if (!double.TryParse(textBoxAbstand.Text, out durch))
            {
                errorProviderMain.SetError(textBoxAbstand, "Angabe im falschen Format!" + "\n" + "Bitte mit einem Abstand fortfahren!");
            }
            if (!int.TryParse(numericUpDownWiederholungen.Value.ToString(), out wied))
            {
                errorProviderMain.SetError(numericUpDownWiederholungen, "Angabe im falschen Format!" + "\n" + "Bitte mit einer Wiederholung fortfahren!");
            }
            if (DrawFunctions._Instance._BasicTempObject != null)
            {
                if (DrawFunctions._Instance._BasicTempObject is garvotorLine)
                {
                    // The returned lines are not kept; this call only draws the preview.
                    List<garvotorLine> lineList = DrawFunctions._Instance.drawParallele(DrawFunctions._Instance.TGL, (DrawFunctions._Instance._BasicTempObject as garvotorLine), durch, wied);
                }
            }
            DrawFunctions._Instance._GI.RedrawTemp();
        }
        #endregion
        #endregion
        /// <summary>
        /// Steuerung für die Anzeige der Basispunkte
        /// </summary>
        private void checkBoxBasispunkteAnzeigen_CheckedChanged(object sender, EventArgs e)
        {
            // The point display width is 1 when base points are shown and 0.1 when they are
            // hidden, applied by redrawing everything.
            if (checkBoxBasispunkteAnzeigen.Checked)
            {
                stempelfeld._Instance._pointWidth = 1;

            }
            else
            {
                stempelfeld._Instance._pointWidth = 0.1;
            }
            DrawFunctions._Instance.drawAll();
        }
        /// <summary>
        /// Ändert die Größe einer Linie, indem ein Endpunkt an eine andere Linie angefügt wird, bzw. die Größe eines Bildes.
        /// </summary>
        private void größeÄndernToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Resizing works like the position change, but only the picked endpoint moves and the
            // other stays where it is.
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Aktiv;
            stempelfeld._Instance._Context = DrawFunctions._Instance._GI.CreateInteractiveContext();
            if (actObject is garvotorLine)
            {
                garvotorLine oldLine = (garvotorLine)(actObject);
                garvotorLine newLine = null;
                GeoPoint oldPoint = null;
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = true;
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));

                while (true)
                {
                    DrawFunctions._Instance.setInformationText("Bitte den Endpunkt auswählen, der verschoben werden soll!");
                    stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                    InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();


                    if (kind == InputKind.InputSelect)
                    {
                        stempelfeld._Instance.garvotorObject = stempelfeld._Instance._Context.SelectedObject;
                        // oldPoint keeps the picked object for the later == comparison, and
                        // newLine starts and ends at copies of it.
                        oldPoint = (GeoPoint)(stempelfeld._Instance._Context.SelectedObject);
                        GeoPoint sPoint = new GeoPoint();
                        sPoint.X = ((GeoPoint)stempelfeld._Instance.garvotorObject).X;
                        sPoint.Y = ((GeoPoint)stempelfeld._Instance.garvotorObject).Y;
                        GeoPoint ePoint = new GeoPoint();
                        ePoint.X = ((GeoPoint)stempelfeld._Instance.garvotorObject).X;
                        ePoint.Y = ((GeoPoint)stempelfeld._Instance.garvotorObject).Y;
                        newLine = new garvotorLine();
                        newLine.SP = sPoint;
                        newLine.EP = ePoint;
                        break;
                    }
                    else if (kind == InputKind.InputCoord)
                    {
                        continue;
                    }
                    else
                    {
                        break;
                    }
                }
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsChoosePointLineMode = false;
                // With no point picked, the stored object is cleared and the method ends without
                // changes.
                if (newLine == null)
                {
                    stempelfeld._Instance.garvotorObject = null;
                    stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
                    stempelfeld._Instance._Context.CloseContext();
                    return;
                }
                stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode = oldLine.isHorizontalLine;
                stempelfeld._Instance._Context.AddSelectionByType(typeof(garvotorLine));
                DrawFunctions._Instance.setInformationText("Bitte die Linie zur Größenanpassung auswählen!");
                stempelfeld._Instance._Context.SetSelectionDelegate(DrawFunctions._Instance.CheckObjectSelection);
                // The drag is started with false, unlike in the position change.
                newLine.dragLine(stempelfeld._Instance._Context, stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                InputKind kind1 = stempelfeld._Instance._Context.InputCoordAndSelect();
                if (kind1 == InputKind.InputSelect)
                {
                    object slelctedObject = stempelfeld._Instance._Context.SelectedObject;
                    if (stempelfeld._Instance._AktiverKonstruktionsmodus._IsHorionztalLineMode == true)
                    {
                        if (slelctedObject is garvotorLine)
                        {
                            // In horizontal mode the moved endpoint takes the picked line's end X
                            // and keeps its Y. For example, old line (10, 50) to (60, 50), picking
                            // EP and a line ending at X 90 gives (10, 50) to (90, 50). No clamping
                            // is done here.
                            newLine.EP.X = ((garvotorLine)(slelctedObject)).EP.X;
                        }
                    }
                    else
                    {
                        if (slelctedObject is garvotorLine)
                        {
                            newLine.EP.Y = ((garvotorLine)(slelctedObject)).EP.Y;
                        }
                    }
                    // Only the endpoint that matches oldPoint is replaced by the dragged point.
                    if (oldPoint == oldLine.SP)
                    {
                        oldLine.SP = newLine.EP;
                    }
                    else if (oldPoint == oldLine.EP)
                    {
                        oldLine.EP = newLine.EP;
                    }
                }
                else if (kind1 == InputKind.InputCoord)
                {
                    // A free click uses the point as the drag left it.
                    if (oldPoint == oldLine.SP)
                    {
                        oldLine.SP = newLine.EP;
                    }
                    else if (oldPoint == oldLine.EP)
                    {
                        oldLine.EP = newLine.EP;
                    }
                }

            }
            else if (actObject is garvotorImage)
            {
                garvotorImage changeImage = (garvotorImage)actObject;
                // Only the end corner is saved and restored, since resizing moves EP only.
                GeoPoint ePoint = new GeoPoint(changeImage.EP.X, changeImage.EP.Y);
                stempelfeld._Instance._Context.AddSelectionByType(typeof(GeoPoint));
                changeImage.dragImage(stempelfeld._Instance._Context, stempelfeld._Instance._Frame._Height, stempelfeld._Instance._Frame._Width, false);
                InputKind kind = stempelfeld._Instance._Context.InputCoordAndSelect();
                if (kind != InputKind.InputCoord && kind != InputKind.InputSelect)
                {
                    changeImage.EP = ePoint;
                }
            }
            // Shared cleanup: the stored object is cleared, the mode set to Inaktiv, the context
            // closed and everything redrawn.
            stempelfeld._Instance.garvotorObject = null;
            stempelfeld._Instance._AktiverKonstruktionsmodus._AktiverModus = Konstruktionsmodus.Inaktiv;
            stempelfeld._Instance._Context.CloseContext();
            DrawFunctions._Instance.drawAll();
            DrawFunctions._Instance._GI.RedrawAll();
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Releases the components container, which holds the context menu, tooltip and error
        /// provider, before the base class disposes the form and its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion Dispose
        #endregion
    }
}
