// Stand-in for the third-party controls' Android renderers: how the phone's screen shows the
// list, chart, gauge, picker, radio button, carousel and SVG image, and how a touch reaches them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Linq;
using System.Text;
using CarouselView.FormsPlugin.Abstractions;
using FFImageLoading.Svg.Forms;
using Syncfusion.ListView.XForms;
using Syncfusion.SfChart.XForms;
using Syncfusion.SfGauge.XForms;
using Syncfusion.SfPicker.XForms;
using Syncfusion.XForms.Buttons;
using Xamarin.Forms;

namespace AndroidStandIn
{
    public static partial class Screen
    {
        private static bool DumpControl(Element e, StringBuilder sb, int depth)
        {
            string id = Id(e);
            switch (e)
            {
                case SfRadioButton radio:
                    Line(sb, depth, $"Radio{id}: {(radio.IsChecked ? "(x)" : "( )")} {radio.Text}");
                    return true;
                case SfListView list:
                    var rows = list.Children.Where(r => r.IsVisible).ToList();
                    Line(sb, depth, $"List{id}: {rows.Count} row(s)");
                    for (int i = 0; i < rows.Count; i++)
                    {
                        Line(sb, depth + 1, $"[{i}]{(list.SelectedItem != null && Equals(list.SelectedItem, rows[i].BindingContext) ? "*" : "")} {RowText(rows[i])}");
                    }
                    return true;
                case SfChart chart:
                    Line(sb, depth, $"Chart{id}:");
                    foreach (var series in chart.Children.OfType<ChartSeries>())
                    {
                        Line(sb, depth + 1, $"{series.GetType().Name} {series.Label}: " +
                            string.Join(", ", series.Points().Select(p => $"{Value(p.x)}={Value(p.y)}")));
                    }
                    return true;
                case MarkerPointer marker:
                    Line(sb, depth, $"Dial{id}: {marker.Value:0.#}");
                    return true;
                // Pointers other than markers, such as needle or range pointers, take no line and
                // end the walk, so a gauge shows only its marker values, though a real gauge draws
                // every pointer.
                case Pointer _:
                    return true;
                case SfPicker picker:
                    if (picker.IsOpen)
                    {
                        Line(sb, depth, $"Picker{id} (open): {Value(picker.SelectedItem)}");
                    }
                    return true;
                case CarouselViewControl carousel:
                    var items = carousel.Children;
                    Line(sb, depth, $"Carousel{id}: {carousel.Position + 1} of {items.Count}");
                    if (carousel.Position >= 0 && carousel.Position < items.Count)
                    {
                        DumpView(items[carousel.Position], sb, depth + 1);
                    }
                    return true;
                case SvgCachedImage svg:
                    var name = ImageName(svg.Source);
                    if (name != null)
                    {
                        Line(sb, depth, $"Image{id}: {name}");
                    }
                    return true;
            }
            return false;
        }

        private static string Value(object value)
        {
            switch (value)
            {
                case null:
                    return "";
                case DateTime date:
                    return date.ToString("MMM d", CultureInfo.InvariantCulture);
                case double d:
                    return d.ToString("0.##", CultureInfo.InvariantCulture);
                case float f:
                    return f.ToString("0.##", CultureInfo.InvariantCulture);
                case string s:
                    return s;
                case IEnumerable list:
                    return string.Join(" ", list.Cast<object>().Select(Value));
                default:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }
    }

    public static partial class Touch
    {
        internal static bool IsRowOfControl(Element e) => e.Parent is SfListView;

        internal static bool TapRowOfControl(Element row)
        {
            if (row.Parent is SfListView list)
            {
                list.TapItem(row.BindingContext);
                return true;
            }
            return false;
        }

        internal static bool TapControl(Element e)
        {
            if (e is SfRadioButton radio)
            {
                radio.Tap();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Picks in a picker (a column's item each, e.g. "7 30 PM") and presses its OK, or drags
        /// a dial's marker to a value.
        /// </summary>
        internal static string PickControl(List<Element> elements, string name, string value)
        {
            var target = elements.FirstOrDefault(e => Is(e.StyleId, name));
            switch (target)
            {
                case SfPicker picker:
                    if (picker.PickerMode == PickerMode.Dialog && !picker.IsOpen)
                    {
                        return $"{name} is closed: tap what opens it first";
                    }
                    var items = ((IEnumerable)picker.ItemsSource)?.Cast<object>().ToList() ?? new List<object>();
                    if (items.Count > 0 && items.All(i => i is IList))
                    {
                        var tokens = value.Split(new[] { ' ', ':' }, StringSplitOptions.RemoveEmptyEntries);
                        if (tokens.Length != items.Count)
                        {
                            return $"{name} takes {items.Count} parts";
                        }
                        var chosen = new ObservableCollection<object>();
                        for (int c = 0; c < items.Count; c++)
                        {
                            var match = ((IList)items[c]).Cast<object>().FirstOrDefault(i => Same(i, tokens[c]));
                            if (match == null)
                            {
                                return $"{name} has no {tokens[c]}";
                            }
                            chosen.Add(match);
                        }
                        picker.SelectedItem = chosen;
                    }
                    else
                    {
                        var match = items.FirstOrDefault(i => Same(i, value));
                        if (match == null)
                        {
                            return $"{name} has no item {value}";
                        }
                        picker.SelectedItem = match;
                    }
                    picker.PressOk();
                    return $"picked {value}";
                case MarkerPointer marker:
                    marker.Drag(double.Parse(value, CultureInfo.InvariantCulture));
                    return $"dragged {name} to {marker.Value:0.#}";
            }
            return null;
        }

        private static bool Same(object item, string token)
        {
            var text = Convert.ToString(item, CultureInfo.InvariantCulture)?.Trim();
            return Is(text, token) || int.TryParse(text, out var a) && int.TryParse(token, out var b) && a == b;
        }
    }
}
