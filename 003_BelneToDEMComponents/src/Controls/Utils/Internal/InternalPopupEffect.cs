/*
 * Routing effect that resolves by its effect id to a platform effect, keeping the PopupMenu it
 * serves in Parent.
 */
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Controls.Utils.Internal
{
    public sealed class InternalPopupEffect : RoutingEffect
    {
        public PopupMenu Parent;

        internal InternalPopupEffect(PopupMenu menu) : base("BelneTo.DEM.Platforms.MenuEffect")
        {
            this.Parent = menu;
        }
    }
}
