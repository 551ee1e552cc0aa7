/*
 * Carries out the SNMPv3 user security steps on byte arrays: turning a password into a key bound
 * to one engine ID, truncated HMAC digests, and DES or AES encryption with a per-message salt. Two
 * process-wide dictionaries, each guarded by its own lock, remember the engine reported for each
 * endpoint string and every key already localised. A caller looks up the engine, localises the key
 * with its Id, then digests or encrypts. Decryption takes boots and time as arguments instead of
 * an Engine.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// The SNMPv3 user-based security model (RFC 3414, RFC 3826): key localisation, HMAC-MD5-96 /
    /// HMAC-SHA-96 authentication, DES-CBC and AES-128-CFB privacy, and the engine each device
    /// reported (engine ID, boots, time).
    /// </summary>
    internal class Usm
    {
        /// <summary>
        /// Id, Boots and Time hold what a device reported, and At defaults to the moment of
        /// creation. Now advances Time by the seconds since At, so Time 1000 recorded 30 seconds
        /// ago gives 1030.
        /// </summary>
        internal class Engine
        {
            public byte[] Id = new byte[0];
            public int Boots;
            public int Time;
            public DateTime At = DateTime.UtcNow;

            public int Now { get { return Time + (int)(DateTime.UtcNow - At).TotalSeconds; } }
        }

        private static readonly Dictionary<string, Engine> engines = new Dictionary<string, Engine>();
        private static readonly Dictionary<string, byte[]> keys = new Dictionary<string, byte[]>();
        /// <summary>
        /// Seeded from the clock and incremented atomically in Encrypt, so each encryption in this
        /// process gets a different salt value.
        /// </summary>
        private static long salt = DateTime.UtcNow.Ticks;

        public static Engine GetEngine(string endpoint)
        {
            lock (engines)
            {
                Engine e;
                return engines.TryGetValue(endpoint, out e) ? e : null;
            }
        }

        public static void SetEngine(string endpoint, Engine e)
        {
            lock (engines) engines[endpoint] = e;
        }

        private static HashAlgorithm Hash(SnmpParams.AuthProtocol p)
        {
            // Only MD5 selects MD5; every other value, SHA included, selects SHA-1.
            return p == SnmpParams.AuthProtocol.MD5 ? (HashAlgorithm)MD5.Create() : SHA1.Create();
        }

        /// <summary>RFC 3414 A.2: the password stretched to 1 MB and hashed, then bound to the engine.</summary>
        public static byte[] LocalizedKey(string password, SnmpParams.AuthProtocol p, byte[] engineId)
        {
            // The lock is released while the key is computed, so two threads may derive the same
            // key at once; both then store identical bytes under the same entry.
            string cacheKey = p + "\0" + password + "\0" + BitConverter.ToString(engineId);
            lock (keys)
            {
                byte[] cached;
                if (keys.TryGetValue(cacheKey, out cached)) return cached;
            }
            byte[] pw = Encoding.UTF8.GetBytes(password ?? "");
            byte[] ku;
            using (HashAlgorithm h = Hash(p))
            {
                byte[] buf = new byte[64];
                // 16384 blocks of 64 bytes make 1048576 bytes. i keeps counting across blocks, so
                // the password repeats without restarting: with abc, the second block begins at b
                // because 64 mod 3 is 1.
                for (int count = 0, i = 0; count < 1048576; count += 64)
                {
                    for (int j = 0; j < 64; j++) buf[j] = pw[i++ % pw.Length];
                    h.TransformBlock(buf, 0, 64, null, 0);
                }
                h.TransformFinalBlock(new byte[0], 0, 0);
                ku = h.Hash;
            }
            byte[] kul;
            using (HashAlgorithm h = Hash(p))
            {
                // The hashed input is Ku, then the engine ID, then Ku again. With MD5 and a
                // 12-byte engine ID that is 16+12+16 = 44 bytes, hashed down to 16.
                byte[] all = new byte[ku.Length * 2 + engineId.Length];
                Buffer.BlockCopy(ku, 0, all, 0, ku.Length);
                Buffer.BlockCopy(engineId, 0, all, ku.Length, engineId.Length);
                Buffer.BlockCopy(ku, 0, all, ku.Length + engineId.Length, ku.Length);
                kul = h.ComputeHash(all);
            }
            lock (keys) keys[cacheKey] = kul;
            return kul;
        }

        /// <summary>The first 12 bytes of the HMAC of the whole message.</summary>
        public static byte[] Digest(byte[] key, SnmpParams.AuthProtocol p, byte[] message)
        {
            using (HMAC mac = p == SnmpParams.AuthProtocol.MD5 ? (HMAC)new HMACMD5(key) : new HMACSHA1(key))
            {
                byte[] full = mac.ComputeHash(message);
                // Twelve bytes are kept whether the HMAC is 16 bytes long (MD5) or 20 (SHA-1).
                byte[] d = new byte[12];
                Buffer.BlockCopy(full, 0, d, 0, 12);
                return d;
            }
        }

        /// <summary>Encrypts a scoped PDU; privParams gets the salt the device needs to decrypt.</summary>
        public static byte[] Encrypt(byte[] key, SnmpParams.PrivProtocol p, Engine e, byte[] plain, out byte[] privParams)
        {
            long s = System.Threading.Interlocked.Increment(ref salt);
            privParams = new byte[8];
            if (p == SnmpParams.PrivProtocol.DES)
            {
                // The DES salt holds engine boots in its first four bytes and the low 32 bits of
                // the counter in its last four, both big-endian. The IV is this salt XORed with
                // key bytes 8 to 15, so the key needs at least 16 bytes.
                Put(privParams, 0, e.Boots);
                Put(privParams, 4, (int)s);
                byte[] iv = DesIv(key, privParams);
                // Zero padding up to the 8-byte block size: 13 bytes become 16, and 16 stay 16.
                byte[] padded = new byte[(plain.Length + 7) / 8 * 8];
                Buffer.BlockCopy(plain, 0, padded, 0, plain.Length);
                using (DES des = DES.Create())
                {
                    des.Mode = CipherMode.CBC;
                    des.Padding = PaddingMode.None;
                    using (ICryptoTransform t = des.CreateEncryptor(Sub(key, 0, 8), iv))
                        return t.TransformFinalBlock(padded, 0, padded.Length);
                }
            }
            // The AES salt is the full 64-bit counter. The IV puts boots and the engine's
            // extrapolated time in front of it, and the CFB output keeps the input's length.
            Put(privParams, 0, (int)(s >> 32));
            Put(privParams, 4, (int)s);
            return AesCfb(key, AesIv(e.Boots, e.Now, privParams), plain, true);
        }

        public static byte[] Decrypt(byte[] key, SnmpParams.PrivProtocol p, int boots, int time, byte[] privParams, byte[] data)
        {
            if (p == SnmpParams.PrivProtocol.DES)
            {
                using (DES des = DES.Create())
                {
                    des.Mode = CipherMode.CBC;
                    des.Padding = PaddingMode.None;
                    // Only whole 8-byte blocks are decrypted, so 21 bytes of data decrypt as 16.
                    using (ICryptoTransform t = des.CreateDecryptor(Sub(key, 0, 8), DesIv(key, privParams)))
                        return t.TransformFinalBlock(data, 0, data.Length - data.Length % 8);
                }
            }
            return AesCfb(key, AesIv(boots, time, privParams), data, false);
        }

        private static byte[] DesIv(byte[] key, byte[] salt8)
        {
            byte[] iv = Sub(key, 8, 8);
            for (int i = 0; i < 8; i++) iv[i] ^= salt8[i];
            return iv;
        }

        private static byte[] AesIv(int boots, int time, byte[] salt8)
        {
            byte[] iv = new byte[16];
            Put(iv, 0, boots);
            Put(iv, 4, time);
            Buffer.BlockCopy(salt8, 0, iv, 8, 8);
            return iv;
        }

        /// <summary>AES-128 in CFB mode with 128-bit segments, built on single-block encryption.</summary>
        private static byte[] AesCfb(byte[] key, byte[] iv, byte[] input, bool encrypt)
        {
            byte[] output = new byte[input.Length];
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                // The ECB encryptor turns one 16-byte block into keystream. CFB needs only the
                // forward cipher, so decryption uses it too.
                using (ICryptoTransform t = aes.CreateEncryptor(Sub(key, 0, 16), new byte[16]))
                {
                    byte[] feedback = (byte[])iv.Clone(), stream = new byte[16];
                    for (int off = 0; off < input.Length; off += 16)
                    {
                        t.TransformBlock(feedback, 0, 16, stream, 0);
                        int n = Math.Min(16, input.Length - off);
                        for (int i = 0; i < n; i++)
                            output[off + i] = (byte)(input[off + i] ^ stream[i]);
                        // Feedback is always ciphertext: the output when encrypting, the input
                        // when decrypting. A final short block, such as the 4 bytes left of 20,
                        // uses only part of its keystream and ends the loop.
                        Buffer.BlockCopy(encrypt ? output : input, off, feedback, 0, n);
                    }
                }
            }
            return output;
        }

        private static byte[] Sub(byte[] b, int off, int len)
        {
            byte[] r = new byte[len];
            Buffer.BlockCopy(b, off, r, 0, len);
            return r;
        }

        private static void Put(byte[] b, int off, int v)
        {
            // Big-endian: 0x01020304 is written as 01 02 03 04.
            b[off] = (byte)(v >> 24); b[off + 1] = (byte)(v >> 16); b[off + 2] = (byte)(v >> 8); b[off + 3] = (byte)v;
        }
    }
}
