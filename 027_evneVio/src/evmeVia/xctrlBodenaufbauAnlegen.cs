/*
 * Control for creating a floor build-up: the user enters a name and picks a layer definition, then
 * confirms with the button. On load, setValues fills in the next suggested component name and
 * loads the layer list for floor build-ups. The click handler checks the name and the layer
 * choice, marks each failing input, and only when both pass calls createBodenaufbau. It then calls
 * setValues again so the control is ready for the next entry.
 */
using DevExpress.XtraEditors;
using solsaBex;
using evneVio;
using solvino;
using garvotor_Imagemanagement;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace evmeVia
{
    public partial class xctrlBodenaufbauAnlegen : XtraUserControl
    {
        /// <summary>
        /// Replaced with a new instance in setValues after each creation, so every call to
        /// createBodenaufbau gets its own object.
        /// </summary>
        private HB_Bauteil currentGround;
        private HB_GeoBodenaufbau currentGeoGround;
        private DevExpress.XtraLayout.LayoutControl layoutControl1;
        private DevExpress.XtraLayout.LayoutControlGroup layoutControlGroup1;
        private TextEdit textEditName;
        private DevExpress.XtraLayout.LayoutControlItem lc_textEditName;
        private SimpleButton simpleButtonPickRaum;
        private DevExpress.XtraLayout.LayoutControlItem lc_simpleButtonPickRaum;
        private DevExpress.XtraLayout.EmptySpaceItem emptySpaceItem1;
        private xctrlLayerSelection xctrlLayerSelectionBodenaufbau;
        private DevExpress.XtraLayout.LayoutControlItem lc_xctrlLayerSelection1;

        public xctrlBodenaufbauAnlegen()
        {
            InitializeComponent();
            setIcons();
        }
        private void setIcons()
        {
            simpleButtonPickRaum.ImageOptions.Image = Management._Instance.GetImage("uiIcon.Hochbau.HBkonstruktion.ico", true, 24, 24);
        }

        private void xctrlBodenaufbauAnlegen_Load(object sender, EventArgs e)
        {
            setValues();
        }

        /// <summary>
        /// Runs on load and after each successful creation, clearing the entered state.
        /// </summary>
        private void setValues()
        {
            currentGround = new HB_Bauteil();
            currentGeoGround = null;
            textEditName.Text = Fachkonzept._Instance.getNextBauteilName();
            xctrlLayerSelectionBodenaufbau.loadLayerData(garvotor_interface_oberbauten3D_Definition.HB_ObjectType.Bodenaufbau);
        }

        private void textEditName_EditValueChanged(object sender, EventArgs e)
        {
            // Clears the error set by the click handler as soon as the user edits the name.
            textEditName.ErrorText = "";
        }

        private void simpleButtonPickRaum_Click(object sender, EventArgs e)
        {
            var selBodenbelag = xctrlLayerSelectionBodenaufbau.GetSelectedLayerDef();

            // Every check runs even after a failure, so all invalid inputs are marked at once.
            bool allDataOK = true;

            if (textEditName.Text == "")
            {
                textEditName.ErrorText = "Bitte geben Sie einen Namen ein.";
                textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                allDataOK = false;
            }
            else if (Fachkonzept._Instance.ExistRoomName(textEditName.Text))
            {
                textEditName.ErrorText = "Es existiert bereits ein Bauteil mit diesem Namen.";
                textEditName.ErrorIconAlignment = ErrorIconAlignment.MiddleLeft;
                allDataOK = false;
            }
            else
            {
                textEditName.ErrorText = "";
            }

            // No selected layer is an error, since its ID is needed for creation.
            if (selBodenbelag == null)
            {
                xctrlLayerSelectionBodenaufbau.setError();
                allDataOK = false;
            }
            else
            {
                xctrlLayerSelectionBodenaufbau.removeError();
            }

            if (allDataOK)
            {
                currentGeoGround = new HB_GeoBodenaufbau();
                // selBodenbelag is non-null here, because a null selection sets allDataOK to
                // false.
                Fachkonzept._Instance.createBodenaufbau(textEditName.Text, selBodenbelag.ID, currentGround, currentGeoGround);
                setValues();
            }
        }
    }
}
