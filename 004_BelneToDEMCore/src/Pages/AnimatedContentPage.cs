using FormsControls.Base;
using Xamarin.Forms;
namespace BelneTo.DEM.Core.Pages
{
    public abstract class AnimatedContentPage : BaseContentPage, IAnimationPage
    {
        #region Public Methods

        /// <summary>
        /// Call to use default animation
        /// </summary>
        /// <param name="usage">Page animation usage.</param>
        public void UsePageAnimation(bool usage)
        {
            // False gives an animation with no duration. True pushes the page in from the right at
            // medium duration.
            if (!usage)
            {
                this.PageAnimation = new EmptyPageAnimation { Duration = AnimationDuration.None };
            }
            else
            {
                this.PageAnimation = new PushPageAnimation { Duration = AnimationDuration.Medium, Subtype = AnimationSubtype.FromRight };
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Gets or sets page animation.
        /// </summary>
        /// <value>The page animation.</value>
        public virtual IPageAnimation PageAnimation { get; protected set; }

        #endregion

        #region IAnimationPage implementation

        /// <summary>
        /// Both animation callbacks do nothing here.
        /// </summary>
        public void OnAnimationStarted(bool isPopAnimation)
        {
        }

        /// <param name="isPopAnimation">Whether animation is applied on pop action</param>
        public void OnAnimationFinished(bool isPopAnimation)
        {
        }

        #endregion
    }
}
