/*
 * Gives one shared, lazily created permissions evaluator; its Evaluate method returns true for
 * every element it is given.
 */
namespace BelneTo.DEM.Core.Services
{
    public class UIActivityPermissions
    {
        private static UIActivityPermissions instance;

        protected UIActivityPermissions()
        { }

        public static UIActivityPermissions Instance()
        {
            if (instance == null)
                instance = new UIActivityPermissions();

            return instance;
        }

        public bool Evaluate(UIActivityPermissionsElement element)
        {
            return true;
        }
    }
}
