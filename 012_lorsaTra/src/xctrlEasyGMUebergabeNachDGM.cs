using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using static calvaTec.FunctionsExport.gmExportToDGM;

namespace lorsaTra
{
    /// <summary>
    /// Settings of the handover of the GM objects to the terrain model: one horizon per object or
    /// all objects on one horizon, and the layer taken (top or bottom). The ribbon reads the choice
    /// from the static properties once the dialog returns OK.
    /// </summary>
    public class xctrlEasyGMUebergabeNachDGM : XtraUserControl
    {
        private readonly RadioGroup radioGroupHorizont = new RadioGroup { Name = "radioGroupHorizont", Dock = DockStyle.Top, Height = 60 };
        private readonly RadioGroup radioGroupSchicht = new RadioGroup { Name = "radioGroupSchicht", Dock = DockStyle.Top, Height = 60 };
        private readonly SimpleButton but_Ausfuehren = new SimpleButton { Name = "but_Ausfuehren", Text = "OK", Dock = DockStyle.Bottom };
        private readonly SimpleButton but_Abbrechen = new SimpleButton { Name = "but_Abbrechen", Text = "Abbrechen", Dock = DockStyle.Bottom };

        public xctrlEasyGMUebergabeNachDGM()
        {
            Name = "xctrlEasyGMUebergabeNachDGM";
            Size = new System.Drawing.Size(360, 180);
            foreach (var value in new[] { EnumUebergabeNachDGMHorizontEinstellung.jedesObjekteInEinHorizont, EnumUebergabeNachDGMHorizontEinstellung.alleObjekteAufEinemHorizont })
                radioGroupHorizont.Properties.Items.Add(new RadioGroupItem(value, value.ToString()));
            foreach (var value in new[] { EnumUebergabeNachDGMSchichtenWahl.obersteSchicht, EnumUebergabeNachDGMSchichtenWahl.untersteSchicht })
                radioGroupSchicht.Properties.Items.Add(new RadioGroupItem(value, value.ToString()));
            // The last choice is offered again; an undefined one as the first item.
            radioGroupHorizont.SelectedIndex = horizont == EnumUebergabeNachDGMHorizontEinstellung.alleObjekteAufEinemHorizont ? 1 : 0;
            radioGroupSchicht.SelectedIndex = schicht == EnumUebergabeNachDGMSchichtenWahl.untersteSchicht ? 1 : 0;
            Controls.AddRange(new Control[] { radioGroupSchicht, radioGroupHorizont, but_Abbrechen, but_Ausfuehren });

            but_Ausfuehren.Click += (s, e) =>
            {
                horizont = (EnumUebergabeNachDGMHorizontEinstellung)radioGroupHorizont.Properties.Items[radioGroupHorizont.SelectedIndex].Value;
                schicht = (EnumUebergabeNachDGMSchichtenWahl)radioGroupSchicht.Properties.Items[radioGroupSchicht.SelectedIndex].Value;
                SurfaceManagement.Functions.CloseParentForm(this, false);
            };
            but_Abbrechen.Click += (s, e) => SurfaceManagement.Functions.CloseParentForm(this, true);
        }

        public static EnumUebergabeNachDGMHorizontEinstellung horizont { get; set; }

        public static EnumUebergabeNachDGMSchichtenWahl schicht { get; set; }
    }
}
