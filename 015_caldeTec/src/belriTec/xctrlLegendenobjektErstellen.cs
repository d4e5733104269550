/*
 * Lets the user configure a new legend object and hands it to `Fachkonzept._Instance` for
 * creation. The Load handler fills the type, text-type and alignment combos and takes the initial
 * text size from `Options`. Choosing an object type reloads the style combo from
 * `StyleManagement`. Changes to the style, text or font combos, the size spinner or the auto-size
 * box rerun `DetectTextSizeError`. That check builds a throwaway legend symbol and measures it
 * against the current legend's cell, showing a warning on the spinner when the text does not fit.
 * OK requires a style, then calls the create method matching the object type.
 */
using ObreDex;
using belriTec;
using talreVio;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace belriTec
{
    public partial class xctrlLegendenobjektErstellen : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// `InitializeComponent` has to run before `SetIcons`, because `simpleButtonOK` is only
        /// created there.
        /// </summary>
        public xctrlLegendenobjektErstellen()
        {
            InitializeComponent();
            SetIcons();
        }

        /// <summary>
        /// Liefert das vom Nutzer gewählte Objekttyp
        /// </summary>
        private GARVOTOR_LegendObject.ObjectType SelectedObjectType
        {
            get { return comboBoxEdit_Type.GetSelectedEnemValue<GARVOTOR_LegendObject.ObjectType>(); }
        }

        /// <summary>
        /// Liefert den Stil, welcher der Nutzer abhängig vom Symboltyp ausgewählt hat
        /// </summary>
        private GARVOTORStyle SelectedStyle
        {
            // Yields null when nothing is selected or the item is not a `GARVOTORStyle`. Both the
            // size check and the OK handler test for this null.
            get { return comboBoxEdit_Style.SelectedItem as GARVOTORStyle ?? null; }
        }

        /// <summary>
        /// Liefert den Stiltext, welcher der Nutzer ausgewählt hat
        /// </summary>
        private GARVOTOR_LegendObject.Styletext SelectedText
        {
            get { return comboBoxEdit_Text.GetSelectedEnemValue<GARVOTOR_LegendObject.Styletext>(); }
        }

        /// <summary>
        /// Liefert die vom Nutzer gesetzte Textgröße
        /// </summary>
        private double SelectedTextSize
        {
            // The spinner's decimal value is converted to double, the type the legend objects and
            // create methods use. The designer caps it at 1000.
            get { return (double)spinEdit_TextSize.Value; }
        }

        /// <summary>
        /// Liefert die vom Nutzer gewählte Textausrichtung
        /// </summary>
        private GARVOTOR_LegendObject.Alignment SelectedAlignment
        {
            get { return comboBoxEdit_TextAlignment.GetSelectedEnemValue<GARVOTOR_LegendObject.Alignment>(); }
        }



        #region Info Management

        private void SetIcons()
        {
            // Requests the image at 24×24 pixels for the OK button.
            simpleButtonOK.ImageOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("new_object" , true , 24 , 24);
        }

        #endregion Info Management

        #region Initialisation

        /// <summary>
        /// Styles are not loaded here. `LoadStyles` runs only from the type combo's
        /// `SelectedIndexChanged` handler. The final line replaces the designer's default size of 1
        /// with the configured table text size.
        /// </summary>
        private void xctrlLegendenobjektErstellen_Load(object sender , EventArgs e)
        {
            LoadObjectTypes();
            LoadTextTypes();
            LoadTextAlignments();
            spinEdit_TextSize.EditValue = Options._Instance.TableTextSize;
        }

        /// <summary>
        /// Laden der gwünschten Objekttypen
        /// </summary>
        private void LoadObjectTypes()
        {
            comboBoxEdit_Type.FillWithEnumValues<GARVOTOR_LegendObject.ObjectType>(GARVOTOR_LegendObject.ObjectType.Area);
        }

        /// <summary>
        /// Laden der verfügbaren Stile
        /// </summary>
        private void LoadStyles()
        {
            // Clearing first stops styles of the previously chosen object type from staying in the
            // list.
            comboBoxEdit_Style.Properties.Items.Clear();

            // The cast on the first arm gives the switch expression the common type
            // `IEnumerable<GARVOTORStyle>`. Any unlisted object type falls back to the surface
            // styles.
            var styles = SelectedObjectType switch
            {
                GARVOTOR_LegendObject.ObjectType.Area => (IEnumerable<GARVOTORStyle>)StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnung,
                GARVOTOR_LegendObject.ObjectType.Line => StyleManagement._Instance.GarvotorLineStyleListOrderByBezeichnung,
                GARVOTOR_LegendObject.ObjectType.Point => StyleManagement._Instance.GarvotorPointStyleListOrderByBezeichnung,
                _ => StyleManagement._Instance.GarvotorSurfaceStyleListOrderByBezeichnung,
            };

            comboBoxEdit_Style.Properties.Items.AddRange(styles.ToArray());

            // An empty style list leaves no selection, so `SelectedStyle` becomes null and OK will
            // show the missing-designation error.
            if (comboBoxEdit_Style.Properties.Items.Count > 0)
                comboBoxEdit_Style.SelectedIndex = 0;
            else
                comboBoxEdit_Style.SelectedIndex = -1;
        }

        /// <summary>
        /// Laden der verfügbaren Stilbezeichnungen
        /// </summary>
        private void LoadTextTypes()
        {
            comboBoxEdit_Text.FillWithEnumValues<GARVOTOR_LegendObject.Styletext>(GARVOTOR_LegendObject.Styletext.Stilname);
        }

        /// <summary>
        /// Laden der Textausrichtungen
        /// </summary>
        private void LoadTextAlignments()
        {
            // Only these three alignments are offered, with `Links` preselected.
            comboBoxEdit_TextAlignment.FillWithEnumValues(
                new GARVOTOR_LegendObject.Alignment[]
                {
                    GARVOTOR_LegendObject.Alignment.Links,
                    GARVOTOR_LegendObject.Alignment.Zentriert,
                    GARVOTOR_LegendObject.Alignment.Rechts
                }
                , GARVOTOR_LegendObject.Alignment.Links);
        }

        #endregion Initialisation

        #region Events

        private void comboBoxEdit_Type_SelectedIndexChanged(object sender , EventArgs e)
        {
            LoadStyles();
        }

        /// <summary>
        /// Shared by the font, text and style combos. The size check runs for all of them. The
        /// style error is cleared only once a non-null style is selected.
        /// </summary>
        private void comboBoxEdit_SelectedIndexChanged(object sender , EventArgs e)
        {
            // Mit dem Auswählen eines neuen Elements wird versucht, die Fehlermeldung zu löschen
            DetectTextSizeError();
            if (sender.Equals(comboBoxEdit_Style))
            {
                if (SelectedStyle is null)
                    return;

                comboBoxEdit_Style.ErrorText = "";
            }
        }

        private void spinEdit_TextSize_EditValueChanged(object sender , EventArgs e)
        {
            // Auf Eingaben reagieren
            DetectTextSizeError();
        }

        /// <summary>
        /// With auto size on, the spinner is disabled and `IsTextSizeValid` returns true at once,
        /// so the warning disappears.
        /// </summary>
        private void checkEdit_AutoTextSize_CheckedChanged(object sender , EventArgs e)
        {
            spinEdit_TextSize.Enabled = !checkEdit_AutoTextSize.Checked;
            DetectTextSizeError();
        }

        /// <summary>
        /// Detektiert, ob der Nutzer eine zu klein eingestellte Textgröße angefragt hat
        /// </summary>
        private void DetectTextSizeError()
        {
            // Festlegen des Icons für Warnungen
            spinEdit_TextSize.ErrorImageOptions.Image = DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider.GetErrorIconInternal(DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
            // The warning icon sits to the left of the spinner.
            spinEdit_TextSize.ErrorImageOptions.Alignment = ErrorIconAlignment.MiddleLeft;


            // An empty `ErrorText` removes the warning. Otherwise the two-line message is shown.
            if (IsTextSizeValid())
                spinEdit_TextSize.ErrorText = string.Empty;
            else
                spinEdit_TextSize.ErrorText = "Textgröße zu klein" + Environment.NewLine + "Bitte passen Sie die Textgröße an!";
        }

        /// <summary>
        /// Ist die aktuell eingestellte Textgröße zu klein?
        /// </summary>
        /// <returns></returns>
        private bool IsTextSizeValid()
        {
            // No warning without a style or with automatic sizing, since there is nothing to
            // measure or the size is chosen automatically.
            if (SelectedStyle is null || checkEdit_AutoTextSize.Checked)
                return true;

            GARVOTOR_LegendSymbol tmp = null;

            // A temporary symbol of the chosen kind is built only to be measured. This method does
            // not hand it to any create call.
            switch (SelectedObjectType)
            {
                case GARVOTOR_LegendObject.ObjectType.Area:
                    tmp = new GARVOTOR_LegendArea();
                    break;
                case GARVOTOR_LegendObject.ObjectType.Line:
                    tmp = new GARVOTOR_LegendLine();
                    break;
                case GARVOTOR_LegendObject.ObjectType.Point:
                    tmp = new GARVOTOR_LegendPoint();
                    break;
                default:
                    break;
            }

            // An unmatched object type leaves no symbol, and that counts as valid.
            if (tmp is null)
                return true;

            tmp.SetStyle(SelectedStyle);
            tmp.TextType = SelectedText;
            tmp.TextAlignment = SelectedAlignment;
            tmp.TextSize = SelectedTextSize;
            tmp.IsAutoTextSize = checkEdit_AutoTextSize.Checked;

            // Prüfen, ob das Objekt eingefügt werden kann
            GARVOTOR_Legend legend = Fachkonzept._Instance.CurrentData.CurrentLegend;
            // Without a current legend there is no cell to compare against, so the size is
            // accepted.
            if (legend is null)
                return true;

            double cellHeight = legend.GetCellHeight();
            double cellWidth = legend.GetCellWidth();

            tmp.SetParentLegend(legend);
            // Legendenobjekt neu berechnen, es wird die Textgröße mittlerweile geändert worden sein
            tmp.CalculateSize(DrawFunctions._Instance._GI.GL);
            tmp.SetCellWidth(cellWidth);

            // The legend's multiplicator for this symbol feeds the width tolerance below.
            double multi = legend.CalculateMultiplicator(tmp);

            double heightAllowed = cellHeight;
            // The permitted width is the text boundary plus half the multiplicator. For example,
            // boundary width 10 and multiplicator 2 give 10 + 0.5 × 2 = 11.
            double widthAllowed = tmp.GetTextBoundary().Width + 0.5 * multi;

            // The text fits only if its height stays within the cell height and its width within
            // the permitted width.
            return tmp.GetTextHeight(true) <= heightAllowed && tmp.GetTextWidth() <= widthAllowed;
        }

        private void simpleButtonOK_Click(object sender , EventArgs e)
        {
            bool success = true;

            // Validiere gewünschte Objektbezeichnung
            if (SelectedStyle is null)
            {
                comboBoxEdit_Style.ErrorText = "Bitte geben Sie eine Objektbezeichnung an";
                comboBoxEdit_Style.ErrorIconAlignment = System.Windows.Forms.ErrorIconAlignment.MiddleLeft;
                success = false;
            }

            // A missing style stops creation here and leaves the error icon on the style combo.
            if (!success)
                return;

            // Each object type calls its own create method with the same five selections. An
            // unmatched type creates nothing.
            switch (SelectedObjectType)
            {
                case GARVOTOR_LegendObject.ObjectType.Area:
                    Fachkonzept._Instance.CreateLegendArea(SelectedStyle , SelectedText , SelectedAlignment , SelectedTextSize , checkEdit_AutoTextSize.Checked);
                    break;
                case GARVOTOR_LegendObject.ObjectType.Line:
                    Fachkonzept._Instance.CreateLegendLine(SelectedStyle , SelectedText , SelectedAlignment , SelectedTextSize , checkEdit_AutoTextSize.Checked);
                    break;
                case GARVOTOR_LegendObject.ObjectType.Point:
                    Fachkonzept._Instance.CreateLegendPoint(SelectedStyle , SelectedText , SelectedAlignment , SelectedTextSize , checkEdit_AutoTextSize.Checked);
                    break;
                default:
                    break;
            }

            // Rerunning the check refreshes the size warning after creation. The warning is
            // advisory and did not prevent the create call above.
            DetectTextSizeError();
        }

        #endregion Events
    }
}
