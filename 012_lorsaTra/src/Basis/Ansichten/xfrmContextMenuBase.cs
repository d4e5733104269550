/*
 * Hosts content controls in a form without control box, minimize or maximize buttons, and drives
 * their lifecycle through interfaces. On Load, the form walks its direct child controls, runs each
 * load hook and gives itself as parent to controls that ask for it. On FormClosing, each child's
 * close hook runs. ICallFormClose lets a hosted control close the form, and that closing path runs
 * the close hooks in turn.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Basis.Ansichten
{
    public class xfrmContextMenuBase : XtraForm, zendaZa.torvaRel.ContextControlManagement.IFormConnectManagement, zendaZa.torvaRel.ContextControlManagement.IControlParentForm
	{
		private zendaZa.torvaRel.ContextControlManagement.IContextControlManagement ControlManagementConnection;
        private IContainer components;

        public xfrmContextMenuBase()
		{
			this.InitializeComponent();
		}

		#region " Form Events"

		private void xfrmContextMenuBase_Load(object sender, EventArgs e)
		{
			// Only direct children in this.Controls are visited, so a control nested inside a
			// panel receives no hooks.
			IEnumerator enumerator = this.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					object obj = enumerator.Current;
					zendaZa.torvaRel.ContextControlManagement.IControlLoadEvent iControlLoadEvent = obj as zendaZa.torvaRel.ContextControlManagement.IControlLoadEvent;
					if ((object)iControlLoadEvent != null)
					{
						// The load hook runs before the parent connection below, so a control's
						// load code cannot use its parent form yet.
						iControlLoadEvent.ICallControlEventLoad();
					}
					zendaZa.torvaRel.ContextControlManagement.IControlParentFormConnection iControlParentFormConnection = obj as zendaZa.torvaRel.ContextControlManagement.IControlParentFormConnection;
					if ((object)iControlParentFormConnection != null)
					{
						iControlParentFormConnection.ISetParentFormConnection(this);
					}
				}
			}
			finally
			{
				// Disposes the enumerator when it supports disposal, doing by hand what a foreach
				// would do.
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}

		private void xfrmContextMenuBase_FormClosing(object sender, FormClosingEventArgs e)
		{
			IEnumerator enumerator = this.Controls.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					// Children that do not implement the close interface yield null and are
					// skipped.
					zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent iControlFormCloseEvent = enumerator.Current as zendaZa.torvaRel.ContextControlManagement.IControlFormCloseEvent;
                    if ((object)iControlFormCloseEvent != null)
					{
						iControlFormCloseEvent.ICallControlEventFormClose();
					}
				}
			}
			finally
			{
				if (enumerator is IDisposable)
				{
					(enumerator as IDisposable).Dispose();
				}
			}
		}

		private void xfrmContextMenuBase_Move(object sender, EventArgs e)
		{
		}

		#endregion

        #region " Event Connection"

        /// <summary>
        /// Stores the management object passed in; the form's other methods do not read it.
        /// </summary>
        public void IConnectControlManagement(zendaZa.torvaRel.ContextControlManagement.IContextControlManagement ccm)
        {
            this.ControlManagementConnection = ccm;
        }

        #endregion

        public void ICallFormClose()
        {
            // Close raises FormClosing, so the hosted controls' close hooks run on this path as
            // well.
            this.Close();
        }

        #region " Component Designer generated code "

        protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// xfrmContextMenuBase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(298, 260);
			this.ControlBox = false;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "xfrmContextMenuBase";
			this.Text = "xfrmContextMenuBase";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.xfrmContextMenuBase_FormClosing);
			this.Load += new System.EventHandler(this.xfrmContextMenuBase_Load);
			this.Move += new System.EventHandler(this.xfrmContextMenuBase_Move);
			this.ResumeLayout(false);

		}

        #endregion


    }
}
