/*
 * Shows one property object at a time in a single shared, non-modal window hosting a property
 * control. CallDialog and UpdateDialog assign the object to the static instance and refresh the
 * grid, Load refreshes it on first display, and closing clears the static reference so the next
 * CallDialog builds a new window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraVerticalGrid.Rows;
using solsaBex;

namespace lorsaTra.Basis;

	public partial class xfrmBasisObjectInformation : XtraForm
	{		
		public xfrmBasisObjectInformation()
		{
			InitializeComponent();
		}

		private void xfrmBasisObjectInformation_Load(object sender, EventArgs e)
		{
			UpdatePropertyData();
		}

		public void UpdatePropertyData()
		{
			// sets new object, iterates all elements, resizes control to best size
#pragma warning disable CS0618 // Type or member is obsolete
			this.xctrlBasisObjectInformation.SetPropertyObject(StartPropertyObject);
#pragma warning restore CS0618 // Type or member is obsolete

			Size foo = this.xctrlBasisObjectInformation.GetPropertyGrid().GetGridBestSize();
			// Only the height adapts to the grid's best size, plus 55 pixels, so a best height of
			// 200 gives 255.
			this.Height = foo.Height + (/*title bar + button bar + border padding*/55);
		}

		#region non modal dialog functions

		static xfrmBasisObjectInformation CurrentDialog = null;

		private isl_interface_property StartPropertyObject;

		/// <summary>
		/// shows the non-modal dialog, creates it if none exists yet
		/// </summary>
		public static void CallDialog(isl_interface_property propobj)
		{
			if (CurrentDialog == null)
				CurrentDialog = new xfrmBasisObjectInformation();
			else
			{
				CurrentDialog.StartPropertyObject = propobj;
				CurrentDialog.UpdatePropertyData();
			}

			// This must come before Show, because a new form's first Show raises Load, which reads
			// StartPropertyObject.
			CurrentDialog.StartPropertyObject = propobj;
			CurrentDialog.Show();
		}

		public static void UpdateDialog(isl_interface_property propobj)
		{
			// With no open window this does nothing and creates none.
			if(CurrentDialog != null)
			{
				CurrentDialog.StartPropertyObject = propobj;
				CurrentDialog.UpdatePropertyData();
				CurrentDialog.Show();
			}
		}

		#endregion

		#region Hover effects

		private void xfrmBasisObjectInformation_MouseEnter(object sender, EventArgs e)
		{
		}

		private void xfrmBasisObjectInformation_MouseLeave(object sender, EventArgs e)
		{
		}

		private void xfrmBasisObjectInformation_FormClosing(object sender, FormClosingEventArgs e)
		{
			// The next CallDialog then creates a new window instead of reusing this closed one.
			CurrentDialog = null;
		}
		#endregion		
	}
