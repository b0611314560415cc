// Stand-in for the SnmpSharpNet library, which no package registry here serves: BER encoding and
// decoding (X.690) of the SNMP value types of RFC 1157 and RFC 3416, written from the callers and the RFCs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace SnmpSharpNet
{
    /// <summary>Tags of the SNMP value types (RFC 3416 §3, SMIv2 application types).</summary>
    internal static class Tag
    {
        public const byte Integer = 0x02, OctetString = 0x04, Null = 0x05, Oid = 0x06, Sequence = 0x30;
        public const byte IpAddress = 0x40, Counter32 = 0x41, Gauge32 = 0x42, TimeTicks = 0x43, Opaque = 0x44, Counter64 = 0x46;
        public const byte NoSuchObject = 0x80, NoSuchInstance = 0x81, EndOfMibView = 0x82;
    }

    /// <summary>Base of every SNMP value.</summary>
    public abstract class AsnType
    {
        internal abstract byte Type { get; }
        internal abstract byte[] Content();
        internal byte[] Encode() => Ber.Tlv(Type, Content());
    }

    public class Integer32 : AsnType
    {
        public Integer32(int value = 0) { Value = value; }
        public int Value { get; set; }
        internal override byte Type => Tag.Integer;
        internal override byte[] Content() => Ber.Signed(Value);
        public override string ToString() => Value.ToString();
    }

    /// <summary>Counter32, Gauge32 and TimeTicks: unsigned 32-bit values.</summary>
    public abstract class UInteger32 : AsnType
    {
        protected UInteger32(uint value) { Value = value; }
        public uint Value { get; set; }
        internal override byte[] Content() => Ber.Unsigned(Value);
        public override string ToString() => Value.ToString();
    }

    public class Counter32 : UInteger32 { public Counter32(uint value = 0) : base(value) { } internal override byte Type => Tag.Counter32; }
    public class Gauge32 : UInteger32 { public Gauge32(uint value = 0) : base(value) { } internal override byte Type => Tag.Gauge32; }
    public class TimeTicks : UInteger32 { public TimeTicks(uint value = 0) : base(value) { } internal override byte Type => Tag.TimeTicks; }

    public class Counter64 : AsnType
    {
        public Counter64(ulong value = 0) { Value = value; }
        public ulong Value { get; set; }
        internal override byte Type => Tag.Counter64;
        internal override byte[] Content() => Ber.Unsigned(Value);
        public override string ToString() => Value.ToString();
    }

    public class OctetString : AsnType
    {
        private byte[] data;
        public OctetString() { data = new byte[0]; }
        public OctetString(byte[] value) { data = value ?? new byte[0]; }
        public int Length => data.Length;
        public byte[] ToArray() => (byte[])data.Clone();
        public void Set(string value) { data = Encoding.UTF8.GetBytes(value ?? string.Empty); }
        public void Set(byte[] value) { data = (byte[])(value ?? new byte[0]).Clone(); }
        internal override byte Type => Tag.OctetString;
        internal override byte[] Content() => data;

        /// <summary>Printable text as text; other data (e.g. a MAC address) as hex bytes.</summary>
        public override string ToString()
        {
            int n = data.Length;
            while (n > 0 && data[n - 1] == 0) n--;
            var trimmed = data.Take(n).ToArray();
            bool text = trimmed.All(b => b >= 0x20 && b < 0x7F || b == '\r' || b == '\n' || b == '\t');
            return text ? Encoding.UTF8.GetString(trimmed) : BitConverter.ToString(data).Replace('-', ' ');
        }
    }

    public class Opaque : OctetString
    {
        public Opaque(byte[] value) : base(value) { }
        internal override byte Type => Tag.Opaque;
    }

    public class IpAddress : OctetString
    {
        public IpAddress(byte[] value) : base(value) { }
        internal override byte Type => Tag.IpAddress;
        public override string ToString() => string.Join(".", ToArray());
    }

    public class Null : AsnType
    {
        internal override byte Type => Tag.Null;
        internal override byte[] Content() => new byte[0];
        public override string ToString() => "Null";
    }

    /// <summary>The exception values of SNMPv2 responses (RFC 3416 §3).</summary>
    public class NoSuchObject : Null { internal override byte Type => Tag.NoSuchObject; public override string ToString() => "noSuchObject"; }
    public class NoSuchInstance : Null { internal override byte Type => Tag.NoSuchInstance; public override string ToString() => "noSuchInstance"; }
    public class EndOfMibView : Null { internal override byte Type => Tag.EndOfMibView; public override string ToString() => "endOfMibView"; }

    /// <summary>An object identifier; equal by value, written as dotted text.</summary>
    public class Oid : AsnType, IEquatable<Oid>
    {
        private readonly uint[] arcs;
        public Oid(string dotted) { arcs = dotted.Trim().Trim('.').Split('.').Select(uint.Parse).ToArray(); }
        public Oid(uint[] arcs) { this.arcs = (uint[])arcs.Clone(); }
        internal override byte Type => Tag.Oid;

        internal override byte[] Content()
        {
            var ms = new MemoryStream();
            var sub = new List<ulong> { arcs.Length > 1 ? arcs[0] * 40UL + arcs[1] : arcs[0] * 40UL };
            sub.AddRange(arcs.Skip(2).Select(a => (ulong)a));
            foreach (var v in sub)
            {
                var groups = new Stack<byte>();
                var x = v;
                groups.Push((byte)(x & 0x7F));
                while ((x >>= 7) > 0) groups.Push((byte)(0x80 | (x & 0x7F)));
                foreach (var b in groups) ms.WriteByte(b);
            }
            return ms.ToArray();
        }

        internal static Oid Decode(byte[] data, int offset, int length)
        {
            var list = new List<uint>();
            ulong v = 0;
            for (int i = offset; i < offset + length; i++)
            {
                v = (v << 7) | (uint)(data[i] & 0x7F);
                if ((data[i] & 0x80) != 0) continue;
                if (list.Count == 0)
                {
                    uint first = v < 40 ? 0u : v < 80 ? 1u : 2u;
                    list.Add(first);
                    list.Add((uint)(v - first * 40));
                }
                else list.Add((uint)v);
                v = 0;
            }
            return new Oid(list.ToArray());
        }

        public override string ToString() => string.Join(".", arcs);
        public bool Equals(Oid other) => other != null && arcs.SequenceEqual(other.arcs);
        public override bool Equals(object obj) => Equals(obj as Oid);
        public override int GetHashCode() => arcs.Aggregate(17, (h, a) => h * 31 + (int)a);
    }

    /// <summary>BER helpers: definite lengths, minimal integers.</summary>
    internal static class Ber
    {
        public static byte[] Tlv(byte tag, byte[] content)
        {
            var ms = new MemoryStream();
            ms.WriteByte(tag);
            int n = content.Length;
            if (n < 0x80) ms.WriteByte((byte)n);
            else
            {
                var len = new List<byte>();
                for (; n > 0; n >>= 8) len.Insert(0, (byte)n);
                ms.WriteByte((byte)(0x80 | len.Count));
                ms.Write(len.ToArray(), 0, len.Count);
            }
            ms.Write(content, 0, content.Length);
            return ms.ToArray();
        }

        public static byte[] Seq(byte tag, params byte[][] parts) => Tlv(tag, parts.SelectMany(p => p).ToArray());
        public static byte[] Int(long v) => Tlv(Tag.Integer, Signed(v));
        public static byte[] Octets(byte[] v) => Tlv(Tag.OctetString, v);

        public static byte[] Signed(long v)
        {
            var bytes = new List<byte> { (byte)v };
            while (!(v >> 7 == 0 || v >> 7 == -1))
            {
                v >>= 8;
                bytes.Insert(0, (byte)v);
            }
            return bytes.ToArray();
        }

        public static byte[] Unsigned(ulong v)
        {
            var bytes = new List<byte> { (byte)v };
            for (v >>= 8; v > 0; v >>= 8) bytes.Insert(0, (byte)v);
            if ((bytes[0] & 0x80) != 0) bytes.Insert(0, 0);
            return bytes.ToArray();
        }
    }

    /// <summary>Reads the TLVs of one constructed value; sub-readers share the message's buffer, so offsets stay absolute.</summary>
    internal sealed class BerReader
    {
        private readonly byte[] data;
        private int pos;
        private readonly int end;

        public BerReader(byte[] data, int offset, int length)
        {
            if (offset < 0 || length < 0 || offset + length > data.Length) throw new SnmpException("Truncated BER data");
            this.data = data;
            pos = offset;
            end = offset + length;
        }

        public bool More => pos < end;

        /// <summary>Reads one TLV header and skips its content; gives the tag, the content's offset and length.</summary>
        public byte Next(out int offset, out int length)
        {
            if (pos + 2 > end) throw new SnmpException("Truncated BER data");
            byte tag = data[pos++];
            int first = data[pos++];
            length = first;
            if (first > 0x80)
            {
                int count = first & 0x7F;
                if (count > 4 || pos + count > end) throw new SnmpException("Bad BER length");
                length = 0;
                for (int i = 0; i < count; i++) length = (length << 8) | data[pos++];
            }
            else if (first == 0x80) throw new SnmpException("Indefinite BER length");
            offset = pos;
            if (length < 0 || pos + length > end) throw new SnmpException("Truncated BER data");
            pos += length;
            return tag;
        }

        public BerReader Sequence(byte expected, out byte tag)
        {
            tag = Next(out int offset, out int length);
            if (expected != 0 && tag != expected) throw new SnmpException($"Expected BER tag 0x{expected:X2}, got 0x{tag:X2}");
            return new BerReader(data, offset, length);
        }

        public BerReader Sequence(byte expected = Tag.Sequence) => Sequence(expected, out _);

        public long Integer()
        {
            if (Next(out int offset, out int length) != Tag.Integer) throw new SnmpException("Expected an INTEGER");
            return SignedAt(offset, length);
        }

        private long SignedAt(int offset, int length)
        {
            if (length == 0 || length > 8) throw new SnmpException("Bad INTEGER length");
            long v = (sbyte)data[offset];
            for (int i = 1; i < length; i++) v = (v << 8) | data[offset + i];
            return v;
        }

        public byte[] Octets() => Octets(out _);

        public byte[] Octets(out int offset)
        {
            if (Next(out offset, out int length) != Tag.OctetString) throw new SnmpException("Expected an OCTET STRING");
            return Slice(offset, length);
        }

        private byte[] Slice(int offset, int length)
        {
            var r = new byte[length];
            Buffer.BlockCopy(data, offset, r, 0, length);
            return r;
        }

        private ulong UnsignedAt(int offset, int length)
        {
            ulong v = 0;
            for (int i = 0; i < length; i++) v = (v << 8) | data[offset + i];
            return v;
        }

        public AsnType Value()
        {
            byte tag = Next(out int offset, out int length);
            switch (tag)
            {
                case Tag.Integer: return new Integer32((int)SignedAt(offset, length));
                case Tag.OctetString: return new OctetString(Slice(offset, length));
                case Tag.Null: return new Null();
                case Tag.Oid: return Oid.Decode(data, offset, length);
                case Tag.IpAddress: return new IpAddress(Slice(offset, length));
                case Tag.Counter32: return new Counter32((uint)UnsignedAt(offset, length));
                case Tag.Gauge32: return new Gauge32((uint)UnsignedAt(offset, length));
                case Tag.TimeTicks: return new TimeTicks((uint)UnsignedAt(offset, length));
                case Tag.Opaque: return new Opaque(Slice(offset, length));
                case Tag.Counter64: return new Counter64(UnsignedAt(offset, length));
                case Tag.NoSuchObject: return new NoSuchObject();
                case Tag.NoSuchInstance: return new NoSuchInstance();
                case Tag.EndOfMibView: return new EndOfMibView();
                default: throw new SnmpException($"Unknown value type 0x{tag:X2}");
            }
        }
    }
}
