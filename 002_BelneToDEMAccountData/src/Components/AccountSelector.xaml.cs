/*
 * Keeps a carousel of accounts in step with a bound account number and kind, and tells the binding
 * context when the user swipes to another account. Setting SelectedAccount finds the matching item
 * in the carousel's items, writes SelectedItem and moves the carousel to it. A user-driven
 * Position change writes SelectedItem and queues OnSwipe on the main thread, which waits for
 * loading to finish and passes the item at the current position to the subscriber. Two counters
 * act as guards: lockPosionChange hides the control's own carousel moves from the Position
 * handler, and lockSelectedAccountChange makes the SelectedAccount callback ignore changes while
 * that handler runs.
 */
using BelneTo.DEM.Components.Templates;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using BelneTo.DEM.Core.Models;
using System.Collections.Generic;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.ViewModels;
using System.ComponentModel;
using System.Threading.Tasks;
using BelneTo.DEM.Components.Controls;

namespace BelneTo.DEM.AccountData.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountSelector : BelneTo.DEM.Components.Controls.PartialView
    {
        /// <summary>
        /// Nothing happens for a null value, while lockSelectedAccountChange is nonzero, or when
        /// the carousel items are not an IList of DataObject&lt;Account&gt;.
        /// </summary>
        public static readonly BindableProperty SelectedAccountProperty = BindableProperty.Create("SelectedAccountProperty", typeof(string), typeof(AccountSelector), null, BindingMode.Default, null, new BindableProperty.BindingPropertyChangedDelegate((b, o, n) =>
        {
            if (b is AccountSelector ctrl)
            {
                if (n != null)
                {
                    if (ctrl.lockSelectedAccountChange == 0 && ctrl.carouselAccountView.ItemsSource is IList<DataObject<Account>> items)
                    {
                        DataObject<Account> item = null;
                        // When several items share the number, SelectedAccountKind decides: two
                        // items numbered "123" resolve to the one whose Kind equals
                        // SelectedAccountKind, and to none if neither kind matches.
                        if (items.Where(t => t.HasValue() && t.Value.AccountNumber == n.ToString()).Count() > 1)
                        {
                            item = items.Where(t => t.HasValue() && t.Value.AccountNumber == n.ToString() && t.Value.Kind == ctrl.SelectedAccountKind).FirstOrDefault(); ;
                        }
                        else
                        {
                            // With one match or none, the first item with the number is taken,
                            // whatever its kind.
                            item = items.Where(t => t.HasValue() && t.Value.AccountNumber == n.ToString()).FirstOrDefault();
                        }
                        if (item != null)
                        {
                            int p = items.IndexOf(item);
                            // The carousel moves only when the index differs from the current
                            // position, so an account already shown raises no Position change.
                            if (p != ctrl.carouselAccountView.Position && p >= 0 && p < items.Count)
                            {
                                ctrl.SelectedItem = item;
                                // The counter makes OnCaruselPropertyChange skip the Position
                                // change made here, so a selection set from code is not treated as
                                // a swipe and is not passed to the subscriber.
                                ctrl.lockPosionChange++;
                                ctrl.carouselAccountView.Position = p;
                                ctrl.lockPosionChange--;
                            }
                        }
                    }
                }
            }
        }));


        public AccountSelector()
        {
            InitializeComponent();
            carouselAccountView.PropertyChanged -= (o, e) => { OnCaruselPropertyChange(o, e); };
            carouselAccountView.PropertyChanged += (o, e) => { OnCaruselPropertyChange(o, e); }; 
        }
        protected override void OnParentSet()
        {
            base.OnParentSet();
            if (Parent == null)
                if (carouselAccountView != null)
                    carouselAccountView.PropertyChanged -= (o, e) => { OnCaruselPropertyChange(o, e); };
        }

        /// <summary>
        /// Acts only on Position changes the control did not make itself, and only when the binding
        /// context is an ISelectionAccountChangeSubscriber and the items are an IList.
        /// </summary>
        protected virtual void OnCaruselPropertyChange(object sender, PropertyChangedEventArgs args)
        {
            if (args.PropertyName == "Position" && lockPosionChange == 0)
            {
                if (BindingContext is ISelectionAccountChangeSubscriber subscriber)
                    if (carouselAccountView.ItemsSource is IList<DataObject<Account>> items)
                    {
                        // Held while SelectedItem is written, so a SelectedAccount change that
                        // follows at once does not move the carousel again.
                        lockSelectedAccountChange++;
                        if (carouselAccountView.Position >= 0 && carouselAccountView.Position < items.Count)
                            SelectedItem = items[carouselAccountView.Position];
                        // OnSwipe is queued, not awaited, so it runs after this handler returns
                        // and the counter is back to zero.
                        DelayTaskExecution(() => OnSwipe());
                        lockSelectedAccountChange--;
                    }
            }
        }

        /// <summary>
        /// Runs the task after the current change has been handled, without waiting for it.
        /// </summary>
        protected virtual void DelayTaskExecution(Func<Task> task)
        {
            Device.BeginInvokeOnMainThread(async () => await task());
        }

        /// <summary>
        /// Returns the subscriber's result for the item at the position current when it runs, or
        /// false when there is no subscriber, no list, or the position is out of range.
        /// </summary>
        protected virtual async Task<bool> OnSwipe()
        {
            IList<DataObject<Account>> items;
            if (BindingContext is ISelectionAccountChangeSubscriber subscriber)
                if ((items = carouselAccountView.ItemsSource as IList<DataObject<Account>>) != null)
                {
                    if (BindingContext is PageViewModel viewModel)
                    {
                        // Checks every 150 ms until the view model stops loading more items, so
                        // the item is read from a finished list.
                        while (viewModel.IsLoadingMore)
                        {
                            await Task.Delay(150);
                        }
                    }
                    // Position is read after the wait, so a swipe made in the meantime is the one
                    // reported.
                    int position = carouselAccountView.Position;
                    if (position >= 0 && position < items.Count)
                    {
                        return await subscriber.OnSelectionAccountChangeSubscriberAsync(this, new SelectionAccountChangeEventArgs(items[position], position, AccountDirection.Default));
                    }
                }
            return false;
        }

        public DataObject<Account> SelectedItem
        {
            get
            {
                return (DataObject<Account>)GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
            }
        }

        public string SelectedAccount
        {
            get { return (string)GetValue(SelectedAccountProperty); }

            set { SetValue(SelectedAccountProperty, value); }
        }

        public string SelectedAccountKind
        {
            get { return (string)GetValue(SelectedAccountKindProperty); }
            set { SetValue(SelectedAccountKindProperty, value); }
        }

        /// <summary>
        /// Two-way, so a selection made by swiping reaches the bound source.
        /// </summary>
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create("SelectedItem", typeof(DataObject<Account>), typeof(AccountSelector), null, BindingMode.TwoWay);

        public static readonly BindableProperty SelectedAccountKindProperty = BindableProperty.Create("SelectedAccountKindProperty", typeof(string), typeof(AccountSelector), null, BindingMode.Default, null, new BindableProperty.BindingPropertyChangedDelegate((b, o, n) =>
        {
            if (b is AccountSelector ctrl)
            {
                if (n != null)
                {
                }
            }
        }));

        /// <summary>
        /// Each is raised around a change and lowered after it; zero means the matching handler
        /// runs normally.
        /// </summary>
        protected int lockPosionChange = 0;
        protected int lockSelectedAccountChange = 0;
    }
}
