/*
 * Lets the user create or edit a ramp cross-section profile through one shared user control.
 * setValues switches to create mode (toolbar button shown, OK hidden) and setValuesToChange
 * switches to edit mode (OK shown, toolbar hidden) and keeps a copy of the active profile for
 * undo. Both fill the drainage combo and the ramp name from the active surface. Changing station
 * or width redraws a temporary profile through the active surface and keeps the result in
 * docProfile. The create button and OK both validate the fields with testAllData, then pass
 * docProfile, width, slope and the drainage index to Fachkonzept.
 */
using System;

namespace WelveTia
{
    public sealed partial class xctrlRampProfile : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Picks the CheckAndDraw branch: true draws a fresh temporary profile, false redraws from
        /// the active profile. setValues sets it to true and setValuesToChange sets it to false.
        /// </summary>
        public bool create = true;
        /// <summary>
        /// Copy of the active profile taken by setValuesToChange and handed to the undo list on OK;
        /// it keeps an earlier copy if that call found no active profile.
        /// </summary>
        private LanbeTec.GARVOTOR_RampProfile oldProfile;
        /// <summary>
        /// Last profile returned by drawTempProfile, and the one both confirm actions submit; it
        /// stays null until a draw has happened.
        /// </summary>
        private LanbeTec.GARVOTOR_RampProfile docProfile;

        /// <summary>
        /// Private, so the only instance comes from _Instance.
        /// </summary>
        private xctrlRampProfile()
        {
            InitializeComponent();
            setIcons();
        }

        /// <summary>
        /// Creates the control on first access and keeps it in the static instance field, so every
        /// caller gets the same control and its field values.
        /// </summary>
        public static xctrlRampProfile _Instance
        {
            get
            {
                if (instance == null)
                    instance = new xctrlRampProfile();
                return instance;
            }
        }

        public void setIcons()
        {
            barButtonItemQuerschnittAnlegen.Glyph = garvotor_Imagemanagement.Management._Instance.GetImage("dachrinne.png", true, 48, 48);
            simpleButtonPickStation.Image = garvotor_Imagemanagement.Management._Instance.GetImage("crossHair.PNG", true, 24, 24);
            simpleButtonOK.Image = garvotor_Imagemanagement.Management._Instance.GetImage("apply.PNG", true, 24, 24);
        }

        public void setValues()
        {
            // Create mode: the toolbar action is the confirm path and the OK button is hidden.
            create = true;
            lc_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            barButtonItemQuerschnittAnlegen.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
            bar2.Visible = true;
            TorlaVia.Fachkonzept._Instance.actPickProfileWidth = TorlaVia.Fachkonzept._Instance.ism._ProfileWidth;
            textEditActRampName.Text = TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceName;
            fillCombo();

            // Creating a profile is only allowed when the active surface is a ramp.
            if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceType == LanbeTec.GARVOTOR_Surface.SurfaceType.Rampe)
            {
                barButtonItemQuerschnittAnlegen.Enabled = true;
            }
            else
            {
                barButtonItemQuerschnittAnlegen.Enabled = false;
            }
        }
        public void setValuesToChange()
        {
            // Edit mode: OK is the confirm path, so the toolbar is hidden.
            create = false;
            barButtonItemQuerschnittAnlegen.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            bar2.Visible = false;
            lc_simpleButtonOK.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;

            // Copied before fillData fills the fields, so the undo entry holds the state from
            // before the edit.
            if (TorlaVia.Fachkonzept._Instance.ism._ActProfile != null)
            {
                oldProfile = new LanbeTec.GARVOTOR_RampProfile();
                oldProfile = TorlaVia.Fachkonzept._Instance.ism._ActProfile.createCopy();
            }

            TorlaVia.Fachkonzept._Instance.actPickProfileWidth = TorlaVia.Fachkonzept._Instance.ism._ProfileWidth;
            textEditActRampName.Text = TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceName;
            fillCombo();
            fillData();

            // OK is usable only for a ramp surface that already has an active profile to edit.
            if (TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceType != LanbeTec.GARVOTOR_Surface.SurfaceType.Rampe ||
                TorlaVia.Fachkonzept._Instance.ism._ActProfile == null)
            {
                simpleButtonOK.Enabled = false;
            }
            else
            {
                simpleButtonOK.Enabled = true;
            }
        }

        private void fillData()
        {
            if (TorlaVia.Fachkonzept._Instance.ism._ActProfile != null)
            {
                textEditVonStation.Text = TorlaVia.Fachkonzept._Instance.ism._ActProfile._Station.ToString();
                textEditBreite.Text = TorlaVia.Fachkonzept._Instance.ism._ActProfile._Width.ToString();
                textEditNeigung.Text = TorlaVia.Fachkonzept._Instance.ism._ActProfile._Slope.ToString();
                // The Drainage value is used as an index into the combo. This relies on fillCombo
                // listing the enum values in the same positions as their numbers.
                comboBoxEditSeite.SelectedIndex = (int)TorlaVia.Fachkonzept._Instance.ism._ActProfile._Drainage;
            }
            else
            {
                textEditVonStation.Text = "";
                textEditBreite.Text = "";
                textEditNeigung.Text = "";
                comboBoxEditSeite.SelectedIndex = 0;
            }
        }
        private void fillCombo()
        {
            comboBoxEditSeite.Properties.Items.Clear();
            // GetEnumValues lists the members in order of their underlying value.
            comboBoxEditSeite.Properties.Items.AddRange(typeof(LanbeTec.GARVOTOR_RampProfile.Drainage).GetEnumValues());
            comboBoxEditSeite.SelectedIndex = 0;
        }

        /// <summary>
        /// Passes the typed width on before picking, so the pick uses it. If the width does not
        /// parse, the previous width stays. Writing the picked station fires EditValueChanged,
        /// which redraws.
        /// </summary>
        private void simpleButtonPickStation_Click(object sender, System.EventArgs e)
        {
            double breite;
            
            double station;

            if (Double.TryParse(this.textEditBreite.Text, out breite))
            {
                TorlaVia.Fachkonzept._Instance.actPickProfileWidth = breite;
            }

            if (TorlaVia.Fachkonzept._Instance.ism.pickStation(out station))
            {
                textEditVonStation.Text = station.ToString();
            }
        }
        private void textEditVonStation_EditValueChanged(object sender, System.EventArgs e)
        {
            CheckAndDraw();
        }

        private void textEditBreite_EditValueChanged(object sender, System.EventArgs e)
        {
            CheckAndDraw();
        }

        /// <summary>
        /// Nothing is drawn unless the station parses. An unparsable width becomes 0, because
        /// TryParse sets it to 0. Negative input is mirrored, so -2.5 becomes 2.5. Writing the
        /// corrected text fires EditValueChanged, so this method runs once more, nested, with the
        /// positive value before the outer call continues.
        /// </summary>
        private void CheckAndDraw()
        {
            double von;
            double breite;
            if (!Double.TryParse(this.textEditVonStation.Text, out von))
                return;

            Double.TryParse(this.textEditBreite.Text, out breite);

            if (von < 0)
            {
                von = von * -1;
                this.textEditVonStation.Text = von.ToString();
            }

            if (breite < 0)
            {
                breite = breite * -1;
                this.textEditBreite.Text = breite.ToString();
            }

            // In edit mode without an active profile, nothing is drawn and docProfile keeps its
            // previous value.
            if (create == true)
            {
                docProfile = TorlaVia.Fachkonzept._Instance.ism._ActSurface.drawTempProfile(von, breite);
                return;
            }

            else if (TorlaVia.Fachkonzept._Instance.ism._ActProfile != null)
            {
                docProfile = TorlaVia.Fachkonzept._Instance.ism._ActSurface.drawTempProfile(TorlaVia.Fachkonzept._Instance.ism._ActProfile, von, breite);
            }
        }

        /// <summary>
        /// All three fields are checked, not stopping at the first failure, so every bad field gets
        /// its error text at once. Negative values are made positive both in the field and in the
        /// outputs, so a slope of -3 returns 3. The station is checked but not returned. Returns
        /// false if any field fails to parse.
        /// </summary>
        private bool testAllData(ref double breite, ref double neigung)
        {
            bool isNotOk = false;
            breite = 0;
            neigung = 0;
            double von = 0;

            string errorInfo = @"Der eingegebene Wert ist nicht zulässig";
            if (!Double.TryParse(this.textEditVonStation.Text, out von))
            {
                this.textEditVonStation.ErrorText = errorInfo;
                this.textEditVonStation.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                isNotOk = true;
            }

            //Breite
            if (!Double.TryParse(this.textEditBreite.Text, out breite))
            {
                this.textEditBreite.ErrorText = errorInfo;
                this.textEditBreite.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                isNotOk = true;
            }

            if (!Double.TryParse(this.textEditNeigung.Text, out neigung))
            {
                this.textEditNeigung.ErrorText = errorInfo;
                this.textEditNeigung.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                isNotOk = true;
            }

            if (von < 0)
            {
                von = von * -1;
                this.textEditVonStation.Text = von.ToString();
            }

            if (breite < 0)
            {
                breite = breite * -1;
                this.textEditBreite.Text = breite.ToString();
            }

            if (neigung < 0)
            {
                neigung = neigung * -1;
                this.textEditNeigung.Text = neigung.ToString();
            }

            if (isNotOk)
            {
                return false;
            }

            return true;
        }
        /// <summary>
        /// Creates the profile from the last drawn docProfile. The combo index is cast back to
        /// Drainage.
        /// </summary>
        private void barButtonItemQuerschnittAnlegen_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            double breite=0;
            double neigung=0;

            if (testAllData(ref breite, ref neigung))
            {
                TorlaVia.Fachkonzept._Instance.createProfile(docProfile, breite, neigung,
                                                      (LanbeTec.GARVOTOR_RampProfile.Drainage)comboBoxEditSeite.SelectedIndex);
            }
        }

        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            double breite=0;
            double neigung=0;

            if (testAllData(ref breite, ref neigung))
            {
                // The pre-edit copy goes onto the undo list before editProfile applies the new
                // values.
                TorlaVia.Fachkonzept._Instance.ism.addProfileToUndoList(oldProfile, "veränderten Querschnitt");
                TorlaVia.Fachkonzept._Instance.editProfile(docProfile, breite, neigung,
                                                    (LanbeTec.GARVOTOR_RampProfile.Drainage)comboBoxEditSeite.SelectedIndex);
            }
        }
    }
}
