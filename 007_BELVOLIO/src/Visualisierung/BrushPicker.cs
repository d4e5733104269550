/*
 * Shows twenty hatch patterns as a five-by-four grid of 40-pixel squares on a panel, lets the user
 * click one and, on OK, exposes that pattern's German display name through SelectedHatchBrush.
 * DrawBrushes rebuilds the parallel rectangle, style and name arrays and redraws the whole panel
 * on every call. The click handler hit-tests against those rectangles to set the shared index,
 * which drives both the highlight and the OK result. The form turns half transparent while it is
 * being moved and becomes opaque again when the move ends.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Summary description for BrushPicker.
	/// </summary>
	public class BrushPicker : System.Windows.Forms.Form
	{
		#region GlobVar
		/// <summary>
		/// Stays false until Load, so Move events raised while the form is first positioned do not
		/// make it transparent.
		/// </summary>
		private bool canMove;
		/// <summary>
		/// Holds an entry of hatchName, not a HatchStyle; it stays null unless OK is pressed with a
		/// selection.
		/// </summary>
		private string selHatch;
		/// <summary>
		/// hatchName, rectArr and hatchArr are parallel: position i in each describes the same
		/// square.
		/// </summary>
		private string[] hatchName;
		private Rectangle[] rectArr;
		private HatchStyle[] hatchArr;
		/// <summary>
		/// Shared selection used as the index into all three arrays; -1 means nothing has been
		/// chosen yet.
		/// </summary>
		private int index = -1;
		#endregion
		#region Controls
		private System.Windows.Forms.Panel pBrushPicker;
		private System.Windows.Forms.Button bBrushPickerOK;
		private System.Windows.Forms.Button bBrushPickerCancel;
		private System.Windows.Forms.HelpProvider BrushPickerHelpProvider;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		#endregion

		#region Konstruktoren/Destruktor
		public BrushPicker()
		{
			// DrawBrushes runs here as well as on Paint, so rectArr already exists before the
			// first click can reach panel_mouseclicked.
			InitializeComponent();

			easyQP.FormatForWinXP(this);

			// Grafik Zeichnen
			DrawBrushes(pBrushPicker, -1);
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Eigenschaften
		/// <summary>
		/// Returns null when the dialog was cancelled or closed without a confirmed selection.
		/// </summary>
		public string SelectedHatchBrush{
			get{return selHatch;}
		}
		#endregion
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.pBrushPicker = new System.Windows.Forms.Panel();
			this.bBrushPickerOK = new System.Windows.Forms.Button();
			this.bBrushPickerCancel = new System.Windows.Forms.Button();
			this.BrushPickerHelpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// pBrushPicker
			// 
			this.BrushPickerHelpProvider.SetHelpString(this.pBrushPicker, "Dies ist das Panel in dem der BrushPicker arbeitet.");
			this.pBrushPicker.Location = new System.Drawing.Point(0, 0);
			this.pBrushPicker.Name = "pBrushPicker";
			this.BrushPickerHelpProvider.SetShowHelp(this.pBrushPicker, true);
			this.pBrushPicker.Size = new System.Drawing.Size(280, 230);
			this.pBrushPicker.TabIndex = 0;
			this.pBrushPicker.Paint += new System.Windows.Forms.PaintEventHandler(this.panel_painted);
			this.pBrushPicker.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel_mouseclicked);
			// 
			// bBrushPickerOK
			// 
			this.bBrushPickerOK.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bBrushPickerOK.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BrushPickerHelpProvider.SetHelpString(this.bBrushPickerOK, "Bestätigt die eingestellte Schraffur.");
			this.bBrushPickerOK.Location = new System.Drawing.Point(48, 240);
			this.bBrushPickerOK.Name = "bBrushPickerOK";
			this.BrushPickerHelpProvider.SetShowHelp(this.bBrushPickerOK, true);
			this.bBrushPickerOK.Size = new System.Drawing.Size(75, 23);
			this.bBrushPickerOK.TabIndex = 1;
			this.bBrushPickerOK.Text = "OK";
			this.bBrushPickerOK.Click += new System.EventHandler(this.bBrushPickerOK_Click);
			// 
			// bBrushPickerCancel
			// 
			this.bBrushPickerCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bBrushPickerCancel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.bBrushPickerCancel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.BrushPickerHelpProvider.SetHelpString(this.bBrushPickerCancel, "Bricht den Schraffur-Dialog ab.");
			this.bBrushPickerCancel.Location = new System.Drawing.Point(152, 240);
			this.bBrushPickerCancel.Name = "bBrushPickerCancel";
			this.BrushPickerHelpProvider.SetShowHelp(this.bBrushPickerCancel, true);
			this.bBrushPickerCancel.Size = new System.Drawing.Size(75, 23);
			this.bBrushPickerCancel.TabIndex = 2;
			this.bBrushPickerCancel.Text = "Cancel";
			this.bBrushPickerCancel.Click += new System.EventHandler(this.bBrushPickerCancel_Click);
			// 
			// BrushPicker
			// 
			this.AcceptButton = this.bBrushPickerOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 15);
			this.CancelButton = this.bBrushPickerCancel;
			this.ClientSize = new System.Drawing.Size(280, 275);
			this.Controls.Add(this.bBrushPickerCancel);
			this.Controls.Add(this.bBrushPickerOK);
			this.Controls.Add(this.pBrushPicker);
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BrushPicker";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Schraffur wählen";
			this.Load += new System.EventHandler(this.BrushPicker_Load);
			this.Move += new System.EventHandler(this.BrushPicker_Move);
			this.ResizeEnd += new System.EventHandler(this.BrushPicker_ResizeEnd);
			this.ResumeLayout(false);

		}
		#endregion

		#region Hilfsroutinen
		/// <summary>
		/// rectIndex names the square drawn with the thick dark blue border, and -1 highlights
		/// none; for example, 7 marks the square at (120, 70).
		/// </summary>
		private void DrawBrushes(Control ctrl, int rectIndex)
		{
			Pen borderPen = new Pen(Color.Gray, 1.5f);
			Pen selPen = new Pen(Color.DarkBlue, 3f);
			
			//Graphics Objekt erzeugen \\
			Graphics g = ((Panel)ctrl).CreateGraphics();
			g.Clear(ctrl.BackColor);

			//Rechtecke erzeugen \\
			rectArr = new Rectangle[20];
			// Square i sits at x = 20 + 50·(i % 5), y = 20 + 50·(i / 5); for example, i = 13 gives
			// column 3, row 2, so (170, 120), with 10-pixel gaps between squares.
			rectArr[0] = new Rectangle(20, 20, 40, 40);
			rectArr[1] = new Rectangle(70, 20, 40, 40);
			rectArr[2] = new Rectangle(120, 20, 40, 40);
			rectArr[3] = new Rectangle(170, 20, 40, 40);
			rectArr[4] = new Rectangle(220, 20, 40, 40);
			rectArr[5] = new Rectangle(20, 70, 40, 40);
			rectArr[6] = new Rectangle(70, 70, 40, 40);
			rectArr[7] = new Rectangle(120, 70, 40, 40);
			rectArr[8] = new Rectangle(170, 70, 40, 40);
			rectArr[9] = new Rectangle(220, 70, 40, 40);
			rectArr[10] = new Rectangle(20, 120, 40, 40);
			rectArr[11] = new Rectangle(70, 120, 40, 40);
			rectArr[12] = new Rectangle(120, 120, 40, 40);
			rectArr[13] = new Rectangle(170, 120, 40, 40);
			rectArr[14] = new Rectangle(220, 120, 40, 40);
			rectArr[15] = new Rectangle(20, 170, 40, 40);
			rectArr[16] = new Rectangle(70, 170, 40, 40);
			rectArr[17] = new Rectangle(120, 170, 40, 40);
			rectArr[18] = new Rectangle(170, 170, 40, 40);
			rectArr[19] = new Rectangle(220, 170, 40, 40);

			// Hatch-Styles erzeugen \\
			hatchArr = new HatchStyle[20];
			hatchArr[0] = HatchStyle.Horizontal;
			hatchArr[1] = HatchStyle.Vertical;
			hatchArr[2] = HatchStyle.ForwardDiagonal;
			hatchArr[3] = HatchStyle.BackwardDiagonal;
			hatchArr[4] = HatchStyle.Cross;
			hatchArr[5] = HatchStyle.DiagonalCross;
			hatchArr[6] = HatchStyle.Percent05;
			hatchArr[7] = HatchStyle.Percent10;
			hatchArr[8] = HatchStyle.Percent20;
			hatchArr[9] = HatchStyle.Percent30;
			hatchArr[10] = HatchStyle.DashedHorizontal;
            hatchArr[11] = HatchStyle.LargeConfetti;
			hatchArr[12] = HatchStyle.ZigZag;
			hatchArr[13] = HatchStyle.DiagonalBrick;
			hatchArr[14] = HatchStyle.DottedGrid;
			hatchArr[15] = HatchStyle.DashedUpwardDiagonal;
			hatchArr[16] = HatchStyle.Divot;
			hatchArr[17] = HatchStyle.LargeCheckerBoard;
			hatchArr[18] = HatchStyle.Percent70;
			hatchArr[19] = HatchStyle.Plaid;

			// Hatch-Name erzeugen \\
			hatchName = new string[20];
			// These strings, not the HatchStyle values, are what the dialog hands back to its
			// caller.
			hatchName[0]="Horizontal";
			hatchName[1]="Vertikal";
			hatchName[2]="Diagonal";
			hatchName[3]="Antidiagonal";
			hatchName[4]="Kreuz";
			hatchName[5]="Diagonalkreuz";
			hatchName[6]="Prozentuell5";
			hatchName[7]="Prozentuell10";
			hatchName[8]="Prozentuell20";
			hatchName[9]="Prozentuell30";
			hatchName[10]="GestrichelteHorizontale";
			hatchName[11]="LajedeConfetti";
			hatchName[12]="Zickzack";
			hatchName[13]="Schamottestein";
			hatchName[14]="GepunkteterHintergrund";
			hatchName[15]="GestrichelteDiagonale";
			hatchName[16]="Steinpflaster";
			hatchName[17]="DreidimensionalesSchachbrett";
			hatchName[18]="Prozentuell70";
			hatchName[19]="Tartan";

			for(int i=0; i<rectArr.Length; i++)
			{
				HatchBrush hb = new HatchBrush(hatchArr[i], Color.Black, Color.White);
				if(rectIndex == i)
				{	// Selektiertes Rechteck markieren
					g.DrawRectangle(selPen, rectArr[i]);
					// The fill is shifted and shrunk by one pixel so that it does not cover the
					// top and left edges of the border.
					g.FillRectangle(hb, 
									rectArr[i].X+1, 
									rectArr[i].Y+1, 
									rectArr[i].Width-1, 
									rectArr[i].Height-1);
				}
				else
				{	// Nicht selektierte Rechtecke nur 'einrahmen'
					g.DrawRectangle(borderPen, rectArr[i]);
					g.FillRectangle(hb, 
									rectArr[i].X+1, 
									rectArr[i].Y+1, 
									rectArr[i].Width-1, 
									rectArr[i].Height-1);
				}
				// A new brush is created and disposed for every square on every redraw.
				hb.Dispose();
			}
			g.Dispose();
			borderPen.Dispose();
			selPen.Dispose();
		}
		#endregion

		#region Ereignisroutinen
		private void panel_painted(object sender, System.Windows.Forms.PaintEventArgs e)
		{	// Wenn Panel paintet, zeichne Brushes nocheinmal
			// Passing the current index lets the highlight survive repaints; drawing goes through
			// CreateGraphics rather than e.Graphics.
			DrawBrushes(pBrushPicker, index);
		}

		private void panel_mouseclicked(object sender, System.Windows.Forms.MouseEventArgs e)
		{	// Maus-Ereignis-Handler
			// Schauen in welchem Rechteck man geklickt hat und selektiere es
			Point ptMouseClicked = new Point(e.X, e.Y);
			// The squares do not overlap, so at most one can contain the point; a click in a gap
			// leaves index, and so the earlier selection, unchanged.
			for(int i =0; i<rectArr.Length; i++)
			{
				if(rectArr[i].Contains(ptMouseClicked))
				{	// Eine schraffur ist ausgewählt worden
					index = i;
				}
			}
            
			// No redraw is needed while nothing has ever been selected.
			if(index > -1)
				// Brushes neu zeichnen
				DrawBrushes(pBrushPicker, index);
		}
		#endregion

		private void bBrushPickerOK_Click(object sender, System.EventArgs e)
		{	// Nur wenn Hatch-Style ausgewählt wurde, 
			// Dialogergebnis auf OK setzen
			if(index > -1)
			{	
				// For example, index 12 stores "Zickzack".
				selHatch = hatchName[index];
				this.DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("Es wurde keine Schraffur ausgewählt", "easyQ SpecialBlur - BrushPicker", MessageBoxButtons.OK, MessageBoxIcon.Stop);
				// Returning keeps the dialog open, so the user can still pick a pattern.
				return;
			}
			Close();
		}

		private void bBrushPickerCancel_Click(object sender, System.EventArgs e)
		{	
			// The button's DialogResult is Cancel, so ShowDialog reports Cancel and selHatch keeps
			// its previous value.
			Close();
		}

		private void BrushPicker_Load(object sender, System.EventArgs e)
		{
			this.canMove = true;
		}

		private void BrushPicker_Move(object sender, System.EventArgs e)
		{	// Bei Positions-Veränderung, Transparenz setzen
			if(this.canMove)
			{
				// Every Move event while canMove is true, including each step of a drag, sets the
				// form to half opacity.
				this.Opacity = 0.5;
			}
		}

		private void BrushPicker_ResizeEnd(object sender, System.EventArgs e)
		{	// nach Moving, Transparenz wieder deaktivieren
			// ResizeEnd also fires when the user finishes moving the form, which restores full
			// opacity.
			this.Opacity = 1;
		}

	}
}
