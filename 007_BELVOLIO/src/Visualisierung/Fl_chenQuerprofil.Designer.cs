namespace BELVOLIO.Visualisierung
{
		public partial class FlächenQuerprofil : global::System.Windows.Forms.Form
	{
		public FlächenQuerprofil(BELVOLIO.Visualisierung.easyQP mainForm)
		{
			this.InitializeComponent();
			FlächenQuerprofil.MyQuerprofil = this;
			this.mainForm = mainForm;
			this.gdc = this.graphicWindowMain.InitLocalGraphicModule();
			this.graphicWindowInterface = new LocalGraphicWindowInterface2D();
			this.ordinalErrorProvider = new global::System.Windows.Forms.ErrorProvider();
			this.ordinalErrorProvider.SetIconAlignment(this.maskedTextBoxFBNeuePosition, global::System.Windows.Forms.ErrorIconAlignment.MiddleLeft);
			this.ordinalErrorProvider.SetIconPadding(this.maskedTextBoxFBNeuePosition, 3);
			this.nullStationenSource = new global::System.Data.DataTable();
			global::System.Data.DataColumn dataColumn11 = this.nullStationenSource.Columns.Add(StringStore.Get(49717), typeof(string));
			this.dataGridViewNullStationen.DataSource = this.nullStationenSource;
			this.ds = mainForm.MainDataSet;
			this.dsCfg = mainForm.CfgDataSet;
			this.mBer = new global::BELVOLIO.Fachkonzept.Mengenberechnung(this.mainForm);
			this.kon = new global::BELVOLIO.Datenhaltung.Konvertierung(this.mainForm);
			this.xmlV = new global::BELVOLIO.Datenhaltung.XMLVerwaltung(this.mainForm);
			global::System.Data.DataTable dataTable = this.mainForm.createFilteredSortedDataTable(StringStore.Get(7482), StringStore.Get(186060) + this.mainForm.ActSelectedAxisName + StringStore.Get(1554), "", "", null);
			this.actualAxisID = dataTable.Rows[0][StringStore.Get(15997)].ToString();
			this.firstStationView = this.mainForm.createFilteredSortedDataTable(StringStore.Get(1510), StringStore.Get(13000) + this.actualAxisID + StringStore.Get(1554), StringStore.Get(1557), "", null);
			this.secStationView = this.mainForm.createFilteredSortedDataTable(StringStore.Get(1510), StringStore.Get(13000) + this.actualAxisID + StringStore.Get(1554), StringStore.Get(1557), "", null);
			this.maskedTextBoxFBNeuePosition.ResetText();
			this.comboBoxFBVonStation.Items.Clear();
			int firstStationRow = 0;
			while (firstStationRow < this.firstStationView.Rows.Count)
			{
				_ = this.comboBoxFBVonStation.Items.Add(string.Format(StringStore.Get(3372), double.Parse(this.firstStationView.Rows[firstStationRow][StringStore.Get(1590)].ToString())));
				firstStationRow++;
			}
			this.comboBoxFBVonStation.Enabled = false;
			this.comboBoxFBVonStation.ResetText();
			this.comboBoxFBBisStation.Items.Clear();
			int secStationRow = 0;
			while (secStationRow < this.secStationView.Rows.Count)
			{
				_ = this.comboBoxFBBisStation.Items.Add(string.Format(StringStore.Get(3372), double.Parse(this.secStationView.Rows[secStationRow][StringStore.Get(1590)].ToString())));
				secStationRow++;
			}
			this.comboBoxFBBisStation.Enabled = false;
			this.comboBoxFBBisStation.ResetText();
			this.comboBoxFBVonStation.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxFBVonStation_SelectedIndexChanged);
			this.comboBoxFBBisStation.SelectedIndexChanged += new global::System.EventHandler(this.comboBoxFBBisStation_SelectedIndexChanged);
			this.maskedTextBoxVon.ValidatingType = typeof(double);
			this.maskedTextBoxBis.ValidatingType = typeof(double);
			global::System.Data.DataColumn dataColumn12 = this.fbFlächenTable.Columns.Add(StringStore.Get(1510), typeof(string));
			global::System.Data.DataColumn dataColumn13 = this.fbFlächenTable.Columns.Add(StringStore.Get(1615), typeof(string));
			global::System.Data.DataColumn dataColumn14 = this.fbFlächenTable.Columns.Add(StringStore.Get(5454), typeof(string));
			global::System.Data.DataColumn dataColumn15 = this.fbFlächenTable.Columns.Add(StringStore.Get(5482), typeof(string));
			global::System.Data.DataColumn dataColumn16 = this.fbFlächenTable.Columns.Add(StringStore.Get(181663), typeof(string));
			this.dataGridViewFBFlächen.DataSource = this.fbFlächenTable;
			this.dataGridViewFBFlächen.Columns[0].Width = 150;
			this.dataGridViewFBFlächen.Columns[1].Width = 150;
			this.dataGridViewFBFlächen.Columns[2].AutoSizeMode = global::System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
			this.dataGridViewFBFlächen.Columns[3].Width = 150;
			this.dataGridViewFBFlächen.Columns[4].Width = 150;
		}

		public static global::BELVOLIO.Visualisierung.FlächenQuerprofil Get()
		{
			return FlächenQuerprofil.MyQuerprofil;
		}

		private void comboBoxFBVonStation_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			double station;
			if (double.TryParse(this.comboBoxFBVonStation.Text, out station) && double.TryParse(this.comboBoxFBBisStation.Text, out station))
			{
				this.getComboboxValues(true, this.comboBoxFBVonStation, this.comboBoxFBBisStation);
				this.comboBoxFBHorizont.Text = this.actFBPositionHorizon;
			}
		}

		private void comboBoxFBBisStation_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			if (!this.isFBPositionSelected)
			{
				this.toolStripButtonSave.Enabled = true;
			}
			double station;
			if (double.TryParse(this.comboBoxFBVonStation.Text, out station) && double.TryParse(this.comboBoxFBBisStation.Text, out station))
			{
				this.getComboboxValues(false, this.comboBoxFBVonStation, this.comboBoxFBBisStation);
				this.comboBoxFBHorizont.Text = this.actFBPositionHorizon;
			}
			if (this.comboBoxFBVonStation.Text != "" && this.comboBoxFBBisStation.Text != "")
			{
				this.overallStationView = this.mainForm.createFilteredSortedDataTable(StringStore.Get(1510), StringStore.Get(13000) + this.actualAxisID + StringStore.Get(3709) + this.comboBoxFBVonStation.Text + StringStore.Get(3777) + this.comboBoxFBBisStation.Text + StringStore.Get(1554), StringStore.Get(1557), "", null);
				if (this.overallStationView.Rows.Count > 0)
				{
					this.comboBoxSelectStation.Items.Clear();
					int overallStationRow = 0;
					while (overallStationRow < this.overallStationView.Rows.Count)
					{
						_ = this.comboBoxSelectStation.Items.Add(string.Format(StringStore.Get(3372), double.Parse(this.overallStationView.Rows[overallStationRow][StringStore.Get(1590)].ToString())));
						overallStationRow++;
					}
				}
			}
		}

		private void comboBoxFBHorizont_SelectedIndexChanged(object sender, global::System.EventArgs e)
		{
			this.stationsForActualHorizon.Clear();
			this.buttonFBNext.Enabled = false;
			this.buttonFBPrevious.Enabled = false;
			if (!this.isFBPositionSelected)
			{
				this.toolStripButtonSave.Enabled = true;
			}
			global::System.Data.DataTable dataTable = this.mainForm.createFilteredSortedDataTable(StringStore.Get(1510), StringStore.Get(3995) + this.mainForm.ActSelectedAxisID, StringStore.Get(1557), "", null);
			global::System.Data.DataTable stationTable = new global::System.Data.DataTable();
			new global::System.Data.DataTable();
			global::System.Collections.ArrayList arrayList = new global::System.Collections.ArrayList();
			if (this.comboBoxFBVonStation.Text != "" && this.comboBoxFBBisStation.Text != "" && this.comboBoxFBHorizont.Text != "")
			{
				for (int i = 0; i < dataTable.Rows.Count; i++)
				{
					if (double.Parse(dataTable.Rows[i][StringStore.Get(1590)].ToString()) >= double.Parse(this.comboBoxFBVonStation.Text) && double.Parse(dataTable.Rows[i][StringStore.Get(1590)].ToString()) <= double.Parse(this.comboBoxFBBisStation.Text))
					{
						_ = arrayList.Add(dataTable.Rows[i][StringStore.Get(3550)].ToString());
						_ = arrayList.Add(dataTable.Rows[i][StringStore.Get(1590)].ToString());
					}
				}
				if (this.isFBPositionSelected && (this.isPositionChanged || this.actualFlächenSelected.Count > 0))
				{
					string text = StringStore.Get(178654);
					if (this.actualFlächenSelected.Count > 0)
					{
						text = StringStore.Get(178910);
					}
					if (global::System.Windows.Forms.MessageBox.Show(text, StringStore.Get(179226), global::System.Windows.Forms.MessageBoxButtons.YesNo, global::System.Windows.Forms.MessageBoxIcon.Question) == global::System.Windows.Forms.DialogResult.Yes)
					{
						string newPosition = this.maskedTextBoxFBNeuePosition.Text;
						global::System.Data.DataTable dataTable2 = this.mainForm.createFilteredSortedDataTable(StringStore.Get(17826), StringStore.Get(49172) + newPosition + StringStore.Get(1554), StringStore.Get(49251), "", null);
						if (dataTable2.Rows.Count > 0)
						{
							global::System.Data.DataTable dataTable3 = this.mainForm.createFilteredSortedDataTable(StringStore.Get(22965), StringStore.Get(179257) + dataTable2.Rows[0][StringStore.Get(179292)].ToString() + StringStore.Get(179319), "", "", null);
							for (int j = 0; j < dataTable3.Rows.Count; j++)
							{
								global::System.Data.DataTable dataTable4 = this.mainForm.createFilteredSortedDataTable(StringStore.Get(5454), StringStore.Get(179356) + dataTable3.Rows[j][StringStore.Get(179389)].ToString() + StringStore.Get(1554), "", "", null);
								foreach (global::System.Data.DataRow row4 in this.ds.Tables[StringStore.Get(5454)].Select(StringStore.Get(179356) + dataTable3.Rows[j][StringStore.Get(179389)].ToString() + StringStore.Get(1554)))
								{
									row4.Delete();
								}
								for (int k = 0; k < dataTable4.Rows.Count; k++)
								{
									dataTable4.Rows.RemoveAt(k);
									k--;
								}
								dataTable3.Rows.RemoveAt(j);
								j--;
							}
							foreach (global::System.Data.DataRow row3 in this.ds.Tables[StringStore.Get(22965)].Select(StringStore.Get(179257) + dataTable2.Rows[0][StringStore.Get(179292)].ToString() + StringStore.Get(179319)))
							{
								row3.Delete();
							}
						}
						this.actualFlächenSelected.Clear();
						this.fbFlächenTable.Rows.Clear();
					}
				}
				string horizonNumber = this.comboBoxFBHorizont.Text.Substring(0, 2);
				this.dataGridViewNullStationen.Enabled = true;
				for (int l = 0; l < arrayList.Count; l += 2)
				{
					stationTable = this.mainForm.createFilteredSortedDataTable(StringStore.Get(1615), StringStore.Get(3485) + arrayList[l] + StringStore.Get(1632) + horizonNumber + StringStore.Get(1554), StringStore.Get(1682), "", null);
					if (stationTable.Rows.Count == 1 && this.mainForm.createFilteredSortedDataTable(StringStore.Get(1715), StringStore.Get(1726) + stationTable.Rows[0][StringStore.Get(1757)].ToString() + StringStore.Get(1554), StringStore.Get(1780), "", null).Rows.Count > 1)
					{
						_ = this.stationsForActualHorizon.Add(stationTable.Rows[0][StringStore.Get(3550)].ToString());
						_ = this.stationsForActualHorizon.Add(string.Format(StringStore.Get(3372), double.Parse(arrayList[l + 1].ToString())));
						_ = this.stationsForActualHorizon.Add(stationTable.Rows[0][StringStore.Get(1757)].ToString());
						_ = this.stationsForActualHorizon.Add(stationTable.Rows[0][StringStore.Get(2377)].ToString());
					}
				}
				if (this.stationsForActualHorizon.Count > 1)
				{
					this.graphicWindowMain.Enabled = true;
					this.actualStationCounter = 0;
					this.actualStationID = this.stationsForActualHorizon[this.actualStationCounter].ToString();
					this.actualStationName = this.stationsForActualHorizon[this.actualStationCounter + 1].ToString();
					this.actualHorizonID = this.stationsForActualHorizon[this.actualStationCounter + 2].ToString();
					this.actualHorizonName = this.stationsForActualHorizon[this.actualStationCounter + 3].ToString();
					this.labelFBStationsname.Text = StringStore.Get(13334) + this.actualStationName;
					this.drawSurfaces(true);
					this.oldStationName = this.actualStationName;
					this.oldHorizonID = this.actualHorizonID;
					this.buttonFBCalculate.Enabled = true;
					if (this.stationsForActualHorizon.Count > 5)
					{
						this.buttonFBNext.Enabled = true;
					}
					_ = this.maskedTextBoxFBNeuePosition.Focus();
					this.groupBoxOptionen.Enabled = true;
				}
				if (this.dataGridViewNullStationen.Rows.Count > 0)
				{
					this.buttonRemoveNullStation.Enabled = true;
					this.buttonAddNullStation.Enabled = false;
					return;
				}
				this.buttonRemoveNullStation.Enabled = false;
				this.buttonAddNullStation.Enabled = false;
			}
		}

		/// <summary>
		/// Determines the road surface segments of the actual station
		/// depending on the user selection and draws the station.
		/// </summary>
		private void getSegmentsDrawStation()
		{
			if (this.radioButtonBereich.Checked)
			{
				double fromStation;
				double toStation;
				if (double.TryParse(this.maskedTextBoxVon.Text, out fromStation) && double.TryParse(this.maskedTextBoxBis.Text, out toStation) && fromStation < toStation)
				{
					this.drawSurfaces(false);
					this.selectRegionForActualStation();
					return;
				}
				global::System.Windows.Forms.DialogResult dialogResult3 = global::System.Windows.Forms.MessageBox.Show(StringStore.Get(179414));
				return;
			}
			else
			{
				global::System.Collections.ArrayList segmentIndicesOfActualStation = this.getSegmentIndicesOfActualStation(this.actualStationName);
				if (this.oldStationName != "" && this.oldHorizonID != "" && segmentIndicesOfActualStation.Count == 0)
				{
					global::System.Data.DataTable dataTable = this.mainForm.createFilteredSortedDataTable(StringStore.Get(1715), StringStore.Get(81458) + this.oldHorizonID + StringStore.Get(1554), StringStore.Get(1780), "", null);
					global::System.Data.DataTable dataTable2 = this.mainForm.createFilteredSortedDataTable(StringStore.Get(1715), StringStore.Get(81458) + this.actualHorizonID + StringStore.Get(1554), StringStore.Get(1780), "", null);
					if (dataTable.Rows.Count == dataTable2.Rows.Count)
					{
						global::System.Collections.ArrayList segmentIndicesOfActualStation2 = this.getSegmentIndicesOfActualStation(this.oldStationName);
						for (int i = 0; i < segmentIndicesOfActualStation2.Count; i++)
						{
							int segmentIndex = int.Parse(segmentIndicesOfActualStation2[i].ToString());
							double segmentAngle = global::System.Math.Atan((float.Parse(dataTable2.Rows[segmentIndex][StringStore.Get(1813)].ToString()) - float.Parse(dataTable2.Rows[segmentIndex - 1][StringStore.Get(1813)].ToString())) / (float.Parse(dataTable2.Rows[segmentIndex][StringStore.Get(1810)].ToString()) - float.Parse(dataTable2.Rows[segmentIndex - 1][StringStore.Get(1810)].ToString())));
							this.addSegmentParametersToGlobalList(this.actualStationName, segmentIndex, segmentAngle, dataTable2.Rows[segmentIndex - 1], dataTable2.Rows[segmentIndex]);
						}
					}
				}
				this.updateCheckedListBoxItems();
				this.labelFBStationsname.Text = StringStore.Get(13334) + this.actualStationName;
				this.labelFBLength.Text = StringStore.Get(179584) + this.getOverallLengthInActStation("").ToString() + StringStore.Get(179663);
				this.gdc.ClearAllDisplayLists();
				this.drawSurfaces(true);
				return;
			}
		}

		private void buttonFBNext_Click(object sender, global::System.EventArgs e)
		{
			this.actualStationCounter += 4;
			if (this.stationsForActualHorizon.Count > 4)
			{
				this.actualStationID = this.stationsForActualHorizon[this.actualStationCounter].ToString();
				this.actualStationName = this.stationsForActualHorizon[this.actualStationCounter + 1].ToString();
				this.actualHorizonID = this.stationsForActualHorizon[this.actualStationCounter + 2].ToString();
				this.actualHorizonName = this.stationsForActualHorizon[this.actualStationCounter + 3].ToString();
			}
			if (this.actualStationCounter + 4 == this.stationsForActualHorizon.Count)
			{
				this.buttonFBNext.Enabled = false;
			}
			else
			{
				this.buttonFBNext.Enabled = true;
			}
			this.buttonFBPrevious.Enabled = true;
			this.getSegmentsDrawStation();
			this.oldStationName = this.actualStationName;
			this.oldHorizonID = this.actualHorizonID;
		}

		private void buttonFBPrevious_Click(object sender, global::System.EventArgs e)
		{
			this.actualStationCounter -= 4;
			this.buttonFBNext.Enabled = true;
			if (this.stationsForActualHorizon.Count > 4)
			{
				this.actualStationID = this.stationsForActualHorizon[this.actualStationCounter].ToString();
				this.actualStationName = this.stationsForActualHorizon[this.actualStationCounter + 1].ToString();
				this.actualHorizonID = this.stationsForActualHorizon[this.actualStationCounter + 2].ToString();
				this.actualHorizonName = this.stationsForActualHorizon[this.actualStationCounter + 3].ToString();
			}
			this.updateCheckedListBoxItems();
			if (this.actualStationCounter - 4 < 0)
			{
				this.buttonFBPrevious.Enabled = false;
			}
			else
			{
				this.buttonFBPrevious.Enabled = true;
			}
			this.labelFBStationsname.Text = StringStore.Get(13334) + this.actualStationName;
			this.labelFBLength.Text = StringStore.Get(179584) + this.getOverallLengthInActStation("").ToString() + StringStore.Get(179663);
			this.drawSurfaces(true);
		}

		private void buttonFBCalculate_Click(object sender, global::System.EventArgs e)
		{
			if (!this.checkForValidStartData())
			{
				return;
			}
			this.startcalculation(false);
		}

				private global::System.Collections.ArrayList segmentList = new global::System.Collections.ArrayList();

		private global::System.Collections.Generic.List<global::BELVOLIO.Visualisierung.GaussEllingPoint> selectedPointsList = new global::System.Collections.Generic.List<global::BELVOLIO.Visualisierung.GaussEllingPoint>();

				private global::System.Windows.Forms.ToolTip toolTipName = new global::System.Windows.Forms.ToolTip();

				private global::System.Windows.Forms.ToolTip toolTipOZ = new global::System.Windows.Forms.ToolTip();

				private int actualStationCounter = -1;

				private string currentPositionOrdinal = "";

				private string currentPositionMeaning = "";

				private string currentPositionNumber = "";

				private string oldStationName = "";

				private string oldHorizonID = "";

				private global::System.Data.DataTable firstStationView = new global::System.Data.DataTable();

				private global::System.Data.DataTable secStationView = new global::System.Data.DataTable();

				private global::System.Data.DataTable overallStationView = new global::System.Data.DataTable();

				private global::System.Data.DataTable nullStationTable = new global::System.Data.DataTable();

				private global::System.Data.DataTable fbFlächenTable = new global::System.Data.DataTable();

				private global::System.Collections.ArrayList stationsForActualHorizon = new global::System.Collections.ArrayList();

				private global::System.Collections.ArrayList actualFlächenSelected = new global::System.Collections.ArrayList();

				public global::lorlaZa.graphicDataSourceModule gdc;

		public global::BELVOLIO.Visualisierung.LocalGraphicWindowInterface2D graphicWindowInterface;

		private global::System.Data.DataTable nullStationenSource;

		private global::System.Windows.Forms.ErrorProvider ordinalErrorProvider;

		private bool isFBPositionSelected;

		private bool isPositionChanged;

		private string actualStationID;

		private string actualStationName;

		private string actualHorizonID;

		private string actualHorizonName;

		private string actualAxisID;

		private string actFBPositionHorizon;

		private global::BELVOLIO.Visualisierung.easyQP mainForm;

		private global::BELVOLIO.Fachkonzept.Mengenberechnung mBer;

		private global::BELVOLIO.Datenhaltung.XMLVerwaltung xmlV;

		private global::BELVOLIO.Datenhaltung.Konvertierung kon;

		private global::System.Data.DataSet ds;

		private global::System.Data.DataSet dsCfg;

		private static global::BELVOLIO.Visualisierung.FlächenQuerprofil MyQuerprofil;

		public static global::lorlaZa.graphicInteractiveContext GlobalContext;

		public static bool FormClosed;

		private global::System.ComponentModel.IContainer components;

		private global::System.Windows.Forms.Label labelFBBisStation;

		private global::System.Windows.Forms.Label labelFBVonStation;

		private global::System.Windows.Forms.MaskedTextBox maskedTextBoxFBNeuePosition;

		private global::System.Windows.Forms.ComboBox comboBoxFBBisStation;

		private global::System.Windows.Forms.ComboBox comboBoxFBVonStation;

		private global::System.Windows.Forms.GroupBox groupBoxFBPositionen;

		private global::System.Windows.Forms.GroupBox groupBoxFBSelect;

		private global::System.Windows.Forms.GroupBox groupBoxFBFlächen;

		private global::System.Windows.Forms.ComboBox comboBoxFBHorizont;

		private global::System.Windows.Forms.Label labelFBHorizont;

		private global::System.Windows.Forms.StatusStrip statusStripFB;

		private global::System.Windows.Forms.Label labelFBStationsname;

		private global::System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelMessage;

		private global::System.Windows.Forms.Label labelFBLength;

		private global::System.Windows.Forms.GroupBox groupBoxNullstationen;

		private global::System.Windows.Forms.GroupBox groupBoxFBGrafik;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

		private global::System.Windows.Forms.ToolStrip toolStrip1;

		private global::System.Windows.Forms.ToolStripButton buttonExit;

		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

		private global::System.Windows.Forms.ToolStripButton buttonFBReset;

		private global::System.Windows.Forms.ToolStripButton buttonFBCalculate;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;

		private global::System.Windows.Forms.Button buttonFBNext;

		private global::System.Windows.Forms.Label labelFBNeuePositionOZ;

		private global::System.Windows.Forms.Label labelFBNeuePositionName;

		private global::System.Windows.Forms.TextBox textBoxFBNeuePositionName;

		private global::System.Windows.Forms.ToolStripButton buttonFBDelete;

		private global::System.Windows.Forms.ToolStripButton buttonFBEdit;

		private global::System.Windows.Forms.ContextMenuStrip contextMenuStripCallLibero;

		private global::System.Windows.Forms.ToolStripMenuItem liberoLVVerwendenToolStripMenuItem;

				private lorlaZa.graphicControl2D graphicWindowMain;

				protected internal global::System.Windows.Forms.Button buttonFBPrevious;

		private global::System.Windows.Forms.HelpProvider helpProviderFlächenQuerprofil;

		private global::System.Windows.Forms.GroupBox groupBoxOptionen;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;

		private global::System.Windows.Forms.RadioButton radioButtonBereich;

		private global::System.Windows.Forms.MaskedTextBox maskedTextBoxVon;

		private global::System.Windows.Forms.RadioButton radioButtonAnzahl;

		private global::System.Windows.Forms.Label label3;

		private global::System.Windows.Forms.Label label4;

		private global::System.Windows.Forms.TextBox textBox2;

		private global::System.Windows.Forms.MaskedTextBox maskedTextBoxBis;

		private global::System.Windows.Forms.Button buttonOK;

		private global::System.Windows.Forms.DataGridView dataGridViewFBFlächen;

		private global::System.Windows.Forms.Button buttonZoomAll;

		private global::System.Windows.Forms.ToolStripButton toolStripButtonSave;

		private global::System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

		private global::System.Windows.Forms.Label label1;

		private global::System.Windows.Forms.TextBox textBoxBerechnungsnummer;

		private global::System.Windows.Forms.ComboBox comboBoxSelectStation;

		private global::System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;

		private global::System.Windows.Forms.DataGridView dataGridViewNullStationen;

		private global::System.Windows.Forms.Button buttonRemoveNullStation;

		private global::System.Windows.Forms.Button buttonAddNullStation;

		private global::System.Windows.Forms.MaskedTextBox maskedTextBoxNullstation;

		private global::System.Windows.Forms.Label labelNullstation;

		private global::System.Windows.Forms.ToolStripButton toolStripButton1;

		private global::System.Windows.Forms.CheckBox checkBoxClipRegion;
	}
}
