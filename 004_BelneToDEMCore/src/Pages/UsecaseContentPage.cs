/*
 * Abstract animated page that adds only a protected parameterless constructor.
 */
using FormsControls.Base;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Pages
{
    public abstract class UsecaseContentPage : AnimatedContentPage
    {
        protected UsecaseContentPage() : base()
        {
        }
    }
}
