/*
 * A modal input form. The caller sets volName (optionally with a prompt), the material and the
 * component type, shows the form, and then reads back the properties and isCanceled. isCanceled
 * starts out true and is cleared only by OK with a non-blank name, so closing the form any other
 * way counts as a cancel.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using ObreDex;
using solvino.zalroRia;

namespace lorsaTra.easyDGM
{
    /// <summary>
    /// Name, material and component type of a new volume. A name given as "name;prompt" shows the
    /// prompt above the proposed name. OK takes the values; closed otherwise, isCanceled stays set.
    /// </summary>
    public class xFrmNewVolume : DevExpress.XtraEditors.XtraForm
    {
        private readonly LabelControl labelControlPrompt = new LabelControl { Name = "labelControlPrompt", Dock = DockStyle.Top };
        private readonly TextEdit textEditName = new TextEdit { Name = "textEditName", Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditMaterial = new ComboBoxEdit { Name = "comboBoxEditMaterial", Dock = DockStyle.Top };
        private readonly ComboBoxEdit comboBoxEditComponentType = new ComboBoxEdit { Name = "comboBoxEditComponentType", Dock = DockStyle.Top };
        private readonly SimpleButton simpleButtonOK = new SimpleButton { Name = "simpleButtonOK", Text = "OK", Dock = DockStyle.Bottom };

        public xFrmNewVolume()
        {
            Name = "xFrmNewVolume";
            // Set before the form is shown, so closing it by the title bar or Escape leaves the
            // form marked as cancelled.
            isCanceled = true;
            ClientSize = new System.Drawing.Size(300, 130);
            StartPosition = FormStartPosition.CenterParent;
            Controls.Add(comboBoxEditComponentType);
            Controls.Add(comboBoxEditMaterial);
            Controls.Add(textEditName);
            Controls.Add(labelControlPrompt);
            Controls.Add(simpleButtonOK);
            // The material and component type lists as the volume list's grid offers them.
            comboBoxEditMaterial.Properties.Items.Add(StyleManagement.NoneMaterial);
            comboBoxEditMaterial.Properties.Items.AddRange(StyleManagement._Instance.GarvotorMaterialList.ToList());
            comboBoxEditMaterial.SelectedIndex = 0;
            // The component type has no default; ComponentType stays null until one is chosen or
            // set.
            comboBoxEditComponentType.Properties.Items.AddRange(solvino.garvotor_ComponentTypes._Instance.ComponentTypeList);
            simpleButtonOK.Click += simpleButtonOK_Click;
        }

        /// <summary>
        /// The as-cast returns null when the edit value is empty or not a garvotor_ComponentType.
        /// </summary>
        public garvotor_ComponentType ComponentType { get => comboBoxEditComponentType.EditValue as garvotor_ComponentType; set => comboBoxEditComponentType.EditValue = value; }

        public bool isCanceled { get; set; }

        public GARVOTORMaterial volMaterial { get => comboBoxEditMaterial.EditValue as GARVOTORMaterial; set => comboBoxEditMaterial.EditValue = value; }

        public string volName
        {
            get => textEditName.Text;
            set
            {
                // The text is split at the first semicolon only: "Wall;Enter a name" gives the
                // name "Wall" and the prompt "Enter a name", and "a;b;c" gives "a" and "b;c". Null
                // gives empty text for both.
                string[] parts = (value ?? "").Split(new[] { ';' }, 2);
                textEditName.Text = parts[0];
                labelControlPrompt.Text = parts.Length > 1 ? parts[1] : "";
            }
        }

        private void simpleButtonOK_Click(object sender, EventArgs e)
        {
            // A name of only spaces keeps the form open; the getter still returns the text
            // untrimmed.
            if (textEditName.Text.Trim().Length == 0)
            {
                return;
            }
            isCanceled = false;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
