// Stand-in for the CardsView package (PanCardView, not served here): one dot per item, the selected one filled;
// the dots fade out ToFadeDuration ms after the selection last changed (0: never).
using System;
using System.Collections;
using System.Linq;
using Xamarin.Forms;

namespace PanCardView.Controls
{
    /// <summary>
    /// Draws the dots as one line of Label text, ● at SelectedIndex and ○ elsewhere, where the
    /// package lays out separate indicator views that can be templated.
    /// </summary>
    public class IndicatorsControl : Label
    {
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource), typeof(IEnumerable), typeof(IndicatorsControl), null, propertyChanged: (b, o, n) => ((IndicatorsControl)b).Refresh());

        public static readonly BindableProperty SelectedIndexProperty =
            BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(IndicatorsControl), 0, propertyChanged: (b, o, n) => ((IndicatorsControl)b).Refresh());

        public static readonly BindableProperty ToFadeDurationProperty =
            BindableProperty.Create(nameof(ToFadeDuration), typeof(int), typeof(IndicatorsControl), 0);

        private int shown;

        public IndicatorsControl()
        {
            this.HorizontalOptions = LayoutOptions.Center;
            this.VerticalOptions = LayoutOptions.End;
        }

        public IEnumerable ItemsSource { get => (IEnumerable)this.GetValue(ItemsSourceProperty); set => this.SetValue(ItemsSourceProperty, value); }
        public int SelectedIndex { get => (int)this.GetValue(SelectedIndexProperty); set => this.SetValue(SelectedIndexProperty, value); }
        public int ToFadeDuration { get => (int)this.GetValue(ToFadeDurationProperty); set => this.SetValue(ToFadeDurationProperty, value); }

        private void Refresh()
        {
            var count = this.ItemsSource?.Cast<object>().Count() ?? 0;
            this.Text = string.Join(" ", Enumerable.Range(0, count).Select(i => i == this.SelectedIndex ? "●" : "○"));
            this.Opacity = 1;
            var run = ++this.shown;
            if (this.ToFadeDuration > 0)
            {
                Device.StartTimer(TimeSpan.FromMilliseconds(this.ToFadeDuration), () =>
                {
                    if (run == this.shown)
                    {
                        this.Opacity = 0;
                    }
                    return false;
                });
            }
        }
    }
}
