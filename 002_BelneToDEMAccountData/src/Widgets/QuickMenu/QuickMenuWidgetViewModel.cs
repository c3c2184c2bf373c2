/*
 * Quick-menu widget view model that turns a command parameter into a navigation request and builds
 * one view bound to itself. GetView keeps that view in a field until UnhookView clears it, so the
 * next call builds a fresh one. LoadAsync loads nothing and reports false.
 */
using BelneTo.DEM.Core.ViewModels;
using System;
using System.Threading.Tasks;

namespace BelneTo.DEM.AccountData.Widgets.QuickMenu
{
    public class QuickMenuWidgetViewModel : WidgetViewModel
    {
        protected QuickMenuWidgetView view;

        public override ViewType WidgetType => ViewType.Widget;

        public Xamarin.Forms.Command QuickMenuOpenCommand { get; protected set; }

        public QuickMenuWidgetViewModel()
        {
            // The cast requires CreateDelegateCommand to return a Command<object>; otherwise
            // construction throws InvalidCastException.
            QuickMenuOpenCommand = (Xamarin.Forms.Command<object>)CreateDelegateCommand<object>(QuickMenuOpen, null);
        }

        protected virtual async Task<bool> QuickMenuOpen(object parametar)
        {
            // A null parameter becomes an empty query instead of throwing on ToString.
            var query = parametar?.ToString() ?? string.Empty;
            var result = await NavigationService.NavigateToAsync(Core.Services.NavigationUriParser.Parse(query));
            // Only the navigation's Success flag reaches the command's caller.
            return result.Success;
        }

        public override Xamarin.Forms.View GetView()
        {
            if (view is null)
            {
                view = new QuickMenuWidgetView()
                {
                    BindingContext = this
                };
            }

            return view;
        }

        public override async Task<bool> LoadAsync()
        {
            return await Task.FromResult(false);
        }

        protected override void UnhookView()
        {
            view = null;
        }
    }
}
