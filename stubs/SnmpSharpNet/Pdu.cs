// Stand-in for the SnmpSharpNet library: variable bindings and PDUs (RFC 1157 §4.1, RFC 3416 §3),
// the version and PDU enums, error-status texts and the library's exception.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace SnmpSharpNet
{
    /// <summary>Message versions, by their wire value (RFC 3412 §6.5: 0 = v1, 1 = v2c, 3 = v3).</summary>
    public enum SnmpVersion { V1 = 0, V2 = 1, V3 = 3 }

    /// <summary>PDU types, by their context tag (RFC 3416 §3).</summary>
    public enum PduType : byte { Get = 0xA0, GetNext = 0xA1, Response = 0xA2, GetBulk = 0xA5, Report = 0xA8 }

    public static class SnmpConstants
    {
        public const int ErrNoError = 0;
        public const int ErrTooBig = 1;
    }

    public static class SnmpError
    {
        private static readonly string[] Names =
        {
            "noError", "tooBig", "noSuchName", "badValue", "readOnly", "genErr", "noAccess", "wrongType", "wrongLength",
            "wrongEncoding", "wrongValue", "noCreation", "inconsistentValue", "resourceUnavailable", "commitFailed",
            "undoFailed", "authorizationError", "notWritable", "inconsistentName"
        };

        /// <summary>The RFC 3416 name of an error-status value.</summary>
        public static string ErrorMessage(int errorStatus) =>
            errorStatus >= 0 && errorStatus < Names.Length ? Names[errorStatus] : "unknown error " + errorStatus;
    }

    /// <summary>A protocol, encoding or security failure.</summary>
    public class SnmpException : Exception
    {
        public SnmpException(string message) : base(message) { }
        public SnmpException(string message, Exception inner) : base(message, inner) { }
    }

    /// <summary>A variable binding: an OID and its value (Null in a request).</summary>
    public class Vb
    {
        public Vb(Oid oid) : this(oid, new Null()) { }
        public Vb(Oid oid, AsnType value) { Oid = oid; Value = value; }
        public Oid Oid { get; set; }
        public AsnType Value { get; set; }
        public override string ToString() => $"{Oid}: {Value}";
    }

    public class VbCollection : IEnumerable<Vb>
    {
        private readonly List<Vb> list = new List<Vb>();
        public VbCollection() { }
        public VbCollection(IEnumerable<Vb> vbs) { list.AddRange(vbs); }
        public int Count => list.Count;
        public Vb this[int index] => list[index];
        public void Add(Vb vb) => list.Add(vb);
        public void Clear() => list.Clear();
        public bool ContainsOid(Oid oid) => list.Any(vb => vb.Oid.Equals(oid));
        public IEnumerator<Vb> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Pdu : ICloneable, IEnumerable<Vb>
    {
        private static readonly Random Ids = new Random();

        public Pdu(PduType type) { Type = type; }
        public Pdu(VbCollection vbs) : this(PduType.Get) { VbList = new VbCollection(vbs); }

        public PduType Type { get; set; }
        public int RequestId { get; set; }
        public int ErrorStatus { get; set; }
        public int ErrorIndex { get; set; }
        /// <summary>GetBulk only: sent in the error-status and error-index fields (RFC 3416 §4.2.3).</summary>
        public int NonRepeaters { get; set; }
        public int MaxRepetitions { get; set; } = 10;
        public VbCollection VbList { get; private set; } = new VbCollection();

        /// <summary>A copy with its own binding list, so changing the copy's list leaves this one as it is.</summary>
        public object Clone()
        {
            var copy = (Pdu)MemberwiseClone();
            copy.VbList = new VbCollection(VbList);
            return copy;
        }

        public IEnumerator<Vb> GetEnumerator() => VbList.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        internal static int NewId()
        {
            lock (Ids) return Ids.Next(1, int.MaxValue);
        }

        internal byte[] Encode()
        {
            bool bulk = Type == PduType.GetBulk;
            var vbs = VbList.Select(vb => Ber.Seq(Tag.Sequence, vb.Oid.Encode(), (vb.Value ?? new Null()).Encode())).ToArray();
            return Ber.Seq((byte)Type, Ber.Int(RequestId), Ber.Int(bulk ? NonRepeaters : ErrorStatus),
                Ber.Int(bulk ? MaxRepetitions : ErrorIndex), Ber.Seq(Tag.Sequence, vbs));
        }

        internal static Pdu Decode(BerReader reader)
        {
            var body = reader.Sequence(0, out byte tag);
            var pdu = new Pdu((PduType)tag)
            {
                RequestId = (int)body.Integer(),
                ErrorStatus = (int)body.Integer(),
                ErrorIndex = (int)body.Integer()
            };
            var list = body.Sequence();
            while (list.More)
            {
                var vb = list.Sequence();
                var oid = vb.Value() as Oid ?? throw new SnmpException("Variable binding without an OID");
                pdu.VbList.Add(new Vb(oid, vb.Value()));
            }
            return pdu;
        }
    }
}
