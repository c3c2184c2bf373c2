/*
 * Declares sign-in and sign-out with generic login data, activation with generic registration data
 * returning an int, two status flags and an instance name setter.
 */
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IAuthenticationService : IApplicationService
    {
        bool IsAuthenticated { get; }

        Task<bool> SingInAsync<TLoginData>(TLoginData loginData);

        Task<bool> SingOutAsync();

        bool IsActivated { get; }

        Task<int> ActivateAsync<TRegisterData>(TRegisterData registerData);

        void SetInstanceName(string name);
    }
}
