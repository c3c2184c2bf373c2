/*
 * Extends the shared services with the application's own lifetime: resources, a background flag,
 * async run with arguments, exit code, main form get and set, callback initialization, user image
 * and action tracking.
 */
using System.Collections.Generic;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace BelneTo.DEM.Core
{
    public interface IApplication : IAppServices
    {
        ResourceDictionary Resources { get; }

        bool IsInBackground { get; set; }

        Task<bool> RunAsync<TArg>(TArg args);

        void Exit(int code);

        bool SetMainForm(object form);

        object GetMainForm();

        ImageSource GetActivatedUserImage();

        void Initialize(System.Action callBack);

        void Track(string viewModelName, string actionName = null, Dictionary<string, string> customParams = null);
    }
}
