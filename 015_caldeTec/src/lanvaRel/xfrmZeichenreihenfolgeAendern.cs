/*
 * Provides a modeless, topmost window that hosts the draw order editor control and allows only one
 * open instance at a time. The constructor registers every new form in a static list, and ShowForm
 * and GetActiveInstance consult that list after discarding disposed forms. Opening the form
 * switches the current master project's draw order source into custom mode. Closing it either
 * switches custom mode off, when the selected order is the default one, or reloads the selected
 * order into the editor. SelectDrawOrder and RefreshDataSource only forward to the embedded
 * control.
 */
using System.Collections.Generic;
using System.Linq;
using DevExpress.XtraEditors;
using torvaRel;
using caltaBex;


namespace lanvaRel
{
    /// <summary>
    /// Manageent der Zeichenreihenfolge
    /// </summary>
    public class xfrmZeichenreihenfolgeAendern : XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private xctrlZeichenreihenfolgeAendern xctrlZeichenreihenfolgeAendern1;

        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public xfrmZeichenreihenfolgeAendern()
        {
            // Registration is what makes ShowForm refuse a second window, so it happens before any
            // designer setup.
            _activeInstances.Add(this);

            InitializeComponent();
            InitializeIcons();
        }

        #endregion

        #region Static members

        /// <summary>
        /// This list is shared by all instances. Closed forms leave it only through the RemoveAll
        /// pruning done when HasInstance or GetActiveInstance runs.
        /// </summary>
        private static readonly List<xfrmZeichenreihenfolgeAendern> _activeInstances = new List<xfrmZeichenreihenfolgeAendern>();

        /// <summary>
        /// Statische Form zu Verfügung stellen & anzeigen.
        /// </summary>
        public static void ShowForm()
        {
            // An already open form is neither shown again nor activated, and the call simply
            // returns.
            if (HasInstance())
            {
                return;
            }

            xfrmZeichenreihenfolgeAendern zrf = new xfrmZeichenreihenfolgeAendern();
            zrf.Show();
        }

        /// <summary>
        /// Gibt bekannt, ob die Form schon offen ist.
        /// </summary>
        /// <returns>True, wenn die Form offen ist, sonst false.</returns>
        private static bool HasInstance()
        {
            // A form opened with Show is disposed when it closes, so pruning disposed entries
            // keeps a closed window from counting as open.
            _activeInstances.RemoveAll(i => i.IsDisposed);
            return _activeInstances.Count > 0;
        }

        /// <summary>
        /// Holt eine bereits geöffnete Instanz der Form.
        /// </summary>
        /// <returns>Die gefundene Instanz der Form.</returns>
        public static xfrmZeichenreihenfolgeAendern GetActiveInstance()
        {
            _activeInstances.RemoveAll(i => i.IsDisposed);
            // Returns null when no undisposed form remains.
            return _activeInstances.FirstOrDefault();
        }

        #endregion

        #region Private methods

        private void InitializeIcons()
        {
            IconOptions.Image = garvotor_Imagemanagement.Management._Instance.GetImage("model_setup", true, 24, 24);
        }

        #endregion

        #region Events

        private void xfrmZeichenreihenfolgeAendern_Load(object sender, System.EventArgs e)
        {
            // Custom draw order mode stays on for as long as the form is open. FormClosed decides
            // whether to switch it off again.
            projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.SetCustomDrawOrderMode(true);
        }

        private void xfrmZeichenreihenfolgeAendern_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (this.xctrlZeichenreihenfolgeAendern1.SelectedDrawOrder.IsDefaultOrder)
            {
                // If a non-default order is selected, custom mode stays active after the form
                // closes.
                projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.SetCustomDrawOrderMode(false);
            }
            else if (this.xctrlZeichenreihenfolgeAendern1.SelectedDrawOrder.Name.Equals(this.xctrlZeichenreihenfolgeAendern1.CurrentDrawOrder.Name))
            {
                // The editor is reloaded only when the selected order has the same name as the
                // current one and DrawOrderHasChanged reports a difference between them. Otherwise
                // closing leaves the control unchanged.
                if (projectManagermentInterface._Instance.CurrentMasterProject.DrawOrderSource.DrawOrderHasChanged(
                        xctrlZeichenreihenfolgeAendern1.SelectedDrawOrder, xctrlZeichenreihenfolgeAendern1.CurrentDrawOrder))
                {
                    this.xctrlZeichenreihenfolgeAendern1.LoadDrawOrder(
                        this.xctrlZeichenreihenfolgeAendern1.SelectedDrawOrder);
                }
            }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Die gegebene Zeichenreihenfolge im Rasteranzeiger bearbeiten.
        /// </summary>
        /// <param name="drawOrder">Die <see cref="CommonDataDrawOrder">Zeichenreihenfolge</see>, welche im Rasteranzeiger bearbeitet werden soll.</param>
        public void SelectDrawOrder(CommonDataDrawOrder drawOrder)
        {
            // Forwards the order to the embedded control, which does all the editing.
            this.xctrlZeichenreihenfolgeAendern1.SelectDrawOrderInEditor(drawOrder);
        }

        /// <summary>
        /// Die Listenansicht aktualisieren.
        /// </summary>
        /// <param name="drawOrder">Die gegebene Zeichenreihenfolge, in dessen Ansicht aktualisiert werden soll.</param>
        public void RefreshDataSource(CommonDataDrawOrder drawOrder)
        {
            this.xctrlZeichenreihenfolgeAendern1.RefreshDataSource(drawOrder);
        }

        #endregion

        #region Designer

        /// <summary>
        /// Verwendete Ressourcen bereinigen.
        /// </summary>
        /// <param name="disposing">True, wenn verwaltete Ressourcen gelöscht werden sollen; andernfalls False.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The editor control fills the whole 442 by 522 client area. The form opens centered on
        /// screen, stays topmost and cannot be maximized.
        /// </summary>
        private void InitializeComponent()
        {
            this.xctrlZeichenreihenfolgeAendern1 = new xctrlZeichenreihenfolgeAendern();
            this.SuspendLayout();
            // 
            // xctrlZeichenreihenfolgeAendern1
            // 
            this.xctrlZeichenreihenfolgeAendern1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xctrlZeichenreihenfolgeAendern1.Location = new System.Drawing.Point(0, 0);
            this.xctrlZeichenreihenfolgeAendern1.Margin = new System.Windows.Forms.Padding(5, 6, 5, 6);
            this.xctrlZeichenreihenfolgeAendern1.Name = "xctrlZeichenreihenfolgeAendern1";
            this.xctrlZeichenreihenfolgeAendern1.Size = new System.Drawing.Size(442, 522);
            this.xctrlZeichenreihenfolgeAendern1.TabIndex = 0;
            // 
            // xfrmZeichenreihenfolgeAendern
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 522);
            this.Controls.Add(this.xctrlZeichenreihenfolgeAendern1);
            this.MaximizeBox = false;
            this.Name = "xfrmZeichenreihenfolgeAendern";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.xfrmZeichenreihenfolgeAendern_FormClosed);
            this.Load += new System.EventHandler(this.xfrmZeichenreihenfolgeAendern_Load);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
