// Stand-in for CarouselView.FormsPlugin.Abstractions: CarouselViewControl. Nothing is drawn and nothing slides.

using System.Collections;
using System.Collections.Specialized;
using Xamarin.Forms;

namespace CarouselView.FormsPlugin.Abstractions
{
    /// <summary>
    /// A carousel: one view per item of ItemsSource, made from ItemTemplate (a DataTemplateSelector is honoured) with
    /// the item as BindingContext, rebuilt when ItemsSource or its collection changes. Position is the shown item.
    /// </summary>
    public class CarouselViewControl : Layout<View>
    {
        public static readonly BindableProperty ItemsSourceProperty = Create<IEnumerable>(nameof(ItemsSource), null,
            (b, o, n) => ((CarouselViewControl)b).OnItemsSourceChanged((IEnumerable)o, (IEnumerable)n));
        public static readonly BindableProperty ItemTemplateProperty = Create<DataTemplate>(nameof(ItemTemplate), null,
            (b, o, n) => ((CarouselViewControl)b).BuildItems());
        /// <summary>
        /// Position changes here only when code or a binding sets it, because nothing can be
        /// swiped; in the library's carousel, swiping to another item also updates it.
        /// </summary>
        public static readonly BindableProperty PositionProperty = Create(nameof(Position), 0, null, BindingMode.TwoWay);
        public static readonly BindableProperty ShowIndicatorsProperty = Create(nameof(ShowIndicators), false);
        public static readonly BindableProperty OrientationProperty = Create(nameof(Orientation), CarouselViewOrientation.Horizontal);

        public IEnumerable ItemsSource { get => (IEnumerable)GetValue(ItemsSourceProperty); set => SetValue(ItemsSourceProperty, value); }
        public DataTemplate ItemTemplate { get => (DataTemplate)GetValue(ItemTemplateProperty); set => SetValue(ItemTemplateProperty, value); }

        /// <summary>Index of the item shown.</summary>
        public int Position { get => (int)GetValue(PositionProperty); set => SetValue(PositionProperty, value); }

        public bool ShowIndicators { get => (bool)GetValue(ShowIndicatorsProperty); set => SetValue(ShowIndicatorsProperty, value); }
        public CarouselViewOrientation Orientation { get => (CarouselViewOrientation)GetValue(OrientationProperty); set => SetValue(OrientationProperty, value); }

        protected override void LayoutChildren(double x, double y, double width, double height)
        {
            // Nothing is drawn, so the children are not placed.
        }

        private static BindableProperty Create<T>(string name, T value, BindableProperty.BindingPropertyChangedDelegate changed = null,
            BindingMode mode = BindingMode.OneWay) =>
            BindableProperty.Create(name, typeof(T), typeof(CarouselViewControl), value, mode, propertyChanged: changed);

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

            BuildItems();
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => BuildItems();

        private void BuildItems()
        {
            Children.Clear();
            foreach (var item in ItemsSource ?? new object[0])
            {
                var template = ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, this) : ItemTemplate;
                if (template?.CreateContent() is View view)
                {
                    view.BindingContext = item;
                    Children.Add(view);
                }
            }
        }
    }

    /// <summary>Direction in which the carousel moves.</summary>
    public enum CarouselViewOrientation
    {
        Horizontal,
        Vertical
    }
}
