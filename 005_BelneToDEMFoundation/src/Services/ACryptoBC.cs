/*
 * Encrypt draws a fresh salt and nonce on each call, seals the text through Process and packs
 * everything into one Base64 string. Decrypt unpacks the same fixed layout and runs Process in the
 * other direction. Both share the constants below, so changing any of them makes text sealed
 * earlier fail to open.
 */
using System;
using System.Text;
using BelneTo.DEM.Core;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Engines;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Modes;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Security;

namespace BelneTo.DEM.Foundation.Services
{
    /// <summary>
    /// Password-keyed encryption of the caches, with BouncyCastle. Version 2 is AES-256-GCM with a
    /// key derived from the password by PBKDF2 (HMAC-SHA256) over a random salt; the result is
    /// Base64 of version byte, salt, nonce and the sealed text.
    /// </summary>
    public class ACryptoBC : IACrypto
    {
        protected const int SaltSize = 16;
        protected const int NonceSize = 12;
        protected const int MacSizeBits = 128;
        protected const int KeySizeBits = 256;
        protected const int Iterations = 10000;

        protected readonly SecureRandom random = new SecureRandom();

        public string Encrypt(string data, string passwordKey, int ver = 2)
        {
            if (ver != 2)
            {
                throw new NotSupportedException($"Encryption version {ver} is not supported");
            }

            // The layout is byte 0 for the version, bytes 1–16 for the salt, 17–28 for the nonce,
            // then the ciphertext with a 16-byte tag. For example, a 5-byte UTF-8 text gives 5+16
            // = 21 sealed bytes and 1+16+12+21 = 50 bytes before Base64.
            byte[] salt = new byte[SaltSize];
            byte[] nonce = new byte[NonceSize];
            random.NextBytes(salt);
            random.NextBytes(nonce);

            byte[] sealedText = Process(true, Encoding.UTF8.GetBytes(data), passwordKey, salt, nonce);

            byte[] output = new byte[1 + SaltSize + NonceSize + sealedText.Length];
            output[0] = (byte)ver;
            Buffer.BlockCopy(salt, 0, output, 1, SaltSize);
            Buffer.BlockCopy(nonce, 0, output, 1 + SaltSize, NonceSize);
            Buffer.BlockCopy(sealedText, 0, output, 1 + SaltSize + NonceSize, sealedText.Length);
            return Convert.ToBase64String(output);
        }

        /// <summary>
        /// A text that is not of this format, or was sealed with another password, gives null, or
        /// throws when throwOnInvalid is set.
        /// </summary>
        public string Decrypt(string data, string passwordKey, bool throwOnInvalid = false)
        {
            try
            {
                byte[] input = Convert.FromBase64String(data);
                // The shortest acceptable input is 1+16+12+16 = 45 bytes, which is an empty text
                // with only its tag. Anything shorter, or with another version byte, is refused
                // before any key is derived.
                if (input.Length < 1 + SaltSize + NonceSize + MacSizeBits / 8 || input[0] != 2)
                {
                    throw new InvalidCipherTextException("Unknown format of the encrypted text");
                }

                byte[] salt = new byte[SaltSize];
                byte[] nonce = new byte[NonceSize];
                byte[] sealedText = new byte[input.Length - 1 - SaltSize - NonceSize];
                Buffer.BlockCopy(input, 1, salt, 0, SaltSize);
                Buffer.BlockCopy(input, 1 + SaltSize, nonce, 0, NonceSize);
                Buffer.BlockCopy(input, 1 + SaltSize + NonceSize, sealedText, 0, sealedText.Length);

                return Encoding.UTF8.GetString(Process(false, sealedText, passwordKey, salt, nonce));
            }
            catch (Exception) when (!throwOnInvalid)
            {
                // Bad Base64, a wrong password and an altered text all end here, because a failed
                // GCM tag check throws in DoFinal. When throwOnInvalid is set, the filter lets the
                // exception pass instead.
                return null;
            }
        }

        protected virtual byte[] Process(bool forEncryption, byte[] input, string passwordKey, byte[] salt, byte[] nonce)
        {
            var generator = new Pkcs5S2ParametersGenerator(new Sha256Digest());
            generator.Init(Encoding.UTF8.GetBytes(passwordKey), salt, Iterations);
            // PBKDF2 with 10000 HMAC-SHA256 rounds yields a 32-byte AES key. This runs on every
            // Encrypt and Decrypt, so each call pays the full derivation cost.
            var key = (KeyParameter)generator.GenerateDerivedMacParameters(KeySizeBits);

            var cipher = new GcmBlockCipher(new AesEngine());
            cipher.Init(forEncryption, new AeadParameters(key, MacSizeBits, nonce));

            // The buffer is sized from GetOutputSize, which adds the tag when sealing and removes
            // it when opening. The byte count actually written by ProcessBytes and DoFinal then
            // decides the returned length.
            byte[] output = new byte[cipher.GetOutputSize(input.Length)];
            int length = cipher.ProcessBytes(input, 0, input.Length, output, 0);
            length += cipher.DoFinal(output, length);
            if (length != output.Length)
            {
                Array.Resize(ref output, length);
            }
            return output;
        }
    }
}
