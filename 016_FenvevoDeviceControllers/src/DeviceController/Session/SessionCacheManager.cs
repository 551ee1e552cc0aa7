/*
 * Keeps one process-wide cache of device sessions keyed by IPv4 address, and each SessionRecord
 * counts as expired 30 seconds after its CreationTime. Lookups, inserts and removals take the
 * _sync lock. C# locks are re-entrant on the same thread, so nested calls made while holding the
 * lock, such as CreateSession calling AssignNewSessionValue and GetSession, do not block
 * themselves. The sweep methods copy the key list under the lock and then check, close or destroy
 * one entry at a time, so entries can change between steps. Device IDs are turned into addresses
 * only through a delegate set by InitDelegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Fenvevo.Device.Controllers.DeviceController.Session
{
    public sealed class SessionCacheManager
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("fenvevo.log");

        /// <summary>
        /// The only instance, since the constructor is private.
        /// </summary>
        public static SessionCacheManager Instance
        {
            get { return SessionManager; }
        }

        public int SessionCount
        {
            get
            {
                return _sessions.Count;
            }
        }

        /// <summary>
        /// Null until InitDelegates receives a non-null function.
        /// </summary>
        private Func<string, string> _getIPv4AddressByDeviceIdDelegate;
        public Func<string, string> GetIPv4AddressByDeviceIdDelegate
        {
            get { return _getIPv4AddressByDeviceIdDelegate; }
        }

        /// <summary>
        /// Lifetime used by IsSessionExpired, and so by every sweep and by CanUseSession.
        /// </summary>
        public const double SessionCacheLifeTimeSeconds = 30.0;

        private static readonly SessionCacheManager SessionManager = new SessionCacheManager();

        //Key is device IPv4 address
        private readonly Dictionary<string, SessionRecord> _sessions = new Dictionary<string, SessionRecord>();

        /// <summary>
        /// Guards the reads and writes of _sessions.
        /// </summary>
        private readonly object _sync = new object();

        private SessionCacheManager()
        {
        }    
    
        /// <summary>
        /// Reuses the cached record for an address if one exists, so only a first session for an
        /// address gets a fresh record; either way the new token gets a fresh creation time.
        /// </summary>
        public SessionRecord CreateSession(string address, string token, EncodingType encode, uint retries = 2)
        {            
            lock (_sync)
            {
                // The check and the choice run under one lock, so two callers for the same new
                // address cannot both reach CreateNewSession and its Add.
                var session = SessionExists(address)
                            ? AssignNewSessionValue(address, token, encode, retries)
                            : CreateNewSession(address, token, encode, null, retries);
                return session;
            }
        }

        /// <summary>
        /// Replaces the token and encoding on the existing record in place and restarts its
        /// CreationTime, so the 30 second lifetime counts from the new token.
        /// </summary>
        private SessionRecord AssignNewSessionValue(string address, string accessToken, EncodingType encodingType, uint retries = 2)
        {
            SessionRecord session = GetSession(address);
            session.UserToken.Access = accessToken;
            session.UserToken.EncodingType = encodingType;
            // Uses local time, as IsSessionExpired does.
            session.CreationTime = DateTime.Now;
            lock (_sync)
                _sessions[address] = session;

            return session;
        }

        //This method is assumed that really this session device is actually not present
        public SessionRecord CreateNewSession(string address, string accessToken, EncodingType encodingType, Action<TokenRecord> logoutCallback, uint retries = 2)
        {
            Logger.DebugFormat("SessionCacheManager.CreateNewSession started for the {0}", address);
            SessionRecord newSession = SessionRecord.CreateSession(accessToken, encodingType, retries);
            // Dictionary.Add throws if the address is already cached, so direct callers must know
            // the address is absent.
            lock (_sync)
                _sessions.Add(address, newSession);

            // The logout callback is attached only when it is non-null, after the record is
            // already in the cache; CreateSession passes none.
            if (logoutCallback != null)
            {
                newSession.Logout += logoutCallback;
            }
            Logger.DebugFormat("SessionCacheManager.CreateNewSession finished for the {0}", address);
            return newSession;
        }

        public SessionRecord GetSession(string address)
        {
            // SessionRecord.Empty is the not-found value, and callers compare with it instead of
            // null. Exceptions inside are logged and also give Empty.
            var openedSession = SessionRecord.Empty;
            try
            {
                lock (_sync)
                {
                    if (SessionExists(address))
                    {
                        openedSession = _sessions[address];
                    }
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("SessionCacheManager.GetSession fails. Exception details: {0}", e);
            }
            return openedSession;
        }

        public bool DestroySession(string address)
        {
            // Starts true, so an address with no session counts as destroyed; an exception leaves
            // whatever value had been reached.
            bool sessionDestroyed = true;
            Logger.DebugFormat("SessionCacheManager.DestroySession is started for the {0}", address);
            try
            {
                SessionRecord session = GetSession(address);
                if (!session.Equals(SessionRecord.Empty))
                {
                    // The record is closed before it leaves the cache.
                    session.Close();
                    lock (_sync)
                        sessionDestroyed = _sessions.Remove(address);
                }
                else
                {
                    Logger.DebugFormat("SessionCacheManager.DestroySession:", address);
                }
            }
            catch (Exception e)
            {
                Logger.ErrorFormat("SessionCacheManager.DestroySession is failed. Exception details {0}", e);
            }
            Logger.DebugFormat("SessionCacheManager.DestroySession is finished with result {0} for the {1}", sessionDestroyed, address);
            return sessionDestroyed;
        }

        /// <summary>
        /// With onlyValid true, an expired session is destroyed only if its user token is correct;
        /// with false, every expired session is destroyed.
        /// </summary>
        public void DestroyExpiredSessions(bool onlyValid)
        {
            List<string> keys;
            lock (_sync)
                keys = _sessions.Keys.ToList();

            foreach(string key in keys)
            {
                // Checked again because the key list is a snapshot, and another call may already
                // have removed the entry.
                if (SessionExists(key))
                {
                    SessionRecord session = GetSession(key);
                    if (IsSessionExpired(session))
                    {
                        if (!onlyValid || session.HasCorrectUserToken())
                        {
                            DestroySession(key);
                        }
                    }
                }
            }
        }

        public bool SessionExists(string address)
        {
            lock (_sync)
                return _sessions.ContainsKey(address);
        }

        public static bool IsSessionExpired(SessionRecord session)
        {
            var expPeriod = DateTime.Now - session.CreationTime;
            // Expiry is inclusive: a session created at time t counts as expired from t plus 30
            // seconds.
            return expPeriod >= TimeSpan.FromSeconds(SessionCacheLifeTimeSeconds);
        }

        public bool CanUseSession(SessionRecord session)
        {
            bool validToken = session.HasCorrectUserToken();
            bool expired = IsSessionExpired(session);

            // A session is usable only when both conditions hold.
            bool result = validToken && !expired;
            Logger.DebugFormat("SessionCacheManager.CanUseSession has returned result {0}. session has correct user token={1}; session expired={2}; session info({3})", result, validToken, expired, session);

            return result;
        }

        // clean up all sessions with expired lifetime regardless the session state.
        public void RefreshCache()
        {
            List<string> keys;
            lock (_sync)
                keys = _sessions.Keys.ToList();

            foreach(var key in keys)
            {
                var session = GetSession(key);
                // Relies on GetSession returning Empty to skip entries removed since the snapshot,
                // instead of calling SessionExists.
                if (!session.Equals(SessionRecord.Empty))
                {
                    if (IsSessionExpired(session))
                    {
                        DestroySession(key);
                    }
                }
            }
        }

        public void RefreshSessionStates()
        {
            List<string> keys;
            lock (_sync)
                keys = _sessions.Keys.ToList();

            foreach (var key in keys)
            {
                if (SessionExists(key))
                {
                    SessionRecord session = GetSession(key);
                    if (IsSessionExpired(session))
                    {
                        // Expired sessions are closed but stay cached, unlike RefreshCache, which
                        // removes them.
                        session.Close();
                    }
                }
            }
        }

        public void ClearCacheByDeviceId(string deviceId)
        {
            // Null or empty IDs are logged and ignored.
            if (string.IsNullOrEmpty(deviceId))
            {
                Logger.Error("SessionCacheManager.ClearCacheByDeviceId: Skiped operation, deviceId has invalid value");
                return;
            }
            var ipAddress = GetIPv4AddressByDeviceId(deviceId);
            // Goes through Instance, which is this same object.
            var result = Instance.DestroySession(ipAddress);

            Logger.DebugFormat("SessionCacheManager.ClearCacheByDeviceId: Operation has been finished with result {0}", result);
        }

        public void InitDelegates(Func<string, string> getIPv4AddressByDeviceId)
        {
            // A null argument is ignored, so a delegate that has been set cannot be cleared here.
            if (getIPv4AddressByDeviceId != null)
            {
                Logger.DebugFormat("Initialized deviceID to IP address converter delegate");
                _getIPv4AddressByDeviceIdDelegate = getIPv4AddressByDeviceId;
            }
        }

        public string GetIPv4AddressByDeviceId(string deviceId)
        {
            // Returns null when no delegate has been set.
            string ipAddress = null;
            if (_getIPv4AddressByDeviceIdDelegate != null)
            {
                ipAddress = _getIPv4AddressByDeviceIdDelegate(deviceId);
            }
            return ipAddress;
        }
    }
}
