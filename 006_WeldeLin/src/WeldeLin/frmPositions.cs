/*
 * Dialog form whose shown logic links a position picker to the form and fills its material
 * drop-downs from project-wide options. When the picker reports a choice, the handler takes the
 * first PositionStufe among the chosen items and passes its ValueOZ to setOZ, ignoring items of
 * any other type. iniMAterialCombo reads the materials table and its display column from the
 * WeldeLin.Get() instance and binds two combo boxes to that one table. InitializeComponent has to
 * finish in the constructor before either method runs, because both use controls that it creates.
 */
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraLayout.Utils;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using static talneRa.xctrlItemGrid;

namespace WeldeLin
{
    public partial class frmPositions : System.Windows.Forms.Form
    {
        /// <summary>
        /// Views over project data that start as null, so any code reading them must cope with the
        /// unset case.
        /// </summary>
        DataView dv = null;
        DataView dvBranches = null;
        /// <summary>
        /// Grid column and currency manager references that start unset because no field
        /// initializer gives them a value.
        /// </summary>
        GridColumn actColumn;
        CurrencyManager cmPositions;
        /// <summary>
        /// Row reference that starts as null, so a reader must check it before use.
        /// </summary>
        private DataRow actPartRow = null;
        /// <summary>
        /// State flags that all start false when the form is constructed.
        /// </summary>
        private bool isGlobalError = false;
        private bool isSingleTestRow = false;
        private bool isLoaded = false;
        private bool isMStepsShown = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonOK;
        private System.Windows.Forms.DataGridView dataGridViewSoilPositions;
        private System.Windows.Forms.TabControl tabControlPos;
        
        private System.Windows.Forms.TabPage tabPagePit;
        private System.Windows.Forms.TabPage tabPageMiscellaneous;
        
        private System.Windows.Forms.TabPage tabPagePipe;
        private System.Windows.Forms.DataGridView dataGridViewDrainSoilPositions;
        private System.Windows.Forms.DataGridView dataGridViewPositions;
        private System.Windows.Forms.ComboBox comboBoxMaterial;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridViewPipeList;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Button buttonNewSoilPos;
        private System.Windows.Forms.Button buttonNewSoilPosDrain;
        private System.Windows.Forms.Button buttonDelSoilPos;
        private System.Windows.Forms.Button buttonDelSoilPosDrain;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.GroupBox groupBoxSchacht;
        private System.Windows.Forms.GroupBox groupBoxHaltung;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Button buttonNewMaterial;
        private System.Windows.Forms.Button buttonEditMat;
        private System.Windows.Forms.TabPage tabPageManHoleParts;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Button buttonManHolepartsStandard;
        private System.Windows.Forms.Button buttonNew;
        private System.Windows.Forms.Button buttonEdit;
        private System.Windows.Forms.Button buttonLoad;
        private System.Windows.Forms.TabPage tabPageCover;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        private System.Windows.Forms.Button buttonNewRowCover;
        private System.Windows.Forms.Button buttonDelRowCover;
        private System.Windows.Forms.DataGridView dataGridViewCoverPos;
        private System.Windows.Forms.GroupBox groupBoxManhole;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        private System.Windows.Forms.Button buttonNewCoverManhole;
        private System.Windows.Forms.Button buttonDelCoverManhole;
        private System.Windows.Forms.DataGridView dataGridViewCoverManhole;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.CheckBox checkBoxLV;
        private System.Windows.Forms.Label label3;
        private ToolTip toolTip1;
        private Label label4;
        private TabPage tabManholeSteps;
        private TableLayoutPanel tableLayoutPanel12;
        private Label label5;
        private DataGridView dataGridViewManholeSteps;
        private TabPage tabSoilLayer;
        private TableLayoutPanel tableLayoutPanel13;
        private DataGridView dataGridViewLayer;
        private Button buttonNewLAyer;
        private Button buttonDel;
        private Button buttonEditLayer;
        private Button buttonDelOZ;
        private TabPage tabConnDepth;
        private TableLayoutPanel tableLayoutPanel14;
        private Label label6;
        private DataGridView dataGridViewConnectorSteps;
        private Label labelAdvice;
        private Button buttonAddSoilConn;
        private Button buttonDelSoilConn;
        private TabPage tabExtraPos;
        private TableLayoutPanel tableLayoutPanel15;
        private ComboBox comboBoxMassTypes;
        private Button buttonAddExtraPos;
        private Button buttonExtraPosDel;
        private DataGridView dataGridViewExtraPos;
        private ComboBox comboBoxObjectType;
        private TabPage tabPageBranches;
        private TableLayoutPanel tableLayoutPanel16;
        private ComboBox comboBoxMatBranches;
        private DataGridView dataGridViewBranches;
        private Label label7;
        private Button butManholeDepthProObj;
        private talneRa.xctrlSelectPosition xctrlSelectPosition1;
        private DevExpress.XtraGrid.GridControl gridControlSchachtbauteile;
        private DevExpress.XtraGrid.Views.Grid.GridView gridViewSchachtbauteile;
        private Button buttonDelete;
        private CheckBox checkBoxAsSewer;

        /// <summary>
        /// Tracking values for a grid position, with -1 as the starting index so that neither index
        /// points at a real row or column until one is assigned.
        /// </summary>
        string gridName = "";
        int currentRowIndex = -1;
        int currentColIndex = -1;
        string colName = "";


        public frmPositions()
        {
            // Creates and lays out the designer controls, so no code may touch comboBoxMaterial,
            // comboBoxMatBranches or the grids before this call returns.
            InitializeComponent();
        }
        /// <summary>
        /// Picker handler that copes with a mixed item list: OfType filters by type, so with items
        /// [other, PositionStufe A, PositionStufe B] it settles on A and drops the rest.
        /// </summary>
        private void xctrlSelectPosition1_PositionChosen(object objSender, ItemEventArgs e)
        {
            // FirstOrDefault gives null rather than throwing when no PositionStufe is present,
            // which the check below relies on.
            sytaTec.PositionStufe leistungsverzeichnisBasis = 
                e.Items.OfType<sytaTec.PositionStufe>().FirstOrDefault();
            // An empty selection, or one with no PositionStufe, ends here and leaves the form
            // unchanged.
            if (leistungsverzeichnisBasis == null)
            {
                return;
            }
            // Only the ValueOZ of the picked position reaches setOZ, so the form gets nothing else
            // from the chosen item.
            setOZ(leistungsverzeichnisBasis.ValueOZ);
        }
        //--------------
        #region Bestehende Projektwerte laden und Anzeigen im Dialog

        string oldEntryCombo = "";

        /// <summary>
        /// Binds both material combo boxes to the project's material options, showing the column
        /// named by sMaterialColumnName. The branch box has its own BindingContext, so each box
        /// keeps its own CurrencyManager and a selection in one does not move the other.
        /// </summary>
        public void iniMAterialCombo()
        {
            // Clearing first makes the next assignment a real change, so the box rebinds and picks
            // up the current table even when WeldeLin.Get() hands back the same DataTable object
            // as before.
            comboBoxMaterial.DataSource = null;
            comboBoxMaterial.DataSource = WeldeLin.Get().dtOptionsMaterials;
            // DisplayMember is set after DataSource and names a column of the materials table, so
            // the text shown depends on sMaterialColumnName matching a column there.
            comboBoxMaterial.DisplayMember = WeldeLin.Get().sMaterialColumnName;

            // The branch box is unbound first so that it can be given its own binding context
            // before it binds again.
            comboBoxMatBranches.DataSource = null;
            // This must come before the DataSource assignment below, because the CurrencyManager
            // is created in whatever BindingContext the control holds when it binds.
            comboBoxMatBranches.BindingContext = new BindingContext();
            // Both boxes share one table object here, so changes made to dtOptionsMaterials show
            // up in both lists, while each box keeps its own current position.
            comboBoxMatBranches.DataSource = WeldeLin.Get().dtOptionsMaterials;
            comboBoxMatBranches.DisplayMember = WeldeLin.Get().sMaterialColumnName;
        }



        #endregion Bestehende Projektwerte laden und Anzeigen im Dialog
    }
}
