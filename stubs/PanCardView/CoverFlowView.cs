// Stand-in for the CardsView package (PanCardView, not served here): the selected card with its neighbours
// shifted aside by PositionShiftValue (only the selected one is shown here).
using Xamarin.Forms;

namespace PanCardView
{
    public class CoverFlowView : CardsView
    {
        public static readonly BindableProperty PositionShiftValueProperty =
            BindableProperty.Create(nameof(PositionShiftValue), typeof(double), typeof(CoverFlowView), 0d);

        public double PositionShiftValue { get => (double)this.GetValue(PositionShiftValueProperty); set => this.SetValue(PositionShiftValueProperty, value); }
    }
}
