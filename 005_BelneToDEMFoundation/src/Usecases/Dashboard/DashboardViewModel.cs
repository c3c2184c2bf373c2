using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Services;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;
using IUserSettings = BelneTo.DEM.Core.IUserSettings;
using IUserSettingsProvider = BelneTo.DEM.Core.IUserSettingsProvider;

namespace BelneTo.DEM.Foundation.Usecases.Dashboard
{
    /// <summary>
    /// The home screen after login: the widgets the modules register, in the order and with the
    /// choices the user saved in widget management, and the quick actions that open a screen.
    /// </summary>
    public class DashboardViewModel : PageViewModel
    {
        protected readonly IUserSettings userSettings;

        protected override string PageTitleKey => "foundation_dashboard";

        public DashboardViewModel(IUserSettingsProvider userSettingsProvider)
            : base()
        {
            userSettings = userSettingsProvider.Get(App.ApplicationId, App.Session.UserId);

            // Widget management sends this after the user saved a new order or choice.
            MessagingCenter.Subscribe<string, bool>(this, Global.MESSAGE_EVENT_WIDGET_MANAGEMENT_REFRESH, (sender, refresh) => LoadWidgets());
        }

        /// <summary>
        /// Opens the screen named by the parameter, a navigation path such as
        /// "ExchangeRatesViewModel" or "StandardPaymentViewModel?AccountNumber=...".
        /// </summary>
        public Command GotoPaymentCommand { get; protected set; }

        public ObservableCollection<WidgetInfo> Widgets
        {
            get => GetValue<ObservableCollection<WidgetInfo>>();
            set => SetValue(value);
        }

        /// <summary>
        /// Flipped to have the dashboard build its widgets again from Widgets.
        /// </summary>
        public bool RearrangeWidgets
        {
            get => GetValue<bool>();
            set => SetValue(value);
        }

        protected override void InitiateCommands()
        {
            base.InitiateCommands();

            GotoPaymentCommand = CreateDelegateCommand<object>(GotoPaymentAsync);
        }

        protected virtual async Task GotoPaymentAsync(object parametar)
        {
            await NavigationService.NavigateToAsync(NavigationUriParser.Parse("/" + parametar));
        }

        public override Task<bool> StartAsync()
        {
            LoadWidgets();
            return base.StartAsync();
        }

        /// <summary>
        /// A widget the user switched off is left out, and one with a saved position takes it;
        /// the others keep the order and state they were registered with. As in widget
        /// management, a widget registered disabled stays off whatever was saved.
        /// </summary>
        protected virtual void LoadWidgets()
        {
            IEnumerable<IWidgetInfo> saved = userSettings.Get(Global.USER_SETTINGS_KEY_WIDGET_MANAGEMENT);
            var widgets = new List<WidgetInfo>();
            foreach (WidgetInfo widget in App.TypeProvider.GetRegisteredWidgetModels())
            {
                IWidgetInfo own = saved?.FirstOrDefault(w => w.TypeName == widget.TypeName);
                if (own != null)
                {
                    widget.Order = own.Order;
                    if (!own.IsEnabled)
                    {
                        continue;
                    }
                }
                if (!widget.IsEnabled)
                {
                    continue;
                }
                widgets.Add(widget);
            }

            if (Widgets == null)
            {
                Widgets = new ObservableCollection<WidgetInfo>(widgets.OrderBy(w => w.Order));
                return;
            }

            Widgets.Clear();
            foreach (WidgetInfo widget in widgets.OrderBy(w => w.Order))
            {
                Widgets.Add(widget);
            }
            RearrangeWidgets = !RearrangeWidgets;
        }
    }
}
