using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls
{
    /// <summary>
    /// WebView that hands its reload and script evaluation to the view model (OneWayToSource),
    /// reports navigation progress and passes messages from the page's script to a registered
    /// action.
    /// </summary>
    public class WebViewer : WebView
    {
        private Action<string> action;

        /// <summary>
        /// Address to load, e.g. "index.html".
        /// </summary>
        public static readonly BindableProperty UriProperty =
            BindableProperty.Create(nameof(Uri), typeof(string), typeof(WebViewer), null,
                propertyChanged: (b, o, n) => ((WebViewer)b).Source = new UrlWebViewSource { Url = (string)n });

        public string Uri
        {
            get => (string)GetValue(UriProperty);
            set => SetValue(UriProperty, value);
        }

        public static readonly BindableProperty RefreshProperty =
            BindableProperty.Create(nameof(Refresh), typeof(Action), typeof(WebViewer), null, BindingMode.OneWayToSource,
                defaultValueCreator: b => new Action(((WebViewer)b).Reload));

        public Action Refresh
        {
            get => (Action)GetValue(RefreshProperty);
            set => SetValue(RefreshProperty, value);
        }

        public static readonly BindableProperty EvaluateJavascriptProperty =
            BindableProperty.Create(nameof(EvaluateJavascript), typeof(Func<string, Task<string>>), typeof(WebViewer), null, BindingMode.OneWayToSource,
                defaultValueCreator: b => new Func<string, Task<string>>(((WebViewer)b).EvaluateJavaScriptAsync));

        public Func<string, Task<string>> EvaluateJavascript
        {
            get => (Func<string, Task<string>>)GetValue(EvaluateJavascriptProperty);
            set => SetValue(EvaluateJavascriptProperty, value);
        }

        /// <summary>
        /// 0 while a page loads, 1 once it is shown.
        /// </summary>
        public static readonly BindableProperty ProgressProperty =
            BindableProperty.Create(nameof(Progress), typeof(double), typeof(WebViewer), 0d);

        public double Progress
        {
            get => (double)GetValue(ProgressProperty);
            protected set => SetValue(ProgressProperty, value);
        }

        public static readonly BindableProperty IsNavigatedProperty =
            BindableProperty.Create(nameof(IsNavigated), typeof(bool), typeof(WebViewer), false);

        public bool IsNavigated
        {
            get => (bool)GetValue(IsNavigatedProperty);
            protected set => SetValue(IsNavigatedProperty, value);
        }

        public WebViewer()
        {
            this.Navigating += (s, e) =>
            {
                this.IsNavigated = false;
                this.Progress = 0;
            };
            this.Navigated += (s, e) =>
            {
                this.Progress = 1;
                this.IsNavigated = true;
            };
        }

        public bool CanGoBackFunction()
        {
            return this.CanGoBack;
        }

        /// <summary>
        /// The action receives the data that the page's script sends.
        /// </summary>
        public void RegisterAction(Action<string> callback)
        {
            this.action = callback;
        }

        /// <summary>
        /// Called by the platform web view with a message from the page's script.
        /// </summary>
        public void InvokeAction(string data)
        {
            this.action?.Invoke(data);
        }
    }
}
