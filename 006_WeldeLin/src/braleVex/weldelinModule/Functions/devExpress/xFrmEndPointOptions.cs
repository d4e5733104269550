/*
 * Edits the height data of a sewer end point held in the shared
 * clsSewerEndPointHeightCalculation._Instance. The caller first runs prepareControl with the
 * picked point and pipe axis, then Load maps that shared state onto the check boxes, the radio
 * group and the three edit boxes. Each user edit writes a value back, calls calculateHeights and
 * shows the results again. In input mode the radio group picks which of soil height, depth and
 * bottom height is derived and greyed out; in slope mode the bottom height comes from a slope. The
 * fireTextEvents flag keeps code-driven writes to the boxes from re-entering the change handlers,
 * and any close except Cancel copies the box contents back through saveValues.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

using fennoNor;
using talneRa;
using WeldeLin;

namespace braleVex.weldelinModule.Functions.devExpress
{
    public partial class xFrmEndPointOptions : XtraForm
    {
        /// <summary>
        /// Raised by simpleButtonContinue_Click after the checks pass and DialogResult is OK, just
        /// before the form closes.
        /// </summary>
        public event EventHandler clickOK;
        protected virtual void OnRaiseclickOKEvent(EventArgs e)
        {
            // Invokes the subscribers directly, with this form as sender.
            clickOK(this, e);
        }

        /// <summary>
        /// Raised by butCancel_Click before saveChanges is cleared and the form closes.
        /// </summary>
        public event EventHandler clickCancel;
        protected virtual void OnRaiseclickCancelEvent(EventArgs e)
        {
            clickCancel(this, e);
        }

        /// <summary>
        /// Starts false so the designer and Load assignments do not run the TextChanged,
        /// EditValueChanged and SelectedIndexChanged handlers. Each write made by code wraps itself
        /// in false/true so the handlers react only to the user.
        /// </summary>
        private Boolean fireTextEvents = false;
        /// <summary>
        /// Read in FormClosing: it stays true for every close except Cancel, so those closes run
        /// saveValues.
        /// </summary>
        private Boolean saveChanges = true;


        #region ============= [ Construction and Destruction ] =============
        /*
    ____             _                        _   _                 ____       _                  _   _             
    / ___|___  _ __  ___| |_ _ __ _   _  ___| |_(_) ___  _ __    / ___|  ___ | |_ _   _ _ __   __| | | | ___  _ __  
   | |   / _ \| '_ \/ __| __| '__| | | |/ __| __| |/ _ \| '_ \   \___ \ / _ \| __| | | | '_ \ / _` | | |/ _ \| '_ \ 
   | |__| (_) | | | \__ \ |_| |  | |_| | (__| |_| | (_) | | | |   ___) | (_) | |_| |_| | | | | (_| | | | (_) | | | |
    \____\___/|_| |_|___/\__|_|   \__,_|\___|\__|_|\___/|_| |_|  |____/ \___/ \__|\__,_|_| |_|\__,_| |_|\___/|_| |_|

*/
        public xFrmEndPointOptions()
        {
            // Must run first, because setImages assigns images to buttons that InitializeComponent
            // creates.
            InitializeComponent();

            setImages();
        }
        #endregion

        #region ============= [ Public Methods ] =============
        /*
    ____        _     _ _        __  __      _   _               _     
    |  _ \ _   _| |__ | (_) ___  |  \/  | ___| |_| |__   ___   __| |___ 
    | |_) | | | | '_ \| | |/ __| | |\/| |/ _ \ __| '_ \ / _ \ / _` / __|
    |  __/| |_| | |_) | | | (__  | |  | |  __/ |_| | | | (_) | (_| \__ \
    |_|    \__,_|_.__/|_|_|\___| |_|  |_|\___|\__|_|\___/ \__,_|___/
    
*/
        public void setImages()
        {
            // Images come from the shared image manager at 24 by 24 pixels; the form icon is built
            // by turning a bitmap into an HICON handle.
            Bitmap m_Bitmap;
            System.Drawing.Icon m_Icon;
            m_Bitmap = new Bitmap(garvotor_Imagemanagement.Management._Instance.GetImage("EvvazoEngineering.SewerStart.ico", true, 24, 24));
            m_Icon = System.Drawing.Icon.FromHandle(m_Bitmap.GetHicon());
            this.Icon = m_Icon;

            simpleButtonContinue.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Continue.png", true, 24, 24);
            butCancel.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Cancel.png", true, 24, 24);
            butCalcSlope.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("Calculate.svg", true, 24, 24);
        }

        private void xFrmEndPointOptions_Load(object sender, EventArgs e)
        {
            // Applies the input/slope layout first, then the coordinate choice. setZCoordinateType
            // may force checkEditBerechnungstypEingabe on, and it reads the pickedPoint and the
            // Koordinaten group visibility that prepareControl sets.
            setCalculationType();
            setZCoordinateType();

            // Fills the depth box from the stored Tiefe, because prepareControl calls
            // setResultToText(false), which leaves this box untouched.
            buttonEditDepth.EditValue = clsSewerEndPointHeightCalculation._Instance.Tiefe;
            // unausgefüllte Felder mit Tags für Textauswahl versehen.
            buttonEditGelaende.Properties.Tag = levelType.soil;
            // buttonEditsTextwahl_ButtonClick casts Properties.Tag to levelType to decide which
            // value a picked text sets, so these tags must be in place before the user clicks a
            // button.
            buttonEditDepth.Properties.Tag = levelType.reCalc;
            buttonEditAbsolute.Properties.Tag = levelType.bottom;



            // Maps the stored MType onto the radio items: depth is 0, bottomFromTop is 1,
            // topFromBottom is 2. Any other value leaves the selection unchanged.
            if (clsSewerEndPointHeightCalculation._Instance.MType == manualCalcType.depth)
            {
                radioCalcType.SelectedIndex = 0;
            }
            else if (clsSewerEndPointHeightCalculation._Instance.MType == manualCalcType.bottomFromTop)
            {
                radioCalcType.SelectedIndex = 1;
            }
            else if (clsSewerEndPointHeightCalculation._Instance.MType == manualCalcType.topFromBottom)
            {
                radioCalcType.SelectedIndex = 2;
            }

            // Greys out the box that the chosen mode derives.
            setEnabledByRadioGroup();

            // setResultToText, reached through setZCoordinateType, already sets this flag true, so
            // it is already true here; this line keeps it true for user edits.
            fireTextEvents = true;

        }


        #endregion
        #region ============= [ Events ] =============

        /// <summary>
        /// Runs the checks in order: bottom height known, existing point deep enough, and in slope
        /// mode a valid slope. Any failure returns and keeps the form open.
        /// </summary>
        private void simpleButtonContinue_Click(object sender, EventArgs e)
        {
            // prüfen, ob alle Daten angegeben sind..
            if (clsSewerEndPointHeightCalculation._Instance.Sohlhoehe == -999)
            {
                // -999 marks a missing bottom height. textEditSlope_EditValueChanged sets it
                // whenever a slope is typed, so in slope mode the user must press butCalcSlope or
                // get past calcSlope below. For example, typing 0.5 clears the bottom, and
                // Continue stops here until Calculate is pressed.
                DialogResult res;
                res = garvotorMessageBox.ShowMessage("Die Sohlhöhe des Kanalendpunkts ist noch nicht berechnet.\n\n" +
                 "Bitte überprüfen Sie, ob alle erforderlichen Eingaben erfolgt sind. ", "Kanalendpunkt");
                return;
            }
            // prüfen, ob der Endpunkt einen Schacht hat, und dieser tief genug ist...
            if (clsSewerEndPointHeightCalculation._Instance.hasAnyPoint())
            {
                double diff;
                // testEndPoint returns true when the end point is too shallow, with diff holding
                // the shortfall in metres shown to three decimals. Answering No keeps the dialog
                // open; any other answer goes on.
                if (clsSewerEndPointHeightCalculation._Instance.testEndPoint(out diff))
                {
                    if (garvotorMessageBox.ShowMessage("Die im Kanalendpunkt definierte Sohltiefe\n" +
                        "ist um " + garvotorFormat.format(diff, 3) + "m zu flach. \n\n" +
                        "Soll der bestehende Punkt (Schacht) verändert werden?", null)
                         == System.Windows.Forms.DialogResult.No)
                    {
                        return;
                    }
                }
            }


            if (checkEditBerechnungstypGefälle.Checked == true)
            {
                // Recomputes the bottom height from the current slope text. It fails when the text
                // does not parse or carries the below-minimum error.
                if (!this.calcSlope())
                {
                    return;
                }
            }

            // Daten übernehmen und Fenster schließen
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            // Setting saveChanges true makes FormClosing run saveValues, so the box contents reach
            // the shared instance during Close.
            saveChanges = true;
            OnRaiseclickOKEvent(e);
            this.Close();
        }

        /// <summary>
        /// Loads the pick and axis into the shared instance and chooses the layout that Load then
        /// reads. A point with a Z coordinate shows the coordinate reference boxes and blocks the
        /// topFromBottom item. A point without one hides them and starts in bottomFromTop mode with
        /// the axis soil height and a depth of 0.8.
        /// </summary>
        public void prepareControl(pickPoint pickPoint, garvotorConnectorAxis pipeAxis3D, double abstSohleScheitel,
          Boolean   allowHightMode )
        {
            // Reset so a result left from an earlier use of the form is not taken as the new one.
            this.DialogResult = System.Windows.Forms.DialogResult.None;
            clsSewerEndPointHeightCalculation._Instance.pickedPoint = pickPoint;
            clsSewerEndPointHeightCalculation._Instance.pipeAxis3D = pipeAxis3D;
            clsSewerEndPointHeightCalculation._Instance._abstSohleScheitel = abstSohleScheitel;
            // Enables or disables the whole input/slope choice group for this call.
            layoutControlGroupHöhenberechnung.Enabled = allowHightMode;

            if (pickPoint.hasZcoord == true)
            {
                layoutControlGroupKoordinaten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                disableRadioGroup(true);
            }
            else
            {
                clsSewerEndPointHeightCalculation._Instance.MType = manualCalcType.bottomFromTop;
                clsSewerEndPointHeightCalculation._Instance.Gelaendehoehe = pipeAxis3D.ConnectorPointSoilHeight;
                clsSewerEndPointHeightCalculation._Instance.Tiefe = 0.8;


                layoutControlGroupKoordinaten.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;

            }

            // Computes heights from the values just set and writes soil and bottom height to the
            // boxes; the depth box is filled in Load.
            clsSewerEndPointHeightCalculation._Instance.calculateHeights();
            setResultToText(false);

        }

        #endregion
        #region ============= [ Private Methods ] =============

        /// <summary>
        /// Same logic as checkEditBerechnungstypEingabe_CheckedChanged. Input mode hides the slope
        /// row and opens the pipe-height group; any other state, including neither box checked,
        /// shows the slope row, locks that group and keeps soil height editable.
        /// </summary>
        private void setCalculationType()
        {
            if (checkEditBerechnungstypEingabe.Checked == true)
            {
                layoutControlGroupSlope.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemPipeHeight.Enabled = true;
                clsSewerEndPointHeightCalculation._Instance.heightMode = heightMode.depth;
                setEnabledByRadioGroup();
            }
            else
            {
                layoutControlGroupSlope.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemPipeHeight.Enabled = false;
                clsSewerEndPointHeightCalculation._Instance.heightMode = heightMode.slope;
                buttonEditGelaende.Enabled = true;
            }
        }

        /// <summary>
        /// Re-applies the input/slope layout through setCalculationType.
        /// </summary>
        private void radioGroupBerechnungstyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            setCalculationType();

        }

        /// <summary>
        /// Used in Load to apply the reference choice (soil, pipe top, pipe bottom) to the form and
        /// shared instance, then recalculates. When the coordinate group is hidden, the axis is
        /// treated as 2D: input mode is forced on, slope mode is allowed and every radio item is
        /// enabled.
        /// </summary>
        private void setZCoordinateType()
        {
            if (layoutControlGroupKoordinaten.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                if (checkEditKoordinatenGelände.Checked == true)
                {
                    checkEditBerechnungstypGefälle.Enabled = false;

                    clsSewerEndPointHeightCalculation._Instance.LType = levelType.soil;
                    // Only when the picked point has a nonzero Z is the soil box locked, since the
                    // Z is then taken as the soil height, and the bottom box opened.
                    if (clsSewerEndPointHeightCalculation._Instance.pickedPoint.Z != 0)
                    {
                        buttonEditGelaende.Enabled = false;
                        buttonEditAbsolute.Enabled = true;
                    }
                    disableRadioGroup(true);
                }
                else if (checkEditKoordinatenRohrscheitel.Checked == true)
                {
                    // Checking this box raises its CheckedChanged handler, which updates the
                    // layout and heightMode as well.
                    checkEditBerechnungstypEingabe.Checked = true; // wird extern aufgrund des Gefällewerts gesetzt
                    checkEditBerechnungstypGefälle.Enabled = false;

                    clsSewerEndPointHeightCalculation._Instance.LType = levelType.top;
                    disableRadioGroup(false);

                }
                else
                {
                    checkEditBerechnungstypEingabe.Checked = true;
                    checkEditBerechnungstypGefälle.Enabled = false;

                    clsSewerEndPointHeightCalculation._Instance.LType = levelType.bottom;
                    if (clsSewerEndPointHeightCalculation._Instance.pickedPoint.Z != 0)
                    {
                        buttonEditGelaende.Enabled = true;
                        buttonEditAbsolute.Enabled = false;
                    }
                    disableRadioGroup(false);
                }
            }
            else //....wenn eine 2D Achse: Gefälle- oder Eingabe -Berechnung möglich....
            {
                checkEditBerechnungstypEingabe.Checked = true;
                checkEditBerechnungstypGefälle.Enabled = true;

                clsSewerEndPointHeightCalculation._Instance.LType = levelType.bottom;
                enableRadioGroup();
            }

            clsSewerEndPointHeightCalculation._Instance.calculateHeights();
            setResultToText(true);

        }

        /// <summary>
        /// Re-applies the coordinate choice through setZCoordinateType.
        /// </summary>
        private void radioGroupZCoordinateType_SelectedIndexChanged(object sender, EventArgs e)
        {
            setZCoordinateType();
        }

        /// <summary>
        /// Copies the form into the shared instance on close. A box whose text does not parse
        /// leaves its stored value unchanged, so an empty box keeps the last computed number.
        /// </summary>
        private void saveValues()
        {
            if (checkEditKoordinatenGelände.Checked == true)
            {
                clsSewerEndPointHeightCalculation._Instance.LType = levelType.soil;
            }
            else if (checkEditKoordinatenRohrscheitel.Checked == true)
            {
                clsSewerEndPointHeightCalculation._Instance.LType = levelType.top;
            }
            else
            {
                clsSewerEndPointHeightCalculation._Instance.LType = levelType.bottom;
            }
            double v;
            if (garvotorFormat.TryParse(buttonEditGelaende.Text, out v)) clsSewerEndPointHeightCalculation._Instance.Gelaendehoehe = v;
            if (garvotorFormat.TryParse(buttonEditAbsolute.Text, out v)) clsSewerEndPointHeightCalculation._Instance.Sohlhoehe = v;
            if (garvotorFormat.TryParse(buttonEditDepth.Text, out v)) clsSewerEndPointHeightCalculation._Instance.Tiefe = v;
            if (garvotorFormat.TryParse(textEditSlope.Text, out v)) clsSewerEndPointHeightCalculation._Instance.Gefaelle = v;

            // Any state other than input checked is stored as Gefälle, including the state where
            // neither check box is set.
            if (checkEditBerechnungstypEingabe.Checked == true)
            {
                clsSewerEndPointHeightCalculation._Instance.berechnungstyp = clsSewerEndPointHeightCalculation.Berechnungstyp.Eingabe;
            }
            else
            {
                clsSewerEndPointHeightCalculation._Instance.berechnungstyp = clsSewerEndPointHeightCalculation.Berechnungstyp.Gefälle;
            }
        }

        /// <summary>
        /// Shared by the soil, depth and bottom boxes: lets the user pick a text in the drawing and
        /// writes its number to the box and to the field named by the box's Properties.Tag.
        /// </summary>
        private void buttonEditsTextwahl_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            DevExpress.XtraEditors.ButtonEdit b = (DevExpress.XtraEditors.ButtonEdit)sender;

            String t = "";
            if (WeldeLin.WeldeLin.Get().selectTextAsText(
                "Textwahl mit [TAb] oder [Enter}\n.Dezimalzahl mit [.] bennen", out t))
            {
                double d;
                if (IF.getDoubleFromText(t, out d))
                {
                    // Writing Text can raise the box's TextChanged handler, which then also stores
                    // the value and recalculates; the Tag branch below stores it directly as well.
                    b.Text = d.ToString();

                    if (((levelType)b.Properties.Tag) == levelType.soil)
                    {
                        clsSewerEndPointHeightCalculation._Instance.Gelaendehoehe = d;
                    }
                    else if (((levelType)b.Properties.Tag) == levelType.reCalc)
                    {
                        clsSewerEndPointHeightCalculation._Instance.Tiefe = d;
                    }
                    else if (((levelType)b.Properties.Tag) == levelType.bottom)
                    {
                        clsSewerEndPointHeightCalculation._Instance.Sohlhoehe = d;
                    }

                }
            }

        }

        /// <summary>
        /// Typed bottom height: stored, heights recalculated and all three boxes refreshed, depth
        /// included. Text that does not parse, such as a lone minus sign, is ignored until it does.
        /// </summary>
        private void buttonEditAbsolute_TextChanged(object sender, EventArgs e)
        {
            if (!fireTextEvents) return;

            double v;
            if (garvotorFormat.TryParse(
            buttonEditAbsolute.Text, out v))
            {
                clsSewerEndPointHeightCalculation._Instance.Sohlhoehe = v;
                clsSewerEndPointHeightCalculation._Instance.calculateHeights();
                setResultToText(true);
            }
        }

        /// <summary>
        /// Typed soil height: same flow as the bottom box, with the depth box refreshed as well.
        /// </summary>
        private void buttonEditGelaende_TextChanged(object sender, EventArgs e)
        {
            if (!fireTextEvents) return;

            double v;
            if (garvotorFormat.TryParse(
            buttonEditGelaende.Text, out v))
            {
                clsSewerEndPointHeightCalculation._Instance.Gelaendehoehe = v;
                clsSewerEndPointHeightCalculation._Instance.calculateHeights();
                setResultToText(true);
            }
        }

        /// <summary>
        /// Typed depth: switches to depth mode, resets LType from the reference boxes and
        /// recalculates. setResultToText(false) leaves the depth box alone so the text being typed
        /// is not overwritten.
        /// </summary>
        private void buttonEditDepth_TextChanged(object sender, EventArgs e)
        {
            if (!fireTextEvents) return;

            double v;
            if (!garvotorFormat.TryParse(
            buttonEditDepth.Text, out v)) return;

            clsSewerEndPointHeightCalculation._Instance.heightMode = heightMode.depth;
            clsSewerEndPointHeightCalculation._Instance.Tiefe = v;
            if (checkEditKoordinatenGelände.Checked == true)
            {
                clsSewerEndPointHeightCalculation._Instance.LType = levelType.soil;

            }
            else if (checkEditKoordinatenRohrscheitel.Checked == true)
            {
                clsSewerEndPointHeightCalculation._Instance.LType = levelType.top;
            }
            else
            {
                clsSewerEndPointHeightCalculation._Instance.LType = levelType.bottom;
            }
            clsSewerEndPointHeightCalculation._Instance.calculateHeights();
            setResultToText(false);
        }

        /// <summary>
        /// Shows soil, depth (only if asked) and bottom from the shared instance. The flag is
        /// cleared while writing so the TextChanged handlers do not start another calculation. It
        /// is set true afterwards even if it was false before.
        /// </summary>
        private void setResultToText(Boolean refreshDepth)
        {
            fireTextEvents = false;
            buttonEditGelaende.EditValue = clsSewerEndPointHeightCalculation._Instance.Gelaendehoehe;
            if (refreshDepth)
            {
                buttonEditDepth.EditValue = clsSewerEndPointHeightCalculation._Instance.getDepthValue();
            }
            buttonEditAbsolute.EditValue = clsSewerEndPointHeightCalculation._Instance.Sohlhoehe;
            fireTextEvents = true;
        }

        /// <summary>
        /// DialogResult Cancel with saveChanges false makes FormClosing skip saveValues, so typed
        /// values are dropped.
        /// </summary>
        private void butCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            OnRaiseclickCancelEvent(e);
            saveChanges = false;
            this.Close();
        }

        private void xFrmEndPointOptions_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs for Continue and for any other close that leaves saveChanges true.
            if (saveChanges)
            {
                saveValues();
            }
        }

        private void butCalcSlope_Click(object sender, EventArgs e)
        {
            // The result only matters in simpleButtonContinue_Click; here only the recalculation
            // and the new bottom height shown are used.
            Boolean  b = calcSlope();
        }

        /// <summary>
        /// Returns false without changing anything if the slope box carries an error text or does
        /// not parse. On success it computes in slope mode and shows the bottom height to three
        /// decimals, with the text handlers off so the bottom box does not start a new calculation.
        /// </summary>
        private Boolean calcSlope()
        {
            // The error text is set by textEditSlope_EditValueChanged for slopes below 0.0001.
            if (this.textEditSlope.ErrorText.Length > 0) return false;

            double gef;
            if (!garvotorFormat.TryParse(
            this.textEditSlope.Text, out gef))
            {
                return false;
            }

            clsSewerEndPointHeightCalculation._Instance.heightMode = heightMode.slope;
            clsSewerEndPointHeightCalculation._Instance.Gefaelle = gef;
            clsSewerEndPointHeightCalculation._Instance.calculateHeights();

           fireTextEvents=false;
           buttonEditAbsolute.Text = garvotorFormat.format(clsSewerEndPointHeightCalculation._Instance.Sohlhoehe, 3);
            fireTextEvents=true;
            return true;
        }

        /// <summary>
        /// Each parsed slope change marks the bottom height as not computed (-999) and empties the
        /// bottom box, so Continue is blocked until calcSlope runs. Text that does not parse leaves
        /// the old bottom in place.
        /// </summary>
        private void textEditSlope_EditValueChanged(object sender, EventArgs e)
        {
            if (!fireTextEvents) return;

            textEditSlope.ErrorText = "";
            double gef;
            if (!garvotorFormat.TryParse(
            this.textEditSlope.Text, out gef))
            {
                return;
            }

            // For example 0 or 0.00005 sets the error that makes calcSlope refuse, yet the bottom
            // is still cleared below.
            if (gef < 0.0001)
            {
                textEditSlope.ErrorText = "Das Gefälle muß größer als Null sein ";
            }
            fireTextEvents = false;
            clsSewerEndPointHeightCalculation._Instance.Sohlhoehe = -999;
            buttonEditAbsolute.Text = "";
            fireTextEvents = true;
        }

        /// <summary>
        /// Maps the selected radio item back to MType in the shared instance, using the same order
        /// as Load.
        /// </summary>
        private void radioCalcType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!fireTextEvents) return;


            if (radioCalcType.SelectedIndex == 0)
            {
                clsSewerEndPointHeightCalculation._Instance.MType = manualCalcType.depth;
            }
            else if (radioCalcType.SelectedIndex == 1)
            {
                clsSewerEndPointHeightCalculation._Instance.MType = manualCalcType.bottomFromTop;
            }
            else if (radioCalcType.SelectedIndex == 2)
            {
                clsSewerEndPointHeightCalculation._Instance.MType = manualCalcType.topFromBottom;
            }

            setEnabledByRadioGroup();
        }

        /// <summary>
        /// In each mode the derived value's box is disabled: depth mode derives depth,
        /// bottomFromTop derives the bottom, topFromBottom derives soil height. Any other MType
        /// leaves the boxes as they are.
        /// </summary>
        private void setEnabledByRadioGroup()
        {
            // welche Werte sind wann "READ ONLY" (grau)...
            if (clsSewerEndPointHeightCalculation._Instance.MType == manualCalcType.depth)
            {
                buttonEditDepth.Enabled = false;
                buttonEditGelaende.Enabled = true;
                buttonEditAbsolute.Enabled = true;

            }
            else if (clsSewerEndPointHeightCalculation._Instance.MType == manualCalcType.bottomFromTop)
            {
                buttonEditDepth.Enabled = true;
                buttonEditGelaende.Enabled = true;
                buttonEditAbsolute.Enabled = false;

            }
            else if (clsSewerEndPointHeightCalculation._Instance.MType == manualCalcType.topFromBottom)
            {
                buttonEditDepth.Enabled = true;
                buttonEditGelaende.Enabled = false;
                buttonEditAbsolute.Enabled = true;

            }

        }

        /// <summary>
        ///  Gewählte Variante ist nicht zugelässig, also vorhandene setzen, bzw, andere ausschalten...
        /// </summary>
        private void disableRadioGroup(Boolean isTop)
        {
            // isTop true blocks item 2 (topFromBottom) and false blocks item 1 (bottomFromTop). If
            // the blocked item is selected, the selection moves to item 0 (depth), which raises
            // radioCalcType_SelectedIndexChanged when the flag is set.
            if (isTop == true)
            {
                if(radioCalcType.SelectedIndex == 2)
                {
                    radioCalcType.SelectedIndex = 0;
                }
                radioCalcType.Properties.Items[2].Enabled = false;
                radioCalcType.Properties.Items[1].Enabled =true;
            }
            else
            {
                if (radioCalcType.SelectedIndex == 1)
                {
                    radioCalcType.SelectedIndex = 0;
                }
                radioCalcType.Properties.Items[1].Enabled = false;
                radioCalcType.Properties.Items[2].Enabled =true;

            }
        }

        /// <summary>
        /// Used when no Z reference is shown: every mode is allowed, and the current selection is
        /// kept.
        /// </summary>
        private void enableRadioGroup()
        {
            radioCalcType.Properties.Items[2].Enabled = true;
            radioCalcType.Properties.Items[1].Enabled = true;
        }

        /// <summary>
        /// Wired to the input box; the Gefälle box is in the same radio group (index 1), so
        /// checking Gefälle unchecks this box and lands in the else branch.
        /// </summary>
        private void checkEditBerechnungstypEingabe_CheckedChanged(object sender, EventArgs e)
        {
            if (checkEditBerechnungstypEingabe.Checked == true)
            {
                layoutControlGroupSlope.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                layoutControlItemPipeHeight.Enabled = true;
                clsSewerEndPointHeightCalculation._Instance.heightMode = heightMode.depth;
                setEnabledByRadioGroup();
            }
            else
            {
                layoutControlGroupSlope.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                layoutControlItemPipeHeight.Enabled = false;
                clsSewerEndPointHeightCalculation._Instance.heightMode = heightMode.slope;
                buttonEditGelaende.Enabled = true;
            }
        }

        /// <summary>
        /// Only this reference box has a CheckedChanged handler. Checking one of the other two
        /// boxes in radio group 0 unchecks this one, which runs this handler and picks the branch
        /// from the box now checked. Unlike setZCoordinateType, the soil branch here enables the
        /// Gefälle option.
        /// </summary>
        private void checkEditKoordinatenGelände_CheckedChanged(object sender, EventArgs e)
        {
            if (layoutControlGroupKoordinaten.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
            {
                if (checkEditKoordinatenGelände.Checked == true)
                {
                    checkEditBerechnungstypGefälle.Enabled = true;

                    clsSewerEndPointHeightCalculation._Instance.LType = levelType.soil;
                    if (clsSewerEndPointHeightCalculation._Instance.pickedPoint.Z != 0)
                    {
                        buttonEditGelaende.Enabled = false;
                        buttonEditAbsolute.Enabled = true;
                    }
                    disableRadioGroup(true);
                }
                else if (checkEditKoordinatenRohrscheitel.Checked == true)
                {
                    checkEditBerechnungstypEingabe.Checked = true; // wird extern aufgrund des Gefällewerts gesetzt
                    checkEditBerechnungstypGefälle.Enabled = false;

                    clsSewerEndPointHeightCalculation._Instance.LType = levelType.top;
                    disableRadioGroup(false);

                }
                else
                {
                    checkEditBerechnungstypEingabe.Checked = true;
                    checkEditBerechnungstypGefälle.Enabled = false;

                    clsSewerEndPointHeightCalculation._Instance.LType = levelType.bottom;
                    if (clsSewerEndPointHeightCalculation._Instance.pickedPoint.Z != 0)
                    {
                        buttonEditGelaende.Enabled = true;
                        buttonEditAbsolute.Enabled = false;
                    }
                    disableRadioGroup(false);
                }
            }
            else //....wenn eine 2D Achse: Gefälle- oder Eingabe -Berechnung möglich....
            {
                checkEditBerechnungstypEingabe.Checked = true;
                checkEditBerechnungstypGefälle.Enabled = true;

                clsSewerEndPointHeightCalculation._Instance.LType = levelType.bottom;
                enableRadioGroup();
            }

            // Recalculates with the new LType and refreshes all three boxes.
            clsSewerEndPointHeightCalculation._Instance.calculateHeights();
            setResultToText(true);
        }

        #endregion
    }
}
