/*
 * Keeps two account carousels (From and To) in step with string account numbers bound from
 * outside, and reports user swipes to a binding context that implements
 * ISelectionAccountChangeSubscriber. A carousel Position change made by a swipe is passed to the
 * subscriber as the selected item. SelectedAccountFrom and SelectedAccountTo instead move the
 * carousel to the matching account, or store the number until ItemsSource arrives. Two counters
 * share the work of suppressing feedback: one hides programmatic Position writes from the swipe
 * handler, and the other hides incoming selection changes while a swipe is being reported. The To
 * carousel is shown only when IsAccountToCollectionVisible is true.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using BelneTo.DEM.Components.Controls;
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Models;
using BelneTo.Rest.AccountDataAPI.DataContracts.Models;
using CarouselView.FormsPlugin.Abstractions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountPicker : PartialView
    {
        /// <summary>
        /// Nonzero while this class writes a carousel Position itself. OnCarouselPropertyChange
        /// checks it before its first await, and that part runs synchronously inside the setter, so
        /// the write is not reported to the subscriber as a swipe.
        /// </summary>
        int lockPosionChange = 0;
        /// <summary>
        /// Nonzero while a swipe is being reported, including the delay and the subscriber call.
        /// The SelectedAccount property callbacks ignore new values during that time, so a value
        /// echoed back through a binding does not move the carousel again.
        /// </summary>
        int lockSelectedAccountChange = 0;
        /// <summary>
        /// Holds an account number that was requested before the From carousel had an ItemsSource.
        /// It is applied and cleared when ItemsSource is set.
        /// </summary>
        protected string initialAccountNumberFrom = string.Empty;
        protected string initialAccountNumberTo = string.Empty;

        /// <summary>
        /// The handlers are lambdas that forward to OnCarouselPropertyChange with a fixed
        /// direction, so one virtual method serves both carousels.
        /// </summary>
        public AccountPicker()
        {
            InitializeComponent();

            // The IsAccountToCollectionVisible callback runs only when the value changes, and its
            // default is false. The To carousel is therefore hidden here so the view matches that
            // default.
            accountTo.IsVisible = false;

            carouselAccountViewFrom.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(async (object o, System.ComponentModel.PropertyChangedEventArgs e) => {
                await OnCarouselPropertyChange(o, e, Core.AccountDirection.From);
            });
            carouselAccountViewFrom.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(async (object o, System.ComponentModel.PropertyChangedEventArgs e) => {
                await OnCarouselPropertyChange(o, e, Core.AccountDirection.From);
            });

            carouselAccountViewTo.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(async (object o, System.ComponentModel.PropertyChangedEventArgs e) => {
                await OnCarouselPropertyChange(o, e, Core.AccountDirection.To);
            });
            carouselAccountViewTo.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(async (object o, System.ComponentModel.PropertyChangedEventArgs e) => {
                await OnCarouselPropertyChange(o, e, Core.AccountDirection.To);
            });
        }

        /// <summary>
        /// Handles two property changes on either carousel. A Position change is treated as a user
        /// selection and sent to the subscriber. An ItemsSource change applies any stored initial
        /// account number by moving to its index. Both branches skip when lockPosionChange is set,
        /// and the ItemsSource branch also requires a nonblank initial number for that direction.
        /// </summary>
        protected virtual async Task OnCarouselPropertyChange(object sender, System.ComponentModel.PropertyChangedEventArgs args, AccountDirection accountDirection)
        {
            var carouselAccountView = GetCarouselAccountView(accountDirection);
            if (carouselAccountView == null)
                return;

            if (args.PropertyName == "Position" && lockPosionChange == 0
                && BindingContext is ISelectionAccountChangeSubscriber subscriber
                && carouselAccountView.ItemsSource is IList<DataObject<Account>> items)
            {
                try
                {
                    // Swiping stays disabled and lockSelectedAccountChange stays raised until the
                    // finally block, even when the subscriber throws.
                    carouselAccountView.IsSwipeEnabled = false;
                    lockSelectedAccountChange++;
                    await Task.Delay(350);

                    // Position is read again after the delay, so the reported item is where the
                    // carousel ended up, not the value that raised the event. An out-of-range
                    // index reports nothing.
                    var position = carouselAccountView.Position;
                    if (position >= 0 && position < items.Count)
                    {
                        await subscriber.OnSelectionAccountChangeSubscriberAsync(this, new SelectionAccountChangeEventArgs(items[position], position, accountDirection));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from the subscriber are only logged, because an async handler has
                    // no caller to pass them to.
                    App.Logger?.LogAlways(ex);
                }
                finally
                {
                    carouselAccountView.IsSwipeEnabled = true;
                    lockSelectedAccountChange--;
                }
            }
            else if (!IsInitialAccountNumberNullOrWhiteSpace(accountDirection)
                && args.PropertyName == "ItemsSource" && lockPosionChange == 0
                && carouselAccountView.ItemsSource is IList<DataObject<Account>> itemsNew)
            {
                // Example: items are [A, B, C], Position is 0, and SelectedAccountFrom was set to
                // B's number before ItemsSource existed. The match is at index 1, so Position
                // becomes 1 and the stored number is cleared. If the match is already at the
                // current Position, nothing moves and the number is kept.
                var initAccNumber = GetInitialAccountNumber(accountDirection);
                var item = itemsNew.FirstOrDefault(t => t.HasValue() && t.Value.AccountNumber == initAccNumber);
                if (item != null)
                {
                    var position = itemsNew.IndexOf(item);
                    if (position != carouselAccountView.Position && position >= 0 && position < itemsNew.Count)
                    {
                        lockPosionChange++;
                        carouselAccountView.Position = position;

                        SetInitialAccountNumberToNull(accountDirection);
                        lockPosionChange--;
                    }
                }
            }
        }

        /// <summary>
        /// Empty virtual hook that subclasses can override.
        /// </summary>
        protected virtual void Tapped_Tapped(object sender, EventArgs e)
        {
        }

        #region Bindable Properties

        /// <summary>
        /// Only non-null values are applied. With no ItemsSource yet, the number is stored for
        /// OnCarouselPropertyChange to apply later. Otherwise the first matching account with a
        /// value is selected, and Position is written under lockPosionChange so the subscriber is
        /// not called. A number with no match leaves the carousel where it is.
        /// </summary>
        public static readonly BindableProperty SelectedAccountFromProperty = BindableProperty.Create(
            $"{nameof(SelectedAccountFromProperty)}", typeof(string), typeof(AccountPicker), null, propertyChanged:
                (BindableObject b, object o, object n) =>
                {
                    if (b is AccountPicker picker && n != null)
                    {
                        if (picker.lockSelectedAccountChange == 0 && picker.carouselAccountViewFrom.ItemsSource == null)
                        {
                            picker.initialAccountNumberFrom = n.ToString();
                        }
                        else if (picker.lockSelectedAccountChange == 0
                            && picker.carouselAccountViewFrom.ItemsSource is IList<DataObject<Account>> accCollection)
                        {
                            var account = accCollection.Where(t => t.HasValue() && t.Value.AccountNumber == n.ToString()).FirstOrDefault();
                            if (account != null)
                            {
                                var index = accCollection.IndexOf(account);
                                if (index != picker.carouselAccountViewFrom.Position && index >= 0 && index < accCollection.Count)
                                {
                                    picker.lockPosionChange++;
                                    picker.carouselAccountViewFrom.Position = index;
                                    picker.lockPosionChange--;
                                }
                            }
                        }
                    }
                });

        /// <summary>
        /// Same rules as SelectedAccountFromProperty, applied to the To carousel and
        /// initialAccountNumberTo.
        /// </summary>
        public static readonly BindableProperty SelectedAccountToProperty = BindableProperty.Create(
            $"{nameof(SelectedAccountToProperty)}",
            typeof(string),
            typeof(AccountPicker),
            null,
            propertyChanged: (BindableObject b, object o, object n) =>
            {
                if (b is AccountPicker picker && n != null)
                {
                    if (picker.lockSelectedAccountChange == 0 && picker.carouselAccountViewTo.ItemsSource == null)
                    {
                        picker.initialAccountNumberTo = n.ToString();
                    }
                    else if (picker.lockSelectedAccountChange == 0
                        && picker.carouselAccountViewTo.ItemsSource is IList<DataObject<Account>> accCollection)
                    {
                        var account = accCollection.Where(t => t.HasValue() && t.Value.AccountNumber == n.ToString()).FirstOrDefault();
                        if (account != null)
                        {
                            var index = accCollection.IndexOf(account);
                            if (index != picker.carouselAccountViewTo.Position && index >= 0 && index < accCollection.Count)
                            {
                                picker.lockPosionChange++;
                                picker.carouselAccountViewTo.Position = index;
                                picker.lockPosionChange--;
                            }
                        }
                    }
                }
            });


        /// <summary>
        /// Two-way by default, so a change made here flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsAccountToCollectionVisibleProperty = BindableProperty.Create(
            nameof(IsAccountToCollectionVisible),
            typeof(bool),
            typeof(AccountPicker),
            false,
            BindingMode.TwoWay,
            propertyChanged: OnIsAccountToCollectionVisibleChangedInternal);

        #endregion

        #region Properties
        public string SelectedAccountFrom
        {
            get => (string)GetValue(SelectedAccountFromProperty);
            set => SetValue(SelectedAccountFromProperty, value);
        }

        public string SelectedAccountTo
        {
            get => (string)GetValue(SelectedAccountToProperty);
            set => SetValue(SelectedAccountToProperty, value);
        }

        public bool IsAccountToCollectionVisible
        {
            get
            {
                return (bool)GetValue(IsAccountToCollectionVisibleProperty);
            }
            set
            {
                SetValue(IsAccountToCollectionVisibleProperty, value);
            }
        }


        #region Events
        public event EventHandler<ToggledEventArgs> AccountToCollectionVisibleChanged;

        /// <summary>
        /// Shows or hides the To area and raises AccountToCollectionVisibleChanged with the new
        /// value. It runs only on an actual value change.
        /// </summary>
        private static void OnIsAccountToCollectionVisibleChangedInternal(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is AccountPicker picker)
            {
                picker.accountTo.IsVisible = (bool)newValue;
                picker.AccountToCollectionVisibleChanged?.Invoke(picker, new ToggledEventArgs((bool)newValue));
            }
        }

        #endregion
        #endregion

        #region protected
        /// <summary>
        /// Default is treated as From. Any other undefined value returns null, and
        /// OnCarouselPropertyChange then does nothing.
        /// </summary>
        protected virtual CarouselViewControl GetCarouselAccountView(AccountDirection accountDirection)
        {
            switch (accountDirection)
            {
                case AccountDirection.Default:
                case AccountDirection.From:
                    return carouselAccountViewFrom;
                case AccountDirection.To:
                    return carouselAccountViewTo;
                default:
                    break;
            }

            return null;
        }

        /// <summary>
        /// Called once a stored number has been applied by moving the carousel, so a later
        /// ItemsSource change does not jump back to it. Default clears the From value, and an
        /// undefined direction changes nothing.
        /// </summary>
        protected virtual void SetInitialAccountNumberToNull(AccountDirection accountDirection)
        {
            switch (accountDirection)
            {
                case AccountDirection.Default:
                case AccountDirection.From:
                    initialAccountNumberFrom = null;
                    break;
                case AccountDirection.To:
                    initialAccountNumberTo = null;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// An undefined direction returns true, which makes OnCarouselPropertyChange skip its
        /// ItemsSource branch.
        /// </summary>
        protected virtual bool IsInitialAccountNumberNullOrWhiteSpace(AccountDirection accountDirection)
        {
            switch (accountDirection)
            {
                case AccountDirection.Default:
                case AccountDirection.From:
                    return string.IsNullOrWhiteSpace(initialAccountNumberFrom);
                case AccountDirection.To:
                    return string.IsNullOrWhiteSpace(initialAccountNumberTo);
                default:
                    break;
            }

            return true;
        }

        /// <summary>
        /// Default maps to From, matching GetCarouselAccountView; an undefined direction yields an
        /// empty string.
        /// </summary>
        protected virtual string GetInitialAccountNumber(AccountDirection accountDirection)
        {
            switch (accountDirection)
            {
                case AccountDirection.Default:
                case AccountDirection.From:
                    return initialAccountNumberFrom;
                case AccountDirection.To:
                    return initialAccountNumberTo;
                default:
                    break;
            }

            // Unlike the defined cases, which may return null once a stored number has been
            // cleared, an undefined direction returns an empty string.
            return string.Empty;
        }

        #endregion
    }
}
