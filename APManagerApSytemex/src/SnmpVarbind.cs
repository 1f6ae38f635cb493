/*
 * Represents one OID and value pair and converts it to and from BER. The constructor normalizes
 * each value into one CLR type per SNMP type, and Encode casts to exactly those types, so values
 * reach Encode in the right form only through the constructor. Decode converts the content of
 * numeric, OID and address tags and passes raw bytes for everything else; the constructor then
 * drops those bytes for NULL and the exception tags. ToText, ToInt and ToString derive display
 * text or a number from the stored value.
 */
using System;
using System.Net;
using System.Text;

namespace APManagerApSytemex
{
    /// <summary>
    /// SNMPの値の型（BERのタグ）
    /// </summary>
    public enum SnmpType : byte
    {
        Integer = 0x02,
        OctetString = 0x04,
        Null = 0x05,
        ObjectIdentifier = 0x06,
        IpAddress = 0x40,
        Counter32 = 0x41,
        Gauge32 = 0x42,
        TimeTicks = 0x43,
        // v2cの例外（値なし）
        NoSuchObject = 0x80,
        NoSuchInstance = 0x81,
        EndOfMibView = 0x82,
    }

    /// <summary>
    /// 変数バインディング（OIDと値）
    /// </summary>
    /// <remarks>
    /// Valueの型: Integer は int、OctetString は byte[]、ObjectIdentifier は string、
    /// IpAddress は IPAddress、Counter32/Gauge32/TimeTicks は uint、Null と例外は null。
    /// 知らない型は内容の byte[]。
    /// </remarks>
    public class SnmpVarbind
    {
        /// <summary>
        /// OID（"1.3.6.1..."）
        /// </summary>
        public string Oid { get; private set; }

        /// <summary>
        /// 値の型
        /// </summary>
        public SnmpType Type { get; private set; }

        /// <summary>
        /// 値
        /// </summary>
        public object Value { get; private set; }

        /// <summary>
        /// 値なし（NULL）のバインディング。GET/GETNEXTの要求に使う
        /// </summary>
        public SnmpVarbind(string oid) : this(oid, SnmpType.Null, null)
        {
        }

        /// <summary>
        /// 値つきのバインディング。値は文字列でもよい（型に合わせて変換する）
        /// </summary>
        public SnmpVarbind(string oid, SnmpType type, object value)
        {
            Oid = oid.Trim('.');
            Type = type;
            switch (type)
            {
                case SnmpType.Integer:
                    // Convert.ToInt32 also accepts numeric text, so "42" becomes 42; text that is
                    // not a number throws.
                    Value = Convert.ToInt32(value);
                    break;
                case SnmpType.OctetString:
                    // A string is stored as its UTF-8 bytes; any other value has to be a byte
                    // array already, or the cast throws.
                    Value = (value is string) ? Encoding.UTF8.GetBytes((string)value) : (byte[])value;
                    break;
                case SnmpType.ObjectIdentifier:
                    Value = ((string)value).Trim('.');
                    break;
                case SnmpType.IpAddress:
                    // A string is parsed with IPAddress.Parse; any other value has to be an
                    // IPAddress already.
                    Value = (value is string) ? IPAddress.Parse((string)value) : (IPAddress)value;
                    break;
                case SnmpType.Counter32:
                case SnmpType.Gauge32:
                case SnmpType.TimeTicks:
                    // A negative number makes Convert.ToUInt32 throw, which keeps these types
                    // within 0 to 4294967295.
                    Value = Convert.ToUInt32(value);
                    break;
                case SnmpType.Null:
                case SnmpType.NoSuchObject:
                case SnmpType.NoSuchInstance:
                case SnmpType.EndOfMibView:
                    // These types carry no value, so whatever was passed, including content bytes
                    // from Decode, is dropped.
                    Value = null;
                    break;
                default:
                    // Unknown tags keep the value as given, which Decode supplies as the raw
                    // content bytes.
                    Value = value;
                    break;
            }
        }

        /// <summary>
        /// 値を文字列で返す（表示できないOCTET STRINGは16進 "00 90 FE"）
        /// </summary>
        public string ToText()
        {
            switch (Type)
            {
                case SnmpType.OctetString:
                    byte[] bytes = (byte[])Value;
                    // Printable bytes are shown as text and anything else as hex, so bytes 41 42
                    // show as "AB" while 00 90 FE show as "00 90 FE".
                    return IsPrintable(bytes) ? Encoding.UTF8.GetString(bytes) : ToHex(bytes);
                case SnmpType.Null:
                    return string.Empty;
                case SnmpType.NoSuchObject:
                    return "noSuchObject";
                case SnmpType.NoSuchInstance:
                    return "noSuchInstance";
                case SnmpType.EndOfMibView:
                    return "endOfMibView";
                default:
                    // Unknown tags hold byte[] and show as hex; integers, counters, OIDs and
                    // addresses use their own ToString.
                    return (Value is byte[]) ? ToHex((byte[])Value) : Value.ToString();
            }
        }

        /// <summary>
        /// 値を整数で返す（数字のOCTET STRINGも読む）
        /// </summary>
        public int ToInt()
        {
            // Only OCTET STRING and unknown types hold byte[]; their text has to be a decimal
            // integer such as "42", or int.Parse throws, and hex text from ToText throws too.
            if (Value is byte[])
            {
                return int.Parse(ToText());
            }
            return Convert.ToInt32(Value);
        }

        public override string ToString()
        {
            return Oid + " = " + Type + ": " + ToText();
        }

        /// <summary>
        /// 制御文字がなく、UTF-8として読めるか
        /// </summary>
        public static bool IsPrintable(byte[] bytes)
        {
            foreach (byte b in bytes)
            {
                // A control byte, 0x00 to 0x1F or DEL (0x7F), makes the bytes non-printable before
                // decoding is tried; an empty array counts as printable and shows as an empty
                // string.
                if (b < 0x20 || b == 0x7F)
                {
                    return false;
                }
            }
            try
            {
                // A UTF-8 decoder set to throw on invalid bytes rejects input such as a lone 0xFE;
                // the exception it throws derives from ArgumentException, which is caught below.
                new UTF8Encoding(false, true).GetString(bytes);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
        }

        /// <summary>
        /// バイト列を "00 90 FE" の形にする
        /// </summary>
        public static string ToHex(byte[] bytes)
        {
            // BitConverter.ToString gives "00-90-FE", and the dashes become spaces.
            return BitConverter.ToString(bytes).Replace('-', ' ');
        }

        /// <summary>
        /// BERに符号化する（SEQUENCE { OID, 値 }）
        /// </summary>
        internal byte[] Encode()
        {
            byte[] content;
            switch (Type)
            {
                case SnmpType.Integer:
                    content = Ber.Integer((int)Value);
                    break;
                case SnmpType.OctetString:
                    content = (byte[])Value;
                    break;
                case SnmpType.ObjectIdentifier:
                    content = Ber.Oid((string)Value);
                    break;
                case SnmpType.IpAddress:
                    content = ((IPAddress)Value).GetAddressBytes();
                    break;
                case SnmpType.Counter32:
                case SnmpType.Gauge32:
                case SnmpType.TimeTicks:
                    // Value is unboxed as uint, the type the constructor stores for these three
                    // tags.
                    content = Ber.Integer((uint)Value);
                    break;
                default:
                    // NULL and the exception types hold null and encode with empty content;
                    // unknown types send their stored bytes back unchanged.
                    content = (Value as byte[]) ?? new byte[0];
                    break;
            }
            return Ber.Tlv(0x30, Ber.Tlv(0x06, Ber.Oid(Oid)), Ber.Tlv((byte)Type, content));
        }

        /// <summary>
        /// BERの SEQUENCE { OID, 値 } の内容から作る
        /// </summary>
        internal static SnmpVarbind Decode(byte[] sequence)
        {
            BerReader reader = new BerReader(sequence);
            // The OID comes first; the value's tag, read next, decides how its content is
            // converted.
            string oid = Ber.ToOid(reader.Read(0x06));
            byte tag;
            byte[] content = reader.Read(out tag);
            SnmpType type = (SnmpType)tag;
            switch (type)
            {
                case SnmpType.Integer:
                    return new SnmpVarbind(oid, type, (int)Ber.ToInteger(content));
                case SnmpType.ObjectIdentifier:
                    return new SnmpVarbind(oid, type, Ber.ToOid(content));
                case SnmpType.IpAddress:
                    // Only four-byte IPv4 content is accepted; any other length is rejected before
                    // an IPAddress is built.
                    if (content.Length != 4)
                    {
                        throw new FormatException("IpAddress is not 4 bytes");
                    }
                    return new SnmpVarbind(oid, type, new IPAddress(content));
                case SnmpType.Counter32:
                case SnmpType.Gauge32:
                case SnmpType.TimeTicks:
                    return new SnmpVarbind(oid, type, Ber.ToUnsigned(content));
                default:
                    // OCTET STRING, NULL, 例外、知らない型
                    return new SnmpVarbind(oid, type, content);
            }
        }
    }
}
