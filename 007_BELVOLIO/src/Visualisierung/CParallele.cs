/*
 * Builds a new horizon parallel to a chosen reference horizon, previews it in the main window and
 * stores it in the main data set. The constructor fills the reference list and then restores the
 * last settings from the PARALLE table of the construction data set. Each change to the combo
 * boxes, radio buttons or value boxes reruns calculatePreviewAndShow, which calls
 * createNewParallel to refill the shared newPoints list and draws it. OK stores that previewed
 * list for the selected station, or in multi-construction mode recomputes it for every checked
 * station and collects failures for an error dialog. An existing destination horizon is replaced
 * only when checkParallelForIntersectingHorizon can join its points to the new ones end to end.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using SurfaceTool;

namespace BELVOLIO.Visualisierung
{
	public class CParallele : CConstruction 
	{
		/// <summary>
		/// Stays false until the Load event, so setting Location in the constructor does not dim
		/// the window through CParallele_Move.
		/// </summary>
		private bool canMove;
        /// <summary>
        /// Result of the latest createNewParallel run. The preview draws it, and the single-station
        /// OK path stores it unchanged, so OK depends on a preview having run with the current
        /// inputs.
        /// </summary>
        private List<namedGeopoint> newPoints = new List<namedGeopoint>();
		private string referenceHorizonName = "";
		private string actualStationNodeName = "";
		private string destinationHorizonName = "";
		/// <summary>
		/// Start and end File_km texts for a partial construction. createNewParallel refreshes them
		/// from the combo boxes, and the multi-station checks in the OK handler query rows with
		/// them.
		/// </summary>
		private string parallelStart = "";
		private string parallelEnd = "";
		/// <summary>
		/// Gates cbCParallelStart_SelectedIndexChanged. It is set true only at the end of the
		/// constructor and cleared by the OK handler, so start-list changes outside that window do
		/// not rebuild the end list.
		/// </summary>
		private bool isEventFired = false;
        /// <summary>
        /// While true, a failed join in the preview shows a message box once; after that the same
        /// case only writes to the status strip.
        /// </summary>
        private bool showInitialWarning = true;
		/// <summary>
		/// Replaced with the selected station's 13_TRASSIER rows by rbParallelPart_checkchange.
		/// </summary>
		private DataTable dataTable = new DataTable();
		/// <summary>
		/// dataTablePoints backs the start list and dataTablePoints2 the end list.
		/// createNewParallel also reassigns dataTablePoints, which leaves the start list bound to
		/// its earlier table.
		/// </summary>
		private DataTable dataTablePoints = new DataTable();
		private DataTable dataTablePoints2 = new DataTable();
		/// <summary>
		/// TRa_ID of the reference horizon. It is set by rbParallelPart_checkchange and reused by
		/// the start-list handler to filter the end list; the single-station OK path overwrites it
		/// with the main form's selected horizon ID.
		/// </summary>
		private string horID;
		BELVOLIO.Visualisierung.Controller controller = new BELVOLIO.Visualisierung.Controller();
	    ErrorProvider ep = new ErrorProvider();
        /// <summary>
        /// Holds the two value boxes for checkValidInput. It is filled in the parameterless
        /// constructor after InitializeComponent has created them.
        /// </summary>
        private ArrayList controlList = new ArrayList();
        /// <summary>
        /// Created in the main constructor from the main form; createNewParallel hands it the point
        /// list and the value to construct the new horizon.
        /// </summary>
        BELVOLIO.Fachkonzept.Konstruktion kon;

        private System.Windows.Forms.Label lCParallelName;
		private System.Windows.Forms.Label lCParallelHZ;
		private System.Windows.Forms.Button bCParallelOK;
		private System.Windows.Forms.Button bCParallelCancel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.TextBox tbCParallelDelta;
		private System.Windows.Forms.TextBox tbCParallelDist;
		private System.Windows.Forms.RadioButton rbCParallelDelta;
		private System.Windows.Forms.RadioButton rbCParallelDist;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Label lCParallelEnd;
		private System.Windows.Forms.Label lCParallelStart;
		private System.Windows.Forms.ComboBox cbCParallelEnd;
		private System.Windows.Forms.ComboBox cbCParallelStart;
		private System.Windows.Forms.RadioButton rbCParallelPart;
		private System.Windows.Forms.RadioButton rbCParallelAll;
		private System.Windows.Forms.HelpProvider CParallelHelpProvider;
		private System.Windows.Forms.ComboBox cbParName;
		private System.Windows.Forms.GroupBox groupBoxCParalleleKonstruktion;
		private System.Windows.Forms.Label lCParalleleKonstruktion;
		private System.Windows.Forms.ComboBox cbRefHor;
        private System.Windows.Forms.StatusStrip statusStripCParallel;
        private ToolStripStatusLabel toolStripStatusLabelCParallel;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		public CParallele()
		{
			InitializeComponent();
			
			controlList.Add(tbCParallelDelta);
			controlList.Add(tbCParallelDist);
		} 

		/// <summary>
		/// Chained to the parameterless constructor so the controls exist before main, the
		/// construction data set and the stored dialog position are taken over.
		/// </summary>
		public CParallele(easyQP mainForm, System.Data.DataTable statTable, string actualStationNodeName):this()
		{
	        dataTable = statTable;
			this.main = mainForm;
			this.actualStationNodeName = actualStationNodeName;
			this.dsConst = this.main.ConstDataSet;
			this.Location = this.main.constructionDialogLocationPoint;
            this.kon = new BELVOLIO.Fachkonzept.Konstruktion(this.main);

            easyQP.FormatForWinXP(this);
            
            // cbRefHor has no items yet at this point. retrieveStoredConstValues at the end sets
            // its text again from the stored row, or clears it.
            this.cbRefHor.Text = this.main.ActSelectedHorizonName;

			this.callCheckMethod();

            DataTable finalHZtable = new DataTable();

            DataTable findAxisName = new DataTable();
			// The heading text, read after callCheckMethod has run, picks the source of the
			// reference list. This branch lists only horizons of the selected station whose point
			// table has more than one row; the other branch lists the distinct BS_NAME values of
			// all 13_TRASSIER rows.
			if (this.lCParalleleKonstruktion.Text == "Konstruktion Parallelhorizont")
			{
				findAxisName = this.main.createFilteredSortedDataTable("13_TRASSIER", "AC_ID = " + this.main.ActSelectedStationID, "", "", null);
				for (int i = 0 ; i < findAxisName.Rows.Count; i++)
				{
					
					if (this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = " + findAxisName.Rows[i]["TRa_ID"].ToString() + "", "", "", null).Rows.Count > 1)
					{
						// An entry starts with the BS_NAME text and gets ' - ' plus ST_LAGE of the
						// first 07_STATION row whose ST_AC_ID matches. The rest of the dialog
						// reads only its first two characters as the horizon number.
						finalHZtable = this.main.createFilteredSortedDataTable("07_STATION", "ST_AC_ID = " + findAxisName.Rows[i]["BS_NAME"].ToString() + "", "", "", null);
						if (finalHZtable.Rows.Count > 0)
						{
							this.cbRefHor.Items.Add(findAxisName.Rows[i]["BS_NAME"].ToString() + " - " + finalHZtable.Rows[0]["ST_LAGE"].ToString());
						}
						else
						{
						    this.cbRefHor.Items.Add(findAxisName.Rows[i]["BS_NAME"].ToString());
						}
					}
				}
			}
			else
			{
			    DataSet ds = this.main.MainDataSet;
			    // DistinctHelper writes the distinct BS_NAME values into a table named DBTABLE1
			    // inside MainDataSet, and the loop below reads from that table.
			    AchsManager.DistinctHelper dh = new AchsManager.DistinctHelper(ref ds);
                                       //Name der neuen Tabelle
                dh.SelectDistinct("DBTABLE1", this.main.MainDataSet.Tables["13_TRASSIER"], "BS_NAME");
				for (int i = 0; i < this.main.MainDataSet.Tables["DBTABLE1"].Rows.Count; i++)
				{
					finalHZtable = this.main.createFilteredSortedDataTable("07_STATION", "ST_AC_ID = "+this.main.MainDataSet.Tables["DBTABLE1"].Rows[i]["BS_NAME"].ToString() + "", "", "", null);
					if (finalHZtable.Rows.Count > 0)
					{
					    this.cbRefHor.Items.Add(this.main.MainDataSet.Tables["DBTABLE1"].Rows[i]["BS_NAME"].ToString() + " - " + finalHZtable.Rows[0]["ST_LAGE"].ToString());
					}
					else
					{
					    this.cbRefHor.Items.Add(this.main.MainDataSet.Tables["DBTABLE1"].Rows[i]["BS_NAME"].ToString());
					}
				}
				// Removing DBTABLE1 leaves MainDataSet with the tables it had before this branch
				// ran.
				this.main.MainDataSet.Tables.Remove("DBTABLE1");
			}
            // Enabled before the restore so that later start-list selections rebuild the end list.
            // The restore itself detaches that handler.
            this.isEventFired = true;
			this.retrieveStoredConstValues();
		}

        /// <summary>
        /// Offers every number from 10 to 89 except the reference's two-digit prefix, each labelled
        /// with ST_LAGE where a 07_STATION row exists. Example: a reference '12 - …' gives 79
        /// entries: 10, 11, 13 … 89. Int32.Parse throws when cbRefHor.Text does not start with two
        /// digits, for instance when it is empty.
        /// </summary>
        private void fillDestinationCombobox()
        {
            DataTable tmpHorTable;
            cbParName.Items.Clear();
            for (int i = 10; i < 90; i++)
                if (Int32.Parse(cbRefHor.Text.Substring(0, 2)) != i)
                {
                    tmpHorTable = easyQP.Get().createFilteredSortedDataTable("07_STATION", "ST_AC_ID = " + i.ToString() + "", "", "AC_ID asc", null);
                    if (tmpHorTable.Rows.Count > 0) cbParName.Items.Add(i.ToString() + " - " + tmpHorTable.Rows[0]["ST_LAGE"].ToString());
                    else cbParName.Items.Add(i.ToString());
                }
            this.cbParName.Enabled = true;
        }


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


		#region Vom Windows Form-Designer generierter Code
		/// <summary>
		/// Builds the layout grid. OK, the destination list, both option panels and the start/end
		/// lists start disabled and are enabled by the selection handlers. Both value boxes share
		/// one TextChanged and one KeyPress handler. Only rbCParallelDist has a CheckedChanged
		/// handler, and KeyPreview lets CParallele_KeyDown see keys first.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(CParallele));
			this.lCParallelName = new System.Windows.Forms.Label();
			this.lCParallelHZ = new System.Windows.Forms.Label();
			this.bCParallelOK = new System.Windows.Forms.Button();
			this.bCParallelCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.tbCParallelDelta = new System.Windows.Forms.TextBox();
			this.tbCParallelDist = new System.Windows.Forms.TextBox();
			this.rbCParallelDelta = new System.Windows.Forms.RadioButton();
			this.rbCParallelDist = new System.Windows.Forms.RadioButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.lCParallelEnd = new System.Windows.Forms.Label();
			this.lCParallelStart = new System.Windows.Forms.Label();
			this.cbCParallelEnd = new System.Windows.Forms.ComboBox();
			this.cbCParallelStart = new System.Windows.Forms.ComboBox();
			this.rbCParallelPart = new System.Windows.Forms.RadioButton();
			this.rbCParallelAll = new System.Windows.Forms.RadioButton();
			this.CParallelHelpProvider = new System.Windows.Forms.HelpProvider();
			this.cbParName = new System.Windows.Forms.ComboBox();
			this.cbRefHor = new System.Windows.Forms.ComboBox();
			this.groupBoxCParalleleKonstruktion = new System.Windows.Forms.GroupBox();
			this.lCParalleleKonstruktion = new System.Windows.Forms.Label();
            this.statusStripCParallel = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabelCParallel = new System.Windows.Forms.ToolStripStatusLabel();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.groupBoxCParalleleKonstruktion.SuspendLayout();
            this.statusStripCParallel.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// lCParallelName
			// 
			this.lCParallelName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lCParallelName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lCParallelName.ForeColor = System.Drawing.Color.Black;
			this.lCParallelName.Location = new System.Drawing.Point(10, 98);
			this.lCParallelName.Name = "lCParallelName";
			this.lCParallelName.Size = new System.Drawing.Size(134, 27);
			this.lCParallelName.TabIndex = 4;
			this.lCParallelName.Text = "Name : ";
			this.lCParallelName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lCParallelHZ
			// 
			this.lCParallelHZ.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lCParallelHZ.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lCParallelHZ.ForeColor = System.Drawing.Color.Black;
			this.lCParallelHZ.Location = new System.Drawing.Point(10, 71);
			this.lCParallelHZ.Name = "lCParallelHZ";
			this.lCParallelHZ.Size = new System.Drawing.Size(134, 27);
			this.lCParallelHZ.TabIndex = 2;
			this.lCParallelHZ.Text = "Bezugshorizont : ";
			this.lCParallelHZ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// bCParallelOK
			// 
			this.bCParallelOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bCParallelOK.Enabled = false;
			this.bCParallelOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bCParallelOK.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.bCParallelOK, "Ermittlung eines Parallelhorizontes auf Basis des markierten Horizontes.\r\nDie Be" +
					"rechnung erfolgt zwischen den Schnittpunkten mit der Trasse. Die Verschiebung " +
					"wird als Strecke bzw. Strecke/Kilometer angegeben.");
			this.bCParallelOK.Location = new System.Drawing.Point(147, 317);
			this.bCParallelOK.Margin = new System.Windows.Forms.Padding(0);
			this.bCParallelOK.Name = "bCParallelOK";
			this.CParallelHelpProvider.SetShowHelp(this.bCParallelOK, true);
			this.bCParallelOK.Size = new System.Drawing.Size(70, 27);
			this.bCParallelOK.TabIndex = 18;
			this.bCParallelOK.Text = "Ok";
			this.bCParallelOK.Click += new System.EventHandler(this.bCParallelOK_click);
			// 
			// bCParallelCancel
			// 
			this.bCParallelCancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bCParallelCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bCParallelCancel.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.bCParallelCancel, "Verlassen der Eingabemaske");
			this.bCParallelCancel.Location = new System.Drawing.Point(231, 317);
			this.bCParallelCancel.Margin = new System.Windows.Forms.Padding(0);
			this.bCParallelCancel.Name = "bCParallelCancel";
			this.CParallelHelpProvider.SetShowHelp(this.bCParallelCancel, true);
			this.bCParallelCancel.Size = new System.Drawing.Size(70, 27);
			this.bCParallelCancel.TabIndex = 19;
			this.bCParallelCancel.Text = "Abbrechen";
			this.bCParallelCancel.Click += new System.EventHandler(this.bCParallelCancel_Click);
			// 
			// panel1
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel1, 5);
			this.panel1.Controls.Add(this.tbCParallelDelta);
			this.panel1.Controls.Add(this.tbCParallelDist);
			this.panel1.Controls.Add(this.rbCParallelDelta);
			this.panel1.Controls.Add(this.rbCParallelDist);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Enabled = false;
			this.panel1.Location = new System.Drawing.Point(10, 224);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(428, 90);
			this.panel1.TabIndex = 13;
			// 
			// tbCParallelDelta
			// 
			this.tbCParallelDelta.Enabled = false;
			this.tbCParallelDelta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbCParallelDelta.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.tbCParallelDelta, "Eingabe des gewünschten Abstands in Stellung (mit Vorzeichen), mit dem der neue " +
					"Parallelhorizont distanztreu zum Bezugshorizont errechnet wird.\r\nZahl ist positi" +
					"v für Parallele auf dem Bezugshorizont und negativ für Parallele in Gegenstation" +
					"srichtung");
			this.tbCParallelDelta.Location = new System.Drawing.Point(192, 36);
			this.tbCParallelDelta.Name = "tbCParallelDelta";
			this.CParallelHelpProvider.SetShowHelp(this.tbCParallelDelta, true);
			this.tbCParallelDelta.Size = new System.Drawing.Size(120, 22);
			this.tbCParallelDelta.TabIndex = 17;
			this.tbCParallelDelta.Text = "1000,000";
			this.tbCParallelDelta.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCParallelDelta.TextChanged += new System.EventHandler(this.textBoxCParallele_TextChanged);
			this.tbCParallelDelta.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCParallele_KeyPress);
			// 
			// tbCParallelDist
			// 
			this.tbCParallelDist.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbCParallelDist.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.tbCParallelDist, "Eingabe des gewünschten Abstands in cm, mit dem der neue Parallelhorizont distan" +
					"ztreu zum Bezugshorizont errechnet wird.\r\nDie Richtung der Berechnung wird in d" +
					"er nächsten Box mit angegeben.");
			this.tbCParallelDist.Location = new System.Drawing.Point(192, 8);
			this.tbCParallelDist.Name = "tbCParallelDist";
			this.CParallelHelpProvider.SetShowHelp(this.tbCParallelDist, true);
			this.tbCParallelDist.Size = new System.Drawing.Size(120, 22);
			this.tbCParallelDist.TabIndex = 15;
			this.tbCParallelDist.Text = "1000,000";
			this.tbCParallelDist.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCParallelDist.TextChanged += new System.EventHandler(this.textBoxCParallele_TextChanged);
			this.tbCParallelDist.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBoxCParallele_KeyPress);
			// 
			// rbCParallelDelta
			// 
			this.rbCParallelDelta.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbCParallelDelta.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.rbCParallelDelta, "Option ermöglicht die Eingabe des Abstands in Stellung (mit Vorzeichen), mit dem" +
					" der neue Parallelhorizont distanztreu zum Bezugshorizont errechnet wird.");
			this.rbCParallelDelta.Location = new System.Drawing.Point(16, 36);
			this.rbCParallelDelta.Name = "rbCParallelDelta";
			this.CParallelHelpProvider.SetShowHelp(this.rbCParallelDelta, true);
			this.rbCParallelDelta.Size = new System.Drawing.Size(112, 24);
			this.rbCParallelDelta.TabIndex = 16;
			this.rbCParallelDelta.Text = "Stellung [m/km] :";
			// 
			// rbCParallelDist
			// 
			this.rbCParallelDist.Checked = true;
			this.rbCParallelDist.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbCParallelDist.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.rbCParallelDist, "Option ermöglicht die Eingabe des gewünschten Abstandes in cm, mit dem der neue " +
					"Parallelhorizont distanztreu zum Bezugshorizont errechnet wird.");
			this.rbCParallelDist.Location = new System.Drawing.Point(16, 12);
			this.rbCParallelDist.Name = "rbCParallelDist";
			this.CParallelHelpProvider.SetShowHelp(this.rbCParallelDist, true);
			this.rbCParallelDist.Size = new System.Drawing.Size(104, 24);
			this.rbCParallelDist.TabIndex = 14;
			this.rbCParallelDist.TabStop = true;
			this.rbCParallelDist.Text = "Abstand [cm] :";
			this.rbCParallelDist.CheckedChanged += new System.EventHandler(this.rbCParalleleDist_checkchange);
			// 
			// panel2
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.panel2, 5);
			this.panel2.Controls.Add(this.lCParallelEnd);
			this.panel2.Controls.Add(this.lCParallelStart);
			this.panel2.Controls.Add(this.cbCParallelEnd);
			this.panel2.Controls.Add(this.cbCParallelStart);
			this.panel2.Controls.Add(this.rbCParallelPart);
			this.panel2.Controls.Add(this.rbCParallelAll);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Enabled = false;
			this.panel2.Location = new System.Drawing.Point(10, 128);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(428, 90);
			this.panel2.TabIndex = 6;
			// 
			// lCParallelEnd
			// 
			this.lCParallelEnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lCParallelEnd.ForeColor = System.Drawing.Color.Black;
			this.lCParallelEnd.Location = new System.Drawing.Point(128, 56);
			this.lCParallelEnd.Name = "lCParallelEnd";
			this.lCParallelEnd.Size = new System.Drawing.Size(80, 23);
			this.lCParallelEnd.TabIndex = 10;
			this.lCParallelEnd.Text = "Ende Station : ";
			this.lCParallelEnd.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lCParallelStart
			// 
			this.lCParallelStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lCParallelStart.ForeColor = System.Drawing.Color.Black;
			this.lCParallelStart.Location = new System.Drawing.Point(128, 29);
			this.lCParallelStart.Name = "lCParallelStart";
			this.lCParallelStart.Size = new System.Drawing.Size(80, 23);
			this.lCParallelStart.TabIndex = 9;
			this.lCParallelStart.Text = "Beginn Station : ";
			this.lCParallelStart.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbCParallelEnd
			// 
			this.cbCParallelEnd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCParallelEnd.Enabled = false;
			this.cbCParallelEnd.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbCParallelEnd.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.cbCParallelEnd, "Endpunkt der Parallelen");
			this.cbCParallelEnd.Location = new System.Drawing.Point(222, 58);
			this.cbCParallelEnd.Name = "cbCParallelEnd";
			this.CParallelHelpProvider.SetShowHelp(this.cbCParallelEnd, true);
			this.cbCParallelEnd.Size = new System.Drawing.Size(204, 21);
			this.cbCParallelEnd.TabIndex = 12;
			this.cbCParallelEnd.SelectedIndexChanged += new System.EventHandler(this.cbCParallelEnd_SelectedIndexChanged);
			// 
			// cbCParallelStart
			// 
			this.cbCParallelStart.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbCParallelStart.Enabled = false;
			this.cbCParallelStart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbCParallelStart.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.cbCParallelStart, "Anfangspunkt der Parallelen");
			this.cbCParallelStart.Location = new System.Drawing.Point(222, 31);
			this.cbCParallelStart.Name = "cbCParallelStart";
			this.CParallelHelpProvider.SetShowHelp(this.cbCParallelStart, true);
			this.cbCParallelStart.Size = new System.Drawing.Size(204, 21);
			this.cbCParallelStart.TabIndex = 11;
			this.cbCParallelStart.SelectedIndexChanged += new System.EventHandler(this.cbCParallelStart_SelectedIndexChanged);
			// 
			// rbCParallelPart
			// 
			this.rbCParallelPart.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbCParallelPart.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.rbCParallelPart, "Verkürzung des neuen Horizontes im Bereich des Bezugshorizontes auf ein Intervall" +
					" begrenzt durch ein frei wählbares Startstation und ein frei wählbares Endstati" +
					"onspaar");
			this.rbCParallelPart.Location = new System.Drawing.Point(16, 28);
			this.rbCParallelPart.Name = "rbCParallelPart";
			this.CParallelHelpProvider.SetShowHelp(this.rbCParallelPart, true);
			this.rbCParallelPart.Size = new System.Drawing.Size(119, 24);
			this.rbCParallelPart.TabIndex = 8;
			this.rbCParallelPart.Text = "In Stationsbereich";
			this.rbCParallelPart.CheckedChanged += new System.EventHandler(this.rbParallelPart_checkchange);
			// 
			// rbCParallelAll
			// 
			this.rbCParallelAll.Checked = true;
			this.rbCParallelAll.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.rbCParallelAll.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.rbCParallelAll, "Der neue Horizont stellt einen vollständig verschobenen Parallelhorizont zum Bez" +
					"ugshorizont dar.");
			this.rbCParallelAll.Location = new System.Drawing.Point(16, 3);
			this.rbCParallelAll.Name = "rbCParallelAll";
			this.CParallelHelpProvider.SetShowHelp(this.rbCParallelAll, true);
			this.rbCParallelAll.Size = new System.Drawing.Size(398, 24);
			this.rbCParallelAll.TabIndex = 7;
			this.rbCParallelAll.TabStop = true;
			this.rbCParallelAll.Text = "Global";
			this.rbCParallelAll.CheckedChanged += new System.EventHandler(this.rbParallelAll_checkchange);
			// 
			// cbParName
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.cbParName, 4);
			this.cbParName.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbParName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbParName.Enabled = false;
			this.cbParName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbParName.ForeColor = System.Drawing.Color.Black;
			this.CParallelHelpProvider.SetHelpString(this.cbParName, "Auswahl des zu konstruierenden Parallelhorizontes");
			this.cbParName.Location = new System.Drawing.Point(150, 101);
			this.cbParName.Name = "cbParName";
			this.CParallelHelpProvider.SetShowHelp(this.cbParName, true);
			this.cbParName.Size = new System.Drawing.Size(288, 21);
			this.cbParName.TabIndex = 5;
			this.cbParName.SelectedIndexChanged += new System.EventHandler(this.cbParName_SelectedIndexChanged);
			// 
			// cbRefHor
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.cbRefHor, 4);
			this.cbRefHor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.cbRefHor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbRefHor.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cbRefHor.ForeColor = System.Drawing.Color.Black;
			this.cbRefHor.FormattingEnabled = true;
			this.CParallelHelpProvider.SetHelpString(this.cbRefHor, "Auswahl des zu konstruierenden Parallelhorizontes");
			this.cbRefHor.Location = new System.Drawing.Point(150, 74);
			this.cbRefHor.Name = "cbRefHor";
			this.CParallelHelpProvider.SetShowHelp(this.cbRefHor, true);
			this.cbRefHor.Size = new System.Drawing.Size(288, 21);
			this.cbRefHor.TabIndex = 3;
			this.cbRefHor.SelectedIndexChanged += new System.EventHandler(this.cbRefHor_SelectedIndexChanged);
			// 
			// groupBoxCParalleleKonstruktion
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCParalleleKonstruktion, 5);
			this.groupBoxCParalleleKonstruktion.Controls.Add(this.lCParalleleKonstruktion);
			this.groupBoxCParalleleKonstruktion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCParalleleKonstruktion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxCParalleleKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxCParalleleKonstruktion.Location = new System.Drawing.Point(10, 11);
			this.groupBoxCParalleleKonstruktion.Name = "groupBoxCParalleleKonstruktion";
			this.groupBoxCParalleleKonstruktion.Size = new System.Drawing.Size(428, 57);
			this.groupBoxCParalleleKonstruktion.TabIndex = 0;
			this.groupBoxCParalleleKonstruktion.TabStop = false;
			this.groupBoxCParalleleKonstruktion.Text = "Parallelhorizont";
			// 
			// lCParalleleKonstruktion
			// 
			this.lCParalleleKonstruktion.AutoSize = true;
			this.lCParalleleKonstruktion.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lCParalleleKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lCParalleleKonstruktion.Location = new System.Drawing.Point(93, 27);
			this.lCParalleleKonstruktion.Name = "lCParalleleKonstruktion";
			this.lCParalleleKonstruktion.Size = new System.Drawing.Size(93, 13);
			this.lCParalleleKonstruktion.TabIndex = 1;
			this.lCParalleleKonstruktion.Text = "Konstruktion Parallelhorizont";
			// 
			// statusStripCParallel
			// 
            this.statusStripCParallel.AllowMerge = false;
            this.statusStripCParallel.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCParallel});
            this.statusStripCParallel.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.statusStripCParallel.Location = new System.Drawing.Point(0, 352);
            this.statusStripCParallel.Name = "statusStripCParallel";
            this.statusStripCParallel.Size = new System.Drawing.Size(449, 22);
            this.statusStripCParallel.SizingGrip = false;
            this.statusStripCParallel.TabIndex = 23;
            this.statusStripCParallel.Text = "statusStrip1";
            // 
            // toolStripStatusLabelCParallel
            // 
            this.toolStripStatusLabelCParallel.ForeColor = System.Drawing.Color.Red;
            this.toolStripStatusLabelCParallel.Name = "toolStripStatusLabelCParallel";
            this.toolStripStatusLabelCParallel.Size = new System.Drawing.Size(0, 17);
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 7;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 14F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 70F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Controls.Add(this.bCParallelOK, 2, 6);
			this.tableLayoutPanel1.Controls.Add(this.bCParallelCancel, 4, 6);
			this.tableLayoutPanel1.Controls.Add(this.cbRefHor, 2, 2);
			this.tableLayoutPanel1.Controls.Add(this.lCParallelHZ, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.panel1, 1, 5);
			this.tableLayoutPanel1.Controls.Add(this.panel2, 1, 4);
			this.tableLayoutPanel1.Controls.Add(this.cbParName, 2, 3);
			this.tableLayoutPanel1.Controls.Add(this.lCParallelName, 1, 3);
			this.tableLayoutPanel1.Controls.Add(this.groupBoxCParalleleKonstruktion, 1, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 8;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(449, 352);
			this.tableLayoutPanel1.TabIndex = 24;
			// 
			// CParallele
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(449, 374);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.statusStripCParallel);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.HelpButton = true;
			this.Icon = (System.Drawing.Icon)(resources.GetObject("$this.Icon"));
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(465, 413);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(465, 413);
			this.Name = "CParallele";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Parallelhorizontskonstruktion";
			this.TopMost = true;
			this.Closing += new System.ComponentModel.CancelEventHandler(this.form_closed);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CParallele_FormClosing);
			this.Load += new System.EventHandler(this.CParallele_Load);
			this.ResizeEnd += new System.EventHandler(this.CParallele_ResizeEnd);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CParallele_KeyDown);
			this.Move += new System.EventHandler(this.CParallele_Move);
            ((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
            this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.panel2.ResumeLayout(false);
			this.groupBoxCParalleleKonstruktion.ResumeLayout(false);
			this.groupBoxCParalleleKonstruktion.PerformLayout();
			this.statusStripCParallel.ResumeLayout(false);
			this.statusStripCParallel.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// Hands the heading label to the inherited setControlByCheckList. The constructor reads
        /// that label's text right after this call.
        /// </summary>
        public void callCheckMethod()
        {
            this.setControlByCheckList(lCParalleleKonstruktion, null);
        }
		
		/// <summary>
		/// Ruft die zuletzt gespeicherten Konstruktionseinstellungen aus dem DataSet ab und zeigt sie im Fenster an.
		/// </summary>
		private void retrieveStoredConstValues()
		{
			// Detaching these handlers keeps the stored texts from rerunning the preview or
			// rebuilding the end list halfway through the restore. They are attached again after
			// the try block, even when it throws, because the catch swallows the exception.
			this.tbCParallelDelta.TextChanged -= new System.EventHandler(this.textBoxCParallele_TextChanged);
			this.tbCParallelDist.TextChanged -= new System.EventHandler(this.textBoxCParallele_TextChanged);
			this.cbCParallelStart.SelectedIndexChanged -= new System.EventHandler(this.cbCParallelStart_SelectedIndexChanged);
			this.cbCParallelEnd.SelectedIndexChanged -= new System.EventHandler(this.cbCParallelEnd_SelectedIndexChanged);
            // A preview that still runs here, through the radio buttons or cbParName, reports a
            // failed join in the status strip instead of a message box.
            showInitialWarning = false;
			try
			{
                // A missing row or an empty TRe_ID means nothing was stored. The dialog then falls
                // back to Global mode and the default distance text.
                if ((dsConst.Tables["PARALLE"].Rows.Count == 0) || (dsConst.Tables["PARALLE"].Rows[0]["TRe_ID"].ToString()==""))
				{
					this.cbRefHor.Text = "";
					this.cbParName.Text = "";
					//reset radiobuttons to defaut values
					this.rbCParallelAll.Checked = true;
					this.rbCParallelDist.Checked = true;
					this.tbCParallelDist.Text = "1000,000";
					this.tbCParallelDist.Enabled = true;
				}
				else
				{
					// Order matters. Setting the reference first lets
					// cbRefHor_SelectedIndexChanged and fillDestinationCombobox fill cbParName, so
					// the stored Name can be matched afterwards. That handler also resets the
					// radio buttons, and the lines below set them again.
					this.cbRefHor.Text = this.dsConst.Tables["PARALLE"].Rows[0]["TRe_ID"].ToString();	
					this.fillDestinationCombobox();
					this.cbParName.Text = this.dsConst.Tables["PARALLE"].Rows[0]["Name"].ToString();	

					if (this.dsConst.Tables["PARALLE"].Rows[0]["Global"].ToString() == "global")
					{
						this.rbCParallelAll.Checked = true;
					}
					else
					{
						// Checking rbCParallelPart binds the start and end lists through
						// rbParallelPart_checkchange, so the stored KmStart and KmEnde texts
						// assigned next can select entries.
						this.rbCParallelPart.Checked = true;
						this.cbCParallelStart.Text = this.dsConst.Tables["PARALLE"].Rows[0]["KmStart"].ToString();	
						this.cbCParallelEnd.Text = this.dsConst.Tables["PARALLE"].Rows[0]["KmEnde"].ToString();	
					}

					// A non-empty Dist marks distance mode. writeBackConstValues always empties
					// whichever of Dist and Verschwenkung is unused.
					if (this.dsConst.Tables["PARALLE"].Rows[0]["Dist"].ToString() != "")
					{
						this.rbCParallelDist.Checked = true;
						string dist = this.dsConst.Tables["PARALLE"].Rows[0]["Dist"].ToString();
						this.tbCParallelDist.Text = dist;
						this.tbCParallelDist.Enabled = true;
					}
					else
					{
						this.rbCParallelDelta.Checked = true;
						this.tbCParallelDelta.Text = this.dsConst.Tables["PARALLE"].Rows[0]["Verschwenkung"].ToString();	
						this.tbCParallelDelta.Enabled = true;
					}
					// OK is enabled after a restore whatever any preview during the restore
					// decided.
					this.bCParallelOK.Enabled = true;
				}
			}
			catch (Exception)
			{
			}
			this.tbCParallelDelta.TextChanged += new System.EventHandler(this.textBoxCParallele_TextChanged);
			this.tbCParallelDist.TextChanged += new System.EventHandler(this.textBoxCParallele_TextChanged);
			this.cbCParallelStart.SelectedIndexChanged += new System.EventHandler(this.cbCParallelStart_SelectedIndexChanged);
			this.cbCParallelEnd.SelectedIndexChanged += new System.EventHandler(this.cbCParallelEnd_SelectedIndexChanged);
		}

		/// <summary>
		/// Schreibt die im Hauptfenster gewählte Konstruktionseinstellung in das Konstruktions-DataSet zurück
		/// </summary>
		private void writeBackConstValues()
		{	
			// Only row 0 of PARALLE is used, and it is created on the first save.
			if (dsConst.Tables["PARALLE"].Rows.Count == 0)
			{
				DataRow newRow = dsConst.Tables["PARALLE"].NewRow();
				dsConst.Tables["PARALLE"].Rows.Add(newRow);
			}
			dsConst.Tables["PARALLE"].Rows[0]["TRe_ID"] = this.cbRefHor.Text;
			dsConst.Tables["PARALLE"].Rows[0]["Name"] = this.cbParName.Text;

			// In Global mode KmStart and KmEnde are not touched, so an earlier range stays in the
			// file.
			if (rbCParallelAll.Checked)
			{
				dsConst.Tables["PARALLE"].Rows[0]["Global"] = "global";
			}
			else
			{
				dsConst.Tables["PARALLE"].Rows[0]["Global"] = "region";
				dsConst.Tables["PARALLE"].Rows[0]["KmStart"] = this.cbCParallelStart.Text;	
				dsConst.Tables["PARALLE"].Rows[0]["KmEnde"] = this.cbCParallelEnd.Text;	
			}

			// After this exactly one of Dist and Verschwenkung is non-empty, and
			// retrieveStoredConstValues relies on that to pick the mode.
			if (rbCParallelDist.Checked)
			{
				dsConst.Tables["PARALLE"].Rows[0]["Dist"] = this.tbCParallelDist.Text;	
				dsConst.Tables["PARALLE"].Rows[0]["Verschwenkung"] = "";
			}
			else
			{
				dsConst.Tables["PARALLE"].Rows[0]["Dist"] = "";
				dsConst.Tables["PARALLE"].Rows[0]["Verschwenkung"] = this.tbCParallelDelta.Text;
			}

			// The whole construction data set is written to PP.XML in the main form's ConfigDir,
			// not only the PARALLE table.
			dsConst.WriteXml(easyQP.Get().ConfigDir + "\\PP.XML");
		}

		/// <summary>
		/// Runs on Closing whichever way the form closes (Cancel, Escape or OK). It clears the main
		/// form's construction flag and string and resets its draw attributes.
		/// </summary>
		private void form_closed(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.main.IsConstructing = false;
			this.main.ConstructionString = "";
			this.main.resetDrawAttributes();
		}

		/// <summary>
		/// CheckedChanged also fires when this button is unchecked, so only the newly checked case
		/// disables the range lists and redraws the preview.
		/// </summary>
		private void rbParallelAll_checkchange(object sender, EventArgs e)
		{
			if (this.rbCParallelAll.Checked) 
			{
				this.cbCParallelStart.Enabled = false;
				this.cbCParallelEnd.Enabled = false;
                calculatePreviewAndShow();
            }
		}

		private void rbParallelPart_checkchange(object sender, EventArgs e)
		{
			if (this.rbCParallelPart.Checked) 
			{
				this.cbCParallelStart.Enabled = true;
				this.cbCParallelEnd.Enabled = true;
				// Reloads the selected station's 13_TRASSIER rows and picks the row whose BS_NAME
				// equals the reference's first two characters. Its TRa_ID becomes horID, which the
				// start-list handler reuses.
				dataTable = this.main.createFilteredSortedDataTable("13_TRASSIER", "AC_ID = " + this.main.ActSelectedStationID + "", "", "", null);
				for (int i = 0 ; i < dataTable.Rows.Count; i++)
				{
					if (dataTable.Rows[i]["BS_NAME"].ToString() == this.cbRefHor.Text.Substring(0,2))											
					{
						this.horID = dataTable.Rows[i]["TRa_ID"].ToString();
						
						dataTablePoints = this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = " + this.horID + "", "", "", null);

						//für ein neues Tabellenobjekt die DataSource addieren
						this.cbCParallelStart.DataSource = dataTablePoints;

						// DropDown-Liste breit genug machen zum Anzeigen des String
						this.main.measureComboboxDropDownWidth(cbCParallelStart,dataTablePoints,"File_km",false);
						this.cbCParallelStart.DisplayMember="File_km";
						this.cbCParallelStart.ValueMember="TRe_ID";

						string filterString="";
						// die Liste muss um den Eintrag im ersten Feld ergänzt werden
						bool firstEntry =true;
						if (this.cbCParallelStart.SelectedText != "")
						{
							filterString = "TRa_ID = " + this.horID + " AND File_km > "+ this.cbCParallelStart.SelectedText.ToString();
							firstEntry=false;
						}
						else
						{
							filterString = "TRa_ID = " + this.horID;
						}

						this.dataTablePoints2 = this.main.createFilteredSortedDataTable("14_BESCHREIB", filterString, "", "", null);
						// With no selected start text, the end list holds every point of the
						// horizon except the first row. Example: File_km rows 0,0 / 0,5 / 1,0 give
						// the end choices 0,5 and 1,0. A one-row table is kept whole.
						if (firstEntry)
						{
							// alten ersten Eintrag DataTablePoints2 entfernen
							if (this.dataTablePoints2.Rows.Count > 1 )this.dataTablePoints2.Rows.RemoveAt(0);
						}

						//für ein neues Tabellenobjekt die DataSource addieren
						// muss eine eigene Tabelle sein, da sonst Daten überschrieben werden
						this.cbCParallelEnd.SelectedIndexChanged -= new System.EventHandler(this.cbCParallelEnd_SelectedIndexChanged);
						// The end handler stays detached while the data source and members are
						// swapped, so the rebinding does not run the preview on a half-set list.
						this.cbCParallelEnd.DataSource = dataTablePoints2;

						// DropDown-Liste breit genug machen zum Anzeigen des String
						this.main.measureComboboxDropDownWidth(cbCParallelEnd,dataTablePoints2,"File_km",false);
						this.cbCParallelEnd.DisplayMember="File_km";
						this.cbCParallelEnd.ValueMember="TRe_ID";
						this.cbCParallelEnd.SelectedIndexChanged += new System.EventHandler(this.cbCParallelEnd_SelectedIndexChanged);
					}
				}
                // The preview needs both ends. With either list empty, nothing is drawn until a
                // selection handler runs.
                if (this.cbCParallelStart.Text != "" && this.cbCParallelEnd.Text != "")
                {
                    calculatePreviewAndShow();
                }
			}
		}

		/// <summary>
		/// Only rbCParallelDist is wired. Its CheckedChanged fires both when it is checked and when
		/// rbCParallelDelta takes over, so this one handler switches which value box is editable
		/// and then redraws.
		/// </summary>
		private void rbCParalleleDist_checkchange(object sender, EventArgs e)
		{
			if (this.rbCParallelDist.Checked)
			{
				this.tbCParallelDist.Enabled = true;
				this.tbCParallelDelta.Enabled = false;
			}
			else
			{
				this.tbCParallelDist.Enabled = false;
				this.tbCParallelDelta.Enabled = true;
			}
            calculatePreviewAndShow();
        }


		private void bCParallelOK_click(object sender, EventArgs e)
		{
			string bsName = "";
			this.Cursor = Cursors.WaitCursor;
			// Trimming and turning '.' into ',' can change the text. When it does, TextChanged
			// reruns the preview, so newPoints is rebuilt from the normalised values before the
			// single-station path below uses it.
			this.tbCParallelDist.Text = this.tbCParallelDist.Text.Trim().Replace('.', ',');
			this.tbCParallelDelta.Text = this.tbCParallelDelta.Text.Trim().Replace('.', ',');
			//TORef aktuelle Bezeichnung (Nummer von X-XX) auslesen
			this.referenceHorizonName = this.cbRefHor.Text.ToString().Substring(0,2);
			//TORef destination Bezeichnung (Nummer von X-XX) auslesen
			this.destinationHorizonName = this.cbParName.Text.Substring(0,2);
			//Abfragen, ob Felder für Beginn und Ende Station gefüllt sind
			if (this.rbCParallelPart.Checked)
			{			
				// A partial construction needs both ends, or nothing is constructed.
				if (this.cbCParallelStart.Text == "" || this.cbCParallelEnd.Text == "")
				{
					MessageBox.Show("Sie haben keinen Beginn- bzw. Endpunkt angegeben!");
					return;
				}
				else
				{
					this.parallelStart = this.cbCParallelStart.Text.ToString();
					this.parallelEnd = this.cbCParallelEnd.Text.ToString();
				}
			}

			// Both boxes must parse, even though only the active one is used. A failure disables
			// OK until a later preview succeeds.
			double testValue = -1;
			if (!Double.TryParse(this.tbCParallelDelta.Text, out testValue)) 
			{
				this.bCParallelOK.Enabled = false;
				return;
			}
			if (!Double.TryParse(this.tbCParallelDist.Text, out testValue)) 
			{
				this.bCParallelOK.Enabled = false;
				return;
			}
			string bsNameParallel = "";
			// The destination number needs at least two characters; shorter text ends the handler
			// without a message.
			if (this.cbParName.Text.Length > 1)
				bsNameParallel = this.cbParName.Text.Substring(0, 2);
			else
				return;

			// hasMultiConstruction and isMultiConstructionCancelled come from the base class. In
			// that mode every checked station in the tree is processed; otherwise only the main
			// form's selected station is.
			if (this.hasMultiConstruction())
			{
				this.isEventFired = false;
				if (!this.isMultiConstructionCancelled)
				{

					// The list alternates node text and node ID, hence the step of 2: index i
					// holds the text and i+1 the ID.
					ArrayList checkedTreeChdren = this.main.getCheckedStationsTreeView();
                    errorList = new ArrayList();
					//HorizontFlage aktual
					DataTable horTable = new DataTable();
					DataTable checkIfHorAlready_exists = new DataTable();
				    DataTable dataTableForIntersectingHorizonCheck = new DataTable();
                    this.main.isMultiConstructionActive = true;

					for (int i = 0 ; i < checkedTreeChdren.Count ; i+=2)
					{
						Application.DoEvents();
						string actNodeHor = "";
						// The number before the last '(' is parsed and padded to two digits for
						// the error list. Example: '7 (x)' becomes '07'. Text without '(' is
						// parsed whole.
						int found = checkedTreeChdren[i].ToString().LastIndexOf("(");

						if (found != -1)
							actNodeHor = String.Format("{0:00}", Double.Parse(checkedTreeChdren[i].ToString().Substring(0, found)));
						else
							actNodeHor = String.Format("{0:00}", Double.Parse(checkedTreeChdren[i].ToString()));

						//Node checken - ob Route/BW oder Station
						string actNodeID = checkedTreeChdren[i+1].ToString();

						//Trassierungstabelle für daktuellen Horizont holen (mit FileKm in die Methode übergeben)    
						horTable = this.main.createFilteredSortedDataTable("13_TRASSIER", "AC_ID = '" + actNodeID + "' and BS_NAME = " + cbRefHor.Text.Substring(0, 2),"", "", null);
						// Looked up before any change, to decide between inserting the destination
						// horizon and joining it with the one that already exists.
						checkIfHorAlready_exists =	this.main.createFilteredSortedDataTable("13_TRASSIER", "AC_ID = '" + actNodeID + "' and BS_NAME = " + this.cbParName.Text.Substring(0, 2),"", "", null);

						if (horTable.Rows.Count > 0)
						{
							// The start check runs in both modes but rejects a station only in
							// partial mode. Each rejected station adds six entries: node number,
							// node ID, reference text, an empty entry, the km text and the
							// message.
							if (this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = " + horTable.Rows[0]["TRa_ID"].ToString() + " AND File_km = " + this.parallelStart + "", "", "", null).Rows.Count == 0)
							{
                        		if (this.rbCParallelPart.Checked) 
                        		{                       		   
                        		    //aktuelle Route evlt. abschneiden
                        		    this.errorList.Add(actNodeHor);
                        		    this.errorList.Add(actNodeID);
                        		    this.errorList.Add(this.cbRefHor.Text);
                        		    this.errorList.Add("");
                        		    this.errorList.Add(this.parallelStart.ToString());
                        		    this.errorList.Add("  --> Startpunkt nicht in der Route vorhanden" + "\r\n");
                        		    continue;
                        		}
							}
                    		if (this.rbCParallelPart.Checked) 
                    		{
                        		if (this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = " + horTable.Rows[0]["TRa_ID"].ToString() + " AND File_km = " + this.parallelEnd + "", "", "", null).Rows.Count == 0)
                        		{
                            		//aktuelle Route evlt. abschneiden
                            		this.errorList.Add(actNodeHor);
                            		this.errorList.Add(actNodeID);
                            		this.errorList.Add(this.cbRefHor.Text);
                            		this.errorList.Add("");
                            		this.errorList.Add(this.parallelEnd.ToString());
                            		this.errorList.Add("  --> Endpunkt nicht in der Route vorhanden" + "\r\n");
                             		continue;
                        		}
							}
			
							//rechne & speichere Parallelhorizont
							string messageString;
							// createNewParallel rebuilds newPoints for this station and overwrites
							// the preview result. Its message becomes the sixth error entry.
							if (!this.createNewParallel(actNodeID, horTable.Rows[0]["TRa_ID"].ToString(), out messageString))
							{
								this.errorList.Add(actNodeHor);
								this.errorList.Add(actNodeID);
								this.errorList.Add(this.cbRefHor.Text);
								this.errorList.Add("");
								this.errorList.Add(this.parallelEnd.ToString());
								this.errorList.Add(messageString);
								continue;
							}

                           	// Sorted before the join, because checkParallelForIntersectingHorizon
                           	// compares the first and last elements of the lists.
                           	this.newPoints.Sort(new System.Comparison<namedGeopoint>(namedGeopoint.CompareGeoPointXValues));
							if (checkIfHorAlready_exists.Rows.Count == 0)
							{
								bsName = this.main.TabV.insertHorizonToDataSet(this.cbParName.Text.Substring(0,2), actNodeID);
								this.main.TabV.insertPointsToNewHorizonDataset(bsName, this.newPoints);
								this.main.renameEmptyPointMeanings(actNodeID, this.cbParName.Text.Substring(0,2), new string[0]);
								TreeNode tn = this.main.addNodeToTreeView(this.main.ActSelectedAxisName + "." + checkedTreeChdren[i].ToString(),
									                                          new string[]{this.main.ActSelectedAxisName, checkedTreeChdren[i].ToString(), this.cbParName.Text.Substring(0,2), bsName}, "13_TRASSIER");
								// A new tree node is drawn red when the construction returned no
								// points.
								if (this.newPoints.Count>0) tn.ForeColor = Color.Black;
									else tn.ForeColor = Color.Red;

							}
							else
							{
                            	dataTableForIntersectingHorizonCheck = this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = " + checkIfHorAlready_exists.Rows[0]["TRa_ID"].ToString() + "", "", "", null);
								// An empty result means the old and new points cannot be joined
								// end to end. The station is then skipped and the existing horizon
								// kept.
								List<namedGeopoint> checkHorizontList = this.checkParallelForIntersectingHorizon(dataTableForIntersectingHorizonCheck );
								if (checkHorizontList.Count == 0)
								{
							        this.errorList.Add(actNodeHor);
                            	    this.errorList.Add(actNodeID);
                            	    this.errorList.Add(this.cbRefHor.Text);
                            	    this.errorList.Add("");
                            	    this.errorList.Add(this.parallelEnd.ToString());
                            	    this.errorList.Add("  --> vorhandener Horizont schneidet sich nicht mit dem neuen" + "\r\n");

                            	    continue;
								}
                            

								// The old horizon is deleted and inserted again with the joined
								// point list. The existing tree node, found by its path, is only
								// recoloured.
								bool isDeleted = this.main.TabV.deleteHorizonFromDataSet(checkIfHorAlready_exists.Rows[0]["TRa_ID"].ToString());
								bsName = this.main.TabV.insertHorizonToDataSet(this.cbParName.Text.Substring(0,2), actNodeID);
								this.main.TabV.insertPointsToNewHorizonDataset(bsName, checkHorizontList);
								this.main.renameEmptyPointMeanings(actNodeID, this.cbParName.Text.Substring(0,2), new string[0]);
							
								TreeNode tn=null;
							
								bool isFound = this.main.getNodeFromTreeViewFind(this.main.ActSelectedAxisName + "." + checkedTreeChdren[i].ToString()
							                                                       + "." + this.cbParName.Text.Substring(0,2) , out tn);
								if (tn!=null)	tn.ForeColor = Color.Black;
								 
							}
						}
						// falls ein Horizont ausgewählt wird, der in der ausgewählten Station nicht vorhanden ist
						else
						{
						    // A station without the reference horizon gets an error entry with an
						    // empty km text.
						    this.errorList.Add(actNodeHor);
							this.errorList.Add(actNodeID);
							this.errorList.Add(this.cbRefHor.Text);
							this.errorList.Add("");
							this.errorList.Add("");
							this.errorList.Add("  --> nicht vorhanden" + "\r\n");
						}
					}
					// The form is closed before the error dialog opens. Execution continues: it
					// saves the settings, reloads the tree, and then runs the shared steps below
					// that store the XML file and redraw.
					this.Close();
                	if (this.errorList.Count > 0)
                	{
                	    this.main.initializeConstructionErrorDialog(this.errorList);
                	}
				}
				this.Cursor = Cursors.Default;
				writeBackConstValues();
                main.loadTreeNodes();

				this.Close();
			}
			else
			{
				// Single-station path: the points come from the last preview in newPoints, not
				// from a new construction here.
				this.horID = this.main.ActSelectedHorizonID;
				// An empty list means no valid preview exists for the current inputs, so OK is
				// disabled and nothing is stored.
				if (this.newPoints.Count == 0)
				{
					this.bCParallelOK.Enabled = false;
					this.Cursor = Cursors.Default;
					return;
				}
				// Tells whether the destination number already exists in the selected station.
				DataTable currentHorizont = this.main.createFilteredSortedDataTable("13_TRASSIER","AC_ID = '" + this.main.ActSelectedStationID + "' and BS_NAME = " + this.cbParName.Text.Substring(0, 2),"", "", null);
				DataTable checkIfHorAlready_exists =	new DataTable();
				// neuer Horizont flagge in Station ergänzen
				if (currentHorizont.Rows.Count == 0)
				{
					bsName = this.main.TabV.insertHorizonToDataSet(this.cbParName.Text.Substring(0,2), this.main.ActSelectedStationID);
					this.main.TabV.insertPointsToNewHorizonDataset(bsName, this.newPoints);
					this.main.renameEmptyPointMeanings(this.main.ActSelectedStationID, this.cbParName.Text.Substring(0,2), new string[0]);
					this.main.addNodeToTreeView(this.main.ActSelectedAxisName + "." + this.actualStationNodeName,
						new string[]{this.main.ActSelectedAxisName, this.actualStationNodeName, this.cbParName.Text.Substring(0,2), bsName}, "13_TRASSIER").ForeColor = Color.Black;
				}
				else
				{
					checkIfHorAlready_exists = this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = " + currentHorizont.Rows[0]["TRa_ID"].ToString() + "", "", "", null);	
					List<namedGeopoint> checkHorizontList = this.checkParallelForIntersectingHorizon(checkIfHorAlready_exists );	
					// When the lists cannot be joined, the existing horizon is left unchanged and
					// only a message box is shown; the settings are still saved below.
					if (checkHorizontList.Count == 0)
					{
						DialogResult result = MessageBox.Show("Neue Konstruktion schneidet sich nicht mit dem bestehenden Horizont." + "\r\n" +
						                                      "Horizont wird nicht überschrieben !" + "\r\n" +
						                                      "Bitte prüfen Sie die oben angegebenen Parameter!" + "\r\n", "Warnung !" ,MessageBoxButtons.OK, MessageBoxIcon.Information);
					}
					else
					{
                        bool isDeleted = this.main.TabV.deleteHorizonFromDataSet(currentHorizont.Rows[0]["TRa_ID"].ToString());
						bsName = this.main.TabV.insertHorizonToDataSet(this.cbParName.Text.Substring(0,2), this.main.ActSelectedStationID);
						this.main.TabV.insertPointsToNewHorizonDataset(bsName, checkHorizontList);
						this.main.renameEmptyPointMeanings(this.main.ActSelectedStationID, this.cbParName.Text.Substring(0,2), new string[0]);
					}
				}
				writeBackConstValues();
			}
            // Cleared on both paths, so start-list changes after OK no longer rebuild the end
            // list.
            isEventFired = false;
				   
			try
            {
                main.storeXMLFile();
			}
			catch(Exception exc)
			{
				MessageBox.Show("Speichern nicht möglich.\r\n"+exc.Message,"Fehlermeldung",MessageBoxButtons.OK,MessageBoxIcon.Hand);
			}

			// The destination number, read before any construction, is marked as checked in the
			// main form. The selected horizon is then redrawn without preview pens and the tree
			// reloaded.
			List<string> bs = new List<string>();
			bs.Add(bsNameParallel);
			this.main.setCheckedHorizonItems(bs, false);
			
			this.main.drawGraphics(this.main.ActSelectedHorizonID, false, new object[0]);
			
			this.main.loadTreeNodes();
			this.Cursor = Cursors.Default;
		}	
		
		/// <summary>
		/// Joins newPoints and the existing points end to end; it does not merge overlapping ones.
		/// If the existing first point lies beyond the new last point by Y, the new points come
		/// first; if the existing last point lies before the new first point, the existing points
		/// come first. Example: new Y 0,1,2 and existing Y 5,6 give 0,1,2,5,6. Overlapping ranges,
		/// such as new 0–4 and existing 2–6, give an empty list. With no existing rows, the method
		/// returns newPoints itself.
		/// </summary>
		private List<namedGeopoint> checkParallelForIntersectingHorizon (DataTable existingHorizonPoints)
		{
			bool points_are_identical = false;	
			if (existingHorizonPoints.Rows.Count == 0)
			{
				return this.newPoints; 
			}
			
			List<namedGeopoint> returnList = new List<namedGeopoint> ();
			if (this.newPoints.Count == 0) return returnList;
			List<namedGeopoint> firstPointList = new List<namedGeopoint> (); 
			List<namedGeopoint> secondPointList = new List<namedGeopoint> (); 
			List<namedGeopoint> aktHorizontPoints = new List<namedGeopoint> (); 
			for (int i = 0; i < existingHorizonPoints.Rows.Count; i++)
			{
				// Existing points are read in row order and parsed with the current culture. Their
				// first and last rows are treated as the ends of the horizon.
				aktHorizontPoints.Add(new namedGeopoint("", double.Parse(existingHorizonPoints.Rows[i]["Y"].ToString()), double.Parse(existingHorizonPoints.Rows[i]["Z"].ToString()), existingHorizonPoints.Rows[i]["File_km"].ToString()));			
			}
			
			if (aktHorizontPoints[0].Y > this.newPoints[this.newPoints.Count-1].Y)
			{
				firstPointList = this.newPoints;
				secondPointList = aktHorizontPoints;
			}
			else if (aktHorizontPoints[0].Y == this.newPoints[this.newPoints.Count-1].Y
			         && aktHorizontPoints[0].Z == this.newPoints[this.newPoints.Count-1].Z)
			{
                points_are_identical = true;
				firstPointList = this.newPoints;
				secondPointList = aktHorizontPoints;
			}
			else if (aktHorizontPoints[aktHorizontPoints.Count-1].Y < this.newPoints[0].Y)
			{
				firstPointList = aktHorizontPoints;
				secondPointList = this.newPoints;
			}
			else if (aktHorizontPoints[aktHorizontPoints.Count-1].Y == this.newPoints[0].Y
			         && aktHorizontPoints[aktHorizontPoints.Count-1].Z  == this.newPoints[0].Z)
			{
                points_are_identical = true;
				firstPointList = aktHorizontPoints;
				secondPointList = this.newPoints;
			}
			else 
			{
				return returnList;
			}
			
			for (int i = 0; i < firstPointList.Count ; i++)
			{
				// When the touching points share Y and Z, the last point of the first list is
				// dropped, so the shared point appears once, taken from the second list.
				if (!points_are_identical || i != firstPointList.Count-1)
				{
					returnList.Add(firstPointList[i]);		
				}
			}
			for (int i = 0; i < secondPointList.Count ; i++)
			{
				returnList.Add(secondPointList[i]);		
			}				
			return returnList;
		}

		
		/// <summary>
		/// Erzeugt eine neue Parallele und schreibt das Punktfeld in die globale Liste
		/// </summary>
		/// <param name="stationID">Objekt-ID der aktuellen Z-Station</param>
		/// <param name="horizonID">Objekt-ID des gewählten Bezugshorizontes</param>
		/// <param name="messageString">Variable, in die die Fehlermeldung aus der eigentlichen Konstruktionsklasse geschrieben wird</param>
		/// <returns>Erfolg/Mißerfolg der Konstruktion</returns>
		private bool createNewParallel(string stationID, string horizonID, out string messageString)
		{
            // Cleared first, so any failure leaves an empty list, which the single-station OK path
            // treats as no valid preview.
            this.newPoints.Clear();
			messageString = "";
			namedGeopoint nPt;
			List<namedGeopoint> pointList = new List<namedGeopoint>(); 
			//alle Punkte des aktuellen Horizontes holen
			if (this.rbCParallelPart.Checked)
			{
                this.parallelStart = this.cbCParallelStart.Text.ToString();
                this.parallelEnd = this.cbCParallelEnd.Text.ToString();
				dataTablePoints = this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = "+horizonID, "", "", null);
			    // The range is given as File_km texts, and their Y values become the bounds m and
			    // p. Example: a start row with Y 2,5 and an end row with Y 7,0 keep every point
			    // with Y from 2,5 to 7,0. A start Y above the end Y keeps none, and a text with no
			    // matching row leaves its bound at 0.
			    double m = 0;
                double p = 0;
                for (int i = 0; i < dataTablePoints.Rows.Count; i++)
                {
                    if (dataTablePoints.Rows[i]["File_km"].ToString().Trim() == parallelStart.Trim())
                    {
                        m = float.Parse(dataTablePoints.Rows[i]["Y"].ToString());
                    }
                    // If several rows share a File_km text, the last match sets the bound.
                    if (dataTablePoints.Rows[i]["File_km"].ToString().Trim() == parallelEnd.Trim())
                    {
                        p = float.Parse(dataTablePoints.Rows[i]["Y"].ToString());
                    }
                }

			    for (int i = 0; i < dataTablePoints.Rows.Count; i++)			
				{
					//alle Punkte, die im zwischen den eingegebenen Stationen liegen, in eine Liste kopieren (sollte es mind. 2 geben)
					float messWert = float.Parse(dataTablePoints.Rows[i]["Y"].ToString());
					
                    if (messWert >= m && messWert <= p)
					{
                        // Y and Z are rounded to three decimals before the construction.
                        nPt = new namedGeopoint("", Math.Round(double.Parse(dataTablePoints.Rows[i]["Y"].ToString()), 3),Math.Round(double.Parse(dataTablePoints.Rows[i]["Z"].ToString()), 3), dataTablePoints.Rows[i]["File_km"].ToString());
                        pointList.Add(nPt);
                    }
				}				
			}
			else
			{
				//bei globalem Verschub alle Punkte des Horizontes holen
				dataTablePoints = this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = "+horizonID, "", "", null);
				for (int i = 0; i < dataTablePoints.Rows.Count; i++)			
				{
                    nPt = new namedGeopoint("", Math.Round(double.Parse(dataTablePoints.Rows[i]["Y"].ToString()), 3), Math.Round(double.Parse(dataTablePoints.Rows[i]["Z"].ToString()), 3), dataTablePoints.Rows[i]["File_km"].ToString());
                    pointList.Add(nPt);
				}
			}

			// Fewer than two points, such as from a range whose start lies beyond its end, fails
			// with a message. Callers show it in the status strip or the error list.
			if (pointList.Count < 2)
			{
				messageString = "Es müssen mindestens 2 Punkte im angegebenen Abschnitt vorhanden sein!";
				return false;
			}
			
			// The construction receives the horizon ID, the point list and the parsed value.
			// Distance mode asks for 'Translation' and delta mode for 'Shifting', and the result
			// replaces newPoints.
			object[] array = new object[3];
			array[0] = horizonID;
			array[1] = pointList;
			if (this.rbCParallelDist.Checked)
			{
				array[2] = double.Parse(this.tbCParallelDist.Text);
				this.newPoints=this.kon.constructNewHorizon("Translation", array);
                    
			}
			else
			{
				array[2] = double.Parse(this.tbCParallelDelta.Text);
				this.newPoints=this.kon.constructNewHorizon("Shifting", array);
			}
			return true;
		}

		private void CParallele_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The position saved for the next dialog comes from a point offset (-5, -31) from the
			// client origin. It is clamped so it never lies left of or above the main form's
			// client origin, and the constructor reads it back into Location.
			Point location = this.PointToScreen(new Point(-5, -31));
			Point parentLocation = main.PointToScreen(new Point(0, 0));
			if (location.X < parentLocation.X) location.X = parentLocation.X;
			if (location.Y < parentLocation.Y) location.Y = parentLocation.Y;
			main.constructionDialogLocationPoint = location;
		}

		private void bCParallelCancel_Click(object sender, System.EventArgs e)
		{
			// Close already raises Closing, whose handler performs the same three resets as the
			// lines after it.
			this.Close();				
			main.IsConstructing = false;
			main.ConstructionString = "";
			main.resetDrawAttributes();
		}

		private void cbCParallelStart_SelectedIndexChanged(object sender, System.EventArgs e)
		{
            // Ignored outside the window opened at the end of the constructor and closed by OK.
            // Otherwise it rebuilds the end list from horID, the same way
            // rbParallelPart_checkchange does.
            if (isEventFired)
            {
                string filterString = "";
                bool firstEntry = true;
                if (this.cbCParallelStart.SelectedText != "")
                {
                    filterString = "TRa_ID = " + this.horID + " AND File_km > " + this.cbCParallelStart.SelectedText.ToString();
                    firstEntry = false;
                }
                else
                {
                    filterString = "TRa_ID = " + this.horID;
                }
                this.dataTablePoints2 = this.main.createFilteredSortedDataTable("14_BESCHREIB", filterString, "", "", null);
                if (firstEntry)
                {
                    // alten ersten Eintrag DataTablePoints2 entfernen
                    if (this.dataTablePoints2.Rows.Count > 1) this.dataTablePoints2.Rows.RemoveAt(0);
                }

                //für ein neues Tabellenobjekt die DataSource addieren
                // muss eine eigene Tabelle sein, da sonst Daten überschrieben werden
                this.cbCParallelEnd.SelectedIndexChanged -= new System.EventHandler(this.cbCParallelEnd_SelectedIndexChanged);
                this.cbCParallelEnd.DataSource = dataTablePoints2;

                // DropDown-Liste breit genug machen zum Anzeigen des String
                this.main.measureComboboxDropDownWidth(cbCParallelEnd, dataTablePoints2, "File_km", false);
                this.cbCParallelEnd.DisplayMember = "File_km";
                this.cbCParallelEnd.ValueMember = "TRe_ID";
                this.cbCParallelEnd.SelectedIndexChanged += new System.EventHandler(this.cbCParallelEnd_SelectedIndexChanged);
                //calculate Preview after new Startpoint has been given and endpoint has also been given (if not do nothing ...)
                
                if (this.cbCParallelEnd.SelectedText != "")
                {
                    if (this.cbCParallelStart.SelectedText != "") calculatePreviewAndShow();
                }               
            }
   	  }
          	

		/// <summary>
		/// substituteCharacter may replace the typed character first. The validation result becomes
		/// e.Handled, and a true value keeps the character out of the box.
		/// </summary>
		private void textBoxCParallele_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{			
			e.KeyChar = controller.substituteCharacter(e.KeyChar);
			e.Handled = controller.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar, true); 
		}

        /// <summary>
        /// Every edit of either value box reruns the full preview, including its data table
        /// queries.
        /// </summary>
        private void textBoxCParallele_TextChanged(object sender, EventArgs e)
		{
        	calculatePreviewAndShow();
        }
		
		private void calculatePreviewAndShow()
		{
            // Any exception, such as a reference text shorter than two characters or a failed
            // parse inside createNewParallel, ends the preview without a message.
            try
            {               //valid input check
            	double testValue = -1;
      			// Only the active value box has to parse here, unlike in the OK handler.
      			if (this.rbCParallelDelta.Checked) 
      			{
      				if (!double.TryParse(this.tbCParallelDelta.Text, out testValue)) 
      				{
      					this.bCParallelOK.Enabled = false;
      					return;
      				}
      			}
      			if (this.rbCParallelDist.Checked) 
      			{
      				if (!double.TryParse(this.tbCParallelDist.Text, out testValue)) 
      				{
      					this.bCParallelOK.Enabled = false;
      					return;
      				}
      			}

      			// Hortizontflaggen in je einer DataTable holen und Anzahl der GEFUNDENEN Zeilen checken!
      			DataTable currentHorizont = this.main.createFilteredSortedDataTable("13_TRASSIER","AC_ID = '" + this.main.ActSelectedStationID + "' and BS_NAME = " + this.cbRefHor.Text.Substring(0,2) + "","", "", null);
      			// The preview uses only the selected station, and only when exactly one reference
      			// horizon row exists there. Zero or several rows leave the drawing and OK as they
      			// are.
      			if (currentHorizont.Rows.Count == 1) 
      			{
             	    string messageString;
             	    if(!this.createNewParallel(this.main.ActSelectedStationID, currentHorizont.Rows[0]["TRa_ID"].ToString(), out messageString))
             	    {
             	         // Failure messages go to the red status label, and OK is disabled.
             	         this.toolStripStatusLabelCParallel.Text = messageString;
             	         this.bCParallelOK.Enabled = false;
             	         return;
             	    }			
           	        this.newPoints.Sort(new System.Comparison<namedGeopoint>(namedGeopoint.CompareGeoPointXValues));
        
             	    DataTable horizontProbeAlready_exists =	this.main.createFilteredSortedDataTable("13_TRASSIER","AC_ID = '" + this.main.ActSelectedStationID + "' and BS_NAME = " + this.cbParName.Text.Substring(0,2),"", "", null);
             	    DataTable dataTableForIntersectingHorizonCheck = new DataTable();
             	    List<namedGeopoint> horizontToUSE = new List<namedGeopoint>();
             	    // With no destination horizon, or one without points, the preview shows the
             	    // new points alone. Otherwise it shows the joined list that OK would store.
             	    if (horizontProbeAlready_exists.Rows.Count == 0)
             	    {
             	        horizontToUSE = this.newPoints;
             	    }
             	    else
             	    {
             	        dataTableForIntersectingHorizonCheck = this.main.createFilteredSortedDataTable("14_BESCHREIB", "TRa_ID = " + horizontProbeAlready_exists.Rows[0]["TRa_ID"].ToString() + "", "", "", null);

             	        if (dataTableForIntersectingHorizonCheck.Rows.Count == 0) 
             	        { 
             	            horizontToUSE = this.newPoints;
             	        }
                 	    else
                 	    {
                     	    List<namedGeopoint> checkHorizontList = this.checkParallelForIntersectingHorizon(dataTableForIntersectingHorizonCheck);
                     	    if (checkHorizontList.Count == 0)
                     	    {                     	  
                     	        // The message box appears at most once per dialog and never during
                     	        // the restore; later failures only write to the status label.
                     	        if (showInitialWarning)
                     	        {
                         	        DialogResult result = MessageBox.Show("Neue Konstruktion schneidet sich nicht mit dem bestehenden Horizont." + "\r\n" +
                         	                                          "Horizont wird nicht überschrieben !" + "\r\n" +
                                                                      "Bitte prüfen Sie die oben angegebenen Parameter!" + "\r\n", "Warnung !" ,MessageBoxButtons.OK, MessageBoxIcon.Information);
                             	    showInitialWarning = false;
                         	    }
                         	    else
                         	    {
                         	        this.toolStripStatusLabelCParallel.Text = "Neue Konstruktion schneidet sich nicht mit dem bestehenden Horizont!";
                         	    }
                     	        this.bCParallelOK.Enabled = false;  
                         	    return;

                     	    }
                     	    horizontToUSE = checkHorizontList;

                 	    }
 
             	    }  
             	    
              	    // Reached with an empty list only when the construction itself returned no
              	    // points. The reference horizon is then redrawn without preview pens.
              	    if (horizontToUSE.Count == 0)
              	    {
             	        this.main.drawGraphics(currentHorizont.Rows[0]["TRa_ID"].ToString(), false, new object[0]);
              	    }
              	    else
              	    {
              	        this.toolStripStatusLabelCParallel.Text = "";
              	        this.bCParallelOK.Enabled = true;
                 	    // Pen array layout: line pen, brush, n−1 segments, point pen, brush, n
                 	    // points, so the length 2n+3 is exact. Example: 4 points give 2 + 3 + 2 +
                 	    // 4 = 11 = 2·4+3.
                 	    object[] pencils = new object[horizontToUSE.Count + horizontToUSE.Count + 3];
                 	    pencils[0] = BELVOLIO.Visualisierung.easyQP.previewPenLineRed;
                 	    pencils[1] = BELVOLIO.Visualisierung.easyQP.previewBrush;

                 	    int arrayIndex = 2;
                  	    for (int i = 0; i < horizontToUSE.Count; i++)
                 	    {
                     	    if (i > 0)
                     	    {
                         	    pencils[arrayIndex] = new GeometrieManager.GeoLine(horizontToUSE[i-1].Y, horizontToUSE[i-1].Z,horizontToUSE[i].Y, horizontToUSE[i].Z);
                         	    arrayIndex++;
                     	    }
                 	    }
                 	    pencils[arrayIndex] = BELVOLIO.Visualisierung.easyQP.previewPenPointRed;
                 	    pencils[arrayIndex + 1] = BELVOLIO.Visualisierung.easyQP.previewBrush;
                 	    arrayIndex += 2;
                 	    for (int i = 0; i < horizontToUSE.Count; i++)
                 	    {
                     	    pencils[arrayIndex] = new GeometrieManager.GeoPoint(horizontToUSE[i].Y, horizontToUSE[i].Z);
                     	    arrayIndex++;
                 	    }

                 	    // Drawn over the reference horizon, identified by its TRa_ID.
                 	    this.main.drawGraphics(currentHorizont.Rows[0]["TRa_ID"].ToString(), false, pencils);
             	    }



      			}
            }
            catch (Exception)
            {
                
            }
            
        }
		
		
				
		/// <summary>
		/// Enables calculateButton only when none of the given controls has an error text on ep.
		/// The loop stops at the first control that has one.
		/// </summary>
		private void checkValidInput(ArrayList controlList, Button calculateButton)
        {
            bool isFormValid = true;
            for (int i=0; i<controlList.Count; i++)
            {
       	     if (this.ep.GetError((System.Windows.Forms.Control)controlList[i])!="")
       		    {
       	            // es existiert mindestens ein Pflichtfeld ohne valide Daten
       	            isFormValid = false;
       	            break;
       	        }                  
             }
             if (isFormValid)
             {
            	calculateButton.Enabled=true;
             }
             else
             {
            	calculateButton.Enabled=false;
             } 
        }
		         
		          		
		 private void CParallele_KeyDown(object sender, KeyEventArgs e)
		 {
			// KeyPreview sends keys here before the focused control sees them.
			if (e.KeyCode == Keys.Escape )
			{
				this.Close();	
			}
            // Enter runs the same path as clicking OK, but only while OK is enabled.
            if (e.KeyCode == Keys.Return && this.bCParallelOK.Enabled)
            {
            	EventArgs eA = new EventArgs();
            	this.bCParallelOK_click(this.bCParallelOK, eA);
            }
		 }

		/// <summary>
		/// Arms the move dimming only after loading, so positioning done in the constructor does
		/// not change the opacity.
		/// </summary>
		private void CParallele_Load(object sender, EventArgs e)
		{
            this.canMove = true;
		}

		/// <summary>
		/// The form turns half transparent while it is moved. CParallele_ResizeEnd, raised when the
		/// user finishes moving or resizing, restores full opacity.
		/// </summary>
		private void CParallele_Move(object sender, EventArgs e)
		{
			if (this.canMove)
				this.Opacity = 0.5;
		}

		private void CParallele_ResizeEnd(object sender, EventArgs e)
		{
			this.Opacity = 1;
		}
		
        private void cbRefHor_SelectedIndexChanged(object sender, EventArgs e)
        {
        	// Refilling clears cbParName's items. Both radio resets can fire their handlers and
        	// rerun the preview with the new reference.
        	this.fillDestinationCombobox();
            rbCParallelAll.Checked=true;
            rbCParallelDist.Checked=true;
            //reset bCParallelOK to false, to force the User to select a destinationHorizont
            if (this.cbRefHor.Text != "" && this.cbParName.Text !="")
			{
				this.toolStripStatusLabelCParallel.Text = "";
				this.bCParallelOK.Enabled = true;
			}
			else
			{
				this.bCParallelOK.Enabled = false;
			}

        } 
        
        private void cbParName_SelectedIndexChanged(object sender, EventArgs e)
        {
        	// The preview runs before the panels are enabled. The OK state set below then replaces
        	// whatever the preview set.
        	this.calculatePreviewAndShow();
            panel1.Enabled=true;
            panel2.Enabled=true;
 
            if (this.cbRefHor.Text != "" && this.cbParName.Text !="")
			{
				this.toolStripStatusLabelCParallel.Text = "";
				this.bCParallelOK.Enabled = true;
			}
			else
			{
				this.bCParallelOK.Enabled = false;
			}
        }        
        
        /// <summary>
        /// Recomputes only when a start has also been chosen. The rebinding code detaches this
        /// handler while it swaps the end list's data source.
        /// </summary>
        private void cbCParallelEnd_SelectedIndexChanged(object sender, EventArgs e)
        {           
            if (this.cbCParallelStart.Text != "")
            {
                calculatePreviewAndShow();
            }
        }

    }
}
