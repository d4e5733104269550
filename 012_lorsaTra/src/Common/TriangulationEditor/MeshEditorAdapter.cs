/*
 * Wraps one TriangulationEditor behind the IMeshEditor interface. Every Add method passes its
 * arguments unchanged to the wrapped editor and returns this adapter, so calls can be chained
 * before the result is shown. The editor is created once in the constructor. It is exposed as
 * UserControl and also hosted by ShowDialog, so items added through either path end up in the same
 * editor.
 */
using solvino.zalroRia;
using System.Collections.Generic;
using DevExpress.Utils.Extensions;
using zalroRia;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using garvotor_interface = lorlaZa.garvotor_interface_drawable;

namespace lorsaTra.Common.TriangulationEditor
{
	/// <summary>
	/// This class is intendet to help users of old versions work with the new TriangulationEditor
	/// </summary>
	public class MeshEditorAdapter : IMeshEditor
	{
		/// <summary>
		/// Every call on this adapter writes to this single editor instance, so added items build
		/// up across calls.
		/// </summary>
		private readonly TriangulationEditor _editor;
		public MeshEditorAdapter()
		{
			_editor = new TriangulationEditor();
		}

		/// <summary>
		/// The wrapped editor is itself the control, so embedding it shows the same content that
		/// ShowDialog would host.
		/// </summary>
		public UserControl UserControl => _editor;

		public IMeshEditor AddDisplayItem(garvotor_interface display, string name)
		{
			_editor.AddDisplayItem(display, name);
			return this;
		}

		/// <summary>
		/// The id assigned by the editor comes back through the out parameter. A later call can
		/// pass it as the parent id for nested items.
		/// </summary>
		public IMeshEditor AddDisplayItem(int parentId, garvotor_interface display, string name, out int id)
		{
			_editor.AddDisplayItem(parentId, display, name, out id);
			return this;
		}

		public IMeshEditor AddEdges(int parentNodeId, IEnumerable<valtenia.VectorGeometry.Edge> edges, string name, bool protect, bool pickable = true, bool asArrows = false, bool addPoints = true)
		{
			_editor.AddEdges(parentNodeId, edges, name, protect, pickable, asArrows, addPoints);
			return this;
		}

		/// <summary>
		/// When no parent or opacity is given, the defaults forwarded to the editor are -1 and 0.6.
		/// </summary>
		public IMeshEditor AddEditable(TriangulationContainer container, string name, System.Drawing.Color col, double opacity = 0.6, int parentId = -1, IReadOnlyList<string> viewerProperties = null)
		{
			_editor.AddEditable(container, name, col, opacity, parentId, viewerProperties);
			return this;
		}

		public IMeshEditor AddEditables(IEnumerable<VolumeObject3D> volumes, int parentId = -1)
		{
			_editor.AddEditables(volumes, parentId);
			return this;
		}

		public IMeshEditor AddPoints(IEnumerable<valtenia.VectorGeometry.Point> points, string name, bool protect, bool pickable = true)
		{
			_editor.AddPoints(points, name, protect, pickable);
			return this;
		}

		public IMeshEditor AddPoints(int parentNodeId, IEnumerable<valtenia.VectorGeometry.Point> points, string name, bool protect, bool pickable = true)
		{
			_editor.AddPoints(parentNodeId, points, name, protect, pickable);
			return this;
		}

		public IMeshEditor AddPolyline(IReadOnlyList<valtenia.VectorGeometry.Point> points, string name)
		{
			_editor.AddPolyline(points, name);
			return this;
		}

		public IMeshEditor AddPolyline(GeometrieManager.GeoObjectPolyline3D polyline, string name)
		{
			_editor.AddPolyline(polyline, name);
			return this;
		}

		public IMeshEditor AddPolyline(int parentNodeId, IReadOnlyList<valtenia.VectorGeometry.Point> points, string name, bool protectpoints = false)
		{
			_editor.AddPolyline(parentNodeId, points, name, protectpoints);
			return this;
		}
        /// <summary>
        /// Opens the editor maximized in a modal window centered on the owner. The call blocks
        /// until the window closes, and the dialog result stored in r is never read.
        /// </summary>
        public void ShowDialog(IWin32Window owner)
        {
            var form = new garvotorForm("ShowMesh", true, true, _editor)
            {
                TopMost = false,
                StartPosition = FormStartPosition.CenterParent,
                FormBorderStyle = FormBorderStyle.Sizable,
                ShowInTaskbar = true,
                MinimumSize = default,
                WindowState = FormWindowState.Maximized
            };
            var r = form.ShowDialog(owner);
        }
	}
}
