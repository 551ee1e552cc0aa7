/*
 * Encrypts strings and byte arrays with AES in CBC mode and authenticates them with HMAC-SHA256,
 * laid out as IV (16 bytes), then cipher text, then MAC (32 bytes). One shared instance serves all
 * three protector interfaces. Its key is loaded on first use and then kept for the life of the
 * process. Strings go through UTF-8 and base64, so Unprotect(string) accepts only what
 * Protect(string) produced.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Fenvevo.Core.Security.Protection
{
	/// <summary>
	/// AES-256 (CBC, random IV put before the cipher text, HMAC-SHA256 after it) with the key of
	/// the setting Fenvevo.ProtectionKey (base64 of 32 bytes: appSettings or the environment
	/// variable Fenvevo_ProtectionKey); without it, a key made once and kept in
	/// %APPDATA%/Fenvevo/protection.key. Text is kept as base64.
	/// </summary>
	public sealed class ProtectionService : IPasswordProtector, IStringProtector, IDataProtector
	{
		private static readonly ProtectionService instance = new ProtectionService();
		private static readonly object keyLock = new object();
		/// <summary>
		/// Filled once by the Key property under keyLock; it stays null until the first call that
		/// needs the key.
		/// </summary>
		private byte[] key;

		private ProtectionService() { }

		public static ProtectionService Instance { get { return instance; } }

		public IPasswordProtector PasswordProtector { get { return this; } }
		public IStringProtector StringProtector { get { return this; } }
		public IDataProtector DataProtector { get { return this; } }

		public string Protect(string text)
		{
			if (text == null)
				return null;
			return Convert.ToBase64String(Protect(Encoding.UTF8.GetBytes(text)));
		}

		public string Unprotect(string protectedText)
		{
			// Null and empty text are returned unchanged, so an unset stored value never needs the
			// key.
			if (string.IsNullOrEmpty(protectedText))
				return protectedText;
			byte[] data;
			try
			{
				data = Convert.FromBase64String(protectedText);
			}
			catch (FormatException e)
			{
				throw new ProtectionException("The text is not protected text.", e);
			}
			return Encoding.UTF8.GetString(Unprotect(data));
		}

		public byte[] Protect(byte[] data)
		{
			if (data == null)
				return null;
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key;
				aes.GenerateIV();
				byte[] cipher;
				using (ICryptoTransform encryptor = aes.CreateEncryptor())
					cipher = encryptor.TransformFinalBlock(data, 0, data.Length);
				// Example: 20 bytes of data pad to 32 bytes of cipher text under the default PKCS7
				// padding, giving 16 + 32 + 32 = 80 bytes.
				byte[] result = new byte[16 + cipher.Length + 32];
				Buffer.BlockCopy(aes.IV, 0, result, 0, 16);
				Buffer.BlockCopy(cipher, 0, result, 16, cipher.Length);
				// The MAC covers the IV and the cipher text together, so a change to either one is
				// detected.
				Buffer.BlockCopy(Mac(result, 16 + cipher.Length), 0, result, 16 + cipher.Length, 32);
				return result;
			}
		}

		public byte[] Unprotect(byte[] protectedData)
		{
			if (protectedData == null)
				return null;
			// 48 is the IV and the MAC together. What remains must be whole 16-byte blocks, and at
			// least one, since padding makes even empty input one block. For example, 80 bytes
			// leave 32.
			int cipherLength = protectedData.Length - 48;
			if (cipherLength < 16 || cipherLength % 16 != 0)
				throw new ProtectionException("The data is not protected data.");
			byte[] mac = Mac(protectedData, 16 + cipherLength);
			// Every byte difference is OR-ed together instead of stopping at the first mismatch,
			// so the comparison takes the same time wherever the bytes differ. The MAC is checked
			// before anything is decrypted.
			int diff = 0;
			for (int i = 0; i < 32; i++)
				diff |= mac[i] ^ protectedData[16 + cipherLength + i];
			if (diff != 0)
				throw new ProtectionException("The protected data was changed or made with another key.");
			using (Aes aes = Aes.Create())
			{
				aes.Key = Key;
				byte[] iv = new byte[16];
				Buffer.BlockCopy(protectedData, 0, iv, 0, 16);
				aes.IV = iv;
				try
				{
					using (ICryptoTransform decryptor = aes.CreateDecryptor())
						return decryptor.TransformFinalBlock(protectedData, 16, cipherLength);
				}
				catch (CryptographicException e)
				{
					// A decryption failure after a matching MAC is reported as a
					// ProtectionException, not a raw cryptographic error.
					throw new ProtectionException("The protected data cannot be read.", e);
				}
			}
		}

		private byte[] Mac(byte[] data, int count)
		{
			using (HMACSHA256 hmac = new HMACSHA256(Key))
				return hmac.ComputeHash(data, 0, count);
		}

		private byte[] Key
		{
			get
			{
				// The lock makes concurrent first calls load the key only once.
				lock (keyLock)
				{
					if (key == null)
						key = LoadKey();
					return key;
				}
			}
		}

		private static byte[] LoadKey()
		{
			// The key is looked for in this order: the environment variable, then appSettings,
			// then the key file; the first non-empty value is used.
			string setting = Environment.GetEnvironmentVariable("Fenvevo_ProtectionKey");
			if (string.IsNullOrEmpty(setting))
				setting = ConfigurationManager.AppSettings["Fenvevo.ProtectionKey"];
			if (string.IsNullOrEmpty(setting))
			{
				string keyFile = Path.Combine(Path.Combine(Environment.GetFolderPath(
					Environment.SpecialFolder.ApplicationData), "Fenvevo"), "protection.key");
				// If the file is missing, a fresh random 32-byte key is written to it as base64,
				// so later runs by the same user find and reuse it. Data protected with that key
				// can be read only while the file exists.
				if (!File.Exists(keyFile))
				{
					byte[] newKey = new byte[32];
					using (RandomNumberGenerator rng = RandomNumberGenerator.Create())
						rng.GetBytes(newKey);
					Directory.CreateDirectory(Path.GetDirectoryName(keyFile));
					File.WriteAllText(keyFile, Convert.ToBase64String(newKey));
				}
				// Trim lets surrounding whitespace or a final newline in the file pass the base64
				// decode.
				setting = File.ReadAllText(keyFile).Trim();
			}
			byte[] result = Convert.FromBase64String(setting);
			// A setting that is not base64 throws FormatException on the line above. Valid base64
			// of any length other than 32 bytes is refused, since AES-256 needs exactly 32 bytes.
			if (result.Length != 32)
				throw new ProtectionException("The protection key must be 32 bytes.");
			return result;
		}
	}
}
