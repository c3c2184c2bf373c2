/*
 * Toggles between an account selector and a selected-account view as a paged list scrolls. The
 * first item shows the selector and the last item hides it. Two flags remember which switch ran
 * last, so OnItem can reverse it based on position.
 */
using BelneTo.DEM.Core;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransactionsPage : UsecaseContentPage, IPaggingList
    {
        protected bool isOnFirstItemActivated = false;
        protected bool isOnLastItemActivated = false;

        public TransactionsPage()
        {
            InitializeComponent();
        }

        public virtual void OnFirstItem()
        {
            if (!accountSelector.IsVisible)
            {
                isOnFirstItemActivated = true;
                isOnLastItemActivated = false;
                selectedAccount.IsVisible = false;
                accountSelector.IsVisible = true;
            }
        }

        public virtual void OnItem(int position)
        {
           
            // Positions of 3 or below restore the selector only after the last-item switch has
            // run, so repeated calls do nothing.
            if (position <= 3 && isOnLastItemActivated)
            {
                OnFirstItem();
            }
            // From position 11 on, this hides the selector again once the first-item switch has
            // run.
            if (position >= 11 && isOnFirstItemActivated)
            {
                OnLastItem();
            }

        }

        public virtual void OnLastItem()
        {
            if (accountSelector.IsVisible)
            {
                isOnLastItemActivated = true;
                isOnFirstItemActivated = false;
                accountSelector.IsVisible = false;
                selectedAccount.IsVisible = true;
                
            }
        }

    }
}
