/*
 * Draws a round floating action button: a SkiaSharp canvas paints a filled circle, an icon label
 * sits on top of it, and an optional side label showing Text extends to its left. Taps go to
 * OnTap, which either starts a press (title shown, circle and icon scaled up) or ends it (title
 * hidden, HideCommand then Command run, scale restored). Each bindable property's change callback
 * calls the matching CLR setter, because only that setter pushes the value into the child views,
 * redraws the canvas or subscribes to CanExecuteChanged. OnMeasure keeps the control square so the
 * circle fills it.
 */
using System;
using System.Windows.Input;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls.FloatActions
{
    public class SkiaActionButton : ContentView
    {
        protected readonly IconView ButtonIconLabel;
        protected readonly Label ButtonSideLabel;
        protected readonly SKCanvasView canvasView;
        /// <summary>
        /// Counts open presses: OnTap raises it on a begin tap and lowers it on an end tap.
        /// </summary>
        private int TapCount = 0;

        public SkiaActionButton()
        {
            canvasView = new SKCanvasView();
            canvasView.PaintSurface += CanvasView_PaintSurface;
            var grid = new Grid
            {
                Padding = 0,
                ColumnSpacing = 0,
                RowSpacing = 0
            };

            // The recognizer sits on the grid, so taps on the circle, the icon or the side label
            // all reach OnTap.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped -= (s, e) => { OnTap(); };
            tapGestureRecognizer.Tapped += (s, e) => { OnTap(); };
            grid.GestureRecognizers.Add(tapGestureRecognizer);

            this.BackgroundColor = Color.Transparent;

            // This initial text stays until ButtonIcon is assigned, because a bindable property's
            // default value does not invoke its change callback.
            ButtonIconLabel = new IconView()
            {
                HorizontalTextAlignment = TextAlignment.Center,
                VerticalTextAlignment = TextAlignment.Center,
                TextColor = Color.White,
                Text = "q",
                FontSize = 18
            };

            // The negative left margin lets the label extend 120 units past the button's left
            // edge, and the 65 right margin keeps it clear of the icon. It stays hidden until Text
            // is set.
            ButtonSideLabel = new Label
            {
                IsVisible = false,
                Margin = new Thickness(-120, 0, 65, 0),
                HorizontalTextAlignment = TextAlignment.End,
                VerticalTextAlignment = TextAlignment.Center,

                VerticalOptions = LayoutOptions.Center,
                HorizontalOptions = LayoutOptions.End,

                TextColor = Color.White,
                BackgroundColor = Color.Black,
                Opacity = 0.85
            };

            // All three children share one grid cell and stack in the order they are added, so the
            // circle lies under the icon and the side label is on top.
            grid.Children.Add(canvasView);
            grid.Children.Add(ButtonIconLabel);
            grid.Children.Add(ButtonSideLabel);

            Content = grid;
        }

        protected virtual void OnTap()
        {
            // Without a Command, taps alternate: the first tap moves TapCount from 0 to 1 and
            // calls OnBegin, and the second calls OnEnd and moves it back to 0. With a Command
            // set, every tap takes the else branch, so each tap runs OnEnd and the command.
            if (TapCount == 0 && Command == null)
            {
                TapCount++;
                OnBegin();
            }
            else
            {
                OnEnd();
                TapCount--;
            }

        }

        private void CanvasView_PaintSurface(object sender, SKPaintSurfaceEventArgs args)
        {
            SKImageInfo info = args.Info;
            SKSurface surface = args.Surface;
            SKCanvas canvas = surface.Canvas;

            // The whole surface is cleared first so that a circle drawn earlier, in an old colour
            // or size, does not remain.
            canvas.DrawColor(SKColors.Transparent, SKBlendMode.Clear);

            float centerX = info.Width / 2f;
            float centerY = info.Height / 2f;
            // The radius is half the shorter side: on a 200×120 surface the circle is centred at
            // (100, 60) with radius 60, touching the top and bottom edges.
            float radius = Math.Min(info.Width, info.Height) / 2f;

            using (var paint = new SKPaint())
            {
                paint.IsStroke = false;
                paint.IsAntialias = true;
                paint.Color = ButtonColor.ToSKColor();
                canvas.DrawCircle(centerX, centerY, radius, paint);
            }
        }

        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            "Text",
            typeof(string),
            typeof(SkiaActionButton),
            default(string),
            BindingMode.OneWay, null, OnTextChangedInternal);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        private static void OnTextChangedInternal(BindableObject bindable, object oldvalue, object newvalue)
        {
            // Null is ignored and the previous text stays. Otherwise the value is trimmed and
            // padded with two spaces on each side, so " Add " becomes "  Add  ", and the label is
            // shown at once.
            if (newvalue != null && bindable is SkiaActionButton skiaActionButton)
            {
                skiaActionButton.ButtonSideLabel.Text = $"  {newvalue.ToString().Trim()}  ";
                skiaActionButton.ButtonSideLabel.IsVisible = true;
            }
        }
        public static BindableProperty CommandProperty =
            BindableProperty.Create("Command",
                typeof(ICommand), typeof(SkiaActionButton),
                (object)null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    // Bindings write through SetValue and skip the CLR setter. So this callback
                    // detaches the old command and routes the new value through the setter, which
                    // subscribes to it. The setter then stores an equal value, and that does not
                    // raise this callback again.
                    SkiaActionButton skiaActionButton = (SkiaActionButton)bindable;
                    if (oldValue is ICommand oldCommand)
                        oldCommand.CanExecuteChanged -= skiaActionButton.HandleCanExecuteChanged;
                    skiaActionButton.Command = newValue as ICommand;
                });
        public ICommand Command
        {
            get { return (ICommand)GetValue(CommandProperty); }
            set
            {
                if (Command != null)
                {
                    Command.CanExecuteChanged -= HandleCanExecuteChanged;
                }

                SetValue(CommandProperty, (object)value);
                if (Command != null)
                {
                    // Removing before adding keeps the handler subscribed exactly once when the
                    // same command is assigned again.
                    Command.CanExecuteChanged -= HandleCanExecuteChanged;
                    Command.CanExecuteChanged += HandleCanExecuteChanged;
                }
            }
        }

        public static BindableProperty CommandParameterProperty =
            BindableProperty.Create("CommandParameter",
                typeof(object), typeof(SkiaActionButton),
                (object)null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    SkiaActionButton skiaActionButton = (SkiaActionButton)bindable;
                    // Re-assigning through the setter only stores the same value again, because
                    // CommandParameter's setter has no side effects.
                    skiaActionButton.CommandParameter = newValue;
                });
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static BindableProperty ButtonColorProperty =
            BindableProperty.Create("ButtonColor",
                typeof(Color), typeof(SkiaActionButton),
                Color.Gray, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    SkiaActionButton skiaActionButton = (SkiaActionButton)bindable;
                    if (newValue is Color color)
                        skiaActionButton.ButtonColor = color;
                });

        public Color ButtonColor
        {
            get { return (Color)GetValue(ButtonColorProperty); }
            set
            {
                SetValue(ButtonColorProperty, value);
                // Invalidating the surface makes the canvas repaint, so CanvasView_PaintSurface
                // draws the circle in the new colour.
                canvasView.InvalidateSurface();
            }
        }

        public static BindableProperty ButtonFontFamilyProperty =
            BindableProperty.Create("ButtonFontFamily",
                typeof(string), typeof(SkiaActionButton),
                default(string), BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    SkiaActionButton skiaActionButton = (SkiaActionButton)bindable;
                    if (newValue is string font)
                        skiaActionButton.ButtonFontFamily = font;
                });

        public string ButtonFontFamily
        {
            get { return (string)GetValue(ButtonFontFamilyProperty); }
            set
            {
                SetValue(ButtonFontFamilyProperty, value);
                // The value is copied onto the icon label, which is where the font actually takes
                // effect.
                ButtonIconLabel.FontFamily = value;
            }
        }

        public static BindableProperty ButtonIconProperty =
            BindableProperty.Create("ButtonIcon",
                typeof(string), typeof(SkiaActionButton),
                "k", BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    SkiaActionButton skiaActionButton = (SkiaActionButton)bindable;
                    if (newValue is string icon)
                        skiaActionButton.ButtonIcon = icon;
                });

        public string ButtonIcon
        {
            get { return (string)GetValue(ButtonIconProperty); }
            set
            {
                SetValue(ButtonIconProperty, value);
                // The label shows whatever string is assigned here in place of its initial text.
                ButtonIconLabel.Text = value;
            }
        }

        public static BindableProperty HasShadowProperty =
            BindableProperty.Create("HasShadow",
                typeof(bool), typeof(SkiaActionButton),
                false, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    SkiaActionButton skiaActionButton = (SkiaActionButton)bindable;
                    if (newValue is bool hasShadow)
                        skiaActionButton.HasShadow = hasShadow;
                });

        /// <summary>
        /// HasShadow is only stored, and no drawing code in this class reads it.
        /// </summary>
        public bool HasShadow
        {
            get { return (bool)GetValue(HasShadowProperty); }
            set
            {
                SetValue(HasShadowProperty, value);
            }
        }

        public static BindableProperty ButtonIconColorProperty =
            BindableProperty.Create("ButtonIconColor",
                typeof(Color), typeof(SkiaActionButton),
                (object)null, BindingMode.TwoWay,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    SkiaActionButton skiaActionButton = (SkiaActionButton)bindable;
                    if (newValue is Color color)
                        skiaActionButton.ButtonIconColor = color;
                });

        public Color ButtonIconColor
        {
            get { return (Color)GetValue(ButtonIconColorProperty); }
            set
            {
                SetValue(ButtonIconColorProperty, value);
                // The colour is pushed straight to the icon label, while the circle keeps using
                // ButtonColor.
                ButtonIconLabel.TextColor = value;
            }
        }

        private void HandleCanExecuteChanged(object sender, EventArgs args)
        {
            // While CanExecute is false, IsEnabled is false, so OnBegin and OnEnd return early and
            // taps neither animate nor run the command.
            IsEnabled = Command.CanExecute(CommandParameter);
        }

        private bool OnBegin()
        {
            if (!IsEnabled) { return false; }
            SetTitleVisibility(true);

            //start animation
            canvasView.ScaleTo(1.15, 140, Easing.CubicInOut);
            // Both animations start without being awaited, so they run together over 140 ms and
            // OnBegin returns immediately.
            ButtonIconLabel.ScaleTo(1.2, 140, Easing.CubicInOut);

            return true;
        }

        /// <summary>
        /// Runs in OnEnd with a null parameter, before Command.
        /// </summary>
        public Command HideCommand
        {
            get; set;
        }

        public void SetTitleVisibility(bool isVisible)
        {
            // A blank title is never shown: when the text is empty or whitespace, the label is
            // hidden whatever isVisible says.
            if (!string.IsNullOrWhiteSpace(ButtonSideLabel.Text))
                ButtonSideLabel.IsVisible = isVisible;
            else if (ButtonSideLabel.IsVisible)
                ButtonSideLabel.IsVisible = false;
        }

        private bool OnEnd()
        {
            if (!IsEnabled) { return false; }

            SetTitleVisibility(false);

            if (HideCommand != null)
            {
                HideCommand.Execute(null);
            }

            // Command runs only when CanExecute allows it for the current CommandParameter.
            if (Command != null && Command.CanExecute(CommandParameter))
            {
                Command.Execute(CommandParameter);
            }

            // end animation
            canvasView.ScaleTo(1, 140, Easing.CubicInOut);
            // These animations are also not awaited, so the command has already run while the
            // button is still shrinking back to scale 1.
            ButtonIconLabel.ScaleTo(1, 140, Easing.CubicInOut);

            return true;
        }

        protected override SizeRequest OnMeasure(double widthConstraint, double heightConstraint)
        {
            var result = base.OnMeasure(widthConstraint, heightConstraint);

            // The larger requested side wins, so a request of 80×56 becomes 80×80.
            if (result.Request.Width > result.Request.Height)
            {
                result.Request = new Size(result.Request.Width, result.Request.Width);
            }
            else if (result.Request.Height > result.Request.Width)
            {
                result.Request = new Size(result.Request.Height, result.Request.Height);
            }

            // Setting Minimum to the request keeps the layout from shrinking the button below that
            // square.
            result.Minimum = result.Request;

            return result;
        }
    }
}
