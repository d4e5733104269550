/*
 * Finds faulty edges in the visible editable triangulations, turns them into 3D extents, zooms the
 * 3D view to one of them and marks it with a crimson wireframe box added as a tree leaf. The
 * search modes are flags: invalid triangles, complex edges and free edges can be combined, and the
 * Grouped flag merges connected edges into one extent. The forward and back buttons step a shared
 * index and rebuild the whole list each time. The combo box text shows the count from the last
 * search. The file also wires the import dialog and the mode property grid to the current editor
 * mode.
 */
using valtenia.VectorGeometry;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using GeometrieManager;
using lorsaTra.Basis.Filter.Util;
using drareTra;
using solsaBex;
using solvino.drareTra;
using telnezo;
using fennoNor.garvotor_Extensions.Generic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Point = valtenia.VectorGeometry.Point;

namespace lorsaTra.Common.TriangulationEditor
{
	public partial class TriangulationEditor : BaseTriangulationEditor
	{
		/// <summary>
		/// Builds the eight corners of the axis-aligned box from the min and max corners and splits
		/// each of the six faces into two triangles, giving twelve.
		/// </summary>
		private Triangle[] TriangulateBox(InterfacePointBase min, InterfacePointBase max)
		{
			Point vertex0 = new(min);
			Point vertex = new(max.X, min.Y, min.Z);
			Point vertex2 = new(max.X, max.Y, min.Z);
			Point vertex3 = new(min.X, max.Y, min.Z);
			Point vertex4 = new(min.X, min.Y, max.Z);
			Point vertex5 = new(max.X, min.Y, max.Z);
			Point vertex6 = new(max);
			Point vertex7 = new(min.X, max.Y, max.Z);
			return new Triangle[12]
			{
				new Triangle(vertex0, vertex, vertex2),
				new Triangle(vertex2, vertex3, vertex0),
				new Triangle(vertex4, vertex5, vertex6),
				new Triangle(vertex6, vertex7, vertex4),
				new Triangle(vertex0, vertex, vertex5),
				new Triangle(vertex0, vertex5, vertex4),
				new Triangle(vertex, vertex2, vertex6),
				new Triangle(vertex, vertex6, vertex5),
				new Triangle(vertex2, vertex3, vertex7),
				new Triangle(vertex2, vertex7, vertex6),
				new Triangle(vertex3, vertex0, vertex4),
				new Triangle(vertex3, vertex4, vertex7)
			};
		}

		private void ZoomError(int index, ErrorSearchModes errorSearch)
		{
			// The list is rebuilt from the current geometry on every call, so edits made between
			// two steps change what the index points at.
			WrappingList<GeoExtents3D> interestedExtents = new(GetErrorExtents(errorSearch));
			_cachedErrorCount = interestedExtents.Count;
			// Setting the selection to null and back makes the combo box recompute its custom
			// display text, so the new count appears.
			object selectedItem = comboBoxEditErrorSearch.SelectedItem;
			comboBoxEditErrorSearch.SelectedItem = null;
			comboBoxEditErrorSearch.SelectedItem = selectedItem;
			// A value of -1 means no marker box exists; the old box's buffer and node are removed
			// before any new one is added.
			if (_errorBoundingBoxId != -1)
			{
				TryGetTriangulationById(_errorBoundingBoxId, out var item);
				item.RemoveDrawDataBuffer();
				RemoveNode(_errorBoundingBoxId);
				_errorBoundingBoxId = -1;
			}
			// With no errors the tree is still refreshed so the removed marker disappears, and no
			// zoom happens.
			if (interestedExtents.Count == 0)
			{
				RefreshDataSource();
				return;
			}
			GeoExtents3D displayExtent = interestedExtents[index];
			_control3D.ZoomExtents(displayExtent, 0d);
			// Keeps only edges whose vector has one relevant dimension, so the diagonal that
			// splits each face is dropped and the box outline remains; the 0.05 factor scales the
			// wire thickness to the UI.
			DisplayItem item2 = new(new BaseTriangulationEditor.Drawable((from e in VolumeObjectFilterUIUtilities.GetSimpleWireframe(VolumeObjectFilterUIUtilities.GetEdgeLookup(TriangulateBox(displayExtent.MinPoint, displayExtent.MaxPoint)), 0.05 * UI3DScale)
				where e.Item1.ToVector3d().RelevantDimensionCount == 1
				select e.Item2).ToList(), Color.Crimson, UI3DScale), this);
			// The id is kept so the next call can remove this marker.
			_errorBoundingBoxId = AddLeaf(DisplayRootId, item2, ODBTranslator.Translate("~x10000-3022", "Fehler mit Rechtsklick ansehen"), true, true);
			AddBuffered(item2);
			RefreshDataSource();
			RedrawTriangulation();
		}

		private IEnumerable<GeoExtents3D> GetErrorExtents(ErrorSearchModes errorSearch)
		{
			// Only visible items that are editable are searched.
			List<BaseTriangulationEditor.EditableItem> editableItems = GetVisibleTriangulation().OfType<BaseTriangulationEditor.EditableItem>().ToList();
			List<Edge> source = new();
			if (errorSearch.HasFlag(ErrorSearchModes.ColinearTriangles))
			{
				source.AddRange((from item in editableItems
					from v in item.CloneTriangles((Triangle t) => !t.CheckIsValid())
					select v).SelectMany((Triangle t) => t.Edges));
			}
			if (errorSearch.HasFlag(ErrorSearchModes.ComplexEdges))
			{
				source.AddRange(editableItems.SelectMany((BaseTriangulationEditor.EditableItem v) => v.WireFrame.GetComplexEdges()));
			}
			if (errorSearch.HasFlag(ErrorSearchModes.Holes))
			{
				source.AddRange(editableItems.SelectMany((BaseTriangulationEditor.EditableItem v) => v.WireFrame.GetFreeEdges()));
			}
			if (source.Count == 0)
			{
				return Enumerable.Empty<GeoExtents3D>();
			}
			// Without Grouped, each edge gets its own extent from its two endpoints. With Grouped,
			// edges are joined into connected graphs and each graph gets one extent over all its
			// points: three free edges forming one chain give three extents ungrouped but one
			// grouped.
			if (!errorSearch.HasFlag(ErrorSearchModes.Grouped))
			{
				return source.Select((Edge edge) =>
				{
					GeoExtents3D extents = new();
					extents.ExtendByPoint(edge.StartPoint);
					extents.ExtendByPoint(edge.EndPoint);
					return extents;
				});
			}
			return from g in EdgeExtensions.ToGraphs(source)
				select g.GetAllEdges().SelectMany(e => e.Points).ToList().GetExtents3D();
		}

		private void simpleButtonErrorForward_Click(object sender, EventArgs e)
		{
			// The combo box value is cast to the flag enum, and the index is changed before the
			// zoom uses it.
			ErrorSearchModes errorSearch = (ErrorSearchModes)comboBoxEditErrorSearch.EditValue;
			ZoomError(++_errorSearchIndex, errorSearch);
		}

		private void simpleButtonErrorBackwards_Click(object sender, EventArgs e)
		{
			ErrorSearchModes errorSearch = (ErrorSearchModes)comboBoxEditErrorSearch.EditValue;
			ZoomError(--_errorSearchIndex, errorSearch);
		}

		private string GetErrorSearchDisplayText(Enum e)
		{
			// The Description attribute is preferred over the enum name, and the count is appended
			// only when it is nonzero.
			string result = ((!e.TryGetAttribute<DescriptionAttribute>(out var attribute)) ? e.ToString() : attribute.Description);
			if (_cachedErrorCount != 0)
			{
				return $"{result} Anzahl gefunden: {_cachedErrorCount}";
			}
			return result;
		}

		private void comboBoxEditErrorSearch_Properties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
		{
			if (e.Value is Enum e2)
			{
				e.DisplayText = GetErrorSearchDisplayText(e2);
			}
		}

		/// <summary>
		/// Drop-down items use the same text builder, so every item shows the count cached from the
		/// last search.
		/// </summary>
		private void comboBoxEditErrorSearch_Properties_CustomItemDisplayText(object sender, CustomItemDisplayTextEventArgs e)
		{
			if (e.Value is Enum e2)
			{
				e.DisplayText = GetErrorSearchDisplayText(e2);
			}
		}

		private void simpleButtonImportExternal_Click(object sender, EventArgs e)
		{
			using xctrlTriangulationEditorDataImport xConntrol = new(this);
			using garvotorForm garvotorForm = new(ODBTranslator.Translate("~x10000-0514", "Daten Importieren"), true, true, xConntrol)
			{
				TopMost = false,
				StartPosition = FormStartPosition.CenterParent,
				FormBorderStyle = FormBorderStyle.Sizable,
				ShowInTaskbar = true
			};
			// The import control closes its host form itself; both are disposed when the modal
			// dialog returns.
			xConntrol.CloseRequested += garvotorForm.Close;
			garvotorForm.ShowDialog(this);
		}

		private void propertyGridControlEditorModeProperties_CustomRecordCellEdit(object sender, GetCustomRowCellEditEventArgs e)
		{
			// The current mode's options decide the cell editor; nothing happens when there is no
			// mode or no options.
			_currentMode?.EditorOptions?.CustomRecordCellEdit(e);
		}

		private void propertyGridControlEditorModeProperties_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			PropertyGridControl obj = sender as PropertyGridControl;
			string fieldName = obj.FocusedRow.Properties.FieldName;
			_currentMode?.EditorOptions?.ValidatingEditor(fieldName, e, obj);
		}

		private void propertyGridControlEditorModeProperties_ShownEditor(object sender, EventArgs e)
		{
			IEditorModeOptions editorOptions = _currentMode?.EditorOptions;
			BaseEdit activeEditor = propertyGridControlEditorModeProperties.ActiveEditor;
			string fieldName = propertyGridControlEditorModeProperties.FocusedRow.Properties.FieldName;
			// For immediate-post fields, each value change is posted at once rather than when the
			// editor closes.
			if (editorOptions.IsImmediatePost(fieldName))
			{
				activeEditor.EditValueChanged += delegate
				{
					propertyGridControlEditorModeProperties.PostEditor();
				};
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
