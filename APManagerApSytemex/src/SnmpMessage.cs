/*
 * Defines the SNMP PDU and the v1/v2c message around it, and converts both to and from BER through
 * the Ber helpers and BerReader. Encoding builds nested TLVs from the inside out: each varbind,
 * then the varbind list, then the PDU, then the outer SEQUENCE with version and community.
 * SnmpMessage.Decode reads the outer fields in the same order and hands the rest of its reader to
 * SnmpPdu.Decode, which chooses the field layout by the PDU tag. SnmpV3Message reuses the same PDU
 * type inside its scoped PDU.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace APManagerApSytemex
{
    /// <summary>
    /// メッセージのversionフィールドの値
    /// </summary>
    public enum SnmpWireVersion
    {
        V1 = 0,
        V2c = 1,
        // SNMPv3（SnmpV3Messageで符号化する）
        V3 = 3,
    }

    /// <summary>
    /// PDUの種類（BERのタグ）
    /// </summary>
    public enum SnmpPduType : byte
    {
        GetRequest = 0xA0,
        GetNextRequest = 0xA1,
        Response = 0xA2,
        SetRequest = 0xA3,
        // RFC 1157 Trap-PDU
        TrapV1 = 0xA4,
        // SNMPv2-Trap-PDU
        TrapV2 = 0xA7,
        // SNMPv3のReport-PDU（RFC 3416）
        Report = 0xA8,
    }

    /// <summary>
    /// SNMPのPDU
    /// </summary>
    public class SnmpPdu
    {
        // error-status（RFC 1157 / RFC 3416）
        public const int NO_ERROR = 0;
        public const int TOO_BIG = 1;
        public const int NO_SUCH_NAME = 2;
        public const int BAD_VALUE = 3;
        public const int READ_ONLY = 4;
        public const int GEN_ERR = 5;
        public const int WRONG_TYPE = 7;
        public const int NOT_WRITABLE = 17;

        public SnmpPduType Type { get; set; }
        public int RequestId { get; set; }
        public int ErrorStatus { get; set; }
        public int ErrorIndex { get; set; }
        public List<SnmpVarbind> Varbinds { get; set; }

        // v1トラップ（TrapV1）だけのフィールド
        public string Enterprise { get; set; }
        public IPAddress AgentAddress { get; set; }
        public int GenericTrap { get; set; }
        public int SpecificTrap { get; set; }
        public uint TimeStamp { get; set; }

        /// <summary>
        /// The varbinds are copied into a new list, so later changes to the caller's collection do
        /// not reach the PDU; Decode passes an empty array here and appends afterwards.
        /// </summary>
        public SnmpPdu(SnmpPduType type, int requestId, IEnumerable<SnmpVarbind> varbinds)
        {
            Type = type;
            RequestId = requestId;
            Varbinds = new List<SnmpVarbind>(varbinds);
        }

        /// <summary>
        /// BERに符号化する（PDUのTLV全体）
        /// </summary>
        public byte[] Encode()
        {
            List<byte[]> list = new List<byte[]>();
            foreach (SnmpVarbind vb in Varbinds)
            {
                list.Add(vb.Encode());
            }
            // Built first because both layouts end with the same varbind list.
            byte[] varbindList = Ber.Tlv(0x30, list.ToArray());

            if (Type == SnmpPduType.TrapV1)
            {
                IPAddress agent = AgentAddress ?? IPAddress.Any;
                return Ber.Tlv((byte)Type,
                    Ber.Tlv(0x06, Ber.Oid(Enterprise)),
                    Ber.Tlv((byte)SnmpType.IpAddress, agent.GetAddressBytes()),
                    Ber.Tlv(0x02, Ber.Integer(GenericTrap)),
                    Ber.Tlv(0x02, Ber.Integer(SpecificTrap)),
                    Ber.Tlv((byte)SnmpType.TimeTicks, Ber.Integer(TimeStamp)),
                    varbindList);
            }
            return Ber.Tlv((byte)Type,
                Ber.Tlv(0x02, Ber.Integer(RequestId)),
                Ber.Tlv(0x02, Ber.Integer(ErrorStatus)),
                Ber.Tlv(0x02, Ber.Integer(ErrorIndex)),
                varbindList);
        }

        /// <summary>
        /// PDUのTLVを一つ読む
        /// </summary>
        internal static SnmpPdu Decode(BerReader outer)
        {
            byte tag;
            // Reads the whole PDU TLV from the caller's reader, leaving that reader just past it,
            // and parses the content with its own reader; the tag read here becomes the PDU type.
            BerReader reader = new BerReader(outer.Read(out tag));
            SnmpPdu pdu = new SnmpPdu((SnmpPduType)tag, 0, new SnmpVarbind[0]);
            switch (pdu.Type)
            {
                case SnmpPduType.TrapV1:
                    pdu.Enterprise = Ber.ToOid(reader.Read(0x06));
                    pdu.AgentAddress = new IPAddress(reader.Read((byte)SnmpType.IpAddress));
                    pdu.GenericTrap = (int)Ber.ToInteger(reader.Read(0x02));
                    pdu.SpecificTrap = (int)Ber.ToInteger(reader.Read(0x02));
                    pdu.TimeStamp = Ber.ToUnsigned(reader.Read((byte)SnmpType.TimeTicks));
                    break;
                case SnmpPduType.GetRequest:
                case SnmpPduType.GetNextRequest:
                case SnmpPduType.Response:
                case SnmpPduType.SetRequest:
                case SnmpPduType.TrapV2:
                case SnmpPduType.Report:
                    // Every non-trap type shares the request-id, error-status, error-index layout;
                    // ToInteger returns a long and each value is cast to int.
                    pdu.RequestId = (int)Ber.ToInteger(reader.Read(0x02));
                    pdu.ErrorStatus = (int)Ber.ToInteger(reader.Read(0x02));
                    pdu.ErrorIndex = (int)Ber.ToInteger(reader.Read(0x02));
                    break;
                // Any other tag stops decoding before the varbind list is read, so tag 0xA5 gives
                // "unsupported PDU 0xA5".
                default:
                    throw new FormatException(string.Format("unsupported PDU 0x{0:X2}", tag));
            }

            // Each list element is its own SEQUENCE; the loop ends when the list content is used
            // up, so an empty list gives no varbinds.
            BerReader list = new BerReader(reader.Read(0x30));
            while (!list.AtEnd)
            {
                pdu.Varbinds.Add(SnmpVarbind.Decode(list.Read(0x30)));
            }
            return pdu;
        }
    }

    /// <summary>
    /// SNMP v1/v2cのメッセージ（SEQUENCE { version, community, PDU }）
    /// </summary>
    /// <remarks>
    /// 符号化・復号はこのクラスだけで行う。SNMPv3のセキュリティ層はここを包む。
    /// </remarks>
    public class SnmpMessage
    {
        public SnmpWireVersion Version { get; set; }
        public string Community { get; set; }
        public SnmpPdu Pdu { get; set; }

        public SnmpMessage(SnmpWireVersion version, string community, SnmpPdu pdu)
        {
            Version = version;
            Community = community;
            Pdu = pdu;
        }

        /// <summary>
        /// UDPで送るバイト列にする
        /// </summary>
        public byte[] Encode()
        {
            // The version is written as its enum number, so V2c goes out as 1; a null community
            // becomes an empty OCTET STRING.
            return Ber.Tlv(0x30,
                Ber.Tlv(0x02, Ber.Integer((int)Version)),
                Ber.Tlv(0x04, Encoding.UTF8.GetBytes(Community ?? string.Empty)),
                Pdu.Encode());
        }

        /// <summary>
        /// 受信したバイト列を読む。読めないときはFormatException
        /// </summary>
        public static SnmpMessage Decode(byte[] data)
        {
            try
            {
                // Only the first TLV of data is read; bytes after the outer SEQUENCE are not
                // checked.
                BerReader reader = new BerReader(new BerReader(data).Read(0x30));
                long version = Ber.ToInteger(reader.Read(0x02));
                // Only 0 and 1 pass; a version 3 message has to be read with SnmpV3Message.Decode,
                // and SnmpV3Message.IsV3 tells the two apart beforehand.
                if (version != (int)SnmpWireVersion.V1 && version != (int)SnmpWireVersion.V2c)
                {
                    throw new FormatException("unsupported SNMP version " + version);
                }
                // Decoded as UTF-8 to mirror Encode.
                string community = Encoding.UTF8.GetString(reader.Read(0x04));
                SnmpPdu pdu = SnmpPdu.Decode(reader);
                return new SnmpMessage((SnmpWireVersion)version, community, pdu);
            }
            catch (OverflowException ex)
            {
                // Overflow and argument errors raised while reading are rethrown as
                // FormatException, keeping the original as the inner exception, so callers catch
                // one exception type for any unreadable input.
                throw new FormatException(ex.Message, ex);
            }
            catch (ArgumentException ex)
            {
                throw new FormatException(ex.Message, ex);
            }
        }
    }
}
