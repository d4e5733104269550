using System.Windows.Forms;
using DevExpress.XtraEditors;
using renreTra.DataStructures;

namespace syviLix
{
    /// <summary>
    /// Assigns the colour tables of the project for the colouring by height and by intensity. Each
    /// combobox lists the colour table files beside the project; the engine's FileLinkComboBox
    /// writes the choice into the project's file link.
    /// </summary>
    public class FormColorTableAssign : XtraForm
    {
        private LabelControl labelControl_Height;
        private ComboBoxEdit comboBoxEdit_Height;
        private LabelControl labelControl_Intensity;
        private ComboBoxEdit comboBoxEdit_Intensity;
        private SimpleButton simpleButton_OK;

        public FormColorTableAssign()
        {
            this.InitializeComponent();
            CloudProject project = PointCloudApplication.Instance.Project;
            new FileManagement.FileLinkComboBox(project.ColorTableHeightMode, this.comboBoxEdit_Height);
            new FileManagement.FileLinkComboBox(project.ColorTableIntensityMode, this.comboBoxEdit_Intensity);
        }

        private void InitializeComponent()
        {
            this.labelControl_Height = new LabelControl { Text = "Farbtabelle Höhe", Left = 12, Top = 15, Width = 120 };
            this.comboBoxEdit_Height = new ComboBoxEdit { Name = "comboBoxEdit_Height", Left = 140, Top = 12, Width = 220 };
            this.labelControl_Intensity = new LabelControl { Text = "Farbtabelle Intensität", Left = 12, Top = 45, Width = 120 };
            this.comboBoxEdit_Intensity = new ComboBoxEdit { Name = "comboBoxEdit_Intensity", Left = 140, Top = 42, Width = 220 };
            this.simpleButton_OK = new SimpleButton { Text = "OK", Left = 285, Top = 80, Width = 75, DialogResult = DialogResult.OK };
            this.comboBoxEdit_Height.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboBoxEdit_Intensity.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.Controls.AddRange(new Control[] { this.labelControl_Height, this.comboBoxEdit_Height, this.labelControl_Intensity, this.comboBoxEdit_Intensity, this.simpleButton_OK });
            this.AcceptButton = this.simpleButton_OK;
            this.ClientSize = new System.Drawing.Size(374, 115);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormColorTableAssign";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Farbtabellen zuweisen";
        }
    }
}
