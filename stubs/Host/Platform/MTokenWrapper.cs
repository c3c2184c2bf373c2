// Stands in for the iOS/Android platform head, which can't run here: the security-token SDK that the head wraps. The token is a file in the app's data folder, guarded by the user's PIN. Activation with a bank-issued code (client part, code part) makes the token: its serial number is the client part, its key is SHA-256 of client part + code part, so the bank that issued the code can check what the token computes: one-time codes per RFC 6238 (HMAC-SHA1, 30-second steps, 6 digits) and signatures as HMAC-SHA256 of the text, truncated the same way to 8 digits. The SDK's own server (web login by QR, login by push) is not here: those only need a loaded token (and, for push, a registered push id).
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Threading.Tasks;
using BelneTo.DEM.Core;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace BelneTo.DEM.Host.Platform
{
    public class MTokenWrapper : IMTokenWrapper
    {
        private string tokenName = "token";
        private Token loaded;

        /// <summary>
        /// The phone starts with an activated and loaded token of the demo customer, its PIN 2222
        /// (as after the SDK's activation), unless its data folder already holds one.
        /// </summary>
        public MTokenWrapper()
        {
            if (!this.CheckTokenExists())
                this.ActivateAndLoad("DEMO0001", "22220001", "2222");
        }

        public bool? IsActivated => this.CheckTokenExists();

        private string FilePath => Path.Combine(FileSystem.AppDataDirectory, "mtoken-" + string.Concat(this.tokenName.Where(char.IsLetterOrDigit)) + ".json");

        /// <summary>
        /// The SDK's keychain group and licence: nothing to set up here.
        /// </summary>
        public void Intialize(string keychainAccesGroup, string licenceKey)
        {
        }

        public void SetTokenName(string name)
        {
            this.tokenName = string.IsNullOrWhiteSpace(name) ? "token" : name;
        }

        public bool CheckTokenIsReady() => this.loaded != null;

        public bool CheckTokenExists() => File.Exists(this.FilePath);

        public bool Load(string pin)
        {
            Token token = this.Read();
            this.loaded = token != null && token.PinHash == Hash(token.Salt, pin) ? token : null;
            return this.loaded != null;
        }

        public bool ActivateAndLoad(string client, string code, string pin)
        {
            if (string.IsNullOrWhiteSpace(client) || string.IsNullOrWhiteSpace(code) || string.IsNullOrEmpty(pin))
                return false;
            using (var sha = SHA256.Create())
            {
                var token = new Token { Serial = client, Key = Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(client + code))) };
                this.Write(token, pin);
                this.loaded = token;
            }
            return true;
        }

        public Task<bool> ActivateAndLoadAsync(string client, string code, string pin) => Task.FromResult(this.ActivateAndLoad(client, code, pin));

        public string GetSn() => (this.loaded ?? this.Read())?.Serial;

        public string CalculateOtp()
        {
            if (this.loaded == null)
                return null;
            byte[] step = BitConverter.GetBytes(DateTimeOffset.UtcNow.ToUnixTimeSeconds() / 30);
            if (BitConverter.IsLittleEndian)
                Array.Reverse(step);
            using (var hmac = new HMACSHA1(Convert.FromBase64String(this.loaded.Key)))
                return Truncate(hmac.ComputeHash(step), 6);
        }

        public string CalculateSignature(string value)
        {
            if (this.loaded == null)
                return null;
            using (var hmac = new HMACSHA256(Convert.FromBase64String(this.loaded.Key)))
                return Truncate(hmac.ComputeHash(Encoding.UTF8.GetBytes(value ?? string.Empty)), 8);
        }

        public bool Release()
        {
            this.loaded = null;
            return true;
        }

        public bool LoginToWebWithQR(string encodedPayload) => this.loaded != null && !string.IsNullOrEmpty(encodedPayload);

        public bool LoginByPush(string encodedPayload) => this.loaded?.PushId != null && !string.IsNullOrEmpty(encodedPayload);

        public bool IsBiometricsAvailable() => false;

        public bool RegisterTokenForPush(string registrationId)
        {
            Token token = this.Read();
            if (token == null || string.IsNullOrEmpty(registrationId))
                return false;
            token.PushId = registrationId;
            if (this.loaded != null)
                this.loaded.PushId = registrationId;
            File.WriteAllText(this.FilePath, JsonConvert.SerializeObject(token));
            return true;
        }

        /// <summary>
        /// Digits only, within the configured lengths, and not all equal, ascending or descending
        /// unless the configuration allows it.
        /// </summary>
        public bool CheckIsPinStrong(string pin)
        {
            IConfiguration config = (Xamarin.Forms.Application.Current as DEMApplication)?.Config;
            if (string.IsNullOrEmpty(pin) || !pin.All(char.IsDigit))
                return false;
            if (pin.Length < (config?.FactoryConfig_MToken_Strong_Rule_Min_Pin_Length ?? 0) || pin.Length > (config?.FactoryConfig_MToken_Strong_Rule_Max_Pin_Length ?? int.MaxValue))
                return false;
            var steps = pin.Zip(pin.Skip(1), (a, b) => b - a).ToList();
            return !(steps.All(s => s == 0) && !(config?.FactoryConfig_MToken_Strong_Rule_Allow_Equal_Digits ?? false))
                && !(steps.All(s => s == 1) && !(config?.FactoryConfig_MToken_Strong_Rule_Allow_Ascending_Digits ?? false))
                && !(steps.All(s => s == -1) && !(config?.FactoryConfig_MToken_Strong_Rule_Allow_Descending_Digits ?? false));
        }

        public bool ChangePin(string oldPin, string newPin)
        {
            Token token = this.Read();
            if (token == null || token.PinHash != Hash(token.Salt, oldPin) || string.IsNullOrEmpty(newPin))
                return false;
            this.Write(token, newPin);
            return true;
        }

        private Token Read()
        {
            return File.Exists(this.FilePath) ? JsonConvert.DeserializeObject<Token>(File.ReadAllText(this.FilePath)) : null;
        }

        private void Write(Token token, string pin)
        {
            token.Salt = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
            token.PinHash = Hash(token.Salt, pin);
            File.WriteAllText(this.FilePath, JsonConvert.SerializeObject(token));
        }

        private static string Hash(string salt, string pin)
        {
            using (var sha = SHA256.Create())
                return Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes(salt + pin)));
        }

        /// <summary>
        /// RFC 4226 dynamic truncation to the given number of digits.
        /// </summary>
        private static string Truncate(byte[] hash, int digits)
        {
            int offset = hash[hash.Length - 1] & 0x0f;
            int binary = ((hash[offset] & 0x7f) << 24) | (hash[offset + 1] << 16) | (hash[offset + 2] << 8) | hash[offset + 3];
            return (binary % (int)Math.Pow(10, digits)).ToString(new string('0', digits));
        }

        private class Token
        {
            public string Serial { get; set; }
            public string Key { get; set; }
            public string Salt { get; set; }
            public string PinHash { get; set; }
            public string PushId { get; set; }
        }
    }
}
