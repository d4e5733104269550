/*
 * Collects the data for a new installation part on the supply pipe currently held by Fachkonzept,
 * previews it while the user edits, and creates it on OK. SetValue loads the pipe name, a
 * suggested part name and the installation part types whose _LeitungID equals the pipe's TypeKey.
 * Picking a position fills station, offset and angle. Every edit or unit change calls
 * CheckAndDraw, which rebuilds locInstallationPart and draws it as a temporary part. Angles are
 * entered in Grad or Gon and turned into radians before they reach the part, and SetNextValues
 * clears the inputs after each created part.
 */
using solsaBex;
using garvotor_Imagemanagement;
using fenreNo;
using brisaVia;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.easyVL
{
    public partial class xctrlNewInstallationPart : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Each constructor call overwrites this, so _Instance returns the most recently
        /// constructed control, not necessarily the first.
        /// </summary>
        private static xctrlNewInstallationPart _instance;

        public xctrlNewInstallationPart()
        {
            InitializeComponent();
            _instance = this;
            setIcons();
        }

        #region Eigene Variablen
        /// <summary>
        /// Part being edited; SetNextValues sets it to null, and picking, CheckAndDraw or OK assign
        /// it again.
        /// </summary>
        InstallationPart locInstallationPart;
        /// <summary>
        /// These three receive the out values of pickInstallationPart and are reset to zero by
        /// SetNextValues.
        /// </summary>
        double xValue = 0;
        double yValue = 0;
        double rotation = 0;
        /// <summary>
        /// The values follow the item order of comboBoxEditWinkel_Unit ("Grad" at index 0, "Gon" at
        /// index 1), because the selected index is cast straight to this enum; reordering either
        /// side breaks the mapping.
        /// </summary>
        enum AngleUnit
        {
            Grad=0,
            Gon
        };
        /// <summary>
        /// Gon matches the designer default EditValue of the unit combo.
        /// </summary>
        private AngleUnit rotationUnit = AngleUnit.Gon;
        /// <summary>
        /// True only while the pick handler writes the three text boxes, so the change handlers'
        /// CheckAndDraw calls return at once instead of rebuilding the part from half-written
        /// fields.
        /// </summary>
        bool pick = false;
        #endregion
        /// <summary>
        /// Creates an instance lazily if none exists; the setter lets callers replace or clear the
        /// shared instance.
        /// </summary>
        public static xctrlNewInstallationPart _Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new xctrlNewInstallationPart();
                }
                return _instance;
            }
            set
            {
                _instance = value;
            }
        }

        /// <summary>
        /// Loads both button images by key at 24x24; the pick button has no text, so its image is
        /// centred.
        /// </summary>
        private void setIcons()
        {
            simpleButtonPickPos.ImageOptions.Image = Management._Instance.GetImage("CD_CROSS", true, 24, 24);
            simpleButtonPickPos.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("EC_CIRCLE_OK", true, 24, 24);
        }

        private void xctrlNewInstallationPart_Load(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Returns without touching any control when no pipe is current. The type list is cleared
        /// and refilled on each call, so it always reflects the current pipe.
        /// </summary>
        public void SetValue(bool showMessage)
        {            
            SupplyPipe currentPipe = brisaVia.Fachkonzept._Instance.CurrentSupplyPipe;
            if (currentPipe == null)
            {
                return;
            }
            textEditLeitung.Text = currentPipe.SupplyName;
            SetNextValues();
            comboBoxEditTyp.Properties.Items.Clear();
            comboBoxEditTyp.Properties.Items.AddRange(Fachkonzept._Instance._IPT.InstallationPartTypeList.Values.Where(t => t._LeitungID.Equals(currentPipe.TypeKey)).Select(t => t._Name).ToArray());

            // The hint appears only when the caller asks for it and the filtered type list is
            // empty.
            if (showMessage && comboBoxEditTyp.Properties.Items.Count == 0)
            {
                garvotorMessageBox.ShowMessage("Für die ausgewählte Versorgungsleitung ist noch kein Leitungsausstattungstyp angelegt!",
                                          "Keine Leitungsausstattungstypen",
                                          new DialogResult[] { DialogResult.OK },
                                          IconTypes.Information);
            }
        }

        /// <summary>
        /// Clearing the three text boxes fires their change handlers, and CheckAndDraw can then
        /// assign a fresh part; locInstallationPart is therefore reset to null only after the
        /// fields are cleared.
        /// </summary>
        private void SetNextValues()
        {
            textEditName.Text = (Fachkonzept._Instance.CurrentSupplyPipe == null ? string.Empty : Fachkonzept._Instance.CurrentSupplyPipe.GetNextInstallationPartName());
            textEditStation.Text = "";
            textEditAbstand.Text = "";
            textEditWinkel.Text = "";
            locInstallationPart = null;
            xValue = 0;
            yValue = 0;
            rotation = 0;
        }

        /// <summary>
        /// Needs a valid type first; an existing part is reused, otherwise one is created with the
        /// current name and the type's GUID.
        /// </summary>
        private void simpleButtonPickPos_Click(object sender, EventArgs e)
        {
            string returnStr = "";
            if (checkSelectedType(out returnStr))
            {
                string tguid = Fachkonzept._Instance.getInstallationPartTypeByName(comboBoxEditTyp.Text)._GuiD;
                if (locInstallationPart == null)
                {
                    locInstallationPart = new InstallationPart(textEditName.Text, Fachkonzept._Instance.CurrentSupplyPipe, tguid);
                }
                // After this call the part's station, offset and rotation are read back into the
                // fields, rounded to three decimals.
                Fachkonzept._Instance.pickInstallationPart(locInstallationPart, out xValue, out yValue, out rotation);
                pick = true;
                textEditStation.Text = Math.Round(locInstallationPart._Station.DisplayStationValue, 3).ToString();
                textEditAbstand.Text = Math.Round(locInstallationPart._Abstand, 3).ToString();
                // Rotation comes back in radians: π/2 shows as 90 in Grad and as 100 in Gon.
                if (rotationUnit == AngleUnit.Grad)
                {
                    textEditWinkel.Text = Math.Round((locInstallationPart._Rotation * 180 / Math.PI), 3).ToString();
                }
                else
                {
                    textEditWinkel.Text = Math.Round((locInstallationPart._Rotation * 200 / Math.PI), 3).ToString();
                }
                // One explicit redraw follows; it rebuilds the part from the rounded field values.
                pick = false;
                CheckAndDraw();
            }
            else
            {
                comboBoxEditTyp.ErrorText = returnStr;
                comboBoxEditTyp.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
            }
        }

        /// <summary>
        /// All four checks run before returning, so every invalid field gets its error marker at
        /// once; checkOK is set when any check fails.
        /// </summary>
        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            SupplyPipe.Station oStation = null;
            double station = 0;
            double abstand = 0;
            double winkel = 0;
            string tguid = "";
            bool checkOK = false;

            string str;
            if (!checkSelectedType(out str))
            {
                comboBoxEditTyp.ErrorText = str;
                comboBoxEditTyp.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                checkOK = true;
            }

            // The numbers are parsed with double.TryParse in the current culture, so the decimal
            // separator follows the system settings.
            str = "Ungültiger Wert!";
            if (!double.TryParse(textEditStation.Text, out station))
            {
                textEditStation.ErrorText = str;
                textEditStation.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                checkOK = true;
            }

            if (!double.TryParse(textEditAbstand.Text, out abstand))
            {
                textEditAbstand.ErrorText = str;
                textEditAbstand.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                checkOK = true;
            }

            if (!double.TryParse(textEditWinkel.Text, out winkel))
            {
                textEditWinkel.ErrorText = str;
                textEditWinkel.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                checkOK = true;
            }

            if (checkOK)
            {
                return;
            }

            SupplyPipe currentPipe = Fachkonzept._Instance.CurrentSupplyPipe;
            // The entered station is a display value and is converted into a pipe station here.
            oStation = currentPipe.CreateStationFromDisplay(station, IAxisStation.StationOrigins.InstallationPart);

            tguid = Fachkonzept._Instance.getInstallationPartTypeByName(comboBoxEditTyp.Text)._GuiD;
            // Usually CheckAndDraw has already built the part; it is created here only when none
            // exists.
            if (locInstallationPart == null)
            {
                locInstallationPart = new InstallationPart(textEditName.Text, currentPipe, tguid);
            }
            // Converts to radians: 90 Grad and 100 Gon both give π/2.
            if (rotationUnit == AngleUnit.Grad)
            {
                winkel = winkel * Math.PI / 180;
            }
            else
            {
                winkel = winkel * Math.PI / 200;
            }

            Fachkonzept._Instance.createInstallationPart(locInstallationPart, oStation, abstand, winkel);
            // Prepares the next name and empties the inputs for the following part.
            SetNextValues();
        }

        /// <summary>
        /// Gibt false zurück, wenn der AusstattungsTyp doch nicht zu einer Leitung passt, oder noch nichts eigegben wurde.
        /// </summary>
        /// <param name="message">Fehler string</param>
        private bool checkSelectedType(out string message)
        {
            message = "";
            if (comboBoxEditTyp.Text == "")
            {
                message = "Es ist noch kein Leitungsausstattungstyp eingegeben worden!";
                return false;
            }
            if (Fachkonzept._Instance.getInstallationPartTypeByName(comboBoxEditTyp.Text) == null)
            {
                message = "AusstattungTyp noch nicht vorhanden oder kein AusstattungTyp eingegeben.";
                return false;
            }
            // Rejects a type whose pipe type key differs from that of the current pipe.
            SupplyPipe currentPipe = Fachkonzept._Instance.CurrentSupplyPipe;
            if (!Fachkonzept._Instance.getInstallationPartTypeByName(comboBoxEditTyp.Text)._LeitungID.Equals(currentPipe.TypeKey))
            {
                message = "Der Typ ist nicht für Leitung " + currentPipe.SupplyName + " anlegt.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Each of the three edit handlers only refreshes the preview.
        /// </summary>
        private void textEditStation_EditValueChanged(object sender, EventArgs e)
        {
            CheckAndDraw();
        }

        private void textEditAbstand_EditValueChanged(object sender, EventArgs e)
        {
            CheckAndDraw();
        }

        private void textEditWinkel_EditValueChanged(object sender, EventArgs e)
        {
            CheckAndDraw();
        }

        private void comboBoxEditWinkel_Unit_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The angle text is not converted when the unit changes, so the same number is read in
            // the new unit; 100 becomes π/2 in Gon but 100π/180 in Grad.
            rotationUnit = (AngleUnit)comboBoxEditWinkel_Unit.SelectedIndex;
            CheckAndDraw();
        }

        /// <summary>
        /// Does nothing during a pick, with no type text, or with an unknown type name.
        /// </summary>
        private void CheckAndDraw()
        {
            if (!pick)
            {
                if (comboBoxEditTyp.Text != "")
                {
                    SupplyPipe.Station oStation = null;
                    double station = 0;
                    double abstand = 0;
                    double winkel = 0;
                    InstallationPartType selectedType = Fachkonzept._Instance.getInstallationPartTypeByName(comboBoxEditTyp.Text);
                    if (selectedType == null)
                    {
                        return;
                    }
                    string tguid = selectedType._GuiD;

                    SupplyPipe currentPipe = Fachkonzept._Instance.CurrentSupplyPipe;
                    // A new part replaces the previous one on every call, including one produced
                    // by picking.
                    locInstallationPart = new InstallationPart(textEditName.Text, currentPipe, tguid);

                    // Drawing happens only when station, offset and angle all parse; otherwise the
                    // new part is kept without a station.
                    if (double.TryParse(textEditStation.Text, out station))
                    {
                        if (double.TryParse(textEditAbstand.Text, out abstand))
                        {
                            if (double.TryParse(textEditWinkel.Text, out winkel))
                            {
                                oStation = currentPipe.CreateStationFromDisplay(station, IAxisStation.StationOrigins.InstallationPart);
                                locInstallationPart._Station = oStation;
                                locInstallationPart._Abstand = abstand;
                                if (rotationUnit == AngleUnit.Grad)
                                {
                                    locInstallationPart._Rotation = winkel * Math.PI / 180;
                                }
                                else
                                {
                                    locInstallationPart._Rotation = winkel * Math.PI / 200;
                                }
                                Fachkonzept._Instance.DrawTempInstallationPart(locInstallationPart);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the read-only diameter, branch and material fields from the pipe type linked to
        /// the chosen installation part type, then redraws the preview.
        /// </summary>
        private void comboBoxEditTyp_SelectedIndexChanged(object sender, EventArgs e)
        {
            InstallationPartType type = Fachkonzept._Instance.getInstallationPartTypeByName(comboBoxEditTyp.Text);
            textEditDurchmesser.Text = Fachkonzept._Instance.GetSupplyPipeTypeByID(type._LeitungID)?._Innendurchmesser.ToString();
            comboBoxEditSparte.Text = Fachkonzept._Instance._Materials.GetBranchByMaterialID(Fachkonzept._Instance.GetSupplyPipeTypeByID(type._LeitungID)?._MaterialID).ToString();
            comboBoxEditMaterial.Text = Fachkonzept._Instance._Materials.GetDescriptionByMaterialID(Fachkonzept._Instance.GetSupplyPipeTypeByID(type?._LeitungID)._MaterialID);
            CheckAndDraw();
        }
    }
}
