using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors;

namespace talneRa
{	
	/// <summary>
	/// Checks editor text against a ValueType per control and shows errors through a
	/// DXErrorProvider on the given container.
	/// </summary>
	public class CheckControlsInput
	{
		public enum ValueType
		{
			none,
			PositiveValue,
			NegativeValue,
			AngleValue,
			NonEmpty,
			NonEmptyPositive,
			NonEmptyNegative,
			NonEmptyValue,
			NonEmptyNumeric
		}

		DXErrorProvider dxErrorProvider = new DXErrorProvider();

		string tempValue = "";

		bool _isActive = true;

		public Dictionary<Control, ValueType> _NumericControls = new Dictionary<Control, ValueType>();

		public CheckControlsInput(ContainerControl container)
		{
			dxErrorProvider.ContainerControl = container;
		}

		/// <summary>
		/// Call once after filling _NumericControls. A second call attaches the handlers again, so
		/// each runs twice.
		/// </summary>
		public void ActivateControlling()
		{
			foreach (KeyValuePair<Control, ValueType> con in _NumericControls)
			{
				var control = con.Key;
				var type = con.Value;

				control.Tag = type;
				control.Enter += controlValues_Enter;

				if (control is TextEdit)
				{
					(control as TextEdit).TextChanged += controlValues_TextChanged;
				}
				else if (control is LookUpEdit)
				{
					(control as LookUpEdit).TextChanged += controlValues_TextChanged;
				}
			}
			SetControllingActive(true);
		}

		public void SetControllingActive(bool activate)
		{
			_isActive = activate;
		}
		/// <summary>
		/// Checks every registered control from scratch and returns true when at least one has an
		/// error.
		/// </summary>
		public bool CheckNumericControlsForErrors()
		{
			dxErrorProvider.ClearErrors();
			string error = "";
			string currentText = "";
			var type = ValueType.none;
			foreach (Control control in _NumericControls.Keys)
			{
				bool typeExists = _NumericControls.TryGetValue(control, out type);
				if (control is TextEdit)
				{
					currentText = (control as TextEdit).Text;
				}
				else if (control is LookUpEdit)
				{
					currentText = (control as LookUpEdit).Text;
				}
				if (CheckValue(currentText, type, out error) == false)
				{
					dxErrorProvider.SetError(control, error);
				}
			}

			return dxErrorProvider.HasErrors;
		}

		/// <summary>
		/// A valid entry clears the errors of all controls, not just this one.
		/// </summary>
		private void controlValues_TextChanged(object sender, EventArgs e)
		{
			if (_isActive == false)
			{
				return;
			}
			string error = "";
			string currentText = "";
			var type = ValueType.none;
			bool typeExists = _NumericControls.TryGetValue((sender as Control), out type);
			if (sender is TextEdit)
			{
				currentText = (sender as TextEdit).Text;
			}
			else if (sender is LookUpEdit)
			{
				currentText = (sender as LookUpEdit).Text;
			}
			if (CheckValue(currentText, type, out error) == false)
			{
				dxErrorProvider.SetError(sender as Control, error);
			}
			else
			{
				dxErrorProvider.ClearErrors();
			}
		}

		/// <summary>
		/// Remembers the text on entry so a leave handler can restore it when the new entry has an
		/// error.
		/// </summary>
		private void controlValues_Enter(object sender, EventArgs e)
		{
			if (_isActive == false)
			{
				return;
			}
			if (sender is TextEdit)
			{
				TextEdit edit = sender as TextEdit;
				tempValue = edit.Text;
			}
			else if (sender is LookUpEdit)
			{
				LookUpEdit edit = sender as LookUpEdit;
				tempValue = edit.Text;
			}
		}

		private void controlValues_Leave(object sender, EventArgs e)
		{
			if (_isActive == false)
			{
				return;
			}

			if (dxErrorProvider.HasErrors)
			{
				if (sender is TextEdit)
				{
					(sender as TextEdit).Text = tempValue;
				}
				else if (sender is LookUpEdit)
				{
					(sender as LookUpEdit).Text = tempValue;
				}
				dxErrorProvider.ClearErrors();
			}
		}

		/// <summary>
		/// Returns true only for blank text on a type that allows it, or any non-blank text for
		/// NonEmpty. Every other path returns false even without a message, so a zero or in-range
		/// number still gets an error entry.
		/// </summary>
		private bool CheckValue(string value, ValueType type, out string errorMessage)
		{
			errorMessage = "";
			if (string.IsNullOrEmpty(value.Trim()))
			{
				if (type == ValueType.NonEmpty
					|| type == ValueType.NonEmptyNegative
					|| type == ValueType.NonEmptyNegative
					|| type == ValueType.NonEmptyPositive
					|| type == ValueType.NonEmptyValue)
				{
					errorMessage = Variables._GetTextRes(3601);
					return false;
				}
				return true;
			}
			else if (type == ValueType.NonEmpty)          //Prüft nicht, ob die Eingabe ein Wert ist oder eine Variable enthält.
			{
				return true;
			}
			else
			{
				double val = 0;
				if (double.TryParse(value, out val) == false)
				{
					errorMessage = Variables._GetTextRes(3682);      //Der Wert ist nicht im numerischen Format
				}

				switch (type)
				{
					case ValueType.AngleValue:
						// Angles are accepted from 0 to 360 inclusive; for example 360 passes and
						// 361 fails.
						if (val > 360 || val < 0)
						{
							errorMessage = Variables._GetTextRes(3775);
						}
						break;


					case ValueType.NegativeValue:
					case ValueType.NonEmptyNegative:
						if (val > 0)
						{
							errorMessage = Variables._GetTextRes(3876);
						}
						break;


					case ValueType.PositiveValue:
					case ValueType.NonEmptyPositive:
						if (val < 0)
						{
							errorMessage = Variables._GetTextRes(3959);
						}
						break;
				}

				return false;
			}
		}

		/// <summary>
		/// Reports errors currently shown, unlike CheckNumericControlsForErrors, which checks again
		/// first.
		/// </summary>
		public bool CheckControlsForErrors()
		{
			foreach (var con in _NumericControls)
			{
				if (dxErrorProvider.GetError(con.Key) != "")
				{
					return true;
				}
			}
			return false;
		}
	}
}
