/*
 * Shows a choice of which surface a position is assigned to, using four check edits that share one
 * radio group, plus OK and Cancel. The constructor stores the Sparte, the Load handler adapts the
 * caption and visible options to it and preselects the top surface, and OK maps the checked option
 * to PositionType and sets IsOK before closing the control. IsOK and PositionType are public so
 * they can be read after the control closes.
 */
using DevExpress.XtraEditors;
using static solsaBex.garvotor_interface_oberbauten3D_Definition;
using torviVik;
using garvotor_Imagemanagement;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace norsaNo
{
    public partial class xctrlFlaechenpositionszuordnung : XtraUserControl
    {
        /// <summary>
        /// Stays false when the control is closed with Cancel, so PositionType then keeps its
        /// default of Oberflaeche.
        /// </summary>
        public bool IsOK = false;
        private Sparte Sparte = Sparte.RaumObjekt;
        /// <summary>
        /// This default is kept if none of the four options is checked when OK is pressed.
        /// </summary>
        public GARVOTOR_PositionList.Typ PositionType = GARVOTOR_PositionList.Typ.Oberflaeche;
        #region Init



        public xctrlFlaechenpositionszuordnung(
    Sparte sparte 
            )
        {
            InitializeComponent();
            setIcons();
            Sparte = sparte;
        }
        #endregion


        #region setIcons
        private void setIcons()
        {
           simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(DefaultImageManamgementIcons.ok, true, 24, 24);
            simpleButtonCancel.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(DefaultImageManamgementIcons.abbruch, true, 24, 24);
        }
        #endregion

        private void xctrlFlaechenpositionszuordnung_Load(object sender, EventArgs e)
        {
            // For any other Sparte value, neither branch runs and all four options stay visible.
            if (Sparte == Sparte.RaumObjekt)
            {
                checkEditOberflaeche.Text = "Oberseite (Belag)";
                lc_checkEditUnterseite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                lc_checkEditBenutzerFormel.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            } 
            else if (Sparte == Sparte.Graben)
            {
                checkEditOberflaeche.Text = "Oberserite (Gelände)";
                lc_checkEditUnterseite.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                lc_checkEditMittlereFlaeche.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
            // Because all four edits share one radio group, this preselection means OK normally
            // finds one checked option.
            checkEditOberflaeche.Checked = true;
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // Only one option in the shared radio group can be checked at a time, so the order of
            // these tests matters only if that grouping changes.
            if (checkEditOberflaeche.Checked)
            {
                PositionType = GARVOTOR_PositionList.Typ.Oberflaeche;
            }
            else if (checkEditUnterseite.Checked)
            {
                PositionType = GARVOTOR_PositionList.Typ.Unterseite;
            }
            else if(checkEditBenutzerFormel.Checked)
            {
                PositionType = GARVOTOR_PositionList.Typ.Formel;
            }
            else if (checkEditMittlereFlaeche.Checked)
            {
                PositionType = GARVOTOR_PositionList.Typ.MittlereFlaeche;
            }
            IsOK = true;
            garvotorForm.CloseForm(this); 
        }

        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            // Closes the control without setting IsOK, so it stays false.
            garvotorForm.CloseForm(this);
        }
    }
}
