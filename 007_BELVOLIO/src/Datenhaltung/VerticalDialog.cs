/*
 * Shows three lists of problem entries, lets the user pick how each kind is handled, and passes
 * those choices back to the caller. The constructor takes three flat ArrayLists, in which every
 * four items make one entry (station, axis, horizon, value), and fills one list box from each. Any
 * section whose list is empty is switched off. The OK handler turns the radio buttons and the
 * check box into string codes and a bool, which the caller reads through the getters after the
 * dialog closes. IsCancelled stays true unless OK was pressed.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace BELVOLIO.Datenhaltung
{
	public class VerticalDialog : Form
	{
		private Button buttonOK;
		private Konvertierung konv;
		/// <summary>
		/// Empty until the OK handler runs, so after a cancel these stay empty.
		/// </summary>
		private string checkedVerticalRadiobutton = string.Empty;
		private string checkedErrorRadioButton = string.Empty;
		private string checkedOrderRadioButton = string.Empty;
		private bool checkedOrderCheckBox;
		/// <summary>
		/// Only the OK handler clears this, so closing by Cancel or by the window's close box both
		/// count as cancelled.
		/// </summary>
		private bool isCancelled = true;
		private ListBox listBoxErrorPointsOrder;
		private GroupBox groupBoxVerticalPoints;
		private RadioButton radioButtonAllShift;
		private RadioButton radioButtonOneShift;
		private GroupBox groupBoxErrorPoints;
		private RadioButton radioButtonStationOrder;
		private RadioButton radioButtonAxisOrder;
		private RadioButton radioButtonHorizontOrder;
		private ListBox listBoxVerticalPoints;
		private Button buttonCancel;
		/// <summary>
		/// Replaced by the constructor's argument, so the empty list made here is never used.
		/// </summary>
		private ArrayList verticalValues = new ArrayList();
		private ArrayList wrongOrderValues = new ArrayList();
		private ArrayList wrongTypeValues = new ArrayList();
		/// <summary>
		/// Set only in the Load handler, so Move events raised before the form has loaded do not
		/// fade it.
		/// </summary>
		private bool canMove;
		private CheckBox checkBoxOrder;
		private GroupBox groupBox1;
		private RadioButton radioButtonStationChar;
		private RadioButton radioButtonAxisChar;
		private RadioButton radioButtonHorizontChar;
		private ListBox listBoxErrorPointsChar;
		private Button buttonList;
		private HelpProvider helpProviderVerticalDialog;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// The controls are disabled only after InitializeComponent, because the fields are null
		/// until it has created them.
		/// </summary>
		internal VerticalDialog(ArrayList verticalValues, ArrayList wrongOrderValues, ArrayList wrongTypeValues, Konvertierung konv)
		{
			this.verticalValues = verticalValues;
			this.wrongOrderValues = wrongOrderValues;
			this.wrongTypeValues = wrongTypeValues;
			InitializeComponent();
			this.konv = konv;
			// The default radio button is also unchecked here. Stations and axis are never checked
			// by default, so this group then has no checked button and OK reports "noradio".
			if (wrongOrderValues.Count == 0)
			{
				listBoxErrorPointsOrder.Enabled = false;
				radioButtonHorizontOrder.Enabled = false;
				radioButtonHorizontOrder.Checked = false;
				radioButtonStationOrder.Enabled = false;
				radioButtonAxisOrder.Enabled = false;
			}
			// With both buttons unchecked, OK reports "none" for the vertical choice.
			if (verticalValues.Count == 0)
			{
				listBoxVerticalPoints.Enabled = false;
				radioButtonOneShift.Enabled = false;
				radioButtonOneShift.Checked = false;
				radioButtonAllShift.Enabled = false;
				radioButtonAllShift.Checked = false;
			}
			if (wrongTypeValues.Count == 0)
			{
				listBoxErrorPointsChar.Enabled = false;
				radioButtonHorizontChar.Enabled = false;
				radioButtonHorizontChar.Checked = false;
				radioButtonStationChar.Enabled = false;
				radioButtonAxisChar.Enabled = false;
			}
			// The check box always starts unchecked and can only be used when there are
			// wrong-order entries.
			if (wrongOrderValues.Count > 0)
			{
				checkBoxOrder.Enabled = true;
				checkBoxOrder.Checked = false;
			}
			else
			{
				checkBoxOrder.Enabled = false;
				checkBoxOrder.Checked = false;
			}
			// The count must be a multiple of four, or a trailing partial group sends i+1..i+3
			// past the end and throws. For example, 8 items give two lines of the form "Station a,
			// Achse b, Horizont c -> d".
			for (var i = 0; i < this.verticalValues.Count; i = i + 4)
			{
				listBoxVerticalPoints.Items.Add("Station " + this.verticalValues[i].ToString() + ", Achse " +
				                                this.verticalValues[i+1].ToString() + ", Horizont " + this.verticalValues[i+2].ToString() +
				                                " -> " + this.verticalValues[i+3].ToString());
			}
			// Same four-item layout as above; each line gets " nicht vorhanden" appended.
			for (var i = 0; i < this.wrongOrderValues.Count; i = i + 4)
			{
				listBoxErrorPointsOrder.Items.Add("Station " + this.wrongOrderValues[i].ToString() + ", Achse " +
				                                  this.wrongOrderValues[i+1].ToString() + ", Horizont " + this.wrongOrderValues[i+2].ToString() +
				                                  " -> " + this.wrongOrderValues[i+3].ToString() + " nicht vorhanden");
			}
			for (var i = 0; i < this.wrongTypeValues.Count; i = i + 4)
			{
				listBoxErrorPointsChar.Items.Add("Station " + this.wrongTypeValues[i].ToString() + ", Achse " +
				                                 this.wrongTypeValues[i+1].ToString() + ", Horizont " + this.wrongTypeValues[i+2].ToString() + " -> " +
				                                 this.wrongTypeValues[i+3].ToString() + "");
			}
		}

		public string CheckedVerticalRadiobutton
		{
			get
			{
				return checkedVerticalRadiobutton;
			}
		}

		public string CheckedErrorRadiobutton
		{
			get
			{
				return checkedErrorRadioButton;
			}
		}

		public string CheckedOrderRadiobutton
		{
			get
			{
				return checkedOrderRadioButton;
			}
		}

		public bool CheckedOrdercheckBox
		{
			get
			{
				return checkedOrderCheckBox;
			}
		}

		public bool IsCancelled
		{
			get { return isCancelled; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			buttonOK = new Button();
			listBoxErrorPointsOrder = new ListBox();
			groupBoxVerticalPoints = new GroupBox();
			listBoxVerticalPoints = new ListBox();
			radioButtonAllShift = new RadioButton();
			radioButtonOneShift = new RadioButton();
			groupBoxErrorPoints = new GroupBox();
			checkBoxOrder = new CheckBox();
			radioButtonStationOrder = new RadioButton();
			radioButtonAxisOrder = new RadioButton();
			radioButtonHorizontOrder = new RadioButton();
			buttonCancel = new Button();
			groupBox1 = new GroupBox();
			radioButtonStationChar = new RadioButton();
			radioButtonAxisChar = new RadioButton();
			radioButtonHorizontChar = new RadioButton();
			listBoxErrorPointsChar = new ListBox();
			buttonList = new Button();
			helpProviderVerticalDialog = new HelpProvider();
			groupBoxVerticalPoints.SuspendLayout();
			groupBoxErrorPoints.SuspendLayout();
			groupBox1.SuspendLayout();
			SuspendLayout();
			// 
			// buttonOK
			// 
			buttonOK.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			buttonOK.ForeColor = Color.Black;
			helpProviderVerticalDialog.SetHelpString(buttonOK, "Hiermit bestätigen Sie Ihre Einstellungen für die Fehlerbehandlung und führen die Konvertierung mit den eingestellten Parametern fort.");
			buttonOK.Location = new Point(9, 515);
			buttonOK.Name = "buttonOK";
			helpProviderVerticalDialog.SetShowHelp(buttonOK, true);
			buttonOK.Size = new Size(152, 32);
			buttonOK.TabIndex = 3;
			buttonOK.Text = "Folgende Änderungen &durchführen und fortfahren";
			buttonOK.Click += new EventHandler(button1_Click);
			// 
			// listBoxErrorPointsOrder
			// 
			listBoxErrorPointsOrder.FormattingEnabled = true;
			helpProviderVerticalDialog.SetHelpString(listBoxErrorPointsOrder, "Der Konverter überprüft, ob die Horizonte aufsteigend angelegt wurden (Tachymeterbeobachtungen zuerst, dann die Nivellementsbeobachtungen). Ist dies nicht der Fall, kann der Konverter versuchen, die Horizonte zu sortieren. \r\n\r\nSollte die Sortierung dazu führen, dass Tachymeter- und Nivellementsmessungen zum selben Horizont zugeordnet wurden, so findet der Konverter keine Punkte, welche von beiden Aufstellungen beobachtet wurden. Um doppelte Koordinaten zu verhindern, werden in einem solchen Fall nur Tachymeterbeobachtungen zur Ausgleichung hinzugefügt, da in der Regel die Tachymeterkoordinaten höhere Genauigkeiten aufweisen als die Nivellementskoordinaten. Dies kann auch nach manuellem Editieren der .b92-Datei geschehen sein. Bitte prüfen Sie daher, ob die Sortierung manuell erfolgen soll.\r\n\r\nDie Einstellungen für die Horizonte können wählen, ob eine Sortierung erfolgen soll oder nicht. Wird der Haken gesetzt, so wird die Sortierung von allen Beobachtungen vorgenommen, wird der Haken nicht gesetzt, kann die Sortierung für jede Station/Achse getrennt durchgeführt werden. Wählen Sie dazu die Kategorie \"Tachymeter\" oder \"Nivellement\". \r\nWird der Haken nicht gesetzt, bleiben bei Registerkarte \"Geodätische Fehler\" ALLE auf \"Horizontal-/Horizontnr.\" eingestellt, so wird der Parameter ignoriert, dh. die Sortierung wird dann für die Modalität im Allgemeinen aktiviert oder deaktiviert.");
			listBoxErrorPointsOrder.Location = new Point(6, 19);
			listBoxErrorPointsOrder.Name = "listBoxErrorPointsOrder";
			helpProviderVerticalDialog.SetShowHelp(listBoxErrorPointsOrder, true);
			listBoxErrorPointsOrder.Size = new Size(493, 82);
			listBoxErrorPointsOrder.TabIndex = 6;
			// 
			// groupBoxVerticalPoints
			// 
			groupBoxVerticalPoints.Controls.Add(listBoxVerticalPoints);
			groupBoxVerticalPoints.Controls.Add(radioButtonAllShift);
			groupBoxVerticalPoints.Controls.Add(radioButtonOneShift);
			groupBoxVerticalPoints.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			groupBoxVerticalPoints.ForeColor = Color.Black;
			groupBoxVerticalPoints.Location = new Point(3, 12);
			groupBoxVerticalPoints.Name = "groupBoxVerticalPoints";
			groupBoxVerticalPoints.Size = new Size(505, 164);
			groupBoxVerticalPoints.TabIndex = 7;
			groupBoxVerticalPoints.TabStop = false;
			groupBoxVerticalPoints.Text = "Vertikalfehler";
			// 
			// listBoxVerticalPoints
			// 
			listBoxVerticalPoints.FormattingEnabled = true;
			helpProviderVerticalDialog.SetHelpString(listBoxVerticalPoints, "Der Konverter überprüft, ob aus den Tachymeter- und Nivellementsbeobachtungen Höhenunterschiede berechnet werden können. Ist dies nicht der Fall, so wird der Fehler in diesem Dialog angezeigt. Der Grund für die Nichtberechenbarkeit der Höhenunterschiede kann im fehlenden Nivellement-Horizont oder in einem Messfehler liegen.\r\n\r\nWerden keine gültigen Höhenunterschiede gefunden, so gibt es nicht die Möglichkeit, diese durch Vertikal-Stations-Ausgleichung zu verhindern. Dazu können Sie die Höhen der Stationen oder einzelne Beobachtungen in der b92-Datei löschen oder einen Nivellement-Horizont ergänzen.");
			listBoxVerticalPoints.Location = new Point(6, 19);
			listBoxVerticalPoints.Name = "listBoxVerticalPoints";
			helpProviderVerticalDialog.SetShowHelp(listBoxVerticalPoints, true);
			listBoxVerticalPoints.Size = new Size(493, 82);
			listBoxVerticalPoints.TabIndex = 10;
			// 
			// radioButtonAllShift
			// 
			radioButtonAllShift.ForeColor = Color.Black;
			radioButtonAllShift.Location = new Point(39, 132);
			radioButtonAllShift.Name = "radioButtonAllShift";
			radioButtonAllShift.Size = new Size(384, 22);
			radioButtonAllShift.TabIndex = 7;
			radioButtonAllShift.Text = "Alternative Vertikalstationsausgleichung mit mehreren Datumspunkten";
			// 
			// radioButtonOneShift
			// 
			radioButtonOneShift.Checked = true;
			radioButtonOneShift.ForeColor = Color.Black;
			helpProviderVerticalDialog.SetHelpString(radioButtonOneShift, "Bei der Behandlung dieses Fehlers können Sie zwischen zwei Alternativen wählen. Die voreingestellte Variante ist die, bei der der Konverter die Vertikalstationsausgleichung mit nur einem Datumspunkt durchführt, dh. es wird nur ein Punkt als Höhenfestpunkt angenommen und alle anderen, durch geodätische Höhenmessung mit Nivellement und Tachymeter verbundenen Punkte, werden erschlossen.\r\n\r\nDie zweite Variante setzt alle Punkte als Datumspunkte mit fixierter Höhe ein und es wird eine Ausgleichung der Höhenunterschiede der Stationen innerhalb einer \"geschlossenen Figur aus geodätisch miteinander beobachteten Punkten\" gerechnet.");
			radioButtonOneShift.Location = new Point(39, 107);
			radioButtonOneShift.Name = "radioButtonOneShift";
			helpProviderVerticalDialog.SetShowHelp(radioButtonOneShift, true);
			radioButtonOneShift.Size = new Size(424, 19);
			radioButtonOneShift.TabIndex = 6;
			radioButtonOneShift.TabStop = true;
			radioButtonOneShift.Text = "Vertikalstationsausgleichung mit einem Datumspunkt";
			// 
			// groupBoxErrorPoints
			// 
			groupBoxErrorPoints.Controls.Add(checkBoxOrder);
			groupBoxErrorPoints.Controls.Add(radioButtonStationOrder);
			groupBoxErrorPoints.Controls.Add(radioButtonAxisOrder);
			groupBoxErrorPoints.Controls.Add(radioButtonHorizontOrder);
			groupBoxErrorPoints.Controls.Add(listBoxErrorPointsOrder);
			groupBoxErrorPoints.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			groupBoxErrorPoints.ForeColor = Color.Black;
			groupBoxErrorPoints.Location = new Point(3, 182);
			groupBoxErrorPoints.Name = "groupBoxErrorPoints";
			groupBoxErrorPoints.Size = new Size(505, 171);
			groupBoxErrorPoints.TabIndex = 8;
			groupBoxErrorPoints.TabStop = false;
			groupBoxErrorPoints.Text = "Geodätische Fehler";
			// 
			// checkBoxOrder
			// 
			checkBoxOrder.AutoSize = true;
			checkBoxOrder.ForeColor = Color.Black;
			helpProviderVerticalDialog.SetHelpString(checkBoxOrder, "Wählen Sie diese Option, alle logisch falsch aufsteigenden Horizonte zu sortieren. Die Beobachtungen werden dann von höchstem nach niedrigsten Horizont sortiert.");
			checkBoxOrder.Location = new Point(39, 107);
			checkBoxOrder.Name = "checkBoxOrder";
			helpProviderVerticalDialog.SetShowHelp(checkBoxOrder, true);
			checkBoxOrder.Size = new Size(250, 17);
			checkBoxOrder.TabIndex = 10;
			checkBoxOrder.Text = "Horizonte aufsteigende zusammenfassen (sortieren)";
			checkBoxOrder.UseVisualStyleBackColor = true;
			checkBoxOrder.CheckedChanged += new EventHandler(checkBoxSortPoints_CheckedChanged);
			// 
			// radioButtonStationOrder
			// 
			radioButtonStationOrder.AutoSize = true;
			radioButtonStationOrder.ForeColor = Color.Black;
			radioButtonStationOrder.Location = new Point(288, 139);
			radioButtonStationOrder.Name = "radioButtonStationOrder";
			radioButtonStationOrder.Size = new Size(116, 17);
			radioButtonStationOrder.TabIndex = 9;
			radioButtonStationOrder.Text = "Stations-/Aufstnr.";
			radioButtonStationOrder.UseVisualStyleBackColor = true;
			// 
			// radioButtonAxisOrder
			// 
			radioButtonAxisOrder.AutoSize = true;
			radioButtonAxisOrder.ForeColor = Color.Black;
			radioButtonAxisOrder.Location = new Point(388, 107);
			radioButtonAxisOrder.Name = "radioButtonAxisOrder";
			radioButtonAxisOrder.Size = new Size(109, 17);
			radioButtonAxisOrder.TabIndex = 8;
			radioButtonAxisOrder.Text = "Achs-/Zielpunktnr.";
			radioButtonAxisOrder.UseVisualStyleBackColor = true;
			radioButtonAxisOrder.Visible = false;
			// 
			// radioButtonHorizontOrder
			// 
			radioButtonHorizontOrder.AutoSize = true;
			radioButtonHorizontOrder.Checked = true;
			radioButtonHorizontOrder.ForeColor = Color.Black;
			radioButtonHorizontOrder.Location = new Point(101, 139);
			radioButtonHorizontOrder.Name = "radioButtonHorizontOrder";
			radioButtonHorizontOrder.Size = new Size(124, 17);
			radioButtonHorizontOrder.TabIndex = 7;
			radioButtonHorizontOrder.TabStop = true;
			radioButtonHorizontOrder.Text = "Horizont-/Horizontnr.";
			radioButtonHorizontOrder.UseVisualStyleBackColor = true;
			// 
			// buttonCancel
			// 
			buttonCancel.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			buttonCancel.ForeColor = Color.Black;
			helpProviderVerticalDialog.SetHelpString(buttonCancel, "Hiermit schließen Sie den Dialog und brechen die Konvertierung ab. Alle bis 'jetzt' kalkulierten Einstellungen werden nicht gespeichert. \r\nDie Datei wird nicht verändert, nichts gerechnet und das Messprogramm 'EasyQP' endet.");
			buttonCancel.Location = new Point(179, 515);
			buttonCancel.Name = "buttonCancel";
			helpProviderVerticalDialog.SetShowHelp(buttonCancel, true);
			buttonCancel.Size = new Size(152, 32);
			buttonCancel.TabIndex = 9;
			buttonCancel.Text = "Änderungen &verwerfen und abbrechen";
			buttonCancel.UseVisualStyleBackColor = true;
			buttonCancel.Click += new EventHandler(button2_Click);
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(radioButtonStationChar);
			groupBox1.Controls.Add(radioButtonAxisChar);
			groupBox1.Controls.Add(radioButtonHorizontChar);
			groupBox1.Controls.Add(listBoxErrorPointsChar);
			groupBox1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			groupBox1.ForeColor = Color.Black;
			groupBox1.Location = new Point(3, 359);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new Size(505, 143);
			groupBox1.TabIndex = 10;
			groupBox1.TabStop = false;
			groupBox1.Text = "Charaktereigenschaften";
			// 
			// radioButtonStationChar
			// 
			radioButtonStationChar.AutoSize = true;
			radioButtonStationChar.ForeColor = Color.Black;
			radioButtonStationChar.Location = new Point(288, 116);
			radioButtonStationChar.Name = "radioButtonStationChar";
			radioButtonStationChar.Size = new Size(116, 17);
			radioButtonStationChar.TabIndex = 9;
			radioButtonStationChar.Text = "Stations-/Aufstnr.";
			radioButtonStationChar.UseVisualStyleBackColor = true;
			// 
			// radioButtonAxisChar
			// 
			radioButtonAxisChar.ForeColor = Color.Black;
			radioButtonAxisChar.Location = new Point(462, 116);
			radioButtonAxisChar.Name = "radioButtonAxisChar";
			radioButtonAxisChar.Size = new Size(35, 17);
			radioButtonAxisChar.TabIndex = 8;
			radioButtonAxisChar.Text = "Achs-/Zielpunktnr.";
			radioButtonAxisChar.UseVisualStyleBackColor = true;
			radioButtonAxisChar.Visible = false;
			// 
			// radioButtonHorizontChar
			// 
			radioButtonHorizontChar.AutoSize = true;
			radioButtonHorizontChar.Checked = true;
			radioButtonHorizontChar.ForeColor = Color.Black;
			radioButtonHorizontChar.Location = new Point(101, 116);
			radioButtonHorizontChar.Name = "radioButtonHorizontChar";
			radioButtonHorizontChar.Size = new Size(124, 17);
			radioButtonHorizontChar.TabIndex = 7;
			radioButtonHorizontChar.TabStop = true;
			radioButtonHorizontChar.Text = "Horizont-/Horizontnr.";
			radioButtonHorizontChar.UseVisualStyleBackColor = true;
			// 
			// listBoxErrorPointsChar
			// 
			listBoxErrorPointsChar.FormattingEnabled = true;
			helpProviderVerticalDialog.SetHelpString(listBoxErrorPointsChar, "Die Beobachtungen werden überprüft, ob sie den richtigen Charaktereigenschaften zugewiesen wurden. Wurden die Beobachtungen zb als Tachymeterbeobachtungen eingelesen ('TB'), bei genauerer Prüfung jedoch ein Nivellement ('NB') erkannt, so können Sie hier die Kategorie ändern.");
			listBoxErrorPointsChar.Location = new Point(9, 19);
			listBoxErrorPointsChar.Name = "listBoxErrorPointsChar";
			helpProviderVerticalDialog.SetShowHelp(listBoxErrorPointsChar, true);
			listBoxErrorPointsChar.Size = new Size(490, 82);
			listBoxErrorPointsChar.TabIndex = 6;
			// 
			// buttonList
			// 
			buttonList.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			buttonList.ForeColor = Color.Black;
			helpProviderVerticalDialog.SetHelpString(buttonList, "Hier erhalten Sie Zugriff auf das Logfile, in welchem eine detaillierte Liste aller Konvertierungseinstellungen protokoliert wird.");
			buttonList.Location = new Point(350, 515);
			buttonList.Name = "buttonList";
			helpProviderVerticalDialog.SetShowHelp(buttonList, true);
			buttonList.Size = new Size(152, 32);
			buttonList.TabIndex = 11;
			buttonList.Text = "Öffne Log-Datei";
			buttonList.UseVisualStyleBackColor = true;
			buttonList.Click += new System.EventHandler(this.buttonList_Click);
			// 
			// VerticalDialog
			// 
			AutoScaleBaseSize = new Size(5, 13);
			ClientSize = new Size(514, 562);
			Controls.Add(buttonList);
			Controls.Add(groupBox1);
			Controls.Add(buttonCancel);
			Controls.Add(groupBoxErrorPoints);
			Controls.Add(groupBoxVerticalPoints);
			Controls.Add(buttonOK);
			HelpButton = true;
			MaximizeBox = false;
			MaximumSize = new Size(530, 600);
			MinimizeBox = false;
			MinimumSize = new Size(530, 600);
			Name = "VerticalDialog";
			StartPosition = FormStartPosition.CenterParent;
			Text = "Realisierung durch den Konverter";
			TopMost = true;
			Load += new EventHandler(VerticalDialog_Load);
			Move += new EventHandler(VerticalDialog_Move);
			ResizeEnd += new EventHandler(VerticalDialog_ResizeEnd);
			groupBoxVerticalPoints.ResumeLayout(false);
			groupBoxErrorPoints.ResumeLayout(false);
			groupBoxErrorPoints.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			ResumeLayout(false);
		}

		/// <summary>
		/// Each group holds at most one checked button, so the first match wins. For example, a
		/// checked stations button gives "all" and a checked axis button gives "none".
		/// </summary>
		private void button1_Click(object sender, System.EventArgs e)
		{
			if (radioButtonOneShift.Checked)
			{
				checkedVerticalRadiobutton = "one";
			}
			else if (radioButtonAllShift.Checked)
			{
				checkedVerticalRadiobutton = "all";
			}
			else if (!(radioButtonAllShift.Checked) && !(radioButtonOneShift.Checked))
			{
				checkedVerticalRadiobutton = "none";
			}
			// When the box is checked, the order radio buttons are disabled but keep their Checked
			// state, so the order code below still reports whichever one is checked.
			if (checkBoxOrder.Checked)
			{
				checkedOrderCheckBox = true;
			}
			else
			{
				checkedOrderCheckBox = false;
			}
			if (radioButtonHorizontOrder.Checked)
			{
				checkedOrderRadioButton = "one";
			}
			else if (radioButtonStationOrder.Checked)
			{
				checkedOrderRadioButton = "all";
			}
			else if (radioButtonAxisOrder.Checked)
			{
				checkedOrderRadioButton = "none";
			}
			else if (!(radioButtonHorizontOrder.Checked) && !(radioButtonStationOrder.Checked) && !(radioButtonAxisOrder.Checked))
			{
				checkedOrderRadioButton = "noradio";
			}
			if (radioButtonHorizontChar.Checked)
			{
				checkedErrorRadioButton = "one";
			}
			else if (radioButtonStationChar.Checked)
			{
				checkedErrorRadioButton = "all";
			}
			else if (radioButtonAxisChar.Checked)
			{
				checkedErrorRadioButton = "none";
			}
			else if (!(radioButtonHorizontChar.Checked) && !(radioButtonStationChar.Checked) && !(radioButtonAxisChar.Checked))
			{
				checkedErrorRadioButton = "noradio";
			}
			// Set before Close, so the caller sees false once the dialog has returned.
			isCancelled = false;
			Close();
		}

		private void button2_Click(object sender, System.EventArgs e)
		{
			// Cancelling also shuts the conversion's progress bar, which the dialog does not own,
			// where the conversion has one.
			konv.tmpProgressBar?.Close();
			// Close comes before Dispose, and the null checks skip both calls when the conversion
			// has no progress bar.
			konv.tmpProgressBar?.Dispose();
			Close();
		}

		private void VerticalDialog_Load(object sender, System.EventArgs e)
		{
			canMove = true;
		}

		/// <summary>
		/// The form drops to half opacity while it is dragged. ResizeEnd also fires when a move
		/// ends, which brings it back to full opacity.
		/// </summary>
		private void VerticalDialog_Move(object sender, System.EventArgs e)
		{
			if (canMove)
			{
				Opacity = 0.5;
			}
		}

		private void VerticalDialog_ResizeEnd(object sender, System.EventArgs e)
		{
			Opacity = 1;
		}

		/// <summary>
		/// Only Enabled changes here; which radio button is checked stays the same.
		/// </summary>
		private void checkBoxSortPoints_CheckedChanged(object sender, System.EventArgs e)
		{
			if (checkBoxOrder.Checked)
			{
				radioButtonHorizontOrder.Enabled = false;
				radioButtonStationOrder.Enabled = false;
				radioButtonAxisOrder.Enabled = false;
			}
			else
			{
				radioButtonHorizontOrder.Enabled = true;
				radioButtonStationOrder.Enabled = true;
				radioButtonAxisOrder.Enabled = true;
			}
		}

		private void buttonList_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The file name is built from the log directory, "logfile_", today's short date in
				// the current culture's format, and ".log", so only today's log is opened.
				System.Diagnostics.Process.Start("notepad.exe", BELVOLIO.Visualisierung.easyQP.Get().LogDir + "\\logfile_" + DateTime.Now.ToShortDateString() + ".log");
			}
			catch (Exception)
			{
				// Any failure to start the editor is treated as a missing log; the dialog and the
				// conversion's progress bar stay open.
				System.Windows.Forms.DialogResult result = System.Windows.Forms.MessageBox.Show("Leider steht kein Logfile zur Verfügung. Das könnte daran liegen, dass sie das  Konvertierungsprogramm in den letzten 7 Tagen nicht ausgeführt haben.");
			}
		}
	}
}
