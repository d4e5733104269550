/*
 * A WinForms tool window whose buttons mostly forward to singleton module instances for DWG/DXF
 * and PDF import, line editing, horizon cutting and triangulation, and project save and load.
 * Construction stores the form in a static instance property, so other code can reach it, for
 * example to set the selected-horizon label through CutDisplayHorizonData. On Load it obtains the
 * local graphic module from the embedded 2D control and fills the symbol combo box from the global
 * symbol catalog. A 3D test button builds an extruded outline with a hole and shows it in a
 * separate viewer.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using GeometrieManager;
using GraphicManager;
using ixderen;
using ixderen.LayerFunctions;
using ixderen.LineDataFunctions;
using torvaRel;
using solsaBex;
using bridaVik;
using lorlaZa;
using briraVik.bridaVik;
using caltaBex;
using zalroRia;

namespace lorsaTra; 

public class FormSonstiges : Form
{
    /// <summary>
    /// Holds the most recently constructed form, because the constructor overwrites it each time.
    /// </summary>
    private static FormSonstiges _instance;
    private bool DataReadyForDisplay = true;

    public graphicDataSourceModule GI;
    private IContainer components;
    private Button button_DWGDXF_IMPORT;
    private Button button_LINENEW;
    private Button button_LINE_MOVEVERTEX;
    private Button button_LINE_DELETEVERTEX;
    private Button button_LINE_VERTEXINSERT;
    private Button button_LINE_ARCINSERT;
    private Button button_LINE_ARCDELETE;
    private Button button_LINE_EDIT;
    private Button button_PDF_IMPORT;
    private Button button_BITMAP_IMPORT;
    private Button button_3DTEST;
    private TabControl tabControl1;
    private TabPage tabPageBASIS;
    private TabPage tabPageCUT;
    private Button button_HULLTOOTHER;
    private Button button_SELECTTRIANGLES;
    private TabControl tabControl_TRIANGLE_DISPLAY;
    private TabPage tabPage1;
    private TabPage tabPage2;
    private Button button_DISPLAYALL;
    private Label label1;
    private TextBox textBox_HULLTOL;
    private Button button_CUT_START;
    private Label label_SELHOR;
    private graphicControl2D graphicControl2D;
    private SplitContainer splitContainer;
    private Button button_LOADTOTWO;
    private Button button_LOADTOONE;
    private Button button_TEST_AM;
    private TabPage tabPageMORE;
    private Button button_NEWTRIANGULATION;
    private Button button_CUTRIANGLES;
    private Button button_CUTCOMPLETE;
    private TabPage tabPage_GM;
    private Button button_IMPORT_OLD_PROJECT;
    private ComboBox comboBox_SYMBOLNAMES;
    private Label label2;
    private Button button_PROJECT_SAVE;
    private Button button_PROJECT_LOAD;

    public FormSonstiges()
    {
        InitializeComponent();
        // Assigned after InitializeComponent, so anything reading the instance sees a form whose
        // controls already exist.
        _Instance = this;
    }

    public static FormSonstiges _Instance
    {
        get => _instance;
        set => _instance = value;
    }

    private void button_DWGDXF_IMPORT_Click(object sender, EventArgs e)
    {
        baseModuleLayerTool._Instance.ImportDwgDxf();
    }

    private void button_PDF_IMPORT_Click(object sender, EventArgs e)
    {
        baseModuleLayerTool._Instance.ImportPDF();
    }

    private void button_BITMAP_IMPORT_Click(object sender, EventArgs e)
    {
    }

    private void button_LINENEW_Click(object sender, EventArgs e)
    {
        baseModuleLineEdit._Instance.CreateNewLine();
    }

    private void button_LINE_EDIT_Click(object sender, EventArgs e)
    {
        baseModuleLineEdit._Instance.EditLineWithSelection();
    }

    private void button_LINE_MOVEVERTEX_Click(object sender, EventArgs e)
    {
        baseModuleLineEdit._Instance.MoveVertex();
    }

    private void button_LINE_DELETEVERTEX_Click(object sender, EventArgs e)
    {
        baseModuleLineEdit._Instance.RemoveVertex();
    }

    private void button_LINE_VERTEXINSERT_Click(object sender, EventArgs e)
    {
    }

    private void button_LINE_ARCINSERT_Click(object sender, EventArgs e)
    {
    }

    private void button_LINE_ARCDELETE_Click(object sender, EventArgs e)
    {
    }

    private void FormSonstiges_Load(object sender, EventArgs e)
    {
        // GI is only set when the form first loads, so it stays null for a form that was
        // constructed but never shown.
        GI = graphicControl2D.InitLocalGraphicModule();

        // Clearing first keeps the combo box to exactly the catalog's names if Load runs again.
        comboBox_SYMBOLNAMES.Items.Clear();
        foreach (var s in CommonDataSymbolCatalogSelectionTool._Instance.GetGlobalSymbolNames())
        {
            var dummy = comboBox_SYMBOLNAMES.Items.Add(s);
        }
    }

    private void button_3DTEST_Click(object sender, EventArgs e)
    {
        // The test outline has eight points and is closed before the parallel is built from it.
        var polyline = new GeoObjectPolyline();
        var p0 = polyline.AddPoint(0, 0);
        var p3 = polyline.AddPoint(500, 200);
        var p4 = polyline.AddPoint(1000, 0);
        var p5 = polyline.AddPoint(800, 500);
        var p6 = polyline.AddPoint(1000, 1000);
        var p7 = polyline.AddPoint(500, 800);
        var p2 = polyline.AddPoint(0, 1000);
        var p1 = polyline.AddPoint(200, 500);
        var gg = polyline.Close();
        // The parallel at distance 100 has its self-intersections removed and is closed, then
        // serves as the extrusion's hole.
        var pline = polyline.CreateParallel(100);
        var hh = pline.RemoveSelfIntersections();
        var cc = pline.Close();

        var extrusion = new TriangulatedExtrusion();
        // The extrusion's coordinate system is built from the origin (600, 0, 0) and the point
        // (610, 0, 10).
        extrusion.CS.CreateByOriginAndDirection(new GeoPoint3D(600, 0, 0), new GeoPoint3D(610, 0, 10));
        extrusion.SetByPolyline(polyline, false, true, 100);
        extrusion.AddHoleByPolyline(pline, false);
        // Perform runs only after the outline and hole are set, and its triangles in TC are read
        // afterwards for the viewer.
        extrusion.Perform();

        var viewer = new GraphicViewer3D();
        TriangulationViewerTool.AddTrianglesToViewer(extrusion.TC, viewer, Color.Green);
        viewer.StartViewer();
    }

    public void CutDisplayHorizonData(string text)
    {
        label_SELHOR.Text = text;
    }

    public void CutDisplayTriangleData(TriangulationCutInterface tool)
    {
        DataReadyForDisplay = false;

        DataReadyForDisplay = true;

        // Selecting the last tab and then tab 0 moves the selection twice, so SelectedIndexChanged
        // can fire even when tab 0 was already selected. With two tabs this goes 1 then 0. With
        // one tab both assignments are 0 and nothing changes. The guard skips the case with no
        // tabs.
        if (tabControl_TRIANGLE_DISPLAY.TabCount > 0)
        {
            tabControl_TRIANGLE_DISPLAY.SelectedIndex = tabControl_TRIANGLE_DISPLAY.TabCount - 1;
            tabControl_TRIANGLE_DISPLAY.SelectedIndex = 0;
        }
    }

    private void button_SELECTTRIANGLES_Click(object sender, EventArgs e)
    {
        MessageBox.Show(
            "In der LISTBOX in dieser Form der Flaechenindex eingeben. Der Durchschnittsdurchmesser der Flaechen kann kontrolliert werden. ");
    }

    private void button_DISPLAYALL_Click(object sender, EventArgs e)
    {
        dgmModuleUI._Instance.CutCheck_Perform();
    }

    private void button_CUT_START_Click(object sender, EventArgs e)
    {
        dgmModuleUI._Instance.CutCheck_Init();
    }

    private void button_LOADTOONE_Click(object sender, EventArgs e)
    {
    }

    private void button_LOADTOTWO_Click(object sender, EventArgs e)
    {
    }

    private void tabControl_TRIANGLE_DISPLAY_SelectedIndexChanged(object sender, EventArgs e)
    {
    }

    private void button_NEWTRIANGULATION_Click(object sender, EventArgs e)
    {
        // Triangulation needs a current horizon, so without one the user gets a message and
        // nothing runs.
        if (dgmModuleUI._Instance.CurrentHorizon == null)
        {
            MessageBox.Show("Es ist kein Horizont ausgewählt.");
            return;
        }

        dgmModuleUI._Instance.PerformCompleteTriangulationWithEdges(dgmModuleUI._Instance.CurrentHorizon);
    }

    private void button_CUTCOMPLETE_Click(object sender, EventArgs e)
    {
        // The three cut buttons share PerformHorizonCut and differ only in its flags: this one
        // passes (true, true), the hull button (true, false) and the triangle button (false,
        // true).
        dgmModuleUI._Instance.PerformHorizonCut(true, true);
    }

    private void button_HULLTOOTHER_Click(object sender, EventArgs e)
    {
        dgmModuleUI._Instance.PerformHorizonCut(true, false);
    }

    private void button_CUTRIANGLES_Click(object sender, EventArgs e)
    {
        dgmModuleUI._Instance.PerformHorizonCut(false, true);
    }

    private void button_PROJECT_SAVE_Click(object sender, EventArgs e)
    {
        projectManagermentInterface._Instance.CallSaveCompleteProjects(true);
    }

    private void button_PROJECT_LOAD_Click(object sender, EventArgs e)
    {
        // Loading has to finish before the graphic and node refreshes, so that both show the
        // loaded projects.
        projectManagermentInterface._Instance.CallLoadCompleteProjects();
        baseModuleInterface._Instance.RefreshCompleteGraphic();
        baseModuleInterface._Instance.RefreshCompleteNodes();
    }

    protected override void Dispose(bool disposing)
    {
        // Only a managed dispose releases the components container, and it skips this when the
        // container was never created.
        if (disposing)
            if (components != null)
                components.Dispose();

        base.Dispose(disposing);
    }

    /// <summary>
    /// Builds the layout with four tabs (base, cut, more, import) and wires the click handlers. On
    /// the cut tab a split container holds the triangle tab control on the left and the 2D graphic
    /// control on the right. Layout is suspended while controls are added and resumed at the end,
    /// and the form is set TopMost.
    /// </summary>
    private void InitializeComponent()
    {
        this.button_DWGDXF_IMPORT = new System.Windows.Forms.Button();
        this.button_LINENEW = new System.Windows.Forms.Button();
        this.button_LINE_MOVEVERTEX = new System.Windows.Forms.Button();
        this.button_LINE_DELETEVERTEX = new System.Windows.Forms.Button();
        this.button_LINE_VERTEXINSERT = new System.Windows.Forms.Button();
        this.button_LINE_ARCINSERT = new System.Windows.Forms.Button();
        this.button_LINE_ARCDELETE = new System.Windows.Forms.Button();
        this.button_LINE_EDIT = new System.Windows.Forms.Button();
        this.button_PDF_IMPORT = new System.Windows.Forms.Button();
        this.button_BITMAP_IMPORT = new System.Windows.Forms.Button();
        this.button_3DTEST = new System.Windows.Forms.Button();
        this.tabControl1 = new System.Windows.Forms.TabControl();
        this.tabPageBASIS = new System.Windows.Forms.TabPage();
        this.button_PROJECT_LOAD = new System.Windows.Forms.Button();
        this.button_PROJECT_SAVE = new System.Windows.Forms.Button();
        this.button_TEST_AM = new System.Windows.Forms.Button();
        this.tabPageCUT = new System.Windows.Forms.TabPage();
        this.button_CUTRIANGLES = new System.Windows.Forms.Button();
        this.button_CUTCOMPLETE = new System.Windows.Forms.Button();
        this.button_LOADTOTWO = new System.Windows.Forms.Button();
        this.button_LOADTOONE = new System.Windows.Forms.Button();
        this.splitContainer = new System.Windows.Forms.SplitContainer();
        this.tabControl_TRIANGLE_DISPLAY = new System.Windows.Forms.TabControl();
        this.tabPage1 = new System.Windows.Forms.TabPage();
        this.tabPage2 = new System.Windows.Forms.TabPage();
        this.graphicControl2D = new lorlaZa.graphicControl2D();
        this.label_SELHOR = new System.Windows.Forms.Label();
        this.button_CUT_START = new System.Windows.Forms.Button();
        this.label1 = new System.Windows.Forms.Label();
        this.textBox_HULLTOL = new System.Windows.Forms.TextBox();
        this.button_DISPLAYALL = new System.Windows.Forms.Button();
        this.button_SELECTTRIANGLES = new System.Windows.Forms.Button();
        this.button_HULLTOOTHER = new System.Windows.Forms.Button();
        this.tabPageMORE = new System.Windows.Forms.TabPage();
        this.comboBox_SYMBOLNAMES = new System.Windows.Forms.ComboBox();
        this.label2 = new System.Windows.Forms.Label();
        this.button_NEWTRIANGULATION = new System.Windows.Forms.Button();
        this.tabPage_GM = new System.Windows.Forms.TabPage();
        this.button_IMPORT_OLD_PROJECT = new System.Windows.Forms.Button();
        this.tabControl1.SuspendLayout();
        this.tabPageBASIS.SuspendLayout();
        this.tabPageCUT.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).BeginInit();
        this.splitContainer.Panel1.SuspendLayout();
        this.splitContainer.Panel2.SuspendLayout();
        this.splitContainer.SuspendLayout();
        this.tabControl_TRIANGLE_DISPLAY.SuspendLayout();
        this.tabPageMORE.SuspendLayout();
        this.tabPage_GM.SuspendLayout();
        this.SuspendLayout();
        // 
        // button_DWGDXF_IMPORT
        // 
        this.button_DWGDXF_IMPORT.Location = new System.Drawing.Point(32, 36);
        this.button_DWGDXF_IMPORT.Name = "button_DWGDXF_IMPORT";
        this.button_DWGDXF_IMPORT.Size = new System.Drawing.Size(135, 23);
        this.button_DWGDXF_IMPORT.TabIndex = 0;
        this.button_DWGDXF_IMPORT.Text = "DWG IMPORT";
        this.button_DWGDXF_IMPORT.UseVisualStyleBackColor = true;
        this.button_DWGDXF_IMPORT.Click += new System.EventHandler(this.button_DWGDXF_IMPORT_Click);
        // 
        // button_LINENEW
        // 
        this.button_LINENEW.Location = new System.Drawing.Point(32, 99);
        this.button_LINENEW.Name = "button_LINENEW";
        this.button_LINENEW.Size = new System.Drawing.Size(75, 23);
        this.button_LINENEW.TabIndex = 1;
        this.button_LINENEW.Text = "New Line";
        this.button_LINENEW.UseVisualStyleBackColor = true;
        this.button_LINENEW.Click += new System.EventHandler(this.button_LINENEW_Click);
        // 
        // button_LINE_MOVEVERTEX
        // 
        this.button_LINE_MOVEVERTEX.Location = new System.Drawing.Point(139, 99);
        this.button_LINE_MOVEVERTEX.Name = "button_LINE_MOVEVERTEX";
        this.button_LINE_MOVEVERTEX.Size = new System.Drawing.Size(113, 23);
        this.button_LINE_MOVEVERTEX.TabIndex = 2;
        this.button_LINE_MOVEVERTEX.Text = "Vertex Move";
        this.button_LINE_MOVEVERTEX.UseVisualStyleBackColor = true;
        this.button_LINE_MOVEVERTEX.Click += new System.EventHandler(this.button_LINE_MOVEVERTEX_Click);
        // 
        // button_LINE_DELETEVERTEX
        // 
        this.button_LINE_DELETEVERTEX.Location = new System.Drawing.Point(258, 99);
        this.button_LINE_DELETEVERTEX.Name = "button_LINE_DELETEVERTEX";
        this.button_LINE_DELETEVERTEX.Size = new System.Drawing.Size(113, 23);
        this.button_LINE_DELETEVERTEX.TabIndex = 3;
        this.button_LINE_DELETEVERTEX.Text = "Vertex Delete";
        this.button_LINE_DELETEVERTEX.UseVisualStyleBackColor = true;
        this.button_LINE_DELETEVERTEX.Click += new System.EventHandler(this.button_LINE_DELETEVERTEX_Click);
        // 
        // button_LINE_VERTEXINSERT
        // 
        this.button_LINE_VERTEXINSERT.Location = new System.Drawing.Point(377, 99);
        this.button_LINE_VERTEXINSERT.Name = "button_LINE_VERTEXINSERT";
        this.button_LINE_VERTEXINSERT.Size = new System.Drawing.Size(113, 23);
        this.button_LINE_VERTEXINSERT.TabIndex = 4;
        this.button_LINE_VERTEXINSERT.Text = "Vertex Insert";
        this.button_LINE_VERTEXINSERT.UseVisualStyleBackColor = true;
        this.button_LINE_VERTEXINSERT.Click += new System.EventHandler(this.button_LINE_VERTEXINSERT_Click);
        // 
        // button_LINE_ARCINSERT
        // 
        this.button_LINE_ARCINSERT.Location = new System.Drawing.Point(139, 128);
        this.button_LINE_ARCINSERT.Name = "button_LINE_ARCINSERT";
        this.button_LINE_ARCINSERT.Size = new System.Drawing.Size(113, 23);
        this.button_LINE_ARCINSERT.TabIndex = 5;
        this.button_LINE_ARCINSERT.Text = "Arc Insert";
        this.button_LINE_ARCINSERT.UseVisualStyleBackColor = true;
        this.button_LINE_ARCINSERT.Click += new System.EventHandler(this.button_LINE_ARCINSERT_Click);
        // 
        // button_LINE_ARCDELETE
        // 
        this.button_LINE_ARCDELETE.Location = new System.Drawing.Point(258, 128);
        this.button_LINE_ARCDELETE.Name = "button_LINE_ARCDELETE";
        this.button_LINE_ARCDELETE.Size = new System.Drawing.Size(113, 23);
        this.button_LINE_ARCDELETE.TabIndex = 6;
        this.button_LINE_ARCDELETE.Text = "Arc Delete";
        this.button_LINE_ARCDELETE.UseVisualStyleBackColor = true;
        this.button_LINE_ARCDELETE.Click += new System.EventHandler(this.button_LINE_ARCDELETE_Click);
        // 
        // button_LINE_EDIT
        // 
        this.button_LINE_EDIT.Location = new System.Drawing.Point(32, 128);
        this.button_LINE_EDIT.Name = "button_LINE_EDIT";
        this.button_LINE_EDIT.Size = new System.Drawing.Size(75, 23);
        this.button_LINE_EDIT.TabIndex = 7;
        this.button_LINE_EDIT.Text = "Line Edit";
        this.button_LINE_EDIT.UseVisualStyleBackColor = true;
        this.button_LINE_EDIT.Click += new System.EventHandler(this.button_LINE_EDIT_Click);
        // 
        // button_PDF_IMPORT
        // 
        this.button_PDF_IMPORT.Location = new System.Drawing.Point(173, 36);
        this.button_PDF_IMPORT.Name = "button_PDF_IMPORT";
        this.button_PDF_IMPORT.Size = new System.Drawing.Size(135, 23);
        this.button_PDF_IMPORT.TabIndex = 8;
        this.button_PDF_IMPORT.Text = "PDF  IMPORT";
        this.button_PDF_IMPORT.UseVisualStyleBackColor = true;
        this.button_PDF_IMPORT.Click += new System.EventHandler(this.button_PDF_IMPORT_Click);
        // 
        // button_BITMAP_IMPORT
        // 
        this.button_BITMAP_IMPORT.Location = new System.Drawing.Point(314, 36);
        this.button_BITMAP_IMPORT.Name = "button_BITMAP_IMPORT";
        this.button_BITMAP_IMPORT.Size = new System.Drawing.Size(135, 23);
        this.button_BITMAP_IMPORT.TabIndex = 9;
        this.button_BITMAP_IMPORT.Text = "BITMAP  IMPORT";
        this.button_BITMAP_IMPORT.UseVisualStyleBackColor = true;
        this.button_BITMAP_IMPORT.Click += new System.EventHandler(this.button_BITMAP_IMPORT_Click);
        // 
        // button_3DTEST
        // 
        this.button_3DTEST.Location = new System.Drawing.Point(32, 187);
        this.button_3DTEST.Name = "button_3DTEST";
        this.button_3DTEST.Size = new System.Drawing.Size(75, 23);
        this.button_3DTEST.TabIndex = 10;
        this.button_3DTEST.Text = "3D TEST";
        this.button_3DTEST.UseVisualStyleBackColor = true;
        this.button_3DTEST.Click += new System.EventHandler(this.button_3DTEST_Click);
        // 
        // tabControl1
        // 
        this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.tabControl1.Controls.Add(this.tabPageBASIS);
        this.tabControl1.Controls.Add(this.tabPageCUT);
        this.tabControl1.Controls.Add(this.tabPageMORE);
        this.tabControl1.Controls.Add(this.tabPage_GM);
        this.tabControl1.Location = new System.Drawing.Point(12, 12);
        this.tabControl1.Name = "tabControl1";
        this.tabControl1.SelectedIndex = 0;
        this.tabControl1.Size = new System.Drawing.Size(960, 538);
        this.tabControl1.TabIndex = 11;
        // 
        // tabPageBASIS
        // 
        this.tabPageBASIS.Controls.Add(this.button_PROJECT_LOAD);
        this.tabPageBASIS.Controls.Add(this.button_PROJECT_SAVE);
        this.tabPageBASIS.Controls.Add(this.button_TEST_AM);
        this.tabPageBASIS.Controls.Add(this.button_LINENEW);
        this.tabPageBASIS.Controls.Add(this.button_3DTEST);
        this.tabPageBASIS.Controls.Add(this.button_DWGDXF_IMPORT);
        this.tabPageBASIS.Controls.Add(this.button_BITMAP_IMPORT);
        this.tabPageBASIS.Controls.Add(this.button_LINE_MOVEVERTEX);
        this.tabPageBASIS.Controls.Add(this.button_PDF_IMPORT);
        this.tabPageBASIS.Controls.Add(this.button_LINE_DELETEVERTEX);
        this.tabPageBASIS.Controls.Add(this.button_LINE_EDIT);
        this.tabPageBASIS.Controls.Add(this.button_LINE_VERTEXINSERT);
        this.tabPageBASIS.Controls.Add(this.button_LINE_ARCDELETE);
        this.tabPageBASIS.Controls.Add(this.button_LINE_ARCINSERT);
        this.tabPageBASIS.Location = new System.Drawing.Point(4, 22);
        this.tabPageBASIS.Name = "tabPageBASIS";
        this.tabPageBASIS.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageBASIS.Size = new System.Drawing.Size(952, 512);
        this.tabPageBASIS.TabIndex = 0;
        this.tabPageBASIS.Text = "BASE";
        this.tabPageBASIS.UseVisualStyleBackColor = true;
        // 
        // button_PROJECT_LOAD
        // 
        this.button_PROJECT_LOAD.Location = new System.Drawing.Point(258, 289);
        this.button_PROJECT_LOAD.Name = "button_PROJECT_LOAD";
        this.button_PROJECT_LOAD.Size = new System.Drawing.Size(195, 45);
        this.button_PROJECT_LOAD.TabIndex = 13;
        this.button_PROJECT_LOAD.Text = "LOAD  PROJECT";
        this.button_PROJECT_LOAD.UseVisualStyleBackColor = true;
        this.button_PROJECT_LOAD.Click += new System.EventHandler(this.button_PROJECT_LOAD_Click);
        // 
        // button_PROJECT_SAVE
        // 
        this.button_PROJECT_SAVE.Location = new System.Drawing.Point(32, 289);
        this.button_PROJECT_SAVE.Name = "button_PROJECT_SAVE";
        this.button_PROJECT_SAVE.Size = new System.Drawing.Size(195, 45);
        this.button_PROJECT_SAVE.TabIndex = 12;
        this.button_PROJECT_SAVE.Text = "SAVE  PROJECT";
        this.button_PROJECT_SAVE.UseVisualStyleBackColor = true;
        this.button_PROJECT_SAVE.Click += new System.EventHandler(this.button_PROJECT_SAVE_Click);
        // 
        // button_TEST_AM
        // 
        this.button_TEST_AM.Location = new System.Drawing.Point(139, 187);
        this.button_TEST_AM.Name = "button_TEST_AM";
        this.button_TEST_AM.Size = new System.Drawing.Size(75, 23);
        this.button_TEST_AM.TabIndex = 11;
        this.button_TEST_AM.Text = "TEST AM";
        this.button_TEST_AM.UseVisualStyleBackColor = true;
        // 
        // tabPageCUT
        // 
        this.tabPageCUT.Controls.Add(this.button_CUTRIANGLES);
        this.tabPageCUT.Controls.Add(this.button_CUTCOMPLETE);
        this.tabPageCUT.Controls.Add(this.button_LOADTOTWO);
        this.tabPageCUT.Controls.Add(this.button_LOADTOONE);
        this.tabPageCUT.Controls.Add(this.splitContainer);
        this.tabPageCUT.Controls.Add(this.label_SELHOR);
        this.tabPageCUT.Controls.Add(this.button_CUT_START);
        this.tabPageCUT.Controls.Add(this.label1);
        this.tabPageCUT.Controls.Add(this.textBox_HULLTOL);
        this.tabPageCUT.Controls.Add(this.button_DISPLAYALL);
        this.tabPageCUT.Controls.Add(this.button_SELECTTRIANGLES);
        this.tabPageCUT.Controls.Add(this.button_HULLTOOTHER);
        this.tabPageCUT.Location = new System.Drawing.Point(4, 22);
        this.tabPageCUT.Name = "tabPageCUT";
        this.tabPageCUT.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageCUT.Size = new System.Drawing.Size(952, 512);
        this.tabPageCUT.TabIndex = 1;
        this.tabPageCUT.Text = "CUT";
        this.tabPageCUT.UseVisualStyleBackColor = true;
        // 
        // button_CUTRIANGLES
        // 
        this.button_CUTRIANGLES.Location = new System.Drawing.Point(182, 75);
        this.button_CUTRIANGLES.Name = "button_CUTRIANGLES";
        this.button_CUTRIANGLES.Size = new System.Drawing.Size(159, 23);
        this.button_CUTRIANGLES.TabIndex = 13;
        this.button_CUTRIANGLES.Text = "CUT TRIANGLES";
        this.button_CUTRIANGLES.UseVisualStyleBackColor = true;
        this.button_CUTRIANGLES.Click += new System.EventHandler(this.button_CUTRIANGLES_Click);
        // 
        // button_CUTCOMPLETE
        // 
        this.button_CUTCOMPLETE.Location = new System.Drawing.Point(182, 17);
        this.button_CUTCOMPLETE.Name = "button_CUTCOMPLETE";
        this.button_CUTCOMPLETE.Size = new System.Drawing.Size(159, 23);
        this.button_CUTCOMPLETE.TabIndex = 12;
        this.button_CUTCOMPLETE.Text = "CUT COMPLETE";
        this.button_CUTCOMPLETE.UseVisualStyleBackColor = true;
        this.button_CUTCOMPLETE.Click += new System.EventHandler(this.button_CUTCOMPLETE_Click);
        // 
        // button_LOADTOTWO
        // 
        this.button_LOADTOTWO.Location = new System.Drawing.Point(610, 86);
        this.button_LOADTOTWO.Name = "button_LOADTOTWO";
        this.button_LOADTOTWO.Size = new System.Drawing.Size(159, 23);
        this.button_LOADTOTWO.TabIndex = 11;
        this.button_LOADTOTWO.Text = "LOAD TO TWO";
        this.button_LOADTOTWO.UseVisualStyleBackColor = true;
        this.button_LOADTOTWO.Click += new System.EventHandler(this.button_LOADTOTWO_Click);
        // 
        // button_LOADTOONE
        // 
        this.button_LOADTOONE.Location = new System.Drawing.Point(445, 86);
        this.button_LOADTOONE.Name = "button_LOADTOONE";
        this.button_LOADTOONE.Size = new System.Drawing.Size(159, 23);
        this.button_LOADTOONE.TabIndex = 10;
        this.button_LOADTOONE.Text = "LOAD TO FIRST";
        this.button_LOADTOONE.UseVisualStyleBackColor = true;
        this.button_LOADTOONE.Click += new System.EventHandler(this.button_LOADTOONE_Click);
        // 
        // splitContainer
        // 
        this.splitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.splitContainer.Location = new System.Drawing.Point(6, 115);
        this.splitContainer.Name = "splitContainer";
        // 
        // splitContainer.Panel1
        // 
        this.splitContainer.Panel1.Controls.Add(this.tabControl_TRIANGLE_DISPLAY);
        // 
        // splitContainer.Panel2
        // 
        this.splitContainer.Panel2.Controls.Add(this.graphicControl2D);
        this.splitContainer.Size = new System.Drawing.Size(940, 391);
        this.splitContainer.SplitterDistance = 435;
        this.splitContainer.TabIndex = 9;
        // 
        // tabControl_TRIANGLE_DISPLAY
        // 
        this.tabControl_TRIANGLE_DISPLAY.Controls.Add(this.tabPage1);
        this.tabControl_TRIANGLE_DISPLAY.Controls.Add(this.tabPage2);
        this.tabControl_TRIANGLE_DISPLAY.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControl_TRIANGLE_DISPLAY.Location = new System.Drawing.Point(0, 0);
        this.tabControl_TRIANGLE_DISPLAY.Name = "tabControl_TRIANGLE_DISPLAY";
        this.tabControl_TRIANGLE_DISPLAY.SelectedIndex = 0;
        this.tabControl_TRIANGLE_DISPLAY.Size = new System.Drawing.Size(435, 391);
        this.tabControl_TRIANGLE_DISPLAY.TabIndex = 3;
        this.tabControl_TRIANGLE_DISPLAY.SelectedIndexChanged += new System.EventHandler(this.tabControl_TRIANGLE_DISPLAY_SelectedIndexChanged);
        // 
        // tabPage1
        // 
        this.tabPage1.Location = new System.Drawing.Point(4, 22);
        this.tabPage1.Name = "tabPage1";
        this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage1.Size = new System.Drawing.Size(427, 365);
        this.tabPage1.TabIndex = 0;
        this.tabPage1.Text = "tabPage1";
        this.tabPage1.UseVisualStyleBackColor = true;
        // 
        // tabPage2
        // 
        this.tabPage2.Location = new System.Drawing.Point(4, 22);
        this.tabPage2.Name = "tabPage2";
        this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage2.Size = new System.Drawing.Size(427, 365);
        this.tabPage2.TabIndex = 1;
        this.tabPage2.Text = "tabPage2";
        this.tabPage2.UseVisualStyleBackColor = true;
        // 
        // graphicControl2D
        // 
        this.graphicControl2D.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.graphicControl2D.Dock = System.Windows.Forms.DockStyle.Fill;
        this.graphicControl2D.Location = new System.Drawing.Point(0, 0);
        this.graphicControl2D.Name = "graphicControl2D";
        this.graphicControl2D.Size = new System.Drawing.Size(501, 391);
        this.graphicControl2D.TabIndex = 8;
        // 
        // label_SELHOR
        // 
        this.label_SELHOR.AutoSize = true;
        this.label_SELHOR.Location = new System.Drawing.Point(24, 43);
        this.label_SELHOR.Name = "label_SELHOR";
        this.label_SELHOR.Size = new System.Drawing.Size(0, 13);
        this.label_SELHOR.TabIndex = 7;
        // 
        // button_CUT_START
        // 
        this.button_CUT_START.Location = new System.Drawing.Point(23, 17);
        this.button_CUT_START.Name = "button_CUT_START";
        this.button_CUT_START.Size = new System.Drawing.Size(121, 23);
        this.button_CUT_START.TabIndex = 6;
        this.button_CUT_START.Text = "CUT START";
        this.button_CUT_START.UseVisualStyleBackColor = true;
        this.button_CUT_START.Click += new System.EventHandler(this.button_CUT_START_Click);
        // 
        // label1
        // 
        this.label1.AutoSize = true;
        this.label1.Location = new System.Drawing.Point(647, 19);
        this.label1.Name = "label1";
        this.label1.Size = new System.Drawing.Size(51, 13);
        this.label1.TabIndex = 5;
        this.label1.Text = "MIN ANG";
        // 
        // textBox_HULLTOL
        // 
        this.textBox_HULLTOL.Location = new System.Drawing.Point(704, 17);
        this.textBox_HULLTOL.Name = "textBox_HULLTOL";
        this.textBox_HULLTOL.Size = new System.Drawing.Size(91, 20);
        this.textBox_HULLTOL.TabIndex = 4;
        this.textBox_HULLTOL.Text = "0.0001";
        // 
        // button_DISPLAYALL
        // 
        this.button_DISPLAYALL.Location = new System.Drawing.Point(610, 57);
        this.button_DISPLAYALL.Name = "button_DISPLAYALL";
        this.button_DISPLAYALL.Size = new System.Drawing.Size(159, 23);
        this.button_DISPLAYALL.TabIndex = 2;
        this.button_DISPLAYALL.Text = "TRIANGLE  SEARCH ";
        this.button_DISPLAYALL.UseVisualStyleBackColor = true;
        this.button_DISPLAYALL.Click += new System.EventHandler(this.button_DISPLAYALL_Click);
        // 
        // button_SELECTTRIANGLES
        // 
        this.button_SELECTTRIANGLES.Location = new System.Drawing.Point(445, 57);
        this.button_SELECTTRIANGLES.Name = "button_SELECTTRIANGLES";
        this.button_SELECTTRIANGLES.Size = new System.Drawing.Size(159, 23);
        this.button_SELECTTRIANGLES.TabIndex = 1;
        this.button_SELECTTRIANGLES.Text = "SELECT TRIANGLES";
        this.button_SELECTTRIANGLES.UseVisualStyleBackColor = true;
        this.button_SELECTTRIANGLES.Click += new System.EventHandler(this.button_SELECTTRIANGLES_Click);
        // 
        // button_HULLTOOTHER
        // 
        this.button_HULLTOOTHER.Location = new System.Drawing.Point(182, 46);
        this.button_HULLTOOTHER.Name = "button_HULLTOOTHER";
        this.button_HULLTOOTHER.Size = new System.Drawing.Size(159, 23);
        this.button_HULLTOOTHER.TabIndex = 0;
        this.button_HULLTOOTHER.Text = "HULL TO OTHER" ;
        this.button_HULLTOOTHER.UseVisualStyleBackColor = true;
        this.button_HULLTOOTHER.Click += new System.EventHandler(this.button_HULLTOOTHER_Click);
        // 
        // tabPageMORE
        // 
        this.tabPageMORE.Controls.Add(this.comboBox_SYMBOLNAMES);
        this.tabPageMORE.Controls.Add(this.label2);
        this.tabPageMORE.Controls.Add(this.button_NEWTRIANGULATION);
        this.tabPageMORE.Location = new System.Drawing.Point(4, 22);
        this.tabPageMORE.Name = "tabPageMORE";
        this.tabPageMORE.Size = new System.Drawing.Size(952, 512);
        this.tabPageMORE.TabIndex = 2;
        this.tabPageMORE.Text = "MORE";
        this.tabPageMORE.UseVisualStyleBackColor = true;
        // 
        // comboBox_SYMBOLNAMES
        // 
        this.comboBox_SYMBOLNAMES.FormattingEnabled = true;
        this.comboBox_SYMBOLNAMES.Location = new System.Drawing.Point(178, 147);
        this.comboBox_SYMBOLNAMES.Name = "comboBox_SYMBOLNAMES";
        this.comboBox_SYMBOLNAMES.Size = new System.Drawing.Size(290, 21);
        this.comboBox_SYMBOLNAMES.TabIndex = 3;
        // 
        // label2
        // 
        this.label2.AutoSize = true;
        this.label2.Location = new System.Drawing.Point(95, 150);
        this.label2.Name = "label2";
        this.label2.Size = new System.Drawing.Size(61, 13);
        this.label2.TabIndex = 2;
        this.label2.Text = "SYMBOLS : ";
        // 
        // button_NEWTRIANGULATION
        // 
        this.button_NEWTRIANGULATION.Location = new System.Drawing.Point(23, 19);
        this.button_NEWTRIANGULATION.Name = "button_NEWTRIANGULATION";
        this.button_NEWTRIANGULATION.Size = new System.Drawing.Size(199, 23);
        this.button_NEWTRIANGULATION.TabIndex = 0;
        this.button_NEWTRIANGULATION.Text = "NEW SELECTED TRIANGULATION";
        this.button_NEWTRIANGULATION.UseVisualStyleBackColor = true;
        this.button_NEWTRIANGULATION.Click += new System.EventHandler(this.button_NEWTRIANGULATION_Click);
        // 
        // tabPage_GM
        // 
        this.tabPage_GM.Controls.Add(this.button_IMPORT_OLD_PROJECT);
        this.tabPage_GM.Location = new System.Drawing.Point(4, 22);
        this.tabPage_GM.Name = "tabPage_GM";
        this.tabPage_GM.Padding = new System.Windows.Forms.Padding(3);
        this.tabPage_GM.Size = new System.Drawing.Size(952, 512);
        this.tabPage_GM.TabIndex = 3;
        this.tabPage_GM.Text = "IMPORT";
        this.tabPage_GM.UseVisualStyleBackColor = true;
        // 
        // button_IMPORT_OLD_PROJECT
        // 
        this.button_IMPORT_OLD_PROJECT.Location = new System.Drawing.Point(44, 39);
        this.button_IMPORT_OLD_PROJECT.Name = "button_IMPORT_OLD_PROJECT";
        this.button_IMPORT_OLD_PROJECT.Size = new System.Drawing.Size(166, 23);
        this.button_IMPORT_OLD_PROJECT.TabIndex = 0;
        this.button_IMPORT_OLD_PROJECT.Text = "IMPORT  GM  PROJECTS";
        this.button_IMPORT_OLD_PROJECT.UseVisualStyleBackColor = true;
        // 
        // FormSonstiges
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(984, 562);
        this.Controls.Add(this.tabControl1);
        this.Name = "FormSonstiges";
        this.Text = "FormSonstiges";
        this.TopMost = true;
        this.Load += new System.EventHandler(this.FormSonstiges_Load);
        this.tabControl1.ResumeLayout(false);
        this.tabPageBASIS.ResumeLayout(false);
        this.tabPageCUT.ResumeLayout(false);
        this.tabPageCUT.PerformLayout();
        this.splitContainer.Panel1.ResumeLayout(false);
        this.splitContainer.Panel2.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.splitContainer)).EndInit();
        this.splitContainer.ResumeLayout(false);
        this.tabControl_TRIANGLE_DISPLAY.ResumeLayout(false);
        this.tabPageMORE.ResumeLayout(false);
        this.tabPageMORE.PerformLayout();
        this.tabPage_GM.ResumeLayout(false);
        this.ResumeLayout(false);
    }
}
