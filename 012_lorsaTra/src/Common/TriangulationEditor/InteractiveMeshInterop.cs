/*
 * Exposes one lazily created shared instance that either returns a new mesh editor adapter or
 * opens a maximized modal window for editing the given volume objects. Each time that editor
 * applies changes, every passed volume recalculates its volume.
 */
using solvino.zalroRia;
using System;
using fennoNor.Extensions.Generic;
using System.Collections.Generic;
using DevExpress.Utils.Extensions;
using zalroRia;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace lorsaTra.Common.TriangulationEditor
{
	public sealed class InteractiveMeshInterop : IInteractiveMeshInspect
	{
		InteractiveMeshInterop()
		{
		}

		private static Lazy<InteractiveMeshInterop> _lazyInstance = new Lazy<InteractiveMeshInterop>(() => new InteractiveMeshInterop());

		public static InteractiveMeshInterop Instance
		{
			get
			{
				return _lazyInstance.Value;
			}
		}

		public solvino.zalroRia.IMeshEditor CreateEditor()
		{
			return new MeshEditorAdapter();
		}

		public void RepairVolumeObjects(IReadOnlyList<VolumeObject3D> volumes, IWin32Window owner)
		{
			// The wait cursor is set and pending messages are pumped so it shows while the editor
			// is built. It is cleared just before the blocking dialog opens.
			Application.UseWaitCursor = true;
			Application.DoEvents();

			var edit = new TriangulationEditor()
				.AddEditables(volumes)
				.WithPointFactory(() => new TriangulationPoint())
				.UpdateEditor();

			edit.ChangesApplied += () => volumes.ForEach(s => s.CalculateAndSetVolume(true));

			var form = new garvotorForm("ShowMesh", true, true, edit)
			{
				TopMost = owner == null,
				StartPosition = FormStartPosition.CenterScreen,
				FormBorderStyle = FormBorderStyle.Sizable,
				ShowInTaskbar = true,
				MinimumSize = default,
				WindowState = FormWindowState.Maximized
			};
			Application.UseWaitCursor = false;

			// Without an owner, the window is topmost and centered on the screen.
			if (owner == null)
				form.ShowDialog();
			else
				form.ShowDialog(owner);
		}
	}
}
