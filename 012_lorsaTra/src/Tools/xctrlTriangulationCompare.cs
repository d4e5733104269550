/*
 * Shows two horizon objects side by side: SetCalculationData stores them, and on Load each
 * horizon's triangulation is prepared and its hull data calculated before both are shown in the
 * two property grids. SetCalculationData must run before the control loads, because the Load
 * handler dereferences both fields.
 */
using DevExpress.XtraEditors;
using System;
using System.Windows.Forms;
using zalroRia;
using bridaVik.DataStructures;
using solsaBex;

namespace lorsaTra.Tools {
    public partial class xctrlTriangulationCompare: XtraUserControl {
        /// <summary>
        /// Both stay null until SetCalculationData is called.
        /// </summary>
        private dgmHorizon OriginalHorizonONE, OriginalHorizonTWO;

        TriangulationToolConnectObjectsNEWSOLUTION CorrectionTool = new TriangulationToolConnectObjectsNEWSOLUTION();


        public xctrlTriangulationCompare() {
            InitializeComponent();
        }

        public void SetCalculationData(dgmHorizon dgmONE, dgmHorizon dgmTWO) {
            OriginalHorizonONE = dgmONE;
            OriginalHorizonTWO = dgmTWO;
        }

        public void ResetCalculationData() {
            
        }

        
        /// <summary>
        /// The direct parent must be a Form, or this cast throws.
        /// </summary>
        private void simpleButton_CLOSE_Click(object sender, EventArgs e) {
            ((Form)this.Parent).Close();

        }

        /// <summary>
        /// For each horizon, the triangulation container is prepared before the hull data is
        /// calculated.
        /// </summary>
        private void xctrlTriangulationCompare_Load(object sender, EventArgs e) {
            ((TriangulationContainer)OriginalHorizonONE.InternalTriangulation).SetCalculationData();
            OriginalHorizonONE.PerformCalculateHullData();
            ((TriangulationContainer)OriginalHorizonTWO.InternalTriangulation).SetCalculationData();
            OriginalHorizonTWO.PerformCalculateHullData();

            // These explicit casts throw at runtime if a horizon does not implement
            // isl_interface_property.
            xctrlPropertyGrid_ONE.SetPropertyObject((isl_interface_property)OriginalHorizonONE);
            xctrlPropertyGrid_TWO.SetPropertyObject((isl_interface_property)OriginalHorizonTWO);
            
        }

        private void simpleButton_CREATE_DGM_Click(object sender, EventArgs e) {
            
        }
    }
}
