/*
 * Shows a payment confirmation sub-page built from compiled XAML, switching its page transition to
 * an empty animation that lasts zero time.
 */
using FormsControls.Base;
using BelneTo.DEM.Core.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace BelneTo.DEM.Payment.CommonPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaymentConfirmationPage : UsecaseSubPage
    {
        public override IPageAnimation PageAnimation
        {
            get
            {
                // Each read of the property returns a new animation object.
                return new EmptyPageAnimation() { Duration = AnimationDuration.Zero };
            }
        }

        public PaymentConfirmationPage()
        {
            InitializeComponent();
        }
    }
}
