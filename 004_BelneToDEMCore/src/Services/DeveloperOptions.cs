/*
 * Stores one custom flag set by SetCustom and read back by GetCustom; the resource and page reload
 * methods have empty bodies.
 */
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;

namespace BelneTo.DEM.Core.Services
{
    public class DeveloperOptions : IDeveloperOptions
    {

        protected bool custom;

        public void ModifyResources(ResourceDictionary dictionary)
        {
        }

        public void ReloadCurrentPage()
        {
        }

        public void ReloadResources()
        {
        }

        public void SetCustom(bool custom)
        {
            this.custom = custom;
        }

        public bool GetCustom()
        {
            return this.custom;
        }

    }
}
