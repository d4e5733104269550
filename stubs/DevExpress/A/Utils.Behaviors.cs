// Stand-in for DevExpress (WinForms controls library): behaviors (drag-and-drop between views, disabled cells) attached through a BehaviorManager.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils.Behaviors;
using DevExpress.Utils.Behaviors.Common;

namespace DevExpress.Utils.Behaviors
{
    /// <summary>Something added to a control or view (a grid view, a tree list) by a BehaviorManager.</summary>
    public abstract class Behavior : IDisposable
    {
        public object Target { get; private set; }
        internal void AttachTo(object target) { Target = target; OnAttach(); }
        internal void DetachFrom() { OnDetach(); Target = null; }
        protected virtual void OnAttach() { }
        protected virtual void OnDetach() { }
        public void Dispose() { if (Target != null) DetachFrom(); }

        /// <summary>The WinForms control of a target (itself, or its GridControl).</summary>
        protected internal static Control ControlOf(object target)
        {
            if (target is Control c) return c;
            var p = target?.GetType().GetProperty("GridControl") ?? target?.GetType().GetProperty("Control");
            return p?.GetValue(target, null) as Control;
        }
    }

    /// <summary>Keeps the behaviors of controls and views.</summary>
    public class BehaviorManager : Component, ISupportInitialize
    {
        static readonly Dictionary<object, List<Behavior>> all = new Dictionary<object, List<Behavior>>();
        readonly List<object> targets = new List<object>();
        public BehaviorManager() { }
        public BehaviorManager(IContainer container) { container?.Add(this); }

        /// <summary>The behaviors attached to a control or view (any manager).</summary>
        public static IEnumerable<Behavior> GetBehaviors(object target) => target != null && all.TryGetValue(target, out var l) ? l.ToArray() : new Behavior[0];

        public void SetBehaviors(object target, Behavior[] behaviors)
        {
            if (target == null) return;
            foreach (var b in GetBehaviors(target).ToList()) Remove(target, b);
            foreach (var b in behaviors ?? new Behavior[0]) Add(target, b);
        }
        void Add(object target, Behavior b)
        {
            if (b == null) return;
            if (!all.TryGetValue(target, out var l)) all[target] = l = new List<Behavior>();
            l.Add(b);
            if (!targets.Contains(target)) targets.Add(target);
            b.AttachTo(target);
        }
        void Remove(object target, Behavior b)
        {
            if (all.TryGetValue(target, out var l)) { l.Remove(b); if (l.Count == 0) all.Remove(target); }
            b.DetachFrom();
        }
        public TBehavior GetBehavior<TBehavior>(object target) where TBehavior : Behavior => GetBehaviors(target).OfType<TBehavior>().FirstOrDefault();
        public Behavior[] GetBehaviors(object target, bool includeInherited) => GetBehaviors(target).ToArray();
        public void Attach<TBehavior>(object target) where TBehavior : Behavior => Attach<TBehavior>(target, null);
        public void Attach<TBehavior>(object target, Action<TBehavior> setup) where TBehavior : Behavior
        {
            var b = GetBehavior<TBehavior>(target);
            if (b == null)
            {
                b = (TBehavior)Activator.CreateInstance(typeof(TBehavior), true);
                Add(target, b);
            }
            setup?.Invoke(b);
        }
        public void Detach<TBehavior>(object target) where TBehavior : Behavior
        {
            foreach (var b in GetBehaviors(target).OfType<TBehavior>().ToList()) Remove(target, b);
        }
        public void Detach(object target) { foreach (var b in GetBehaviors(target).ToList()) Remove(target, b); }
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (var t in targets.ToList()) Detach(t);
            base.Dispose(disposing);
        }
    }
}

namespace DevExpress.Utils.Behaviors.Common
{
    public class ProcessCellEventArgs : EventArgs
    {
        public ProcessCellEventArgs(object source, string fieldName, int recordId) { Source = source; FieldName = fieldName; RecordId = recordId; }
        public object Source { get; }
        public string FieldName { get; }
        public int RecordId { get; }
        public bool Disabled { get; set; }
    }

    /// <summary>Component whose ProcessingCell event decides which cells are disabled.</summary>
    public class DisabledCellEvents : Component
    {
        public DisabledCellEvents() { }
        public DisabledCellEvents(IContainer container) { container?.Add(this); }
        public event EventHandler<ProcessCellEventArgs> ProcessingCell;
        internal bool Raise(ProcessCellEventArgs e) { ProcessingCell?.Invoke(this, e); return e.Disabled; }
    }

    public class DisabledCellBehaviorProperties
    {
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Expression { get; set; }
    }

    /// <summary>Marks cells of a grid view or tree list as disabled (shown with Appearance, not edited).</summary>
    public class DisabledCellBehavior : Behavior
    {
        DisabledCellBehavior() { Appearance = new AppearanceObject(); }
        public Type SourceType { get; private set; }
        public string Expression { get; private set; }
        public AppearanceObject Appearance { get; }
        public DisabledCellEvents Events { get; private set; }
        public DisabledCellBehaviorProperties Properties { get; } = new DisabledCellBehaviorProperties();
        public event EventHandler<ProcessCellEventArgs> ProcessingCell;

        public static DisabledCellBehavior Create(Type sourceType, string expression, AppearanceObject appearance, DisabledCellEvents events)
        {
            var b = new DisabledCellBehavior { SourceType = sourceType, Expression = expression, Events = events };
            if (appearance != null) { b.Appearance.Assign(appearance); b.Properties.Appearance.Assign(appearance); }
            return b;
        }
        public static DisabledCellBehavior Create(Type sourceType, string expression, AppearanceObject appearance) => Create(sourceType, expression, appearance, null);

        /// <summary>True when the handlers (or the expression on the row) disable the cell.</summary>
        public bool IsCellDisabled(object row, string fieldName, int recordId)
        {
            var e = new ProcessCellEventArgs(Target, fieldName, recordId);
            string expr = string.IsNullOrEmpty(Properties.Expression) ? Expression : Properties.Expression;
            if (!string.IsNullOrEmpty(expr) && row != null) e.Disabled = DevExpress.Data.Filtering.CriteriaOperator.Parse(expr).Fit(row);
            Events?.Raise(e);
            ProcessingCell?.Invoke(this, e);
            return e.Disabled;
        }
    }
}

namespace DevExpress.Utils.DragDrop
{
    public enum DragDropActions { None, Copy, Move, Link, Cancel, All }
    public enum InsertType { None, Before, After, AsChild }

    /// <summary>A view that supplies the dragged data and the drop position itself (optional; otherwise the selection is read by reflection).</summary>
    public interface IDragDropSource
    {
        object GetDragData(Point clientPoint);
    }

    public class DragDropBehaviorProperties
    {
        public bool AllowDrag { get; set; } = true;
        public bool AllowDrop { get; set; } = true;
        /// <summary>
        /// PreviewVisible and InsertIndicatorVisible are only stored here, so no drag preview or
        /// insert indicator is ever drawn. DevExpress shows them when these are true.
        /// </summary>
        public bool PreviewVisible { get; set; } = true;
        public bool InsertIndicatorVisible { get; set; } = true;
    }

    public class BeginDragDropEventArgs : CancelEventArgs
    {
        public BeginDragDropEventArgs(object source, object data, Point location) { Source = source; Data = data; Location = location; }
        public object Source { get; }
        public object Data { get; set; }
        public Point Location { get; }
    }
    public delegate void BeginDragDropEventHandler(object sender, BeginDragDropEventArgs e);

    public class DragDropEventArgs : EventArgs
    {
        public DragDropEventArgs(object source, object target, object data, Point location, DragDropActions action, object tag, Keys keyState)
        { Source = source; Target = target; Data = data; Location = location; Action = action; Tag = tag; KeyState = keyState; }
        public object Source { get; }
        public object Target { get; }
        public object Data { get; set; }
        /// <summary>Screen point of the mouse.</summary>
        public Point Location { get; }
        public DragDropActions Action { get; set; }
        public object Tag { get; set; }
        public Keys KeyState { get; }
        public bool Handled { get; set; }
        /// <summary>
        /// Nothing in this stub sets it, so it always stays None. DevExpress fills it from where
        /// the pointer is over the target row or node.
        /// </summary>
        public InsertType InsertType { get; set; }
        public T GetData<T>() where T : class => Data as T;
        public object GetData() => Data;
    }
    public delegate void DragDropEventHandler(object sender, DragDropEventArgs e);

    public class DragOverEventArgs : DragDropEventArgs
    {
        public DragOverEventArgs(object source, object target, object data, Point location, DragDropActions action, object tag, Keys keyState)
            : base(source, target, data, location, action, tag, keyState) { }
        public Cursor Cursor { get; set; }
        public Point InsertIndicatorLocation { get; set; }
        public Size InsertIndicatorSize { get; set; }
        /// <summary>The standard answer: move (copy with Ctrl) when the target allows drops.</summary>
        public void Default()
        {
            Action = (KeyState & Keys.Control) == Keys.Control ? DragDropActions.Copy : DragDropActions.Move;
            Handled = false;
        }
    }
    public delegate void DragOverEventHandler(object sender, DragOverEventArgs e);

    public class EndDragDropEventArgs : EventArgs
    {
        public EndDragDropEventArgs(object source, object target, object data, DragDropActions action) { Source = source; Target = target; Data = data; Action = action; }
        public object Source { get; }
        public object Target { get; }
        public object Data { get; }
        public DragDropActions Action { get; }
    }
    public delegate void EndDragDropEventHandler(object sender, EndDragDropEventArgs e);

    /// <summary>Component that carries the drag-and-drop events of one or more behaviors.</summary>
    public class DragDropEvents : Component
    {
        public DragDropEvents() { }
        public DragDropEvents(IContainer container) { container?.Add(this); }
        public event BeginDragDropEventHandler BeginDragDrop;
        public event DragOverEventHandler DragOver;
        public event DragDropEventHandler DragDrop;
        public event EndDragDropEventHandler EndDragDrop;
        public event DragDropEventHandler DragEnter;
        public event DragDropEventHandler DragLeave;
        internal void RaiseBeginDragDrop(object sender, BeginDragDropEventArgs e) => BeginDragDrop?.Invoke(sender, e);
        internal void RaiseDragOver(object sender, DragOverEventArgs e) => DragOver?.Invoke(sender, e);
        internal void RaiseDragDrop(object sender, DragDropEventArgs e) => DragDrop?.Invoke(sender, e);
        internal void RaiseEndDragDrop(object sender, EndDragDropEventArgs e) => EndDragDrop?.Invoke(sender, e);
    }

    /// <summary>Drag and drop of the selected rows/nodes of a view onto another (or the same) view, through WinForms drag-and-drop.</summary>
    public class DragDropBehavior : Behavior
    {
        const string Format = "DevExpress.DragDropPayload";
        Control control; Point downPoint; bool dragging; object overTag;
        public DragDropBehavior() { Properties = new DragDropBehaviorProperties(); }
        public DragDropBehaviorProperties Properties { get; }
        public Type SourceType { get; private set; }
        public DragDropEvents Events { get; private set; }
        public event BeginDragDropEventHandler BeginDragDrop;
        public event DragOverEventHandler DragOver;
        public event DragDropEventHandler DragDrop;
        public event EndDragDropEventHandler EndDragDrop;

        public static DragDropBehavior Create(Type sourceType, bool previewVisible, bool insertIndicatorVisible, bool allowDrop, bool allowDrag, DragDropEvents events)
        {
            var b = new DragDropBehavior { SourceType = sourceType, Events = events };
            b.Properties.PreviewVisible = previewVisible; b.Properties.InsertIndicatorVisible = insertIndicatorVisible;
            b.Properties.AllowDrop = allowDrop; b.Properties.AllowDrag = allowDrag;
            return b;
        }
        public static DragDropBehavior Create(Type sourceType, bool previewVisible, bool insertIndicatorVisible, bool allowDrop, DragDropEvents events) => Create(sourceType, previewVisible, insertIndicatorVisible, allowDrop, true, events);

        sealed class Payload { public object Source; public object Data; public DragDropBehavior Behavior; }

        protected override void OnAttach()
        {
            control = ControlOf(Target);
            if (control == null) return;
            control.AllowDrop = true;
            control.MouseDown += OnMouseDown;
            control.MouseMove += OnMouseMove;
            control.DragOver += OnDragOver;
            control.DragDrop += OnDragDrop;
            control.DragEnter += OnDragOver;
        }
        protected override void OnDetach()
        {
            if (control == null) return;
            control.MouseDown -= OnMouseDown; control.MouseMove -= OnMouseMove;
            control.DragOver -= OnDragOver; control.DragDrop -= OnDragDrop; control.DragEnter -= OnDragOver;
            control = null;
        }
        void OnMouseDown(object sender, MouseEventArgs e) { downPoint = e.Location; dragging = false; }
        void OnMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || dragging || !Properties.AllowDrag) return;
            var ds = SystemInformation.DragSize;
            if (Math.Abs(e.X - downPoint.X) < ds.Width && Math.Abs(e.Y - downPoint.Y) < ds.Height) return;
            dragging = true;
            object data = GetDragData(downPoint);
            if (data == null) { dragging = false; return; }
            var args = new BeginDragDropEventArgs(Target, data, control.PointToScreen(downPoint));
            Events?.RaiseBeginDragDrop(this, args);
            BeginDragDrop?.Invoke(this, args);
            if (args.Cancel) { dragging = false; return; }
            var payload = new Payload { Source = Target, Data = args.Data, Behavior = this };
            var result = control.DoDragDrop(new DataObject(Format, payload), DragDropEffects.Copy | DragDropEffects.Move);
            var action = result == DragDropEffects.Copy ? DragDropActions.Copy : result == DragDropEffects.Move ? DragDropActions.Move : DragDropActions.None;
            var end = new EndDragDropEventArgs(Target, null, payload.Data, action);
            Events?.RaiseEndDragDrop(this, end);
            EndDragDrop?.Invoke(this, end);
            dragging = false;
        }

        /// <summary>The selected nodes (a tree list) or selected row handles (a grid view) of the source.</summary>
        object GetDragData(Point clientPoint)
        {
            if (Target is IDragDropSource src) return src.GetDragData(clientPoint);
            var t = Target.GetType();
            var sel = t.GetProperty("Selection")?.GetValue(Target, null) as IEnumerable;
            if (sel != null)
            {
                var items = sel.Cast<object>().ToList();
                if (items.Count == 0) { var fn = t.GetProperty("FocusedNode")?.GetValue(Target, null); if (fn != null) items.Add(fn); }
                if (items.Count == 0) return null;
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(items[0].GetType()));
                foreach (var i in items) list.Add(i);
                return list;
            }
            var m = t.GetMethod("GetSelectedRows", Type.EmptyTypes);
            if (m != null) { var rows = m.Invoke(Target, null) as int[]; return rows != null && rows.Length > 0 ? rows : null; }
            return null;
        }

        static Payload PayloadOf(DragEventArgs e) => e.Data != null && e.Data.GetDataPresent(Format) ? e.Data.GetData(Format) as Payload : null;
        static DragDropActions ToAction(DragDropEffects eff, DragDropEffects allowed)
        {
            if ((eff & DragDropEffects.Move) != 0 && (allowed & DragDropEffects.Move) != 0) return DragDropActions.Move;
            if ((eff & DragDropEffects.Copy) != 0) return DragDropActions.Copy;
            return DragDropActions.None;
        }
        static DragDropEffects ToEffect(DragDropActions a) => a == DragDropActions.Copy ? DragDropEffects.Copy : a == DragDropActions.Move || a == DragDropActions.All ? DragDropEffects.Move : a == DragDropActions.Link ? DragDropEffects.Link : DragDropEffects.None;

        void OnDragOver(object sender, DragEventArgs e)
        {
            var p = PayloadOf(e);
            if (p == null || !Properties.AllowDrop) return;
            var keys = (Keys)0; if ((e.KeyState & 8) != 0) keys |= Keys.Control; if ((e.KeyState & 4) != 0) keys |= Keys.Shift;
            var args = new DragOverEventArgs(p.Source, Target, p.Data, new Point(e.X, e.Y), (keys & Keys.Control) != 0 ? DragDropActions.Copy : DragDropActions.Move, null, keys);
            Events?.RaiseDragOver(this, args);
            DragOver?.Invoke(this, args);
            overTag = args.Tag;
            e.Effect = ToEffect(args.Action) & e.AllowedEffect;
            if (args.Cursor != null && control != null) control.Cursor = args.Cursor;
        }
        void OnDragDrop(object sender, DragEventArgs e)
        {
            var p = PayloadOf(e);
            if (p == null || !Properties.AllowDrop) return;
            if (control != null) control.Cursor = Cursors.Default;
            var keys = (Keys)0; if ((e.KeyState & 8) != 0) keys |= Keys.Control;
            var args = new DragDropEventArgs(p.Source, Target, p.Data, new Point(e.X, e.Y), ToAction(e.Effect, e.AllowedEffect), overTag, keys);
            Events?.RaiseDragDrop(this, args);
            DragDrop?.Invoke(this, args);
            overTag = null;
        }
    }
}
