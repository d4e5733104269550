// Stand-in for WPF's PresentationFramework (the WPF controls of the renderer) under Mono: types keep values,
// nothing is drawn. Controls keep their content, children, items and selection; no input event is raised.
using System.Collections;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;

namespace System.Windows.Controls
{
    public enum Orientation
    {
        Horizontal = 0,
        Vertical = 1,
    }

    public class Control : FrameworkElement
    {
        public event MouseButtonEventHandler MouseDoubleClick;
    }

    public class ContentControl : Control
    {
        private object content;

        public object Content
        {
            get => content;
            set
            {
                SetParent(content, null);
                content = value;
                SetParent(content, this);
            }
        }

        internal static void SetParent(object child, DependencyObject parent)
        {
            if (child is FrameworkElement element)
            {
                element.Parent = parent;
            }
        }
    }

    public class UserControl : ContentControl
    {
    }

    public class HeaderedContentControl : ContentControl
    {
    }

    public class Expander : HeaderedContentControl
    {
    }

    public class Button : ButtonBase
    {
    }

    public class CheckBox : ToggleButton
    {
    }

    public class TextBlock : FrameworkElement
    {
    }

    public class ItemsControl : Control
    {
        public ItemCollection Items { get; } = new ItemCollection();
    }

    public class ComboBox : Selector
    {
    }

    public sealed class ItemCollection : CollectionView, IList
    {
        public object this[int index] { get => Inner[index]; set => Inner[index] = value; }

        public int Add(object newItem) => Inner.Add(newItem);

        public void Insert(int insertIndex, object insertItem) => Inner.Insert(insertIndex, insertItem);

        public void Remove(object removeItem) => Inner.Remove(removeItem);

        public void RemoveAt(int removeIndex) => Inner.RemoveAt(removeIndex);

        public void Clear() => Inner.Clear();

        public bool Contains(object containItem) => Inner.Contains(containItem);

        public int IndexOf(object item) => Inner.IndexOf(item);

        public void CopyTo(Array array, int index) => Inner.CopyTo(array, index);

        bool IList.IsFixedSize => false;
        bool IList.IsReadOnly => false;
        bool ICollection.IsSynchronized => false;
        object ICollection.SyncRoot => Inner;
    }

    public abstract class Panel : FrameworkElement
    {
        protected Panel()
        {
            Children = new UIElementCollection(this);
        }

        public UIElementCollection Children { get; }
    }

    public class Grid : Panel
    {
    }

    public class StackPanel : Panel
    {
        public Orientation Orientation { get; set; } = Orientation.Vertical;
    }

    public class UIElementCollection : CollectionBase
    {
        private readonly FrameworkElement owner;

        internal UIElementCollection(FrameworkElement owner)
        {
            this.owner = owner;
        }

        /// <summary>
        /// Null and elements that already have a parent are added as given here; WPF's
        /// UIElementCollection.Add throws for both.
        /// </summary>
        public int Add(UIElement element) => List.Add(element);

        protected override void OnInsertComplete(int index, object value) => ContentControl.SetParent(value, owner);

        protected override void OnRemoveComplete(int index, object value) => ContentControl.SetParent(value, null);
    }

    public class SelectionChangedEventArgs : RoutedEventArgs
    {
        internal SelectionChangedEventArgs(IList removedItems, IList addedItems)
        {
            RemovedItems = removedItems;
            AddedItems = addedItems;
        }

        public IList RemovedItems { get; }

        public IList AddedItems { get; }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}

namespace System.Windows.Controls.Primitives
{
    public abstract class ButtonBase : ContentControl
    {
        public event RoutedEventHandler Click;
    }

    public class ToggleButton : ButtonBase
    {
        public event RoutedEventHandler Checked;
        public event RoutedEventHandler Unchecked;
    }

    public abstract class Selector : ItemsControl
    {
        private int selectedIndex = -1;

        public event SelectionChangedEventHandler SelectionChanged;

        /// <summary>Setting another index raises SelectionChanged, as in WPF.</summary>
        public int SelectedIndex
        {
            get => selectedIndex;
            // Any int is stored here, and changes to Items never move it. WPF rejects indexes
            // below -1 with ArgumentException and updates its selection when items are removed.
            set
            {
                if (value == selectedIndex)
                {
                    return;
                }
                object removed = selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null;
                selectedIndex = value;
                object added = value >= 0 && value < Items.Count ? Items[value] : null;
                SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(
                    removed == null ? new object[0] : new[] { removed }, added == null ? new object[0] : new[] { added }));
            }
        }
    }
}

namespace System.Windows.Data
{
    public class CollectionView : Threading.DispatcherObject, IEnumerable
    {
        internal ArrayList Inner { get; } = new ArrayList();

        public int Count => Inner.Count;

        public IEnumerator GetEnumerator() => Inner.GetEnumerator();
    }
}
