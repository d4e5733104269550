/*
 * Lets the user edit a text style through three editors for color, font name and size, and can
 * open the shared main dialog to pick a style there. currentTextStyle holds the style on display.
 * The CurrentTextStyle setter, the style button and Load copy its size, color and font name into
 * the editors. GetOrCreateTextStyle works the other way: it builds a new style from the editor
 * values and passes it to the style management, which returns the style. The style button row is
 * shown or hidden by StilverwaltungEinAusblenden or the Stilverwaltung property.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace MelreRen
{
    public partial class xctrlTextEnter : DevExpress.XtraEditors.XtraUserControl
    {

        ObreDex.GARVOTORStyleText currentTextStyle = new ObreDex.GARVOTORStyleText();
        public xctrlTextEnter()
        {
            InitializeComponent();
            setIcons();
        }


        public ObreDex.GARVOTORStyleText CurrentTextStyle
        {
            set
            {
                // A null value is ignored, so the stored style and the editors keep their previous
                // state.
                if (value == null) return;
                currentTextStyle = value;
                SetDataFromStyle();

            }
            get
            {
                return currentTextStyle;
            }

        }

        private void setIcons()
        {
            simpleButtonText.Image = garvotor_Imagemanagement.Management._Instance.GetImage("format-text-color-7.png", true, 24, 24);
        }
        private void simpleButtonText_Click(object sender, EventArgs e)
        {
            // The dialog is switched to text styles before it is shown. dialogResult is not
            // checked, so the dialog's CurrentTextStyle replaces currentTextStyle however the
            // dialog was closed.
            MainForm._Instance.initializeTabControl(ObreDex.StyleTypes.Text);
            DialogResult dialogResult = MainForm._Instance.ShowDialog();

            currentTextStyle = MainForm._Instance.CurrentTextStyle;

            // If the dialog gives back null, the field stays null and the editors keep their
            // values.
            if (currentTextStyle != null)
            {
                colorPickEditText.Color = currentTextStyle.Textfarbe;
                fontEditText.EditValue = currentTextStyle.Textart.Name;
                spinEditTextSize.Value = (decimal)currentTextStyle.textFont.Size;

            }
        }

        public ObreDex.GARVOTORStyle GetOrCreateTextStyle()
        {

            ObreDex.GARVOTORStyleText stile = new ObreDex.GARVOTORStyleText();
            // The font is sized in world units from the spin editor; for example, 12 gives a
            // 12-unit font with the name taken from the font editor.
            stile.Textart = new System.Drawing.Font(fontEditText.EditValue.ToString(), float.Parse(spinEditTextSize.Value.ToString()), GraphicsUnit.World);
            stile.Textfarbe = colorPickEditText.Color;
            return ObreDex.StyleManagement._Instance.GetOrCreateTextStyle(stile);
        }

        private void xctrlTextEnter_Load(object sender, EventArgs e)
        {
            // Only the style button can leave the field null, because the field starts with a new
            // style and the setter rejects null.
            if (currentTextStyle == null)
            {
                fontEditText.EditValue = "Arial";
                colorPickEditText.Color = System.Drawing.Color.Black;
                spinEditTextSize.Value = 0.4M;
            }
            else
            {
                SetDataFromStyle();
            }
        }

        private void spinEditTextSize_EditValueChanged(object sender, EventArgs e)
        {

        }

        private void SetDataFromStyle()
        {
            spinEditTextSize.Value = (decimal)currentTextStyle.textFont.Size;
            colorPickEditText.Color = currentTextStyle.textStyleColor;
            fontEditText.EditValue = currentTextStyle.textFont.Name;
        }

        public void StilverwaltungEinAusblenden(bool einblenden)
        {
            if (einblenden)
            {
                layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
            }
            else
            {
                layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
            }
        }

        //EigeneOptionen
        [Category("GARVOTOR Optionen"), Description("Button \"Stilverwaltung einblenden\" aktiv")]
        public bool Stilverwaltung
        {
            set
            {
                if (value)
                {
                    layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Always;
                }
                else
                {
                    layoutControlItem1.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
                }
            }

            get
            {
                // Only the Always state counts as shown; any other visibility reads as false.
                if (layoutControlItem1.Visibility == DevExpress.XtraLayout.Utils.LayoutVisibility.Always)
                {
                    return true;
                }
                else
                {
                    return false;
                }

            }
        }
    }
}
