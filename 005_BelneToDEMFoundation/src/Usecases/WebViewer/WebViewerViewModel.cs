/*
 * A page view model that runs a web view through two delegates the view must assign before either
 * command runs. RefreshWebViewCommand calls Refresh, and EvalJS passes a script to
 * EvaluateJavascript and stores the returned string in the bindable ResultEvaluateJavascript.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;

namespace BelneTo.DEM.Foundation.Usecases.WebViewer
{
    public class WebViewerViewModel : PageViewModel
    {
        protected override string PageTitleKey => "WebViewerTest";
        
        public WebViewerViewModel()
        {
            // The cast requires App to implement IAppServices.
            PageSubtitle = ((IAppServices)App).Config.FactoryConfig_Bank_Name;
        }

        /// <summary>
        /// Each read of this property builds a new Command instance.
        /// </summary>
        public ICommand RefreshWebViewCommand => new Command(() =>
        {
            Refresh();
        });

        public ICommand EvalJS => new Command(async () =>
        {
            // The script returns an object holding the page's full html outerHTML.
            string result = await EvaluateJavascript("(function() { return { test: document.getElementsByTagName('html')[0].outerHTML };})();");
            ResultEvaluateJavascript = result;
        });
        
        protected override void InitiateCommands()
        {
            base.InitiateCommands();
        }

        /// <summary>
        /// No setup is needed, so it always reports success.
        /// </summary>
        public override Task<bool> InitializeAsync(NavigationParameters navigationParameters = null)
        {
            return Task.FromResult(true);
        }

        public Func<string, Task<string>> EvaluateJavascript { get; set; }

        public string ResultEvaluateJavascript { get => GetValue<string>(); set => SetValue(value); }

        public Action Refresh { get; set; }

        public override async Task<bool> StartAsync()
        {
            return await base.StartAsync();
        }
    }
}
