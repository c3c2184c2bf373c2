// Stand-in for the AnimationNavigationPage package (not served here): the page animation settings.
namespace FormsControls.Base
{
    public enum AnimationDuration { None, Zero, Medium }

    public enum AnimationSubtype { FromRight }

    public interface IPageAnimation
    {
        AnimationDuration Duration { get; }
    }

    /// <summary>
    /// A page with its own push and pop animation; its hooks run around each.
    /// </summary>
    public interface IAnimationPage
    {
        IPageAnimation PageAnimation { get; }
        void OnAnimationStarted(bool isPopAnimation);
        void OnAnimationFinished(bool isPopAnimation);
    }

    public class EmptyPageAnimation : IPageAnimation
    {
        public AnimationDuration Duration { get; set; }
    }

    public class PushPageAnimation : IPageAnimation
    {
        public AnimationDuration Duration { get; set; }
        public AnimationSubtype Subtype { get; set; }
    }
}
