/*
 * Stack layout that turns a collection of widget descriptions into child views. Setting
 * ItemsSource or changing Rearrange builds children on the main thread from the enabled entries,
 * in Order, resolving a widget view model for each entry. Every view is added before its data
 * loads, and the LoadAsync calls are then started together on a background task that nothing
 * awaits.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.DEM.Core.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace BelneTo.DEM.Foundation.Components
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class WidgetHolder : StackLayout
    {
        public static BindableProperty PreloginProperty = BindableProperty.Create(nameof(PreloginProperty), typeof(bool), typeof(WidgetHolder), false, BindingMode.OneWay);
        /// <summary>
        /// Any change of value, to true or to false, clears all children and rebuilds them from the
        /// current ItemsSource.
        /// </summary>
        public static BindableProperty RearrangeProperty = BindableProperty.Create(nameof(RearrangeProperty), typeof(bool), typeof(WidgetHolder), false, BindingMode.OneWay, null, (b, o, n) =>
        {
            if (n is bool rearangeable)
            {
                var _holder = (WidgetHolder)b;
                _holder.Children.Clear();
                _holder.CreateWidgets(_holder.ItemsSource);
            }
        });
        /// <summary>
        /// Builds widgets from the new collection without clearing the existing children first.
        /// </summary>
        public static BindableProperty ItemsSourceProperty = BindableProperty.Create(nameof(ItemsSource), typeof(ObservableCollection<WidgetInfo>), typeof(WidgetHolder), null, BindingMode.Default, null, (b, o, n) =>
        {
            ((WidgetHolder)b).CreateWidgets(n as IEnumerable<WidgetInfo>);
        });

        protected readonly IDeviceService device;
        public WidgetHolder() : this(DEMApplication.Current.ResolveService<IDeviceService>()) { }
        protected List<ControlRef<View>> innerControls = new List<ControlRef<View>>();

        public WidgetHolder(IDeviceService device)
        {
            this.device = Guard.ArgumentNotNull(device, nameof(device));

            InitializeComponent();
        }

        public bool Prelogin
        {
            get => (bool)this.GetValue(PreloginProperty);
            set => this.SetValue(PreloginProperty, value);
        }

        public bool Rearrange
        {
            get => (bool)GetValue(RearrangeProperty);
            set => SetValue(RearrangeProperty, value);
        }
        public ObservableCollection<WidgetInfo> ItemsSource
        {
            get => (ObservableCollection<WidgetInfo>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        protected virtual void CreateWidgets(IEnumerable<WidgetInfo> registeredViewModels)
        {
            // Null or empty input leaves the layout unchanged.
            if (registeredViewModels is null || !registeredViewModels.Any())
                return;

            // Children may only be changed on the UI thread, so building is posted there and runs
            // after this method returns.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(async () =>
            {
                await Task.Yield();
                var tasks = new List<Func<Task<bool>>>();

                // Example: if entries with Order 3 and 1 are enabled and the entry with Order 2 is
                // disabled, the views are added in the order 1, 3.
                var widgetsInfoToLoad = registeredViewModels.Where(t => t.IsEnabled).OrderBy(t => t.Order);

                foreach (var widgetInfo in widgetsInfoToLoad)
                {
                    var viewModel = DEMApplication.Current.ResolveViewModel<WidgetViewModel>(widgetInfo.Type);
                    var _view = viewModel?.GetView();
                    // An entry is skipped, and never loaded, when its type resolves to no view
                    // model or its view model returns no view.
                    if (_view is null)
                        continue;

                    this.Children.Add(_view);
                    // Loading is deferred so that every view is in place before any data is
                    // requested.
                    tasks.Add(() => viewModel.LoadAsync());
                }

                LoadWidgetData(tasks);

                await Task.Yield();
            });
        }

        protected virtual void LoadWidgetData(List<Func<Task<bool>>> tasks)
        {
            // The loads start on a thread-pool task and run concurrently. Their bool results are
            // discarded, and the caller continues without waiting.
            Task.Run(async () =>
            {
                await Task.Yield();
                await Task.WhenAll(tasks.Select(x => x())).ConfigureAwait(false);
            });
        }
    }
}
