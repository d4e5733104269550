/*
 * Dialog that asks for a macro name, either to finish recording a new macro or to rename an
 * existing one. On confirmation it stores the name for the caller in MacroName. For a new macro it
 * creates "<name>.txt" in the owner's MacroDir, starting with two resource header lines. Cancel
 * sets HasAborted and tells the owner to abort recording. The caller reads MacroName and
 * HasAborted after the dialog closes. The window turns half transparent while being dragged.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Summary description for CreateMacro.
	/// </summary>
	public class CreateMacro : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owner form; supplies MacroDir and PerformAbortRecording.
		/// </summary>
		private easyQP main;
		private bool hasAborted = false;
		/// <summary>
		/// Stays empty until OK is pressed with a non-empty name.
		/// </summary>
		private string macroString = "";
		private System.Windows.Forms.Button bNewMacroCancel;
		private System.Windows.Forms.Button bNewMacroOK;
		private System.Windows.Forms.TextBox tbNewMacro;
		private System.Windows.Forms.Label lNewMacro;
		private System.Windows.Forms.HelpProvider CreateMacroHelpProvider;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private bool isRename = false;
		/// <summary>
		/// Set in Load, so Move events raised before the form has loaded do not dim it.
		/// </summary>
		private bool canMove;

		/// <summary>
		/// In rename mode the OK and title texts change and the box is prefilled with actMacroName;
		/// otherwise the designer default name stays.
		/// </summary>
		public CreateMacro(easyQP mainForm, bool isRename, string actMacroName)
		{			
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			
			this.main = mainForm;
			this.isRename = isRename;
			if(isRename == true){
				this.bNewMacroOK.Text = BELVOLIO.Resources.Resource_QP1.str223;
				this.Text = BELVOLIO.Resources.Resource_QP1.str224;
				this.tbNewMacro.Text = actMacroName;
			}
			else{
				this.bNewMacroOK.Text = BELVOLIO.Resources.Resource_QP1.str62;
				this.Text = BELVOLIO.Resources.Resource_QP1.str208;
			}

			//
			//Damit alles Anzeigbar wird im WinXP-Style
			//
			easyQP.FormatForWinXP (this);
		}
		
		
		
		public string MacroName{
			get{return this.macroString;}
		}

		public bool HasAborted{
			get{
				return this.hasAborted;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CreateMacro));
			this.bNewMacroCancel = new System.Windows.Forms.Button();
			this.bNewMacroOK = new System.Windows.Forms.Button();
			this.tbNewMacro = new System.Windows.Forms.TextBox();
			this.lNewMacro = new System.Windows.Forms.Label();
			this.CreateMacroHelpProvider = new System.Windows.Forms.HelpProvider();
			this.SuspendLayout();
			// 
			// bNewMacroCancel
			// 
			this.bNewMacroCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bNewMacroCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bNewMacroCancel.ForeColor = System.Drawing.Color.Black;
			this.CreateMacroHelpProvider.SetHelpString(this.bNewMacroCancel, "На этой стадии пользователь может отказаться от процесса записи макроса");
			this.bNewMacroCancel.Location = new System.Drawing.Point(145, 72);
			this.bNewMacroCancel.Name = "bNewMacroCancel";
			this.CreateMacroHelpProvider.SetShowHelp(this.bNewMacroCancel, true);
			this.bNewMacroCancel.Size = new System.Drawing.Size(104, 23);
			this.bNewMacroCancel.TabIndex = 3;
			this.bNewMacroCancel.Text = "Прервать";
			this.bNewMacroCancel.Click += new System.EventHandler(this.bNewMacroCancel_Click);
			// 
			// bNewMacroOK
			// 
			this.bNewMacroOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.bNewMacroOK.ForeColor = System.Drawing.Color.Black;
			this.CreateMacroHelpProvider.SetHelpString(this.bNewMacroOK, "Записать макрос под заданым именем. После этого окно закроется и пользователь вернется в исходный интерфейс.");
			this.bNewMacroOK.Location = new System.Drawing.Point(33, 72);
			this.bNewMacroOK.Name = "bNewMacroOK";
			this.CreateMacroHelpProvider.SetShowHelp(this.bNewMacroOK, true);
			this.bNewMacroOK.Size = new System.Drawing.Size(104, 23);
			this.bNewMacroOK.TabIndex = 2;
			this.bNewMacroOK.Text = "Записать";
			this.bNewMacroOK.Click += new System.EventHandler(this.bNewMacroOK_Click);
			// 
			// tbNewMacro
			// 
			this.tbNewMacro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tbNewMacro.ForeColor = System.Drawing.Color.Black;
			this.CreateMacroHelpProvider.SetHelpString(this.tbNewMacro, "Указание имени макроса");
			this.tbNewMacro.Location = new System.Drawing.Point(25, 32);
			this.tbNewMacro.Name = "tbNewMacro";
			this.CreateMacroHelpProvider.SetShowHelp(this.tbNewMacro, true);
			this.tbNewMacro.Size = new System.Drawing.Size(232, 22);
			this.tbNewMacro.TabIndex = 1;
			this.tbNewMacro.Text = "Макрос";
			// 
			// lNewMacro
			// 
			this.lNewMacro.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lNewMacro.ForeColor = System.Drawing.Color.Black;
			this.lNewMacro.Location = new System.Drawing.Point(25, 16);
			this.lNewMacro.Name = "lNewMacro";
			this.lNewMacro.Size = new System.Drawing.Size(128, 16);
			this.lNewMacro.TabIndex = 0;
			this.lNewMacro.Text = "Имя макроса:";
			// 
			// CreateMacro
			// 
			this.AcceptButton = this.bNewMacroOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.bNewMacroCancel;
			this.ClientSize = new System.Drawing.Size(282, 110);
			this.Controls.Add(this.bNewMacroCancel);
			this.Controls.Add(this.bNewMacroOK);
			this.Controls.Add(this.tbNewMacro);
			this.Controls.Add(this.lNewMacro);
			this.HelpButton = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(298, 148);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(298, 148);
			this.Name = "CreateMacro";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Закончить макрос";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CreateMacro_Load);
			this.Move += new System.EventHandler(this.CreateMacro_Move);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CreateMacro_KeyDown);
			this.ResizeEnd += new System.EventHandler(this.CreateMacro_ResizeEnd);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void bNewMacroOK_Click(object sender, System.EventArgs e)
		{
			// An empty name shows an error, yet the method still reaches Close below, leaving
			// MacroName unchanged.
			if (this.tbNewMacro.Text != "")
			{
				string fileName = "";
				string macroDirectory = "";
				this.macroString = this.tbNewMacro.Text;
				// For example, "Test" in MacroDir "C:\m" gives the path "C:\m\Test.txt".
				fileName = macroString + ".txt";
				macroDirectory = main.MacroDir;
				if (Directory.Exists(macroDirectory))
				{
					// Answering No returns early and keeps the dialog open for another name.
					if (File.Exists(macroDirectory + "\\" + fileName)){
						if(	MessageBox.Show(BELVOLIO.Resources.Resource_QP1.str225 + this.macroString + BELVOLIO.Resources.Resource_QP1.str226, BELVOLIO.Resources.Resource_QP1.str227, MessageBoxButtons.YesNo,MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No ){
							//Es wurde nicht mit YES geantwortet
							//und auch nicht überschrieben
							return;
						}
					}
					// When renaming into an existing directory, no file is written here; only the
					// name is passed back.
					if(this.isRename == false){
						StreamWriter macroFile = null;
						try
						{
							// append is false, so an existing file is truncated and rewritten.
							macroFile = new StreamWriter(macroDirectory + "\\" + fileName, false );
							macroFile.WriteLine(BELVOLIO.Resources.Resource_QP1.str228);
							macroFile.WriteLine(BELVOLIO.Resources.Resource_QP1.str229);
						}
						catch(Exception exe)
						{
							DialogResult res =MessageBox.Show(BELVOLIO.Resources.Resource_QP1.str230 + fileName + BELVOLIO.Resources.Resource_QP1.str231 + exe.Message, BELVOLIO.Resources.Resource_QP1.str232, MessageBoxButtons.OK, MessageBoxIcon.Error);
							// On a write failure the dialog stays open.
							return;
						}
						macroFile.Close();
					}
				}
				else // wenn das Verzeichnis noch nicht existiert..
				{
					// When the directory is missing it is created and the file is written,
					// whatever isRename is.
					DirectoryInfo di = Directory.CreateDirectory(macroDirectory);
					StreamWriter macroFile = null;
					try{
						macroFile = new StreamWriter(macroDirectory + "\\" + fileName, false );
						macroFile.WriteLine(BELVOLIO.Resources.Resource_QP1.str228);
						macroFile.WriteLine(BELVOLIO.Resources.Resource_QP1.str229);
					}
					catch(Exception exe)
					{
						DialogResult res =MessageBox.Show(BELVOLIO.Resources.Resource_QP1.str230 + fileName + BELVOLIO.Resources.Resource_QP1.str231 + exe.Message, BELVOLIO.Resources.Resource_QP1.str232, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					macroFile.Close();
				}
			}
			else
			{
				DialogResult res =MessageBox.Show(BELVOLIO.Resources.Resource_QP1.str233,BELVOLIO.Resources.Resource_QP1.str234, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
			this.Close();	
		}

		private void bNewMacroCancel_Click(object sender, System.EventArgs e)
		{
			this.Close();	
			// Only this path sets HasAborted and notifies the owner; Escape merely closes.
			this.hasAborted = true;	
			main.PerformAbortRecording();			
		}

		private void CreateMacro_Load(object sender, System.EventArgs e)
		{
			this.canMove = true;
		}

		private void CreateMacro_Move(object sender, System.EventArgs e)
		{
			if(this.canMove){
				// Dimming lasts until ResizeEnd, which WinForms also raises when a user drag-move
				// ends.
				this.Opacity = 0.5;
			}
		}

		private void CreateMacro_ResizeEnd(object sender, System.EventArgs e)
		{
			this.Opacity = 1.0;
		}

		private void CreateMacro_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Close on escape.
			if(e.KeyCode == Keys.Escape){
				// Closes without setting HasAborted.
				this.Close();
			}
			if(e.KeyCode == Keys.Return){
				EventArgs ee = new EventArgs();
				// Enter runs the same validation and file creation as clicking OK.
				this.bNewMacroOK_Click(this.bNewMacroOK, ee);
			}			
		}		
	}
}
