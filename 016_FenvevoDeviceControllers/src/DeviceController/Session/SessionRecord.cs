using System;

namespace Fenvevo.Device.Controllers.DeviceController.Session
{
    /// <summary>How a cached login token is encoded (the web service's ENCODE_TYPE, in its order).</summary>
    public enum EncodingType
    {
        Plain,
        Base,
        Base64 = Base
    }

    /// <summary>A login token of a device's web service and its encoding.</summary>
    public sealed class TokenRecord
    {
        public string Access { get; set; }

        public EncodingType EncodingType { get; set; }
    }

    /// <summary>
    /// A cached login session to one device: its token, when it was opened and how many more
    /// login tries it allows. Closing it hands the token to the Logout handlers.
    /// </summary>
    public sealed class SessionRecord
    {
        public static readonly SessionRecord Empty = new SessionRecord(new TokenRecord(), 0);

        private SessionRecord(TokenRecord userToken, uint retries)
        {
            UserToken = userToken;
            RetriesCount = retries;
            CreationTime = DateTime.Now;
        }

        public event Action<TokenRecord> Logout;

        public TokenRecord UserToken { get; private set; }

        public DateTime CreationTime { get; internal set; }

        public uint RetriesCount { get; private set; }

        public static SessionRecord CreateSession(string accessToken, EncodingType encodingType, uint retries)
        {
            return new SessionRecord(new TokenRecord { Access = accessToken, EncodingType = encodingType }, retries);
        }

        public bool HasCorrectUserToken()
        {
            return !string.IsNullOrEmpty(UserToken.Access);
        }

        public void DecrementRetryCount()
        {
            if (RetriesCount > 0)
            {
                RetriesCount--;
            }
        }

        /// <summary>Logs the token out (through the Logout handlers) and forgets it.</summary>
        public void Close()
        {
            if (HasCorrectUserToken() && Logout != null)
            {
                Logout(UserToken);
            }
            UserToken.Access = null;
        }

        public override string ToString()
        {
            return string.Format("created {0}, retries {1}, token {2}", CreationTime, RetriesCount, HasCorrectUserToken() ? "set" : "none");
        }
    }
}
