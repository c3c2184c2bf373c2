// Stand-in for the AnimationNavigationPage package (not served here): a navigation page that runs the animation hooks of the pages pushed and popped; with no screen the animation itself takes no time.
using Xamarin.Forms;

namespace FormsControls.Base
{
    public class AnimationNavigationPage : NavigationPage
    {
        public AnimationNavigationPage(Page root) : base(root)
        {
            this.Pushed += (sender, e) => Animate(e.Page, false);
            this.Popped += (sender, e) => Animate(e.Page, true);
        }

        private static void Animate(Page page, bool isPop)
        {
            if (page is IAnimationPage animationPage)
            {
                animationPage.OnAnimationStarted(isPop);
                animationPage.OnAnimationFinished(isPop);
            }
        }
    }
}
