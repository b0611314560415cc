using System.Collections.Generic;
using SnmpSharpNet;

namespace PrineMex.SnmpScanning
{
    /// <summary>
    /// Base of the SNMP providers: queries one device with one set of credentials.
    /// </summary>
    public abstract class SnmpProvider
    {
        protected SnmpProvider(int timeout)
        {
            Timeout = timeout;
        }

        /// <summary>Milliseconds to wait for an answer.</summary>
        public int Timeout { get; }

        public abstract SnmpVersion Version { get; }

        public abstract Dictionary<Oid, AsnType> Get(Pdu pdu, string context = "");

        public abstract bool Valid { get; }

        public abstract Dictionary<Oid, AsnType> GetBulk(string root, int expectedSize = 20);
    }
}
