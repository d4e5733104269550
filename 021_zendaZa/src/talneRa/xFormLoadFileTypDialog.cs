/*
 * Hosts a file-choice control in a dialog, loads it with a load option and closes the dialog when
 * the control raises its close event. Callers ask NeedToShowDialog or IsOnlyOneFile before showing
 * it, and read the chosen path with GetFullFilename.
 */
using talneRa;
using System;
using System.Windows.Forms;


namespace talneRa
{
	public class xFormLoadFileTypDialog: garvotorForm
	{
		protected xctrlLoadFileTypeControl control = new xctrlLoadFileTypeControl();

		protected xFormLoadFileTypDialog(string Title, bool maximizeBox, bool closeable) : base(Title, maximizeBox, closeable)
		{
			InitializeComponent();
		}
		public xFormLoadFileTypDialog(string Title, LoadTypOption loadTypOption) : base(Title, false, true)
		{
			InitializeComponent();

			// SetupControl returns the same instance it is passed, the field control.
			var control = SetupControl(this.control, loadTypOption);
			SetupButtons();
		}

		/// <summary>
		/// This overload does not call SetupButtons, so no AcceptButton is set.
		/// </summary>
		public xFormLoadFileTypDialog(string Title, bool maximizeBox, bool closeable, LoadTypOption loadTypOption) : base(Title, maximizeBox, closeable)
		{
			InitializeComponent();
			SetupControl(control, loadTypOption);
		}

		protected void SetupButtons()
		{
			AcceptButton = control.but_Okay;
		}

		/// <summary>
		/// Order matters: the close handler is wired and the option is applied before PrepareData
		/// runs, and the control is added to the form last.
		/// </summary>
		protected xctrlLoadFileTypeControl SetupControl(xctrlLoadFileTypeControl control, LoadTypOption loadTypOption)
		{
			if (control is null)
			{
				throw new ArgumentNullException("control");
			}
			SetControlEvents(control);
			control.SetLoadOption(loadTypOption);
			control.PrepareData();
			AddControl(control);

			return control;
		}

		protected void SetControlEvents(xctrlLoadFileTypeControl control)
		{
			control.CloseControlEvent += Control_CloseControlEvent;
		}

		private void Control_CloseControlEvent(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// True only when the status is neither nothingToChoose nor singleChoise, meaning the user
		/// has more than one file to pick from.
		/// </summary>
		public bool NeedToShowDialog()
		{
			if (control.SelectionStatus != SelectionStatus.nothingToChoose)
			{
				if (control.SelectionStatus != SelectionStatus.singleChoise)
				{
					return true;
				}
			}
			return false;
		}

		public bool IsOnlyOneFile()
		{
			return control.SelectionStatus == SelectionStatus.singleChoise;
		}

		/// <summary>
		/// Returns an empty string rather than null when no file name is available.
		/// </summary>
		public string GetFullFilename()
		{
			if (control?.FileName == null)
			{
				return string.Empty;
			}
			return control.FileName;
		}
	}
}
