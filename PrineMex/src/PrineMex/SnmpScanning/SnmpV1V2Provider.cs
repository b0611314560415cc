using System;
using System.Collections.Generic;
using System.Linq;
using SnmpSharpNet;
using PrineMex.Domain;
using PrineMex.Logging;
using PrineMex.Utilities.ELinq;

namespace PrineMex.SnmpScanning
{
    /// <summary>
    /// Snmp provider for version 1 and 2
    /// </summary>
    public class SnmpV1V2Provider : SnmpProvider
    {
        private readonly SnmpVersion version;
        private readonly string password;
        private readonly string ip;
        private readonly int port;

        public SnmpV1V2Provider(SnmpVersion version, string ip, string password, int timeout = 4000, int port = 161) : base(timeout)
        {
            this.version = version;
            this.ip = ip;
            this.password = password;
            this.port = port;
        }

        public override SnmpVersion Version => version;

        public override Dictionary<Oid, AsnType> Get(Pdu pdu, string context = "")
        {
            // A non-blank context is appended as "community@context", so each context is queried
            // with its own community string.
            String passwordWithContext = string.IsNullOrWhiteSpace(context) ? password : password + "@" + context;
            SimpleSnmp snmp = new SimpleSnmp(ip, port, passwordWithContext){Timeout = Timeout};

            Logger.LogSection(LogSection.SNMP, LogLevel.All, $"Performing an SNMP request. SNMP Version: {Version}, OID's: {string.Join(", ", pdu.VbList.Select(x => x.Oid.ToString()))}");

            var values = snmp.Get(this.Version, pdu);
            // Only a version 1 null result falls back to per-OID requests. Version 2 results, null
            // or not, are returned as they are.
            if (values != null || this.version != SnmpVersion.V1)
            {
                return values;
            }

            bool anyAnswered = false;
            //Snmp V1 failed so we fallback on multiple single requests
            values = new Dictionary<Oid, AsnType>();
            // The clone keeps the original PDU's type and settings, and its list is emptied and
            // refilled with one binding per pass.
            var singleOidPdu = (Pdu) pdu.Clone();
            foreach (Vb vb in pdu)
            {
                singleOidPdu.VbList.Clear();
                singleOidPdu.VbList.Add(vb);
                Logger.LogSection(LogSection.SNMP, LogLevel.All, $"Performing an SNMP fallback request. SNMP Version: {Version}, OID's: {string.Join(", ", pdu.VbList.Select(x => x.Oid.ToString()))}");
                var singleResponse = snmp.Get(this.Version, singleOidPdu);
                if (singleResponse != null && singleResponse.ContainsKey(vb.Oid))
                {
                    values.Add(vb.Oid, singleResponse[vb.Oid]);
                    anyAnswered = true;
                }
                else
                {
                    // An OID that gets no answer still gets a key with a null value, so callers
                    // see every requested OID.
                    values.Add(vb.Oid, null);
                }
            }

            // Null is returned only when every single-OID request failed, which matches what the
            // combined request gave.
            if (!anyAnswered)
                return null;

            return values;
        }

        public override bool Valid
        {
            get
            {
                return new SimpleSnmp(ip, port, password){Timeout = Timeout}.Valid;
            }
        }

        public override Dictionary<Oid, AsnType> GetBulk(string root, int expectedSize = 20)
        {
            string previousOID = root;
            int previousCount = 0;

            var result = new Dictionary<Oid, AsnType>();
            var guid = Guid.NewGuid();
            var snmp = new SimpleSnmp(ip, port, password){Timeout = Timeout};
            Logger.LogSection(LogSection.SNMP, LogLevel.All, $"Starting Bulk retrieval for $root {root} with expected size of {expectedSize}. TaskId:{guid}");
            // Need to loop, until the count of elements is bigger or equal to the expected size, or until the new result is bigger than the previous result
            // E.g. a result consisting of multiple dictionaries: getBulk returns {a,b,c,d,e}, getBul(filter on lastest key in the result) returns {f,g}, getBul emptyset (finished) returns {}
            do
            {
                previousCount = result.Count;
                //first time the root is used
                //afterwards we use the last found key in the result
                var results = snmp.GetBulk(new string[] {previousOID});
                // An empty or null batch adds nothing, so the count stays the same and the loop
                // ends.
                if (results?.Count > 0)
                {
                    // The next request starts after the last OID returned, before filtering, so
                    // the walk moves on even when a batch holds only OIDs outside the root.
                    previousOID = results.Last().Key.ToString();
                    // The match is on the OID text starting with the root, which keeps only entries
                    // from the requested subtree.
                    results = results.Where(e => e.Key.ToString().StartsWith(root + "."))
                        .ToDictionary(x => x.Key, x => x.Value);
                    result.AddRange(results);
                }
            }
            while (result.Count < expectedSize && previousCount < result.Count);
            Logger.LogSection(LogSection.SNMP, LogLevel.All, $"Finished Bulk retrieval with {result.Count} elements found. TaskId:{guid}");
            return result;
        }
    }
}
