/*
 * Moves a bottom sheet on the transaction details page by translating it vertically, with upward
 * meaning negative offsets. While a pan runs, the sheet follows the finger within three quarters
 * of the page height. When the pan ends, it snaps to the nearest of four stops at 0, 0.35, 0.55 or
 * 0.85 of the height, never beyond 1000 units. The stored offset y carries the result into the
 * next pan, and an item selection or a tap slides the sheet back to 0.
 */
using BelneTo.DEM.AccountData.Usecases.Accounts;
using BelneTo.DEM.Core.Pages;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.AccountData.Usecases.Transactions
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TransactionDetailsPage : UsecaseSubPage
    {
        private double x = 0;
        /// <summary>
        /// Offset the sheet was last left at; each pan adds its TotalY to it.
        /// </summary>
        private double y = 0;
        public TransactionDetailsPage()
        {
            InitializeComponent();
        }

        private void Handle_OnSelected(object sender, SelectedItemChangedEventArgs e)
        {
            dismissBottomSheet();
        }

        protected virtual void OnTapEntryGestureRecognizerTapped(object sender, EventArgs args)
        {
            
            dismissBottomSheet();
        }


       

        private void OnPanUpdated(object sender, PanUpdatedEventArgs e)
        {
            switch (e.StatusType)
            {
                case GestureStatus.Running:

                    // |0.25H - H| is 0.75H, so with Height 800 the offset stays between -600 and
                    // 0.
                    var newY = Math.Max(Math.Min(0, y + e.TotalY), -Math.Abs((base.Height * 0.25) - base.Height));
                    // Translate and ensure we don't pan beyond the wrapped user interface element bounds.
                    bottomSheet.TranslateTo(bottomSheet.X, newY, 20);
                    break;

                case GestureStatus.Completed:
                    // Store the translation applied during the pan
                    y = bottomSheet.TranslationY;
                    // Example: Height 800 and y + TotalY = -300 give position 0.375, nearest stop
                    // 0.35, coordinate 280 and finalY -280; Min(0, -1000) caps the travel at
                    // -1000.
                    var finalY = Math.Max(Math.Min(0, -1000), -Math.Abs(getClosestLockState(e.TotalY  + y)));

                    // The direction of the whole gesture only picks the easing; both branches go
                    // to finalY.
                    if (isSwipeUp(e))
                    {
                        bottomSheet.TranslateTo(bottomSheet.X, finalY, 250, easing: Easing.SpringIn);
                    }
                    else
                    {
                        bottomSheet.TranslateTo(bottomSheet.X,finalY , 250, easing: Easing.SpringOut);
                    }

                    // TranslateTo is not awaited, so store the snap target rather than the
                    // translation that is still animating.
                    y = finalY;
                    break;
            }
        }

        public double getClosestLockState(double TranslationY)
        {
            double[] stayStopLockState = new double[]{0.0,0.35,0.55,0.85};
            double currTranslationY = Math.Abs(TranslationY);
            double position = currTranslationY / Height;
            double distance = 10000.0;
            int index = 0;
            for (int i = 0; i < stayStopLockState.Length; i++)
            {
                double currValue = stayStopLockState[i];
                double difference = Math.Abs(currValue - position);
                // The strict comparison keeps the earlier, lower stop when two stops are equally
                // near.
                if (difference < distance)
                {
                    distance = difference;
                    index = i;
                }
            }
            double windowProportion = stayStopLockState[index];
            double finalCoordinate = getProportionCoordinate(windowProportion);

            return finalCoordinate;
        }

        public double getProportionCoordinate(double proportion)
        {
            return proportion * Height;
        }

        public bool isSwipeUp(PanUpdatedEventArgs e)
        {
            if (e.TotalY < 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Proportion 0 yields 0, so the sheet returns to rest and y is reset for the next pan.
        /// </summary>
        private void dismissBottomSheet()
        {
            double newY = Math.Max(Math.Min(0, -1000), -Math.Abs(getProportionCoordinate(0.0)));
            bottomSheet.TranslateTo(bottomSheet.X, newY, 450, Easing.SpringOut);
            y = newY;
        }

        /// <summary>
        /// Moves to 0.85 of the height, capped at 1000, but leaves y unchanged, so a later pan
        /// starts from the previously stored offset.
        /// </summary>
        private void openBottomSheet()
        {
            double newY = Math.Max(Math.Min(0, -1000), -Math.Abs(getProportionCoordinate(0.85)));
            bottomSheet.TranslateTo(bottomSheet.X, newY, 150, Easing.SpringIn);
        }
    }
}
