/*
 * A single shared panel for creating and changing free texts. The user enters a string, an angle
 * in degrees, a text layer, a style, frame and fill colours and a pointer-line switch, and the
 * buttons pass these to a nested tool object. That tool, through its Control field, also writes a
 * picked text's properties back into the same editors. The tool is created and connected before
 * InitializeComponent runs. On Load, icons are set, the style management of the text entry control
 * is hidden, and the layer list is filled.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using fennoNor;
using BralaVel;
using ObreDex;
using MelreRen;
using DevExpress.XtraEditors;
using garvotor_Imagemanagement;
using fenreNo;


namespace lorsaTra
{
    public partial class xctrlKonstruktionFreierTexte : XtraUserControl
    {
        /// <summary>
        /// Links both ways: this panel calls the tool, and the tool's SetTextUI writes into this
        /// panel's editors.
        /// </summary>
        private localBaseModulePointEditUI uiconnection;

        private xctrlKonstruktionFreierTexte()
        {
            uiconnection = new localBaseModulePointEditUI();
            uiconnection.EstablishConnection();
            uiconnection.Control = this;
            InitializeComponent();

            this.layoutControlMain.BestFit();
        }

        /// <summary>
        /// Filled on the first read of _Instance; every later read returns that same panel, so its
        /// editor state persists between uses.
        /// </summary>
        private static xctrlKonstruktionFreierTexte _instance;
        public static xctrlKonstruktionFreierTexte _Instance
        {
            get
            {
                if (_instance == null) _instance = new xctrlKonstruktionFreierTexte();
                return _instance;
            }
        }


        private void setIcons()
        {
            but_TextAuswaehlen.ImageOptions.Image = Management._Instance.GetImage(ModulIcons.Icon_121097_ModulKonstruktionFreierText30, true, 24, 24);
            but_Anlegen.ImageOptions.Image = Management._Instance.GetImage(ModulIcons.Icon_4316_Speichern, true, 24, 24);
            but_Aendern.ImageOptions.Image = Management._Instance.GetImage(ModulIcons.Icon_121144_ModulKonstruktionFreierText23, true, 24, 24);
        }

        private void but_Anlegen_Click(object sender, EventArgs e)
        {
            // Empty text does nothing silently, while a missing layer shows a message instead.
            if (this.memoEditText.Text.Length > 0)
            {
                if (this.comboBoxEditTextebene.Text.Length > 0)
                {
                    GARVOTORStyleText stileigenschaften = (GARVOTORStyleText)xctrlTextEnter.GetOrCreateTextStyle();
                    uiconnection.AddText(this.memoEditText.Text, getAngle(), stileigenschaften, comboBoxEditTextebene.Text,
                        checkEditRahmen.Checked, colorEditFuellfarbe.Color, colorEditFarbeUmrandung.Color, checkEditZeigerlinie.Checked);

                    // The layer list is refilled after adding, then the name of the tool's current
                    // TextLayer is selected, or null if it has none.
                    loadTextLayer();
                    comboBoxEditTextebene.SelectedItem = uiconnection.TextLayer?.Name;

                }
                else
                {
                    garvotorMessageBox.ShowMessage("Für den zu erstellenden Text wurde keine Ebene festgelegt.", "keine Textebene", new System.Windows.Forms.DialogResult[] { System.Windows.Forms.DialogResult.OK }, IconTypes.Information, null);
                }
            }
        }

        private void but_Aendern_Click(object sender, EventArgs e)
        {
            // Unlike creating, changing passes no layer, so the layer combo has no effect on an
            // existing text.
            if (this.memoEditText.Text.Length > 0)
            {
                GARVOTORStyleText stileigenschaften = (GARVOTORStyleText)xctrlTextEnter.GetOrCreateTextStyle();
                uiconnection.ChangeText(this.memoEditText.Text, getAngle(), stileigenschaften,
                    checkEditRahmen.Checked, colorEditFuellfarbe.Color, colorEditFarbeUmrandung.Color, checkEditZeigerlinie.Checked);
            }
        }

        /// <summary>
        /// Converts the degree value typed in the angle box to radians. For example, "90" gives 90
        /// / 180 · π ≈ 1.5708.
        /// </summary>
        private double getAngle()
        {
            double result = 0;
            garvotorFormat.TryParse(this.textEditAngle.Text, out result);
            return (result / 180 * Math.PI);
        }

        private void but_TextAuswaehlen_Click(object sender, EventArgs e)
        {
            uiconnection.SelectText();
            // The angle string from the tool goes straight into the box and is parsed again by
            // getAngle on the next create or change.
            this.textEditAngle.Text = uiconnection.getCurrentAngle();
        }

        private void xctrlKonstruktionFreierTexte_Load(object sender, EventArgs e)
        {
            setIcons();
            xctrlTextEnter.StilverwaltungEinAusblenden(false);
            loadTextLayer();
        }

        private void loadTextLayer()
        {
            //Ebenen laden
            this.comboBoxEditTextebene.Properties.Items.Clear();
            // Cleared first, so repeated loads after each create do not duplicate entries.
            this.comboBoxEditTextebene.Properties.Items.AddRange(uiconnection.GetTextLayerList());
        }

        public class localBaseModulePointEditUI : ixderen.TextFunctions.baseModuleTextTool
        {
            public xctrlKonstruktionFreierTexte Control;

            public localBaseModulePointEditUI() : base() { }

            /// <summary>
            /// The layer is chosen by MainLayer.FileName, so it only shows as selected if the combo
            /// list holds exactly that string.
            /// </summary>
            public override void SetTextUI(CAD_Text textobj)
            {
                Control.memoEditText.Text = textobj.TextString;
                Control.comboBoxEditTextebene.SelectedItem = textobj.MainLayer.FileName;
                Control.xctrlTextEnter.CurrentTextStyle = textobj.StyleText;
                Control.checkEditRahmen.Checked = textobj.DrawBackground;
                Control.colorEditFuellfarbe.Color = textobj.BackgroundColor;
                Control.colorEditFarbeUmrandung.Color = textobj.FrameBorderColor;
                Control.checkEditZeigerlinie.Checked = textobj.DrawTextLine;
            }
        }
    }
}
