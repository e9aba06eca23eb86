// Stand-in for the phone's touch screen and buttons: a person's taps, typing, toggles, picks,
// answers to alerts and the Back button, as calls on the visible page.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;

namespace AndroidStandIn
{
    public static partial class Touch
    {
        internal static readonly BindablePropertyKey FocusKey = (BindablePropertyKey)typeof(VisualElement)
            .GetField("IsFocusedPropertyKey", BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<ListView, List<(Cell Cell, DataTemplate Template)>> s_recycled =
            new System.Runtime.CompilerServices.ConditionalWeakTable<ListView, List<(Cell, DataTemplate)>>();

        /// <summary>
        /// The rows a list shows, each made from its template and bound to its item. A list that
        /// recycles its elements keeps the cell at each position and binds it to the new item, as
        /// the Android renderer does, so what the app set on a cell's views stays.
        /// </summary>
        public static List<Cell> Rows(ListView list)
        {
            var rows = new List<Cell>();
            var items = ((ITemplatedItemsView<Cell>)list).TemplatedItems;
            var kept = list.CachingStrategy == ListViewCachingStrategy.RecycleElement && !list.IsGroupingEnabled ? s_recycled.GetOrCreateValue(list) : null;
            for (int i = 0; i < items.Count; i++)
            {
                var template = kept != null ? items.SelectDataTemplate(items.ListProxy[i]) : null;
                if (kept != null && i < kept.Count && kept[i].Template == template)
                {
                    items.UpdateContent(kept[i].Cell, i);
                    rows.Add(kept[i].Cell);
                    continue;
                }
                rows.Add(items[i]);
                if (kept != null)
                {
                    if (i < kept.Count)
                    {
                        kept[i] = (rows[i], template);
                    }
                    else
                    {
                        kept.Add((rows[i], template));
                    }
                }
            }
            if (kept != null && kept.Count > items.Count)
            {
                kept.RemoveRange(items.Count, kept.Count - items.Count);
            }
            return rows;
        }

        /// <summary>
        /// The view a collection shows for an item, made from its template.
        /// </summary>
        public static View ItemView(ItemsView items, object item)
        {
            var template = items.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, items) : items.ItemTemplate;
            if (template?.CreateContent() is View view)
            {
                view.BindingContext = item;
                view.Parent = items;
                return view;
            }
            return new Label { Text = item?.ToString() };
        }

        /// <summary>
        /// The visible elements under a root, in screen order: list rows as their cells.
        /// </summary>
        public static IEnumerable<Element> Walk(Element root)
        {
            if (root == null || root is VisualElement v && !v.IsVisible)
            {
                yield break;
            }
            yield return root;
            IEnumerable<Element> children;
            switch (root)
            {
                case ListView list:
                    children = Rows(list);
                    break;
                case ItemsView items when items.ItemsSource != null:
                    children = items.ItemsSource.Cast<object>().Select(i => (Element)ItemView(items, i)).ToList();
                    break;
                case ViewCell cell:
                    children = new Element[] { cell.View };
                    break;
                case ContentPage page when page.ControlTemplate == null:
                    children = new Element[] { page.Content };
                    break;
                default:
                    children = ((IElementController)root).LogicalChildren.ToList();
                    break;
            }
            foreach (var child in children)
            {
                foreach (var e in Walk(child))
                {
                    yield return e;
                }
            }
        }

        /// <summary>
        /// What a finger on the element lands on when something that takes taps lies over it: a
        /// later child of an enclosing grid (a clear box or button over a label). The grid is laid
        /// out phone-wide and the element's centre hit-tested.
        /// </summary>
        internal static View CoverOf(Element e)
        {
            for (var p = e as View; p?.Parent is View parent; p = parent)
            {
                if (!(parent is Grid grid))
                {
                    continue;
                }
                var later = grid.Children.Skip(grid.Children.IndexOf(p) + 1)
                    .Where(c => c.IsVisible && c.IsEnabled && !c.InputTransparent
                        && (c is Button || c is ImageButton || c.GestureRecognizers.OfType<TapGestureRecognizer>().Any())).ToList();
                if (later.Count == 0)
                {
                    continue;
                }
                // The grid is laid out at a fixed width of 360, with no real screen behind it,
                // unlike a phone, where the width comes from the display; on a screen of another
                // width a different later child may lie over the element's centre, so the hit
                // found here can differ from a real finger's.
                grid.Layout(new Rectangle(0, 0, 360, grid.Measure(360, double.PositiveInfinity).Request.Height));
                var centre = ((View)e).Bounds.Center;
                for (var q = e.Parent; q != grid; q = q.Parent)
                {
                    centre = centre.Offset(((VisualElement)q).X, ((VisualElement)q).Y);
                }
                var cover = later.LastOrDefault(c => c.Bounds.Contains(centre));
                if (cover != null)
                {
                    return cover;
                }
            }
            return null;
        }

        internal static bool Is(string a, string b) => a != null && string.Equals(a.Trim(), b.Trim(), StringComparison.OrdinalIgnoreCase);

        internal static string TextOf(Element e)
        {
            switch (e)
            {
                case Label l:
                    return l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text;
                case Button b:
                    return b.Text;
                case Image i:
                    return Screen.ImageName(i.Source);
                case ImageButton ib:
                    return Screen.ImageName(ib.Source);
                default:
                    return null;
            }
        }

        /// <summary>
        /// Whether the element is a row: a list cell, a collection item or a third-party list's row.
        /// </summary>
        internal static bool IsRow(Element e) => e is Cell || e.Parent is ItemsView || IsRowOfControl(e);

        /// <summary>
        /// The row an element sits in, if any.
        /// </summary>
        internal static Element RowOf(Element e)
        {
            for (var p = e; p != null; p = p.Parent)
            {
                if (IsRow(p))
                {
                    return p;
                }
            }
            return null;
        }
    }

    public sealed partial class Phone
    {
        /// <summary>
        /// Taps a button, a tappable label or image, a list row, a toolbar or menu item, or a tab,
        /// found by its text, image name or x:Name. Returns what was tapped, or why nothing was.
        /// </summary>
        public string Tap(string target)
        {
            if (Alerts.Count > 0)
            {
                return "an alert is open: answer it first";
            }
            string result = null;
            Do(() => result = TapOnLoop(target));
            return result;
        }

        private string TapOnLoop(string target)
        {
            Page top = TopPage;
            var flyout = FindFlyout(top);
            if (flyout != null && !flyout.IsPresented && Touch.Is("menu", target))
            {
                flyout.IsPresented = true;
                return "opened the menu";
            }
            for (Page p = top; p != null;)
            {
                if (p is MultiPage<Page> multi)
                {
                    var tab = multi.Children.FirstOrDefault(c => Touch.Is(c.Title, target));
                    if (tab != null)
                    {
                        multi.CurrentPage = tab;
                        return $"tab {tab.Title}";
                    }
                }
                p = p is NavigationPage nav ? nav.CurrentPage : p is FlyoutPage f ? (f.IsPresented ? null : f.Detail) : p is MultiPage<Page> m ? m.CurrentPage : null;
            }
            var page = CurrentPage;
            var item = page?.ToolbarItems.FirstOrDefault(t => Touch.Is(t.Text, target) || Touch.Is(Screen.ImageName(t.IconImageSource), target));
            if (item != null)
            {
                ((IMenuItemController)item).Activate();
                return $"toolbar {target}";
            }
            var elements = Touch.Walk(page).ToList();
            foreach (var e in elements)
            {
                if (!(Touch.Is(Touch.TextOf(e), target) || Touch.Is(e.StyleId, target)))
                {
                    continue;
                }
                var inRow = Touch.RowOf(e);
                if (inRow != null)
                {
                    Attach(inRow);
                }
                var hit = Touch.CoverOf(e) ?? e;
                if (hit is Button || hit is ImageButton)
                {
                    if (!((VisualElement)hit).IsEnabled)
                    {
                        return $"{target} is disabled";
                    }
                    ((IButtonController)hit).SendClicked();
                    return $"{(hit is Button ? "button" : "image button")} {target}";
                }
                var row = Touch.RowOf(hit);
                if (Touch.TapControl(hit))
                {
                    return $"{target}";
                }
                var tap = TapOf(hit, row);
                if (tap != null)
                {
                    tap.SendTapped(TapOwner(hit, tap));
                    return $"tapped {target}";
                }
                if (row != null && TapRow(row))
                {
                    return $"row {Screen.RowText(row)}";
                }
            }
            foreach (var row in elements.Where(Touch.IsRow))
            {
                if (Screen.RowText(row).IndexOf(target, StringComparison.OrdinalIgnoreCase) >= 0 && TapRow(row))
                {
                    return $"row {Screen.RowText(row)}";
                }
            }
            return $"nothing to tap called {target}";
        }

        private static TapGestureRecognizer TapOf(Element e, Element row)
        {
            for (var p = e; p != null; p = p.Parent)
            {
                if (p is View view && view.IsEnabled)
                {
                    var tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().FirstOrDefault();
                    if (tap != null)
                    {
                        return tap;
                    }
                }
                if (p == row || p is Page || p is ListView)
                {
                    break;
                }
            }
            return null;
        }

        private static View TapOwner(Element e, TapGestureRecognizer tap)
        {
            for (var p = e; p != null; p = p.Parent)
            {
                if (p is View view && view.GestureRecognizers.Contains(tap))
                {
                    return view;
                }
            }
            return null;
        }

        private bool TapRow(Element row)
        {
            switch (row)
            {
                case Cell cell when cell.Parent is ListView list:
                    if (!list.IsEnabled)
                    {
                        return false;
                    }
                    Attach(cell);
                    list.NotifyRowTapped(Touch.Rows(list).FindIndex(c => c.BindingContext == cell.BindingContext), cell);
                    return true;
                case View view when view.Parent is SelectableItemsView items:
                    if (items.SelectionMode == SelectionMode.None)
                    {
                        return false;
                    }
                    items.SelectedItem = view.BindingContext;
                    return true;
                default:
                    return Touch.TapRowOfControl(row);
            }
        }

        private static FlyoutPage FindFlyout(Page page)
        {
            while (page != null)
            {
                if (page is FlyoutPage flyout)
                {
                    return flyout;
                }
                page = page is NavigationPage nav ? nav.CurrentPage : null;
            }
            return null;
        }

        /// <summary>
        /// Types into an entry found by x:Name or placeholder.
        /// </summary>
        public string Type(string name, string text)
        {
            string result = null;
            Do(() =>
            {
                var entry = Touch.Walk(CurrentPage).OfType<InputView>()
                    .FirstOrDefault(e => Touch.Is(e.StyleId, name) || Touch.Is((e as Entry)?.Placeholder ?? (e as Editor)?.Placeholder, name));
                if (entry == null)
                {
                    result = $"no entry called {name}";
                    return;
                }
                ((IVisualElementController)entry).SetValueFromRenderer(Touch.FocusKey, true);
                // The whole text arrives in one assignment that replaces what the entry held, so
                // the app sees a single TextChanged, unlike a keyboard, which changes the text a
                // key at a time and raises TextChanged for each key.
                entry.Text = text;
                ((IVisualElementController)entry).SetValueFromRenderer(Touch.FocusKey, false);
                result = $"typed into {name}";
            });
            return result;
        }

        /// <summary>
        /// Toggles a switch found by x:Name, or the switch in the list row that shows the text (the
        /// first after that text, if the row has it as a label's whole text); a switch with a
        /// renderer is toggled through its native control, as a finger does.
        /// </summary>
        public string Toggle(string target)
        {
            string result = null;
            Do(() =>
            {
                var elements = Touch.Walk(CurrentPage).ToList();
                var toggle = elements.FirstOrDefault(e => (e is Switch || e is CheckBox) && Touch.Is(e.StyleId, target))
                    ?? elements.Where(Touch.IsRow)
                        .Where(r => Screen.RowText(r).IndexOf(target, StringComparison.OrdinalIgnoreCase) >= 0)
                        .Select(r => Touch.Walk(r).ToList())
                        .Select(row => row.Skip(Math.Max(0, row.FindIndex(e => Touch.Is(Touch.TextOf(e), target)))).Concat(row)
                            .FirstOrDefault(e => e is Switch || e is CheckBox)).FirstOrDefault();
                switch (toggle)
                {
                    case Switch sw when sw.IsEnabled:
                        Attach(Touch.RowOf(sw) ?? sw);
                        if (RendererOf(sw) is ViewRenderer<Switch, Android.Widget.Switch> renderer && renderer.Control != null)
                        {
                            renderer.Control.Checked = !renderer.Control.Checked;
                        }
                        else
                        {
                            sw.IsToggled = !sw.IsToggled;
                        }
                        result = $"switch {target} {(sw.IsToggled ? "on" : "off")}";
                        break;
                    case CheckBox box when box.IsEnabled:
                        box.IsChecked = !box.IsChecked;
                        result = $"checkbox {target} {(box.IsChecked ? "on" : "off")}";
                        break;
                    default:
                        result = $"no switch called {target}";
                        break;
                }
            });
            return result;
        }

        /// <summary>
        /// Picks an item of a picker (shown, or with its dialog open) found by x:Name or title, or a
        /// date ("yyyy-MM-dd").
        /// </summary>
        public string Pick(string name, string value)
        {
            string result = null;
            Do(() =>
            {
                var elements = Touch.Walk(CurrentPage).ToList();
                var picker = elements.OfType<Picker>().Append(OpenPicker).FirstOrDefault(p => p != null && (Touch.Is(p.StyleId, name) || Touch.Is(p.Title, name)));
                if (picker != null)
                {
                    var items = picker.Items.ToList();
                    int index = items.FindIndex(i => Touch.Is(i, value));
                    if (index < 0)
                    {
                        index = items.FindIndex(i => i.IndexOf(value, StringComparison.OrdinalIgnoreCase) >= 0);
                    }
                    if (index < 0)
                    {
                        result = $"{name} has no item {value}";
                        return;
                    }
                    // A person's tap opens the dialog (focus) and choosing closes it.
                    ((IVisualElementController)picker).SetValueFromRenderer(Touch.FocusKey, true);
                    picker.SelectedIndex = index;
                    ((IVisualElementController)picker).SetValueFromRenderer(Touch.FocusKey, false);
                    OpenPicker = null;
                    result = $"picked {items[index]}";
                    return;
                }
                var date = elements.OfType<DatePicker>().FirstOrDefault(p => Touch.Is(p.StyleId, name));
                if (date != null && DateTime.TryParse(value, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out var day))
                {
                    date.Date = day;
                    result = $"picked {day:yyyy-MM-dd}";
                    return;
                }
                result = Touch.PickControl(elements, name, value) ?? $"no picker called {name}";
            });
            return result;
        }

        /// <summary>
        /// Pulls the page's list down from its top, which refreshes a list that allows it.
        /// </summary>
        public string Refresh()
        {
            string result = null;
            Do(() =>
            {
                var list = Touch.Walk(CurrentPage).OfType<ListView>().FirstOrDefault(l => l.IsEnabled && l.IsPullToRefreshEnabled);
                if (list == null)
                {
                    result = "nothing to pull down";
                    return;
                }
                ((IListViewController)list).SendRefreshing();
                result = $"pulled {list.StyleId ?? "the list"} down";
            });
            return result;
        }

        /// <summary>
        /// Answers the open alert with one of its buttons.
        /// </summary>
        public string Answer(string button)
        {
            if (Alerts.Count == 0)
            {
                return "no alert is open";
            }
            var alert = Alerts.Peek();
            bool? accept = Touch.Is(alert.Args.Accept, button) ? true : Touch.Is(alert.Args.Cancel, button) ? false : (bool?)null;
            if (accept == null)
            {
                return $"the alert has no button {button}";
            }
            Alerts.Dequeue();
            Do(() => alert.Args.SetResult(accept.Value));
            return $"answered {button}";
        }

        /// <summary>
        /// The Back button: closes an open alert, picker dialog or menu, else asks the top page.
        /// </summary>
        public string Back()
        {
            if (Alerts.Count > 0)
            {
                var alert = Alerts.Dequeue();
                Do(() => alert.Args.SetResult(false));
                return "closed the alert";
            }
            if (OpenPicker != null)
            {
                var picker = OpenPicker;
                OpenPicker = null;
                Do(() => ((IVisualElementController)picker).SetValueFromRenderer(Touch.FocusKey, false));
                return "closed the picker";
            }
            string result = "back";
            Do(() =>
            {
                Page top = TopPage;
                var flyout = FindFlyout(top);
                if (flyout != null && flyout.IsPresented)
                {
                    flyout.IsPresented = false;
                    result = "closed the menu";
                }
                else if (top?.SendBackButtonPressed() != true)
                {
                    result = "back: nothing to go back to";
                }
            });
            return result;
        }

        /// <summary>
        /// Lets time pass: the app runs for up to half a minute of real time, and the rest of the
        /// time is skipped ahead on the phone's clock.
        /// </summary>
        public void Wait(double seconds)
        {
            var real = Math.Min(seconds, 30);
            Loop.RunFor(TimeSpan.FromSeconds(real));
            if (seconds > real)
            {
                Loop.Skip(TimeSpan.FromSeconds(seconds - real));
            }
            Settle();
        }

        public string ScreenText() => Screen.Dump(this);
    }
}
