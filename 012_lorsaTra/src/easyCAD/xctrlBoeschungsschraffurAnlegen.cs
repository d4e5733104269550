/*
 * Lets the user pick two lines in the drawing as a top and a bottom edge, then builds a hatching
 * block between them from a typed spacing and a chosen color. The two pick buttons store copies of
 * the selected lines in shared fields, and the create button reads them. Both edges must be picked
 * before the create button adds anything to the model. selectLine runs the interactive pick for
 * both buttons.
 */
using DevExpress.XtraEditors;
using lorlaVex;
using bradeNor;
using lorlaZa;
using System;
using System.Windows.Forms;

namespace lorsaTra.easyCAD
{
    public partial class xctrlBoeschungsschraffurAnlegen : XtraUserControl
    {
        /// <summary>
        /// Null until a pick succeeds; a later successful pick replaces the stored copy, and a
        /// cancelled pick keeps the old one.
        /// </summary>
        private cadDataCurveNamedLineSpecialVersion oberkante = null;
        private cadDataCurveNamedLineSpecialVersion unterkante = null;

        public xctrlBoeschungsschraffurAnlegen()
        {
            InitializeComponent();
            setImages();
        }

        private void setImages()
        {
            simpleButtonOberkanteWaehlen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.C_IM_IMAGENAME, true, 24, 24);
            simpleButtonUnterkanteWaehlen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.C_IM_IMAGENAME, true, 24, 24);
            simpleButtonSchraffurAnlegen.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage(Constants.C_IM_IMAGENAME24, true, 24, 24);
        }

        private void xctrlBoeschungsschraffurAnlegen_Load(object sender, EventArgs e)
        {
            // The numeric mask limits typing, but the create handler still parses Text and rejects
            // anything that fails to parse.
            textEditAbstand.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.Numeric;
            textEditAbstand.Properties.Mask.EditMask = "n";
            textEditAbstand.Properties.Mask.UseMaskAsDisplayFormat = true;
        }

        private void simpleButtonSchraffurAnlegen_Click(object sender, EventArgs e)
        {
            if (oberkante == null)
            {
                MessageBox.Show("Zeichen Sie die Oberkante.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (unterkante == null)
            {
                MessageBox.Show("Zeichen Sie die Unterkante.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The hatch is built before the spacing is checked, but on a parse failure the method
            // returns before AddToModelSpace, so the model stays unchanged.
            cadDataModelContainerSimple simple = cadDataConnection._Instance.GetSimpleModel();
            cadDataBlockEmbankmentHatching hatch = new cadDataBlockEmbankmentHatching();
            hatch.BlockName = "BKBohrprofil";
            hatch._TopLine = oberkante;
            hatch._BottomLine = unterkante;
            double gapDistance;
            // Text is parsed with the current culture, so the decimal separator must match it; the
            // designer default "1" gives a spacing of 1.0.
            if (!double.TryParse(textEditAbstand.Text, out gapDistance))
            {
                MessageBox.Show("Geben Sie einen gültigen Abstand ein.", "Hinweis", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            hatch._GapDistance = gapDistance;
            hatch._LineColor = colorPickEditSchraffurfarbe.Color;
            // Hatch lines are computed before the block enters model space and its drawable
            // objects are added; the redraw and project refresh come last so that they show the
            // new hatch.
            hatch.CalculateHatchingLine();
            simple.AddToModelSpace(hatch);
            hatch.AddDrawableObjects(simple);
            cadDataConnection._Instance.Redraw();
            caltaBex.projectManagermentInterface._Instance.CurrentMasterProject.ForceRefreshCompleteGraficWithCalculation();
        }

        private void simpleButtonOberkanteWaehlen_Click(object sender, EventArgs e)
        {
            cadDataCurveNamedLineSpecialVersion curveLine = selectLine("Bitte wählen Sie die Oberkante aus:");
            if (curveLine == null)
                return;
            oberkante = new cadDataCurveNamedLineSpecialVersion();
            // Wraps a copy of the selected line's geometry in a new object, so the hatch keeps its
            // own line instead of the drawing object the user clicked.
            oberkante.InternalLine = curveLine.InternalLine.CreateCopy();
            oberkante.DrawWithConnectedObject = true;
        }

        private void simpleButtonUnterkanteWaehlen_Click(object sender, EventArgs e)
        {
            cadDataCurveNamedLineSpecialVersion curveLine = selectLine("Bitte wählen Sie die Unterkante aus:");
            if (curveLine == null)
                return;
            unterkante = new cadDataCurveNamedLineSpecialVersion();
            unterkante.InternalLine = curveLine.InternalLine.CreateCopy();
            unterkante.DrawWithConnectedObject = true;
        }

        /// <summary>
        /// Returns the picked line only when the selection ends with InputSelect and the object is
        /// of the line type; any other outcome returns null. The interactive context is closed on
        /// both paths.
        /// </summary>
        private cadDataCurveNamedLineSpecialVersion selectLine(string displayText)
        {
            cadDataCurveNamedLineSpecialVersion returnvalue = null;
            graphicInteractiveContext interContext = ixderen.baseModuleInterface._Instance.graphicConnection.CreateInteractiveContext();
            interContext.DisplayText(displayText);
            interContext.AddSelectionByType(typeof(cadDataCurveNamedLineSpecialVersion));
            InputKind okEvent = interContext.SelectObject();
            if (okEvent == InputKind.InputSelect)
            {
                if (interContext.SelectedObject is cadDataCurveNamedLineSpecialVersion)
                {
                    returnvalue = (cadDataCurveNamedLineSpecialVersion)interContext.SelectedObject;
                }
            }
            interContext.CloseContext();
            return returnvalue;
        }
    }
}
