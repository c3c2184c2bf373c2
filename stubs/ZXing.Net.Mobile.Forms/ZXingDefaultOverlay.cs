// Stand-in for the ZXing.Net.Mobile.Forms package (not served here): the scanner overlay showing its top and bottom texts.
using Xamarin.Forms;

namespace ZXing.Net.Mobile.Forms
{
    public class ZXingDefaultOverlay : Grid
    {
        public static readonly BindableProperty TopTextProperty = BindableProperty.Create(
            nameof(TopText), typeof(string), typeof(ZXingDefaultOverlay),
            propertyChanged: (b, o, n) => ((ZXingDefaultOverlay)b).top.Text = (string)n);

        public static readonly BindableProperty BottomTextProperty = BindableProperty.Create(
            nameof(BottomText), typeof(string), typeof(ZXingDefaultOverlay),
            propertyChanged: (b, o, n) => ((ZXingDefaultOverlay)b).bottom.Text = (string)n);

        /// <summary>
        /// Only stored here: no flash button is ever shown, whereas the ZXing.Net.Mobile overlay
        /// shows a flash button while this is true.
        /// </summary>
        public static readonly BindableProperty ShowFlashButtonProperty = BindableProperty.Create(
            nameof(ShowFlashButton), typeof(bool), typeof(ZXingDefaultOverlay), false);

        private readonly Label top = new Label { VerticalOptions = LayoutOptions.Start, HorizontalTextAlignment = TextAlignment.Center };
        private readonly Label bottom = new Label { VerticalOptions = LayoutOptions.End, HorizontalTextAlignment = TextAlignment.Center };

        public ZXingDefaultOverlay()
        {
            this.Children.Add(this.top);
            this.Children.Add(this.bottom);
        }

        public string TopText
        {
            get => (string)this.GetValue(TopTextProperty);
            set => this.SetValue(TopTextProperty, value);
        }

        public string BottomText
        {
            get => (string)this.GetValue(BottomTextProperty);
            set => this.SetValue(BottomTextProperty, value);
        }

        public bool ShowFlashButton
        {
            get => (bool)this.GetValue(ShowFlashButtonProperty);
            set => this.SetValue(ShowFlashButtonProperty, value);
        }
    }
}
