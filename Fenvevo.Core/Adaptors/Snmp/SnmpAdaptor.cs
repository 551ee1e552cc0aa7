/*
 * Sends SNMP requests and matches the answers to them. Synchronous calls go through Request, which
 * for v3 first discovers the device's engine when none is cached for the endpoint. Request then
 * calls Exchange, which builds each packet with Community or V3, sends it and waits for Parse to
 * return an answer carrying the same id. Asynchronous gets each run on their own background
 * thread, kept in sessions by id until StopAsyncSession closes their socket. All ids come from one
 * static counter shared by every instance.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Fenvevo.Core.Adaptors.Interfaces;
using log4net;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// SNMP v1, v2c and v3 over UDP. A request is sent up to Retry + 1 times, waiting Timeout
    /// milliseconds for the answer each time. v3 first asks the device for its engine (ID, boots,
    /// time), then signs and encrypts as the target's security level says.
    /// </summary>
    public class SnmpAdaptor : Adaptor, ISnmpAdaptor
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SnmpAdaptor));
        /// <summary>
        /// The prefix of the USM statistics counters that v3 reports name; the arc after it indexes
        /// usmStats.
        /// </summary>
        private const string USM_STATS = "1.3.6.1.6.3.15.1.1.";
        /// <summary>
        /// Index 0 is unused so that each name sits at its counter's arc. Request compares error
        /// texts with entries 2 and 4.
        /// </summary>
        private static readonly string[] usmStats = { "", "usmStatsUnsupportedSecLevels", "usmStatsNotInTimeWindows",
            "usmStatsUnknownUserNames", "usmStatsUnknownEngineIDs", "usmStatsWrongDigests", "usmStatsDecryptionErrors" };

        /// <summary>
        /// An atomically incremented counter that starts at a random value; it serves as both the
        /// request id and the v3 msgID.
        /// </summary>
        private static int nextId = new Random().Next(1, 0x3FFFFFFF);
        /// <summary>
        /// Open asynchronous sessions by id. Every access holds the lock, because sessions are
        /// added and removed from different threads.
        /// </summary>
        private readonly Dictionary<int, UdpClient> sessions = new Dictionary<int, UdpClient>();

        public override string AdaptorName { get { return SNMP; } }

        public SnmpData SendGet(SnmpTarget target, string oid)
        {
            return SendGet(target, new string[] { oid });
        }

        public SnmpData SendGet(SnmpTarget target, string[] oids)
        {
            List<KeyValuePair<string, SnmpValue>> vbs = new List<KeyValuePair<string, SnmpValue>>();
            foreach (string oid in oids)
                vbs.Add(new KeyValuePair<string, SnmpValue>(oid, null));
            return Request(target, Ber.GET, vbs);
        }

        public SnmpData SendGetNext(SnmpTarget target, string oid)
        {
            return Request(target, Ber.GETNEXT, new List<KeyValuePair<string, SnmpValue>> { new KeyValuePair<string, SnmpValue>(oid, null) });
        }

        public SnmpData SendSet(SnmpTarget target, string oid, SnmpValue value)
        {
            return Request(target, Ber.SET, new List<KeyValuePair<string, SnmpValue>> { new KeyValuePair<string, SnmpValue>(oid, value) });
        }

        /// <summary>
        /// Returns the session id at once, and answers reach listener from a background thread,
        /// which always ends with onClose(id). The id is also the request id that answers must
        /// carry. Broadcast is enabled, so several devices may answer and each answer is reported
        /// separately.
        /// </summary>
        public int SendGet(SnmpTarget target, string oid, ISnmpListener listener)
        {
            int id = Interlocked.Increment(ref nextId);
            UdpClient udp = new UdpClient(target.InetAddress.AddressFamily);
            udp.EnableBroadcast = true;
            udp.Client.ReceiveBufferSize = Math.Max(8192, target.Params.ReceiveBufferSize);
            lock (sessions) sessions[id] = udp;
            Thread thread = new Thread(() => RunSession(id, udp, target, oid, listener));
            thread.IsBackground = true;
            thread.Start();
            return id;
        }

        /// <summary>
        /// Removing the entry under the lock means only one caller closes the socket, and a second
        /// call does nothing. Closing makes the session's blocking Receive fail, which ends
        /// RunSession.
        /// </summary>
        public void StopAsyncSession(int reqid)
        {
            UdpClient udp;
            lock (sessions)
            {
                if (!sessions.TryGetValue(reqid, out udp)) return;
                sessions.Remove(reqid);
            }
            udp.Close();
        }

        /// <summary>
        /// Sends one GET, with no retries, and delivers every matching answer until Timeout passes;
        /// a Timeout of zero or less closes without waiting. The packet is always a community
        /// message.
        /// </summary>
        private void RunSession(int id, UdpClient udp, SnmpTarget target, string oid, ISnmpListener listener)
        {
            try
            {
                SnmpParams p = target.Params;
                byte[] packet = Community(p, Ber.GET, id, new List<KeyValuePair<string, SnmpValue>> { new KeyValuePair<string, SnmpValue>(oid, null) }).Encode();
                udp.Send(packet, packet.Length, target.GetAddress().ToEndPoint());
                DateTime end = DateTime.UtcNow.AddMilliseconds(p.Timeout);
                while (DateTime.UtcNow < end)
                {
                    // The socket timeout is reset to the time left, so a silent network ends the
                    // loop with a SocketException at the deadline.
                    udp.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.UtcNow).TotalMilliseconds);
                    IPEndPoint from = null;
                    byte[] answer = udp.Receive(ref from);
                    SnmpData data = Parse(answer, p, id, null);
                    if (data == null) continue;
                    data.RemoteAddress = from;
                    // Each answer gets its own copy of the target, readdressed to the responder's
                    // IP on the original port.
                    data.Target = target.Clone();
                    data.Target.SetAddress(new UdpAddress(from.Address, target.GetAddress().Port));
                    listener.onSNMPResponse(data);
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
            catch (Exception e) { log.Debug("SnmpAdaptor: asynchronous get ended", e); }
            finally
            {
                // Runs on every exit, including after StopAsyncSession has already removed the
                // session, so the listener always hears onClose.
                StopAsyncSession(id);
                listener.onClose(id);
            }
        }

        private SnmpData Request(SnmpTarget target, byte pduType, List<KeyValuePair<string, SnmpValue>> vbs)
        {
            SnmpParams p = target.Params;
            IPEndPoint ep;
            try
            {
                ep = target.GetAddress().ToEndPoint();
            }
            catch (Exception e)
            {
                return Failed(SnmpWrapper.OperationStatus.Generrerr, "no address: " + e.Message);
            }
            using (UdpClient udp = new UdpClient(ep.AddressFamily))
            {
                Usm.Engine engine = null;
                if (p.Protocol == SnmpParams.ProtocolVersion.SNMP_V3)
                {
                    // Engines are cached by the endpoint's text, which is address and port. Parse
                    // fills the cache from answers that pass authentication.
                    engine = Usm.GetEngine(ep.ToString());
                    if (engine == null)
                    {
                        // Discovery sends an empty GET with noAuthNoPriv and no user. The device's
                        // usmStatsUnknownEngineIDs report carries its engine, which Parse stores.
                        // That report counts as success here, while any other failure, such as a
                        // timeout, is returned as it is.
                        SnmpData probe = Exchange(udp, ep, p, Ber.GET, new List<KeyValuePair<string, SnmpValue>>(), new Usm.Engine(), true);
                        if (probe.OpStatus != SnmpWrapper.OperationStatus.Success && probe.ErrorText != usmStats[4])
                            return probe;
                        engine = Usm.GetEngine(ep.ToString());
                        // Reached when the answer named no engine ID, because Parse stores only
                        // non-empty IDs.
                        if (engine == null)
                            return Failed(SnmpWrapper.OperationStatus.Generrerr, "no engine ID reported");
                    }
                }
                // For v1 and v2c the engine stays null, so Exchange builds a community message.
                // After a usmStatsNotInTimeWindows report, Parse has already cached that report's
                // boots and time, which the resend below reads.
                SnmpData data = Exchange(udp, ep, p, pduType, vbs, engine, false);
                // The device's clock moved on (or was never known): resend once with its time.
                if (engine != null && data.ErrorText == usmStats[2])
                    data = Exchange(udp, ep, p, pduType, vbs, Usm.GetEngine(ep.ToString()), false);
                // Callers of a synchronous request read the answering target, as the listener's do.
                data.Target = target;
                return data;
            }
        }

        /// <summary>
        /// Sends up to Retry + 1 times, so Retry 2 gives three sends and a negative Retry sends
        /// once. Each attempt takes a fresh id, so a late answer to an earlier attempt no longer
        /// matches and is skipped. A failure while building or sending returns at once without
        /// retrying.
        /// </summary>
        private SnmpData Exchange(UdpClient udp, IPEndPoint ep, SnmpParams p, byte pduType, List<KeyValuePair<string, SnmpValue>> vbs, Usm.Engine engine, bool discovery)
        {
            for (int attempt = 0; attempt <= Math.Max(0, p.Retry); attempt++)
            {
                int id = Interlocked.Increment(ref nextId);
                byte[] packet;
                try
                {
                    packet = engine == null ? Community(p, pduType, id, vbs).Encode() : V3(p, pduType, id, vbs, engine, discovery);
                    udp.Send(packet, packet.Length, ep);
                }
                catch (Exception e)
                {
                    return Failed(SnmpWrapper.OperationStatus.Generrerr, e.Message);
                }
                DateTime end = DateTime.UtcNow.AddMilliseconds(Math.Max(1, p.Timeout));
                while (DateTime.UtcNow < end)
                {
                    byte[] answer;
                    try
                    {
                        udp.Client.ReceiveTimeout = Math.Max(1, (int)(end - DateTime.UtcNow).TotalMilliseconds);
                        IPEndPoint from = null;
                        answer = udp.Receive(ref from);
                    }
                    catch (SocketException)
                    {
                        break;
                    }
                    SnmpData data = Parse(answer, p, id, ep.ToString());
                    // Null means a foreign or unreadable packet, so listening goes on. A
                    // failed-authentication result is not null, so it ends the exchange.
                    if (data != null)
                    {
                        data.RemoteAddress = ep;
                        return data;
                    }
                }
            }
            return Failed(SnmpWrapper.OperationStatus.Timeout, "no answer from " + ep);
        }

        private static SnmpData Failed(SnmpWrapper.OperationStatus status, string text)
        {
            SnmpData d = new SnmpData(status);
            d.ErrorText = text;
            return d;
        }

        /// <summary>
        /// A PDU is the request id, error status 0, error index 0 and the varbind list; each
        /// varbind is a SEQUENCE of OID and value.
        /// </summary>
        private static Ber Pdu(byte pduType, int id, List<KeyValuePair<string, SnmpValue>> vbs)
        {
            Ber list = new Ber(Ber.SEQUENCE);
            foreach (KeyValuePair<string, SnmpValue> vb in vbs)
                list.Children.Add(new Ber(Ber.SEQUENCE, Ber.Oid(vb.Key), Ber.FromValue(vb.Value)));
            return new Ber(pduType, Ber.Int(id), Ber.Int(0), Ber.Int(0), list);
        }

        private static Ber Community(SnmpParams p, byte pduType, int id, List<KeyValuePair<string, SnmpValue>> vbs)
        {
            int version = p.Protocol == SnmpParams.ProtocolVersion.SNMP_V2C ? 1 : 0;
            string community = pduType == Ber.SET ? p.WriteCommunity : p.ReadCommunity;
            return new Ber(Ber.SEQUENCE, Ber.Int(version), Ber.Octets(community), Pdu(pduType, id, vbs));
        }

        private static byte[] V3(SnmpParams p, byte pduType, int id, List<KeyValuePair<string, SnmpValue>> vbs, Usm.Engine e, bool discovery)
        {
            // Discovery is always sent unauthenticated and unencrypted, whatever the target's
            // level.
            SnmpParams.SecLevel level = discovery ? SnmpParams.SecLevel.noAuthNoPriv : p.Level;
            bool auth = level != SnmpParams.SecLevel.noAuthNoPriv, priv = level == SnmpParams.SecLevel.authPriv;
            byte[] scoped = new Ber(Ber.SEQUENCE, Ber.Octets(e.Id), Ber.Octets(""), Pdu(pduType, id, vbs)).Encode();
            byte[] privParams = new byte[0];
            Ber data = new Ber(Ber.SEQUENCE);
            byte[] authKey = auth ? Usm.LocalizedKey(p.Password, p.Hash, e.Id) : null;
            // With privacy, the encrypted scoped PDU goes in as an OCTET STRING, and Encrypt
            // supplies the privacy parameters. Without it, the encoded scoped PDU is decoded back
            // into a node so that it sits in the message as a plain SEQUENCE.
            if (priv)
                data = Ber.Octets(Usm.Encrypt(authKey, p.Encryption, e, scoped, out privParams));
            else
                data = Ber.Decode(scoped);
            // Security parameters follow USM order: engine ID, boots, time (0 in discovery), user
            // (empty in discovery), a 12-byte zero placeholder for the digest when authenticating,
            // and the privacy parameters.
            Ber sec = new Ber(Ber.SEQUENCE, Ber.Octets(e.Id), Ber.Int(e.Boots), Ber.Int(discovery ? 0 : e.Now),
                Ber.Octets(discovery ? "" : p.User), Ber.Octets(new byte[auth ? 12 : 0]), Ber.Octets(privParams));
            // 0x04 asks for a report, bit 1 marks authentication and bit 2 marks privacy. So
            // authPriv gives 0x07, authNoPriv 0x05 and discovery 0x04.
            byte flags = (byte)(0x04 | (auth ? 1 : 0) | (priv ? 2 : 0));
            Ber header = new Ber(Ber.SEQUENCE, Ber.Int(id), Ber.Int(65507), Ber.Octets(new byte[] { flags }), Ber.Int(3));
            byte[] msg = new Ber(Ber.SEQUENCE, Ber.Int(3), header, Ber.Octets(sec.Encode()), data).Encode();
            // The digest is computed over the whole message while the placeholder is still zero,
            // and its first 12 bytes are then written into the placeholder.
            if (auth)
            {
                int at = FindAuthParams(msg);
                Buffer.BlockCopy(Usm.Digest(authKey, p.Hash, msg), 0, msg, at, 12);
            }
            return msg;
        }

        /// <summary>Where the 12 zero bytes of msgAuthenticationParameters start.</summary>
        private static int FindAuthParams(byte[] msg)
        {
            for (int i = 0; i + 14 <= msg.Length; i++)
            {
                if (msg[i] != 0x04 || msg[i + 1] != 12) continue;
                bool zero = true;
                for (int j = 0; j < 12 && zero; j++) zero = msg[i + 2 + j] == 0;
                if (zero) return i + 2;
            }
            throw new InvalidOperationException("authentication parameters not found");
        }

        /// <summary>The answer to request id, or null when the packet is not that answer.</summary>
        private static SnmpData Parse(byte[] packet, SnmpParams p, int id, string endpoint)
        {
            try
            {
                Ber msg = Ber.Decode(packet);
                Ber pdu;
                // Version 3 selects the v3 branch; any other version takes the community branch.
                if (msg[0].AsLong() == 3)
                {
                    // v3 answers are matched on the header's msgID, and the PDU's own request id
                    // is not compared.
                    if (msg[1][0].AsLong() != id) return null;
                    Ber sec = Ber.Decode(msg[2].Content);
                    Usm.Engine e = new Usm.Engine { Id = sec[0].Content, Boots = (int)sec[1].AsLong(), Time = (int)sec[2].AsLong() };
                    // Authentication is assumed when the answer carries 12 bytes of digest, and
                    // privacy when bit 2 of msgFlags is set.
                    bool auth = sec[4].Content.Length == 12, priv = (msg[1][2].Content[0] & 2) != 0;
                    byte[] key = null;
                    if (auth)
                    {
                        key = Usm.LocalizedKey(p.Password, p.Hash, e.Id);
                        // The check runs on a copy. The received digest is zeroed in place and
                        // found again by FindAuthParams, then the digest is recomputed with the
                        // key localized to the answering engine. Any differing byte gives a failed
                        // result rather than null.
                        byte[] got = sec[4].Content, copy = (byte[])packet.Clone();
                        Buffer.BlockCopy(new byte[12], 0, copy, FindAuthParams(ZeroAt(copy, got)), 12);
                        byte[] want = Usm.Digest(key, p.Hash, copy);
                        for (int i = 0; i < 12; i++)
                            if (want[i] != got[i]) return Failed(SnmpWrapper.OperationStatus.Generrerr, "answer fails authentication");
                    }
                    // The engine is cached only after any digest has passed, only on synchronous
                    // calls (where endpoint is set), and only with a non-empty ID.
                    if (endpoint != null && e.Id.Length > 0)
                        Usm.SetEngine(endpoint, e);
                    Ber scoped = msg[3];
                    if (priv)
                        scoped = Ber.Decode(Usm.Decrypt(key, p.Encryption, e.Boots, e.Time, sec[5].Content, msg[3].Content));
                    pdu = scoped[2];
                }
                else
                {
                    pdu = msg[2];
                    if (pdu[0].AsLong() != id) return null;
                }
                SnmpData data = new SnmpData(SnmpWrapper.OperationStatus.Success);
                data.RequestId = id;
                // An agent error leaves OpStatus at Success, and only ErrorText, set below to the
                // ErrorStatus name, marks it.
                data.ErrorStatus = (int)pdu[1].AsLong();
                data.ErrorIndex = (int)pdu[2].AsLong();
                foreach (Ber vb in pdu[3].Children)
                    data.Add(vb[0].AsOid(), vb[1].ToValue());
                // A report is named by the OID of its first varbind. For example,
                // 1.3.6.1.6.3.15.1.1.2.0 leaves 2.0, so n is 2 and the text is
                // usmStatsNotInTimeWindows. An unknown counter gives "report " followed by the
                // OID.
                if (pdu.Tag == Ber.REPORT)
                {
                    // A v3 report names the security check the request failed.
                    string oid = data.Count > 0 ? data.GetOid(0) : "";
                    int n;
                    data.OpStatus = SnmpWrapper.OperationStatus.Generrerr;
                    data.ErrorText = oid.StartsWith(USM_STATS) && int.TryParse(oid.Substring(USM_STATS.Length).Split('.')[0], out n) && n < usmStats.Length ? usmStats[n] : "report " + oid;
                }
                else if (data.ErrorStatus != SnmpData.NoError)
                    data.ErrorText = ((SnmpWrapper.ErrorStatus)data.ErrorStatus).ToString();
                return data;
            }
            catch (Exception ex)
            {
                log.Debug("SnmpAdaptor: unreadable answer", ex);
                return null;
            }
        }

        /// <summary>The packet with its 12 digest bytes replaced by zeros, so they can be found.</summary>
        private static byte[] ZeroAt(byte[] packet, byte[] digest)
        {
            // Changes the array it is given and returns it. When no 04 0C header is followed by
            // exactly those digest bytes, the packet comes back unchanged.
            for (int i = 0; i + 14 <= packet.Length; i++)
            {
                if (packet[i] != 0x04 || packet[i + 1] != 12) continue;
                bool same = true;
                for (int j = 0; j < 12 && same; j++) same = packet[i + 2 + j] == digest[j];
                if (same)
                {
                    Array.Clear(packet, i + 2, 12);
                    return packet;
                }
            }
            return packet;
        }
    }
}
