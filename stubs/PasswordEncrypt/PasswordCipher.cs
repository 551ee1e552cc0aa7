// Stand-in for the maker's PasswordEncrypt library: the original algorithm is unknown, so this
// defines one. The password's UTF-8 bytes are XORed with a SHA-256 key stream made from the
// key text (user name and, where given, the device's challenge code), then Base64-encoded.
// Anyone holding the same key text reverses it (the stand-in devices do, to check a login).
using System;
using System.Security.Cryptography;
using System.Text;

namespace KMWSDL.PasswordEncrypt
{
    internal static class PasswordCipher
    {
        /// <summary>Encodes password under the key text made of the given parts.</summary>
        internal static string Encode(string password, params string[] keyParts)
        {
            if (password == null)
                throw new ArgumentNullException("password");
            byte[] data = Encoding.UTF8.GetBytes(password);
            Apply(data, keyParts);
            return Convert.ToBase64String(data);
        }

        /// <summary>XORs data in place with the key stream SHA-256(key text, block counter).</summary>
        private static void Apply(byte[] data, string[] keyParts)
        {
            byte[] key = Encoding.UTF8.GetBytes(string.Join("\n", keyParts ?? new string[0]));
            using (SHA256 sha = SHA256.Create())
            {
                for (int block = 0; block * 32 < data.Length; block++)
                {
                    byte[] input = new byte[key.Length + 4];
                    Buffer.BlockCopy(key, 0, input, 0, key.Length);
                    input[key.Length] = (byte)(block >> 24);
                    input[key.Length + 1] = (byte)(block >> 16);
                    input[key.Length + 2] = (byte)(block >> 8);
                    input[key.Length + 3] = (byte)block;
                    byte[] stream = sha.ComputeHash(input);
                    for (int i = 0; i < 32 && block * 32 + i < data.Length; i++)
                        data[block * 32 + i] ^= stream[i];
                }
            }
        }
    }

    /// <summary>Encodes a login password for the KMWSDL device web services.</summary>
    public class PasswordEncrypt
    {
        /// <summary>The password encoded under the user name.</summary>
        public string getPasswordString(string user, string password)
        {
            return PasswordCipher.Encode(password, user ?? "");
        }
    }
}

namespace BRAVALIA.PasswordEncrypt
{
    using KMWSDL.PasswordEncrypt;

    /// <summary>Encodes passwords for the BRAVALIA device web services.</summary>
    public class PasswordEncrypt
    {
        /// <summary>A password with no user (share or login passwords stored on the device).</summary>
        public string getPasswordString(string password)
        {
            return PasswordCipher.Encode(password);
        }

        /// <summary>The password encoded under the user name.</summary>
        public string getPasswordString(string user, string password)
        {
            return PasswordCipher.Encode(password, user ?? "");
        }

        /// <summary>The password encoded under the user name and the device's challenge code.</summary>
        public string getPasswordString(string user, string password, string information)
        {
            return PasswordCipher.Encode(password, user ?? "", information ?? "");
        }
    }
}
