/*
 * Wraps token operations: setup through Intialize and SetTokenName, loading with a pin or
 * activating from a client and code, computing OTPs and signatures, QR and push logins, push
 * registration, and pin strength checks and changes. Most members return bool, while GetSn,
 * CalculateOtp and CalculateSignature return strings.
 */
using Plugin.FirebasePushNotification.Abstractions;
using System.Threading.Tasks;

namespace BelneTo.DEM.Core
{
    public interface IMTokenWrapper : IApplicationService
    {
        /// <summary>
        /// Initialization of wwrapper should be envoked in platformManager;
        /// </summary>
        void Intialize(string keychainAccesGroup, string licenceKey);

        /// <summary>
        /// <remarks>Recomanded by documentation</remarks>
        /// </summary>
        /// <param name="name"></param>
        void SetTokenName(string name);

        bool CheckTokenIsReady();

        /// <remarks>platform specific</remarks>
        bool CheckTokenExists();
        bool Load(string pin);
        bool ActivateAndLoad(string client, string code, string pin);

        /// <summary>
        /// Being nullable, it can report a third state besides activated and not activated.
        /// </summary>
        bool? IsActivated { get; }

        /// <summary>
        /// This is the Task-returning form of ActivateAndLoad, with the same client, code and pin
        /// arguments.
        /// </summary>
        Task<bool> ActivateAndLoadAsync(string client, string code, string pin);

        string GetSn();
        
        string CalculateOtp();
        
        string CalculateSignature(string value);
        bool Release();
        
        bool LoginToWebWithQR(string encodedPayload);
        bool LoginByPush(string encodedPayload);
        bool IsBiometricsAvailable();

        bool RegisterTokenForPush(string registrationId);

        bool CheckIsPinStrong(string pin);
        bool ChangePin(string oldPin, string newPin);
    }
}
