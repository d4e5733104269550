// Stand-in for DevExpress GanttControl: the task tree (a tree list bound through the task mappings) with the gantt
// options, events and hit information the program uses; the chart area lists no bars (a renderer is not rebuilt).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraGantt
{
    public enum GanttTimescaleUnit { Minute, Hour, Day, Week, Month, Quarter, Year }
    public enum ChangeType { NewValue, OldValue, Remove }
    public enum DependencyType { FinishToStart, StartToStart, FinishToFinish, StartToFinish }

    public class GanttChartMappings
    {
        public string StartDateFieldName { get; set; } = "StartDate";
        public string FinishDateFieldName { get; set; } = "FinishDate";
        public string DurationFieldName { get; set; } = "Duration";
        public string TextFieldName { get; set; } = "Text";
        public string BaselineStartDateFieldName { get; set; }
        public string BaselineFinishDateFieldName { get; set; }
    }

    public class GanttTreeListMappings
    {
        readonly GanttControl owner;
        internal GanttTreeListMappings(GanttControl owner) { this.owner = owner; }
        public string KeyFieldName { get => owner.KeyFieldName; set => owner.KeyFieldName = value; }
        public string ParentFieldName { get => owner.ParentFieldName; set => owner.ParentFieldName = value; }
    }

    public class GanttDependencyMappings
    {
        public string PredecessorFieldName { get; set; } = "PredecessorID";
        public string SuccessorFieldName { get; set; } = "SuccessorID";
        public string TypeFieldName { get; set; } = "DependencyType";
        public string LagFieldName { get; set; } = "Lag";
    }

    public class GanttControlOptionsView : TreeListOptionsView
    {
        /// <summary>
        /// Has no effect in this stub, which draws no task bars. DevExpress shows baseline bars
        /// when it is set.
        /// </summary>
        public bool ShowBaselines { get; set; }
    }

    public class GanttControlOptionsBehavior : TreeListOptionsBehavior
    {
        /// <summary>
        /// These behavior options are only stored, since nothing here schedules or splits tasks. In
        /// DevExpress they govern scheduling and task splitting.
        /// </summary>
        public DefaultBoolean AllowSplitTasks { get; set; }
        public Options.ScheduleMode ScheduleMode { get; set; }
        public Options.TaskDateChangeMode TaskDateChangeMode { get; set; }
    }

    public class GanttControlOptionsCustomization : TreeListOptionsCustomization
    {
        public DefaultBoolean AllowModifyDependencies { get; set; }
        public DefaultBoolean AllowModifyTasks { get; set; }
    }

    public class GanttControlOptionsSplitter
    {
        public int OverlayResizeZoneThickness { get; set; }
    }

    public class GanttControlOptionsTimeRuler
    {
        public GanttTimescaleUnit MinUnit { get; set; }
    }

    /// <summary>A task node of the gantt's tree.</summary>
    public class GanttControlNode : TreeListNode
    {
        internal GanttControlNode(int id, TreeListNodes owner) : base(id, owner) { }

        public string GetText()
        {
            var g = TreeList as GanttControl;
            string field = g?.ChartMappings.TextFieldName;
            object v = DataRecord != null && !string.IsNullOrEmpty(field) ? DevExpress.XtraGrid.DataAccess.GetValue(DataRecord, field) : GetValue(0);
            return Convert.ToString(v);
        }
    }

    /// <summary>The dates of a task as the gantt has scheduled them.</summary>
    public class GanttControlTask
    {
        internal GanttControlTask(DateTime? start, DateTime? finish) { ScheduledStartDate = start; ScheduledFinishDate = finish; }
        public DateTime? ScheduledStartDate { get; }
        public DateTime? ScheduledFinishDate { get; }
    }

    public class GanttControlDependency
    {
        internal GanttControlDependency(GanttControlNode predecessor, GanttControlNode successor) { Predecessor = predecessor; Successor = successor; }
        public GanttControlNode Predecessor { get; }
        public GanttControlNode Successor { get; }
    }

    public class GanttChartHitTest
    {
        public object ItemInfo { get; internal set; }
        public bool InsideDependency => ItemInfo is Chart.Item.Dependency.GanttTaskDependencyInfo;
    }

    public class GanttControlHitInfo
    {
        public bool InChart { get; internal set; }
        public GanttChartHitTest ChartHitTest { get; } = new GanttChartHitTest();
        public TreeListHitInfo TreeListHitInfo { get; internal set; }
        public TreeListNode Node => TreeListHitInfo?.Node;
    }

    public class GanttControl : TreeList
    {
        public GanttControl()
        {
            ChartMappings = new GanttChartMappings();
            TreeListMappings = new GanttTreeListMappings(this);
            DependencyMappings = new GanttDependencyMappings();
            PopupMenuShowing += (s, e) => TreeListPopupMenuShowing?.Invoke(this, e);
        }

        protected override TreeListOptionsView CreateOptionsView() => new GanttControlOptionsView();
        internal override TreeListNode CreateNodeInstance(int id, TreeListNodes owner) => new GanttControlNode(id, owner);
        protected override TreeListOptionsBehavior CreateOptionsBehavior() => new GanttControlOptionsBehavior();
        protected override TreeListOptionsCustomization CreateOptionsCustomization() => new GanttControlOptionsCustomization();

        public GanttChartMappings ChartMappings { get; }
        public GanttTreeListMappings TreeListMappings { get; }
        public GanttDependencyMappings DependencyMappings { get; }
        public new GanttControlOptionsView OptionsView => (GanttControlOptionsView)base.OptionsView;
        public new GanttControlOptionsBehavior OptionsBehavior => (GanttControlOptionsBehavior)base.OptionsBehavior;
        public new GanttControlOptionsCustomization OptionsCustomization => (GanttControlOptionsCustomization)base.OptionsCustomization;
        public GanttControlOptionsSplitter OptionsSplitter { get; } = new GanttControlOptionsSplitter();
        public GanttControlOptionsTimeRuler OptionsMainTimeRuler { get; } = new GanttControlOptionsTimeRuler();
        public int SplitterPosition { get; set; }
        /// <summary>
        /// Only stored: no dependency is read from it or drawn. DevExpress draws dependency lines
        /// bound through DependencyMappings.
        /// </summary>
        public object DependencySource { get; set; }

        public event PopupMenuShowingEventHandler TreeListPopupMenuShowing;
        /// <summary>
        /// This stub never raises this event or any of the task, dependency and custom-draw events
        /// below, because its chart area takes no input. DevExpress raises them when tasks are
        /// moved, resized or linked in the chart.
        /// </summary>
        public event GanttTaskPopupMenuShowingEventHandler TaskPopupMenuShowing;
        public event CustomDrawTaskDependencyEventHandler CustomDrawTaskDependency;
        public event TaskFinishModificationEventHandler TaskFinishDateModificationStarted;
        public event TaskMovingEventHandler TaskMoving;
        public event TaskMovedEventHandler TaskMoved;
        public event TaskMovingEventHandler TaskMoveStarted;
        public event TaskMovingEventHandler TaskMoveCompleted;
        public event TaskMoveCanceledEventHandler TaskMoveCanceled;
        public event TaskDependencyModificationCanceledEventHandler TaskDependencyModificationCanceled;
        public event TaskDependencyModifiedEventHandler TaskDependencyModified;
        public event TaskDependencyModificationEventHandler TaskDependencyModification;
        public event TaskDependencyModificationEventHandler TaskDependencyModificationCompleted;

        /// <summary>
        /// InChart is always false and ChartHitTest.ItemInfo stays null, so InsideDependency is
        /// false for every point. The DevExpress gantt reports hits on chart items here.
        /// </summary>
        public new GanttControlHitInfo CalcHitInfo(Point pt) => new GanttControlHitInfo { InChart = false, TreeListHitInfo = base.CalcHitInfo(pt) };

        public DXDragEventArgs GetDXDragEventArgs(DragEventArgs e)
        {
            var target = base.CalcHitInfo(PointToClient(new Point(e.X, e.Y))).Node;
            var node = e.Data?.GetData(typeof(TreeListNode)) as TreeListNode ?? FocusedNode;
            // A drop on a node always gives AsChildNode, and anywhere else gives None. DevExpress
            // also yields Before and After, depending on where the pointer is over the target row.
            return new DXDragEventArgs(e, node, target, target == null ? DragInsertPosition.None : DragInsertPosition.AsChildNode);
        }
    }

    public delegate void GanttTaskPopupMenuShowingEventHandler(object sender, GanttTaskPopupMenuShowingEventArgs e);
    public class GanttTaskPopupMenuShowingEventArgs : EventArgs
    {
        public GanttTaskPopupMenuShowingEventArgs(GanttTaskInfo info, DevExpress.Utils.Menu.DXPopupMenu menu) { Info = info; Menu = menu; }
        public GanttTaskInfo Info { get; }
        public DevExpress.Utils.Menu.DXPopupMenu Menu { get; }
        public DevExpress.Utils.Menu.DXMenuItemCollection Items => Menu.Items;
        public bool Allow { get; set; } = true;
    }

    public class GanttTaskInfo
    {
        public string Text { get; internal set; }
        public DateTime StartDate { get; internal set; }
        public DateTime FinishDate { get; internal set; }
    }

    public delegate void CustomDrawTaskDependencyEventHandler(object sender, CustomDrawTaskDependencyEventArgs e);
    public class CustomDrawTaskDependencyEventArgs : EventArgs
    {
        public List<RectangleF> Lines { get; } = new List<RectangleF>();
        public GanttControlNode PredecessorNode { get; internal set; }
        public GanttControlNode SuccessorNode { get; internal set; }
        public bool Handled { get; set; }
    }

    public delegate void TaskFinishModificationEventHandler(object sender, TaskFinishModificationEventArgs e);
    public class TaskFinishModificationEventArgs : CancelEventArgs
    {
        public GanttControlNode ProcessedNode { get; internal set; }
    }

    public class TaskMoveEventArgsBase : EventArgs
    {
        public GanttControlNode ProcessedNode { get; internal set; }
        public GanttControlTask ProcessedTask { get; internal set; }
        public DateTime? OriginalTaskStart { get; internal set; }
        public DateTime? OriginalTaskFinish { get; internal set; }
        public Chart.Item.Task.GanttChartTaskInfo[] TaskSplitInfo { get; internal set; } = new Chart.Item.Task.GanttChartTaskInfo[0];
    }

    public delegate void TaskMovingEventHandler(object sender, TaskMovingEventArgs e);
    public class TaskMovingEventArgs : TaskMoveEventArgsBase
    {
        public DateTime? CurrentTaskStart { get; set; }
        public DateTime? CurrentTaskFinish { get; set; }
        public bool Cancel { get; set; }
    }

    public delegate void TaskMovedEventHandler(object sender, TaskMovedEventArgs e);
    public class TaskMovedEventArgs : TaskMoveEventArgsBase { }

    public delegate void TaskMoveCanceledEventHandler(object sender, TaskMoveCanceledEventArgs e);
    public class TaskMoveCanceledEventArgs : TaskMoveEventArgsBase { }

    public delegate void TaskDependencyModificationEventHandler(object sender, TaskDependencyModificationCancelEventArgs e);
    public delegate void TaskDependencyModifiedEventHandler(object sender, TaskDependencyModificationEventArgs e);
    public class TaskDependencyModificationEventArgs : EventArgs
    {
        public GanttControlNode PredecessorNode { get; internal set; }
        public GanttControlNode SuccessorNode { get; internal set; }
        public ChangeType ChangeType { get; internal set; }
        public DependencyType Type { get; internal set; }
        public bool Cancel { get; set; }
    }

    public delegate void TaskDependencyModificationCanceledEventHandler(object sender, TaskDependencyModificationEventArgs e);
    public class TaskDependencyModificationCancelEventArgs : EventArgs
    {
        public bool Cancel { get; set; }
        public GanttControlNode PredecessorNode { get; internal set; }
        public GanttControlNode SuccessorNode { get; internal set; }
    }
}

namespace DevExpress.XtraGantt.Options
{
    public enum ScheduleMode { Auto, Manual, Standard }
    public enum TaskDateChangeMode { Default, UpdateDuration, UpdateFinishDate }
}

namespace DevExpress.XtraGantt.Scheduling
{
    /// <summary>Scheduling namespace of the gantt control (the program names it only in a using).</summary>
    internal static class SchedulingNamespace { }
}

namespace DevExpress.XtraGantt.Chart.Item
{
    /// <summary>Base of the items the gantt chart area reports in hit tests.</summary>
    public abstract class GanttChartItemInfo { }
}

namespace DevExpress.XtraGantt.Chart.Item.Task
{
    public class GanttChartTaskInfo : GanttChartItemInfo
    {
        public DateTime StartDate { get; internal set; }
        public DateTime FinishDate { get; internal set; }
    }
}

namespace DevExpress.XtraGantt.Chart.Item.Dependency
{
    public class GanttTaskDependencyInfo : GanttChartItemInfo
    {
        public GanttControlDependency Dependency { get; internal set; }
    }
}

namespace DevExpress.XtraGantt.Localization
{
    public enum GanttStringId { Duration, NoLabel, TimeRulerTooSmallDaysShortened, TimeRulerTooSmallHoursShortened, TimeRulerTooSmallMinutesShortened }

    /// <summary>Texts of the gantt control; the program replaces the active localizer with its own.</summary>
    public class GanttLocalizer
    {
        public static GanttLocalizer Active { get; set; } = new GanttLocalizer();
        /// <summary>
        /// Returns fixed German texts, while the DevExpress default localizer gives English ones.
        /// An id not listed falls back to its enum name.
        /// </summary>
        public virtual string GetLocalizedString(GanttStringId id)
        {
            switch (id)
            {
                case GanttStringId.Duration: return "Dauer";
                case GanttStringId.NoLabel: return string.Empty;
                case GanttStringId.TimeRulerTooSmallDaysShortened: return "T";
                case GanttStringId.TimeRulerTooSmallHoursShortened: return "h";
                case GanttStringId.TimeRulerTooSmallMinutesShortened: return "min";
            }
            return id.ToString();
        }
    }
}

namespace DevExpress.XtraTreeList
{
    public enum DragInsertPosition { None, AsChildNode, Before, After }

    public class DXDragEventArgs : EventArgs
    {
        public DXDragEventArgs(DragEventArgs args, TreeListNode node, TreeListNode targetNode, DragInsertPosition position) { Args = args; Node = node; TargetNode = targetNode; DragInsertPosition = position; }
        public DragEventArgs Args { get; }
        public TreeListNode Node { get; }
        public TreeListNode TargetNode { get; }
        public DragInsertPosition DragInsertPosition { get; }
        public object Data => Args?.Data;
    }
}
