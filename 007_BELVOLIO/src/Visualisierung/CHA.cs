using BELVOLIO.Fachkonzept;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using easyQP.Visualisierung;

namespace BELVOLIO.Visualisierung
{
	/// <summary>
	/// Summary description for CHA.
	/// </summary>
	public class CHA : CConstruction
	{
		internal const string KEY_POINT = "POINT";
		internal const string KEY_REF_POINT_NAME = "REF_POINT_NAME";
		internal const string NAME_SELECTION_LAYER_AXIS = "NAME_SELECTION_LAYER_AXIS";
		internal const string NAME_SELECTION_LAYER_HOR = "NAME_SELECTION_LAYER_HOR";
		internal const string SHIFT_SHIFT = "SHIFT_SHIFT";
		// is the form currently open?
		private bool isFormActive;
		// the form becomes transparent while it is moved
		private bool canMove;
		private ErrorProvider ep = new ErrorProvider();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		private System.Windows.Forms.GroupBox groupBoxCHAKonstruktion;
		private System.Windows.Forms.Label lCHAKonstruktion;
		private System.Windows.Forms.GroupBox groupBoxCHAKoordinaten;
		private System.Windows.Forms.Label lCHAY;
		private System.Windows.Forms.Label lCHAX;
		private System.Windows.Forms.GroupBox gbCHAH;
		private System.Windows.Forms.Label lCHAHUnit;
		private System.Windows.Forms.Label lCHAH;
		private System.Windows.Forms.TextBox tbCHAH;
		private System.Windows.Forms.Button bCHACancel;
		private System.Windows.Forms.Button bCHAOK;
		private System.Windows.Forms.GroupBox gbCHAA;
		private System.Windows.Forms.Label lCHAAUnit;
		private System.Windows.Forms.Label lCHAA;
		private System.Windows.Forms.TextBox tbCHAA;
		private TableLayoutPanel tableLayoutPanel1;
		
		/// <summary>
		/// contains all controls which have to be checked for user input
		/// </summary>
		private ArrayList controlList = new ArrayList();

		public CHA()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();


			// initialize controlList: all Elements should be inside this list, which has to be checked
			// for user-input
			int index = this.controlList.Add(this.tbCHAA);
			// The order of the text boxes in controlList is the order in which checkValidInput
			// looks at their errors.
			this.controlList.Add(this.tbCHAH);

			main = easyQP.Get();
			Location = main.constructionDialogLocationPoint;

			dsConst = main.ConstDataSet;
			
			this.kon = new Konstruktion(main);
			easyQP.FormatForWinXP(this);
			// call checkMethod
			this.callCheckMethod();
		}
		/// <summary>
		/// This constructor first runs the parameterless one, so the main form, location,
		/// Konstruktion and the check method are set up twice. The dsConst argument is not used;
		/// the main form's ConstDataSet is used instead.
		/// </summary>
		public CHA(easyQP mainForm, DataSet dsConst)
			: this()
		{
			main = mainForm;
			Location = main.constructionDialogLocationPoint;
			this.dsConst = mainForm.ConstDataSet;
			this.kon = new Konstruktion(main);
			easyQP.FormatForWinXP(this);
			// call checkMethod
			this.callCheckMethod();

		}

		// the currently opened CHA-Dialog
		private static CHA chaForm = null;
		private static lorlaZa.graphicInteractiveContext gif = null;
		private static bool hasCaughtFirstReferencePoint = false;
		private static bool hasCaughtSecondReferencePoint = false;
		private static PointF runFunctionFirstReferencePoint = default(PointF);
		private static string runFunctionFirstReferencePointMeaning = "";
		private static string runFunctionFirstReferencePointHorID = "";
		private static string runFunctionFirstReferencePointHorName = "";

		public static CHA Get()
		{
			return chaForm;
		}

		public bool IsFormActive
		{
			get
			{
				return isFormActive;
			}
		}

		public void callCheckMethod()
		{
			this.setControlByCheckList(lCHAKonstruktion, null);
		}

		/// <summary>
		/// Method to retrieve the stored constant values from the DataSet
		/// and display them in the tbXX fields.
		/// </summary>
		private void retrieveStoredConstValues()
		{
			// If the table has no row, or either stored column is empty, both fields fall back to
			// "0". A single stored value on its own is therefore not used.
			if ((this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows.Count==0) ||
				(dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows[0][Konstanten.COL_CHA_H].ToString()=="") ||
				(dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows[0][Konstanten.COL_CHA_A].ToString()==""))

			{
				// initialize ist empty values with Default Values.
				this.tbCHAH.Text = "0";
				this.tbCHAA.Text = "0";

			} else {
				this.tbCHAH.Text = this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows[0][Konstanten.COL_CHA_H].ToString();
				this.tbCHAA.Text = this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows[0][Konstanten.COL_CHA_A].ToString();
			}

		}
		/// <summary>
		/// Method to write back the current values in the tbXX-Fields to the local cfg Directory
		/// </summary>
		private void writeBackConstValues()
		{
			
			// The table is expected to hold exactly one row. It is created on first write, and row
			// 0 is always the one read and written.
			if (this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows.Count==0) 
			{
				// there should be exactly one dataRow in this Table
				DataRow dr = this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].NewRow();
				this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows.Add(dr);
			}

			this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows[0][Konstanten.COL_CHA_H] = this.tbCHAH.Text;
			this.dsConst.Tables[Konstanten.NAME_TABLE_CHA_VALUES].Rows[0][Konstanten.COL_CHA_A] = this.tbCHAA.Text;
			// The whole constant DataSet is written to the file in the config directory, not only
			// the CHA table. The text is stored untrimmed, exactly as typed.
			this.dsConst.WriteXml(easyQP.Get().ConfigDir+Konstanten.FILE_CHA_VALUES);
			
		}
		/// <summary>
		/// sets the focus on the first edit control
		/// </summary>
		public void setFocusOnFirst()
		{
			tbCHAH.Focus();
		}

		/// <summary>
		/// receive a reference point
		/// this method gets called two times (two reference points)
		/// </summary>
		/// <param name="refPoint">contains the reference Point</param>
		/// <param name="number">number of the reference point (1 or 2)</param>
		/// <param name="referencePointHorName">referenceHorizonName</param>
		/// <param name="referencePointHorID">reference horizons id</param>
		/// <param name="referencePointMeaning">point-meaning</param>
		/// <param name="retrieveConstValuesFromFile">should the tbXX fields be refilled with the stored values
		/// or not</param>
		public void setReferencePoint(PointF refPoint,int number, string referencePointHorName,string referencePointHorID,
			                          string referencePointMeaning,bool retrieveConstValuesFromFile)
		{
			// Numbers other than 1 or 2 are ignored.
			if (number == 1)
			{
				this.referenceHash[Konstanten.KEY_REF_POINT] = refPoint;
				this.referenceHash[Konstanten.KEY_REF_POINT_HOR_NAME] = referencePointHorName;
				this.referenceHash[Konstanten.KEY_REF_POINT_MEANING] = referencePointMeaning;
			}
			else if (number == 2)
			{
				this.referenceHash[Konstanten.KEY_REF_POINT2] = refPoint;
				this.referenceHash[Konstanten.KEY_REF_POINT2_HOR_NAME] = referencePointHorName;
				this.referenceHash[Konstanten.KEY_REF_POINT2_MEANING] = referencePointMeaning;
				if (retrieveConstValuesFromFile)
					retrieveStoredConstValues();

			}
		}
		private void form_closed(object sender, System.ComponentModel.CancelEventArgs e)
		{
			this.closeCDialog(true);
		}

		/// <summary>
		/// OK based on 2 points: -> ref and measurement Point are known -> VD,HA
		/// </summary>
		private void bCHAOK_click(object sender, System.EventArgs e)
		{
			this.Cursor = Cursors.WaitCursor;

			this.setConstructionHashTableValues(this.tbCHAA.Text.Trim(),this.tbCHAH.Text.Trim(),
				"","","","","","");

			PointF target = new PointF(9999999,9999999);

		
			// In multi construction a cancelled PointMeaningDialog returns before the defaults are
			// written or anything is constructed. The form is closed in this branch whether or not
			// the multi construction ran.
			if (this.hasMultiConstruction())
			{
				if (!this.isMultiConstructionCancelled)
				{
					PointMeaningDialog pmDialog = new PointMeaningDialog(main,0);
					pmDialog.ShowDialog();
					if (!pmDialog.IsCancelled)
					{
						this.newPointMeaningMultiConstruction = pmDialog.NewPointMeaningString;
					}
					else
					{
						this.Cursor = Cursors.Default;
						return; // if the Point-Meaning-Dialog is cancelled, the function is aborted!
					}

					
					// Pending window messages are processed before the multi construction starts.
					Application.DoEvents();
					
				
					this.writeBackConstValues();
					this.executeMultiConstruction(KEY_REF_POINT_NAME,constructionHash,"",false,false);
					if (errorList.Count>0)
					{
						main.initializeConstructionErrorDialog(errorList);
					}
					
					
				}
				this.Close();				
			}
			else
			{
				this.writeBackConstValues();
				target = this.executeConstructionHash(KEY_REF_POINT_NAME,constructionHash,false,true,"");
	
			}
			// store the rounded target as new reference point
			if ((target.X!=8888) && (target.X!=999))
			{
				
				if  (this.shiftString != SHIFT_SHIFT)
				{
					// The new reference point is rounded to three decimals, for example 12.34567
					// becomes 12.346. This is skipped while the shift mode equals SHIFT_SHIFT.
					this.referenceHash[Konstanten.KEY_REF_POINT] = new PointF((float)(System.Math.Round(target.X,3)), (float)(System.Math.Round(target.Y,3)));
				
				}
			}
				  
			// The success message and the preview refresh run when no macro is recording, or for
			// the first command of a recording.
			if ((!main.IsRecordingMacro) || (main.IsRecordingMacro && main.IsFirstRecCommand))
			{
				main.setMessage(false,true,KEY_REF_POINT_NAME,"Operation successful!",false);
				this.updatePreviewValues();
			}
			this.Cursor = Cursors.Default;
			this.closeCDialog(false);
			
		}
		private void CHA_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			this.isFormActive = false;
			this.main.hasSecondReferencePoint = false;
			// keep the stored dialog position inside the main window
			Point formSpecifiedLocationPoint = this.PointToScreen(new Point(-5,-31));
			Point easyQPMainMenuLocationPoint = this.main.PointToScreen(new Point(0,0));
			if (formSpecifiedLocationPoint.X<easyQPMainMenuLocationPoint.X)
				formSpecifiedLocationPoint.X = easyQPMainMenuLocationPoint.X;
			if (formSpecifiedLocationPoint.Y<easyQPMainMenuLocationPoint.Y)
				formSpecifiedLocationPoint.Y = easyQPMainMenuLocationPoint.Y;

			// Only the first pick flag is reset here. The static selection loop resets both flags
			// when it ends.
			CHA.hasCaughtFirstReferencePoint = false;

			
			
			// store the actual PointPosition of the CHA-Dialog, so that the next time the CHA-Dialog gets
			// opened, it gets stored at this location
			main.constructionDialogLocationPoint = formSpecifiedLocationPoint;
			// The graphical context created in CallFunction is closed whenever the dialog closes.
			gif.CloseContext();
		}

		/// <summary>
		/// Cancel: close the form
		/// </summary>
		private void bCHACancel_Click(object sender, System.EventArgs e)
		{
			this.closeCDialog(false);
		}

		private void tbHA_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			//makes substitutions
			e.KeyChar=k.substituteCharacter(e.KeyChar);
		
			//accepts only some imputes for textboxes, see documentation of function validateInput
			e.Handled= k.validateInput(((TextBox)sender).Text, ((TextBox)sender).SelectionStart, ((TextBox)sender).SelectionLength, e.KeyChar,true);
			

		}

		/// <summary>
		/// This Methods checks the tbFields for valid values and calculates the resultLabels.
		/// </summary>
		private void updatePreviewValues()
		{
			// The range checks set or clear the ErrorProvider messages that checkValidInput reads
			// next, so they have to run first.
			k.checkValueRange(this.tbCHAA,this.ep,"");
			k.checkValueRange(this.tbCHAH,this.ep,"");
			this.checkValidInput(this.controlList,this.bCHAOK);

		}
		private void tbHA_TextChanged(object sender, System.EventArgs e)
		{
			this.updatePreviewValues();
		}

		/// <summary>
		/// this method checks, if all textboxes,which are inside the controlList are valid.<br>
		/// If all textboxes are valid, the construction is calculated and the result labels are displayed
		/// and the calculate button is enabled, otherwise it is disabled.</br>
		/// </summary>
		/// <param name="controlList"></param>
		/// <param name="calculateButton"></param>
		private void checkValidInput(ArrayList controlList, Button calculateButton)
		{
			
			bool enabled = true;
			int index =0;
			// check each control for any error flags
			while(index<controlList.Count)
			{
				// Any control in the list with a non-empty ErrorProvider message disables OK and
				// skips the preview.
				if (this.ep.GetError((Control)controlList[index]) != "")
				{
					// if there is any error inside the controlList, the function should not be performed
					enabled = false;
					break;
				}
				index++;
			}
			// enable ok button if ok
			if (enabled)
			{

				if  (enabled)
				{
					this.setConstructionHashTableValues(this.tbCHAA.Text.Trim(),this.tbCHAH.Text.Trim(),
						"","","","","","");

					// The preview runs the same construction as OK, but with the flags set for
					// preview. The x and y labels show the resulting target.
					PointF target = this.executeConstructionHash(KEY_REF_POINT_NAME,constructionHash,true,false,"");
					this.lCHAX.ResetText(); this.lCHAY.ResetText();
					this.lCHAX.Text= "x = " + target.X.ToString();
					this.lCHAY.Text= "y = " + target.Y.ToString();
					// enable the ok-Button
					calculateButton.Enabled = true;
				}
			} 
			else
			{
				calculateButton.Enabled = false;
			}


			// reset the selection layers
			gif.UseSelectionByLayer(NAME_SELECTION_LAYER_AXIS);
			gif.UseSelectionByLayer(NAME_SELECTION_LAYER_HOR);
		}

		private void CHA_Load(object sender, System.EventArgs e)
		{
			this.isFormActive = true;
			this.canMove = true;
		}
		// escape always closes CHA
		private void CHA_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
				
			}
			// Enter runs the same handler as the OK button's click.
			if (e.KeyCode == Keys.Enter)
			{
				// enter triggers the OK button
				System.EventArgs e1 = new System.EventArgs();
				this.bCHAOK_click(bCHAOK,e1);
			}
	
		}
		// make dialog transparent while it is moved
		private void CHA_Move(object sender, System.EventArgs e)
		{
			// Opacity drops to half while the dialog is moved and goes back to full at ResizeEnd,
			// which follows the end of a move. canMove is only set in Load, so moves during
			// construction do not fade the dialog.
			if (canMove)
				this.Opacity= .5;
			
		}
		private void CHA_ResizeEnd(object sender, System.EventArgs e)
		{
			this.Opacity= 1;
		}

		#region function - call from main-program
		/// <summary>
		/// Called from the main program: creates the graphical context and starts
		/// the point selection for the function
		/// </summary>
		/// <param name="referencePoint"></param>
		/// <param name="referenceHorizonName"></param>
		public static void CallFunction(object referencePoint, string referenceHorizonName)
		{
			gif = easyQP.CreateIC();
			runFunctionPerform();
		}
		/// <summary>
		/// The selection radius is read from row 0 of the visualisation config table, with
		/// double.Parse, which uses the current culture.
		/// </summary>
		public static void runFunctionPerform()
		{
			// create the graphical Functions
			gif.InitSelection();
			// red selection color
			gif.SetSelectionColor(Color.Red);
			// set the selection radius;
			gif.SetSelectionRadius((double.Parse((easyQP.Get().CfgDataSet).Tables[easyQP.NAME_TABLE_CFG_VIS].Rows[0][easyQP.CFG_COL_CROSS_RAD].ToString()))); 

			
			
			// choose the layer HOR
			gif.UseSelectionByLayer(NAME_SELECTION_LAYER_HOR);
			// Clearing the static dialog reference makes the next point pick in this selection
			// session open a fresh CHA dialog.
			chaForm = null; // need a new CHA-Dialog
						
			// points, choose these points
			SelectionHelper.StartPointSelection(gif, "");
			// wait until something selected (our line) if cancelled: return;		
			while (true)
			{

				lorlaZa.InputKind el = gif.SelectMultipleObjects();
				if (el == lorlaZa.InputKind.InputSelect)
				{
					List<object> oa = gif.SelectedObjects;
					string newReferencePoint = "";
					// A click can hit several objects at once. After filtering, a single remaining
					// hit is used directly. Otherwise the user chooses one in a PointSelectDialog,
					// and if that list cannot be initialized the click is ignored.
					if (oa.Count > 1)
					{
						// it really happens, that the user solicites multiple selections
						// so we have to deal with this fact:
						oa = easyQP.GlobalInstance.filterPointSelection(oa);

						// eliminate those, that have to be deselected again.

						if (oa.Count == 1)
						{
							// the user only picked a point that has been selected falsely. [Deselect now ...]
							newReferencePoint = (string)oa[0];
						}
						else
						{
							// cope with postfiltered list
							// open a dialog to solder the user selected information into one point.
							PointSelectDialog pnsDialog = new PointSelectDialog();
							if (!pnsDialog.initializeListValues(oa, ""))
							{
								continue; 
							}
							pnsDialog.Location = easyQP.Get().actualClickedMousePositionPoint;
							pnsDialog.ShowDialog();
							newReferencePoint = pnsDialog.ActSelectedObjectString;
						}
					}
					else if (oa.Count == 1)
					{
						newReferencePoint = (string)oa[0];
					}
					else continue;

					// The selected object string is split on '|': index 0 is the object kind, 1
					// the horizon id, 2 the horizon name, 3 and 4 the x and y coordinates, and 5
					// the point meaning. The coordinates go through float.Parse, which uses the
					// current culture.
					string[] strings = newReferencePoint.Split(new char[] {'|'});
					// check if a selected object is a point, and not the axis coordinate system
					if (strings[0].ToString() == KEY_POINT)
					{
				
						// clicked on a point (ms => measurement-point)
						if (chaForm == null)
						{
						
							// The first pick while no dialog exists is only cached in the static
							// fields. The dialog is created on the second pick, which gets the
							// cached point as number 1 and the new pick as number 2.
							if (hasCaughtFirstReferencePoint == false)
							{
								hasCaughtFirstReferencePoint = true;
								// open another 
								runFunctionFirstReferencePoint = new PointF(float.Parse(strings[3].ToString()),float.Parse(strings[4].ToString()));
								runFunctionFirstReferencePointHorID = strings[1].ToString();
								runFunctionFirstReferencePointHorName = strings[2].ToString();
								runFunctionFirstReferencePointMeaning = strings[5].ToString();
								// message to the toolstrip-menu of easyqp.est
								easyQP.Get().setMessage(false,true,KEY_REF_POINT_NAME,"Please pick up the second base point!",false);
							}
							else
							{
								// ----------- SECOND POINT -----------------
								chaForm = new CHA();
			
								DialogResult dr = chaForm.ShowDialog();
								// when the form gets opened the second time (reopening) the primary sets the reference
								// point as it was the first one
								chaForm.setReferencePoint(runFunctionFirstReferencePoint,1,runFunctionFirstReferencePointHorName,runFunctionFirstReferencePointHorID,runFunctionFirstReferencePointMeaning,true);
							
								chaForm.setReferencePoint(new PointF(float.Parse(strings[3].ToString()), float.Parse(strings[4].ToString())), 2, strings[2].ToString(),strings[1].ToString(),strings[5].ToString(),true);
								hasCaughtSecondReferencePoint = true;
								chaForm.setFocusOnFirst();
								// clear message
								// message to the toolstrip-menu of easyqp.est
								chaForm.main.setMessage(true,true,"","",false);
							}
							
						}
					
						else
						{
							// the dialog is up and initialized is a point selection mode on
							// the first point has already been selected
							if (hasCaughtSecondReferencePoint)
							{
							
								chaForm.setReferencePoint(new PointF(float.Parse(strings[3].ToString()), float.Parse(strings[4].ToString())), 1, strings[2].ToString(), strings[1].ToString(),strings[5].ToString(),true);
								hasCaughtFirstReferencePoint = true;
								hasCaughtSecondReferencePoint = false;
								// message to the toolstrip-menu of easyqp.est
								easyQP.Get().setMessage(false,true,KEY_REF_POINT_NAME,"Please pick up the second base point!",false);

							
							}
							else
							{	
		
								chaForm.setReferencePoint(new PointF(float.Parse(strings[3].ToString()), float.Parse(strings[4].ToString())), 2, strings[2].ToString(),strings[1].ToString(),strings[5].ToString(),true);
								hasCaughtFirstReferencePoint = false;
								hasCaughtSecondReferencePoint = true;
								// clear message
								// message to the toolstrip-menu of easyqp.est
								easyQP.Get().setMessage(true,true,"","",false);
							}
						}
					}		
					continue;
				}
				else
					if (el == lorlaZa.InputKind.InputCanceled)
				{
					// if the user has cancelled to pick the second point, it will skip back to the
					// first point without the toggle
					if (gif.GetCancelMode() == lorlaZa.CancelMode.CanceledByEscape)
						continue;

					hasCaughtFirstReferencePoint = false;
					hasCaughtSecondReferencePoint = false;
					break; 
				}
				else if (el == lorlaZa.InputKind.InputSpecialEvent) break;

			}
			// Both pick flags are reset on every way out of the loop, so the next call starts
			// again at the first base point.
			hasCaughtFirstReferencePoint = false;
			hasCaughtSecondReferencePoint = false;
			// close every selection and selectioncursors
			SelectionHelper.EndSelection();

		}

		/// <summary>
		/// used for the function executor to check if the dialog is closed before the function gets called again. 
		/// This Method is invoked as soon as the form is closed.
		/// </summary>
		private void CHA_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.closeCDialog(true);
		}
			
		
		#endregion

		#region Vom Designer generierter Code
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

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CHA));
			this.groupBoxCHAKonstruktion = new System.Windows.Forms.GroupBox();
			this.lCHAKonstruktion = new System.Windows.Forms.Label();
			this.groupBoxCHAKoordinaten = new System.Windows.Forms.GroupBox();
			this.lCHAY = new System.Windows.Forms.Label();
			this.lCHAX = new System.Windows.Forms.Label();
			this.gbCHAH = new System.Windows.Forms.GroupBox();
			this.lCHAHUnit = new System.Windows.Forms.Label();
			this.lCHAH = new System.Windows.Forms.Label();
			this.tbCHAH = new System.Windows.Forms.TextBox();
			this.bCHACancel = new System.Windows.Forms.Button();
			this.bCHAOK = new System.Windows.Forms.Button();
			this.gbCHAA = new System.Windows.Forms.GroupBox();
			this.lCHAAUnit = new System.Windows.Forms.Label();
			this.lCHAA = new System.Windows.Forms.Label();
			this.tbCHAA = new System.Windows.Forms.TextBox();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.dsConst)).BeginInit();
			this.groupBoxCHAKonstruktion.SuspendLayout();
			this.groupBoxCHAKoordinaten.SuspendLayout();
			this.gbCHAH.SuspendLayout();
			this.gbCHAA.SuspendLayout();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBoxCHAKonstruktion
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCHAKonstruktion, 2);
			this.groupBoxCHAKonstruktion.Controls.Add(this.lCHAKonstruktion);
			this.groupBoxCHAKonstruktion.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCHAKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxCHAKonstruktion.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxCHAKonstruktion.Location = new System.Drawing.Point(10, 11);
			this.groupBoxCHAKonstruktion.Name = "groupBoxCHAKonstruktion";
			this.groupBoxCHAKonstruktion.Size = new System.Drawing.Size(147, 57);
			this.groupBoxCHAKonstruktion.TabIndex = 23;
			this.groupBoxCHAKonstruktion.TabStop = false;
			this.groupBoxCHAKonstruktion.Text = "Konstruktion";
			// 
			// lCHAKonstruktion
			// 
			this.lCHAKonstruktion.AutoSize = true;
			this.lCHAKonstruktion.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCHAKonstruktion.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lCHAKonstruktion.Location = new System.Drawing.Point(12, 25);
			this.lCHAKonstruktion.Name = "lCHAKonstruktion";
			this.lCHAKonstruktion.Size = new System.Drawing.Size(93, 13);
			this.lCHAKonstruktion.TabIndex = 1;
			this.lCHAKonstruktion.Text = "haaaaaaaaallo";
			// 
			// groupBoxCHAKoordinaten
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.groupBoxCHAKoordinaten, 2);
			this.groupBoxCHAKoordinaten.Controls.Add(this.lCHAY);
			this.groupBoxCHAKoordinaten.Controls.Add(this.lCHAX);
			this.groupBoxCHAKoordinaten.Dock = System.Windows.Forms.DockStyle.Fill;
			this.groupBoxCHAKoordinaten.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBoxCHAKoordinaten.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.groupBoxCHAKoordinaten.Location = new System.Drawing.Point(177, 11);
			this.groupBoxCHAKoordinaten.Name = "groupBoxCHAKoordinaten";
			this.groupBoxCHAKoordinaten.Size = new System.Drawing.Size(147, 57);
			this.groupBoxCHAKoordinaten.TabIndex = 24;
			this.groupBoxCHAKoordinaten.TabStop = false;
			this.groupBoxCHAKoordinaten.Text = "Koordinaten";
			// 
			// lCHAY
			// 
			this.lCHAY.AutoSize = true;
			this.lCHAY.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCHAY.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lCHAY.Location = new System.Drawing.Point(25, 34);
			this.lCHAY.Name = "lCHAY";
			this.lCHAY.Size = new System.Drawing.Size(15, 13);
			this.lCHAY.TabIndex = 4;
			this.lCHAY.Text = "y =";
			// 
			// lCHAX
			// 
			this.lCHAX.AutoSize = true;
			this.lCHAX.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCHAX.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lCHAX.Location = new System.Drawing.Point(25, 17);
			this.lCHAX.Name = "lCHAX";
			this.lCHAX.Size = new System.Drawing.Size(15, 13);
			this.lCHAX.TabIndex = 3;
			this.lCHAX.Text = "x =";
			// 
			// gbCHAH
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.gbCHAH, 5);
			this.gbCHAH.Controls.Add(this.lCHAHUnit);
			this.gbCHAH.Controls.Add(this.lCHAH);
			this.gbCHAH.Controls.Add(this.tbCHAH);
			this.gbCHAH.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCHAH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbCHAH.ForeColor = System.Drawing.Color.Black;
			this.gbCHAH.Location = new System.Drawing.Point(10, 74);
			this.gbCHAH.Name = "gbCHAH";
			this.gbCHAH.Size = new System.Drawing.Size(314, 72);
			this.gbCHAH.TabIndex = 26;
			this.gbCHAH.TabStop = false;
			this.gbCHAH.Text = "Höhenabstand:";
			// 
			// lCHAHUnit
			// 
			this.lCHAHUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCHAHUnit.ForeColor = System.Drawing.Color.Black;
			this.lCHAHUnit.Location = new System.Drawing.Point(166, 22);
			this.lCHAHUnit.Name = "lCHAHUnit";
			this.lCHAHUnit.Size = new System.Drawing.Size(44, 33);
			this.lCHAHUnit.TabIndex = 12;
			this.lCHAHUnit.Text = "m ü.NHN ";
			this.lCHAHUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lCHAH
			// 
			this.lCHAH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCHAH.ForeColor = System.Drawing.Color.Black;
			this.lCHAH.Location = new System.Drawing.Point(16, 32);
			this.lCHAH.Name = "lCHAH";
			this.lCHAH.Size = new System.Drawing.Size(40, 16);
			this.lCHAH.TabIndex = 10;
			this.lCHAH.Text = "=";
			this.lCHAH.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbCHAH
			// 
			this.tbCHAH.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbCHAH.ForeColor = System.Drawing.Color.Black;
			this.tbCHAH.Location = new System.Drawing.Point(71, 27);
			this.tbCHAH.Name = "tbCHAH";
			this.tbCHAH.Size = new System.Drawing.Size(82, 22);
			this.tbCHAH.TabIndex = 11;
			this.tbCHAH.Text = "0";
			this.tbCHAH.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCHAH.TextChanged += new System.EventHandler(this.tbHA_TextChanged);
			this.tbCHAH.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHA_KeyPress);
			// 
			// bCHACancel
			// 
			this.bCHACancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCHACancel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bCHACancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bCHACancel.ForeColor = System.Drawing.Color.Black;
			this.bCHACancel.Location = new System.Drawing.Point(174, 227);
			this.bCHACancel.Margin = new System.Windows.Forms.Padding(0);
			this.bCHACancel.Name = "bCHACancel";
			this.bCHACancel.Size = new System.Drawing.Size(70, 27);
			this.bCHACancel.TabIndex = 28;
			this.bCHACancel.Text = "Abbruch";
			this.bCHACancel.Click += new System.EventHandler(this.bCHACancel_Click);
			// 
			// bCHAOK
			// 
			this.bCHAOK.BackColor = System.Drawing.SystemColors.Control;
			this.bCHAOK.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bCHAOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.bCHAOK.ForeColor = System.Drawing.Color.Black;
			this.bCHAOK.Location = new System.Drawing.Point(90, 227);
			this.bCHAOK.Margin = new System.Windows.Forms.Padding(0);
			this.bCHAOK.Name = "bCHAOK";
			this.bCHAOK.Size = new System.Drawing.Size(70, 27);
			this.bCHAOK.TabIndex = 27;
			this.bCHAOK.Text = "OK";
			this.bCHAOK.UseVisualStyleBackColor = false;
			this.bCHAOK.Click += new System.EventHandler(this.bCHAOK_click);
			// 
			// gbCHAA
			// 
			this.tableLayoutPanel1.SetColumnSpan(this.gbCHAA, 5);
			this.gbCHAA.Controls.Add(this.lCHAAUnit);
			this.gbCHAA.Controls.Add(this.lCHAA);
			this.gbCHAA.Controls.Add(this.tbCHAA);
			this.gbCHAA.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gbCHAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.gbCHAA.ForeColor = System.Drawing.Color.Black;
			this.gbCHAA.Location = new System.Drawing.Point(10, 152);
			this.gbCHAA.Name = "gbCHAA";
			this.gbCHAA.Size = new System.Drawing.Size(314, 72);
			this.gbCHAA.TabIndex = 25;
			this.gbCHAA.TabStop = false;
			this.gbCHAA.Text = "Abstand:";
			// 
			// lCHAAUnit
			// 
			this.lCHAAUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCHAAUnit.ForeColor = System.Drawing.Color.Black;
			this.lCHAAUnit.Location = new System.Drawing.Point(166, 21);
			this.lCHAAUnit.Name = "lCHAAUnit";
			this.lCHAAUnit.Size = new System.Drawing.Size(43, 34);
			this.lCHAAUnit.TabIndex = 8;
			this.lCHAAUnit.Text = "m ü.NHN ";
			this.lCHAAUnit.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lCHAA
			// 
			this.lCHAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lCHAA.ForeColor = System.Drawing.Color.Black;
			this.lCHAA.Location = new System.Drawing.Point(16, 31);
			this.lCHAA.Name = "lCHAA";
			this.lCHAA.Size = new System.Drawing.Size(40, 16);
			this.lCHAA.TabIndex = 6;
			this.lCHAA.Text = "=";
			this.lCHAA.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// tbCHAA
			// 
			this.tbCHAA.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbCHAA.ForeColor = System.Drawing.Color.Black;
			this.tbCHAA.Location = new System.Drawing.Point(71, 29);
			this.tbCHAA.Name = "tbCHAA";
			this.tbCHAA.Size = new System.Drawing.Size(82, 22);
			this.tbCHAA.TabIndex = 7;
			this.tbCHAA.Text = "0";
			this.tbCHAA.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			this.tbCHAA.TextChanged += new System.EventHandler(this.tbHA_TextChanged);
			this.tbCHAA.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tbHA_KeyPress);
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
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 7F));
			this.tableLayoutPanel1.Controls.Add(this.groupBoxCHAKonstruktion, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.bCHACancel, 4, 4);
			this.tableLayoutPanel1.Controls.Add(this.gbCHAH, 1, 2);
			this.tableLayoutPanel1.Controls.Add(this.bCHAOK, 2, 4);
			this.tableLayoutPanel1.Controls.Add(this.groupBoxCHAKoordinaten, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.gbCHAA, 1, 3);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 6;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 63F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 8F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(334, 262);
			this.tableLayoutPanel1.TabIndex = 29;
			// 
			// CHA
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.bCHACancel;
			this.ClientSize = new System.Drawing.Size(334, 262);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.HelpButton = true;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(350, 300);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(350, 300);
			this.Name = "CHA";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Affix ground point (1-point) (CHA)";
			this.TopMost = true;
			this.Load += new System.EventHandler(this.CHA_Load);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CHA_FormClosed);
			this.Move += new System.EventHandler(this.CHA_Move);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CHA_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CHA_KeyDown);
			this.ResizeEnd += new System.EventHandler(this.CHA_ResizeEnd);
			((System.ComponentModel.ISupportInitialize)(this.dsConst)).EndInit();
			this.groupBoxCHAKonstruktion.ResumeLayout(false);
			this.groupBoxCHAKonstruktion.PerformLayout();
			this.groupBoxCHAKoordinaten.ResumeLayout(false);
			this.groupBoxCHAKoordinaten.PerformLayout();
			this.gbCHAH.ResumeLayout(false);
			this.gbCHAH.PerformLayout();
			this.gbCHAA.ResumeLayout(false);
			this.gbCHAA.PerformLayout();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
