using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraEditors;
using MELSANOR;

namespace GALVIRIO
{
    /// <summary>
    /// Trench editor (multi-utility trenches): the trench drawing in the middle, the area data on
    /// the left and the current tool on the right. The trench definitions are read when the editor
    /// opens and written when it closes. The open editor is _Instance.
    /// </summary>
    public class xfrmGrabeneditor : XtraForm
    {
        public static xfrmGrabeneditor _Instance;
        public DockPanel leftDockPanel = new DockPanel { Dock = DockingStyle.Left, Width = 280 };
        public DockPanel rightDockPanel = new DockPanel { Dock = DockingStyle.Right, Width = 280 };

        public xfrmGrabeneditor()
        {
            _Instance = this;
            Text = "Grabeneditor";
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(1100, 700);
            ControlContainer container = rightDockPanel.ControlContainer;
            xctrlMain main = xctrlMain._Instance;
            main.Dock = DockStyle.Fill;
            Controls.Add(main);
            Controls.Add(leftDockPanel);
            Controls.Add(rightDockPanel);
            Load += (s, e) =>
            {
                Fachkonzept._Instance = new ModuleConnection();
                Fachkonzept._Instance.ReadXMLGraeben();
                Fachkonzept._Instance.ShowFlaechendaten();
                Fachkonzept._Instance.ShowCreateDitch();
                Fachkonzept._Instance.refreshAll();
            };
            FormClosing += (s, e) => Fachkonzept._Instance.WriteXMLGraeben();
            FormClosed += (s, e) => Controls.Remove(xctrlMain._Instance);
        }
    }
}
