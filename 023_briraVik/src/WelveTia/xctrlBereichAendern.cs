/*
 * Lets the user mark a region of the current surface by four stations and then raise it by a
 * height or a slope. The four station fields are typed in or picked in the scene. After every
 * change, CheckAndDraw rebuilds the shared station list held by Fachkonzept's ism and draws a
 * temporary preview of the region. Continue checks the stations, locks them, and shows the
 * height/slope group together with OK and Cancel. From then on, edits recalculate
 * _ActSurface._SurfaceCopy through calcRegionHeight. OK commits the copy with useCopy, and Cancel
 * drops it by setting it to null; both then re-enable the ribbon and the surface manager and
 * remove this control from the dock panel.
 */
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;
using TorlaVia;
using garvotor_Imagemanagement;
using ralvelin;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
namespace WelveTia
{
    public partial class xctrlBereichAendern : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Holds one shared control. The constructor overwrites it, so the most recently
        /// constructed control is the one _Instance returns.
        /// </summary>
        private static xctrlBereichAendern instance;

        /// <summary>
        /// Becomes true once Continue passes validation and the region change has been prepared. OK
        /// and Cancel set it back to false, so it marks an editing session that is still open.
        /// </summary>
        public bool _Save = false;

        public xctrlBereichAendern()
        {
            InitializeComponent();
            xctrlBereichAendern.instance = this;
            setIcons();
        }

        /// <summary>
        /// The getter creates a control on first access when none exists. The setter can replace
        /// the stored control or clear it.
        /// </summary>
        public static xctrlBereichAendern _Instance
        {
            get
            {
                if (instance == null)
                    instance = new xctrlBereichAendern();
                return instance;
            }
            set
            {
                instance = value;
            }
        }

        /// <summary>
        /// Returns -1 for an empty field, and CheckAndDraw uses that value to skip the field. For
        /// non-empty text that does not parse, TryParse writes 0 into the out value, so the result
        /// is 0 rather than -1 and the field still counts as a station. Parsing follows the current
        /// culture, which is also the culture setRegionStation uses to format picked values.
        /// </summary>
        private double _Station1
        {
            get
            {
                double station = -1;
                if (textEditStation1.Text != "")
                    double.TryParse(textEditStation1.Text, out station);
                return station;
            }
        }

        private double _Station2
        {
            get
            {
                double station = -1;
                if (textEditStation2.Text != "")
                    double.TryParse(textEditStation2.Text, out station);
                return station;
            }
        }

        private double _Station3
        {
            get
            {
                double station = -1;
                if (textEditStation3.Text != "")
                    double.TryParse(textEditStation3.Text, out station);
                return station;
            }
        }

        /// <summary>
        /// Follows the same rule as _Station1: -1 when empty, 0 when the text does not parse.
        /// </summary>
        private double _Station4
        {
            get
            {
                double station = -1;
                if (textEditStation4.Text != "")
                    double.TryParse(textEditStation4.Text, out station);
                return station;
            }
        }

        /// <summary>
        /// Reads and writes the list owned by Fachkonzept's ism rather than a local copy. Clear and
        /// Add in CheckAndDraw therefore change state that the drawing and prepareRegionChange
        /// calls also receive.
        /// </summary>
        private List<double> stationList
        {
            get
            {
                return TorlaVia.Fachkonzept._Instance.ism._StationsBereich;
            }
            set
            {
                TorlaVia.Fachkonzept._Instance.ism._StationsBereich = value;
            }
        }

        /// <summary>
        /// Runs from the constructor after InitializeComponent, because the buttons must already
        /// exist. Each image is loaded by resource name and scaled to 24×24.
        /// </summary>
        private void setIcons()
        {
            simpleButtonPick4Stations.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Add_Modify_Remove.Add_New.png", true, 24, 24);
            simpleButtonPickStation1.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Add_Modify_Remove.Add_New.png", true, 24, 24);
            simpleButtonPickStation2.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Add_Modify_Remove.Add_New.png", true, 24, 24);
            simpleButtonPickStation3.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Add_Modify_Remove.Add_New.png", true, 24, 24);
            simpleButtonPickStation4.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Add_Modify_Remove.Add_New.png", true, 24, 24);
            simpleButtonHeightPlus.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Forms.UpArrow.png", true, 24, 24);
            simpleButtonHeightMinus.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Forms.DownArrow.png", true, 24, 24);
            simpleButtonSlopePlus.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Forms.UpArrow.png", true, 24, 24);
            simpleButtonSlopeMinus.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Forms.DownArrow.png", true, 24, 24);
            simpleButtonOK.ImageOptions.Image = Management._Instance.GetImage("briraVik.Imaimages_images_icons_classic_36X36.Actions.Action_Accept_icon.png", true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = Management._Instance.GetImage("briraVik.Images.Edit.Cancel.png", true, 24, 24);
        }

        /// <summary>
        /// Installs the input masks first, then draws whatever stations the fields hold; empty
        /// fields produce an empty list.
        /// </summary>
        private void xctrlBereichAendern_Load(object sender, System.EventArgs e)
        {
            setTextMask();
            CheckAndDraw();
        }

        /// <summary>
        /// Both masks accept an optional minus, one or two integer digits, an optional comma with
        /// up to two decimals, and an optional unit. For example, "-12,5m" matches the height mask.
        /// The handlers strip the unit with TrimEnd before parsing. The error provider is created
        /// here, so it exists only after Load; the slope handler relies on it.
        /// </summary>
        private void setTextMask()
        {
            textEditHeightValue.Properties.Mask.MaskType = MaskType.RegEx;
            textEditHeightValue.Properties.Mask.EditMask = @"[-]?[1-9]?[0-9](,[0-9]?[0-9]?)?[m]?";
            textEditHeightValue.Properties.Mask.UseMaskAsDisplayFormat = true;
            dxErrorProvider = new DXErrorProvider(this);

            textEditSlopeValue.Properties.Mask.MaskType = MaskType.RegEx;
            textEditSlopeValue.Properties.Mask.EditMask = @"[-]?[1-9]?[0-9](,[0-9]?[0-9]?)?[%]?";
            textEditSlopeValue.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        /// <summary>
        /// Clearing the four fields raises their change handlers, so the preview is emptied before
        /// picking starts. The count of 4 asks for all four stations in one pick.
        /// </summary>
        private void simpleButtonPick4Stations_Click(object sender, System.EventArgs e)
        {
            textEditStation1.Text = "";
            textEditStation2.Text = "";
            textEditStation3.Text = "";
            textEditStation4.Text = "";
            TorlaVia.Fachkonzept._Instance.ism.pickRegionStations(4);
        }

        /// <summary>
        /// Writes a picked station into field 1 to 4 as chosen by count; any other count is
        /// ignored. Setting Text raises that field's EditValueChanged, which redraws the preview.
        /// </summary>
        public void setRegionStation(double station, int count)
        {
            switch (count)
            {
                case 1:
                    textEditStation1.Text = station.ToString();
                    break;
                case 2:
                    textEditStation2.Text = station.ToString();
                    break;
                case 3:
                    textEditStation3.Text = station.ToString();
                    break;
                case 4:
                    textEditStation4.Text = station.ToString();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Empties field 1 before picking, so the preview drops the old value. The first argument
        /// matches the field number, as in the other three single-pick handlers.
        /// </summary>
        private void simpleButtonPickStation1_Click(object sender, System.EventArgs e)
        {
            textEditStation1.Text = "";
            TorlaVia.Fachkonzept._Instance.ism.pickRegionStations(1, 1);
        }

        private void simpleButtonPickStation2_Click(object sender, System.EventArgs e)
        {
            textEditStation2.Text = "";
            TorlaVia.Fachkonzept._Instance.ism.pickRegionStations(2, 1);
        }

        private void simpleButtonPickStation3_Click(object sender, System.EventArgs e)
        {
            textEditStation3.Text = "";
            TorlaVia.Fachkonzept._Instance.ism.pickRegionStations(3, 1);
        }

        private void simpleButtonPickStation4_Click(object sender, System.EventArgs e)
        {
            textEditStation4.Text = "";
            TorlaVia.Fachkonzept._Instance.ism.pickRegionStations(4, 1);
        }

        /// <summary>
        /// Only when the field holds a station of zero or more, focus moves to the pick button and
        /// back, so the editor loses focus and regains it. The preview is redrawn in every case.
        /// </summary>
        private void textEditStation1_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_Station1 >= 0)
            {
                textEditStation1.Focus();
                simpleButtonPickStation1.Focus();
                textEditStation1.Focus();
            }

            CheckAndDraw();
        }

        private void textEditStation2_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_Station2 >= 0)
            {
                textEditStation2.Focus();
                simpleButtonPickStation2.Focus();
                textEditStation2.Focus();
            }
            CheckAndDraw();
        }

        private void textEditStation3_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_Station3 >= 0)
            {
                textEditStation3.Focus();
                simpleButtonPickStation3.Focus();
                textEditStation3.Focus();
            }
            CheckAndDraw();
        }

        private void textEditStation4_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_Station4 >= 0)
            {
                textEditStation4.Focus();
                simpleButtonPickStation4.Focus();
                textEditStation4.Focus();
            }
            CheckAndDraw();
        }

        /// <summary>
        /// Adds only the fields at zero or above, in field order. For example, fields "10", "",
        /// "30", "40" give the list [10, 30, 40] with three entries, which testStationValues treats
        /// as incomplete. The rebuilt list is then drawn as the temporary region.
        /// </summary>
        private void CheckAndDraw()
        {
            stationList.Clear();
            if (_Station1 >= 0)
                stationList.Add(_Station1);
            if (_Station2 >= 0)
                stationList.Add(_Station2);
            if (_Station3 >= 0)
                stationList.Add(_Station3);
            if (_Station4 >= 0)
                stationList.Add(_Station4);

            TorlaVia.Fachkonzept._Instance.ism._ActSurface.drawTempRegionStations(stationList);
        }

        /// <summary>
        /// The switch to the value stage happens only when validation passes. It locks every
        /// station input, swaps Continue for the value group plus OK and Cancel, and disables the
        /// ribbon and surface manager. It then prepares the region change with the current list
        /// before redrawing.
        /// </summary>
        private void simpleButtonContinue_Click(object sender, System.EventArgs e)
        {
            if (testStationValues())
            {
                simpleButtonPick4Stations.Enabled = false;
                textEditStation1.Enabled = false;
                textEditStation2.Enabled = false;
                textEditStation3.Enabled = false;
                textEditStation4.Enabled = false;
                simpleButtonPickStation1.Enabled = false;
                simpleButtonPickStation2.Enabled = false;
                simpleButtonPickStation3.Enabled = false;
                simpleButtonPickStation4.Enabled = false;
                lc_simpleButtonContinue.Visibility = LayoutVisibility.Never;
                layoutControlGroupValues.Visibility = LayoutVisibility.Always;
                lc_simpleButtonOK.Visibility = LayoutVisibility.Always;
                lc_simpleButtonCancel.Visibility = LayoutVisibility.Always;
                enableControls(false);

                // The height and slope handlers from here on work on _ActSurface._SurfaceCopy.
                TorlaVia.Fachkonzept._Instance.prepareRegionChange(TorlaVia.Fachkonzept._Instance.ism._ActSurface, stationList);
                CheckAndDraw();
                _Save = true;
            }
        }

        /// <summary>
        /// With four stations in the list, it accepts strictly ascending or strictly descending
        /// order, chosen by comparing station 1 with station 4. Only fields 2 and 3 get error
        /// texts. Trace for 10, 30, 20, 40: the first check 30 &lt;= 10 fails, then 30 &gt;= 20
        /// holds, so field 2 is flagged. Trace for 40, 30, 20, 10: the descending branch is taken,
        /// every check fails, and the method returns true. With fewer than four entries, each empty
        /// field is marked as required instead.
        /// </summary>
        private bool testStationValues()
        {
            bool error = false;
            // The count comes from the shared list that CheckAndDraw filled, not from the text
            // fields directly.
            if (TorlaVia.Fachkonzept._Instance.ism._StationsBereich.Count == 4)
            {
                if (_Station1 <= _Station4)
                {
                    if (_Station2 <= _Station1)
                    {
                        textEditStation2.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation2.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station2 >= _Station3)
                    {
                        textEditStation2.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation2.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station2 >= _Station4)
                    {
                        textEditStation2.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation2.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station3 <= _Station1)
                    {
                        textEditStation3.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation3.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station3 <= _Station2)
                    {
                        textEditStation3.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation3.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station3 >= _Station4)
                    {
                        textEditStation3.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation3.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                }
                else if (_Station1 > _Station4)
                {
                    if (_Station2 >= _Station1)
                    {
                        textEditStation2.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation2.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station2 <= _Station3)
                    {
                        textEditStation2.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation2.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station2 <= _Station4)
                    {
                        textEditStation2.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation2.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station3 >= _Station1)
                    {
                        textEditStation3.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation3.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station3 >= _Station2)
                    {
                        textEditStation3.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation3.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                    else if (_Station3 <= _Station4)
                    {
                        textEditStation3.ErrorText = "Die Stationen müssen aufsteigend sortiert sein.";
                        textEditStation3.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                        error = true;
                    }
                }
            }
            else
            {
                if (textEditStation1.Text == "")
                {
                    textEditStation1.ErrorText = "Erforderliche Eingabe!";
                    textEditStation1.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
                if (textEditStation2.Text == "")
                {
                    textEditStation2.ErrorText = "Erforderliche Eingabe!";
                    textEditStation2.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
                if (textEditStation3.Text == "")
                {
                    textEditStation3.ErrorText = "Erforderliche Eingabe!";
                    textEditStation3.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
                if (textEditStation4.Text == "")
                {
                    textEditStation4.ErrorText = "Erforderliche Eingabe!";
                    textEditStation4.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                    error = true;
                }
            }
            if (error)
                return false;
            return true;
        }

        /// <summary>
        /// Strips a trailing 'm' and adds 0,01. For example, "1,5m" becomes "1,51" in a comma
        /// culture, without the unit. Writing Text raises the height change handler, which
        /// recalculates the copy. Text that does not parse leaves the field unchanged.
        /// </summary>
        private void simpleButtonHeightPlus_Click(object sender, System.EventArgs e)
        {
            double value = 0;
            if (double.TryParse(textEditHeightValue.Text.TrimEnd('m'), out value))
            {
                textEditHeightValue.Text = (value + 0.01).ToString();
            }
        }

        private void simpleButtonHeightMinus_Click(object sender, System.EventArgs e)
        {
            double value = 0;
            if (double.TryParse(textEditHeightValue.Text.TrimEnd('m'), out value))
            {
                textEditHeightValue.Text = (value - 0.01).ToString();
            }
        }

        /// <summary>
        /// Steps the slope by one whole percent. "5%" becomes "6", and the slope change handler
        /// then recalculates the copy.
        /// </summary>
        private void simpleButtonSlopePlus_Click(object sender, System.EventArgs e)
        {
            double value = 0;
            if (double.TryParse(textEditSlopeValue.Text.TrimEnd('%'), out value))
            {
                textEditSlopeValue.Text = (value + 1).ToString();
            }
        }

        private void simpleButtonSlopeMinus_Click(object sender, System.EventArgs e)
        {
            double value = 0;
            if (double.TryParse(textEditSlopeValue.Text.TrimEnd('%'), out value))
            {
                textEditSlopeValue.Text = (value - 1).ToString();
            }
        }

        /// <summary>
        /// Keeps exactly one of the two boxes checked. Unchecking height checks slope, whose
        /// handler applies slope mode. Checking height unchecks slope; slope's handler then sets
        /// height to checked again, but height already is, so no further event fires, and height
        /// mode is applied here.
        /// </summary>
        private void checkEditHeight_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkEditHeight.Checked)
            {
                checkEditSlope.Checked = false;
                setControls(true);
            }
            else
            {
                checkEditSlope.Checked = true;
            }
        }

        /// <summary>
        /// Mirrors the height handler, so the user switches modes by checking either box.
        /// </summary>
        private void checkEditSlope_CheckedChanged(object sender, System.EventArgs e)
        {
            if (checkEditSlope.Checked)
            {
                checkEditHeight.Checked = false;
                setControls(false);
            }
            else
            {
                checkEditHeight.Checked = true;
            }
        }

        /// <summary>
        /// Applies the current value of the chosen mode to the copy at once. The flag passed to
        /// calcRegionHeight is false for a height and true for a slope. The method then enables
        /// only that mode's editor and step buttons and disables the other mode's.
        /// </summary>
        private void setControls(bool height)
        {
            double value = 0;
            if (height)
            {
                if (double.TryParse(textEditHeightValue.Text.TrimEnd('m'), out value))
                {
                    TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceCopy.calcRegionHeight(value, false);
                    CheckAndDraw();
                }
                textEditHeightValue.Enabled = true;
                simpleButtonHeightPlus.Enabled = true;
                simpleButtonHeightMinus.Enabled = true;

                textEditSlopeValue.Enabled = false;
                simpleButtonSlopePlus.Enabled = false;
                simpleButtonSlopeMinus.Enabled = false;
            }
            else
            {
                if (double.TryParse(textEditSlopeValue.Text.TrimEnd('%'), out value))
                {
                    TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceCopy.calcRegionHeight(value, true);
                    CheckAndDraw();
                }

                textEditHeightValue.Enabled = false;
                simpleButtonHeightPlus.Enabled = false;
                simpleButtonHeightMinus.Enabled = false;

                textEditSlopeValue.Enabled = true;
                simpleButtonSlopePlus.Enabled = true;
                simpleButtonSlopeMinus.Enabled = true;
            }
        }

        /// <summary>
        /// Commits the edited copy to the active surface, refreshes it, restores the ribbon and
        /// surface manager, and closes the panel.
        /// </summary>
        private void simpleButtonOK_Click(object sender, System.EventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ism._ActSurface.useCopy();
            TorlaVia.Fachkonzept._Instance.refreshSurface();
            enableControls(true);
            TorlaVia.Fachkonzept._Instance.removeControlFromDockPanel();
            _Save = false;
        }

        /// <summary>
        /// Discards the edited copy by setting it to null, so the active surface keeps its previous
        /// state; refresh and teardown then run as in OK.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, System.EventArgs e)
        {
            TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceCopy = null;
            TorlaVia.Fachkonzept._Instance.refreshSurface();
            enableControls(true);
            TorlaVia.Fachkonzept._Instance.removeControlFromDockPanel();
            _Save = false;
        }

        /// <summary>
        /// A slope outside -100 to 100 only shows an error and leaves the copy untouched. A slope
        /// in range clears all errors and recalculates; for example, "25%" leads to
        /// calcRegionHeight(25, true). Text that does not parse, such as a lone "-", does nothing.
        /// </summary>
        private void textEditSlopeValue_EditValueChanged(object sender, System.EventArgs e)
        {
            double slope;
            if (double.TryParse(textEditSlopeValue.Text.TrimEnd('%'), out slope))
            {
                if (slope < -100 || slope > 100)
                    dxErrorProvider.SetError(textEditSlopeValue, "Bitte Bösch-Verhältnis zwischen -100% & 100% angeben");
                else
                {
                    dxErrorProvider.ClearErrors();
                    TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceCopy.calcRegionHeight(slope, true);
                    CheckAndDraw();
                }
            }
        }

        /// <summary>
        /// Has no range check. Any parsable height, with the 'm' removed, is applied to the copy
        /// and redrawn.
        /// </summary>
        private void textEditHeightValue_EditValueChanged(object sender, System.EventArgs e)
        {
            double height;
            if (double.TryParse(textEditHeightValue.Text.TrimEnd('m'), out height))
            {
                TorlaVia.Fachkonzept._Instance.ism._ActSurface._SurfaceCopy.calcRegionHeight(height, false);
                CheckAndDraw();
            }
        }

        /// <summary>
        /// Switches the ribbon functions and the surface manager together. Continue disables them
        /// for the editing session, and OK or Cancel enables them again.
        /// </summary>
        private void enableControls(bool enable)
        {
            xRibbonSurfaceManager_Funktionen._Instance.enableRibbonControl(enable);
            xctrlSurfaceManager._Instance.enableControl(enable);
        }
    }
}
