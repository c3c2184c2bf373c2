// Stands in for the iOS/Android platform head, which can't run here: what the phone's screen shows of a page, as lines of text, and the views a finger can reach on it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using Xamarin.Forms;

namespace BelneTo.DEM.Host
{
    /// <summary>
    /// One row of a list, collection, carousel or bindable layout, numbered from 1 on the page.
    /// </summary>
    public class ListedItem
    {
        public int Number { get; set; }

        /// <summary>The ListView, ItemsView or layout whose row it is.</summary>
        public Element Owner { get; set; }

        public object Data { get; set; }

        public int Group { get; set; }

        public int Index { get; set; }

        /// <summary>The row's cell or view, made from the owner's item template.</summary>
        public Element View { get; set; }

        public List<string> Parts { get; } = new List<string>();

        public override string ToString() => this.Number + ". " + string.Join(" | ", this.Parts);
    }

    /// <summary>
    /// The visible elements of one page, in screen order, with the rows they sit in.
    /// </summary>
    public class Screen
    {
        private static readonly ConditionalWeakTable<ItemsView, Dictionary<object, View>> itemViews = new ConditionalWeakTable<ItemsView, Dictionary<object, View>>();

        public Screen(Page page)
        {
            this.Page = page;
            if (page != null)
                this.Walk(page, null, this.Lines);
        }

        public Page Page { get; }

        public List<string> Lines { get; } = new List<string>();

        public List<ListedItem> Items { get; } = new List<ListedItem>();

        /// <summary>Every visible element with its row (null outside rows).</summary>
        public List<(Element Element, ListedItem Row)> Reachable { get; } = new List<(Element Element, ListedItem Row)>();

        public static string Name(Element e) => e.StyleId ?? e.AutomationId;

        /// <summary>
        /// An input's x:Name, after the x:Name of the control it is part of (a ContentView), if any.
        /// </summary>
        public static string InputName(Element e)
        {
            string outer = null;
            for (Element p = e.Parent; p != null && !(p is Page) && outer == null; p = p.Parent)
                if (p is TemplatedView)
                    outer = Name(p);
            string own = Name(e);
            return own != null && outer != null ? outer + "/" + own : own ?? outer ?? string.Empty;
        }

        private static string Named(string kind, Element e)
        {
            string name = InputName(e);
            return name.Length == 0 ? kind : kind + " " + name;
        }

        /// <summary>
        /// The names an input answers to: its names and its placeholder or title.
        /// </summary>
        public static IEnumerable<string> InputKeys(Element e)
        {
            string full = InputName(e);
            var keys = new List<string> { full, Name(e), full.Split('/')[0] };
            keys.Add((e as InputView)?.Placeholder ?? (e as Picker)?.Title ?? (e as EntryCell)?.Label ?? (e as EntryCell)?.Placeholder);
            return keys.Where(k => !string.IsNullOrWhiteSpace(k));
        }

        /// <summary>
        /// The texts a tap can be aimed at: what the element shows, then its name.
        /// </summary>
        public static IEnumerable<string> TapKeys(Element e)
        {
            var keys = new List<string>();
            switch (e)
            {
                case Button b: keys.Add(b.Text); break;
                case MenuItem m: keys.Add(m.Text); break;
                case Label l: keys.Add(LabelText(l)); break;
                case TextCell c: keys.Add(c.Text); break;
                case SwitchCell c: keys.Add(c.Text); break;
                case RadioButton r: keys.Add(r.Content?.ToString()); break;
                case Page p: keys.Add(p.Title); break;
                case Image i: keys.Add(ImageName(i.Source)); break;
                case ImageButton i: keys.Add(ImageName(i.Source)); break;
                case InputView v: keys.Add(v.Placeholder); break;
            }
            if (CheckedProperty(e) != null || e is Switch)
                keys.Add(Beside(e));
            keys.Add(Name(e));
            return keys.Where(k => !string.IsNullOrWhiteSpace(k)).Select(k => k.Trim());
        }

        public static string LabelText(Label label)
        {
            string text = label.FormattedText?.ToString() ?? label.Text;
            return string.IsNullOrWhiteSpace(text) ? null : text.Trim().Replace("\r", string.Empty).Replace('\n', ' ');
        }

        public static IEnumerable<TapGestureRecognizer> Taps(Element e)
        {
            var taps = (e as View)?.GestureRecognizers.OfType<TapGestureRecognizer>() ?? Enumerable.Empty<TapGestureRecognizer>();
            if (e is Label label && label.FormattedText != null)
                taps = taps.Concat(label.FormattedText.Spans.SelectMany(s => s.GestureRecognizers.OfType<TapGestureRecognizer>()));
            return taps;
        }

        /// <summary>
        /// True when a tap on the element reaches a tap gesture, on it or on a view around it.
        /// </summary>
        public static bool Tappable(Element e)
        {
            for (; e != null && !(e is Page) && !(e is Cell) && !(e is ItemsView) && !(e is ListView); e = e.Parent)
                if (Taps(e).Any())
                    return true;
            return false;
        }

        /// <summary>
        /// The IsChecked property of a check box of the app's own or a package's (a view with a
        /// bindable IsChecked of its own), null for any other element.
        /// </summary>
        public static BindableProperty CheckedProperty(Element e)
        {
            return e is CheckBox || e is RadioButton ? null
                : e.GetType().GetField("IsCheckedProperty", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy)?.GetValue(null) as BindableProperty;
        }

        /// <summary>
        /// The choices of an entry that holds a list of them (a combo box's ItemsSource), null for
        /// other elements.
        /// </summary>
        public static List<object> Choices(Element e)
        {
            return e is InputView && e.GetType().GetProperty("ItemsSource")?.GetValue(e) is IEnumerable items ? items.Cast<object>().ToList() : null;
        }

        /// <summary>The element's own text, else the text of the label next to it in its layout.</summary>
        private static string Beside(Element e)
        {
            if (e.GetType().GetProperty("Text")?.GetValue(e) is string text && text.Length > 0)
                return text;
            var siblings = e.Parent == null ? new List<Element>() : ((IElementController)e.Parent).LogicalChildren.ToList();
            int index = siblings.IndexOf(e);
            return LabelText((siblings.ElementAtOrDefault(index + 1) ?? siblings.ElementAtOrDefault(index - 1)) as Label ?? new Label());
        }

        public static bool IsScanner(Element e) => e.GetType().GetMethod("RaiseScanResult", new[] { typeof(string) }) != null;

        /// <summary>
        /// What the image shows: its file or address, or for a picture made from bytes (a photo
        /// taken or loaded) their count.
        /// </summary>
        private static string ImageName(ImageSource source)
        {
            if (source is StreamImageSource stream && stream.Stream != null)
            {
                var copy = new MemoryStream();
                using (Stream bytes = stream.Stream(CancellationToken.None).GetAwaiter().GetResult())
                    bytes?.CopyTo(copy);
                return "picture of " + copy.Length + " bytes";
            }
            return (source as FileImageSource)?.File ?? (source as UriImageSource)?.Uri?.ToString();
        }

        /// <summary>
        /// The text a page of HTML shows: without its tags, style and script blocks, entities
        /// decoded, white space joined.
        /// </summary>
        public static string HtmlText(string html)
        {
            if (html == null)
                return null;
            string text = Regex.Replace(html, @"<(style|script)\b.*?</\1\s*>", " ", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", " "));
            return Regex.Replace(text, @"\s+", " ").Trim();
        }

        private void Walk(Element e, ListedItem row, List<string> parts)
        {
            if (e is VisualElement visual && !visual.IsVisible)
                return;
            // Unlike a phone screen, where only what lies inside the display and any ScrollView's
            // viewport can be seen or tapped, every element that is visible here counts as shown
            // and reachable, including those scrolled out of view or drawn outside their layout's
            // bounds.
            this.Reachable.Add((e, row));
            string text = Describe(e, row != null);
            if (text != null)
                parts.Add(text);
            switch (e)
            {
                case ListView list:
                    this.WalkList(list, row, parts);
                    return;
                case ItemsView items:
                    this.WalkItems(items, row, parts);
                    return;
                case Layout layout when row == null && BindableLayout.GetItemsSource(layout) != null:
                    int index = 0;
                    foreach (Element child in ((IElementController)layout).LogicalChildren.ToList())
                        this.WalkRow(layout, child.BindingContext, 0, index++, child, row, parts);
                    return;
            }
            // The title bar's own view (a NavigationPage.TitleView) sits above the page's content.
            if (e is Page titled && NavigationPage.GetTitleView(titled) is View title)
                this.Walk(title, row, parts);
            foreach (Element child in ((IElementController)e).LogicalChildren.ToList())
                this.Walk(child, row, parts);
        }

        private void WalkRow(Element owner, object data, int group, int index, Element view, ListedItem outer, List<string> parts)
        {
            if (outer != null || view == null)
            {
                if (view != null)
                    this.Walk(view, outer, parts);
                return;
            }
            var row = new ListedItem { Number = this.Items.Count + 1, Owner = owner, Data = data, Group = group, Index = index, View = view };
            this.Items.Add(row);
            this.Walk(view, row, row.Parts);
            if (owner is Xamarin.Forms.CarouselView carousel && carousel.Position == index)
                row.Parts.Insert(0, "(shown)");
            parts.Add("  " + row);
        }

        private void WalkList(ListView list, ListedItem row, List<string> parts)
        {
            if (list.HeaderElement != null)
                this.Walk(list.HeaderElement, row, parts);
            ITemplatedItemsList<Cell> cells = list.TemplatedItems;
            for (int g = 0; g < (list.IsGroupingEnabled ? cells.Count : 1); g++)
            {
                ITemplatedItemsList<Cell> group = list.IsGroupingEnabled ? cells.GetGroup(g) : cells;
                if (list.IsGroupingEnabled)
                    parts.Add("  -- " + (Flatten(group.HeaderContent) ?? group.BindingContext?.ToString()) + " --");
                for (int i = 0; i < group.Count; i++)
                    this.WalkRow(list, group[i].BindingContext, g, i, group[i], row, parts);
            }
            if (list.FooterElement != null)
                this.Walk(list.FooterElement, row, parts);
        }

        private void WalkItems(ItemsView items, ListedItem row, List<string> parts)
        {
            if (items is StructuredItemsView structured)
                this.WalkExtra(items, structured.Header, structured.HeaderTemplate, row, parts);
            var groups = new List<IEnumerable>();
            if (items is GroupableItemsView groupable && groupable.IsGrouped)
                groups.AddRange(items.ItemsSource?.OfType<IEnumerable>() ?? Enumerable.Empty<IEnumerable>());
            else if (items.ItemsSource != null)
                groups.Add(items.ItemsSource);
            if (!groups.SelectMany(g => g.Cast<object>()).Any())
                this.WalkExtra(items, items.EmptyView, items.EmptyViewTemplate, row, parts);
            for (int g = 0; g < groups.Count; g++)
            {
                if (items is GroupableItemsView grouped && grouped.IsGrouped)
                    parts.Add("  -- " + (Flatten(RenderItem(items, grouped.GroupHeaderTemplate, groups[g])) ?? groups[g].ToString()) + " --");
                int index = 0;
                foreach (object data in groups[g])
                    this.WalkRow(items, data, g, index++, RenderItem(items, items.ItemTemplate, data), row, parts);
            }
            if (items is StructuredItemsView footed)
                this.WalkExtra(items, footed.Footer, footed.FooterTemplate, row, parts);
        }

        private void WalkExtra(ItemsView items, object content, DataTemplate template, ListedItem row, List<string> parts)
        {
            if (content is View view)
                this.Walk(view, row, parts);
            else if (content != null && template != null)
                this.Walk(RenderItem(items, template, content), row, parts);
            else if (content != null)
                parts.Add(content.ToString());
        }

        /// <summary>
        /// An item's view, made from the template as the platform's list would, and kept for the
        /// same item so that what was typed or toggled in it stays.
        /// </summary>
        private static View RenderItem(ItemsView owner, DataTemplate template, object data)
        {
            // Unlike the platform's CollectionView and CarouselView, which make views only for the
            // rows on screen and reuse them as the list scrolls, this makes one view for every
            // item in ItemsSource and keeps it, keyed by the item itself, for as long as the items
            // view lives.
            Dictionary<object, View> views = itemViews.GetValue(owner, o => new Dictionary<object, View>(ReferenceEqualityComparer.Instance));
            if (data != null && views.TryGetValue(data, out View kept) && kept.BindingContext == data)
                return kept;
            if (template is DataTemplateSelector selector)
                template = selector.SelectTemplate(data, owner);
            object content = template?.CreateContent();
            View view = content as View ?? (content as ViewCell)?.View ?? new Label { Text = data?.ToString() };
            view.BindingContext = data;
            owner.AddLogicalChild(view);
            if (data != null)
                views[data] = view;
            return view;
        }

        /// <summary>
        /// The texts of an element and all under it, on one line.
        /// </summary>
        private static string Flatten(Element e)
        {
            if (e == null)
                return null;
            var screen = new List<string>();
            var walker = new Screen(null);
            walker.Walk(e, new ListedItem(), screen);
            return screen.Count == 0 ? null : string.Join(" | ", screen);
        }

        private static string Describe(Element e, bool inRow)
        {
            string name = Name(e);
            string disabled = e is VisualElement v && !v.IsEnabled ? " (disabled)" : string.Empty;
            switch (e)
            {
                case Label label:
                    string text = LabelText(label);
                    return text == null ? null : (inRow ? text : "label: " + text) + (Tappable(label) ? " (tap)" : string.Empty);
                case InputView input:
                    bool password = input is Entry entry && entry.IsPassword;
                    string value = password ? new string('*', input.Text?.Length ?? 0) : input.Text;
                    string kind = input is Editor ? "editor" : input is SearchBar ? "search" : "entry";
                    return Named(kind, input) + ": \"" + value + "\""
                        + (string.IsNullOrEmpty(input.Placeholder) ? string.Empty : " (placeholder: " + input.Placeholder + ")")
                        + (input.IsReadOnly ? " (read-only)" : disabled) + (Tappable(input) ? " (tap)" : string.Empty)
                        + (Choices(input)?.Count > 0 ? "  [items: " + string.Join(" | ", Choices(input)) + "]" : string.Empty);
                case Button button:
                    return "button: [" + (button.Text ?? name ?? ImageName(button.ImageSource)) + "]" + disabled;
                case ImageButton button:
                    return "button: [" + (name ?? ImageName(button.Source)) + "]" + disabled;
                case Switch toggle:
                    return Named("switch", toggle) + ": " + (toggle.IsToggled ? "on" : "off") + disabled;
                case CheckBox check:
                    return Named("checkbox", check) + ": " + (check.IsChecked ? "[x]" : "[ ]") + disabled;
                case RadioButton radio:
                    return "radio " + radio.Content + ": " + (radio.IsChecked ? "(o)" : "( )") + disabled;
                case Picker picker:
                    return Named("picker", picker) + (string.IsNullOrEmpty(picker.Title) ? string.Empty : " (" + picker.Title + ")") + ": "
                        + (picker.SelectedIndex >= 0 && picker.SelectedIndex < picker.Items.Count ? picker.Items[picker.SelectedIndex] : "-")
                        + "  [items: " + string.Join(" | ", picker.Items) + "]" + disabled;
                case DatePicker date:
                    return Named("date", date) + ": " + date.Date.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + disabled;
                case TimePicker time:
                    return Named("time", time) + ": " + time.Time.ToString(@"hh\:mm", CultureInfo.InvariantCulture) + disabled;
                case Slider slider:
                    return Named("slider", slider) + ": " + slider.Value.ToString(CultureInfo.InvariantCulture) + disabled;
                case Stepper stepper:
                    return Named("stepper", stepper) + ": " + stepper.Value.ToString(CultureInfo.InvariantCulture) + disabled;
                case ActivityIndicator busy:
                    return busy.IsRunning ? "(busy)" : null;
                case Image image:
                    string source = ImageName(image.Source);
                    return Tappable(image) ? "image " + (name == null || source == null ? name ?? source : name + " (" + source + ")") + " (tap)" : null;
                case Xamarin.Forms.Maps.Map map:
                    return "map: " + string.Join(" | ", map.Pins.Select(p => p.Label + " - " + p.Address));
                case WebView web:
                    // Unlike the platform's WebView, which loads the page at the address and
                    // renders it in a browser engine, this shows only the address of a URL source.
                    // For HTML it strips tags by pattern, so CSS such as display:none does not
                    // hide anything, and nothing a script would write appears.
                    return "web: " + ((web.Source as UrlWebViewSource)?.Url ?? HtmlText((web.Source as HtmlWebViewSource)?.Html));
                case TextCell cell:
                    return cell.Text + (string.IsNullOrEmpty(cell.Detail) ? string.Empty : " - " + cell.Detail);
                case SwitchCell cell:
                    return cell.Text + ": " + (cell.On ? "on" : "off");
                case EntryCell cell:
                    return cell.Label + ": \"" + cell.Text + "\"";
                case ListView _:
                case ItemsView _:
                    return inRow || name == null ? null : "list " + name + ":";
            }
            if (CheckedProperty(e) is BindableProperty isChecked && e.GetValue(isChecked) is bool ticked)
                return Named("checkbox", e) + ": " + (ticked ? "[x]" : "[ ]") + " " + Beside(e) + disabled;
            if (IsScanner(e))
                return "camera: scanning (scan <text>)";
            return null;
        }
    }
}
