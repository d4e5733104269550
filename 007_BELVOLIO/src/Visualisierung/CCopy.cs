/*
 * Lets the user pick construction points with the mouse and runs a copy construction relative to
 * each picked point. CallFunction stores a new interactive graphics context in a static field, and
 * runFunctionPerform loops over selections. Each accepted point goes to the last constructed form,
 * reached through Get, via setReferencePoint and then callCopyConstruction. Closing the form
 * closes the shared context.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using lorlaZa;

namespace BELVOLIO.Visualisierung
{
	public class CCopy : CConstruction
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Set by the constructor, so Get returns the most recently created form, or null if none
		/// exists yet.
		/// </summary>
		private static CCopy copyForm;
		private static graphicInteractiveContext gif = null;
	
		public CCopy(easyQP mainForm) : base()
		{
			main = mainForm;
			InitializeComponent();
			copyForm = this;
			kon = new BELVOLIO.Fachkonzept.Konstruktion(main);
			this.Location = main.constructionDialogLocationPoint;
		}

		public static CCopy Get()
		{
			return copyForm;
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

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)this.dsConst).BeginInit();
			this.SuspendLayout();
			// 
			// CCopy
			// 
			this.ClientSize = new System.Drawing.Size(268, 266);
			this.Name = "CCopy";
			this.Text = "CCopy";
			((System.ComponentModel.ISupportInitialize)this.dsConst).EndInit();
			this.ResumeLayout(false);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CCopy_FormClosing);

		}

		private void CCopy_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// The context exists only after CallFunction has run, so a form closed before that
			// skips this call.
			gif?.CloseContext();
		}

		public void setReferencePoint(PointF refPoint, string horizonName, string pointMeaning)
		{
			referenceHash["Point"] = refPoint;
			referenceHash["HorizonName"] = horizonName;
			referenceHash["PointMeaning"] = pointMeaning;
		}


		public void callCopyConstruction()
		{
			string referenceX = ((PointF)referenceHash["Point"]).X.ToString();
			string referenceY = ((PointF)referenceHash["Point"]).Y.ToString();

			// Only the reference X and Y are filled in; the other six values are empty strings.
			setConstructionHashTableValues(referenceX, referenceY, "", "", "", "", "", "");

			if (hasMultiConstruction() == true)
			{
				if (isMultiConstructionCancelled == false)
				{
					PointMeaningDialog pointDialog = new PointMeaningDialog(main, 0);
					DialogResult res = pointDialog.ShowDialog();
					// Cancelling this dialog returns without closing the form or redrawing.
					if (pointDialog.IsCancelled == false)
						newPointMeaningMultiConstruction = pointDialog.NewPointMeaningString;
					else
						return;

					executeMultiConstruction("CopyCommand", constructionHash, "", true, false);

					if(errorList.Count > 0)
						main.initializeConstructionErrorDialog(errorList);
				}

				// The form closes on the multi-construction path even when that path was already
				// cancelled.
				this.Close();
			}
			else
				executeConstructionHash("SelectReference", constructionHash, false, true, "");

			main.drawGraphics(main.ActSelectedHorizonID, false);
		}

		public static void CallFunction(object referencePoint)
		{
			gif = easyQP.CreateIC();
			runFunctionPerform();
		}

		public static void runFunctionPerform()
		{
			gif.InitSelection();
			gif.SetSelectionColor(Color.Red);
			gif.SetSelectionRadius(double.Parse((easyQP.Get().CfgDataSet.Tables["default_measures"].Rows[0]["SelectionRadius"]).ToString()));
			gif.UseSelectionByLayer("QP_CONSTRUCTIONPOINT");

			InputKind res;
			while (true)
			{	
				res = gif.SelectObject();
				if (res == InputKind.InputSelect)
				{
					// Tokens are read by position: 2 is the horizon name, 3 and 4 are X and Y, 5
					// is the point meaning.
					string[] szTokens = ((string)gif.SelectedObject).Split('|');

					// filter QP-Symbols on CutHorizon
					if (szTokens[2].ToString() != (Get().main.ActSelectedHorizonName.Substring(0, 2)))
					{
						// A point is skipped when token 2 equals the first two characters of the
						// active horizon name; for example, with an active horizon "AB12", points
						// tagged "AB" are ignored.
						Get().setReferencePoint(new PointF(float.Parse(szTokens[3].ToString()), float.Parse(szTokens[4].ToString())),
							szTokens[2].ToString(), 
							szTokens[5].ToString());

						Get().callCopyConstruction();
					}

				}
				else if (res == InputKind.InputSpecialEvent)
				{
					// The loop keeps selecting after an Escape cancel and ends on any other
					// special event.
					if (gif.GetCancelMode() != CancelMode.CanceledByEscape)
						break;
				}
				else if (res == InputKind.InputCanceled)
					break;
			}

		}
	}
}
