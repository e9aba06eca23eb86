// Stand-in for Syncfusion.SfPicker.XForms: SfPicker, with PressOk/PressCancel for the dialog's buttons.

using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using Xamarin.Forms;

namespace Syncfusion.SfPicker.XForms
{
    /// <summary>
    /// A picker. ItemsSource is a list of items (SelectedIndex an int, SelectedItem an item) or a list of columns,
    /// each a list (SelectedIndex and SelectedItem then an ObservableCollection&lt;object&gt;, one entry a column).
    /// Setting either selection, or changing the SelectedIndex collection in place, updates the other.
    /// </summary>
    public class SfPicker : View
    {
        public static readonly BindableProperty ItemsSourceProperty = Create<object>(nameof(ItemsSource), null,
            (b, o, n) => ((SfPicker)b).SyncFromIndex());
        public static readonly BindableProperty SelectedIndexProperty = Create<object>(nameof(SelectedIndex), null,
            (b, o, n) => ((SfPicker)b).OnSelectedIndexChanged(o, n));
        public static readonly BindableProperty SelectedItemProperty = Create<object>(nameof(SelectedItem), null,
            (b, o, n) => ((SfPicker)b).SyncFromItem(), BindingMode.TwoWay);
        public static readonly BindableProperty IsOpenProperty = Create(nameof(IsOpen), false,
            (b, o, n) => ((SfPicker)b).OnIsOpenChanged((bool)n), BindingMode.TwoWay);
        public static readonly BindableProperty PickerModeProperty = Create(nameof(PickerMode), PickerMode.Default);
        public static readonly BindableProperty PickerHeightProperty = Create(nameof(PickerHeight), 400.0);
        public static readonly BindableProperty PickerWidthProperty = Create(nameof(PickerWidth), 300.0);
        public static readonly BindableProperty ShowColumnHeaderProperty = Create(nameof(ShowColumnHeader), false);
        public static readonly BindableProperty ShowFooterProperty = Create(nameof(ShowFooter), false);
        public static readonly BindableProperty ShowHeaderProperty = Create(nameof(ShowHeader), true);
        public static readonly BindableProperty EnableLoopingProperty = Create(nameof(EnableLooping), false);
        public static readonly BindableProperty BorderColorProperty = Create(nameof(BorderColor), Color.Default);
        public static readonly BindableProperty CancelButtonTextColorProperty = Create(nameof(CancelButtonTextColor), Color.Default);
        public static readonly BindableProperty OKButtonTextColorProperty = Create(nameof(OKButtonTextColor), Color.Default);
        public static readonly BindableProperty SelectionBackgroundColorProperty = Create(nameof(SelectionBackgroundColor), Color.Default);
        public static readonly BindableProperty SelectedItemTextColorProperty = Create(nameof(SelectedItemTextColor), Color.Default);

        private bool _syncing;
        private object _openIndex;
        private object _openItem;

        /// <summary>Raised by the dialog's OK button, which closes the picker.</summary>
        public event EventHandler<SelectionChangedEventArgs> OkButtonClicked;

        /// <summary>Raised by the dialog's Cancel button, which closes the picker and restores the selection of the opening.</summary>
        public event EventHandler<SelectionChangedEventArgs> CancelButtonClicked;

        public object ItemsSource { get => GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public object SelectedIndex { get => GetValue(SelectedIndexProperty); set => SetValue(SelectedIndexProperty, value); }
        public object SelectedItem { get => GetValue(SelectedItemProperty); set => SetValue(SelectedItemProperty, value); }

        /// <summary>Whether the dialog is open.</summary>
        public bool IsOpen { get => (bool)GetValue(IsOpenProperty); set => SetValue(IsOpenProperty, value); }

        public PickerMode PickerMode { get => (PickerMode)GetValue(PickerModeProperty); set => SetValue(PickerModeProperty, value); }
        public double PickerHeight { get => (double)GetValue(PickerHeightProperty); set => SetValue(PickerHeightProperty, value); }
        public double PickerWidth { get => (double)GetValue(PickerWidthProperty); set => SetValue(PickerWidthProperty, value); }
        public bool ShowColumnHeader { get => (bool)GetValue(ShowColumnHeaderProperty); set => SetValue(ShowColumnHeaderProperty, value); }
        public bool ShowFooter { get => (bool)GetValue(ShowFooterProperty); set => SetValue(ShowFooterProperty, value); }
        public bool ShowHeader { get => (bool)GetValue(ShowHeaderProperty); set => SetValue(ShowHeaderProperty, value); }
        public bool EnableLooping { get => (bool)GetValue(EnableLoopingProperty); set => SetValue(EnableLoopingProperty, value); }
        public Color BorderColor { get => (Color)GetValue(BorderColorProperty); set => SetValue(BorderColorProperty, value); }
        public Color CancelButtonTextColor { get => (Color)GetValue(CancelButtonTextColorProperty); set => SetValue(CancelButtonTextColorProperty, value); }
        public Color OKButtonTextColor { get => (Color)GetValue(OKButtonTextColorProperty); set => SetValue(OKButtonTextColorProperty, value); }
        public Color SelectionBackgroundColor { get => (Color)GetValue(SelectionBackgroundColorProperty); set => SetValue(SelectionBackgroundColorProperty, value); }
        public Color SelectedItemTextColor { get => (Color)GetValue(SelectedItemTextColorProperty); set => SetValue(SelectedItemTextColorProperty, value); }

        /// <summary>
        /// Stand-in only: what the phone's touch calls on the dialog's OK button. Closes and raises OkButtonClicked.
        /// </summary>
        public void PressOk()
        {
            if (IsOpen)
            {
                IsOpen = false;
                OkButtonClicked?.Invoke(this, new SelectionChangedEventArgs(_openItem, SelectedItem));
            }
        }

        /// <summary>
        /// Stand-in only: what the phone's touch calls on the dialog's Cancel button. Closes, restores the selection
        /// of the opening and raises CancelButtonClicked.
        /// </summary>
        public void PressCancel()
        {
            if (IsOpen)
            {
                IsOpen = false;
                SelectedIndex = _openIndex is IEnumerable indices ? new ObservableCollection<object>(indices.Cast<object>()) : _openIndex;
                CancelButtonClicked?.Invoke(this, new SelectionChangedEventArgs(_openItem, SelectedItem));
            }
        }

        private static BindableProperty Create<T>(string name, T value, BindableProperty.BindingPropertyChangedDelegate changed = null,
            BindingMode mode = BindingMode.OneWay) =>
            BindableProperty.Create(name, typeof(T), typeof(SfPicker), value, mode, propertyChanged: changed);

        private static object At(IList list, object index) => index is int i && i >= 0 && i < (list?.Count ?? 0) ? list[i] : null;

        private IList Items() => (ItemsSource as IEnumerable)?.Cast<object>().ToList();

        // The columns when ItemsSource is a list of lists, else null.
        private IList[] Columns()
        {
            var items = Items()?.Cast<object>();
            return items?.Any() == true && items.All(i => i is IList) ? items.Cast<IList>().ToArray() : null;
        }

        private void OnIsOpenChanged(bool open)
        {
            if (open)
            {
                _openIndex = SelectedIndex is IEnumerable indices ? indices.Cast<object>().ToList() : SelectedIndex;
                _openItem = SelectedItem;
            }
        }

        private void OnSelectedIndexChanged(object oldIndex, object newIndex)
        {
            if (oldIndex is INotifyCollectionChanged oldCollection)
            {
                oldCollection.CollectionChanged -= OnIndicesChanged;
            }

            if (newIndex is INotifyCollectionChanged newCollection)
            {
                newCollection.CollectionChanged += OnIndicesChanged;
            }

            SyncFromIndex();
        }

        private void OnIndicesChanged(object sender, NotifyCollectionChangedEventArgs e) => SyncFromIndex();

        private void SyncFromIndex()
        {
            var columns = Columns();
            var item = columns == null ? At(Items(), SelectedIndex)
                : SelectedIndex is IEnumerable indices
                    ? new ObservableCollection<object>(indices.Cast<object>().Select((index, c) => At(columns.ElementAtOrDefault(c), index)))
                    : null;
            Sync(() => SelectedItem = item);
        }

        private void SyncFromItem()
        {
            var columns = Columns();
            var index = columns == null ? (object)Items()?.IndexOf(SelectedItem)
                : SelectedItem is IEnumerable items
                    ? new ObservableCollection<object>(items.Cast<object>().Select((item, c) => (object)(columns.ElementAtOrDefault(c)?.IndexOf(item) ?? -1)))
                    : null;
            Sync(() => SelectedIndex = index);
        }

        private void Sync(Action action)
        {
            if (!_syncing)
            {
                _syncing = true;
                try
                {
                    action();
                }
                finally
                {
                    _syncing = false;
                }
            }
        }
    }

    /// <summary>How the picker shows: in place, or as a dialog opened with IsOpen.</summary>
    public enum PickerMode
    {
        Default,
        Dialog
    }

    /// <summary>Data of the OK and Cancel button events: the selection at the opening and now.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        public SelectionChangedEventArgs(object oldValue, object newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }

        public object OldValue { get; }
        public object NewValue { get; }
    }
}
