/*
 * Subclass of the Lottie AnimationView that adds no behaviour of its own.
 */
using Lottie.Forms;

namespace BelneTo.DEM.Components.Controls
{
    public class AAnimationView : AnimationView
    {
        public AAnimationView()
        {
        }
    }
}
