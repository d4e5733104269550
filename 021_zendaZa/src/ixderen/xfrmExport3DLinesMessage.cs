/*
 * A fixed-size yes/no dialog built entirely in code. Each button sets DoExport3DLines and
 * DialogResult and then closes the form, so the caller reads either value after ShowDialog
 * returns. Closing by the title bar sets neither: DialogResult becomes Cancel and DoExport3DLines
 * keeps its previous value.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace ixderen
{
	/// <summary>
	/// Asks once per 3D-PDF export whether lines with radius are written as 3D polylines
	/// (DoExport3DLines) or as connected curves.
	/// </summary>
	public class xfrmExport3DLinesMessage : XtraForm
	{
		private readonly LabelControl labelMessage = new LabelControl();
		private readonly SimpleButton buttonYes = new SimpleButton();
		private readonly SimpleButton buttonNo = new SimpleButton();

		/// <summary>
		/// Starts as false, and only the Yes button sets it to true; a form shown again keeps the
		/// last answer until a button changes it.
		/// </summary>
		public bool DoExport3DLines { get; private set; }

		public xfrmExport3DLinesMessage()
		{
			this.Text = "3D-PDF Export";
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ClientSize = new Size(420, 120);
			this.MaximizeBox = false;
			this.MinimizeBox = false;

			labelMessage.Text = "Das Projekt enthält Linien mit Radien." + Environment.NewLine +
			                    "Sollen diese als 3D-Polylinien exportiert werden?";
			labelMessage.Location = new Point(12, 12);
			labelMessage.Size = new Size(396, 50);

			buttonYes.Text = "Ja";
			buttonYes.Location = new Point(222, 80);
			buttonYes.Size = new Size(90, 26);
			// On a modal form, setting DialogResult already ends ShowDialog; the Close call also
			// ends a form that was shown modelessly.
			buttonYes.Click += (s, e) => { DoExport3DLines = true; this.DialogResult = DialogResult.Yes; this.Close(); };

			buttonNo.Text = "Nein";
			buttonNo.Location = new Point(318, 80);
			buttonNo.Size = new Size(90, 26);
			buttonNo.Click += (s, e) => { DoExport3DLines = false; this.DialogResult = DialogResult.No; this.Close(); };

			this.Controls.Add(labelMessage);
			this.Controls.Add(buttonYes);
			this.Controls.Add(buttonNo);
		}
	}
}
