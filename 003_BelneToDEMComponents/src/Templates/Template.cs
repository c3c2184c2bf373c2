/*
 * A TemplatedView with no members of its own; its visuals come from an assigned ControlTemplate.
 */
using Xamarin.Forms;

namespace BelneTo.DEM.Components.Templates
{
   public class Template : TemplatedView
    {
        public Template()
        {
        }
    }
}
