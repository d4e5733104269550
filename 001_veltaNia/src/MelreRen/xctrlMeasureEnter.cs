/*
 * Edits a measure style with DevExpress editors: colour, font, text size, line width and a style
 * picked from an image combo box. Load fills the editors with defaults and builds combo items with
 * drawn previews. SetDataFromStyle copies a style object into the editors, either when
 * CurrentMeasureStyle is assigned or after the MainForm style dialog closes.
 * GetOrCreateMeasureStyle reads the editors back into a new style and passes it to
 * StyleManagement. MeasureStyleList maps combo indices to enum values and stays empty until Load
 * has run.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace MelreRen
{
    public partial class xctrlMeasureEnter : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// The style last copied into the editors; GetOrCreateMeasureStyle reads the editors
        /// instead and does not update this field.
        /// </summary>
        ObreDex.GARVOTORStyleMeasure currentMeasureStyle = new ObreDex.GARVOTORStyleMeasure();
        
        /// <summary>
        /// Filled by FillLinetype in combo item order, so combo index i corresponds to
        /// MeasureStyleList[i].
        /// </summary>
        private List<ObreDex.MeasureStyle> MeasureStyleList = new List<ObreDex.MeasureStyle>();

        public xctrlMeasureEnter()
        {
            InitializeComponent();
            setIcons();
        }

        public ObreDex.GARVOTORStyleMeasure CurrentMeasureStyle
        {
            get { return currentMeasureStyle; }
            // Assigning pushes the style into the editors at once; a null value changes no editor.
            set { currentMeasureStyle = value; SetDataFromStyle(); }
        }

        void setIcons()
        {
            // Loads a 24x24 icon; the as-cast yields null if the result is not an Image.
            simpleButtonMeasure.Image = garvotor_Imagemanagement.Management._Instance.GetImage("GenerateDimension.png", true, 24, 24) as System.Drawing.Image;
        }

        private void simpleButtonMeasure_Click(object sender, EventArgs e)
        {
            MainForm._Instance.initializeTabControl(ObreDex.StyleTypes.Measure);
            // The dialog result is not consulted: MainForm's CurrentMeasureStyle is adopted
            // however the dialog closes.
            DialogResult result = MainForm._Instance.ShowDialog();
            
            currentMeasureStyle = MainForm._Instance.CurrentMeasureStyle;

            SetDataFromStyle();
        }

        public ObreDex.GARVOTORStyle GetOrCreateMeasureStyle()
        {
            ObreDex.GARVOTORStyleMeasure MeasureStyleNeu = new ObreDex.GARVOTORStyleMeasure();

            MeasureStyleNeu.Linienfarbe = colorPickEditMeasure.Color;
            // The font's em size comes from the text-size spinner, so it equals Textgroesse; for
            // example, "Arial" at 0.4 gives an Arial font of size 0.4.
            MeasureStyleNeu.Textart = new System.Drawing.Font(fontEditMeasure.EditValue.ToString(), float.Parse(spinEditMeasureFontSize.Value.ToString()));
            MeasureStyleNeu.Linienbreite = float.Parse(spinEditMeasureSize.Value.ToString());
            MeasureStyleNeu.Textgroesse = float.Parse(spinEditMeasureFontSize.Value.ToString());
            
            // Throws if Load has not filled MeasureStyleList or if nothing is selected (index -1).
            MeasureStyleNeu.Bemassungsart = MeasureStyleList[imageComboBoxEditMeasureStyle.SelectedIndex];

            // StyleManagement returns the style it keeps, which need not be the MeasureStyleNeu
            // instance built here.
            return ObreDex.StyleManagement._Instance.GetOrCreateMeasureStyle(MeasureStyleNeu);
        }

        #region Methoden für Init

        /// <summary>
        /// The Load defaults replace the designer values (0.1 text size and 0.01 line width). Load
        /// runs when the control is first shown, so a style assigned through CurrentMeasureStyle
        /// before then (as the host's designer does) is overwritten here.
        /// </summary>
        private void xctrlMeasureEnter_Load(object sender, EventArgs e)
        {
            fontEditMeasure.EditValue = "Arial";
            colorPickEditMeasure.Color = System.Drawing.Color.Red;
            
            spinEditMeasureFontSize.Value = 0.4M;
            spinEditMeasureSize.Value = 0.01M;

            FillLinetype();

            // FillLinetype must run first, or index 0 does not exist.
            imageComboBoxEditMeasureStyle.SelectedIndex = 0;
        }
        
        private void FillLinetype()
        {
            RepositoryItemImageComboBox comboBox = this.imageComboBoxEditMeasureStyle.Properties;

            // AddEnum creates one item per enum value, with the value as item Value; the switch
            // below matches the descriptions these items get.
            comboBox.Items.AddEnum(typeof(ObreDex.MeasureStyle));

            // ImageList erstellen
            System.Windows.Forms.ImageList imageList = new System.Windows.Forms.ImageList();
            // Each item's ImageIndex points at the bitmap added in the same loop pass.
            comboBox.SmallImages = imageList;

            // Cleared so indices restart at 0 in step with the combo items.
            MeasureStyleList.Clear();

            // Schleife für jedes Item im ComboBox
            foreach (var item in comboBox.Items)
            {
                // Ein Bild erstellen (32x16 Pixel)
                int width = 32; // Breite des Bildes
                int height = 16; // Höhe des Bildes
                Bitmap image = new Bitmap(width, height);

                // Zeichnen Sie das Bild für die Vorschau
                using (Graphics g = Graphics.FromImage(image))
                {
                    ObreDex.MeasureStyle _MeasureStyle = (ObreDex.MeasureStyle)(item as DevExpress.XtraEditors.Controls.ComboBoxItem).Value;
                    
                    Pen pen = new Pen(System.Drawing.Color.Black);
                    
                    Pen penMain = new Pen(System.Drawing.Color.Black);
                    penMain.Width = 2;
                    penMain.DashStyle = ObreDex.MeasureStyleMethods.GetDashStyle( _MeasureStyle);

                    // Main line runs from x=10 to 32 at y=8 (height/2) with the style's dash
                    // pattern; a 1-pixel tick at x=10 spans the full height.
                    g.DrawLine(penMain, 10, height / 2, width, height / 2);
                    g.DrawLine(pen, 10, 0, 10, height);
                    if (_MeasureStyle == ObreDex.MeasureStyle.DashLimit || _MeasureStyle == ObreDex.MeasureStyle.SolidLimit)
                    {
                        // Limit styles get an extra diagonal from (0,16) to (20,0) that crosses
                        // the tick.
                        g.DrawLine(pen, 0, height, 20, 0);
                    }

                    // Added in item order, which keeps MeasureStyleList aligned with combo
                    // indices.
                    MeasureStyleList.Add(_MeasureStyle);
                }

                // Fügen Sie das Bild zur ImageList hinzu
                imageList.Images.Add(image);

                // Setze den Image-Index des Items
                (item as DevExpress.XtraEditors.Controls.ImageComboBoxItem).ImageIndex = imageList.Images.Count - 1;

                // Replaces listed enum names with German display text; other names stay as they
                // are.
                switch ((item as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Description)
                {
                    case "NichtAusgefuellt":
                        (item as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Description = "Kein Maßstab";
                        break;
                    case "PfeilVoll":
                        (item as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Description = "Pfeil gefüllt";
                        break;
                    case "PfeilRasiert":
                        (item as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Description = "Pfeil leer";
                        break;
                    case "FlacheLinie":
                        (item as DevExpress.XtraEditors.Controls.ImageComboBoxItem).Description = "Linie";
                        break;

                    default: 
                        break;
                }
            }
        }

        #endregion

        #region Get-Methoden
        
        void SetDataFromStyle()
        {
            if (currentMeasureStyle != null)
            {
                colorPickEditMeasure.Color = currentMeasureStyle.Linienfarbe;
                fontEditMeasure.EditValue = currentMeasureStyle.Textart.Name;

                // Rounding to 3 decimals before the decimal cast; for example, a float stored as
                // 0.40000001 shows as 0.4.
                spinEditMeasureFontSize.Value = (decimal)Math.Round(currentMeasureStyle.Textgroesse,3);
                spinEditMeasureSize.Value = (decimal)Math.Round(currentMeasureStyle.Linienbreite, 3);
                

                // Uses the enum's numeric value as the combo index, which holds only if the values
                // run 0..n-1 in the same order as the AddEnum items.
                imageComboBoxEditMeasureStyle.SelectedIndex = (int)currentMeasureStyle.Bemassungsart;
            }
        }

        public void DisableStyleButton()
        {
            // Hides the button's layout item, so the style dialog can no longer be opened from
            // this control.
            layoutControlItemStyleButton.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
        }
        #endregion
    }
}
