/*
 * Keeps a carousel of accounts and a bindable selected-account string in step, and builds a row of
 * grouping tabs under it. A change to SelectedAccount moves the carousel to the matching account.
 * A carousel swipe waits, re-reads the position and reports the account to a binding context that
 * implements ISelectionAccountChangeSubscriber. The counters lockPosionChange and
 * lockSelectedAccountChange stop each path from re-triggering the other. Tabs are rebuilt from the
 * view model's GroupAccountItems on theme change, on language change and when items first arrive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using BelneTo.DEM.Core.Models;

namespace BelneTo.DEM.AccountData.Widgets.AccountWidget
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountWidgetView : PartialView
    {
        /// <summary>
        /// Holds an account number, and its callback does nothing when the new value is null.
        /// </summary>
        public static readonly BindableProperty SelectedAccountProperty = BindableProperty.Create(nameof(SelectedAccountProperty), typeof(string), typeof(AccountWidgetView), null,
         propertyChanged: (b, o, n) =>
         {
             if (b is AccountWidgetView view && n != null)
             {
                 // Skipped while OnCaruselPropertyChange is awaiting the subscriber, so a value
                 // the subscriber pushes back during a swipe does not move the carousel a second
                 // time.
                 if (view.lockSelectedAccountChange == 0)
                 {
                     var items = view.carouselAccountWidgetView.ItemsSource as IList<DataObject<Account>>;
                     if (items != null)
                     {
                         // Matches on AccountNumber. When no account matches, the range check
                         // below rejects the resulting index, so the carousel stays put.
                         var newItem = items.Where(t => t.HasValue() && t.Value.AccountNumber == n.ToString()).FirstOrDefault();
                         var newPosition = items.IndexOf(newItem);

                         if (newPosition != view.carouselAccountWidgetView.Position && newPosition >= 0 && newPosition < items.Count)
                         {
                             // While this counter is raised, OnCaruselPropertyChange ignores the
                             // "Position" change this assignment causes, so a move made in code is
                             // not reported back as a user selection.
                             view.lockPosionChange++;
                             view.carouselAccountWidgetView.Position = newPosition;
                             view.lockPosionChange--;
                         }
                     }
                 }
             }
         });

        public AccountWidgetView()
        {


            InitializeComponent();

            this.carouselAccountWidgetView.PropertyChanged -= async (object o, PropertyChangedEventArgs e) => await OnCaruselPropertyChange(o, e);
            this.carouselAccountWidgetView.PropertyChanged += async (object o, PropertyChangedEventArgs e) => await OnCaruselPropertyChange(o, e);

            // Detaching first keeps a single subscription of this handler for this instance.
            this.App.Translation.LanguageChanged -= this.Translation_LanguageChanged;
            this.App.Translation.LanguageChanged += this.Translation_LanguageChanged;

            if (!IsMessagingCenterSubscribed)
            {
                MessagingCenter.Subscribe<string, string>(this, Global.MESSAGE_EVENT_THEME_CHANGED, (string tm, string args) => RecreateAccountWidgetTabs());
                IsMessagingCenterSubscribed = true;
            }
        }
        /// <summary>
        /// These counters act as re-entrancy locks: a value above zero means the matching path is
        /// in progress.
        /// </summary>
        protected int lockPosionChange = 0;
        protected int lockSelectedAccountChange = 0;
        /// <summary>
        /// Whether the last ItemsSource seen held any items. It is read before being updated, so it
        /// tells whether this is the first non-empty load.
        /// </summary>
        protected bool hasItems = false;
        protected virtual async Task OnCaruselPropertyChange(object sender, PropertyChangedEventArgs args)
        {
            if (this.BindingContext is ISelectionAccountChangeSubscriber subscriber &&
                this.carouselAccountWidgetView.ItemsSource is IList<DataObject<Account>> items)
            {
                if (args.PropertyName == "Position" && this.lockPosionChange == 0)
                {
                    try
                    {
                        // Swiping is disabled during the await so a second swipe cannot overlap
                        // this one. The finally block always restores swiping and the lock, even
                        // if the subscriber throws.
                        carouselAccountWidgetView.IsSwipeEnabled = false;
                        lockSelectedAccountChange++;

                        // After waiting 350 ms the position is read again rather than taken from
                        // the event, so the account reported is the one the carousel settled on.
                        await Task.Delay(350);
                        var pos = carouselAccountWidgetView.Position;
                        if (pos >= 0 && pos < items.Count)
                        {
                            await subscriber.OnSelectionAccountChangeSubscriberAsync(this, new SelectionAccountChangeEventArgs(items[pos] as DataObject<Account>, pos, default));
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors from the subscriber are logged and not rethrown, since an async
                        // handler has no caller to receive them.
                        this.App.Logger.LogAlways(ex);
                    }
                    finally
                    {
                        carouselAccountWidgetView.IsSwipeEnabled = true;
                        lockSelectedAccountChange--;
                    }
                }
                else if (args.PropertyName == "ItemsSource")
                {
                    // Trace: the first list of 3 items sends no notification and sets hasItems to
                    // true. A later list of 2 items then reports items[0] at position 0.
                    if (hasItems && items.Count > 0)
                    {
                        await subscriber.OnSelectionAccountChangeSubscriberAsync(this, new SelectionAccountChangeEventArgs(items[0] as DataObject<Account>, 0, default));
                    }
                    hasItems = items.Count > 0;

                    // The tabs are built once the first items appear, and only if no group keys
                    // are cached yet.
                    if (hasItems && !innerList.Any())
                    {
                        RecreateAccountWidgetTabs();
                    }
                }
            }
        }
        protected bool IsMessagingCenterSubscribed = false;
        public string SelectedAccount
        {
            get => (string)GetValue(SelectedAccountProperty);
            set => SetValue(SelectedAccountProperty, value);
        }

        /// <summary>
        /// Holds one indicator bar per tab, named by the group key, so a tab's Clicked handler can
        /// find and recolour every bar.
        /// </summary>
        protected List<ControlRef<Xamarin.Forms.BoxView>> filteredBoxViews = new List<ControlRef<Xamarin.Forms.BoxView>>();


        /// <summary>
        /// Caches the group keys shown as tabs. It is refilled only while empty, so later rebuilds
        /// reuse the same keys.
        /// </summary>
        protected List<string> innerList = new List<string>();

        protected virtual void RecreateAccountWidgetTabs()
        {
            if (this.BindingContext is AccountWidgetViewModel viewModel)
            {
                int i = 0;

                // The container is emptied on every call, so theme or language rebuilds replace
                // the old tabs instead of adding to them.
                this.accountGroupByContener.Children.Clear();
                if (!innerList.Any())
                {

                    foreach (var k in viewModel.GroupAccountItems.Keys)
                    {
                        // A key whose entry is null is always kept. Any other key is kept only
                        // when GroupAccountsBy returns at least one account.
                        if (viewModel.GroupAccountItems[k] == null)
                        {
                            innerList.Add(k);
                        }
                        else
                        {
                            var items = viewModel.GroupAccountsBy(k);

                            if (items != null && items.Any())
                            {
                                innerList.Add(k);
                            }
                        }
                    }
                }

                var count = innerList.Count();
                // if only one type of account is available, don't show this container
                if (count < 2)
                {
                    this.accountGroupByContener.IsVisible = false;
                }
                else
                {

                    Grid g = new Grid();
                    g.ColumnDefinitions = new ColumnDefinitionCollection();
                    g.HorizontalOptions = LayoutOptions.FillAndExpand;
                    g.VerticalOptions = LayoutOptions.FillAndExpand;

                    int j = -1;
                    foreach (var t in innerList)
                    {
                        // Each key gets its own equal star-width column.
                        g.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(1, GridUnitType.Star) });

                        j++;
                        StackLayout sk = new StackLayout()
                        {
                            Orientation = StackOrientation.Vertical,
                            HorizontalOptions = LayoutOptions.FillAndExpand,
                            VerticalOptions = LayoutOptions.FillAndExpand,
                            BackgroundColor = Color.Transparent,
                            Padding = 0,
                            Spacing = 1
                        };

                        // For a key "Savings" the lookup key is "accountdata_filter_savings". When
                        // Translate returns that key unchanged, the raw group key is shown
                        // instead.
                        var tRef = "accountdata_filter_" + t.ToLower();
                        var tValue = this.App.Translation.Translate(tRef);
                        if (tValue == tRef)
                        {
                            tValue = t;
                        }
                        var b = new Button() { Text = tValue, TextColor = this.App.Resources.TryGetValue<Color>("OpositColor", Color.White), FontAttributes=FontAttributes.Bold, BorderWidth = 1, BackgroundColor = Xamarin.Forms.Color.Transparent, HorizontalOptions = LayoutOptions.CenterAndExpand, VerticalOptions = LayoutOptions.CenterAndExpand, CommandParameter = t, HeightRequest = 35, Margin = (Device.RuntimePlatform == "iOS" ? new Thickness(0d, 0d, 10d, 0d) : (Thickness)0) };
                        // A click runs the view model's GroupAccountsCommand with the group key as
                        // its parameter.
                        b.SetBinding(Button.CommandProperty, new Binding(nameof(AccountWidgetViewModel.GroupAccountsCommand), source: this.BindingContext));

                        // Highlights the bar whose Name equals this tab's key and clears all the
                        // others.
                        b.Clicked += (object o, System.EventArgs a) =>
                        {
                            if (o is Button ctrl)
                            {
                                var param = ctrl.CommandParameter?.ToString() ?? string.Empty;
                                foreach (var bv in filteredBoxViews)
                                {
                                    bv.Control.Color = bv.Name == param ? this.App.Resources.TryGetValue<Color>("LightBlue", Color.Blue) : Color.Transparent;
                                }
                            }
                        };

                        // The first tab starts highlighted. The minimum width is round(80 /
                        // count), for example 40 for two groups and 27 for three, and a fixed 20
                        // above three groups.
                        var indicator = new Xamarin.Forms.BoxView() { Color = i == 0 ? this.App.Resources.TryGetValue<Color>("LightBlue", Color.Blue) : Color.Transparent, HeightRequest = 2, MinimumWidthRequest = (count > 3 ? 20 : Math.Round((double)80 / count)), HorizontalOptions = LayoutOptions.Center, VerticalOptions = LayoutOptions.End, Margin = (Device.RuntimePlatform == "iOS" ? new Thickness(0d, 0d, 10d, 0d) : (Thickness)0) };
                        i++;

                        // ControlId is 1-based because i is incremented before it is used here.
                        filteredBoxViews.Add(new ControlRef<BoxView>() { Control = indicator, Name = t, ControlId = i.ToString() });

                        sk.Children.Add(b);
                        sk.Children.Add(indicator);

                        Grid.SetColumn(sk, j);

                        g.Children.Add(sk);
                    };

                    accountGroupByContener.Children.Add(g);
                }
            }
        }

        virtual protected void Translation_LanguageChanged(object sender, LanguageChangedEventArgs e)
        {
            // The cached keys are kept, so only the translated tab labels change.
            RecreateAccountWidgetTabs();
        }
    }
}
