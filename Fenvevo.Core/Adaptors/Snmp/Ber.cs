/*
 * Builds and reads the BER trees that SNMP messages are made of. The static factories produce
 * nodes, and Encode serializes a tree depth-first with definite lengths. Decode parses bytes back
 * into nodes, which AsLong, AsOid and ToValue turn into values. Write uses Children when they are
 * set and Content otherwise. Read chooses between them by the constructed bit (0x20) of the tag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Fenvevo.Core.Adaptors.Snmp
{
    /// <summary>
    /// BER (X.690) encoding and decoding of the SNMP types: a node is a tag with either content bytes
    /// or child nodes.
    /// </summary>
    internal class Ber
    {
        public const byte SEQUENCE = 0x30;
        /// <summary>
        /// These are context-specific constructed tags, so Read parses these PDUs into children.
        /// </summary>
        public const byte GET = 0xA0, GETNEXT = 0xA1, RESPONSE = 0xA2, SET = 0xA3, REPORT = 0xA8;

        public byte Tag;
        public byte[] Content;
        /// <summary>
        /// Set for constructed nodes and null for primitive ones, so the indexer works only on
        /// constructed nodes.
        /// </summary>
        public List<Ber> Children;

        public Ber(byte tag, byte[] content)
        {
            Tag = tag;
            Content = content;
        }

        public Ber(byte tag, params Ber[] children)
        {
            Tag = tag;
            Children = new List<Ber>(children);
        }

        public bool IsConstructed { get { return (Tag & 0x20) != 0; } }

        public Ber this[int i] { get { return Children[i]; } }

        /// <summary>
        /// Produces minimal-length two's complement. Bytes are prepended from the low end until
        /// what remains of v is only the sign extension of the top byte. For 128, the first byte
        /// 0x80 has its high bit set while v is 0, so a 0x00 is added, giving 00 80. For -1 the
        /// result is FF, and for 0 it is 00.
        /// </summary>
        public static Ber Int(long v)
        {
            List<byte> b = new List<byte>();
            do { b.Insert(0, (byte)v); v >>= 8; }
            while (!((v == 0 && (b[0] & 0x80) == 0) || (v == -1 && (b[0] & 0x80) != 0)));
            return new Ber(SnmpWrapper.ASN_TYPE_INTEGER, b.ToArray());
        }

        /// <summary>An unsigned application type (Counter32, Gauge32, TimeTicks, Counter64).</summary>
        public static Ber Unsigned(byte tag, ulong v)
        {
            List<byte> b = new List<byte>();
            do { b.Insert(0, (byte)v); v >>= 8; } while (v != 0);
            // A leading zero keeps a set high bit from reading as negative, so 255 encodes as 00
            // FF.
            if ((b[0] & 0x80) != 0) b.Insert(0, 0);
            return new Ber(tag, b.ToArray());
        }

        public static Ber Octets(byte[] v) { return new Ber(SnmpWrapper.ASN_TYPE_OCTET_STRING, v ?? new byte[0]); }

        public static Ber Octets(string v) { return Octets(Encoding.UTF8.GetBytes(v ?? "")); }

        public static Ber Null() { return new Ber(SnmpWrapper.ASN_TYPE_NULL, new byte[0]); }

        public static Ber Oid(string oid)
        {
            string[] parts = oid.Trim('.').Split('.');
            List<byte> b = new List<byte>();
            uint first = uint.Parse(parts[0]), second = parts.Length > 1 ? uint.Parse(parts[1]) : 0;
            // The first two arcs share one sub-identifier, first * 40 + second, so 1.3 becomes 43
            // (0x2B).
            AddSubId(b, first * 40 + second);
            for (int i = 2; i < parts.Length; i++)
                AddSubId(b, uint.Parse(parts[i]));
            return new Ber(SnmpWrapper.ASN_TYPE_OID, b.ToArray());
        }

        /// <summary>
        /// Encodes base-128, big-endian. Each higher group is inserted before the groups already
        /// written and carries the continuation bit 0x80, so 840 becomes 0x86 0x48.
        /// </summary>
        private static void AddSubId(List<byte> b, uint v)
        {
            int at = b.Count;
            b.Add((byte)(v & 0x7F));
            while ((v >>= 7) != 0)
                b.Insert(at, (byte)(0x80 | (v & 0x7F)));
        }

        public long AsLong()
        {
            // Only INTEGER is sign-extended, and the unsigned application types always read as
            // positive. So content FF is -1 as an INTEGER but 255 as a Counter32.
            long v = (Content.Length > 0 && (Content[0] & 0x80) != 0 && Tag == SnmpWrapper.ASN_TYPE_INTEGER) ? -1 : 0;
            foreach (byte x in Content) v = (v << 8) | x;
            return v;
        }

        public string AsOid()
        {
            StringBuilder sb = new StringBuilder();
            ulong v = 0;
            bool first = true;
            foreach (byte x in Content)
            {
                // Groups of 7 bits accumulate until a byte without the continuation bit ends the
                // sub-identifier.
                v = (v << 7) | (uint)(x & 0x7F);
                if ((x & 0x80) != 0) continue;
                if (first)
                {
                    // The first sub-identifier splits back into two arcs. Below 80 it is divided
                    // by 40, so 43 gives 1.3; otherwise the first arc is 2 and the rest follows,
                    // so 88 gives 2.8.
                    ulong a = v < 80 ? v / 40 : 2;
                    sb.Append(a).Append('.').Append(v - a * 40);
                    first = false;
                }
                else
                    sb.Append('.').Append(v);
                v = 0;
            }
            return sb.ToString();
        }

        public static Ber FromValue(SnmpValue value)
        {
            if (value == null)
                return Null();
            byte tag = (byte)value.Type;
            switch (value.Type)
            {
                case SnmpWrapper.ASN_TYPE_INTEGER: return Int(value.Num);
                // An OID value may arrive either as text in Oid or as ASCII bytes in Octet.
                case SnmpWrapper.ASN_TYPE_OID: return Oid(value.Oid ?? Encoding.ASCII.GetString(value.Octet ?? new byte[0]));
                case SnmpWrapper.ASN_TYPE_OCTET_STRING:
                case SnmpWrapper.ASN_TYPE_IPADDRESS:
                case SnmpWrapper.ASN_TYPE_OPAQUE: return new Ber(tag, value.Octet ?? new byte[0]);
                case SnmpWrapper.ASN_TYPE_COUNTER32:
                case SnmpWrapper.ASN_TYPE_GAUGE32:
                case SnmpWrapper.ASN_TYPE_TIMETICKS:
                case SnmpWrapper.ASN_TYPE_COUNTER64: return Unsigned(tag, (ulong)value.Num);
                default: return new Ber(tag, new byte[0]);
            }
        }

        public SnmpValue ToValue()
        {
            SnmpValue v = new SnmpValue(Tag);
            switch (Tag)
            {
                case SnmpWrapper.ASN_TYPE_OID: v.Oid = AsOid(); break;
                case SnmpWrapper.ASN_TYPE_OCTET_STRING:
                case SnmpWrapper.ASN_TYPE_IPADDRESS:
                case SnmpWrapper.ASN_TYPE_OPAQUE: v.Octet = Content; break;
                // NULL and the v2 exception types carry no data, so the value keeps only its type.
                case SnmpWrapper.ASN_TYPE_NULL:
                case SnmpWrapper.ASN_TYPE_NOSUCHOBJECT:
                case SnmpWrapper.ASN_TYPE_NOSUCHINSTANCE:
                case SnmpWrapper.ASN_TYPE_ENDOFMIBVIEW: break;
                default: v.Num = AsLong(); break;
            }
            return v;
        }

        public byte[] Encode()
        {
            MemoryStream ms = new MemoryStream();
            Write(ms);
            return ms.ToArray();
        }

        private void Write(Stream s)
        {
            // Children are encoded first because the header needs the body's length.
            byte[] body = Content;
            if (Children != null)
            {
                MemoryStream ms = new MemoryStream();
                foreach (Ber c in Children) c.Write(ms);
                body = ms.ToArray();
            }
            s.WriteByte(Tag);
            int len = body.Length;
            // Lengths below 128 use the short form. Otherwise the byte is 0x80 plus the count of
            // length bytes, followed by the length big-endian, so 300 is written as 82 01 2C.
            if (len < 0x80)
                s.WriteByte((byte)len);
            else
            {
                List<byte> l = new List<byte>();
                for (; len > 0; len >>= 8) l.Insert(0, (byte)len);
                s.WriteByte((byte)(0x80 | l.Count));
                s.Write(l.ToArray(), 0, l.Count);
            }
            s.Write(body, 0, body.Length);
        }

        public static Ber Decode(byte[] data)
        {
            int pos = 0;
            return Read(data, ref pos, data.Length);
        }

        private static Ber Read(byte[] d, ref int pos, int end)
        {
            if (pos + 2 > end) throw new FormatException("BER: truncated");
            byte tag = d[pos++];
            int len = d[pos++];
            if ((len & 0x80) != 0)
            {
                int n = len & 0x7F;
                len = 0;
                for (int i = 0; i < n; i++) len = (len << 8) | d[pos++];
            }
            // The content must fit inside end, which is the parent's body, so every child stays
            // within its parent.
            if (len < 0 || pos + len > end) throw new FormatException("BER: bad length");
            Ber node;
            // SEQUENCE and the PDU tags have the constructed bit set, so their bodies are read as
            // a run of child nodes up to the body's end.
            if ((tag & 0x20) != 0)
            {
                node = new Ber(tag);
                int stop = pos + len;
                while (pos < stop) node.Children.Add(Read(d, ref pos, stop));
            }
            else
            {
                byte[] c = new byte[len];
                Array.Copy(d, pos, c, 0, len);
                pos += len;
                node = new Ber(tag, c);
            }
            return node;
        }
    }
}
