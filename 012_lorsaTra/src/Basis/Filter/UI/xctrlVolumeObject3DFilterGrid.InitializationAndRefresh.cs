/*
 * Binds this grid control to a volume object storage, repairs storage corruption it can detect,
 * and keeps the grid's rows, runtime columns and editors in step with the storage. Initialize
 * stores the storage, checks its state, and runs HandleCorruptedState, which passes each set
 * problem flag to a handler such as HandleVolumeGuidDuplicates. It then wires editors and
 * tooltips, loads items with RefreshStorage and builds property columns with RefreshGrid. The
 * _dataSource binding list is shared state: RestrictVolumes narrows it, and the row query methods
 * map grid row handles back to its indexes. The other public members read _storage and
 * _dataSource, which Initialize sets.
 */
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.MVVM;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Extensions;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using solvino;
using briraVik;
using selneVo;
using fennoNor;
using fennoNor.Extensions.Generic;
using fennoNor.garvotor_customComparer;
using fennoNor.garvotor_Extensions.Generic;
using zalroRia;
using fenreNo;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;

namespace lorsaTra.Basis.Filter.UI
{
	public partial class xctrlVolumeObject3DFilterGrid : XtraUserControl
	{
		/// <summary>
		/// Groups all items by Guid and keeps only groups of two or more. Every item in such a
		/// group gets a new GUID, the first one included, so two groups of 2 and 3 items report "5
		/// duplicates" and give 5 new GUIDs. It always returns Ok.
		/// </summary>
		private xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult HandleVolumeGuidDuplicates()
		{
			IEnumerable<VolumeObject3DStorageItem> enumerable = _storage.FetchItemsOfAllTypes();
			List<List<VolumeObject3DStorageItem>> enumerable2 = (from g in enumerable
		group g by g.Guid into g
		select g.ToList<VolumeObject3DStorageItem>() into g
		where g.Count > 1
		select g).ToList<List<VolumeObject3DStorageItem>>();
			garvotorMessageBox.ShowMessage(ISL_TypenlisteAdministration.ViewerResources.DuplicateVolumeGUIDs + string.Format("({0} duplicates)", enumerable2.Sum((List<VolumeObject3DStorageItem> d) => d.Count<VolumeObject3DStorageItem>())) + "Duplicate entries will automatically be given new GUIDs.", "Warning", new DialogResult[]
			{
				DialogResult.OK
			}, IconTypes.Warnung, null);
			using (IEnumerator<VolumeObject3DStorageItem> enumerator2 = enumerable2.SelectMany((List<VolumeObject3DStorageItem> d) => d).GetEnumerator())
			{
				while (enumerator2.MoveNext())
				{
					VolumeObject3DStorageItem volumeObject3DStorageItem = enumerator2.Current;
					// Records the old GUID as a property before it is overwritten, so the earlier
					// identity can still be traced.
					volumeObject3DStorageItem.AddProperty(new PropertyString(ISL_TypenlisteAdministration.ViewerResources.PreviousGuid, volumeObject3DStorageItem.Guid.ToString(), "", true, true, PropertySources.Default));
					// The item is deregistered before its GUID changes and registered again
					// afterward, so the change never happens while it is registered.
					volumeObject3DStorageItem.DeregisterInternal();
					volumeObject3DStorageItem.VolumeObject3D.GetID().SetGUID(Guid.NewGuid());
					volumeObject3DStorageItem.RegisterInternal();
				}
			}
			return xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Ok;
		}

		/// <summary>
		/// The state is a flags value. Each set flag except OK is handled in turn, and the results
		/// are OR-ed together. For example, a collision flag plus one other flag fixes the
		/// duplicates and returns Unhandled.
		/// </summary>
		private xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult HandleCorruptedState(VolumeObjectStorageValidationState state)
		{
			if (state == VolumeObjectStorageValidationState.None || state == VolumeObjectStorageValidationState.OK)
			{
				return xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Ok;
			}
			xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult corruptedStateHandlerResult = xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Undefined;
			using (IEnumerator<VolumeObjectStorageValidationState> enumerator = (from s in Enum.GetValues(typeof(VolumeObjectStorageValidationState)).Cast<VolumeObjectStorageValidationState>()
			where s != VolumeObjectStorageValidationState.OK
			where state.HasFlag(s)
			select s).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					VolumeObjectStorageValidationState volumeObjectStorageValidationState = enumerator.Current;
					xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult handlerResult = xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Undefined;
					// HasFlag reports a zero-valued member as set for any state, so this check
					// keeps members not above None out of the dispatch.
					if (volumeObjectStorageValidationState > VolumeObjectStorageValidationState.None)
					{
						if (volumeObjectStorageValidationState == VolumeObjectStorageValidationState.VolumeGuidCollision)
						{
							handlerResult = HandleVolumeGuidDuplicates();
							if (handlerResult != xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Ok)
							{
								corruptedStateHandlerResult |= handlerResult;
							}
						}
						else
						{
							corruptedStateHandlerResult |= xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Unhandled;
						}
					}
				}
			}
			// If no handler added a flag, the result counts as Ok.
			if (corruptedStateHandlerResult != 0)
			{
				return corruptedStateHandlerResult;
			}
			return xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Ok;
		}

		/// <summary>
		/// Returns the control itself so that the call can be chained. Corruption is reported and
		/// repaired before any data is loaded, so the grid is filled from the repaired storage.
		/// </summary>
		public xctrlVolumeObject3DFilterGrid Initialize(IGeneralVolumeObjectStorage storage)
		{
			this._storage = storage;
			VolumeObjectStorageValidationState volumeObjectStorageValidationState = this._storage.VerfiyState();
			if (volumeObjectStorageValidationState != VolumeObjectStorageValidationState.None && volumeObjectStorageValidationState != VolumeObjectStorageValidationState.OK)
			{
				// The warning lists the Description attribute of each flag set in the state,
				// joined with commas.
				garvotorMessageBox.ShowMessage(ISL_TypenlisteAdministration.ViewerResources.StorageCorrupted + string.Join(", ", from d in volumeObjectStorageValidationState.GetFlagAttributes<DescriptionAttribute>()
		select d.Description) + "." + Environment.NewLine + "Will try to fix.", "Warning", (IWin32Window)null);
				xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult right = this.HandleCorruptedState(volumeObjectStorageValidationState);
				if (right != xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Ok)
				{
					// Unhandled and NonOperational are separate flags, so both warnings can appear
					// one after the other.
					if (right.HasFlag(xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.Unhandled))
					{
						garvotorMessageBox.ShowMessage(ISL_TypenlisteAdministration.ViewerResources.UnkownInconsistencyText, "Warning", new DialogResult[]
						{
							DialogResult.OK
						}, IconTypes.Warnung, null);
					}
					if (right.HasFlag(xctrlVolumeObject3DFilterGrid.CorruptedStateHandlerResult.NonOperational))
					{
						garvotorMessageBox.ShowMessage(ISL_TypenlisteAdministration.ViewerResources.UnrecoverableStorageCorruption, "Warning", new DialogResult[]
						{
							DialogResult.OK
						}, IconTypes.Warnung, null);
					}
				}
				else
				{
					garvotorMessageBox.ShowMessage(ISL_TypenlisteAdministration.ViewerResources.StorageCorruptedRecoverSuccess, "Warning", IconTypes.Information, null);
				}
			}
			// RefreshStorage has to run before RefreshGrid, because RefreshGrid binds _dataSource
			// to the grid again.
			this.InitializeStorageEvents();
			this.InitializeBoundColumnTypeHints();
			this.InitializeFallbackContextMenuStrip();
			this.RefreshStorage();
			this.RefreshGrid();
			this.UpdateSortModeForCustomComparedTypes();
			// BeginInit and EndInit bracket each batch of item changes to an editor. Each list is
			// cleared first, so calling Initialize again does not add duplicate items.
			this.repositoryItemComboBoxMaterials.BeginInit();
			this.repositoryItemComboBoxMaterials.Items.Clear();
			this.repositoryItemComboBoxMaterials.Items.Add(ObreDex.StyleManagement.NoneMaterial);
			this.repositoryItemComboBoxMaterials.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorMaterialList.ToList<ObreDex.GARVOTORMaterial>());
			this.repositoryItemComboBoxMaterials.EndInit();
			this.repositoryItemComboBoxComponentType.BeginInit();
			this.repositoryItemComboBoxComponentType.Items.Clear();
			this.repositoryItemComboBoxComponentType.Items.AddRange(garvotor_ComponentTypes._Instance.ComponentTypeList);
			this.repositoryItemComboBoxComponentType.EndInit();
			this.repositoryItemComboBoxStyle2DSurfaceOnly.BeginInit();
			this.repositoryItemComboBoxStyle2DSurfaceOnly.Items.Clear();
			this.repositoryItemComboBoxStyle2DSurfaceOnly.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleList.ToList<ObreDex.GARVOTORStyleSurface>());
			this.repositoryItemComboBoxStyle2DSurfaceOnly.EndInit();
			this.repositoryItemComboBoxGroup.BeginInit();
			this.repositoryItemComboBoxGroup.Items.Clear();
			// Only groups that accept items are offered as choices in the group editor.
			this.repositoryItemComboBoxGroup.Items.AddRange(this._storage.Groupings.EnumerateAllNodes().Where((IVolumeObjectItemGroup g) => g.AllowAddItems).ToList<IVolumeObjectItemGroup>());
			this.repositoryItemComboBoxGroup.EndInit();
			// Unlike the surface-only editor above, this editor offers surface styles followed by
			// point styles.
			this.repositoryItemComboBoxStyle2DSurfaceAndPoint.BeginInit();
			this.repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.Clear();
			this.repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorSurfaceStyleList.ToList<ObreDex.GARVOTORStyleSurface>());
			this.repositoryItemComboBoxStyle2DSurfaceAndPoint.Items.AddRange(ObreDex.StyleManagement._Instance.GarvotorPointStyleList.ToList<ObreDex.GARVOTORStylePoint>());
			this.repositoryItemComboBoxStyle2DSurfaceAndPoint.EndInit();
			return this;
		}

		/// <summary>
		/// Because of the Conditional attribute, calls to this method are compiled only in DEBUG
		/// builds. It widens the Debug column and adds it to _visualChangingFields.
		/// </summary>
		[Conditional("DEBUG")]
		private void InitializeDebugMode()
		{
			this.volumeObjectGridView.With(delegate(IColumnViewSettings<VolumeObject3DStorageItem> settings)
			{
				settings[ISL_TypenlisteAdministration.ViewerResources.Debug].Width = 400;
			});
			this._visualChangingFields.Add(ISL_TypenlisteAdministration.ViewerResources.Debug);
		}

		/// <summary>
		/// A hit counts only when it is on a cell of a data row and not in the column named
		/// "colStart". Group rows and headers fail this test.
		/// </summary>
		private bool GetContextGridHitValid(GridHitInfo gridHit)
		{
			return gridHit.InDataRow && gridHit.InRowCell && !(gridHit.Column.Name == "colStart");
		}

		/// <summary>
		/// Attaches the same fallback context-menu handler to the MouseDown event of all eight
		/// in-place editors.
		/// </summary>
		private void InitializeFallbackContextMenuStrip()
		{
			Array.ForEach<RepositoryItem>(new RepositoryItem[]
			{
				this.repositoryItemCheckEdit,
				this.repositoryItemComboBoxComponentType,
				this.repositoryItemComboBoxGroup,
				this.repositoryItemComboBoxMaterials,
				this.repositoryItemComboBoxStyle2DSurfaceAndPoint,
				this.repositoryItemComboBoxStyle2DSurfaceOnly,
				this.repositoryItemColorEdit,
				this.repositoryItemColorEditNullable
			}, delegate(RepositoryItem edit)
			{
				edit.MouseDown += this.GenerateContextMenuFallback;
			});
		}

		/// <summary>
		/// Only bound columns get a tooltip here, looked up by column type. Columns whose type has
		/// no entry in _colToolTips keep their current tooltip.
		/// </summary>
		private void InitializeBoundColumnTypeHints()
		{
			IEnumerable<DevExpress.XtraGrid.Columns.GridColumn> columns = this.volumeObjectGridView.Columns;
			using (IEnumerator<DevExpress.XtraGrid.Columns.GridColumn> enumerator = columns.Where((DevExpress.XtraGrid.Columns.GridColumn c) => c.UnboundType == UnboundColumnType.Bound).GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					DevExpress.XtraGrid.Columns.GridColumn col = enumerator.Current;
					string tt;
					if (this._colToolTips.TryGetValue(col.ColumnType, out tt))
					{
						col.ToolTip = tt;
					}
				}
			}
		}

		public void RefreshStorage()
		{
			// Loading the items into a HashSet drops repeated items before they reach the grid.
			// The list is then copied into a new BindingList, which replaces any earlier
			// restriction.
			this._allItems = this._storage.FetchItemsOfAllTypes().ToHashSet<VolumeObject3DStorageItem>();
			this._dataSource = new BindingList<VolumeObject3DStorageItem>(this._allItems.ToList<VolumeObject3DStorageItem>());
			this.volumeObjectGridControl.DataSource = this._dataSource;
		}

		/// <summary>
		/// Keeps only those current rows that are also in items, in their current order. Items that
		/// are not already in _dataSource are never added.
		/// </summary>
		public void RestrictVolumes(IEnumerable<VolumeObject3DStorageItem> items)
		{
			HashSet<VolumeObject3DStorageItem> whiteList = items.ToHashSet<VolumeObject3DStorageItem>();
			this.WrapBatch(delegate
			{
				List<VolumeObject3DStorageItem> list = this._dataSource.ToList<VolumeObject3DStorageItem>();
				this._dataSource.Clear();
				foreach (VolumeObject3DStorageItem item in from v in list
				where whiteList.Contains(v)
				select v)
				{
					this._dataSource.Add(item);
				}
				// Setting the data source to null and back makes the grid read the changed list
				// again.
				this.volumeObjectGridControl.DataSource = null;
				this.volumeObjectGridControl.DataSource = this._dataSource;
			});
		}

		/// <summary>
		/// Removes every unbound (runtime) column and rebuilds the property columns from the
		/// storage's full property list. Each remaining bound field name starts with an occurrence
		/// count of 1.
		/// </summary>
		public void RefreshGrid()
		{
			(from c in this.volumeObjectGridView.Columns
			where c.UnboundType > DevExpress.Data.UnboundColumnType.Bound
			select c).ToList<DevExpress.XtraGrid.Columns.GridColumn>().ForEach(delegate(DevExpress.XtraGrid.Columns.GridColumn c)
			{
				// ToList takes a snapshot first, because removing columns while enumerating the
				// live collection would break the enumeration.
				this.volumeObjectGridView.Columns.Remove(c);
			});
			this._nameOccurance = (from c in this.volumeObjectGridView.Columns
		select c.FieldName).ToDictionary((string c) => c, (string c) => 1);
			List<PropertyBase> allPossibleProperties = this._storage.GetAllPossibleProperties();
			// Properties are compared by type and name, so two instances with the same type and
			// name count as one registration.
			this._registeredProperties = new HashSet<PropertyBase>(PropertyTypeAndNameEquality.Instance);
			this.SetupRunTimeCols(allPossibleProperties);
			this.volumeObjectGridControl.DataSource = this._dataSource;
			this.volumeObjectGridView.BestFitColumns();
			this.volumeObjectGridView.OptionsFilter.UseNewCustomFilterDialog = true;
		}

		public bool TryGetColumnName(PropertyBase prop, out string res)
		{
			return this._colNameMap.TryGetValue(prop, out res);
		}

		/// <summary>
		/// Walks the view's row handles from 0 to RowCount - 1 in display order, so only rows that
		/// pass filtering are included. Group rows are skipped and each data row is mapped back to
		/// its _dataSource entry.
		/// </summary>
		public List<VolumeObject3DStorageItem> GetCurrentlyDisplayedItems()
		{
			return (from r in Enumerable.Range(0, this.volumeObjectGridView.RowCount)
			where this.volumeObjectGridView.IsDataRow(r)
			select r into r
			select this.volumeObjectGridView.ViewRowHandleToDataSourceIndex(r) into i
			select this._dataSource[i]).ToList<VolumeObject3DStorageItem>();
		}

		/// <summary>
		/// Same mapping as above, but it uses the selected row handles, so selected group rows are
		/// ignored.
		/// </summary>
		public List<VolumeObject3DStorageItem> GetCurrentlySelectedItems()
		{
			return (from r in this.volumeObjectGridView.GetSelectedRows()
			where this.volumeObjectGridView.IsDataRow(r)
			select r into r
			select this.volumeObjectGridView.ViewRowHandleToDataSourceIndex(r) into i
			select this._dataSource[i]).ToList<VolumeObject3DStorageItem>();
		}

		/// <summary>
		/// Returns null when the focused handle is not a data row, for example a group row.
		/// </summary>
		public VolumeObject3DStorageItem GetCurrentlyFocusedItem()
		{
			int focusedRowHandle = this.volumeObjectGridView.FocusedRowHandle;
			if (!this.volumeObjectGridView.IsDataRow(focusedRowHandle))
			{
				return null;
			}
			int index = this.volumeObjectGridView.ViewRowHandleToDataSourceIndex(focusedRowHandle);
			return this._dataSource[index];
		}

		public bool DeleteProperty(PropertyBase prop)
		{
			// Metadata properties are never deleted, so the result for them is false. The
			// non-short-circuit | makes all three removals run even after one succeeds. The result
			// is true if any of them removed something.
			return !(prop is VolumeObject3DStorageItem.PropertyMetaInformation) && (this._storage.RemovePropertyFromAllObjects(prop, out _) | this.RemoveColumnByProperty(prop) | this._registeredProperties.Remove(prop));
		}

		/// <summary>
		/// Affects only the items now in _dataSource, which may be a restricted subset. The
		/// registration is kept while the storage still uses the property on other objects.
		/// </summary>
		public void DeletePropertyInCurrentDataSource(PropertyBase prop)
		{
			if (prop is VolumeObject3DStorageItem.PropertyMetaInformation)
			{
				return;
			}
			this._dataSource.ForEach((VolumeObject3DStorageItem v) => v.RemoveProperty(prop));
			this.RemoveColumnByProperty(prop);
			if (!this._storage.IsPropertyUsed(prop))
			{
				this._registeredProperties.Remove(prop);
			}
		}

		/// <summary>
		/// Returns how many properties DeleteProperty reports as actually deleted.
		/// </summary>
		public int DeleteProperties(IEnumerable<PropertyBase> colProps)
		{
			return colProps.Count((PropertyBase c) => this.DeleteProperty(c));
		}

		/// <summary>
		/// Looks up an editor in this order: the editor registered for the property itself, then
		/// the metadata's declared ValueType, and last the runtime type of the current value. A
		/// null value gives false.
		/// </summary>
		private bool TryGetEditorForProperty(PropertyBase prop, out RepositoryItem editor)
		{
			editor = null;
			if (this._customInPlaceEditorsByProperty.TryGetValue(prop, out editor))
			{
				return true;
			}
			VolumeObject3DStorageItem.PropertyMetaInformation propertyMetaInformation = prop as VolumeObject3DStorageItem.PropertyMetaInformation;
			if (propertyMetaInformation != null)
			{
				return this._customInPlaceEditorsByType.TryGetValue(propertyMetaInformation.ValueType, out editor);
			}
			return prop.GetValue() != null && this._customInPlaceEditorsByType.TryGetValue(prop.GetValue().GetType(), out editor);
		}
	}
}
