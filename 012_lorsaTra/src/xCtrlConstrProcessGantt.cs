/*
 * Hosts a Gantt chart for editing the schedule of one selected main group at a time, chosen from a
 * combo box that is filled on load. Selecting a variant loads that group's time management object
 * and binds its task and dependency sources to the chart. From then on, chart events (task moves,
 * dependency edits, lag edits from popup menus, drag-and-drop grouping) are forwarded to that
 * object, and the chart is refreshed afterwards. A static field holds one current instance, which
 * other code reaches through Current and two static events; OK calls Save and Cancel calls Cancel
 * on the time management object, then both close the parent form.
 */
using DevExpress.XtraBars;
using DevExpress.XtraGantt.Localization;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using zendaZa;
using zendaZa.garvotor_bauabschnitte;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraGantt;
using DevExpress.XtraGantt.Scheduling;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGantt.Chart.Item.Dependency;
using DevExpress.XtraGantt.Chart.Item.Task;
using telsaLor;
using DevExpress.XtraEditors;
using DevExpress.Utils.Menu;
using DevExpress.XtraGantt.Chart.Item;
using fenreNo;
using DevExpress.XtraTreeList;

namespace lorsaTra
{
	public class xCtrlConstrProcessGantt : DevExpress.XtraEditors.XtraUserControl
	{

		/// <summary>
		/// The constructor is private, so instances come from TryCreateOrGetCurrentInstance.
		/// InitializeComponent runs before setInstance so that NewCurrentInstance subscribers
		/// receive a fully built control. GanttLocalizer.Active is static, so the localizer
		/// replacement applies to every Gantt control in the process, not only to this one.
		/// </summary>
		private xCtrlConstrProcessGantt()
		{
			this.InitializeComponent();
			this.setInstance();
			GanttLocalizer.Active = new MyGanttLocalizer();
			Logger.LogEvent("Construction Process Window was opened");
		}

		/// <summary>
		/// Raised from the Disposed handler attached in setInstance, so subscribers learn when an
		/// instance goes away without polling InstanceActive.
		/// </summary>
		public static event Action CurrentInstanceDisposed;
		public static event Action<xCtrlConstrProcessGantt> NewCurrentInstance;

		#region private Members

		/// <summary>
		/// The selected variant and its time management object are always set or cleared together
		/// in ChangeSelectedMaingroup; most chart handlers return early when _actGroup is null.
		/// </summary>
		Bauabschnitt_MainGroup _actGroup = null;
		Bauabschnitt_TimeManagement _actTimeManagement = null;
		/// <summary>
		/// While false, combo box selection changes do not reload the chart; it is cleared only
		/// while the combo box is being filled on load.
		/// </summary>
		private bool enableEvent = true;
		/// <summary>
		/// The image is requested at 24 by 24, although getNewEditLag lays the menu item out with a
		/// 32 pixel image size.
		/// </summary>
		Image _DXEditMenuTimespanEditImage = garvotor_Imagemanagement.Management._Instance.GetImage("Time_16x16.png", true, 24, 24);
		/// <summary>
		/// Set when a move completes and reset to Guid.Empty in ganttControl1_TaskMoved, but only
		/// if the time management object did not cancel the move.
		/// </summary>
		System.Guid lastTaskMoved = Guid.Empty;
		private readonly string _lagEditDescription = "Lag";
		/// <summary>
		/// Holds the combo box index saved by PrepareForCodesideDataSetwithScheduling. A value of
		/// -1 means no selection, which is also what it is reset to after a restore.
		/// </summary>
		private int _storedSelectedVariantIndex = -1;
		private int _emptyComboBoxSelectedIndex = -1;

		#endregion
		#region Create New Menu Items

		/// <summary>
		/// Builds the popup editor used for a dependency lag. The tag is carried on the item so
		/// that OnEditValueChanged can find the dependency record again. The item is 4 * 32 = 128
		/// pixels wide with a 32 pixel image slot, and its initial value is the current lag.
		/// </summary>
		DXEditMenuItem getNewEditLag(object tag, TimeSpan lag)
		{
			int imageSize = 32;
			int itemWidth = 4 * imageSize;

			return new DXEditMenuItem(this._lagEditDescription, this.repositoryItemTimeSpanEdit1, this.OnEditValueChanged, this._DXEditMenuTimespanEditImage, this._DXEditMenuTimespanEditImage, itemWidth, imageSize)
			{
				Tag = tag,
				EditValue = lag
			};
		}

		#endregion

		#region Singleton
		private static xCtrlConstrProcessGantt _instance;
		void setInstance()
		{
			// Each construction overwrites the static reference, so Current always points to the
			// most recently created instance while that instance is not disposed.
			_instance = this;
			_instance.Disposed += (s, e) => CurrentInstanceDisposed?.Invoke();
			NewCurrentInstance?.Invoke(_instance);
		}
		/// <summary>
		/// Represents the current active instance or null when instance doesnt exists or is not active
		/// </summary>
		public static xCtrlConstrProcessGantt Current
		{
			get
			{
				if (!InstanceActive)
					return null;

				return _instance;
			}
		}
		/// <summary>
		/// Indicates if the current instance is null or it is active
		/// </summary>
		public static bool InstanceActive
		{
			get
			{
				return _instance != null && !_instance.IsDisposed;
			}
		}
		/// <summary>
		/// Gets out the current instance if it already exists, otherwise it calls the c'tor.
		/// In general; the c'tor should not be used directly
		/// </summary>
		public static bool TryCreateOrGetCurrentInstance(out xCtrlConstrProcessGantt instance)
		{
			// Returns true only when a new control was constructed, which tells the caller that it
			// still has to host and show it. An existing live instance is returned with false.
			if (InstanceActive)
			{
				instance = Current;
				return false;
			}
			else
			{
				instance = new xCtrlConstrProcessGantt();
				return true;
			}
		}
		#endregion

		#region EVENTS

		private void comboBoxVar_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Suppresses reloading while the item list is being filled in
			// xCtrlConstrProcessGannt_Load.
			if (!this.enableEvent)
			{
				return;
			}

			this.VariantSelectedIndexChanged();
		}
		/// <summary>
		/// Perform the necessary updates after a variant has been selected 
		/// </summary>
		private void VariantSelectedIndexChanged()
		{
			// Anything that is not a main group, including no selection at all, reaches
			// ChangeSelectedMaingroup as null and clears the chart.
			Bauabschnitt_MainGroup group = null;
			if (this.comboBoxVar.SelectedItem is Bauabschnitt_MainGroup)
			{
				group = (Bauabschnitt_MainGroup)this.comboBoxVar.SelectedItem;
			}
			// Do the necessary updates already on the basis of the selected variant. 
			// All other update steps have to be included in the ChangeSelectedMaingroup() function.
			this.ChangeSelectedMaingroup(group);
			// Expanding after rebinding shows every group's children, because a fresh data source
			// starts with its nodes collapsed.
			this.ganttControl1.ExpandAll();
		}

		internal void ChangeSelectedMaingroup(Bauabschnitt_MainGroup variant)
		{
			// A null variant unbinds both sources, so the chart shows nothing and every handler
			// guarded by _actGroup becomes a no-op.
			if (variant == null)
			{
				this._actGroup = null;
				this._actTimeManagement = null;
				this.setGanttNull();
				return;
			}

			this._actGroup = variant;
			// GetOrCreateTimeManagement is called on each selection, so switching back to a
			// variant works on whatever object that call returns for the group.
			this._actTimeManagement = BauabschnittModul._Instance.GetOrCreateTimeManagement(this._actGroup);

			this.setGantt();
		}


		private void setGanttNull()
		{
			this.ganttControl1.DataSource = null;
			this.ganttControl1.DependencySource = null;
		}

		private void setGantt()
		{
			// Stays Guid.Empty, so the task mapping is always built with an empty selected record
			// id.
			System.Guid selectedRecordId = Guid.Empty;
			Bauabschnitt_TimeManagement tMan = _actTimeManagement;
			// The sources are loaded before binding, and each mapping is applied before its source
			// is assigned, so the chart reads the records with the right field names from the
			// first bind.
			tMan.LoadSources();
			TC_GanttHelper.SetMapping(this.ganttControl1, new GanttDataRecordBauabschnittMapping(selectedRecordId), false);
			this.ganttControl1.DataSource = tMan.DataSource;
			TC_GanttHelper.SetDependencyMapping(this.ganttControl1, new GanttDependencyRecordBauabschnittMapping());
			this.ganttControl1.DependencySource = tMan.DependencySource;
			
		}

		private void butOK_Click(object sender, System.EventArgs e)
		{
			// Changes are written before closing; the control must be hosted in a form, because
			// ParentForm is used directly.
			this.WriteChangesIntoDataSources();
			this.ParentForm.Close();
		}

		internal void WriteChangesIntoDataSources()
		{
			// Does nothing when no variant is selected.
			_actTimeManagement?.Save();
			
		}

		private void butCancel_Click(object sender, System.EventArgs e)
		{
			// Only the time management object is told to cancel; the chart keeps its current state
			// until it closes with the form.
			_actTimeManagement?.Cancel();

			this.ParentForm.Close();
		}


		private void xCtrlConstrProcessGannt_Load(object sender, EventArgs e)
		{
			this.enableEvent = false;

			// Every main group is added as an item in list order, so a combo box index matches
			// that group's position in MainGroupList. That correspondence is what the stored and
			// restored indices rely on.
			foreach (Bauabschnitt_MainGroup group in BauabschnittData._Instance.MainGroupList)
			{
				int addCode = this.comboBoxVar.Properties.Items.Add(group);
			}

			this.enableEvent = true;
		}

		private void ganttControl1_TaskPopupMenuShowing(object sender, GanttTaskPopupMenuShowingEventArgs e)
		{
			// With task info present, the user right-clicked a task and gets two message items
			// built from that task's text and dates. Otherwise the menu was opened elsewhere in
			// the chart, and the code hit-tests the current mouse position to look for a
			// dependency line.
			if (e != null && e.Info != null)
			{
				int baseItemIndex = e.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Print Info", (s, ee) => DevExpress.XtraEditors.XtraMessageBox.Show(e.Info.Text)));
				int detailsItemIndex = e.Items.Add(new DevExpress.Utils.Menu.DXMenuItem("Full Info", (ss, ee) => DevExpress.XtraEditors.XtraMessageBox.Show($"{e.Info.Text}{Environment.NewLine}{e.Info.StartDate}{Environment.NewLine}{e.Info.FinishDate}")));

				return;
			}

			// Hier holen wir dann die GanttDependency!!!
			System.Drawing.Point controlPointToClient = this.ganttControl1.PointToClient(Control.MousePosition);
			GanttControlHitInfo hitInfo = this.ganttControl1.CalcHitInfo(controlPointToClient);
			if (hitInfo.InChart && hitInfo.ChartHitTest.InsideDependency)
			{
				var dependencyInfo = hitInfo.ChartHitTest.ItemInfo as GanttTaskDependencyInfo;

				GanttDependencyRecordBauabschnitt dependencyRecord = this.getDependencyRecordObject(dependencyInfo.Dependency);
				// The menu item is tagged with the stored dependency record, so editing it changes
				// the entry held in the time management object's dependency source.
				int baseItemIndex = e.Items.Add(this.getNewEditLag(dependencyRecord, dependencyRecord.ILag));
			}
		}

		private GanttDependencyRecordBauabschnitt getDependencyRecordObject(GanttControlDependency dependency)
		{
			// Builds a probe record that carries only the predecessor and successor GUIDs, then
			// returns the matching stored instance from DependencySource. Matching relies on that
			// record type's Equals; when no entry matches, the result is null.
			var predecessorRecord = this.GetDataRecordByNode(this.ganttControl1, dependency.Predecessor) as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
			var successorRecord = this.GetDataRecordByNode(this.ganttControl1, dependency.Successor) as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;

			var dependencyRecord = new GanttDependencyRecordBauabschnitt() { IPredecessorGuid = predecessorRecord.IGuid, ISuccessorGuid = successorRecord.IGuid };
			foreach (var mapDependency in this._actTimeManagement.DependencySource)
			{
				if (mapDependency.Equals(dependencyRecord))
				{
					return mapDependency;
				}
			}
			return null;
		}

		private GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> GetDataRecordByNode(GanttControl ganttControl, TreeListNode dataNode)
		{
			// The cast yields null for records of any other type, so callers get null rather than
			// an exception for foreign rows.
			return ganttControl.GetDataRecordByNode(dataNode) as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
		}

		private void OnEditValueChanged(object sender, EventArgs e)
		{
			// Becomes true only when the edited lag differs from the stored one. An unchanged
			// value leaves scheduling and refresh untouched, even though the lag is assigned
			// again.
			bool set = false;
			var dxEditMenuItem = sender as DXEditMenuItem;
			if (dxEditMenuItem != null)
			{
				TimeSpan ts;
				var oldValue = dxEditMenuItem.EditValue;
				if (oldValue is TimeSpan) // this should always be true, but you never know
				{
					ts = (TimeSpan)oldValue;
					GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> edRecord;

					// Only dependency-tagged items are handled; any other tag ends the method
					// without effect.
					if (dxEditMenuItem.Tag is GanttDependencyRecordBauabschnitt depRecord)
					{
						if (ts != depRecord.ILag)
							set = true;

						depRecord.ILag = ts;
						// The predecessor's node is looked up by its GUID key so that its record
						// can drive rescheduling after the lag change.
						var node = this.ganttControl1.FindNodeByKeyID(depRecord.IPredecessorGuid) as GanttControlNode;
						edRecord = this.GetDataRecordByNode(this.ganttControl1, node) as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
					}
					else return;

					if (set)
					{
						// The predecessor's current start and finish are passed as both the old
						// and the new dates, together with its duration. The time management
						// object therefore receives a move with no date shift, only the changed
						// lag.
						this._actTimeManagement.TaskMoveCompleted(new Bauabschnitt_TaskMoveArg(
							 edRecord.GetID().GetGUID(), edRecord.IStartDate, edRecord.IFinishDate, edRecord.IStartDate, edRecord.IFinishDate, edRecord.IDuration));
						this.RefreshDataSource();

					}

				}
			}
		}

		/// <summary>
		/// Runs before ganttControl1_TaskMoved for the same drag and stores the dropped dates in
		/// taskInfo, which TaskMoved then writes into the record. For example, a task dropped on
		/// day 5 to day 8 stores 5 and 8 as its new times.
		/// </summary>
		private void ganttControl1_TaskMoveCompleted(object sender, TaskMovingEventArgs e)
		{
			Logger.LogEvent(new string[] {
				$"Task Move Completed {e.ProcessedNode.GetText()} start date: {e.ProcessedTask.ScheduledStartDate} end date: {e.ProcessedTask.ScheduledFinishDate}",
				$"Current Task start date: {e.CurrentTaskStart} Current Task end date: {e.CurrentTaskFinish} Original Task start date: {e.OriginalTaskStart} Original Task end date: {e.OriginalTaskFinish}",
				});
			var record = this.GetDataRecordByNode(this.ganttControl1, e.ProcessedNode);
			this.lastTaskMoved = record.IGuid;

			this.taskInfo = new MovedTaskInfo(
				this.lastTaskMoved,
				e.CurrentTaskStart.Value,
				e.CurrentTaskFinish.Value);
		}

		private void ganttControl1_TaskMoved(object sender, TaskMovedEventArgs e)
		{
			Logger.LogEvent($"Task Moved {e.ProcessedNode?.GetText()} start date: {e.ProcessedTask?.ScheduledStartDate} end date: {e.ProcessedTask?.ScheduledFinishDate}");
			if (this._actGroup == null)
			{
				return;
			}

			Bauabschnitt_TimeManagement tMan = this._actTimeManagement;
			if (tMan == null)
			{
				return;
			}

			DateTime? originalTaskFinish = e.OriginalTaskFinish;
			DateTime? originalTaskStart = e.OriginalTaskStart;
			GanttControlNode processedNode = e.ProcessedNode;
			GanttControlTask processedTask = e.ProcessedTask;
			GanttChartTaskInfo[] taskSplitInfo = e.TaskSplitInfo;

			var cRecord = this.GetDataRecordByNode(this.ganttControl1, e.ProcessedNode);
			// Because of the selfchanging of the start dates we have to set the start dates hard with backup
			cRecord.IStartDate = this.taskInfo.NewStartTime;
			cRecord.IFinishDate = this.taskInfo.NewEndTime;

			var arg = e.GetTaskMoveArg(this.ganttControl1);
			tMan.TaskMoveCompleted(arg);
			// When the time management object cancels the move, the chart is not refreshed and
			// lastTaskMoved keeps the moved task's GUID.
			if (arg.Cancel)
			{
				return;
			}
			this.RefreshDataSource();
			lastTaskMoved = Guid.Empty;
		}

		private void ganttControl1_TaskMoveStarted(object sender, TaskMovingEventArgs e)
		{
			Logger.LogEvent("Task Move Started " + e.ProcessedNode?.GetText());

			if (this._actGroup == null)
			{
				return;
			}

			Bauabschnitt_TimeManagement tMan = this._actTimeManagement;
			if (tMan != null)
			{
				DateTime? currentTaskFinish = e.CurrentTaskFinish;
				DateTime? currentTaskStart = e.CurrentTaskStart;
				DateTime? originalTaskFinish = e.OriginalTaskFinish;
				DateTime? originalTaskStart = e.OriginalTaskStart;
				GanttControlNode processedNode = e.ProcessedNode;
				GanttControlTask processedTask = e.ProcessedTask;
				GanttChartTaskInfo[] taskSplitInfo = e.TaskSplitInfo;

				// The time management object is notified before the group check, so it hears about
				// the start even when the move is then cancelled.
				tMan.TaskMoveStarted();
			}

			// If the selected item is a group, moving is not allowed
			var record = this.GetDataRecordByNode(this.ganttControl1, e.ProcessedNode);

			// Group rows cannot be dragged on the chart; cancelling here stops the move before any
			// TaskMoving events.
			if (record.IsGroup)
			{
				e.Cancel = true;
			}
		}
		private void ganttControl1_TaskMoving(object sender, TaskMovingEventArgs e)
		{
			if (this._actGroup == null)
			{
				return;
			}
			Bauabschnitt_TimeManagement tMan = this._actTimeManagement;
			DateTime? currentTaskFinish = e.CurrentTaskFinish;
			DateTime? currentTaskStart = e.CurrentTaskStart;
			DateTime? originalTaskFinish = e.OriginalTaskFinish;
			DateTime? originalTaskStart = e.OriginalTaskStart;
			GanttControlNode processedNode = e.ProcessedNode;
			GanttControlTask processedTask = e.ProcessedTask;
			GanttChartTaskInfo[] taskSplitInfo = e.TaskSplitInfo;

			var isGroup = this.GetDataRecordByNode(this.ganttControl1, e.ProcessedNode).IsGroup;

			// Each intermediate position goes through TaskMoving on the time management object. It
			// can veto the move or adjust the dates, and adjusted dates are copied back so the bar
			// follows the corrected position while dragging.
			var arg = e.GetTaskMoveArg(this.ganttControl1);
			tMan.TaskMoving(arg);
			if (arg.Cancel)
			{
				e.Cancel = arg.Cancel;
				return;
			}
			if (arg.DatesMoved)
			{
				e.CurrentTaskStart = arg.CurrentTaskStart;
				e.CurrentTaskFinish = arg.CurrentTaskFinish;
			}
		}
		private void ganttControl1_TaskMoveCanceled(object sender, TaskMoveCanceledEventArgs e)
		{
			Logger.LogEvent("Task Move canceled " + e.ProcessedNode?.GetText());
			if (this._actGroup == null)
			{
				return;
			}
			Bauabschnitt_TimeManagement tMan = this._actTimeManagement;

		}
		private void ganttControl1_TaskDependencyModified(object sender, TaskDependencyModificationEventArgs e)
		{
			Logger.LogEvent($"Task Dependency Moved {e.PredecessorNode?.GetText()} {e.SuccessorNode?.GetText()} Change type: {e.ChangeType}");

			// Reads the dependency type when a new dependency is created; nothing in this method
			// uses the value afterwards.
			if (e.ChangeType == ChangeType.NewValue)
			{
				var depType = e.Type;
			}

			if (this._actGroup == null)
			{
				return;
			}
			Bauabschnitt_TimeManagement tMan = this._actTimeManagement;
			// Notifies the time management object first, then looks at the dependency source,
			// whose last entry is expected to be the dependency that was just created.
			tMan.TaskDependencyModified();
			GanttDependencySourceBauabschnitt depSource = tMan.DependencySource;
			if (e.ChangeType == ChangeType.NewValue)
			{
				var pRecord = this.ganttControl1.GetDataRecordByNode(e.PredecessorNode) as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
				var sRecord = this.ganttControl1.GetDataRecordByNode(e.SuccessorNode) as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;

				// Both GUIDs are compared, so the lag editor opens only when that last entry
				// really links this predecessor and successor; otherwise the new dependency gets
				// no editor.
				var lastDependency = depSource[depSource.Count - 1];
				if (lastDependency.IPredecessorGuid == pRecord.IGuid)
				{
					if (lastDependency.ISuccessorGuid == sRecord.IGuid)
					{
						// Opens the lag editor right away, so the user can set a lag for a
						// dependency that was just drawn.
						this.ShowPopupMenuTimeSpanEdit(lastDependency);
						this.ganttControl1.RefreshDataSource();
					}
				}

			}
		}

		private void ganttControl1_TaskDependencyModificationCompleted(object sender, TaskDependencyModificationCancelEventArgs e)
		{
			Logger.LogEvent("Task Dependency Modification Completed " + e.PredecessorNode?.GetText() + " " + e.SuccessorNode?.GetText());
			if (this._actGroup == null)
			{
				return;
			}
			Bauabschnitt_TimeManagement tMan = this._actTimeManagement;
			tMan.TaskDependencyModificationCompleted();
		}

		/// <summary>
		/// Shows a one-item popup holding the lag editor for the given dependency, at the mouse
		/// position converted into chart client coordinates.
		/// </summary>
		private void ShowPopupMenuTimeSpanEdit(GanttDependencyRecordBauabschnitt tag)
		{

			Control control = this;
			System.Drawing.Point controlPointToClient = this.ganttControl1.PointToClient(Control.MousePosition);

			DXPopupMenu popupMenu = new DXPopupMenu();
			popupMenu.Items.Add(this.getNewEditLag(tag, tag.ILag));
			popupMenu.MenuViewType = MenuViewType.Default;
			popupMenu.ShowPopup(control, controlPointToClient);
		}

		private void ganttControl1_TaskFinishDateModificationStarted(object sender, TaskFinishModificationEventArgs e)
		{
			// Every finish-date drag is cancelled, so task ends change only through moves,
			// durations or the time management object, never by dragging the finish edge.
			e.Cancel = true; // preclude auto-change duration to 1 day in case of moving the left border of last task on a week
		}

		private void ganttControl1_TaskDependencyModification(object sender, TaskDependencyModificationCancelEventArgs e)
		{
			Logger.LogEvent("Task Dependency Modification " + e.PredecessorNode?.GetText() + " " + e.SuccessorNode?.GetText());
			if (this._actGroup == null)
			{
				return;
			}
			GanttDependencySourceBauabschnitt ds = this._actTimeManagement.DependencySource;
		}

		private void ganttControl1_TaskDependencyModificationCanceled(object sender, TaskDependencyModificationEventArgs e)
		{
			Logger.LogEvent("Task Dependency Modification " + e.PredecessorNode?.GetText() + " " + e.SuccessorNode?.GetText());
		}


		/// <summary>
		/// Uses the chart's mapped start date field when one is set, otherwise falls back to the
		/// helper's default field name.
		/// </summary>
		private string getStartDateFieldName()
		{
			string retVal = "";

			if (string.IsNullOrEmpty(this.ganttControl1.ChartMappings.StartDateFieldName))
			{
				retVal = TC_GanttHelper.StartDateFieldName;
			}
			else
			{
				retVal = this.ganttControl1.ChartMappings.StartDateFieldName;
			}

			return retVal;
		}

		/// <summary>
		/// Same fallback rule as the start date lookup, applied to the duration field.
		/// </summary>
		private string getDurationFieldName()
		{
			string retVal = "";

			if (string.IsNullOrEmpty(this.ganttControl1.ChartMappings.DurationFieldName))
			{
				retVal = TC_GanttHelper.DurationFieldName;
			}
			else
			{
				retVal = this.ganttControl1.ChartMappings.DurationFieldName;
			}

			return retVal;
		}

		/// <summary>
		/// Returns the helper's parent field name only when the tree list has no parent mapping;
		/// when a mapping is set, the result stays an empty string.
		/// </summary>
		private string getParentFieldName()
		{
			string retVal = "";

			if (string.IsNullOrEmpty(this.ganttControl1.TreeListMappings.ParentFieldName))
			{
				retVal = TC_GanttHelper.ParentFieldName;
			}

			return retVal;
		}

		/// <summary>
		/// Writes a start date into the row whose key is taskID, using the resolved field name so
		/// that custom mappings are respected.
		/// </summary>
		internal void SetStartDate(Guid taskID, DateTime startDate)
		{
			string fName = this.getStartDateFieldName();

			this.ganttControl1.SetRowCellValue(this.ganttControl1.FindNodeByKeyID(taskID), fName, startDate);
		}

		/// <summary>
		/// Writes a duration into the row whose key is taskID, resolving the field name the same
		/// way as SetStartDate.
		/// </summary>
		internal void SetDuration(Guid taskID, TimeSpan duration)
		{
			string fName = this.getDurationFieldName();

			this.ganttControl1.SetRowCellValue(this.ganttControl1.FindNodeByKeyID(taskID), fName, duration);
		}

		internal void RefreshDataSource()
		{
			this.ganttControl1.RefreshDataSource();
		}
		private void simpleButton1_Click(object sender, EventArgs e)
		{
			DialogResult askRes = garvotorMessageBox.ShowMessage("Do you really want to add a new Group?");
			// A group is added regardless of the answer to the message box, and the chart is
			// refreshed so that the new row appears.
			this._actTimeManagement.AddGroup();
			this.RefreshDataSource();
		}

		private void ganttControl1_BeforeDropNode(object sender, BeforeDropNodeEventArgs e)
		{
		}

		/// <summary>
		/// Groups two records after a drop. If the drop target is already a group, the dragged
		/// record is added to it. Otherwise the user is asked for a name and a new group is made
		/// from both records, and cancelling the name prompt leaves both records unchanged.
		/// </summary>
		private void CustomDropNode(GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> firstRecord, GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> secondRecord)
		{
			if (firstRecord == null)
			{
				throw new ArgumentNullException(nameof(firstRecord));
			}
			if (secondRecord == null)
			{
				throw new ArgumentNullException(nameof(secondRecord));
			}

			// Both records must allow grouping, otherwise an exception is thrown. The drop
			// handler checks CanGroup before calling.
			if (!firstRecord.CanGroup || !secondRecord.CanGroup)
			{
				throw new InvalidCastException();
			}

			Bauabschnitt_TimeManagement tMan = this._actTimeManagement;

			if (secondRecord.IsGroup)
			{
				tMan.AddToGroup(secondRecord, new List<GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>> { firstRecord });
			}
			else
			{
				var parentID = secondRecord.IParentGuid;
				var isZero = Guid.Empty == secondRecord.IParentGuid;
				string name = string.Empty;
				if (InputInterface.Instance.InputName("Please enter name of new group", out name))
				{
					tMan.AddGroup(new List<GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>> { firstRecord, secondRecord }, name);
					
				}

			}
		}



		#region DragAndDrop
		/// <summary>
		/// Lets each record decide through CanDrag whether its node may be dragged. Nodes without a
		/// record of the expected type keep the chart's default.
		/// </summary>
		private void ganttControl1_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
		{

			var firstRecord = this.ganttControl1.GetDataRecordByNode(e.Node);
			if (firstRecord != null)
			{
				if (firstRecord is GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> ganttRecord)
				{
					e.CanDrag = ganttRecord.CanDrag;
				}

			}
		}

		/// <summary>
		/// before opening a new variant this function has to be called to store the variant currently shown
		/// </summary>
		internal void PrepareForCodesideDataSetwithScheduling()
		{
			// Must be called before the data is reloaded from code;
			// RestoreAfterCodesideDataSetWithScheduling reads this index back.
			this._storedSelectedVariantIndex = this.comboBoxVar.SelectedIndex;
		}
		/*
		 Functionality: 
         these two calls should lock the ListView on the control until the code is finished
        */
		internal void LockForCodesideDataSetWithScheduling()
		{
			// Disables the chart and starts a batch update. Each Lock call needs a matching Unlock
			// call, or the chart stays disabled and will not repaint.
			var disabledStatus = false;
			this.setEnabled(disabledStatus);
			this.ganttControl1.BeginUpdate();
        }

		internal void UnlockForCodesideDataSetWithScheduling()
		{
			var disabledStatus = true;
			this.setEnabled(disabledStatus);
			// Re-enables the chart and ends the batch begun in
			// LockForCodesideDataSetWithScheduling, which repaints it once with the reloaded data.
			this.ganttControl1.EndUpdate();
		}

		private void setEnabled(bool enabledStatus)
		{
			this.ganttControl1.Enabled = enabledStatus;
		}

		/*
		 Functionality: 
         After codeside variant list is refilled/reload from a file, 
         this function is used to select the variant shown before the codeside produced variant was opened
        */
		internal void RestoreAfterCodesideDataSetWithScheduling()
		{
			// first restore the SelectedIndex which has been overrun
			this.comboBoxVar.SelectedIndex = this._storedSelectedVariantIndex;
			// after saving and reloading the selected index has to be triggered manually
			this.VariantSelectedIndexChanged();

			// In the end set the variant selection to none, because the compare function relies on no chages made to the control during recalculation and reloading
			this._storedSelectedVariantIndex = this._emptyComboBoxSelectedIndex;
		}

		#endregion




		#region Context menu
   
		private void ganttControl1_TreeListPopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			if (e != null && e.Menu != null)
			{
				// Clicks outside a node add nothing. Group rows get an ungroup item, other rows
				// get a remove-from-group item, and every node also gets a label item.
				if (e.HitInfo.Node != null)
				{
					TreeListNode node = e.HitInfo.Node;
					var record = this.ganttControl1.GetDataRecordByNode(node) as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
					if (record != null)
					{
						if (record.IsGroup)
						{
							this.AddGroupMenu(e.Menu, record);
						}
						else
						{
							this.AddPartAreaMenu(e.Menu, node, record);
						}
					}
					int menuItem = e.Menu.Items.Add(new DXMenuItem($"Node: {node}"));
				}
			}
		}


		/// <summary>
		/// The removal and refresh are wrapped in BeginUpdate and EndUpdate, so the chart redraws
		/// once after the group is removed, not on each change.
		/// </summary>
		private void AddGroupMenu(TreeListMenu menu, GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> dataRecord)
		{
			DXMenuItem menuItem = new DXMenuItem("Ungroup " + dataRecord.IText + " (and delete)", (ss, ee) =>
			   {
				   this.ganttControl1.BeginUpdate();
				   this._actTimeManagement.RemoveGroup(dataRecord);
				   this.ganttControl1.RefreshDataSource();
				   this.ganttControl1.EndUpdate();
			   });
			int menuItem1 = menu.Items.Add(menuItem);
		}

		private void AddPartAreaMenu(TreeListMenu menu, TreeListNode node, GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID> dataRecord)
		{
			DXMenuItem menuItem = new DXMenuItem("Remove " + dataRecord.IText + " from Group", (ss, ee) =>
			   {
				   this.ganttControl1.BeginUpdate();
				   this._actTimeManagement.RemoveFromGroup(dataRecord);
				   this.ganttControl1.RefreshDataSource();
				   this.ganttControl1.EndUpdate();
			   });
			// Root-level rows have no group to leave, so their item is shown but disabled.
			if (node.ParentNode == null)
			{
				menuItem.Enabled = false;
			}
			int menuItem1 = menu.Items.Add(menuItem);
		}

		#endregion

		private void ganttControl1_AfterDragNode(object sender, AfterDragNodeEventArgs e)
		{

		}

		private void ganttControl1_DragObjectDrop(object sender, DragObjectDropEventArgs e)
		{
		}

		#endregion


		private void ganttControl1_DragDrop(object sender, DragEventArgs e)
		{
			DXDragEventArgs dXDrag = ganttControl1.GetDXDragEventArgs(e);
			// Only drops onto a node as its child are handled; every other insert position falls
			// through without grouping or refresh.
			switch (dXDrag.DragInsertPosition)
			{
				case DragInsertPosition.AsChildNode:
					var firstRecord = this.ganttControl1.GetDataRecordByNode(dXDrag.Node);
					var secondRecord = this.ganttControl1.GetDataRecordByNode(dXDrag.TargetNode);

					if (firstRecord is GanttDataRecordBauabschnittBase<InterfaceReferenceGUID> record1 &&
						secondRecord is GanttDataRecordBauabschnittBase<InterfaceReferenceGUID> record2)
					{
						// The dragged node's record (record1) is passed as the item being
						// placed, and the drop target's record (record2) is passed as the
						// target. Keep this order in mind when changing CustomDropNode.
						if (record1.CanGroup && record2.CanGroup)
						{
							this.CustomDropNode(record1, record2);
						}

						// Refreshes even when the grouping rule rejected the drop, so the tree is
						// redrawn from the data source in either case.
						this.RefreshDataSource();
					}

					break;
			}
		}


		#region Own

		/// <summary>
		/// Draws thin dependency lines with a width or height of two pixels
		/// </summary>
		private void ganttControl1_CustomDrawTaskDependency(object sender, CustomDrawTaskDependencyEventArgs e)
		{
			// Any line exactly 1 unit wide or high is widened to 2; for example an 80 by 1
			// horizontal segment becomes 80 by 2. Each element is written back into the list after
			// the change so that it takes effect.
			for (int i = 0; i < e.Lines.Count; i++)
			{
				var temp = e.Lines[i];
				if (temp.Width == 1f)
				{
					temp.Width = 2f;
				}
				if (temp.Height == 1f)
				{
					temp.Height = 2f;
				}
				e.Lines[i] = temp;
			}
		}
		#endregion
		#region LockCell
		private void rIDateEditStartDate_EditValueChanged(object sender, EventArgs e)
		{
			TreeListNode focusedNode = this.ganttControl1.FocusedNode;
			var z = this.ganttControl1.GetFocusedRow();
			if (z != null)
			{

			}
		}

		private void rIDateEditStartDate_EditValueChanging(object sender, ChangingEventArgs e)
		{
			TreeListNode focusedNode = this.ganttControl1.FocusedNode;
			var z = this.ganttControl1.GetFocusedRow();
			// An edit is refused when no row is focused or the focused row is a group, so group
			// start dates cannot be typed in.
			if (z == null || focusedNode == null)
			{
				e.Cancel = true;
				return;
			}
			var record = z as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
			if(record != null)
			{
				if (record.IsGroup)
				{
					e.Cancel = true;
				}
			}
		}
		private void disabledCellEvents1_ProcessingCell(object sender, ProcessCellEventArgs e)
		{
			// Only start date cells are checked. The OR assignment keeps a cell disabled if
			// something else has already disabled it.
			if (e.FieldName == this.Startdate.FieldName)
			{
				e.Disabled |= CheckDisableCell(this.ganttControl1.GetDataRecordByNode(this.ganttControl1.FindNodeByID(e.RecordId)));
			}
		}
		/// <summary>
		/// Returns true only for group records; other records, and objects of other types, leave
		/// the cell enabled.
		/// </summary>
		bool CheckDisableCell(object record)
		{
			var rec = record as GanttDataRecordBauabschnittBase<telsaLor.InterfaceReferenceGUID>;
			if (rec != null)
			{
				if (rec.IsGroup)
				{
					return true;
				}
			}

			return false;
		}
		#endregion


		#region Codeside Data Definition

		/// <summary>
		/// Remembers the start- and endtime of the last moved task
		/// </summary>
		private struct MovedTaskInfo
		{
			/// <summary>
			/// Set only in ganttControl1_TaskMoveCompleted. The start and end values are the ones
			/// that ganttControl1_TaskMoved writes into the moved record.
			/// </summary>
			internal System.Guid TaskID;
			internal System.DateTime NewStartTime;
			internal System.DateTime NewEndTime;
			public MovedTaskInfo(Guid id, DateTime start, DateTime end)
			{
				this.TaskID = id;
				this.NewStartTime = start;
				this.NewEndTime = end;
			}
		}
		/// <summary>
		/// Holds default values, an empty GUID and DateTime.MinValue, until the first task move
		/// completes.
		/// </summary>
		MovedTaskInfo taskInfo;

		#endregion

		#region Auto-Generated

		private System.ComponentModel.IContainer components = null;
		private DevExpress.XtraLayout.LayoutControl layoutControl1;
		private DevExpress.XtraLayout.LayoutControlGroup Root;
		private DevExpress.XtraEditors.SimpleButton butCancel;
		private DevExpress.XtraEditors.SimpleButton butOK;
		private DevExpress.XtraGantt.GanttControl ganttControl1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem2;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem3;
		private DevExpress.XtraEditors.ComboBoxEdit comboBoxVar;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem4;
		private DevExpress.XtraEditors.SimpleButton simpleButton1;
		private DevExpress.XtraLayout.LayoutControlItem layoutControlItem5;
		private DevExpress.XtraTreeList.Columns.TreeListColumn Bezeichnung;
		private DevExpress.XtraTreeList.Columns.TreeListColumn Startdate;
		private DevExpress.XtraTreeList.Columns.TreeListColumn EndDate;
		private DevExpress.XtraTreeList.Columns.TreeListColumn Duration;
		private DevExpress.XtraTreeList.Columns.TreeListColumn ownID;
		private DevExpress.XtraBars.BarManager barManager1;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit repositoryItemTimeSpanEdit1;
		private DevExpress.XtraEditors.Repository.RepositoryItemDateEdit rIDateEditStartDate;
		private DevExpress.Utils.Behaviors.BehaviorManager behaviorManager1;
		private DevExpress.Utils.Behaviors.Common.DisabledCellEvents disabledCellEvents1;

		/// <summary>
		/// Disposing the container releases the components registered with it, such as the bar
		/// manager and behavior manager.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout and wires every chart handler used above. The button for simpleButton1
		/// sits in a layout item whose visibility is set to Never. The end date and ID columns have
		/// no visible index. The chart disallows split tasks and uses the UpdateFinishDate change
		/// mode.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.Utils.AppearanceObject disabledCellAppearance = new DevExpress.Utils.AppearanceObject();
			this.layoutControl1 = new DevExpress.XtraLayout.LayoutControl();
			this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
			this.comboBoxVar = new DevExpress.XtraEditors.ComboBoxEdit();
			this.butCancel = new DevExpress.XtraEditors.SimpleButton();
			this.butOK = new DevExpress.XtraEditors.SimpleButton();
			this.ganttControl1 = new DevExpress.XtraGantt.GanttControl();
			this.Bezeichnung = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.Startdate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.rIDateEditStartDate = new DevExpress.XtraEditors.Repository.RepositoryItemDateEdit();
			this.EndDate = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.Duration = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.ownID = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.repositoryItemTimeSpanEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTimeSpanEdit();
			this.Root = new DevExpress.XtraLayout.LayoutControlGroup();
			this.layoutControlItem1 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem2 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem3 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem4 = new DevExpress.XtraLayout.LayoutControlItem();
			this.layoutControlItem5 = new DevExpress.XtraLayout.LayoutControlItem();
			this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.behaviorManager1 = new DevExpress.Utils.Behaviors.BehaviorManager(this.components);
			this.disabledCellEvents1 = new DevExpress.Utils.Behaviors.Common.DisabledCellEvents(this.components);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).BeginInit();
			this.layoutControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboBoxVar.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ganttControl1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rIDateEditStartDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rIDateEditStartDate.CalendarTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).BeginInit();
			this.SuspendLayout();
			// 
			// layoutControl1
			// 
			this.layoutControl1.AllowCustomization = false;
			this.layoutControl1.Controls.Add(this.simpleButton1);
			this.layoutControl1.Controls.Add(this.comboBoxVar);
			this.layoutControl1.Controls.Add(this.butCancel);
			this.layoutControl1.Controls.Add(this.butOK);
			this.layoutControl1.Controls.Add(this.ganttControl1);
			this.layoutControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.layoutControl1.Location = new System.Drawing.Point(0, 0);
			this.layoutControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.layoutControl1.Name = "layoutControl1";
			this.layoutControl1.Root = this.Root;
			this.layoutControl1.Size = new System.Drawing.Size(735, 362);
			this.layoutControl1.TabIndex = 0;
			this.layoutControl1.Text = "layoutControl1";
			// 
			// simpleButton1
			// 
			this.simpleButton1.Location = new System.Drawing.Point(12, 36);
			this.simpleButton1.Name = "simpleButton1";
			this.simpleButton1.Size = new System.Drawing.Size(711, 22);
			this.simpleButton1.StyleController = this.layoutControl1;
			this.simpleButton1.TabIndex = 8;
			this.simpleButton1.Text = "simpleButton1";
			this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
			// 
			// comboBoxVar
			// 
			this.comboBoxVar.Location = new System.Drawing.Point(108, 12);
			this.comboBoxVar.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.comboBoxVar.Name = "comboBoxVar";
			this.comboBoxVar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.comboBoxVar.Size = new System.Drawing.Size(615, 20);
			this.comboBoxVar.StyleController = this.layoutControl1;
			this.comboBoxVar.TabIndex = 7;
			this.comboBoxVar.SelectedIndexChanged += new System.EventHandler(this.comboBoxVar_SelectedIndexChanged);
			// 
			// butCancel
			// 
			this.butCancel.Location = new System.Drawing.Point(369, 328);
			this.butCancel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.butCancel.Name = "butCancel";
			this.butCancel.Size = new System.Drawing.Size(354, 22);
			this.butCancel.StyleController = this.layoutControl1;
			this.butCancel.TabIndex = 6;
			this.butCancel.Text = "Cancel";
			this.butCancel.Click += new System.EventHandler(this.butCancel_Click);
			// 
			// butOK
			// 
			this.butOK.Location = new System.Drawing.Point(12, 328);
			this.butOK.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.butOK.Name = "butOK";
			this.butOK.Size = new System.Drawing.Size(353, 22);
			this.butOK.StyleController = this.layoutControl1;
			this.butOK.TabIndex = 5;
			this.butOK.Text = "OK";
			this.butOK.Click += new System.EventHandler(this.butOK_Click);
			// 
			// ganttControl1
			// 
			this.behaviorManager1.SetBehaviors(this.ganttControl1, new DevExpress.Utils.Behaviors.Behavior[] {
			((DevExpress.Utils.Behaviors.Behavior)(DevExpress.Utils.Behaviors.Common.DisabledCellBehavior.Create(typeof(DevExpress.XtraTreeList.TreeListDisabledCellSource), "", disabledCellAppearance, this.disabledCellEvents1)))});
			this.ganttControl1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
			this.Bezeichnung,
			this.Startdate,
			this.EndDate,
			this.Duration,
			this.ownID});
			this.ganttControl1.Location = new System.Drawing.Point(12, 62);
			this.ganttControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.ganttControl1.MinWidth = 17;
			this.ganttControl1.Name = "ganttControl1";
			this.ganttControl1.OptionsBehavior.AllowSplitTasks = DevExpress.Utils.DefaultBoolean.False;
			this.ganttControl1.OptionsBehavior.EditorShowMode = DevExpress.XtraTreeList.TreeListEditorShowMode.Click;
			this.ganttControl1.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.Standard;
			this.ganttControl1.OptionsBehavior.TaskDateChangeMode = DevExpress.XtraGantt.Options.TaskDateChangeMode.UpdateFinishDate;
			this.ganttControl1.OptionsCustomization.AllowModifyDependencies = DevExpress.Utils.DefaultBoolean.True;
			this.ganttControl1.OptionsCustomization.AllowModifyTasks = DevExpress.Utils.DefaultBoolean.True;
			this.ganttControl1.OptionsDragAndDrop.DragNodesMode = DevExpress.XtraTreeList.DragNodesMode.Multiple;
			this.ganttControl1.OptionsDragAndDrop.DropNodesMode = DevExpress.XtraTreeList.DropNodesMode.Standard;
			this.ganttControl1.OptionsMainTimeRuler.MinUnit = DevExpress.XtraGantt.GanttTimescaleUnit.Day;
			this.ganttControl1.OptionsSplitter.OverlayResizeZoneThickness = 5;
			this.ganttControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.repositoryItemTimeSpanEdit1,
			this.rIDateEditStartDate});
			this.ganttControl1.Size = new System.Drawing.Size(711, 262);
			this.ganttControl1.SplitterPosition = 171;
			this.ganttControl1.TabIndex = 4;
			this.ganttControl1.TreeLevelWidth = 15;
			this.ganttControl1.TaskDependencyModificationCompleted += new DevExpress.XtraGantt.TaskDependencyModificationEventHandler(this.ganttControl1_TaskDependencyModificationCompleted);
			this.ganttControl1.TaskDependencyModification += new DevExpress.XtraGantt.TaskDependencyModificationEventHandler(this.ganttControl1_TaskDependencyModification);
			this.ganttControl1.TaskDependencyModified += new DevExpress.XtraGantt.TaskDependencyModifiedEventHandler(this.ganttControl1_TaskDependencyModified);
			this.ganttControl1.TaskDependencyModificationCanceled += new DevExpress.XtraGantt.TaskDependencyModificationCanceledEventHandler(this.ganttControl1_TaskDependencyModificationCanceled);
			this.ganttControl1.TaskMoveCanceled += new DevExpress.XtraGantt.TaskMoveCanceledEventHandler(this.ganttControl1_TaskMoveCanceled);
			this.ganttControl1.TaskMoveCompleted += new DevExpress.XtraGantt.TaskMovingEventHandler(this.ganttControl1_TaskMoveCompleted);
			this.ganttControl1.TaskMoveStarted += new DevExpress.XtraGantt.TaskMovingEventHandler(this.ganttControl1_TaskMoveStarted);
			this.ganttControl1.TaskMoving += new DevExpress.XtraGantt.TaskMovingEventHandler(this.ganttControl1_TaskMoving);
			this.ganttControl1.TaskMoved += new DevExpress.XtraGantt.TaskMovedEventHandler(this.ganttControl1_TaskMoved);
			this.ganttControl1.TaskFinishDateModificationStarted += new DevExpress.XtraGantt.TaskFinishModificationEventHandler(this.ganttControl1_TaskFinishDateModificationStarted);
			this.ganttControl1.CustomDrawTaskDependency += new DevExpress.XtraGantt.CustomDrawTaskDependencyEventHandler(this.ganttControl1_CustomDrawTaskDependency);
			this.ganttControl1.TaskPopupMenuShowing += new DevExpress.XtraGantt.GanttTaskPopupMenuShowingEventHandler(this.ganttControl1_TaskPopupMenuShowing);
			this.ganttControl1.TreeListPopupMenuShowing += new DevExpress.XtraTreeList.PopupMenuShowingEventHandler(this.ganttControl1_TreeListPopupMenuShowing);
			this.ganttControl1.BeforeDragNode += new DevExpress.XtraTreeList.BeforeDragNodeEventHandler(this.ganttControl1_BeforeDragNode);
			this.ganttControl1.AfterDragNode += new DevExpress.XtraTreeList.AfterDragNodeEventHandler(this.ganttControl1_AfterDragNode);
			this.ganttControl1.DragObjectDrop += new DevExpress.XtraTreeList.DragObjectDropEventHandler(this.ganttControl1_DragObjectDrop);
			this.ganttControl1.DragDrop += new System.Windows.Forms.DragEventHandler(this.ganttControl1_DragDrop);
			// 
			// Bezeichnung
			// 
			this.Bezeichnung.Caption = "Bezeichnung";
			this.Bezeichnung.FieldName = "IText";
			this.Bezeichnung.Name = "Bezeichnung";
			this.Bezeichnung.Visible = true;
			this.Bezeichnung.VisibleIndex = 0;
			// 
			// Startdate
			// 
			this.Startdate.Caption = "Start date";
			this.Startdate.ColumnEdit = this.rIDateEditStartDate;
			this.Startdate.FieldName = "IStartDate";
			this.Startdate.Name = "Startdate";
			this.Startdate.Visible = true;
			this.Startdate.VisibleIndex = 1;
			// 
			// rIDateEditStartDate
			// 
			this.rIDateEditStartDate.AutoHeight = false;
			this.rIDateEditStartDate.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rIDateEditStartDate.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.rIDateEditStartDate.Name = "rIDateEditStartDate";
			this.rIDateEditStartDate.EditValueChanged += new System.EventHandler(this.rIDateEditStartDate_EditValueChanged);
			this.rIDateEditStartDate.EditValueChanging += new DevExpress.XtraEditors.Controls.ChangingEventHandler(this.rIDateEditStartDate_EditValueChanging);
			// 
			// EndDate
			// 
			this.EndDate.Caption = "End date";
			this.EndDate.FieldName = "IFinishDate";
			this.EndDate.Name = "EndDate";
			this.EndDate.OptionsColumn.AllowEdit = false;
			// 
			// Duration
			// 
			this.Duration.Caption = "Duration";
			this.Duration.FieldName = "IDuration";
			this.Duration.Name = "Duration";
			this.Duration.Visible = true;
			this.Duration.VisibleIndex = 2;
			// 
			// ownID
			// 
			this.ownID.Caption = "ID";
			this.ownID.FieldName = "IGuid";
			this.ownID.Name = "ownID";
			this.ownID.OptionsColumn.AllowEdit = false;
			this.ownID.OptionsColumn.ReadOnly = true;
			// 
			// repositoryItemTimeSpanEdit1
			// 
			this.repositoryItemTimeSpanEdit1.AutoHeight = false;
			this.repositoryItemTimeSpanEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.repositoryItemTimeSpanEdit1.Name = "repositoryItemTimeSpanEdit1";
			// 
			// Root
			// 
			this.Root.EnableIndentsWithoutBorders = DevExpress.Utils.DefaultBoolean.True;
			this.Root.GroupBordersVisible = false;
			this.Root.Items.AddRange(new DevExpress.XtraLayout.BaseLayoutItem[] {
			this.layoutControlItem1,
			this.layoutControlItem2,
			this.layoutControlItem3,
			this.layoutControlItem4,
			this.layoutControlItem5});
			this.Root.Name = "Root";
			this.Root.Size = new System.Drawing.Size(735, 362);
			this.Root.TextVisible = false;
			// 
			// layoutControlItem1
			// 
			this.layoutControlItem1.Control = this.ganttControl1;
			this.layoutControlItem1.Location = new System.Drawing.Point(0, 50);
			this.layoutControlItem1.Name = "layoutControlItem1";
			this.layoutControlItem1.Size = new System.Drawing.Size(715, 266);
			this.layoutControlItem1.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem1.TextVisible = false;
			// 
			// layoutControlItem2
			// 
			this.layoutControlItem2.Control = this.butOK;
			this.layoutControlItem2.Location = new System.Drawing.Point(0, 316);
			this.layoutControlItem2.Name = "layoutControlItem2";
			this.layoutControlItem2.Size = new System.Drawing.Size(357, 26);
			this.layoutControlItem2.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem2.TextVisible = false;
			// 
			// layoutControlItem3
			// 
			this.layoutControlItem3.Control = this.butCancel;
			this.layoutControlItem3.Location = new System.Drawing.Point(357, 316);
			this.layoutControlItem3.Name = "layoutControlItem3";
			this.layoutControlItem3.Size = new System.Drawing.Size(358, 26);
			this.layoutControlItem3.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem3.TextVisible = false;
			// 
			// layoutControlItem4
			// 
			this.layoutControlItem4.Control = this.comboBoxVar;
			this.layoutControlItem4.Location = new System.Drawing.Point(0, 0);
			this.layoutControlItem4.Name = "layoutControlItem4";
			this.layoutControlItem4.Size = new System.Drawing.Size(715, 24);
			this.layoutControlItem4.Text = "Variant";
			this.layoutControlItem4.TextSize = new System.Drawing.Size(92, 13);
			// 
			// layoutControlItem5
			// 
			this.layoutControlItem5.Control = this.simpleButton1;
			this.layoutControlItem5.Location = new System.Drawing.Point(0, 24);
			this.layoutControlItem5.Name = "layoutControlItem5";
			this.layoutControlItem5.Size = new System.Drawing.Size(715, 26);
			this.layoutControlItem5.TextSize = new System.Drawing.Size(0, 0);
			this.layoutControlItem5.TextVisible = false;
			this.layoutControlItem5.Visibility = DevExpress.XtraLayout.Utils.LayoutVisibility.Never;
			// 
			// barManager1
			// 
			this.barManager1.DockControls.Add(this.barDockControlTop);
			this.barManager1.DockControls.Add(this.barDockControlBottom);
			this.barManager1.DockControls.Add(this.barDockControlLeft);
			this.barManager1.DockControls.Add(this.barDockControlRight);
			this.barManager1.Form = this;
			// 
			// barDockControlTop
			// 
			this.barDockControlTop.CausesValidation = false;
			this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
			this.barDockControlTop.Manager = this.barManager1;
			this.barDockControlTop.Size = new System.Drawing.Size(735, 0);
			// 
			// barDockControlBottom
			// 
			this.barDockControlBottom.CausesValidation = false;
			this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.barDockControlBottom.Location = new System.Drawing.Point(0, 362);
			this.barDockControlBottom.Manager = this.barManager1;
			this.barDockControlBottom.Size = new System.Drawing.Size(735, 0);
			// 
			// barDockControlLeft
			// 
			this.barDockControlLeft.CausesValidation = false;
			this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
			this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
			this.barDockControlLeft.Manager = this.barManager1;
			this.barDockControlLeft.Size = new System.Drawing.Size(0, 362);
			// 
			// barDockControlRight
			// 
			this.barDockControlRight.CausesValidation = false;
			this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
			this.barDockControlRight.Location = new System.Drawing.Point(735, 0);
			this.barDockControlRight.Manager = this.barManager1;
			this.barDockControlRight.Size = new System.Drawing.Size(0, 362);
			// 
			// disabledCellEvents1
			// 
			this.disabledCellEvents1.ProcessingCell += new System.EventHandler<DevExpress.Utils.Behaviors.Common.ProcessCellEventArgs>(this.disabledCellEvents1_ProcessingCell);
			// 
			// xCtrlConstrProcessGantt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.layoutControl1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
			this.Name = "xCtrlConstrProcessGantt";
			this.Size = new System.Drawing.Size(735, 362);
			this.Load += new System.EventHandler(this.xCtrlConstrProcessGannt_Load);
			((System.ComponentModel.ISupportInitialize)(this.layoutControl1)).EndInit();
			this.layoutControl1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboBoxVar.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ganttControl1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rIDateEditStartDate.CalendarTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rIDateEditStartDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTimeSpanEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.Root)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem4)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.layoutControlItem5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.behaviorManager1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private class MyGanttLocalizer : GanttLocalizer
		{
			public MyGanttLocalizer()
			{
			}

			/// <summary>
			/// Overrides five strings for time ruler abbreviations, the empty label and the
			/// duration caption; every other id falls through to the base localizer.
			/// </summary>
			public override string GetLocalizedString(GanttStringId id)
			{
				switch (id)
				{
					case GanttStringId.TimeRulerTooSmallMinutesShortened:
						return "min";
					case GanttStringId.TimeRulerTooSmallHoursShortened:
						return "hrs";
					case GanttStringId.TimeRulerTooSmallDaysShortened:
						return "days";
					case GanttStringId.NoLabel:
						return "no citation";
					case GanttStringId.Duration:
						return "Duration";
					default:
						return base.GetLocalizedString(id);
				}
			}
		}

		#endregion

	}
}
