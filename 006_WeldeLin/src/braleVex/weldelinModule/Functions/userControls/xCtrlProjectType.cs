/*
 * Offers a radio group with the two project types, starting at index 0. Every index change raises
 * SeletetedTypeChanged with this control as the sender. ProjectTyp maps index 1 to Neuzustand and
 * any other index, including -1, to Urgelaende.
 */
using System;
using DevExpress.XtraEditors;
using WeldeLin;

namespace braleVex.weldelinModule.Functions.userControls
{
    /// <summary>
    /// Choice of the project type: building to the existing terrain or to the new state.
    /// </summary>
    public class xCtrlProjectType : XtraUserControl
    {
        private readonly RadioGroup radioType = new RadioGroup();

        public event EventHandler SeletetedTypeChanged;

        public xCtrlProjectType()
        {
            radioType.SetBounds(8, 8, 400, 60);
            radioType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(OkNewType.Urgelaende, "Bestand: Urgelände"));
            radioType.Properties.Items.Add(new DevExpress.XtraEditors.Controls.RadioGroupItem(OkNewType.Neuzustand, "Neubau: Linie Deckel-Deckel"));
            // The index is set before the handler is attached, so construction raises no
            // SeletetedTypeChanged.
            radioType.SelectedIndex = 0;
            radioType.SelectedIndexChanged += (s, e) => SeletetedTypeChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(radioType);
        }

        public OkNewType ProjectTyp => radioType.SelectedIndex == 1 ? OkNewType.Neuzustand : OkNewType.Urgelaende;
    }
}
