/*
 * Lets the user build the points of the current trench or sub-area, one at a time, in a side
 * panel. The construction type in the combo box decides which input fields are shown. Every edit,
 * pick or type change runs setPoint, which builds endPoint from the fields and the stored
 * reference points, and refreshAll then draws it as a preview. "Punkt absetzen" checks the inputs
 * and adds endPoint to the active object's point list, and nextPoint makes that point the base for
 * the next one. OK then registers the finished object with Fachkonzept. The handlers share ktVal,
 * locPoint1, locPoint2, locPointAbsolut, punktVorhanden and the remembered position strings, and
 * objektType must be set before Load runs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.Utils;
using DevExpress.XtraLayout;

using MELSANOR;
namespace GALVIRIO
{
    public partial class xctrlPunktKonstruktion : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The caller sets objektType after construction, because the Load handler branches on it;
        /// if it matches neither type, the combo stays empty.
        /// </summary>
        public xctrlPunktKonstruktion()
        {
            InitializeComponent();
            // Button images are set here, after InitializeComponent has created the buttons.
            setIcons();
        }
        /// <summary>
        /// Objekttype für den aktuellen Punkt (Graben || Teilfläche)
        /// </summary>
        public Type objektType;
        #region variable
        /// <summary>
        /// Abfrage, ob schon der letzte Punkt vorhanden ist.
        /// </summary>
        private bool punktVorhanden = false;
        /// <summary>
        /// letzter Punkt im Dialog für Konstruktionstuyp Relativ
        /// </summary>
        private GARVOTOR_PUNKT locPoint1 = null;
        /// <summary>
        /// vorletzter Punkt im Dialog für Konstruktionstuyp Relativ
        /// </summary>
        private GARVOTOR_PUNKT locPoint2 = null;
        /// <summary>
        /// Absoluter Punkt, wenn von der Zeichnung gewählt
        /// </summary>
        private GARVOTOR_PUNKT locPointAbsolut = null;
        /// <summary>
        /// gerchneter Punkt aus der Eingabemaske des Dialogs
        /// </summary>
        private GARVOTOR_PUNKT endPoint;
        /// <summary>
        /// aktueller Konstruktionstyp im Dialog
        /// </summary>
        private GARVOTOR_PUNKT.KonstructionType ktVal;
        /// <summary>
        /// Absolute X-Position
        /// </summary>
        private string posXAbsolut = "";
        /// <summary>
        /// Absolute Y-Position
        /// </summary>
        private string posYAbsolut = "";
        /// <summary>
        /// relative X-Position
        /// </summary>
        private string posXRelativ = "";
        /// <summary>
        /// relative Y-Position
        /// </summary>
        private string posYRelativ = "";
        #endregion
        #region function
        /// <summary>
        /// Each button gets a 24x24 image from the shared image manager.
        /// </summary>
        private void setIcons()
        {
            simpleButtonPick.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images/cursor.ico", true, 24, 24);
            simpleButtonPunktAbsetzen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images/plus.ico", true, 24, 24);
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images/check.ico", true, 24, 24);
        }
        /// <summary>
        /// Initialisierung f Å‡r den Dialog
        /// </summary>
        private void xctrlPunktKonstruktion_Load(object sender, System.EventArgs e)
        {
            // A trench starts with only the absolut entry, so its first point can only be placed
            // by coordinates.
            if (objektType == typeof(GARVOTOR_GRABEN))
            {
                // The default Y is terrain height minus depth; for example, 100.5 and 1.5 give
                // "99".
                posYAbsolut = (Fachkonzept._Instance._ActGraben._GelaendeNN - Fachkonzept._Instance._ActGraben._Tiefe).ToString();
                comboBoxEditKonstructionType.Properties.Items.Add(GARVOTOR_PUNKT.KonstructionType.absolut.ToString());
                // Moving from no selection to index 0 fires SelectedIndexChanged, which writes
                // posYAbsolut into textEditY, so the Y field starts at the computed height.
                comboBoxEditKonstructionType.SelectedIndex = 0;
            }
            else if (objektType == typeof(GARVOTOR_TEILFLAECHE))
            {
                // Absolut goes in first and fillcombo skips it, so the item positions line up with
                // the enum values that the index handler casts them to.
                comboBoxEditKonstructionType.Properties.Items.Add(GARVOTOR_PUNKT.KonstructionType.absolut.ToString());
                fillcombo();
                // Index 1 is the first type after absolut; fillcombo already fired the handler
                // once for index 0.
                comboBoxEditKonstructionType.SelectedIndex = 1;
                // The base point is the first point of the trench's excavation or fill list,
                // chosen by the active Bautyp. The list must hold at least one point. It is
                // assigned after the index changes, so the previews from those changes ran without
                // it.
                if (Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Aushub || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Keine || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten)
                {
                    locPoint1 = Fachkonzept._Instance._ActGraben._PointListAushub[0];
                }
                else if (Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Einbau || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                {
                    locPoint1 = Fachkonzept._Instance._ActGraben._PointListEinbau[0];
                }
            }
        }

        /// <summary>
        /// Combobox mit den Konstruktionen bef୭lei.
        /// </summary>
        private void fillcombo()
        {
            // Absolut is skipped here, so it is in the list only when Load added it, before any
            // point has been placed.
            foreach (string kType in Fachkonzept._Instance.getKonstructionTypeAsString())
            {
                if (kType != GARVOTOR_PUNKT.KonstructionType.absolut.ToString())
                {
                    int compos = comboBoxEditKonstructionType.Properties.Items.Add(kType);
                }
            }
            // Setting the index fires SelectedIndexChanged, so ktVal and the visible fields follow
            // the new first item.
            comboBoxEditKonstructionType.SelectedIndex = 0;
        }

        /// <summary>
        /// Index im Dialog fÅ‡r die Konstruktion ist geÅ‡indert wurden.
        /// Es werden alle Felder im Dialog f୭ r die Eingabe eingestellt.
        /// </summary>
        private void comboBoxEditKonstructionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            //letzten Punkt im Dialog wird als erste Position verwendet.
            if (punktVorhanden)
            {
                // After the first point, nextPoint refills the list without absolut, so every
                // position is one lower than its enum value. For example, index 0 then gives enum
                // value 1.
                ktVal = (GARVOTOR_PUNKT.KonstructionType)comboBoxEditKonstructionType.SelectedIndex + 1;
            }
            else
            {
                // Before the first point, the item positions match the enum values, so the index
                // is cast as it stands.
                ktVal = (GARVOTOR_PUNKT.KonstructionType)comboBoxEditKonstructionType.SelectedIndex;
            }
            //Dialog vorbereiten auf Eingabemodus und letzte gÅ‡te Werte anzeigen
            switch (ktVal)
            {
                // Absolut and relativ share the X and Y fields, and each mode restores its own
                // remembered strings. Setting Text fires refresh, which stores the same strings
                // again.
                case GARVOTOR_PUNKT.KonstructionType.absolut:
                    setRelativAbsolut(true);
                    textEditX.Text = posXAbsolut;
                    textEditY.Text = posYAbsolut;
                    break;
                case GARVOTOR_PUNKT.KonstructionType.relativ:
                    setRelativAbsolut(false);
                    textEditX.Text = posXRelativ;
                    textEditY.Text = posYRelativ;
                    break;
                // Both polar modes show angle and distance, and only the relative-angle mode also
                // shows the station field.
                case GARVOTOR_PUNKT.KonstructionType.polar_relativer_Winkel:
                    setRelativZuLinie(true);
                    break;
                case GARVOTOR_PUNKT.KonstructionType.polar_absoluter_Winkel:
                    setRelativZuLinie(false);
                    break;
                // Interpoliert leaves the layout and caption from the previous type as they are.
                case GARVOTOR_PUNKT.KonstructionType.interpoliert:
                    break;
            }
            // The preview is redrawn for the new type even if the field texts did not change.
            refreshAll();
        }
        /// <summary>
        /// Dialog fÅ‡r Absolut/Relativ vorbereiten.
        /// </summary>
        /// <param name="absolut">ja/nein</param>
        private void setRelativAbsolut(bool absolut)
        {
            // Only the caption depends on the mode; X and Y are shown and the polar fields are
            // hidden in both cases.
            simpleButtonPick.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images/cursor.ico", true, 24, 24);
            if (absolut)
            {
                simpleButtonPick.Text = "Wählen";
            }
            else
            {
                simpleButtonPick.Text = "Zeichnung";
            }
            //Elemente im Dialog auf Anzeige schalten.
            lc_textEditX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lc_textEditY.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lc_textEditWinkel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_textEditAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_textEditStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }

        /// <summary>
        /// Dialog fÅ‡r Relativ Winkel oder Absoluter Winkel.
        /// </summary>
        /// <param name="station">ja/nein</param>
        private void setRelativZuLinie(bool station)
        {
            // The image is the same in both branches; only the caption changes.
            if (station)
            {
                simpleButtonPick.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images/cursor.ico", true, 24, 24);
                simpleButtonPick.Text = "ausgewählte Linie";
            }
            else
            {
                simpleButtonPick.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Images/cursor.ico", true, 24, 24);
                simpleButtonPick.Text = "Zeichnung";
            }
            //Elemente im Dialog auf Anzeige schalten.
            lc_textEditX.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_textEditY.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            lc_textEditWinkel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            lc_textEditAbstand.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            if (station)
            {
                lc_textEditStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                lc_textEditStation.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }
        /// <summary>
        /// holen der Punkte von der Zeichung aktiviert.
        /// </summary>
        private void simpleButtonPick_Click(object sender, EventArgs e)
        {
            //Punkte aus Zeichnung holen.
            List<GARVOTOR_PUNKT> pPoints = new List<GARVOTOR_PUNKT>();
            // Absolut takes one point picked in the drawing and keeps it in locPointAbsolut for
            // the offset calculation in setPoint.
            if (ktVal == GARVOTOR_PUNKT.KonstructionType.absolut)
            {
                GARVOTOR_PUNKT pPoint = GARVOTOR_GRAEBEN._Instance.getPickedPoint(xctrlMain._Instance.GI);
                if (pPoint != null)
                {
                    locPointAbsolut = pPoint;
                    pPoints.Add(pPoint);
                }
            }
            else if (ktVal == GARVOTOR_PUNKT.KonstructionType.polar_relativer_Winkel)
            {
                // The relative-angle mode needs two base points. If fewer come back, the earlier
                // locPoint1 and locPoint2 are kept.
                pPoints = GARVOTOR_GRAEBEN._Instance.getBasePoints(xctrlMain._Instance.GI, 2);
                if (pPoints.Count > 1)
                {
                    locPoint1 = pPoints[0];
                    locPoint2 = pPoints[1];
                }
            }
            else
            {
                // Relativ, absolute angle and interpoliert all take one base point, which replaces
                // locPoint1.
                pPoints = GARVOTOR_GRAEBEN._Instance.getBasePoints(xctrlMain._Instance.GI, 1);
                if (pPoints.Count > 0)
                {
                    locPoint1 = pPoints[0];
                }
            }
            //Punkte in Dialog schreiben.
            if (ktVal == GARVOTOR_PUNKT.KonstructionType.absolut)
            {
                // The picked coordinates are written into the fields, and refresh stores them as
                // the remembered absolut values.
                if (pPoints.Count > 0)
                {
                    textEditX.Text = pPoints[0]._PositionX.ToString();
                    textEditY.Text = pPoints[0]._PositionY.ToString();
                }
            }
            else if (ktVal == GARVOTOR_PUNKT.KonstructionType.relativ)
            {
                // For relativ, the new base point keeps the offsets already typed in.
                textEditX.Text = posXRelativ;
                textEditY.Text = posYRelativ;
            }
            // The preview is recomputed against the new reference points.
            refreshAll();
        }
        /// <summary>
        /// Punkt wird anhand der Eingaben im Dialog errechnet.
        /// </summary>
        private bool setPoint()
        {
            // A fresh point is built on every call, so values from an earlier construction never
            // carry over.
            endPoint = new GARVOTOR_PUNKT();
            endPoint._KonstruktionsTyp = ktVal;
            switch (ktVal)
            {
                case GARVOTOR_PUNKT.KonstructionType.absolut:
                    // For a trench, the typed X and Y are the position itself. An empty or
                    // unparsable field leaves that coordinate at the point's default.
                    if (objektType == typeof(GARVOTOR_GRABEN))
                    {
                        if (textEditX.Text != "")
                        {
                            double valX = 0;
                            // Dots become commas before parsing, so "1.5" and "1,5" read the same
                            // under a culture that uses a comma as decimal separator.
                            if (Double.TryParse(textEditX.Text.Replace(".", ","), out valX))
                            {
                                endPoint._PositionX = valX;
                            }
                        }
                        if (textEditY.Text != "")
                        {
                            double valY = 0;
                            if (Double.TryParse(textEditY.Text.Replace(".", ","), out valY))
                            {
                                endPoint._PositionY = valY;
                            }
                        }
                    }
                    else
                    {
                        // For a sub-area, the absolute point is stored as an offset from the first
                        // trench point of the active Bautyp group. The typed X and Y are not read
                        // here.
                        List<GARVOTOR_PUNKT> refPoint = new List<GARVOTOR_PUNKT>();
                        if (Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Aushub || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Keine || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.AushubUnten)
                        {
                            //ref. Punkt vom Aushub
                            refPoint = Fachkonzept._Instance._ActGraben._PointListAushub;
                        }
                        else if (Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.Einbau || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.EinbauOben || Fachkonzept._Instance._ActBautyp == GARVOTOR_GRABEN.Bautyp.EinbauUnten)
                        {
                            //ref Punkt vom Einbau
                            refPoint = Fachkonzept._Instance._ActGraben._PointListEinbau;
                        }
                        // The chosen list must hold at least one point.
                        endPoint._RefPoint1 = refPoint[0];
                        if (locPointAbsolut != null)
                        {
                            // For example, a picked point (10, 5) and reference (4, 2) give the
                            // offset (6, 3). If nothing was picked, the offsets stay at their
                            // defaults.
                            endPoint._PositionOffsetX = locPointAbsolut._PositionX - endPoint._RefPoint1._PositionX;
                            endPoint._PositionOffsetY = locPointAbsolut._PositionY - endPoint._RefPoint1._PositionY;
                        }
                    }
                    break;
                case GARVOTOR_PUNKT.KonstructionType.relativ:
                    // The offsets are measured from locPoint1, which is the trench's first point
                    // after Load, the picked base point, or the last placed point.
                    endPoint._RefPoint1 = locPoint1;
                    if (textEditX.Text != "")
                    {
                        double valX = 0;
                        if (Double.TryParse(textEditX.Text.Replace(".", ","), out valX))
                        {
                            endPoint._PositionOffsetX = valX;
                        }
                    }
                    if (textEditY.Text != "")
                    {
                        double valY = 0;
                        if (Double.TryParse(textEditY.Text.Replace(".", ","), out valY))
                        {
                            endPoint._PositionOffsetY = valY;
                        }
                    }
                    break;
                case GARVOTOR_PUNKT.KonstructionType.polar_relativer_Winkel:
                    // The angle is measured against the line through both reference points, and
                    // the station is read only in this mode.
                    endPoint._RefPoint1 = locPoint1;
                    endPoint._RefPoint2 = locPoint2;
                    if (textEditWinkel.Text != "")
                    {
                        GARVOTOR_angleGON winkel = null;
                        string oText = "";
                        // A text that createAngle rejects shows its message and returns false, so
                        // no preview is drawn and placement stops.
                        if (!GARVOTOR_angleGON.createAngle(textEditWinkel.Text.Replace(".", ","), out winkel, out oText))
                        {
                            DialogResult dRes = MessageBox.Show(oText, "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        endPoint._PositionAngle = winkel;
                    }
                    if (textEditAbstand.Text != "")
                    {
                        double valLength = 0;
                        if (Double.TryParse(textEditAbstand.Text.Replace(".", ","), out valLength))
                        {
                            endPoint._PolarOffset = valLength;
                        }
                    }
                    if (textEditStation.Text != "")
                    {
                        double valStation = 0;
                        if (Double.TryParse(textEditStation.Text.Replace(".", ","), out valStation))
                        {
                            endPoint._InterpolStation = valStation;
                        }
                    }
                    break;
                case GARVOTOR_PUNKT.KonstructionType.polar_absoluter_Winkel:
                    // Only one reference point is used here, and no station is read.
                    endPoint._RefPoint1 = locPoint1;
                    if (textEditWinkel.Text != "")
                    {
                        GARVOTOR_angleGON winkel = null;
                        string oText = "";
                        if (!GARVOTOR_angleGON.createAngle(textEditWinkel.Text.Replace(".", ","), out winkel, out oText))
                        {
                            DialogResult dRes = MessageBox.Show(oText, "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                            return false;
                        }
                        endPoint._PositionAngle = winkel;
                    }
                    if (textEditAbstand.Text != "")
                    {
                        double valLength = 0;
                        if (Double.TryParse(textEditAbstand.Text.Replace(".", ","), out valLength))
                        {
                            endPoint._PolarOffset = valLength;
                        }
                    }
                    break;
                // Interpoliert sets only the construction type before the position is calculated.
                case GARVOTOR_PUNKT.KonstructionType.interpoliert:
                    break;
                default:
                    break;
            }
            try
            {
                // Any exception from the position calculation turns into false, so the caller
                // draws nothing.
                endPoint.calculatePosition();
                return true;
            }
            catch
            {
                return false;
            }
        }
        #endregion

        /// <summary>
        /// Stores each X or Y edit under the current mode, so switching between absolut and relativ
        /// brings back each mode's own last values.
        /// </summary>
        private void refresh(object sender, EventArgs e)
        {
            if (ktVal == GARVOTOR_PUNKT.KonstructionType.absolut)
            {
                if (sender == textEditX)
                {
                    posXAbsolut = textEditX.Text;
                }
                else if (sender == textEditY)
                {
                    posYAbsolut = textEditY.Text;
                }
            }
            else if (ktVal == GARVOTOR_PUNKT.KonstructionType.relativ)
            {
                if (sender == textEditX)
                {
                    posXRelativ = textEditX.Text;
                }
                else if (sender == textEditY)
                {
                    posYRelativ = textEditY.Text;
                }
            }
            // Every field edit, including a programmatic one, redraws the preview.
            refreshAll();
        }

        /// <summary>
        /// The preview is drawn only when setPoint succeeds.
        /// </summary>
        private void refreshAll()
        {
            //Punkt aus den Eingaben errechnen.
            if (setPoint())
            {
                //Punkt reseten.
                xctrlMain._Instance.drawTemp(endPoint);
            }
        }

        /// <summary>
        /// Checks the fields and reference points, recalculates endPoint, and adds it to the active
        /// object's list.
        /// </summary>
        private void simpleButtonPunktAbsetzen_Click(object sender, EventArgs e)
        {
            Double locX = 0;
            Double locY = 0;
            Double locWinkel = 0;
            Double locAbstand = 0;
            bool error = false;
            string errText = "";
            errText = "Falsches neuer Punkt";
            // Absolut and relativ need X and Y to parse; a failure sets the editor's error text
            // and icon but does not stop the later checks.
            if (ktVal == GARVOTOR_PUNKT.KonstructionType.absolut || ktVal == GARVOTOR_PUNKT.KonstructionType.relativ)
            {
                if (!Double.TryParse(textEditX.Text.Replace(".", ","), out locX))
                {
                    textEditX.ErrorText = errText;
                    textEditX.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
                if (!Double.TryParse(textEditY.Text.Replace(".", ","), out locY))
                {
                    textEditY.ErrorText = errText;
                    textEditY.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
            }
            else
            {
                // Every other type needs an angle and a distance, interpoliert included. The angle
                // must parse as a plain number here and also pass createAngle in setPoint.
                if (!Double.TryParse(textEditWinkel.Text.Replace(".", ","), out locWinkel))
                {
                    textEditWinkel.ErrorText = errText;
                    textEditWinkel.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
                if (!Double.TryParse(textEditAbstand.Text.Replace(".", ","), out locAbstand))
                {
                    textEditAbstand.ErrorText = errText;
                    textEditAbstand.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
            }
            //Testen ob Bezugspunkte vorhanden sind.
            if (ktVal == GARVOTOR_PUNKT.KonstructionType.polar_relativer_Winkel)
            {
                // The relative-angle mode needs both base points from the drawing.
                if (locPoint1 == null || locPoint2 == null)
                {
                    DialogResult dRes = MessageBox.Show("Bitte gehen Sie in den Zeichenmodus, um den Bezugspunkt noch einmal zu w‰hlen.", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    error = true;
                }
            }
            else if (ktVal != GARVOTOR_PUNKT.KonstructionType.absolut)
            {
                // Absolut needs no base point; all remaining types need locPoint1.
                if (locPoint1 == null)
                {
                    DialogResult dRes = MessageBox.Show("Bitte gehen Sie in den Zeichenmodus, um den Bezugspunkt zu w‰hlen.", "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    error = true;
                }
            }
            // All checks run first so that every error is shown together, and setPoint then builds
            // the point that is added.
            if (error || !setPoint())
            {
                return;
            }
            // The point added is recalculated from the text fields just above; a failed
            // calculation adds nothing.
            if (objektType == typeof(GARVOTOR_GRABEN))
            {
                // The new point is checked against the trench's excavation list before it is
                // added.
                if (Fachkonzept._Instance._ActGraben.testNewPoint(endPoint, out errText, GARVOTOR_GRABEN.Typ.Aushub))
                {
                    Fachkonzept._Instance._ActGraben._PointListAushub.Add(endPoint);
                    Fachkonzept._Instance.refreshAll();
                    // The fill copy is made after the excavation list is refreshed, and the second
                    // refresh includes it.
                    copyPointInEinbau();
                    Fachkonzept._Instance.refreshAll();
                    nextPoint();
                }
                else
                {
                    // errText now holds the message from testNewPoint, not the default text.
                    DialogResult dResult = MessageBox.Show(errText, "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else if (objektType == typeof(GARVOTOR_TEILFLAECHE))
            {
                // A sub-area has one point list, checked without a Bautyp.
                if (Fachkonzept._Instance._ActTeilflaeche.testNewPoint(endPoint, out errText))
                {
                    Fachkonzept._Instance._ActTeilflaeche._PointList.Add(endPoint);
                    Fachkonzept._Instance.refreshAll();
                    nextPoint();
                }
                else
                {
                    DialogResult dResult = MessageBox.Show(errText, "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// wenn der Einbau auch aktiv ist, wird der Einbaupunkt direkt kopiert
        /// </summary>
        private void copyPointInEinbau()
        {
            // Adds a fill-side copy of the new excavation point to the trench.
            string errText = "";

            GARVOTOR_PUNKT locPoint = Fachkonzept._Instance._ActGraben.getCopyPoint(endPoint, GARVOTOR_GRABEN.Typ.Einbau);
            // The copy's position is calculated before it is checked, so testNewPoint sees real
            // coordinates.
            locPoint.calculatePosition();

            if (Fachkonzept._Instance._ActGraben.testNewPoint(locPoint, out errText, GARVOTOR_GRABEN.Typ.Einbau))
            {
                // If the copy is rejected, only a message is shown, and the excavation point stays
                // added.
                Fachkonzept._Instance._ActGraben._PointListEinbau.Add(locPoint);
            }
            else
            {
                MessageBox.Show(errText, "Achtung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes the placed point the base for the next construction and switches the combo to the
        /// list without absolut.
        /// </summary>
        private void nextPoint()
        {
            //letzten Punkt merken.
            locPoint1 = endPoint.createCopy();
            //Schalter schalten.
            punktVorhanden = true;
            //combobox f୮r den Konstruktionstyp wieder fÅ‡llen.
            comboBoxEditKonstructionType.Properties.Items.Clear();
            // fillcombo sets index 0. With punktVorhanden now true, the handler maps that to enum
            // value 1, the first relative type.
            fillcombo();
            bool gut = setPoint();
            // The preview is redrawn for the new base point.
            refreshAll();
        }

        /// <summary>
        /// Re-enables the area data panel and stores the finished object in its parent.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            xctrlFlaechendaten._Instance.Enabled = true;
            if (objektType == typeof(GARVOTOR_GRABEN))
            {
                // The trench is added to the global list, its depth is calculated, and it becomes
                // the active object with Bautyp Keine. Its tree node is then expanded.
                GARVOTOR_GRAEBEN._Instance._GrabenListe.Add(Fachkonzept._Instance._ActGraben);
                Fachkonzept._Instance._ActGraben.calcTiefe();
                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, null, GARVOTOR_GRABEN.Bautyp.Keine);
                Fachkonzept._Instance.expandGrabenNode(Fachkonzept._Instance._ActGraben);
            }
            else if (objektType == typeof(GARVOTOR_TEILFLAECHE))
            {
                // The sub-area goes into the trench's area list for the active Bautyp and stays
                // the active sub-area.
                Fachkonzept._Instance._ActGraben.getAreaListByBautyp(Fachkonzept._Instance._ActBautyp).Add(Fachkonzept._Instance._ActTeilflaeche);
                Fachkonzept._Instance.setActObjects(Fachkonzept._Instance._ActGraben, Fachkonzept._Instance._ActTeilflaeche, Fachkonzept._Instance._ActBautyp);
            }
        }
    }
}
