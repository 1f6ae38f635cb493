using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace APManagerApSytemex
{
    /// <summary>
    /// BER（SNMPで使う範囲）の符号化
    /// </summary>
    internal static class Ber
    {
        /// <summary>
        /// タグ・長さ・内容を一つのTLVにする（内容は複数をつなげる）
        /// </summary>
        public static byte[] Tlv(byte tag, params byte[][] parts)
        {
            MemoryStream content = new MemoryStream();
            foreach (byte[] part in parts)
            {
                content.Write(part, 0, part.Length);
            }

            MemoryStream tlv = new MemoryStream();
            tlv.WriteByte(tag);
            int length = (int)content.Length;
            if (length < 0x80)
            {
                tlv.WriteByte((byte)length);
            }
            else
            {
                // 長形式: 0x80 + 長さのバイト数、続いて長さ（ビッグエンディアン）
                List<byte> bytes = new List<byte>();
                // A length of 300 gives 82 01 2C. The short form covers 0 to 127, including empty
                // content.
                for (int n = length; n > 0; n >>= 8)
                {
                    bytes.Insert(0, (byte)n);
                }
                tlv.WriteByte((byte)(0x80 | bytes.Count));
                tlv.Write(bytes.ToArray(), 0, bytes.Count);
            }
            content.WriteTo(tlv);
            return tlv.ToArray();
        }

        /// <summary>
        /// 整数の内容（2の補数、最短）。符号なしの値も正のlongとして渡せばよい
        /// </summary>
        public static byte[] Integer(long value)
        {
            List<byte> bytes = new List<byte>();
            while (true)
            {
                bytes.Insert(0, (byte)value);
                bool signBit = (bytes[0] & 0x80) != 0;
                value >>= 8;
                // Stop once the remaining bits are only the sign extension of the byte just
                // written. So 128 gives 00 80 rather than 80, -129 gives FF 7F, and 0 gives a
                // single 00.
                if ((value == 0 && !signBit) || (value == -1 && signBit))
                {
                    break;
                }
            }
            return bytes.ToArray();
        }

        /// <summary>
        /// OBJECT IDENTIFIERの内容（"1.3.6.1..." から）
        /// </summary>
        public static byte[] Oid(string oid)
        {
            // Leading and trailing dots are dropped first, so ".1.3.6" reads as "1.3.6".
            string[] arcs = oid.Trim('.').Split('.');
            if (arcs.Length < 2)
            {
                throw new FormatException("OID needs two arcs or more: " + oid);
            }
            List<byte> bytes = new List<byte>();
            AddSubId(bytes, uint.Parse(arcs[0]) * 40 + uint.Parse(arcs[1]));
            for (int i = 2; i < arcs.Length; i++)
            {
                AddSubId(bytes, uint.Parse(arcs[i]));
            }
            return bytes.ToArray();
        }

        private static void AddSubId(List<byte> bytes, uint value)
        {
            // 7ビットずつ、最後以外のバイトは最上位ビットを立てる
            int start = bytes.Count;
            bytes.Add((byte)(value & 0x7F));
            for (value >>= 7; value > 0; value >>= 7)
            {
                // Inserting at start keeps earlier sub-identifiers in front, so 300 becomes 82 2C.
                bytes.Insert(start, (byte)(0x80 | (value & 0x7F)));
            }
        }

        /// <summary>
        /// 整数の内容を符号付きで読む
        /// </summary>
        public static long ToInteger(byte[] content)
        {
            if (content.Length == 0 || content.Length > 8)
            {
                throw new FormatException("bad INTEGER length");
            }
            // Starting from -1 when the first byte's top bit is set sign-extends the value, so FF
            // 7F gives -129 and 00 80 gives 128. Eight bytes at most always fit a long.
            long value = (content[0] & 0x80) != 0 ? -1 : 0;
            foreach (byte b in content)
            {
                value = (value << 8) | b;
            }
            return value;
        }

        /// <summary>
        /// 整数の内容を符号なし32ビットで読む（Counter32, Gauge32, TimeTicks）
        /// </summary>
        public static uint ToUnsigned(byte[] content)
        {
            // Values of 2^31 and above arrive with a leading 00 byte, e.g. 00 FF FF FF FF. The
            // cast keeps the low 32 bits.
            return (uint)ToInteger(content);
        }

        /// <summary>
        /// OBJECT IDENTIFIERの内容を "1.3.6.1..." にする
        /// </summary>
        public static string ToOid(byte[] content)
        {
            List<uint> subIds = new List<uint>();
            uint value = 0;
            foreach (byte b in content)
            {
                value = (value << 7) | (uint)(b & 0x7F);
                // A final byte with the top bit set completes no sub-identifier and adds nothing.
                if ((b & 0x80) == 0)
                {
                    subIds.Add(value);
                    value = 0;
                }
            }
            if (subIds.Count == 0)
            {
                throw new FormatException("empty OID");
            }

            StringBuilder sb = new StringBuilder();
            uint first = subIds[0];
            // This undoes the merge of the first two arcs: 43 gives "1.3". Values of 80 and above
            // always belong to arc 2, e.g. 1079 (88 37) gives "2.999".
            if (first < 80)
            {
                sb.Append(first / 40).Append('.').Append(first % 40);
            }
            else
            {
                sb.Append("2.").Append(first - 80);
            }
            for (int i = 1; i < subIds.Count; i++)
            {
                sb.Append('.').Append(subIds[i]);
            }
            return sb.ToString();
        }
    }

    /// <summary>
    /// BERのTLVを先頭から順に読む
    /// </summary>
    internal class BerReader
    {
        private byte[] data;
        private int pos;

        public BerReader(byte[] data)
        {
            this.data = data;
        }

        /// <summary>
        /// 次に読む位置（dataの先頭から）
        /// </summary>
        public int Position
        {
            get { return pos; }
        }

        /// <summary>
        /// 読み終わったか
        /// </summary>
        public bool AtEnd
        {
            get { return pos >= data.Length; }
        }

        /// <summary>
        /// 次のTLVを読み、タグと内容を返す
        /// </summary>
        public byte[] Read(out byte tag)
        {
            tag = Next();
            int length = Next();
            if (length == 0x80)
            {
                throw new FormatException("indefinite length is not used by SNMP");
            }
            if (length > 0x80)
            {
                int count = length & 0x7F;
                // At most three length bytes are allowed, so the length stays below 2^24 and the
                // shift cannot overflow an int.
                if (count > 3)
                {
                    throw new FormatException("length too long");
                }
                length = 0;
                for (int i = 0; i < count; i++)
                {
                    length = (length << 8) | Next();
                }
            }
            // This is checked before allocating, so a declared length can never exceed what is
            // left in data.
            if (length > data.Length - pos)
            {
                throw new FormatException("TLV longer than the data");
            }
            byte[] content = new byte[length];
            Array.Copy(data, pos, content, 0, length);
            pos += length;
            return content;
        }

        /// <summary>
        /// 次のTLVを読み、タグが違えばFormatException
        /// </summary>
        public byte[] Read(byte expected)
        {
            byte tag;
            byte[] content = Read(out tag);
            // On a mismatch the position has already moved past this TLV.
            if (tag != expected)
            {
                throw new FormatException(string.Format("tag 0x{0:X2} where 0x{1:X2} was expected", tag, expected));
            }
            return content;
        }

        private byte Next()
        {
            if (pos >= data.Length)
            {
                throw new FormatException("unexpected end of data");
            }
            return data[pos++];
        }
    }
}
