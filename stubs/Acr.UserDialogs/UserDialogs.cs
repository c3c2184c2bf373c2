// Stand-in for the Acr.UserDialogs package (not served here): dialogs are Xamarin.Forms' own alert, action sheet and prompt requests on the top page; toasts and loading dialogs are kept for the host.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Acr.UserDialogs
{
    public interface IProgressDialog : IDisposable
    {
        bool IsShowing { get; }
        void Show();
        void Hide();
    }

    public class UserDialogs
    {
        private const string DateFormat = "yyyy-MM-dd";
        private static readonly List<ProgressDialog> loadings = new List<ProgressDialog>();

        public static UserDialogs Instance { get; } = new UserDialogs();

        /// <summary>
        /// The last toast asked for (message, duration, position); null before the first.
        /// </summary>
        public static ToastConfig LastToast { get; private set; }

        /// <summary>
        /// Text of the loading dialog on top ("" when it has none); null while none is showing.
        /// </summary>
        public static string LoadingText
        {
            get { lock (loadings) return loadings.Count > 0 ? loadings[loadings.Count - 1].Title ?? string.Empty : null; }
        }

        public IDisposable Alert(string message, string title = null, string okText = null)
        {
            Device.InvokeOnMainThreadAsync(() => TopPage().DisplayAlert(title, message, okText ?? "OK"));
            // Forms cannot take back a shown alert, so the handle is a dialog never shown.
            return new ProgressDialog(null);
        }

        public Task<bool> ConfirmAsync(string message, string title = null, string okText = null, string cancelText = null)
        {
            return OnMainThread(page => page.DisplayAlert(title, message, okText ?? "OK", cancelText ?? "Cancel"));
        }

        /// <summary>
        /// Runs the action of the option whose text is answered; any other answer runs Cancel's.
        /// </summary>
        public void ActionSheet(ActionSheetConfig config)
        {
            string[] buttons = config.Options.Select(o => o.Text).ToArray();
            OnMainThread(page => page.DisplayActionSheet(null, config.Cancel?.Text, null, buttons)).ContinueWith(t =>
            {
                ActionSheetOption chosen = config.Options.FirstOrDefault(o => o.Text == t.Result) ?? config.Cancel;
                if (chosen?.Action != null)
                    Device.BeginInvokeOnMainThread(chosen.Action);
            }, TaskContinuationOptions.OnlyOnRanToCompletion);
        }

        /// <summary>
        /// A text that OnTextChanged finds invalid cannot be confirmed, so it is asked for again.
        /// </summary>
        public async Task<PromptResult> PromptAsync(PromptConfig config)
        {
            string text = string.Empty;
            while (true)
            {
                text = await OnMainThread(page => page.DisplayPromptAsync(config.Title, config.Message, config.OkText ?? "OK", config.CancelText ?? "Cancel", config.Placeholder, -1, null, text));
                if (text == null)
                    return new PromptResult(false, string.Empty);
                PromptTextChangedArgs args = new PromptTextChangedArgs { Value = text };
                config.OnTextChanged?.Invoke(args);
                if (args.IsValid)
                    return new PromptResult(true, args.Value);
            }
        }

        /// <summary>
        /// Asks for the date as yyyy-MM-dd text; a text that is no date or out of range is asked again.
        /// </summary>
        public async Task<DatePromptResult> DatePromptAsync(DatePromptConfig config)
        {
            string text = config.SelectedDate?.ToString(DateFormat, CultureInfo.InvariantCulture) ?? string.Empty;
            string message = DateFormat
                + (config.MinimumDate.HasValue ? ", from " + config.MinimumDate.Value.ToString(DateFormat, CultureInfo.InvariantCulture) : string.Empty)
                + (config.MaximumDate.HasValue ? ", to " + config.MaximumDate.Value.ToString(DateFormat, CultureInfo.InvariantCulture) : string.Empty);
            DatePromptResult result = null;
            while (result == null)
            {
                text = await OnMainThread(page => page.DisplayPromptAsync(config.Title, message, config.OkText ?? "OK", config.CancelText ?? "Cancel", DateFormat, -1, null, text));
                if (text == null)
                    result = new DatePromptResult(false, config.SelectedDate ?? DateTime.Today);
                else if (DateTime.TryParse(text.Trim(), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime date)
                    && !(date.Date < config.MinimumDate?.Date) && !(date.Date > config.MaximumDate?.Date))
                    result = new DatePromptResult(true, date.Date);
            }
            config.OnAction?.Invoke(result);
            return result;
        }

        public IProgressDialog Loading(string title = null, Action onCancel = null, string cancelText = null, bool show = true, MaskType? maskType = null)
        {
            ProgressDialog dialog = new ProgressDialog(title);
            if (show)
                dialog.Show();
            return dialog;
        }

        public void Toast(ToastConfig config)
        {
            LastToast = config;
        }

        private static Task<T> OnMainThread<T>(Func<Page, Task<T>> show)
        {
            return Device.InvokeOnMainThreadAsync<T>(() => show(TopPage()));
        }

        /// <summary>
        /// The page the user sees: the last modal page, else the main page, followed down through
        /// flyout details and navigation stacks.
        /// </summary>
        private static Page TopPage()
        {
            Page page = Application.Current?.MainPage ?? throw new InvalidOperationException("No page is shown to put the dialog on.");
            IReadOnlyList<Page> modals = page.Navigation.ModalStack;
            if (modals.Count > 0)
                page = modals[modals.Count - 1];
            while (true)
            {
                Page inner = page is FlyoutPage flyout ? flyout.Detail
                    : page is MasterDetailPage masterDetail ? masterDetail.Detail
                    : (page as NavigationPage)?.CurrentPage;
                if (inner == null)
                    return page;
                page = inner;
            }
        }

        private class ProgressDialog : IProgressDialog
        {
            public ProgressDialog(string title)
            {
                this.Title = title;
            }

            public string Title { get; }

            public bool IsShowing
            {
                get { lock (loadings) return loadings.Contains(this); }
            }

            public void Show()
            {
                lock (loadings)
                    if (!loadings.Contains(this))
                        loadings.Add(this);
            }

            public void Hide()
            {
                lock (loadings)
                    loadings.Remove(this);
            }

            public void Dispose()
            {
                this.Hide();
            }
        }
    }
}
