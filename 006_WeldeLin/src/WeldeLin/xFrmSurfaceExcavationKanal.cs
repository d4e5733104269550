/*
 * Adapts the shared surface-excavation form to a sewer object treated as either a pipe section or
 * a house connection. The constructor hands the object to the base as a sewer interface and sets
 * the node type label from its kind. The copy-properties form, station picking and close handling
 * then work on the same object through the kO property. When a saved pipe section closes with no
 * pending changes, the user is asked about editing its surface inflow, and the pipe options dialog
 * opens before the base close logic runs.
 */
using DevExpress.XtraNavBar;
using torvaRel;
using talneRa;
using solsaBex;
using fennoNor;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace WeldeLin
{
    public class xFrmSurfaceExcavationKanal : xFrmSurfaceExcavationBase
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Initialisiert Windows Designer Unterstützung.
        /// </summary>

        public xFrmSurfaceExcavationKanal(weldelinObjekt kO )
            :base((isl_interface_Sewer)kO )
        {
            InitializeComponent();
            // House connections get "HausanSchlußKnoten" and any other object gets "Knoten".
            objektTyp = kO is GarvotorHausanschluss ? "HausanSchlußKnoten" : "Knoten"; 
        }

        private weldelinObjekt kO
        {
            // The cast has no check, so _currentObject must hold a weldelinObjekt.
            get { return (weldelinObjekt)_currentObject; }
            set { _currentObject = value; }
        }

        

        public static void ShowForm(weldelinObjekt kO ,bool isModal = false)
        {
            // Builds a new form for the object and shows it, non-modal unless isModal is true.
            new xFrmSurfaceExcavationKanal(kO).ShowForm(isModal);
        }

        protected override xFrmCopyPropBase createCopyPropForm(bool isOld)
        {
            return new xFrmCopyPropKanal(kopierFunktion.pipePavement, currentSewerPavement,isOld, kO);
        }

        protected override bool formClosing()
        {
            var p = kO as GarvotorHaltung;
            // The prompt and the options dialog appear only for a pipe section, and only when the
            // form is saved and nothing has changed.
            if(p != null && isSaved)
                if (!somethingHasChanged)
                {
                    if(garvotorMessageBox.ShowMessage("Soll der Flächenzulauf des Kanals bearbeitet werden?") == DialogResult.Yes)
                    {
                        p.setExtendetOptions();
                    }

                    // This dialog opens whether or not the question above was answered Yes.
                    var ro = new frmPipeOptionsDevEx(p).ShowDialog();
                }
            // The base implementation decides the closing result in every case.
            return base.formClosing();
        }

        protected override CommonDataBaseStation pickStation()
        {
            if (kO is GarvotorHaltung)
                return new CommonDataBaseStation(clsInputTestTools.getPickedStation((GarvotorHaltung)kO));
            else
            {
                double station = 0;
                // Any object that is not a pipe section is cast to a house connection, so this
                // method needs one of those two types. If no station is found at the point, a
                // default station is returned.
                if (((GarvotorHausanschluss)kO).getStationAtPoint(out station))
                    return new CommonDataBaseStation(station);
                else return new CommonDataBaseStation();
            }
        }
        /// <summary>
        /// Clean up any resources being used.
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

        #region Vom Windows Form-Designer generierter Code

        
        /// <summary>
        /// Erforderliche Methode für die Designerunterstützung.
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "Flächen an und für Haltungen";
        }

        #endregion


    }
}
