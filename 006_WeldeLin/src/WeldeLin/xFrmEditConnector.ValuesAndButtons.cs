/*
 * Checks, stores and saves the values of the connector edit form, and handles its buttons, pickers
 * and combo boxes. The OK handler drives saving: it refreshes the start point, may turn the last
 * polygon point into the end point, checks the geometry and the start and end pit-extension
 * formulas, then calls testAndSave. testAndSave runs testValues, copies every control into
 * LocConnEdit through setAllValues, and then either registers a new connector or copies the values
 * into connOriginal, before redrawing the net. LocConnEdit is the working copy that all methods
 * share, isNew selects between the two save paths, and fireEvents keeps change handlers quiet
 * while controls are reset.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using lorlaZa;
using GeometrieManager;
using fennoNor;
using System.Xml.XPath;
using fenreNo;
using braleVex.weldelinModule.Functions.userControls;
using solvino;
using DevExpress.XtraEditors;


namespace WeldeLin
{
    public sealed partial class xFrmEditConnector : DevExpress.XtraEditors.XtraForm
    {
    #region private Methods



    /// <summary>
    /// Applies the length typed by the user to the working connector. It returns false when there
    /// is no connecting point, when the height text fails testTextConnZ, or when the user declines
    /// the height prompt. A failed setLength3D only shows its error text, and the method still
    /// returns true after refreshing the length boxes.
    /// </summary>
    private bool setLengthByUser()
    {
        if (LocConnEdit.PipeAxis3D.ConnectingPoint == null) { return false; }
        if (!testTextConnZ()) { return false; }
        string errorText;
        if (LocConnEdit.PipeAxis3D.PipePolygon.Count > 1)
        {
            connVertex lastVertex = LocConnEdit.PipeAxis3D.getlastVertex();
            // The prompt appears only when isTestSlope accepts the last vertex and that vertex
            // lies below the connecting point. For example, a last Z of 10.0 and a connecting Z of
            // 10.5 give dz = -0.500, which the message shows.
            if (isTestSlope(lastVertex))
            {
                if (lastVertex.Z < LocConnEdit.PipeAxis3D.ConnectingPoint.Z)
                {
                    double dz = lastVertex.Z - LocConnEdit.PipeAxis3D.ConnectingPoint.Z;
                    if (garvotorMessageBox.ShowMessage("Die Endtiefe am Anschluss" + garvotorFormat.format(dz, 3) + " m. Ist höher als der letzte Polygonpunkt.Sollen hier die Punkte aktualisiert werden?" , null) == System.Windows.Forms.DialogResult.No) return false;
                }
            }

        }
        LocConnEdit.isUserLenght = checkBoxUserLength.Checked;
        if (!LocConnEdit.setLength3D(textBoxLength.Text, textBoxLengthPrivate.Text, out errorText))
        {
            DialogResult dr = garvotorMessageBox.ShowMessage(errorText, "");
        }
        setTextBoxesLength();
        return true;
    }
    /// <summary>
    /// Returns true without checking anything when the height box is disabled. When it is enabled,
    /// a parsable value is written straight into ConnectingPoint.Z as a side effect.
    /// </summary>
    private bool testTextConnZ() {
        double dbl = 0;
        if (textBoxHeight.Enabled)
        {
            // The alternate decimal separator is replaced by dec_Separator before parsing, as in
            // every parse in this form.
            if (!double.TryParse(textBoxHeight.Text.Replace(dec_Separator_Alt, dec_Separator), out dbl))
            {
                DialogResult DrText0 = garvotorMessageBox.ShowMessage("Bitte geben Sie einen gültigen Wert für die Höhe des Anschlusses ein", "");
                return false;
            }
            else
                LocConnEdit.PipeAxis3D.ConnectingPoint.Z = dbl;
        }
        return true;
    }
    /// <summary>
    /// Runs the checks in a fixed order. The first check that fails shows a message and returns
    /// false, so the later checks do not run.
    /// </summary>
    private bool testValues() {

        double dbl = 0;
        int isDouble = 0;
        if (double.TryParse(textBoxDN.Text.Replace(dec_Separator_Alt, dec_Separator), out dbl))
            isDouble = 1;

        // dbl stays 0 when the DN text does not parse and also when it parses as zero. In both
        // cases the material dialog is shown again until SelectMaterial returns true.
        if (dbl == 0)
        {
            while (!SelectMaterial())
            {
                DialogResult drText = garvotorMessageBox.ShowMessage("Bitte wählen Sie einen Rohrtyp aus", "");

            }
        }
        if (isNew)
        {
            if (!LocConnEdit.PipeAxis3D.hasEndPoint())
            {
                DialogResult drText = garvotorMessageBox.ShowMessage("Bitte geben Sie einen Endpunkt an", "");
                return false;
            }
        }
        // testStationValue overwrites dbl here, so the earlier DN value is no longer available.
        if (!testStationValue(out dbl))
        {
            return false;
        }
        int itmp = 0;
        // DN must parse as an integer. A text such as "150.5" passes the double parse above but
        // fails here.
        if (!int.TryParse(textBoxDN.Text.Replace(dec_Separator_Alt, dec_Separator), out itmp))
        {
            DialogResult dr = garvotorMessageBox.ShowMessage("Der Wert für DN ist nicht gültig", "");
            return false;
        }
        string errorTx;
        double db = 0;
        // db receives the length parsed from the two length boxes, and the user-length checks
        // below use it.
        if (!LocConnEdit.testLength3D(textBoxLength.Text, textBoxLengthPrivate.Text, out db, out errorTx))
        {
            garvotorMessageBox.ShowMessage(errorTx, "");
            return false;
        }
        // Each bound needs its own confirmation. With a point distance of 10 m, an entry of 9
        // triggers the first prompt and an entry of 16 triggers the second, because it is above
        // 15.
        if (checkBoxUserLength.Checked)
        {
            double orgLenght1 = LocConnEdit.PipeAxis3D.getLength3D();
            if (db < orgLenght1)
            {

                if (garvotorMessageBox.ShowMessage("Die Maßkette ist kleiner als die Entfernung zwischen den Punkten. Die Entfernung beträgt " + garvotorFormat.format(orgLenght1, 3) + " m.\r\nSoll die Maßkette trotzdem angelegt werden?", null) == System.Windows.Forms.DialogResult.No)
                    return false;
            }
            if (db > 1.5 * orgLenght1)
            {
                if (garvotorMessageBox.ShowMessage("Der Wert liegt mehr als um das 1,5-fache über dem Abstand zwischen den Punkten. " + garvotorFormat.format(orgLenght1, 3) + " m.\r\nSoll der Wert trotzdem angelegt werden?", null) == System.Windows.Forms.DialogResult.No)
                    return false;
            }
        }
        if (textBoxStutzenMat.Enabled)
        {
            if (textBoxStutzenMat.Text == "") {
             DialogResult drText =  garvotorMessageBox.ShowMessage("Bitte geben Sie das Material des Stutzenrohres an", "");
                return false;
            }
        }
        // An empty cost-bearer station skips this check. Otherwise the value must lie in the
        // inclusive range from 0 to the 2D length of the connector pipe.
        if (textBoxKtStat.Text.Length > 0)
        {
            if (!double.TryParse(textBoxKtStat.Text.Replace(dec_Separator_Alt, dec_Separator), out dbl))
            {
                DialogResult drText = garvotorMessageBox.ShowMessage("Geben Sie bitte eine Zahl ein", "");
                return false;
            }
            if (dbl > LocConnEdit.PipeAxis3D.getLength2D())
            {
                DialogResult drText2 = garvotorMessageBox.ShowMessage("Geben Sie gleich oder kleiner als die Gesamtlänge des Anschlussrohrs \r\n an, da sonst die Lagestation des Kostenträgers nicht innerhalb des Abschlussrohrs liegen kann", "");
                return false;
            }
            if (dbl < 0)
            {
                DialogResult drText2 = garvotorMessageBox.ShowMessage("Geben Sie gleich der Anfangsstation des Anschlussrohrs \r\n an, da sonst die Lagestation des Kostenträgers nicht innerhalb des Abschlussrohrs liegen kann", "");
                return false;
            }
        }
        return true;
    }
    /// <summary>
    /// A DN that does not parse leaves Durchmesser at 0. PipeID and Wandstaerke come from the
    /// pipeID and wallThickness fields of the form, not from text boxes.
    /// </summary>
    private void setPipeValues() {

        
        int itmp = 0;
        int.TryParse(textBoxDN.Text.Replace(dec_Separator_Alt, dec_Separator), out itmp);
        this.LocConnEdit.Durchmesser = itmp;
        this.LocConnEdit.Material = textBoxMaterial.Text;
        this.LocConnEdit.PipeManufactor = textBoxManufactor.Text;
        this.LocConnEdit.PipeID = pipeID;
        this.LocConnEdit.Wandstaerke = wallThickness;
    }

    #endregion

    /// <summary>
    /// Shows the construction values of a vertex. A vertex without vSource leaves every control
    /// untouched.
    /// </summary>
    private void setTextBoxes(connVertex locVertex)
    {
        if (locVertex.vSource == null) { return; }
        textBoxOffset.Text = garvotorFormat.format(locVertex.vSource.offSet, 3);
        textBoxDist.Text = garvotorFormat.format(locVertex.vSource.dist, 3);
        // Elevation selects option 1 and shows the vertex Z, and interpol selects option 3 and
        // clears the bottom box. Every other type selects option 0 and shows slopeVal.
        if (locVertex.vSource.vType == vertexType.elevation)
        {
            radioGroupConstrOptions.SelectedIndex = 1;
            textBoxBottom.Text = garvotorFormat.format(locVertex.Z, 3);
            return;
        }
        if (locVertex.vSource.vType == vertexType.interpol)
        {
            radioGroupConstrOptions.SelectedIndex = 3;
            textBoxBottom.ResetText();
            return;
        }

        radioGroupConstrOptions.SelectedIndex = 0;
        textBoxBottom.Text = garvotorFormat.format(locVertex.vSource.slopeVal, 3);

        return;
    }
    /// <summary>
    /// Copies every control into LocConnEdit, and testAndSave calls it only after testValues has
    /// passed. A station that does not parse is stored as 0.
    /// </summary>
    private void setAllValues()
    {
        LocConnEdit.Bezeichnung = textBoxComment.Text;
        int itmp = 0;
        int.TryParse(textBoxDN.Text.Replace(dec_Separator_Alt,dec_Separator), out itmp);
        setPipeValues();
        double dblStat = 0;
        double.TryParse(textBoxStation.Text.Replace(dec_Separator_Alt, dec_Separator), out dblStat);
        LocConnEdit.PipeAxis3D.ConnectingPoint.Station = dblStat;
        LocConnEdit.StutzenMaterial = textBoxStutzenMat.Text;
        
        LocConnEdit.SetEntwaesserungsType();
        string errorText;
        // A failed length update only shows its message, and the remaining values are still
        // copied.
        if (!LocConnEdit.setLength3D(textBoxLength.Text, textBoxLengthPrivate.Text, out errorText))
        {
            DialogResult dr = garvotorMessageBox.ShowMessage(errorText, "");
        }
        // The pit width is read only when the norm width is not used. Otherwise HaGrabenbreite
        // keeps its earlier value.
        if (!checkBoxEN.Checked)
        {
            bool ret0 = double.TryParse(textBoxPitWidth.Text.Replace(dec_Separator_Alt, dec_Separator), out dblStat);

            LocConnEdit.HaGrabenbreite = dblStat;
        }
        LocConnEdit.IsNormWidth = checkBoxEN.Checked;

        // The combo index is cast directly to the enum, so the combo items must stay in the same
        // order as haTypeList.
        LocConnEdit.anschlussType = (GarvotorHausanschluss.haTypeList)comboBoxHAType.SelectedIndex;
        // An index outside 0 to 2 leaves stutzenType unchanged.
        if (this.cbFormType.SelectedIndex == 0) LocConnEdit.stutzenType = GarvotorHausanschluss.formStueckTypeList.Abzweig;
        else if (this.cbFormType.SelectedIndex == 1) LocConnEdit.stutzenType = GarvotorHausanschluss.formStueckTypeList.Anbohr;
        else if (this.cbFormType.SelectedIndex == 2) LocConnEdit.stutzenType = GarvotorHausanschluss.formStueckTypeList.werkseitig;
        
        LocConnEdit._IsAtManhole = checkBoxAtManhole.Checked;
        LocConnEdit.IsExisting = cbExisting.Checked;
        LocConnEdit.IsDewatering = checkEditWasserhaltung.Checked;
        LocConnEdit.IsTopSoilNew = checkEditTopSoilState.Checked;
        LocConnEdit.ExcavationModePlanum = checkBoxPlanum.Checked;
        LocConnEdit.LageAnschluss = (AnschlussLage)cBConnHeight.SelectedIndex;
        // The cost-bearer station is updated only when its text parses, so an empty box keeps the
        // earlier value.
        if (double.TryParse(textBoxKtStat.Text.Replace(dec_Separator_Alt, dec_Separator), out dblStat))
        {
            LocConnEdit.KostentraegerStation = dblStat;
        }
    }
    private bool testAndSave()
    {
        // The 2D length is recomputed first, so later length checks and the user-length prompt
        // work on current geometry.
        LocConnEdit.setlength2D();
        if (!isNew)
        {
            // For an existing connector with an automatic length, answering Yes applies the user
            // length through setLengthByUser. Answering No goes on with the save unchanged.
            if (!LocConnEdit.isUserLenght)
            {
        if (garvotorMessageBox.ShowMessage("Die Maßkette der automatisch gelegten Haltung wird geändert. Soll die\r\nMaßkette des Anschlusses %fix%? ",null) == System.Windows.Forms.DialogResult.Yes)
                {
                    


                    if (!setLengthByUser()) return false;
                    
                }


            }
        }
       
        if (testValues())
        {
            setAllValues();
            
        }
        else
        {
            // If validation fails, the original connector leaves edit mode, but the working copy
            // keeps its values.
            if (connOriginal != null) { connOriginal.isEditMode = false; }
            return false;
        }

        LocConnEdit.isEditMode = false;
        GarvotorHausanschluss tempConn = null;
        // A new connector gets an empty number before AddConnector, is then added to the list of
        // the pipe, and is kept in tempConn when its end text should become draggable.
        if (isNew)
        {
            LocConnEdit.Nummer = "";
            WeldeLin.Get().AddConnector(LocConnEdit, true);
            if (locPipe != null)
            {
                locPipe.linkedConnectors.Add(LocConnEdit);
            }
            if (cbTextEndeDragging.Checked) { tempConn = LocConnEdit; }
            // The form goes on with a fresh working connector on the same pipe, so the next
            // connector can be placed without reopening the form.
            LocConnEdit = WeldeLin.Get().getNextNewConnector();
            LocConnEdit.Haltung = locPipe;
            LocConnEdit.TestAndSetManholeLinks();



        }
        else
        {
            // For an edit, the values are copied from the working copy into the original
            // connector, and its manhole links are checked again.
            connOriginal.CopyValues(LocConnEdit);

            connOriginal.TestAndSetManholeLinks();

        }

        if (isNew)
        {
            // fireEvents is off while the controls are reset, so handlers such as
            // cBConnHeigth_SelectedIndexChanged do not act on half-filled values.
            fireEvents = false;
            resetControls();
            setTextBoxes();
            fireEvents = true;

        }
        else
        {
            // Halung hat sich ggf. geändert
            if (connOriginal.isSoilLevelExisting())
                connOriginal.createPlanumCutFill(true);
            connOriginal.clear3DQuantityObjects();
            connOriginal.setTextBlock();
        }
        // connOriginal is null for a new connector, so this 3D refresh runs only for edits.
        if (connOriginal != null)
        {
            connOriginal.SetStationTextPositionDefault();
            connOriginal.refreshElbowCoords();
            connOriginal.createREB_Pipe3D(true);
            

            connOriginal.isEditMode = false;
        }

        // The focused row handle is saved and set again, so refreshing the grid does not move the
        // selection.
        int gridRow = connectorMainGrid._Instance.gridView1.FocusedRowHandle;
        connectorMainGrid._Instance.refreshDataSource();
        connectorMainGrid._Instance.gridView1.FocusedRowHandle = gridRow;


        if (tempConn != null)
        {
            // Weil der zuletzt gelegte Anschluss übernommen wird
            WeldeLin.Get().DrawNet();
            // hier wird der zuletzt als "neu" angelegte Anschluss umverlegbar gemacht.
            // der zuletzt gelegte Anschluss ist dann nämlich bereits "verrlegt" und nicht mehr zu verlegen.
            prepareDraggingEndtecxt(tempConn);

        }
        // The temporary graphics are cleared before the full redraw, so preview objects of the
        // last edit do not stay on screen.
        WeldeLin.Get().GC.TGL.Clear();

        WeldeLin.Get().DrawNet();

        return true;
    }

    private void prepareDraggingEndtecxt(GarvotorHausanschluss tempConn)
    {

        // The grip tool runs on the end text block of the connector that was just saved, and its
        // context is closed right afterwards.
        graphicInteractiveGripTool._Instance.PerformWithSingleObject(kanalModuleInterface._Instance.createInteractiveContext(), tempConn.textBlockEnde, true,null);
            graphicInteractiveGripTool._Instance.GC.CloseContext();
    }

    private bool testOffsetValues(out double dist, out double locOffset, out double bottomVal) {

        // All out values are set to 0 first, so they are defined on every early return.
        dist = 0;
        locOffset = 0;
        bottomVal = 0;
        if (!double.TryParse(textBoxDist.Text.Replace(dec_Separator_Alt, dec_Separator), out dist))
        {
            garvotorMessageBox.ShowMessage("Der Wert in Abstand ist nicht korrekt", "");
            return false;
        }
        if (!double.TryParse(textBoxOffset.Text.Replace(dec_Separator_Alt, dec_Separator), out locOffset))
        {
            DialogResult DRText = garvotorMessageBox.ShowMessage("Der Wert in Abstand ist nicht korrekt", "");
            return (false);
        }
        // The result depends on testBottom once distance and offset have parsed.
        return testBottom(out bottomVal);
    }

    /// <summary>
    /// Maps the construction option to a vertex type. Index 2 gives depth, and an index outside 0
    /// to 3 falls back to slope.
    /// </summary>
    private vertexType getType() {
        if (radioGroupConstrOptions.SelectedIndex == 0) return vertexType.slope;
        if (radioGroupConstrOptions.SelectedIndex == 1) return vertexType.elevation;
        if (radioGroupConstrOptions.SelectedIndex == 2) return vertexType.depth;
        if (radioGroupConstrOptions.SelectedIndex == 3) return vertexType.interpol;
        return vertexType.slope;
    }
    /// <summary>
    /// Adds a vertex from distance, offset and bottom value, and returns silently if
    /// testOffsetValues has already shown an error.
    /// </summary>
    private void addPointByOffset() {
        double dist, locOffset,bottomVal;
        if (!testOffsetValues( out dist, out locOffset,out bottomVal)) return;
        // With fewer than two polygon points, the 2D connecting point is refreshed first, so the
        // new vertex is placed from a current start.
        if (LocConnEdit.PipeAxis3D.PipePolygon.Count < 2)
            LocConnEdit.RefreshConnectingPoint2D(true, false);
       
       
        connVertex locCon = LocConnEdit.PipeAxis3D.addVertexByOffset(LocConnEdit.Haltung, dist, locOffset, bottomVal, getType(), checkEditEndPoint.Checked);
         LocConnEdit.addPolyVertex(locCon, 0, false);

        // The elbow dialog is shown only for intermediate points, not when the vertex is marked as
        // the end point.
        if (!checkEditEndPoint.Checked)
        {
            showEllbowDialog(locCon, locCon.vStation);
        }
        WeldeLin.Get().DrawConnctorUnderConstruction(LocConnEdit, true, true);

        // After the vertex is added, the inner pipe heights, station and 2D length, point list and
        // elevation tab are refreshed in this order.
        bool dbRes = LocConnEdit.PipeAxis3D.refrehsInnerPipeHeights();
        LocConnEdit.refreshStationAndLength2D();
        refreshPolyListBox();
        setStatusOfAufrissTab();

        return;
    }


    #region Abwicklung
    /// <summary>
    /// Returns an empty string when the search dialog is cancelled, and callers treat that as "keep
    /// the current text".
    /// </summary>
    private string getFormula()
    {
        frmSearchFormulaDevEx SF = new frmSearchFormulaDevEx();
        SF.ShowDialog();
        if (SF.isCanceled)
        {
            return "";
        }
        else
        {
            return SF.selectedFormula;
        }
    }
    /// <summary>
    /// The start formula is stored and then test-computed. If the computation fails, the formula is
    /// cleared in the model and in the text box, so it is never kept.
    /// </summary>
    private bool testStart()
    {

        LocConnEdit.GrabenverlaengerungAnfFormel = textBoxExtStart.Text;
        if (!LocConnEdit.CreatePitExtension(false))
        {

            var res = garvotorMessageBox.ShowMessage("Die Formel kann im Testbereich nicht berechnet werden.", "", IconTypes.Warnung);
            LocConnEdit.GrabenverlaengerungAnfFormel = "";
            textBoxExtStart.ResetText();
            return false;

        }
        return true;
    }
    private bool testEnd()
    {

        LocConnEdit.GrabenverlaengerungEndeFormel = textBoxExtEnd.Text;
        // true selects the end extension, while testStart passes false for the start.
        if (!LocConnEdit.CreatePitExtension(true))
        {
            var res = garvotorMessageBox.ShowMessage("Die Formel kann im Testbereich nicht berechnet werden.", "", IconTypes.Warnung);

            LocConnEdit.GrabenverlaengerungEndeFormel = "";
            textBoxExtEnd.ResetText();
            return false;
        }
        return true;
    }
    #endregion

   
   

    /// <summary>
    /// Sets the start of the connector. Without a pipe, setAuslaufValues supplies the values, and
    /// otherwise the start is picked interactively on the pipe.
    /// </summary>
    private void pickStatPoint()
    {
        
        if (LocConnEdit.Haltung == null)
        {
            if (!setAuslaufValues()) return;
        }
        else
        {
            
            List<connVertex> addedPoints = new List<connVertex>();
            connVertex endPoint;
            if (!LocConnEdit.pickStartPoint(hMode, isNew, bottomVal, false,false, out addedPoints, out endPoint)) return;
            setTextBoxesPointValues(addedPoints);
            if (!checkBoxAtManhole.Checked)
            {
                // Without a parent connector, station and coordinates come from the pipe, Z comes
                // from _pipeZstart, and the soil height is taken from the pipe at that station.
                if (LocConnEdit.ParentConnector == null)
                {
                    setStationAndCoord(false);
                    LocConnEdit.PipeAxis3D.ConnectingPoint.Z = _pipeZstart;
                    double nStat = LocConnEdit.PipeAxis3D.ConnectingPoint.Station;
                    LocConnEdit.PipeAxis3D.ConnectingPoint.GelHoehe = LocConnEdit.Haltung.GetTopSoilHeightAtStation(nStat);

                }
                else
                {
                   // With a parent connector, the start is recomputed from the connection-height
                   // option and the typed Z, and the soil height is taken from the parent. The
                   // station text is written with ToString, not with garvotorFormat.
                   double newStat= LocConnEdit.actualiseConnectPointByParent(cBConnHeight.SelectedIndex, getTextBoxZ());
                    setTextBoxZ(LocConnEdit.PipeAxis3D.ConnectingPoint.Z);
                    _topSoilStartZ= LocConnEdit.GetTopSoilAtStat_OfParent(newStat);


                    textBoxStation.Text = newStat.ToString();
                }
            }
            else
            {
                setStationAndCoord(true);
            }
        }

        // The next-point tab is enabled only after a start point has been set by either path.
        xtraTabControlNextPoints.Enabled = true;
    

        refreshPolyListBox();
        setStatusOfAufrissTab();
    }



    #region events

    #region Abwicklung

    private void buttonSearch1_Click(object sender, EventArgs e)
    {
        var v=getFormula();
        // A cancelled search returns an empty string and keeps the existing formula.
        textBoxExtStart.Text = v == "" ? textBoxExtStart.Text : v;
    }

    private void buttonSearch2_Click(object sender, EventArgs e)
    {
        var v = getFormula();
        textBoxExtEnd.Text = v == "" ? textBoxExtEnd.Text : v;
    }

    private void buttonCopyStart_Click(object sender, EventArgs e)
    {
        // The copy form opens only for a formula that computes. It is not modal, so the edit form
        // stays usable.
        if (!testStart()) return;
        xFrmCopyPropKanal kpy = new xFrmCopyPropKanal(kopierFunktion.connPitExtStart, textBoxExtStart.Text, LocConnEdit);
        kpy.Show();
    }

    private void buttonCopyEnd_Click(object sender, EventArgs e)
    {
        if (!testEnd()) return;
        xFrmCopyPropKanal kpy=new xFrmCopyPropKanal(kopierFunktion.connPitExt, textBoxExtEnd.Text, LocConnEdit);
        kpy.Show();
    }
    #endregion


    /// <summary>
    /// CONNECTORCHANGE: FrmConnetor_ButtonOK_Click
    /// Events wenn der Button "OK" geklickt wird
    /// </summary>
    /// <param name="sender">Standard Eventparameter</param>
    /// <param name="e">Standard Eventparameter</param>
    ///   
    private void buttonOK_Click(object sender, EventArgs e)
    {
        // The start point is refreshed and the connector is redrawn first, so the end-point check
        // below sees current geometry. Open child forms can stop the save.
        RefreshStartPoint();
        WeldeLin.Get().DrawConnctorUnderConstruction(LocConnEdit, true, true);
        if (!testOpenChildForm(true)) return;
        if (!LocConnEdit.PipeAxis3D.hasEndPoint())
        {
            if (LocConnEdit.PipeAxis3D.pointCounter > 1)
            {
                // A last vertex of interpol type lies on the boundary and cannot become the end
                // point, so the save stops here.
                if (LocConnEdit.PipeAxis3D.getlastVertex().vSource != null && LocConnEdit.PipeAxis3D.getlastVertex().vSource.vType == vertexType.interpol)
                {
                    garvotorMessageBox.ShowMessage("Der Vertex ist direkt an den Rand gelegt." + System.Environment.NewLine + "Bitte legen Sie den Vertex weiter in in die Leitung", "");
                    return;
                }
                else
                {
                    if (garvotorMessageBox.ShowMessage("Der letzte Polygonpunkt soll als Endpunkt verwendet werden?", null) == System.Windows.Forms.DialogResult.Yes)
                    {
                        connVertex lastVertex = LocConnEdit.PipeAxis3D.getlastVertex();
                       
                            
                            // vStation is read before deleteLastPoint. The vertex is then added
                            // again as the end point, using elevation and slope 0 when it has no
                            // vSource.
                            double vStat = lastVertex.vStation;
                            LocConnEdit.PipeAxis3D.deleteLastPoint();
                            bool ret1 = LocConnEdit.PipeAxis3D.addOrUpdateEndPoint(lastVertex, LocConnEdit.PipeAxis3D.ConnectorPointSoilHeight, lastVertex.Z, vStat, lastVertex.vSource == null ? vertexType.elevation : lastVertex.vSource.vType, lastVertex.vSource == null ? 0 : lastVertex.vSource.slopeVal);
                            bool ret2 = LocConnEdit.PipeAxis3D.refrehsInnerPipeHeights();
                            setTextBoxZ(LocConnEdit.HoeheSohleEnde);
                            setSoilZ(getEndSoilHight());
                        
                      

                    }
                }
            }
        }
        if (!LocConnEdit.PipeAxis3D.isGeomReady())
        {
            garvotorMessageBox.ShowMessage("Die Geometrie ist nicht vollständig", "");
            return;
        }
        // Both pit-extension formulas are checked before saving, and either one can stop the save.
        if (!testStart()) return;
        if (!testEnd()) return;
        if (!testAndSave()) return;
        
        isSaved = true;
        setStatusOfAufrissTab();
        labelSH.Text = "Hausanschluss";
        // Edits and connectors with a disabled manhole checkbox close the form. Otherwise it stays
        // open for the next new connector.
        if (!isNew || !checkBoxAtManhole.Enabled)
            this.Close();

    }


    /// <summary>
    /// CONNECTORCHANGE: FrmConnetor_ButtonClose_Click
    /// Event nachdem button "Close" geklickt wurde
    /// </summary>
    /// <param name="sender">Standard Eventparameter</param>
    /// <param name="e">Standard Eventparameter</param>
    /// 
    private void buttonCancel_Click(object sender, EventArgs e)
    {
        // The temporary graphics are cleared and redrawn before closing, and no form values are
        // written back to the connector.
        WeldeLin.Get().GC.TGL.Clear();
        WeldeLin.Get().GC.RedrawTemp();
        this.Close();
    }

    /// <summary>
    /// CONNECTORCHANGE: FrmConnetor_ButtonPickPoint_Station_Click
    /// <returns>-</returns>
    /// Fragt die Station des Kostenträger ab
    /// </summary>
    /// <param name="sender">Standard Eventparameter</param>
    /// <param name="e">Standard Eventparameter</param>
    /// 
    private void butPickKT_Station_Click(object sender, EventArgs e)
    {
        // The station is stored and shown only when the pick succeeds. The text uses ToString
        // rather than garvotorFormat.
        double locStation = 0;
        if (LocConnEdit.getStationAtPoint(out locStation, "Kostenträger"))
        {
            LocConnEdit.KostentraegerStation = locStation;
            textBoxKtStat.Text = locStation.ToString();
            setPrivateState();
        }
    }

    private void checkBoxUserLength_CheckedChanged(object sender, EventArgs e)
    {
        // Switches between user and automatic length right away, so the length boxes show the
        // matching values.
        LocConnEdit.isUserLenght = checkBoxUserLength.Checked;
        setTextBoxesLength();
    }

    #region radioButtons
    /// <summary>
    /// CONNECTORCHANGE: radioButtonHA_CheckedChanged
    /// wird gefeuert wenn HausanschlussTyp geändert wird
    /// </summary>
    /// <param name="sender">Standard Eventparameter</param>
    /// <param name="e">Standard Eventparameter</param>
    private void comboBoxHAType_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The item text is compared with the enum name, and every other selection is treated as a
        // street inlet.
        if (comboBoxHAType.Text == GarvotorHausanschluss.haTypeList.Hausanschluss.ToString())
        {
            butManhole.Text = "Stutzen am Kanal";
            LocConnEdit.anschlussType = GarvotorHausanschluss.haTypeList.Hausanschluss;
        }
        else
        {
            butManhole.Text = "Stutzen am Einlaufbauwerk";
            LocConnEdit.anschlussType = GarvotorHausanschluss.haTypeList.Strassenablauf;
        }

    }
    #endregion

    #region combo
    private void cBConnHeigth_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (!fireEvents) { return; }
        // Index 4 makes the height box editable. Any other option disables it and clears its error
        // text.
        if (cBConnHeight.SelectedIndex == 4)
        {
            textBoxHeight.Enabled = true;
        }
        else
        {      
            textBoxHeight.Enabled = false;
            textBoxHeight.ErrorText = "";
        }
        // The heights are then recalculated from the pipe or from the parent connector, and the
        // point list is refreshed.
        if (LocConnEdit.ParentConnector == null)
        {
            actualiseHeigthByPipe(false);
        }
        else
        {
            actualiseHeigthByParent();
        }
       
        refreshPolyListBox();
    }
    #endregion

    #region private
    private void setEnabled(bool isAtManhole)
    {
        // At a manhole the height is typed directly, while the station and the connection-height
        // option are locked.
        textBoxHeight.Enabled = isAtManhole;
        textBoxStation.Enabled = !isAtManhole;
        cBConnHeight.Enabled = !isAtManhole;
    }
    #endregion

    #endregion
    }
}
