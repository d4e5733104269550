/*
 * A WinForms control that lets the user choose a GAEB365 project and, if asked for, one of its
 * BoQs, then hands the choice back through events or static helpers. On Load it fetches the
 * project list into the first lookup and can preselect the project saved in the current Projekt
 * info. Each project change fetches that project's details, flattens its BoQ lists into the second
 * lookup and preselects the saved or first BoQ. The Accept button is enabled only when the
 * selection is usable. PickProject shows the control in a modal form, and PickLvAsync goes on to
 * build a Leistungsverzeichnis from the chosen BoQ.
 */
using DevExpress.Utils.Svg;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraTreeList.Nodes;
using WelvaNix;
using zendaZa.RestAPIs.OAuth2.Anouri;
using caltaBex;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Padding = System.Windows.Forms.Padding;

#nullable enable

namespace veltaNia.WebApi.GAEB365
{
    public class GAEB365ProjectPicker : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Either supplied by the caller, who then keeps ownership, or created in the constructor
        /// and disposed together with this control.
        /// </summary>
        private readonly Gaeb365Api _api;
        private readonly bool _requireBoQ;
        private readonly bool _restoreFromProjectInfo;

        /// <summary>
        /// Non-null only while an overlay is shown; StartOverlay and StopOverlay use it so an
        /// overlay is never shown twice or closed twice.
        /// </summary>
        private DevExpress.XtraSplashScreen.IOverlaySplashScreenHandle? _currentOverlayHandle = null;

        private System.ComponentModel.IContainer? components = null;
        private DevExpress.XtraLayout.LayoutControl layoutControl = null!;
        private DevExpress.XtraLayout.LayoutControlGroup Root = null!;
        private DevExpress.Utils.SvgImageCollection svgImageCollection = null!;
        private DevExpress.XtraEditors.SvgImageBox svgImageBox1 = null!;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2 = null!;
        private DevExpress.XtraEditors.SimpleButton simpleButtonCancel = null!;
        private DevExpress.XtraEditors.SimpleButton simpleButtonAccept = null!;
        private DevExpress.XtraEditors.LookUpEdit lookUpEdit = null!;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemProject = null!;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1 = null!;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3 = null!;
        private DevExpress.XtraEditors.LookUpEdit lookUpEditBoQ = null!;
        private DevExpress.XtraLayout.LayoutControlItem layoutControlItemBoQ = null!;

        /// <summary>
        /// Only the project is passed; a selected BoQ is read from the BoQ property after the
        /// event.
        /// </summary>
        public event Action<GAEB365ProjectPicker, Gaeb365Api.Project?>? Accepted;

        public event Action<GAEB365ProjectPicker>? Cancelled;

        public Gaeb365Api.Project? Project { get; private set; }

        public Gaeb365Api.BoQ? BoQ { get; private set; }

        public GAEB365ProjectPicker(bool requireBoQ, Gaeb365Api? client = null, bool restoreFromProjectInfo = true)
        {
            // Must run first, because the BoQ layout item hidden just below is created here.
            InitializeComponent();

            _requireBoQ = requireBoQ;
            if (!_requireBoQ)
            {
                layoutControlItemBoQ.Visibility = LayoutVisibility.Never;
            }

            if (client == null)
            {
                _api = new Gaeb365Api();
                Disposed += (s, e) => _api.Dispose();
            }
            else
            {
                _api = client;
            }

            _restoreFromProjectInfo = restoreFromProjectInfo;
        }

        private void StartOverlay()
        {
            if (_currentOverlayHandle != null)
            {
                return;
            }

            _currentOverlayHandle = DevExpress.XtraSplashScreen.SplashScreenManager.ShowOverlayForm(layoutControl);
        }

        /// <summary>
        /// The handle is shared, so when calls nest (Load starting a project change), the first
        /// StopOverlay closes the overlay and later ones return at once.
        /// </summary>
        private void StopOverlay()
        {
            if (_currentOverlayHandle == null)
            {
                return;
            }

            DevExpress.XtraSplashScreen.SplashScreenManager.CloseOverlayForm(_currentOverlayHandle);
            _currentOverlayHandle = null;
        }

        /// <summary>
        /// A match is found by comparing each project's UId with the saved Guid. Setting EditValue
        /// raises lookUpEdit_EditValueChanged, which then loads that project's BoQs.
        /// </summary>
        private bool TryRestoreProjectFromProjectInfo(IReadOnlyList<Gaeb365Api.Project> projects)
        {
            var anouriProject = Projekt._Instance._Projektinformationen.AnouriProject;
            if (anouriProject.Empty)
            {
                return false;
            }

            var project = projects.FirstOrDefault(p => p.UId == anouriProject.Guid);
            if (project == null)
            {
                return false;
            }
            lookUpEdit.EditValue = project;
            return true;
        }

        /// <summary>
        /// Returns true without touching the lookup when no BoQ is required, so the caller keeps
        /// the BoQ lookup empty. Returns false when a BoQ is required but no Guid is saved or none
        /// matches, so the caller falls back to the first BoQ.
        /// </summary>
        private bool TryRestoreBoqFromProjectInfo(Gaeb365Api.Project currentProject, IReadOnlyList<Gaeb365Api.BoQ> boqs)
        {
            var anouriProject = Projekt._Instance._Projektinformationen.AnouriProject;
            if (anouriProject.CurrentLVGuid == Guid.Empty || !_requireBoQ)
            {
                return !_requireBoQ;
            }

            var boq = boqs.FirstOrDefault(boq => boq.UId == anouriProject.CurrentLVGuid);
            if (boq == null)
            {
                return false;
            }
            lookUpEditBoQ.EditValue = boq;
            return true;
        }

        /// <summary>
        /// On failure a message is shown and the lookup keeps its previous data source; on success
        /// Value is assumed to be non-null.
        /// </summary>
        private async System.Threading.Tasks.Task LoadProjects()
        {
            var response = await _api.GetProjects();
            if (!response.Successful)
            {
                garvotorMessageBox.ShowMessage("Fehler beim Abfragen der Projekte", ResString.str_error, this);
                return;
            }

            var projectsAsRO = response.Value!.AsReadOnly();
            lookUpEdit.Properties.DataSource = projectsAsRO;
            if (_restoreFromProjectInfo)
            {
                TryRestoreProjectFromProjectInfo(projectsAsRO);
            }
        }

        /// <summary>
        /// Project was already set when the project lookup changed; only BoQ is read here, and only
        /// when one is required.
        /// </summary>
        private void simpleButtonAccept_Click(object sender, EventArgs e)
        {
            BoQ = (_requireBoQ ? (Gaeb365Api.BoQ)lookUpEditBoQ.EditValue : null);
            Accepted?.Invoke(this, Project);
        }

        /// <summary>
        /// Both results are cleared so a caller reading them after the event sees no selection.
        /// </summary>
        private void simpleButtonCancel_Click(object sender, EventArgs e)
        {
            Project = null;
            BoQ = null;
            Cancelled?.Invoke(this);
        }

        private async void GAEB365ProjectPicker_Load(object sender, EventArgs e)
        {
            StartOverlay();
            await LoadProjects();
            StopOverlay();
        }

        /// <summary>
        /// The accepted flag becomes true only in the Accepted handler, so Cancel or closing the
        /// window returns null for both results.
        /// </summary>
        private static Gaeb365Api.Project? PickProject(bool requireBoQ, out Gaeb365Api.BoQ? boq, Gaeb365Api? client = null, IWin32Window? owner = null)
        {
            var ctrl = new GAEB365ProjectPicker(requireBoQ, client);
            using var frm = new garvotorForm("Projekt auswählen", false, true, ctrl);
            var accepted = false;
            // Closing the parent form ends ShowDialog below.
            ctrl.Accepted += (c, p) => { accepted = true; ((GAEB365ProjectPicker)c).ParentForm.Close(); };
            ctrl.Cancelled += c => ((GAEB365ProjectPicker)c).ParentForm.Close();
            var dialogResult = frm.ShowDialog(owner);
            if (!accepted)
            {
                boq = null;
                return null;
            }
            boq = ctrl.BoQ;
            return ctrl.Project;
        }

        public static Gaeb365Api.Project? PickProject(Gaeb365Api? client = null, Form? owner = null)
        {
            // Project-only picker; the BoQ lookup is hidden and the BoQ is discarded.
            return PickProject(false, out _, client, owner);
        }

        public static Gaeb365Api.Project? PickProject(out Gaeb365Api.BoQ? boq, Gaeb365Api? client = null, Form? owner = null)
        {
            // A BoQ is required, so Accept can only be pressed once a BoQ is selected.
            return PickProject(true, out boq, client, owner);
        }

        /// <summary>
        /// Returns (false, nulls) if the user cancels or CreateLvAsync yields null. Otherwise it
        /// returns the built Leistungsverzeichnis with the chosen project and BoQ.
        /// </summary>
        public static async System.Threading.Tasks.Task<(bool successful, sytaTec.Leistungsverzeichnis? lv, Gaeb365Api.Project? project, Gaeb365Api.BoQ? boq)> PickLvAsync(Gaeb365Api? client = null, Form? owner = null)
        {
            client ??= new Gaeb365Api();
            var project = PickProject(out var boq, client, owner);
            if (project == null)
            {
                return (false, null, null, null);
            }

            ixderen.baseModuleInterface._Instance.graphicConnection.StartProgressBar("GAEB  -  " + ResString.str_wariningDataLoaded, ResString.str_PleaseWait, owner);
            // boq is non-null here because the required-BoQ picker enables Accept only when a BoQ
            // is selected.
            var lv = await client.CreateLvAsync(boq!.UId);
            ixderen.baseModuleInterface._Instance.graphicConnection.StopProgressBar();
            if (lv == null)
            {
                return (false, null, null, null);
            }

            return (true, lv, project, boq);
        }

        /// <summary>
        /// The BoQ lookup is emptied before the fetch so BoQs from the previous project can't stay
        /// selected. Clearing its EditValue also raises lookUpEditBoQ_EditValueChanged.
        /// </summary>
        private async void lookUpEdit_EditValueChanged(object sender, EventArgs e)
        {
            StartOverlay();
            Project = (Gaeb365Api.Project)lookUpEdit.EditValue;
            lookUpEditBoQ.EditValue = null;
            lookUpEditBoQ.Properties.DataSource = Array.Empty<Gaeb365Api.BoQ>();
            if (Project == null)
            {
                simpleButtonAccept.Enabled = false;
                StopOverlay();
                return;
            }

            // While a required BoQ is still loading, Accept stays off; a project-only picker may
            // accept at once.
            simpleButtonAccept.Enabled = !_requireBoQ;
            var response = await _api.GetProjectDetail(Project.UId);
            if (!response.Successful)
            {
                garvotorMessageBox.ShowMessage("Fehler beim Abfragen der Projektdetails", ResString.str_error, this);
                StopOverlay();
                return;
            }

            // Example: two BoQ lists holding 2 and 1 BoQs give one read-only list of 3, in list
            // order.
            var boqs = response.Value!.BoQLists
                .SelectMany(l => l.BoQs)
                .ToList()
                .AsReadOnly();
            lookUpEditBoQ.Properties.DataSource = boqs;
            if (!_restoreFromProjectInfo || !TryRestoreBoqFromProjectInfo(Project, boqs))
            {
                // With no BoQs this sets null. When a BoQ is required, Accept then stays disabled;
                // otherwise lookUpEditBoQ_EditValueChanged enables it.
                lookUpEditBoQ.EditValue = boqs.FirstOrDefault();
            }
            StopOverlay();
        }

        private void lookUpEditBoQ_EditValueChanged(object sender, EventArgs e)
        {
            // Enables Accept when no BoQ is required; otherwise it needs a BoQ selected, and null
            // from the empty lookup disables it.
            var newBoQ = (Gaeb365Api.BoQ)lookUpEditBoQ.EditValue;
            simpleButtonAccept.Enabled = (_requireBoQ ? newBoQ != null : true);
        }

        /// <summary>
        /// components holds the image collection; a self-created _api is disposed through the
        /// Disposed handler added in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout with, top to bottom, an image box, the project lookup, the BoQ lookup,
        /// and Cancel and Accept side by side. It wires the Load, Click and EditValueChanged
        /// handlers and loads the "gaeb365" SVG from the resources into the image collection.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(GAEB365ProjectPicker));
            layoutControl = new DevExpress.XtraLayout.LayoutControl();
            lookUpEditBoQ = new DevExpress.XtraEditors.LookUpEdit();
            simpleButtonCancel = new DevExpress.XtraEditors.SimpleButton();
            simpleButtonAccept = new DevExpress.XtraEditors.SimpleButton();
            lookUpEdit = new DevExpress.XtraEditors.LookUpEdit();
            svgImageBox1 = new DevExpress.XtraEditors.SvgImageBox();
            Root = new DevExpress.XtraLayout.LayoutControlGroup();
            layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemProject = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
            layoutControlItemBoQ = new DevExpress.XtraLayout.LayoutControlItem();
            svgImageCollection = new DevExpress.Utils.SvgImageCollection(components);
            ((System.ComponentModel.ISupportInitialize)layoutControl).BeginInit();
            layoutControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)lookUpEditBoQ.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)Root).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemProject).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).BeginInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBoQ).BeginInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).BeginInit();
            SuspendLayout();
            // 
            // layoutControl
            // 
            layoutControl.Controls.Add(lookUpEditBoQ);
            layoutControl.Controls.Add(simpleButtonCancel);
            layoutControl.Controls.Add(simpleButtonAccept);
            layoutControl.Controls.Add(lookUpEdit);
            layoutControl.Controls.Add(svgImageBox1);
            layoutControl.Dock = DockStyle.Fill;
            layoutControl.Location = new System.Drawing.Point(0, 0);
            layoutControl.Margin = new Padding(4, 3, 4, 3);
            layoutControl.Name = "layoutControl";
            layoutControl.Root = Root;
            layoutControl.Size = new System.Drawing.Size(458, 172);
            layoutControl.TabIndex = 1;
            layoutControl.Text = "layoutControl1";
            // 
            // lookUpEditBoQ
            // 
            lookUpEditBoQ.Location = new System.Drawing.Point(137, 113);
            lookUpEditBoQ.Margin = new Padding(4, 3, 4, 3);
            lookUpEditBoQ.Name = "lookUpEditBoQ";
            lookUpEditBoQ.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEditBoQ.Size = new System.Drawing.Size(307, 20);
            lookUpEditBoQ.StyleController = layoutControl;
            lookUpEditBoQ.TabIndex = 8;
            lookUpEditBoQ.EditValueChanged += lookUpEditBoQ_EditValueChanged;
            // 
            // simpleButtonCancel
            // 
            simpleButtonCancel.Location = new System.Drawing.Point(14, 137);
            simpleButtonCancel.Margin = new Padding(4, 3, 4, 3);
            simpleButtonCancel.Name = "simpleButtonCancel";
            simpleButtonCancel.Size = new System.Drawing.Size(212, 22);
            simpleButtonCancel.StyleController = layoutControl;
            simpleButtonCancel.TabIndex = 7;
            simpleButtonCancel.Text = "Abbrechen";
            simpleButtonCancel.Click += simpleButtonCancel_Click;
            // 
            // simpleButtonAccept
            // 
            simpleButtonAccept.Location = new System.Drawing.Point(230, 137);
            simpleButtonAccept.Margin = new Padding(4, 3, 4, 3);
            simpleButtonAccept.Name = "simpleButtonAccept";
            simpleButtonAccept.Size = new System.Drawing.Size(214, 22);
            simpleButtonAccept.StyleController = layoutControl;
            simpleButtonAccept.TabIndex = 6;
            simpleButtonAccept.Text = "Übernehmen";
            simpleButtonAccept.Click += simpleButtonAccept_Click;
            // 
            // lookUpEdit
            // 
            lookUpEdit.Location = new System.Drawing.Point(137, 89);
            lookUpEdit.Margin = new Padding(4, 3, 4, 3);
            lookUpEdit.Name = "lookUpEdit";
            lookUpEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
                new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            lookUpEdit.Size = new System.Drawing.Size(307, 20);
            lookUpEdit.StyleController = layoutControl;
            lookUpEdit.TabIndex = 5;
            lookUpEdit.EditValueChanged += lookUpEdit_EditValueChanged;
            // 
            // svgImageBox1
            // 
            svgImageBox1.Location = new System.Drawing.Point(14, 13);
            svgImageBox1.Margin = new Padding(4, 3, 4, 3);
            svgImageBox1.Name = "svgImageBox1";
            svgImageBox1.Size = new System.Drawing.Size(430, 72);
            svgImageBox1.SizeMode = DevExpress.XtraEditors.SvgImageSizeMode.Squeeze;
            svgImageBox1.TabIndex = 4;
            svgImageBox1.Text = "svgImageBox1";
            // 
            // Root
            // 
            Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
            Root.GroupBordersVisible = false;
            Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
                layoutControlItem2,
                layoutControlItemProject,
                layoutControlItem1,
                layoutControlItem3,
                layoutControlItemBoQ});
            Root.Name = "Root";
            Root.Size = new System.Drawing.Size(458, 172);
            Root.TextVisible = false;
            // 
            // layoutControlItem2
            // 
            layoutControlItem2.Control = svgImageBox1;
            layoutControlItem2.Location = new System.Drawing.Point(0, 0);
            layoutControlItem2.Name = "layoutControlItem2";
            layoutControlItem2.Size = new System.Drawing.Size(434, 76);
            layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem2.TextVisible = false;
            // 
            // layoutControlItemProject
            // 
            layoutControlItemProject.Control = lookUpEdit;
            layoutControlItemProject.Location = new System.Drawing.Point(0, 76);
            layoutControlItemProject.Name = "layoutControlItemProject";
            layoutControlItemProject.Size = new System.Drawing.Size(434, 24);
            layoutControlItemProject.Text = "Projekt";
            layoutControlItemProject.TextSize = new System.Drawing.Size(109, 14);
            // 
            // layoutControlItem1
            // 
            layoutControlItem1.Control = simpleButtonAccept;
            layoutControlItem1.Location = new System.Drawing.Point(216, 124);
            layoutControlItem1.Name = "layoutControlItem1";
            layoutControlItem1.Size = new System.Drawing.Size(218, 26);
            layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem1.TextVisible = false;
            // 
            // layoutControlItem3
            // 
            layoutControlItem3.Control = simpleButtonCancel;
            layoutControlItem3.Location = new System.Drawing.Point(0, 124);
            layoutControlItem3.Name = "layoutControlItem3";
            layoutControlItem3.Size = new System.Drawing.Size(216, 26);
            layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
            layoutControlItem3.TextVisible = false;
            // 
            // layoutControlItemBoQ
            // 
            layoutControlItemBoQ.Control = lookUpEditBoQ;
            layoutControlItemBoQ.Location = new System.Drawing.Point(0, 100);
            layoutControlItemBoQ.Name = "layoutControlItemBoQ";
            layoutControlItemBoQ.Size = new System.Drawing.Size(434, 24);
            layoutControlItemBoQ.Text = "Leistungsverzeichnis";
            layoutControlItemBoQ.TextSize = new System.Drawing.Size(109, 14);
            // 
            // svgImageCollection
            // 
            svgImageCollection.Add("gaeb365", (SvgImage)resources.GetObject("svgImageCollection.gaeb365"));
            // 
            // GAEB365ProjectPicker
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(layoutControl);
            Margin = new Padding(4, 3, 4, 3);
            Name = "GAEB365ProjectPicker";
            Size = new System.Drawing.Size(458, 172);
            Load += GAEB365ProjectPicker_Load;
            ((System.ComponentModel.ISupportInitialize)layoutControl).EndInit();
            layoutControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)lookUpEditBoQ.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)lookUpEdit.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)Root).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem2).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemProject).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem1).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItem3).EndInit();
            ((System.ComponentModel.ISupportInitialize)layoutControlItemBoQ).EndInit();
            ((System.ComponentModel.ISupportInitialize)svgImageCollection).EndInit();
            ResumeLayout(false);
        }
    }
}
