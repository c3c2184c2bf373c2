// Stand-in for the Com.Airbnb.Xamarin.Forms.Lottie package (not served here): an animation view that keeps its play state.
using System;
using Xamarin.Forms;

namespace Lottie.Forms
{
    public class AnimationView : View
    {
        public static readonly BindableProperty AnimationProperty = BindableProperty.Create(
            nameof(Animation), typeof(string), typeof(AnimationView), propertyChanged: OnAnimationChanged);

        public static readonly BindableProperty AutoPlayProperty = BindableProperty.Create(
            nameof(AutoPlay), typeof(bool), typeof(AnimationView), false,
            propertyChanged: (b, o, n) => { if ((bool)n) ((AnimationView)b).Play(); });

        public static readonly BindableProperty LoopProperty = BindableProperty.Create(
            nameof(Loop), typeof(bool), typeof(AnimationView), false);

        public AnimationView()
        {
            var tap = new TapGestureRecognizer();
            tap.Tapped += (s, e) => this.OnClick?.Invoke(this, EventArgs.Empty);
            this.GestureRecognizers.Add(tap);
        }

        public event EventHandler OnClick;

        public string Animation
        {
            get => (string)this.GetValue(AnimationProperty);
            set => this.SetValue(AnimationProperty, value);
        }

        public bool AutoPlay
        {
            get => (bool)this.GetValue(AutoPlayProperty);
            set => this.SetValue(AutoPlayProperty, value);
        }

        public bool Loop
        {
            get => (bool)this.GetValue(LoopProperty);
            set => this.SetValue(LoopProperty, value);
        }

        public bool IsPlaying { get; private set; }

        /// <summary>
        /// Play only sets IsPlaying, and only when Animation is non-empty. Nothing is loaded or
        /// drawn, whereas Lottie plays the animation file through its platform renderer.
        /// </summary>
        public void Play()
        {
            this.IsPlaying = !string.IsNullOrEmpty(this.Animation);
        }

        public void Pause()
        {
            this.IsPlaying = false;
        }

        // A new animation starts over: it plays at once with AutoPlay, otherwise it waits for Play.
        private static void OnAnimationChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var view = (AnimationView)bindable;
            view.IsPlaying = false;
            if (view.AutoPlay)
            {
                view.Play();
            }
        }
    }
}
