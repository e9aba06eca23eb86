// Stand-in for Syncfusion.SfListView.XForms: SfListView, with TapItem/SwipeItem for the finger. Nothing is drawn.

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace Syncfusion.ListView.XForms
{
    /// <summary>
    /// A list whose rows are built from ItemTemplate (a DataTemplateSelector is honoured), one per item of
    /// ItemsSource, with the item as BindingContext. The rows are rebuilt when ItemsSource or its collection changes.
    /// </summary>
    public class SfListView : Grid
    {
        public static readonly BindableProperty ItemsSourceProperty = Create<IEnumerable>(nameof(ItemsSource), null,
            (b, o, n) => ((SfListView)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = Create<DataTemplate>(nameof(ItemTemplate), null,
            (b, o, n) => ((SfListView)b).BuildRows());
        public static readonly BindableProperty RightSwipeTemplateProperty = Create<DataTemplate>(nameof(RightSwipeTemplate), null);
        public static readonly BindableProperty SelectedItemProperty = Create<object>(nameof(SelectedItem), null);
        public static readonly BindableProperty SelectionModeProperty = Create(nameof(SelectionMode), SelectionMode.Single);
        public static readonly BindableProperty SelectionBackgroundColorProperty = Create(nameof(SelectionBackgroundColor), Color.Default);
        public static readonly BindableProperty ItemSizeProperty = Create(nameof(ItemSize), 48.0);
        public static readonly BindableProperty AllowSwipingProperty = Create(nameof(AllowSwiping), false);
        public static readonly BindableProperty SwipeOffsetProperty = Create(nameof(SwipeOffset), 0.0);
        public static readonly BindableProperty SwipeThresholdProperty = Create(nameof(SwipeThreshold), 0.0);

        /// <summary>Raised when a tap changes the selection (never in SelectionMode.None).</summary>
        public event EventHandler<ItemSelectionChangedEventArgs> SelectionChanged;

        /// <summary>Raised when the swipe of a row ends.</summary>
        public event EventHandler<SwipeEndedEventArgs> SwipeEnded;

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        /// <summary>The view shown behind a row swiped from the right; kept, not built.</summary>
        public DataTemplate RightSwipeTemplate { get => (DataTemplate)GetValue(RightSwipeTemplateProperty); set => SetValue(RightSwipeTemplateProperty, value); }

        /// <summary>The selected item, or null. Setting it raises no event.</summary>
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        public SelectionMode SelectionMode { get => (SelectionMode)GetValue(SelectionModeProperty); set => SetValue(SelectionModeProperty, value); }
        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
        public double ItemSize { get => (double)GetValue(ItemSizeProperty); set => SetValue(ItemSizeProperty, value); }
        public bool AllowSwiping { get => (bool)GetValue(AllowSwipingProperty); set => SetValue(AllowSwipingProperty, value); }
        public double SwipeOffset { get => (double)GetValue(SwipeOffsetProperty); set => SetValue(SwipeOffsetProperty, value); }
        public double SwipeThreshold { get => (double)GetValue(SwipeThresholdProperty); set => SetValue(SwipeThresholdProperty, value); }

        /// <summary>Stand-in only: the item whose row is swiped open, or null.</summary>
        public object SwipedItem { get; private set; }

        /// <summary>Closes the swiped row.</summary>
        public void ResetSwipe(bool animate = true)
        {
            SwipedItem = null;
        }

        /// <summary>
        /// Stand-in only: what the phone's touch calls when a row is tapped. Selects per SelectionMode, updates
        /// SelectedItem and raises SelectionChanged with the added and removed items.
        /// </summary>
        public void TapItem(object item)
        {
            var old = SelectedItem;
            if (SelectionMode == SelectionMode.None || (SelectionMode == SelectionMode.Single && Equals(old, item)))
            {
                return;
            }

            var args = new ItemSelectionChangedEventArgs();
            if (old != null)
            {
                args.RemovedItems.Add(old);
            }

            SelectedItem = Equals(old, item) ? null : item;
            if (SelectedItem != null)
            {
                args.AddedItems.Add(item);
            }

            SelectionChanged?.Invoke(this, args);
        }

        /// <summary>
        /// Stand-in only: what the phone's touch calls when the swipe of a row ends at offset (limited to
        /// SwipeOffset; shorter than SwipeThreshold, the row closes again). Raises SwipeEnded.
        /// </summary>
        public void SwipeItem(object item, double offset)
        {
            if (AllowSwiping)
            {
                offset = Math.Sign(offset) * Math.Min(Math.Abs(offset), SwipeOffset);
                SwipedItem = Math.Abs(offset) < SwipeThreshold ? null : item;
                SwipeEnded?.Invoke(this, new SwipeEndedEventArgs { ItemData = item, SwipeOffset = offset });
            }
        }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Nothing is drawn, so the children are not placed.
        }

        private static BindableProperty Create<T>(string name, T value, BindableProperty.BindingPropertyChangedDelegate changed = null) =>
            BindableProperty.Create(name, typeof(T), typeof(SfListView), value, propertyChanged: changed);

        private void OnItemsSourceChanged(IEnumerable oldItems, IEnumerable newItems)
        {
            if (oldItems is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnCollectionChanged;
            }

            if (newItems is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnCollectionChanged;
            }

            BuildRows();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildRows();

        private void BuildRows()
        {
            Children.Clear();
            foreach (var item in ItemsSource ?? new object[0])
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                var content = template?.CreateContent();
                if (((content as ViewCell)?.View ?? content as View) is View row)
                {
                    row.BindingContext = item;
                    Children.Add(row);
                }
            }
        }
    }

    /// <summary>Which taps select a row.</summary>
    public enum SelectionMode
    {
        /// <summary>No row is ever selected.</summary>
        None,
        /// <summary>A tap selects its row; tapping the selected row keeps it selected.</summary>
        Single,
        /// <summary>A tap selects its row; tapping the selected row deselects it.</summary>
        SingleDeselect
    }

    /// <summary>Data of SfListView.SelectionChanged.</summary>
    public class ItemSelectionChangedEventArgs : EventArgs
    {
        public IList<object> AddedItems { get; } = new List<object>();
        public IList<object> RemovedItems { get; } = new List<object>();
    }

    /// <summary>Data of SfListView.SwipeEnded: the item of the swiped row and how far it was swiped.</summary>
    public class SwipeEndedEventArgs : EventArgs
    {
        public object ItemData { get; set; }
        public double SwipeOffset { get; set; }
    }
}
