// Stands in for the iOS/Android platform head, which can't run here: runs an Application on a headless Xamarin.Forms platform and lets a script, a person at a terminal or a test use it as a phone.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace BelneTo.DEM.Host
{
    /// <summary>
    /// What the user could not do on the screen as it is (nothing of that name, a disabled button...).
    /// </summary>
    public class HostException : Exception
    {
        public HostException(string message) : base(message)
        {
        }
    }

    /// <summary>
    /// An alert, action sheet or prompt waiting for the user.
    /// </summary>
    public class PendingDialog
    {
        private readonly Action<string> answer;

        internal PendingDialog(string kind, string title, string message, IEnumerable<string> buttons, Action<string> answer)
        {
            this.Kind = kind;
            this.Title = title;
            this.Message = message;
            this.Buttons = buttons.Where(b => !string.IsNullOrEmpty(b)).ToList();
            this.answer = answer;
        }

        /// <summary>"alert", "action sheet" or "prompt".</summary>
        public string Kind { get; }

        public string Title { get; }

        public string Message { get; }

        public IReadOnlyList<string> Buttons { get; }

        /// <summary>The button's text, the prompt's text, or null when dismissed.</summary>
        internal void Answer(string text) => this.answer(text);

        public override string ToString()
        {
            return this.Kind + ": " + this.Title + (string.IsNullOrEmpty(this.Message) ? string.Empty : " - " + this.Message)
                + "  " + string.Join(" ", this.Buttons.Select(b => "[" + b + "]"))
                + (this.Kind == "prompt" ? "  (answer <text>)" : string.Empty);
        }
    }

    public class HeadlessHost : IDisposable
    {
        private static readonly (string Label, string Type, string Member, bool Once)[] Watched =
        {
            ("loading", "Acr.UserDialogs.UserDialogs, Acr.UserDialogs", "LoadingText", false),
            ("toast", "Acr.UserDialogs.UserDialogs, Acr.UserDialogs", "LastToast.Message", true),
            ("shared", "Xamarin.Essentials.Share, Xamarin.Essentials", "LastRequest.File.FullPath", true),
            ("browser", "Xamarin.Essentials.Browser, Xamarin.Essentials", "LastUri", true),
        };

        private readonly SynchronizationContext previousContext;
        private readonly List<PendingDialog> dialogs = new List<PendingDialog>();
        private readonly ConditionalWeakTable<Element, object> hooked = new ConditionalWeakTable<Element, object>();
        private readonly Dictionary<string, object> seen = new Dictionary<string, object>();
        private List<Page> shown = new List<Page>();
        private bool updating;
        private bool dirty;
        private Action<string> cameraScan;
        private Action cameraCancel;

        /// <summary>
        /// Makes the calling thread the phone's main thread and sets up the platform. One host
        /// at a time per process: Xamarin.Forms keeps its platform in static state.
        /// </summary>
        public HeadlessHost()
        {
            this.previousContext = SynchronizationContext.Current;
            this.Loop = new MainLoop();
            this.Loop.Error += this.Fail;
            SynchronizationContext.SetSynchronizationContext(this.Loop);
            Device.PlatformServices = new HeadlessPlatformServices(this.Loop, uri => this.Note("opened " + uri), () => this.QuitRequested = true);
            Device.Info = new PhoneInfo();
            Device.SetIdiom(TargetIdiom.Phone);
            Ticker.SetDefault(null);
            DependencyService.RegisterSingleton<ISystemResourcesProvider>(new SystemResources());
            Xamarin.Forms.Internals.ExpressionSearch.Default = new ConstraintExpressionSearch();
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, a) => this.Ask(
                new PendingDialog("alert", a.Title, a.Message, new[] { a.Accept, a.Cancel }, b => a.SetResult(b != null && Same(b, a.Accept)))));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName, (page, a) => this.Ask(
                new PendingDialog("action sheet", a.Title, null, new[] { a.Destruction }.Concat(a.Buttons ?? new string[0]).Concat(new[] { a.Cancel }), a.SetResult)));
            MessagingCenter.Subscribe<Page, PromptArguments>(this, Page.PromptSignalName, (page, a) => this.Ask(
                new PendingDialog("prompt", a.Title, a.Message + (string.IsNullOrEmpty(a.Placeholder) ? string.Empty : " (" + a.Placeholder + ")"), new[] { a.Accept, a.Cancel },
                    t => a.SetResult(t == null || Same(t, a.Cancel) ? null : t.Length == 0 ? a.InitialValue : t))));
            Current = this;
        }

        public static HeadlessHost Current { get; private set; }

        public MainLoop Loop { get; }

        public Application App { get; private set; }

        /// <summary>How long the loop must be idle for a command to count as done.</summary>
        public TimeSpan Quiet { get; set; } = TimeSpan.FromMilliseconds(250);

        /// <summary>
        /// With nothing posted to the loop for this long, a command counts as done even while an
        /// async handler still waits (on a timer, a page, a reply).
        /// </summary>
        public TimeSpan IdleAnyway { get; set; } = TimeSpan.FromSeconds(3);

        /// <summary>The longest a command waits for the app to come to rest.</summary>
        public TimeSpan SettleTimeout { get; set; } = TimeSpan.FromSeconds(20);

        /// <summary>Set by quit, or when the app quits itself.</summary>
        public bool QuitRequested { get; set; }

        /// <summary>What the phone did that the screen does not show (files saved, addresses opened), and errors.</summary>
        public List<string> Notes { get; } = new List<string>();

        public List<Exception> Errors { get; } = new List<Exception>();

        public event Action<string> Noted;

        public event Action<Exception> Failed;

        public IReadOnlyList<PendingDialog> Dialogs => this.dialogs.ToList();

        /// <summary>
        /// The page the user sees: the menu while it is open, else the top modal page or the main
        /// page, followed down through flyout details, navigation stacks and tabs.
        /// </summary>
        public Page CurrentPage
        {
            get
            {
                Page main = this.App?.MainPage;
                if (main == null)
                    return null;
                IReadOnlyList<Page> modals = main.Navigation.ModalStack;
                Page page = modals.Count > 0 ? modals[modals.Count - 1] : main;
                while (true)
                {
                    if (page is FlyoutPage flyout)
                        page = flyout.IsPresented ? flyout.Flyout : flyout.Detail;
                    else if (page is IPageContainer<Page> container && container.CurrentPage != null)
                        page = container.CurrentPage;
                    else
                        return page;
                }
            }
        }

        /// <summary>
        /// Creates the app and starts it as a phone's head does: shows its main page, then sends
        /// it Start, and runs the loop until the app comes to rest.
        /// </summary>
        public Application Start(Func<Application> create)
        {
            this.App = create();
            Application.SetCurrentApplication(this.App);
            this.EnableTree(this.App);
            this.App.DescendantAdded += (s, e) => this.Enable(e.Element);
            this.App.ModalPushing += (s, e) => this.EnableTree(e.Modal);
            this.App.ModalPushed += (s, e) => this.UpdateShown();
            this.App.ModalPopped += (s, e) => this.UpdateShown();
            this.App.PropertyChanged += (s, e) =>
            {
                if (e.PropertyName == nameof(Application.MainPage))
                    this.UpdateShown();
            };
            this.UpdateShown();
            this.App.SendStart();
            this.Settle();
            return this.App;
        }

        /// <summary>
        /// Runs the loop until the app has been idle for Quiet with no command or handler pending
        /// (but one waiting for a dialog's answer or the camera), or idle for IdleAnyway, or
        /// SettleTimeout passes; true when it came to rest.
        /// </summary>
        public bool Settle()
        {
            bool rest = this.Loop.Settle(this.Quiet, this.IdleAnyway, this.SettleTimeout, () => this.dialogs.Count > 0 || this.cameraScan != null);
            this.UpdateShown();
            if (!rest)
                this.Note("still busy after " + this.SettleTimeout.TotalSeconds + " s");
            return rest;
        }

        /// <summary>Runs the loop for the given time.</summary>
        public void Wait(TimeSpan time)
        {
            this.Loop.Pump(time);
            this.UpdateShown();
        }

        /// <summary>Runs the loop until the condition holds; false when the time ran out.</summary>
        public bool WaitUntil(Func<bool> condition, TimeSpan timeout)
        {
            bool met = this.Loop.RunUntil(condition, timeout);
            this.UpdateShown();
            return met;
        }

        /// <summary>Runs the loop until the screen shows the text; false when the time ran out.</summary>
        public bool WaitForText(string text, TimeSpan timeout)
        {
            return this.WaitUntil(() => this.Show().IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0, timeout);
        }

        public Screen ReadScreen() => new Screen(this.CurrentPage);

        /// <summary>
        /// The current page as text: its type and title, tabs and toolbar, every visible view,
        /// numbered list rows, then the open dialog and what else the phone shows over it.
        /// </summary>
        public string Show()
        {
            Page page = this.CurrentPage;
            var text = new StringBuilder();
            if (page == null)
                return "(no page)";
            bool menu = this.ShownPages().OfType<FlyoutPage>().Any(f => f.IsPresented);
            bool modal = this.App.MainPage.Navigation.ModalStack.Count > 0;
            text.AppendLine("== " + page.GetType().Name + " \"" + page.Title + "\"" + (menu ? " (menu)" : string.Empty) + (modal ? " (modal)" : string.Empty) + (page.IsBusy ? " (busy)" : string.Empty));
            for (Element p = page; p != null; p = p.Parent)
                if (p.Parent is TabbedPage tabs)
                    text.AppendLine("tabs: " + string.Join(" ", tabs.Children.Select(c => c == tabs.CurrentPage ? "[*" + c.Title + "]" : "[" + c.Title + "]")));
            List<ToolbarItem> toolbar = this.ToolbarItems(page);
            if (toolbar.Count > 0)
                text.AppendLine("toolbar: " + string.Join(" ", toolbar.Select(t => "[" + t.Text + "]" + (t.IsEnabled ? string.Empty : "(disabled)"))));
            foreach (string line in new Screen(page).Lines)
                text.AppendLine(line);
            if (this.dialogs.Count > 0)
                text.AppendLine(this.dialogs[this.dialogs.Count - 1] + (this.dialogs.Count > 1 ? "  (" + (this.dialogs.Count - 1) + " more beneath)" : string.Empty));
            if (this.cameraScan != null)
                text.AppendLine("camera: open (scan <text>)");
            foreach (var watch in Watched)
            {
                object value = Read(watch.Type, watch.Member, out object owner);
                if (value != null && (!watch.Once || !this.seen.TryGetValue(watch.Label, out object last) || last != owner))
                    text.AppendLine(watch.Label + ": " + value);
                this.seen[watch.Label] = owner;
            }
            return text.ToString().TrimEnd();
        }

        /// <summary>
        /// Taps what shows the text or has the x:Name: a button, toolbar item, tab, switch, or a
        /// view under a tap gesture (else the list row it is in).
        /// </summary>
        public void Tap(string textOrName)
        {
            Page page = this.CurrentPage ?? throw new HostException("no page is shown");
            var targets = new Screen(page).Reachable.Where(r => !(r.Element is Page)).ToList();
            targets.AddRange(this.ToolbarItems(page).Select(t => ((Element)t, (ListedItem)null)));
            for (Element p = page; p != null; p = p.Parent)
                if (p.Parent is TabbedPage tabs)
                    targets.AddRange(tabs.Children.Select(c => ((Element)c, (ListedItem)null)));
            int found = Find(targets, textOrName, t => Screen.TapKeys(t.Element), t => Actionable(t.Element));
            if (found < 0)
                throw new HostException("nothing shows '" + textOrName + "' here");
            this.TapElement(targets[found].Element, targets[found].Row);
            this.Settle();
        }

        /// <summary>Taps row n of the lists on the page, as numbered by Show.</summary>
        public void Item(int number)
        {
            List<ListedItem> items = this.ReadScreen().Items;
            if (number < 1 || number > items.Count)
                throw new HostException("no item " + number + " here (" + items.Count + " shown)");
            this.TapRow(items[number - 1]);
            this.Settle();
        }

        /// <summary>
        /// Types the text into the entry or editor of that x:Name or placeholder, focusing it first
        /// and leaving it after, as a finger and keyboard would.
        /// </summary>
        public void Type(string nameOrPlaceholder, string text)
        {
            var inputs = this.ReadScreen().Reachable.Where(r => r.Element is InputView || r.Element is EntryCell).ToList();
            int found = Find(inputs, nameOrPlaceholder, r => Screen.InputKeys(r.Element), null);
            if (found < 0)
                throw new HostException("no entry '" + nameOrPlaceholder + "' here");
            if (inputs[found].Element is EntryCell cell)
            {
                cell.Text = text;
            }
            else
            {
                var input = (InputView)inputs[found].Element;
                if (!input.IsEnabled || input.IsReadOnly)
                    throw new HostException("entry '" + nameOrPlaceholder + "' is read-only");
                this.Edit(input, InputView.TextProperty, text);
            }
            this.Settle();
        }

        /// <summary>
        /// Chooses the item in the picker of that x:Name or title; a date (yyyy-MM-dd) or time
        /// (HH:mm) for date and time pickers; one of the choices an entry holding a list offers.
        /// </summary>
        public void Pick(string name, string item)
        {
            var pickers = this.ReadScreen().Reachable.Where(r => r.Element is Picker || r.Element is DatePicker || r.Element is TimePicker || Screen.Choices(r.Element) != null).ToList();
            int found = Find(pickers, name, r => Screen.InputKeys(r.Element), null);
            if (found < 0)
                throw new HostException("no picker '" + name + "' here");
            var view = (View)pickers[found].Element;
            if (!view.IsEnabled)
                throw new HostException("picker '" + name + "' is disabled");
            switch (view)
            {
                case Picker picker:
                    int index = Find(picker.Items.ToList(), item, i => new[] { i }, null);
                    if (index < 0)
                        throw new HostException("picker '" + name + "' has no '" + item + "': " + string.Join(" | ", picker.Items));
                    this.Edit(picker, Picker.SelectedIndexProperty, index);
                    break;
                case DatePicker date:
                    this.Edit(date, DatePicker.DateProperty, DateTime.Parse(item, CultureInfo.InvariantCulture));
                    break;
                case TimePicker time:
                    this.Edit(time, TimePicker.TimeProperty, TimeSpan.Parse(item, CultureInfo.InvariantCulture));
                    break;
                case InputView combo:
                    List<object> choices = Screen.Choices(combo);
                    int chosen = Find(choices, item, c => new[] { c?.ToString() ?? string.Empty }, null);
                    if (chosen < 0)
                        throw new HostException("'" + name + "' has no '" + item + "': " + string.Join(" | ", choices));
                    var selected = (BindableProperty)combo.GetType().GetField("SelectedItemProperty", BindingFlags.Public | BindingFlags.Static | BindingFlags.FlattenHierarchy).GetValue(null);
                    this.Edit(combo, selected, choices[chosen]);
                    break;
            }
            this.Settle();
        }

        /// <summary>
        /// Answers the dialog on top: a button of an alert or action sheet; for a prompt, the text
        /// to enter (its cancel button's text cancels, an empty text keeps the given value).
        /// </summary>
        public void Answer(string buttonOrText)
        {
            if (this.dialogs.Count == 0)
                throw new HostException("no alert, action sheet or prompt is open");
            PendingDialog dialog = this.dialogs[this.dialogs.Count - 1];
            string answer = buttonOrText?.Trim() ?? string.Empty;
            if (dialog.Kind != "prompt")
            {
                int found = Find(dialog.Buttons.ToList(), answer, b => new[] { b }, null);
                if (found < 0)
                    throw new HostException("the " + dialog.Kind + " has no '" + answer + "': " + string.Join(" ", dialog.Buttons.Select(b => "[" + b + "]")));
                answer = dialog.Buttons[found];
            }
            this.dialogs.Remove(dialog);
            dialog.Answer(answer);
            this.Settle();
        }

        /// <summary>Opens the flyout menu and shows it.</summary>
        public string Menu()
        {
            Page page = this.App?.MainPage;
            IReadOnlyList<Page> modals = page?.Navigation.ModalStack;
            page = modals?.Count > 0 ? modals[modals.Count - 1] : page;
            while (page != null && !(page is FlyoutPage))
                page = (page as IPageContainer<Page>)?.CurrentPage;
            if (page == null)
                throw new HostException("no menu here");
            ((FlyoutPage)page).IsPresented = true;
            this.Settle();
            return this.Show();
        }

        /// <summary>
        /// The phone's back button: dismisses a dialog or the camera, closes the menu, else asks
        /// the top page (a modal page, then the navigation stacks) to go back.
        /// </summary>
        public void Back()
        {
            Page main = this.App?.MainPage ?? throw new HostException("no page is shown");
            IReadOnlyList<Page> modals = main.Navigation.ModalStack;
            if (this.dialogs.Count > 0)
            {
                PendingDialog dialog = this.dialogs[this.dialogs.Count - 1];
                this.dialogs.Remove(dialog);
                dialog.Answer(null);
            }
            else if (this.cameraScan != null)
            {
                Action cancel = this.cameraCancel;
                this.CloseCamera();
                cancel?.Invoke();
            }
            else if (this.ShownPages().OfType<FlyoutPage>().Any(f => f.IsPresented))
            {
                this.ShownPages().OfType<FlyoutPage>().First(f => f.IsPresented).IsPresented = false;
            }
            else if (modals.Count > 0)
            {
                if (!modals[modals.Count - 1].SendBackButtonPressed())
                    main.Navigation.PopModalAsync();
            }
            else if (!main.SendBackButtonPressed())
            {
                this.Note("back on the first page: the phone would leave the app");
            }
            this.Settle();
        }

        /// <summary>
        /// Holds a QR code with the text in front of the camera: scanner views on the page and the
        /// camera that the app opened (OpenCamera) read it.
        /// </summary>
        public void Scan(string text)
        {
            bool read = false;
            foreach (var reach in this.ReadScreen().Reachable.Where(r => Screen.IsScanner(r.Element)))
                read |= reach.Element.GetType().GetMethod("RaiseScanResult", new[] { typeof(string) }).Invoke(reach.Element, new object[] { text }) as bool? ?? true;
            if (this.cameraScan != null)
            {
                Action<string> scan = this.cameraScan;
                this.CloseCamera();
                scan(text);
                read = true;
            }
            if (!read)
                throw new HostException("no camera is scanning");
            this.Settle();
        }

        /// <summary>
        /// For platform services: the app opened the camera to scan; scan delivers the text, back
        /// cancels.
        /// </summary>
        public void OpenCamera(Action<string> onScan, Action onCancel)
        {
            this.cameraScan = onScan;
            this.cameraCancel = onCancel;
            this.Note("camera opened: scan <text> shows it a QR code");
        }

        public void CloseCamera()
        {
            this.cameraScan = null;
            this.cameraCancel = null;
        }

        /// <summary>For platform services: tells the user what the phone did.</summary>
        public void Note(string text)
        {
            lock (this.Notes)
                this.Notes.Add(text);
            this.Noted?.Invoke(text);
        }

        /// <summary>
        /// Runs one typed command and returns what it prints: show, tap, item, type, pick,
        /// answer, menu, back, scan, photo, wait, quit. A command that cannot be done returns "! why".
        /// </summary>
        public string Execute(string line)
        {
            line = line?.Trim() ?? string.Empty;
            if (line.Length == 0 || line.StartsWith("#"))
                return string.Empty;
            int space = line.IndexOf(' ');
            string command = (space < 0 ? line : line.Substring(0, space)).ToLowerInvariant();
            string args = space < 0 ? string.Empty : line.Substring(space + 1).Trim();
            try
            {
                switch (command)
                {
                    case "show":
                        return this.Show();
                    case "tap":
                        this.Tap(Unquote(args));
                        break;
                    case "item":
                        if (!int.TryParse(args, out int number))
                            throw new HostException("item takes a number");
                        this.Item(number);
                        break;
                    case "type":
                        var inputs = this.ReadScreen().Reachable.Where(r => r.Element is InputView || r.Element is EntryCell).ToList();
                        SplitKey(args, k => inputs.Any(r => Screen.InputKeys(r.Element).Any(n => Same(n, k))), true, out string input, out string text);
                        this.Type(input, text);
                        break;
                    case "pick":
                        var pickers = this.ReadScreen().Reachable.Where(r => r.Element is Picker || r.Element is DatePicker || r.Element is TimePicker || Screen.Choices(r.Element) != null).ToList();
                        SplitKey(args, k => pickers.Any(r => Screen.InputKeys(r.Element).Any(n => Same(n, k))), false, out string picker, out string item);
                        this.Pick(picker, item);
                        break;
                    case "answer":
                        this.Answer(Unquote(args));
                        break;
                    case "menu":
                        return this.Menu();
                    case "back":
                        this.Back();
                        break;
                    case "scan":
                        this.Scan(Unquote(args));
                        break;
                    case "photo":
                        Plugin.Media.CrossMedia.NextPhotoPath = Path.GetFullPath(Unquote(args));
                        break;
                    case "wait":
                        if (!double.TryParse(args, NumberStyles.Float, CultureInfo.InvariantCulture, out double seconds))
                            throw new HostException("wait takes seconds");
                        this.Wait(TimeSpan.FromSeconds(seconds));
                        break;
                    case "quit":
                        this.QuitRequested = true;
                        break;
                    default:
                        throw new HostException("unknown command '" + command + "': show, tap <text>, item <n>, type <name> <text>, pick <name> <item>, answer <button>, menu, back, scan <text>, photo <file>, wait <seconds>, quit");
                }
            }
            catch (HostException ex)
            {
                return "! " + ex.Message;
            }
            catch (FormatException ex)
            {
                return "! " + ex.Message;
            }
            return string.Empty;
        }

        public void Dispose()
        {
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            MessagingCenter.Unsubscribe<Page, ActionSheetArguments>(this, Page.ActionSheetSignalName);
            MessagingCenter.Unsubscribe<Page, PromptArguments>(this, Page.PromptSignalName);
            if (Current == this)
                Current = null;
            if (SynchronizationContext.Current == this.Loop)
                SynchronizationContext.SetSynchronizationContext(this.previousContext);
        }

        private void Ask(PendingDialog dialog)
        {
            this.dialogs.Add(dialog);
        }

        private void Fail(Exception ex)
        {
            lock (this.Errors)
                this.Errors.Add(ex);
            this.Note("error: " + ex.GetType().Name + ": " + ex.Message);
            this.Failed?.Invoke(ex);
        }

        private void Enable(Element e)
        {
            if (e is VisualElement visual && !visual.IsPlatformEnabled)
                visual.IsPlatformEnabled = true;
            if ((e is FlyoutPage || e is IPageContainer<Page>) && this.hooked.TryAdd(e, null))
            {
                e.PropertyChanged += (s, a) =>
                {
                    if (a.PropertyName == "CurrentPage" || a.PropertyName == "Detail" || a.PropertyName == "Flyout" || a.PropertyName == "IsPresented")
                        this.UpdateShown();
                };
            }
        }

        private void EnableTree(Element e)
        {
            this.Enable(e);
            foreach (Element child in ((IElementController)e).LogicalChildren.ToList())
                this.EnableTree(child);
        }

        /// <summary>
        /// Sends Disappearing to the pages no longer on the screen (innermost first) and
        /// Appearing to the pages come onto it (outermost first), and lays out a new screen.
        /// </summary>
        private void UpdateShown()
        {
            if (this.updating)
            {
                this.dirty = true;
                return;
            }
            this.updating = true;
            try
            {
                do
                {
                    this.dirty = false;
                    List<Page> now = this.ShownPages();
                    List<Page> before = this.shown;
                    this.shown = now;
                    foreach (Page gone in before.Where(p => !now.Contains(p)).Reverse())
                        this.Guard(gone.SendDisappearing);
                    foreach (Page come in now.Where(p => !before.Contains(p)))
                    {
                        this.EnableTree(come);
                        this.Guard(come.SendAppearing);
                        if (come.RealParent is Application && come.Width <= 0)
                            this.Guard(() => come.Layout(new Rectangle(0, 0, PhoneInfo.Width, PhoneInfo.Height)));
                    }
                }
                while (this.dirty);
            }
            finally
            {
                this.updating = false;
            }
        }

        /// <summary>
        /// The pages on the screen, outermost first: the top modal page and, while it is a popup,
        /// what is under it, each with its flyout, detail and current pages.
        /// </summary>
        private List<Page> ShownPages()
        {
            var pages = new List<Page>();
            Page main = this.App?.MainPage;
            if (main == null)
                return pages;
            IReadOnlyList<Page> modals = main.Navigation.ModalStack;
            for (int i = modals.Count - 1; i >= -1; i--)
            {
                Page root = i >= 0 ? modals[i] : main;
                AddShown(root, pages);
                if (i >= 0 && !IsPopup(root))
                    break;
            }
            return pages;
        }

        private static void AddShown(Page page, List<Page> pages)
        {
            while (page != null)
            {
                pages.Add(page);
                if (page is FlyoutPage flyout)
                {
                    if (flyout.Flyout != null)
                        AddShown(flyout.Flyout, pages);
                    page = flyout.Detail;
                }
                else
                {
                    page = (page as IPageContainer<Page>)?.CurrentPage;
                }
            }
        }

        private static bool IsPopup(Page page)
        {
            for (System.Type t = page.GetType(); t != null; t = t.BaseType)
                if (t.Name == "PopupPage")
                    return true;
            return false;
        }

        private void Guard(Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                this.Fail(ex);
            }
        }

        private List<ToolbarItem> ToolbarItems(Page page)
        {
            var items = new List<ToolbarItem>();
            for (Element p = page; p is Page; p = p.Parent)
                items.AddRange(((Page)p).ToolbarItems);
            return items;
        }

        /// <summary>
        /// Sets a value as the platform's control does when the user changes it, with the focus
        /// moving onto the control and off it again.
        /// </summary>
        private void Edit(VisualElement view, BindableProperty property, object value)
        {
            var controller = (IElementController)view;
            this.Guard(() => controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, true));
            controller.SetValueFromRenderer(property, value);
            this.Guard(() => controller.SetValueFromRenderer(VisualElement.IsFocusedPropertyKey, false));
        }

        private static bool Actionable(Element e)
        {
            return e is Button || e is ImageButton || e is MenuItem || e is Switch || e is CheckBox || e is RadioButton || e is Page || Screen.CheckedProperty(e) != null || Screen.Tappable(e);
        }

        private void TapElement(Element target, ListedItem row)
        {
            if (target is VisualElement visual && !visual.IsEnabled || target is MenuItem menuItem && !menuItem.IsEnabled)
                throw new HostException("'" + Screen.TapKeys(target).FirstOrDefault() + "' is disabled");
            switch (target)
            {
                case MenuItem item:
                    ((IMenuItemController)item).Activate();
                    return;
                case Button button:
                    button.SendClicked();
                    return;
                case ImageButton button:
                    button.SendClicked();
                    return;
                case Switch toggle:
                    this.Edit(toggle, Switch.IsToggledProperty, !toggle.IsToggled);
                    return;
                case CheckBox check:
                    this.Edit(check, CheckBox.IsCheckedProperty, !check.IsChecked);
                    return;
                case RadioButton radio:
                    this.Edit(radio, RadioButton.IsCheckedProperty, true);
                    return;
                case Page tab when tab.Parent is TabbedPage tabs:
                    tabs.CurrentPage = tab;
                    return;
                case VisualElement check when Screen.CheckedProperty(check) is BindableProperty isChecked:
                    this.Edit(check, isChecked, !(bool)check.GetValue(isChecked));
                    return;
            }
            for (Element e = target; e != null && !(e is Page) && e != row?.Owner; e = e.Parent)
            {
                if (e is View view && Screen.Taps(e).Any())
                {
                    foreach (TapGestureRecognizer tap in Screen.Taps(e).ToList())
                        tap.SendTapped(view);
                    return;
                }
                if (e == row?.View)
                    break;
            }
            if (row == null)
                throw new HostException("nothing answers a tap on '" + Screen.TapKeys(target).FirstOrDefault() + "'");
            this.TapRow(row);
        }

        /// <summary>
        /// A tap on a row: the list's row tap (selection and ItemTapped), a collection's selection,
        /// a carousel's position, and any tap gesture in the row.
        /// </summary>
        private void TapRow(ListedItem row)
        {
            bool done = false;
            switch (row.Owner)
            {
                case ListView list:
                    list.NotifyRowTapped(row.Group, row.Index, (Cell)row.View);
                    return;
                case Xamarin.Forms.CarouselView carousel:
                    carousel.Position = row.Index;
                    done = true;
                    break;
                case SelectableItemsView items when items.SelectionMode == SelectionMode.Single:
                    items.SelectedItem = row.Data;
                    done = true;
                    break;
                case SelectableItemsView items when items.SelectionMode == SelectionMode.Multiple:
                    if (!items.SelectedItems.Remove(row.Data))
                        items.SelectedItems.Add(row.Data);
                    done = true;
                    break;
            }
            View tapped = Descendants(row.View).OfType<View>().FirstOrDefault(v => v.IsEnabled && Screen.Taps(v).Any());
            if (tapped != null)
            {
                foreach (TapGestureRecognizer tap in Screen.Taps(tapped).ToList())
                    tap.SendTapped(tapped);
            }
            else if (!done)
            {
                throw new HostException("nothing answers a tap on item " + row.Number);
            }
        }

        private static IEnumerable<Element> Descendants(Element e)
        {
            yield return e;
            foreach (Element child in ((IElementController)e).LogicalChildren.ToList())
                foreach (Element d in Descendants(child))
                    yield return d;
        }

        /// <summary>
        /// The first candidate with a key equal to the key (case and outer blanks aside),
        /// preferred ones first; else the first whose key contains it; -1 when none.
        /// </summary>
        private static int Find<T>(List<T> candidates, string key, Func<T, IEnumerable<string>> keys, Func<T, bool> preferred)
        {
            key = key?.Trim() ?? string.Empty;
            if (key.Length == 0)
                return -1;
            preferred = preferred ?? (c => true);
            Func<T, bool> exact = c => keys(c).Any(k => Same(k, key));
            Func<T, bool> part = c => keys(c).Any(k => k.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0);
            foreach (Func<T, bool> test in new Func<T, bool>[] { c => exact(c) && preferred(c), exact, c => part(c) && preferred(c), part })
            {
                int index = candidates.FindIndex(c => test(c));
                if (index >= 0)
                    return index;
            }
            return -1;
        }

        private static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

        private static string Unquote(string text)
        {
            text = text.Trim();
            return text.Length >= 2 && text[0] == '"' && text[text.Length - 1] == '"' ? text.Substring(1, text.Length - 2) : text;
        }

        /// <summary>
        /// Splits "name text" where the name may have spaces: a quoted name, else the longest
        /// run of leading words that names something, else the first word.
        /// </summary>
        private static void SplitKey(string args, Func<string, bool> isKey, bool restMayBeEmpty, out string key, out string rest)
        {
            if (args.StartsWith("\"") && args.IndexOf('"', 1) > 0)
            {
                int end = args.IndexOf('"', 1);
                key = args.Substring(1, end - 1);
                rest = Unquote(args.Substring(end + 1));
                return;
            }
            MatchCollection words = Regex.Matches(args, @"\S+");
            for (int k = words.Count - (restMayBeEmpty ? 0 : 1); k >= 1; k--)
            {
                Match last = words[k - 1];
                string candidate = args.Substring(0, last.Index + last.Length);
                if (isKey(candidate))
                {
                    key = candidate;
                    rest = Unquote(args.Substring(candidate.Length));
                    return;
                }
            }
            key = words.Count > 0 ? words[0].Value : string.Empty;
            rest = Unquote(args.Substring(key.Length));
        }

        /// <summary>
        /// A static member path of a stand-in (e.g. the last toast) if that assembly is loaded;
        /// owner is the first object on the path, to tell a new one from the last.
        /// </summary>
        private static object Read(string typeName, string path, out object owner)
        {
            owner = null;
            System.Type type = System.Type.GetType(typeName, false);
            object value = null;
            string[] members = path.Split('.');
            for (int i = 0; i < members.Length && type != null; i++)
            {
                PropertyInfo property = type.GetProperty(members[i], BindingFlags.Public | BindingFlags.Static | BindingFlags.Instance);
                value = property?.GetValue(i == 0 ? null : value);
                if (i == 0)
                    owner = value;
                type = value?.GetType();
            }
            return type == null ? null : value;
        }
    }
}
