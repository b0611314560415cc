// Stand-in for the SnmpSharpNet library: community-based SNMP (v1, RFC 1157; v2c, RFC 1901/3416) over
// UDP, and the request/answer exchange that the v3 target shares.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace SnmpSharpNet
{
    public class SimpleSnmp
    {
        private const int Retries = 1;
        private const int MaxRepetitions = 50;
        private readonly IPAddress peer;
        private readonly int port;
        private readonly string community;

        /// <param name="peer">Host name or literal address of the agent.</param>
        public SimpleSnmp(string peer, int port, string community)
        {
            this.port = port;
            this.community = community;
            if (!IPAddress.TryParse(peer ?? string.Empty, out this.peer))
            {
                try
                {
                    this.peer = Dns.GetHostAddresses(peer).FirstOrDefault(a => a.AddressFamily == AddressFamily.InterNetwork);
                }
                catch (Exception)
                {
                    this.peer = null;
                }
            }
        }

        /// <summary>Milliseconds to wait for each answer.</summary>
        public int Timeout { get; set; } = 2000;

        /// <summary>True when the peer resolved and a community is set; sends nothing.</summary>
        public bool Valid => peer != null && !string.IsNullOrEmpty(community);

        /// <summary>A GetRequest for the PDU's OIDs. Null on timeout, or when the agent answers with an error status.</summary>
        public Dictionary<Oid, AsnType> Get(SnmpVersion version, Pdu pdu)
        {
            var request = new Pdu(pdu.VbList) { Type = PduType.Get };
            return Exchange(version, request);
        }

        /// <summary>A v2c GetBulk from the given OIDs. Values past the end of the MIB are left out; null on timeout or error.</summary>
        public Dictionary<Oid, AsnType> GetBulk(string[] oids)
        {
            var request = new Pdu(new VbCollection(oids.Select(o => new Vb(new Oid(o))))) { Type = PduType.GetBulk, MaxRepetitions = MaxRepetitions };
            return Exchange(SnmpVersion.V2, request);
        }

        private Dictionary<Oid, AsnType> Exchange(SnmpVersion version, Pdu request)
        {
            if (!Valid || version == SnmpVersion.V3) return null;
            request.RequestId = Pdu.NewId();
            byte[] message = Ber.Seq(Tag.Sequence, Ber.Int((int)version), Ber.Octets(System.Text.Encoding.UTF8.GetBytes(community)), request.Encode());
            Pdu response = null;
            try
            {
                Transport.Exchange(new IPEndPoint(peer, port), message, Timeout, Retries, answer =>
                {
                    var body = new BerReader(answer, 0, answer.Length).Sequence();
                    if (body.Integer() != (int)version) return false;
                    body.Octets();
                    var pdu = Pdu.Decode(body);
                    if (pdu.RequestId != request.RequestId || pdu.Type != PduType.Response) return false;
                    response = pdu;
                    return true;
                });
            }
            catch (Exception)
            {
                return null;
            }

            if (response == null || response.ErrorStatus != SnmpConstants.ErrNoError) return null;
            var result = new Dictionary<Oid, AsnType>();
            foreach (var vb in response.VbList)
            {
                if (vb.Value is EndOfMibView) continue;
                result[vb.Oid] = vb.Value;
            }
            return result;
        }
    }

    internal static class Transport
    {
        /// <summary>
        /// Sends the message and waits for an answer from the peer that <paramref name="accept"/> takes;
        /// other datagrams are ignored, and what accept throws goes to the caller. Resends up to
        /// <paramref name="retries"/> times. False on timeout.
        /// </summary>
        public static bool Exchange(IPEndPoint peer, byte[] message, int timeoutMs, int retries, Func<byte[], bool> accept, Socket socket = null)
        {
            var own = socket == null;
            socket = socket ?? new Socket(peer.AddressFamily, SocketType.Dgram, ProtocolType.Udp);
            try
            {
                var buffer = new byte[65536];
                for (int attempt = 0; attempt <= retries; attempt++)
                {
                    socket.SendTo(message, peer);
                    var deadline = DateTime.UtcNow.AddMilliseconds(timeoutMs);
                    for (var left = timeoutMs; left > 0; left = (int)(deadline - DateTime.UtcNow).TotalMilliseconds)
                    {
                        if (!socket.Poll(left * 1000, SelectMode.SelectRead)) break;
                        EndPoint from = new IPEndPoint(peer.AddressFamily == AddressFamily.InterNetworkV6 ? IPAddress.IPv6Any : IPAddress.Any, 0);
                        int n;
                        try { n = socket.ReceiveFrom(buffer, ref from); }
                        catch (SocketException) { continue; }
                        if (!from.Equals(peer)) continue;
                        var answer = new byte[n];
                        Buffer.BlockCopy(buffer, 0, answer, 0, n);
                        if (accept(answer)) return true;
                    }
                }
                return false;
            }
            finally
            {
                if (own) socket.Dispose();
            }
        }
    }
}
