// Stand-in for the SnmpSharpNet library: SNMPv3 over UDP (RFC 3412 message format, RFC 3414 USM with
// engine discovery, key localisation, HMAC-MD5-96 and HMAC-SHA-96, DES-CBC privacy; RFC 3826 AES-CFB128).
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace SnmpSharpNet
{
    public enum AuthenticationDigests { None, MD5, SHA1 }

    /// <summary>
    /// Privacy protocols. AES192 stretches the localised key by hashing (Kul || H(Kul) ...);
    /// AES192_CFB stretches it the other known way, by running password-to-key and localisation on
    /// the localised key itself. AES128 needs no stretching with MD5 or SHA-1 keys, so AES128 and
    /// AES128_CFB give the same key.
    /// </summary>
    public enum PrivacyProtocols { None, DES, AES128, AES192, AES128_CFB, AES192_CFB }

    /// <summary>A decoded message.</summary>
    public abstract class SnmpPacket
    {
        public Pdu Pdu { get; internal set; }
    }

    public class SnmpV3Packet : SnmpPacket
    {
        public OctetString EngineId { get; internal set; }
    }

    /// <summary>A user's USM settings and the agent's engine id, boots and time learnt by discovery.</summary>
    public class SecureAgentParameters
    {
        private DateTime synced;
        private string keysFor;

        public OctetString SecurityName { get; } = new OctetString();
        public AuthenticationDigests Authentication { get; set; }
        public OctetString AuthenticationSecret { get; } = new OctetString();
        public PrivacyProtocols Privacy { get; set; }
        public OctetString PrivacySecret { get; } = new OctetString();
        public OctetString ContextName { get; } = new OctetString();
        public OctetString EngineId { get; } = new OctetString();
        public int EngineBoots { get; private set; }
        /// <summary>The agent's engine time when it was last learnt.</summary>
        public int EngineTime { get; private set; }

        internal byte[] AuthKey { get; private set; }
        internal byte[] PrivKey { get; private set; }

        /// <summary>True while an engine is known and its time was learnt within the 150 s window of RFC 3414 §3.2.</summary>
        public bool ValidateEngineTime() => EngineId.Length > 0 && (DateTime.UtcNow - synced).TotalSeconds < 150;

        internal int CurrentEngineTime => EngineTime + (int)(DateTime.UtcNow - synced).TotalSeconds;

        internal void Sync(byte[] engineId, int boots, int time)
        {
            EngineId.Set(engineId);
            EngineBoots = boots;
            EngineTime = time;
            synced = DateTime.UtcNow;
        }

        /// <summary>Localises the authentication and privacy passwords to the discovered engine (RFC 3414 A.2).</summary>
        public void BuildCachedSecurityKeys()
        {
            var engine = EngineId.ToArray();
            var key = string.Join("|", Authentication, Privacy, Convert.ToBase64String(AuthenticationSecret.ToArray()),
                Convert.ToBase64String(PrivacySecret.ToArray()), Convert.ToBase64String(engine));
            if (key == keysFor) return;
            AuthKey = Authentication == AuthenticationDigests.None ? null : Usm.LocalKey(Authentication, AuthenticationSecret.ToArray(), engine);
            PrivKey = Privacy == PrivacyProtocols.None ? null : Usm.PrivacyKey(Authentication, Privacy, PrivacySecret.ToArray(), engine);
            keysFor = key;
        }
    }

    public class UdpTarget : IDisposable
    {
        private const int MaxMessageSize = 65507;
        private readonly IPEndPoint peer;
        private readonly int timeout;
        private readonly int retries;
        private readonly Socket socket;

        public UdpTarget(IPAddress peer, int port, int timeout, int retries)
        {
            this.peer = new IPEndPoint(peer, port);
            this.timeout = timeout;
            this.retries = retries;
            socket = new Socket(peer.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
        }

        /// <summary>
        /// Sends an unauthenticated, empty request (RFC 3414 §4) and takes the engine id, boots and
        /// time from the agent's Report. False when no Report comes.
        /// </summary>
        public bool Discovery(SecureAgentParameters param)
        {
            var probe = new SecureAgentParameters();
            var answer = Send(new Pdu(PduType.Get), probe, discovery: true);
            if (answer == null || answer.EngineId.Length == 0) return false;
            param.Sync(answer.EngineId.ToArray(), probe.EngineBoots, probe.EngineTime);
            return true;
        }

        /// <summary>
        /// Sends the PDU under the parameters' security level and returns the decoded answer (a
        /// Response or a Report); null on timeout. Throws SnmpException when an answer fails
        /// authentication or can't be decrypted or decoded.
        /// </summary>
        public SnmpPacket Request(Pdu pdu, SecureAgentParameters param)
        {
            if (param.EngineId.Length == 0) throw new SnmpException("The agent's engine has not been discovered");
            param.BuildCachedSecurityKeys();
            return Send(pdu, param, discovery: false);
        }

        private SnmpV3Packet Send(Pdu pdu, SecureAgentParameters param, bool discovery)
        {
            bool auth = !discovery && param.Authentication != AuthenticationDigests.None;
            bool priv = auth && param.Privacy != PrivacyProtocols.None;
            var request = (Pdu)pdu.Clone();
            request.RequestId = Pdu.NewId();
            int msgId = Pdu.NewId();
            int boots = param.EngineBoots, time = discovery ? 0 : param.CurrentEngineTime;
            byte[] engine = param.EngineId.ToArray();

            byte[] scoped = Ber.Seq(Tag.Sequence, Ber.Octets(engine), Ber.Octets(param.ContextName.ToArray()), request.Encode());
            byte[] salt = new byte[0];
            byte[] data = scoped;
            if (priv) data = Ber.Octets(Usm.Encrypt(param.Privacy, param.PrivKey, boots, time, scoped, out salt));

            byte[] marker = auth ? Usm.RandomBytes(12) : new byte[0];
            byte[] usm = Ber.Seq(Tag.Sequence, Ber.Octets(engine), Ber.Int(boots), Ber.Int(time),
                Ber.Octets(param.SecurityName.ToArray()), Ber.Octets(marker), Ber.Octets(salt));
            byte flags = (byte)((auth ? 1 : 0) | (priv ? 2 : 0) | 4);
            byte[] message = Ber.Seq(Tag.Sequence, Ber.Int((int)SnmpVersion.V3),
                Ber.Seq(Tag.Sequence, Ber.Int(msgId), Ber.Int(MaxMessageSize), Ber.Octets(new[] { flags }), Ber.Int(3)),
                Ber.Octets(usm), data);
            if (auth)
            {
                int at = IndexOf(message, marker);
                Array.Clear(message, at, 12);
                Buffer.BlockCopy(Usm.Digest(param.Authentication, param.AuthKey, message), 0, message, at, 12);
            }

            SnmpV3Packet result = null;
            Transport.Exchange(peer, message, timeout, retries, answer =>
            {
                var packet = Decode(answer, msgId, param, discovery);
                if (packet == null) return false;
                result = packet;
                return true;
            }, socket);
            return result;
        }

        /// <summary>Null when the datagram is not the answer to msgId.</summary>
        private static SnmpV3Packet Decode(byte[] answer, int msgId, SecureAgentParameters param, bool discovery)
        {
            var body = new BerReader(answer, 0, answer.Length).Sequence();
            if (body.Integer() != (int)SnmpVersion.V3) return null;
            var global = body.Sequence();
            if (global.Integer() != msgId) return null;
            global.Integer();
            var flagBytes = global.Octets();
            int flags = flagBytes.Length > 0 ? flagBytes[0] : 0;
            int usmLength = body.Octets(out int usmAt).Length;
            var usm = new BerReader(answer, usmAt, usmLength).Sequence();
            byte[] engine = usm.Octets();
            int boots = (int)usm.Integer(), time = (int)usm.Integer();
            usm.Octets();
            byte[] digest = usm.Octets(out int digestAt);
            byte[] salt = usm.Octets();

            bool authenticated = (flags & 1) != 0 && !discovery;
            if (authenticated)
            {
                if (param.AuthKey == null || digest.Length != 12) throw new SnmpException("Authenticated answer without the means to check it");
                var copy = (byte[])answer.Clone();
                Array.Clear(copy, digestAt, 12);
                if (!Usm.Digest(param.Authentication, param.AuthKey, copy).SequenceEqual(digest))
                    throw new SnmpException("The answer failed authentication");
                param.Sync(engine, boots, time);
            }
            else if (discovery)
            {
                param.Sync(engine, boots, time);
            }

            BerReader scoped;
            if ((flags & 2) != 0)
            {
                if (!authenticated || param.PrivKey == null) throw new SnmpException("Encrypted answer without a privacy key");
                byte[] plain = Usm.Decrypt(param.Privacy, param.PrivKey, boots, time, salt, body.Octets());
                scoped = new BerReader(plain, 0, plain.Length).Sequence();
            }
            else
            {
                scoped = body.Sequence();
            }

            scoped.Octets();
            scoped.Octets();
            return new SnmpV3Packet { EngineId = new OctetString(engine), Pdu = Pdu.Decode(scoped) };
        }

        private static int IndexOf(byte[] data, byte[] part)
        {
            for (int i = 0; i + part.Length <= data.Length; i++)
            {
                int j = 0;
                while (j < part.Length && data[i + j] == part[j]) j++;
                if (j == part.Length) return i;
            }
            throw new InvalidOperationException("Marker not found");
        }

        public void Dispose() => socket.Dispose();
    }
}
