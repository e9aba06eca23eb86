// Stand-in for the phone's screen: what a person would read on the visible page, as text, one line
// a readable element (the status bar, navigation, tabs, the flyout when open, the page's title,
// toolbar, labels, entries, buttons, switches, pickers, images, list rows, and an open picker
// dialog or alert).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Xamarin.Forms;

namespace AndroidStandIn
{
    public static partial class Screen
    {
        public static string Dump(Phone phone)
        {
            var sb = new StringBuilder();
            var app = phone.App;
            if (app == null)
            {
                return "(the app is not running)\n";
            }
            var bar = phone.Activity?.Window.StatusBarColor;
            if (bar != null)
            {
                sb.AppendLine($"[status bar {bar}]");
            }
            var modals = app.MainPage?.Navigation.ModalStack;
            if (modals != null && modals.Count > 0)
            {
                sb.AppendLine($"(modal {modals.Count} over {Describe(app.MainPage)})");
            }
            DumpPage(phone.TopPage, sb, 0);
            if (phone.OpenPicker != null)
            {
                sb.AppendLine($"Picker dialog{Id(phone.OpenPicker)}: {string.Join(" | ", phone.OpenPicker.Items)}");
            }
            foreach (var alert in phone.Alerts)
            {
                sb.AppendLine($"Alert: \"{alert.Args.Title}\" {alert.Args.Message} " +
                    string.Join(" ", new[] { alert.Args.Accept, alert.Args.Cancel }.Where(b => b != null).Select(b => $"[{b}]")));
            }
            foreach (var thrown in phone.Loop.Errors)
            {
                var error = thrown;
                while (error.InnerException != null)
                {
                    error = error.InnerException;
                }
                sb.AppendLine($"!! the app threw {error.GetType().Name}: {error.Message}");
            }
            return sb.ToString();
        }

        internal static string Describe(Page p) => p == null ? "-" : $"{p.GetType().Name}{(string.IsNullOrEmpty(p.Title) ? "" : $" \"{p.Title}\"")}";

        private static string Id(Element e) => string.IsNullOrEmpty(e.StyleId) ? "" : "#" + e.StyleId;

        private static void Line(StringBuilder sb, int depth, string text) => sb.Append(' ', depth * 2).AppendLine(text);

        private static void DumpPage(Page page, StringBuilder sb, int depth)
        {
            switch (page)
            {
                case null:
                    return;
                case NavigationPage nav:
                    Line(sb, depth, "Navigation: " + string.Join(" > ", nav.Navigation.NavigationStack.Select(Describe)));
                    DumpPage(nav.CurrentPage, sb, depth);
                    return;
                case FlyoutPage flyout:
                    if (flyout.IsPresented)
                    {
                        Line(sb, depth, "Flyout (open):");
                        DumpPage(flyout.Flyout, sb, depth + 1);
                        return;
                    }
                    Line(sb, depth, "Toolbar: menu");
                    DumpPage(flyout.Detail, sb, depth);
                    return;
                case MultiPage<Page> multi:
                    Line(sb, depth, "Tabs: " + string.Join(" | ", multi.Children.Select(c => c == multi.CurrentPage ? $"[{c.Title}]" : c.Title)));
                    DumpPage(multi.CurrentPage, sb, depth);
                    return;
            }
            Line(sb, depth, $"== {Describe(page)} ==");
            foreach (var item in page.ToolbarItems)
            {
                Line(sb, depth, $"Toolbar: {item.Text ?? (item.IconImageSource as FileImageSource)?.File}");
            }
            if (page is ContentPage content && content.ControlTemplate == null)
            {
                DumpView(content.Content, sb, depth);
            }
            else if (page is TemplatedPage templated)
            {
                foreach (var child in ((IElementController)templated).LogicalChildren)
                {
                    DumpView(child, sb, depth);
                }
            }
        }

        /// <summary>
        /// One line for a readable element, containers walked through their logical children.
        /// </summary>
        internal static void DumpView(Element e, StringBuilder sb, int depth)
        {
            if (e == null || e is VisualElement hidden && !hidden.IsVisible)
            {
                return;
            }
            string disabled = e is VisualElement v && !v.IsEnabled ? " (disabled)" : "";
            switch (e)
            {
                case Label l:
                    var text = l.FormattedText != null ? string.Concat(l.FormattedText.Spans.Select(s => s.Text)) : l.Text;
                    if (!string.IsNullOrEmpty(text))
                    {
                        Line(sb, depth, $"Label{Id(l)}: {text}");
                    }
                    return;
                case Entry en:
                    // A password Entry with text shows one asterisk per character, where an
                    // Android password field shows a bullet for each character. An empty password
                    // shows empty brackets.
                    Line(sb, depth, $"Entry{Id(en)}: [{(en.IsPassword && !string.IsNullOrEmpty(en.Text) ? new string('*', en.Text.Length) : en.Text)}] placeholder=\"{en.Placeholder}\"{disabled}");
                    return;
                case Editor ed:
                    Line(sb, depth, $"Editor{Id(ed)}: [{ed.Text}]{disabled}");
                    return;
                case Button b:
                    Line(sb, depth, $"Button{Id(b)}: <{b.Text}>{disabled}");
                    return;
                case Switch sw:
                    Line(sb, depth, $"Switch{Id(sw)}: {(sw.IsToggled ? "on" : "off")}{disabled}");
                    return;
                case CheckBox cb:
                    Line(sb, depth, $"CheckBox{Id(cb)}: {(cb.IsChecked ? "[x]" : "[ ]")}{disabled}");
                    return;
                case Picker pk:
                    Line(sb, depth, $"Picker{Id(pk)}: {PickerText(pk) ?? pk.Title}{disabled}");
                    return;
                case DatePicker dp:
                    Line(sb, depth, $"DatePicker{Id(dp)}: {dp.Date.ToString(dp.Format)}{disabled}");
                    return;
                case TimePicker tp:
                    Line(sb, depth, $"TimePicker{Id(tp)}: {tp.Time}{disabled}");
                    return;
                case ActivityIndicator ai:
                    if (ai.IsRunning)
                    {
                        Line(sb, depth, $"(busy){Id(ai)}");
                    }
                    return;
                case Image img:
                    var file = ImageName(img.Source);
                    if (file != null)
                    {
                        Line(sb, depth, $"Image{Id(img)}: {file}");
                    }
                    return;
                case ImageButton ib:
                    Line(sb, depth, $"ImageButton{Id(ib)}: {ImageName(ib.Source)}{disabled}");
                    return;
                case WebView web:
                    if (web.Source is HtmlWebViewSource html)
                    {
                        // Only an HTML source yields a line, with tags replaced by spaces and the
                        // ends trimmed. A URL source prints nothing here, where Android's WebView
                        // would load and show the page.
                        Line(sb, depth, $"Web{Id(web)}: {System.Text.RegularExpressions.Regex.Replace(html.Html ?? "", "<[^>]+>", " ").Trim()}");
                    }
                    return;
                case ListView lv:
                    var rows = Touch.Rows(lv);
                    Line(sb, depth, $"List{Id(lv)}: {rows.Count} row(s)");
                    for (int i = 0; i < rows.Count; i++)
                    {
                        Line(sb, depth + 1, $"[{i}]{(lv.SelectedItem != null && lv.SelectedItem == rows[i].BindingContext ? "*" : "")} {RowText(rows[i])}");
                    }
                    return;
                case ItemsView items when items.ItemsSource != null:
                    var list = items.ItemsSource.Cast<object>().ToList();
                    Line(sb, depth, $"Collection{Id(items)}: {list.Count} item(s)");
                    for (int i = 0; i < list.Count; i++)
                    {
                        Line(sb, depth + 1, $"[{i}] {RowText(Touch.ItemView(items, list[i]))}");
                    }
                    return;
            }
            if (DumpControl(e, sb, depth))
            {
                return;
            }
            foreach (var child in ((IElementController)e).LogicalChildren)
            {
                DumpView(child, sb, depth);
            }
        }

        /// <summary>
        /// A row's readable lines joined on one line.
        /// </summary>
        internal static string RowText(Element row)
        {
            var text = new StringBuilder();
            if (row is ViewCell vc)
            {
                DumpView(vc.View, text, 0);
            }
            else if (row is TextCell tc)
            {
                text.AppendLine($"{tc.Text} / {tc.Detail}");
            }
            else if (row is SwitchCell sc)
            {
                text.AppendLine($"{sc.Text}: {(sc.On ? "on" : "off")}");
            }
            else
            {
                DumpView(row, text, 0);
            }
            return string.Join(" | ", text.ToString().Split('\n').Select(s => s.Trim()).Where(s => s.Length > 0));
        }

        internal static string ImageName(ImageSource source) =>
            source is FileImageSource f ? f.File : source is UriImageSource u ? (u.Uri?.Scheme.StartsWith("http") == true ? u.Uri.Segments.Last() : u.Uri?.ToString()) : null;

        internal static string PickerText(Picker picker)
        {
            if (picker.SelectedIndex < 0 || picker.ItemsSource == null && picker.Items.Count == 0)
            {
                return null;
            }
            return picker.Items.Count > picker.SelectedIndex ? picker.Items[picker.SelectedIndex] : picker.SelectedItem?.ToString();
        }
    }
}
