/*
 * Builds and parses SNMPv3 messages under the user-based security model, wrapping a SnmpPdu in a
 * scoped PDU and leaving key operations to UsmUser's Digest, Encrypt and Decrypt. Sending is one
 * Encode call, which encrypts first when the privacy flag is set and then signs the finished
 * bytes. Receiving runs in order: Decode keeps the raw bytes and the position of the
 * authentication field, Authenticate recomputes the HMAC over those bytes, and Decrypt fills Pdu
 * from the encrypted part. IsV3 lets a receiver choose between this class and SnmpMessage.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace APManagerApSytemex
{
    /// <summary>
    /// SNMPv3のメッセージ（RFC 3412、セキュリティモデルはUSM）。
    /// SEQUENCE { 3, msgGlobalData, msgSecurityParameters, scopedPDU または暗号化したscopedPDU }
    /// </summary>
    public class SnmpV3Message
    {
        // msgFlags
        public const byte FLAG_AUTH = 0x01;
        public const byte FLAG_PRIV = 0x02;
        public const byte FLAG_REPORTABLE = 0x04;

        // usmStats（RFC 3414）。Reportのバインディングは USM_STATS + 番号 + ".0"
        public const string USM_STATS = "1.3.6.1.6.3.15.1.1.";
        public const int UNSUPPORTED_SEC_LEVELS = 1;
        public const int NOT_IN_TIME_WINDOWS = 2;
        public const int UNKNOWN_USER_NAMES = 3;
        public const int UNKNOWN_ENGINE_IDS = 4;
        public const int WRONG_DIGESTS = 5;
        public const int DECRYPTION_ERRORS = 6;

        /// <summary>
        /// Indexed by the usmStats number, so index 0 is a placeholder and StatName starts its
        /// search at 1.
        /// </summary>
        private static readonly string[] STAT_NAMES =
        {
            "", "usmStatsUnsupportedSecLevels", "usmStatsNotInTimeWindows", "usmStatsUnknownUserNames",
            "usmStatsUnknownEngineIDs", "usmStatsWrongDigests", "usmStatsDecryptionErrors",
        };

        private const int SECURITY_MODEL_USM = 3;
        /// <summary>
        /// Sent as msgMaxSize in every header Encode builds; Decode reads this field and discards
        /// it.
        /// </summary>
        private const int MAX_SIZE = 65507;

        public int MessageId { get; set; }
        public byte Flags { get; set; }

        /// <summary>
        /// msgAuthoritativeEngineID（contextEngineIDも同じにする）
        /// </summary>
        public byte[] EngineId { get; set; }
        public int EngineBoots { get; set; }
        public int EngineTime { get; set; }
        public string UserName { get; set; }

        /// <summary>
        /// PDU（受信した暗号化メッセージはDecryptするまでnull）
        /// </summary>
        public SnmpPdu Pdu { get; set; }

        // 受信したときだけ: メッセージ全体、認証パラメータの位置と値、暗号化パラメータ、暗号化したscopedPDU
        private byte[] data;
        private int authOffset;
        private byte[] authParameters;
        private byte[] privParameters;
        private byte[] encryptedPdu;

        public SnmpV3Message(int messageId, byte flags, byte[] engineId, int boots, int time, string userName, SnmpPdu pdu)
        {
            MessageId = messageId;
            Flags = flags;
            EngineId = engineId;
            EngineBoots = boots;
            EngineTime = time;
            UserName = userName;
            Pdu = pdu;
        }

        /// <summary>
        /// usmStatsのOIDの名前（"usmStatsWrongDigests" など。知らないOIDはそのまま）
        /// </summary>
        public static string StatName(string oid)
        {
            // Each candidate is USM_STATS plus the number plus ".0", so number 5 matches the OID
            // ending in ".5.0" and returns usmStatsWrongDigests.
            for (int i = 1; i < STAT_NAMES.Length; i++)
            {
                if (oid == USM_STATS + i + ".0")
                {
                    return STAT_NAMES[i];
                }
            }
            return oid;
        }

        /// <summary>
        /// SNMPv3のメッセージか（versionが3か）
        /// </summary>
        public static bool IsV3(byte[] data)
        {
            try
            {
                // Only the outer SEQUENCE and its first INTEGER are read, which is enough to tell
                // v3 from v1/v2c; a FormatException counts as not v3.
                BerReader reader = new BerReader(new BerReader(data).Read(0x30));
                return Ber.ToInteger(reader.Read(0x02)) == 3;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// UDPで送るバイト列にする。Flagsの認証・暗号化はuserの鍵で行う（noAuthNoPrivならuserはnullでよい）
        /// </summary>
        public byte[] Encode(UsmUser user)
        {
            bool auth = (Flags & FLAG_AUTH) != 0;
            bool priv = (Flags & FLAG_PRIV) != 0;
            // contextEngineID is set to EngineId and contextName is empty.
            byte[] scoped = Ber.Tlv(0x30,
                Ber.Tlv(0x04, EngineId),
                Ber.Tlv(0x04, new byte[0]),
                Pdu.Encode());
            // The salt stays empty without privacy, so msgPrivacyParameters is then an empty OCTET
            // STRING; with privacy, Encrypt returns the salt for that field and the ciphertext is
            // wrapped in an OCTET STRING, which needs a non-null user.
            byte[] salt = new byte[0];
            byte[] msgData = priv ? Ber.Tlv(0x04, user.Encrypt(scoped, EngineBoots, EngineTime, out salt)) : scoped;
            // With authentication, 12 zero bytes reserve the field for the truncated HMAC that is
            // written once the whole message exists; without it the field is empty.
            byte[] security = Ber.Tlv(0x30,
                Ber.Tlv(0x04, EngineId),
                Ber.Tlv(0x02, Ber.Integer(EngineBoots)),
                Ber.Tlv(0x02, Ber.Integer(EngineTime)),
                Ber.Tlv(0x04, Encoding.UTF8.GetBytes(UserName ?? string.Empty)),
                Ber.Tlv(0x04, new byte[auth ? 12 : 0]),
                Ber.Tlv(0x04, salt));
            // Flags travels as a one-byte OCTET STRING, and the security parameters as an OCTET
            // STRING that wraps their SEQUENCE.
            byte[] bytes = Ber.Tlv(0x30,
                Ber.Tlv(0x02, Ber.Integer(3)),
                Ber.Tlv(0x30,
                    Ber.Tlv(0x02, Ber.Integer(MessageId)),
                    Ber.Tlv(0x02, Ber.Integer(MAX_SIZE)),
                    Ber.Tlv(0x04, new byte[] { Flags }),
                    Ber.Tlv(0x02, Ber.Integer(SECURITY_MODEL_USM))),
                Ber.Tlv(0x04, security),
                msgData);
            if (auth)
            {
                // 認証パラメータを0にしたメッセージ全体のHMACをその場所に入れる
                byte[] digest = user.Digest(bytes);
                // Decoding the bytes just built finds the zeroed field without computing its
                // offset a second way, and it also works with privacy because Decode does not
                // decrypt; the digest then overwrites those bytes in place.
                Array.Copy(digest, 0, bytes, Decode(bytes).authOffset, digest.Length);
            }
            return bytes;
        }

        /// <summary>
        /// 受信したバイト列を読む（暗号化されたPDUはまだ戻さない）。読めないときはFormatException
        /// </summary>
        public static SnmpV3Message Decode(byte[] data)
        {
            try
            {
                BerReader top = new BerReader(data);
                byte[] body = top.Read(0x30);
                // offset tracks where each nested content begins in data: once a TLV is read,
                // Position minus the content length is the content's start, so a two-byte tag and
                // length header puts body at offset 2.
                int offset = top.Position - body.Length;
                BerReader reader = new BerReader(body);
                if (Ber.ToInteger(reader.Read(0x02)) != 3)
                {
                    throw new FormatException("not an SNMPv3 message");
                }
                BerReader header = new BerReader(reader.Read(0x30));
                int messageId = (int)Ber.ToInteger(header.Read(0x02));
                header.Read(0x02);
                byte[] flags = header.Read(0x04);
                // A msgFlags value that is not exactly one byte, or a security model other than
                // USM (3), is rejected.
                if (flags.Length != 1 || Ber.ToInteger(header.Read(0x02)) != SECURITY_MODEL_USM)
                {
                    throw new FormatException("bad msgFlags or not USM");
                }

                // msgSecurityParameters（OCTET STRINGの中のSEQUENCE）
                byte[] security = reader.Read(0x04);
                // Adds the start of the security OCTET STRING's content within body, then the
                // start of the USM SEQUENCE within that content, which makes offset the absolute
                // start of the USM fields in data.
                offset += reader.Position - security.Length;
                BerReader outer = new BerReader(security);
                byte[] usm = outer.Read(0x30);
                offset += outer.Position - usm.Length;
                BerReader usmReader = new BerReader(usm);
                byte[] engineId = usmReader.Read(0x04);
                int boots = (int)Ber.ToInteger(usmReader.Read(0x02));
                int time = (int)Ber.ToInteger(usmReader.Read(0x02));
                string userName = Encoding.UTF8.GetString(usmReader.Read(0x04));
                byte[] authParameters = usmReader.Read(0x04);

                SnmpV3Message message = new SnmpV3Message(messageId, flags[0], engineId, boots, time, userName, null);
                message.data = data;
                // usmReader.Position is just past the authentication parameters, so subtracting
                // their length gives their absolute start; Authenticate zeroes 12 bytes there and
                // Encode writes the digest there.
                message.authOffset = offset + usmReader.Position - authParameters.Length;
                message.authParameters = authParameters;
                message.privParameters = usmReader.Read(0x04);
                // With privacy the scoped PDU stays as ciphertext and Pdu stays null until
                // Decrypt; otherwise it is parsed here.
                if ((message.Flags & FLAG_PRIV) != 0)
                {
                    message.encryptedPdu = reader.Read(0x04);
                }
                else
                {
                    message.Pdu = ReadScopedPdu(reader.Read(0x30));
                }
                return message;
            }
            catch (OverflowException ex)
            {
                throw new FormatException(ex.Message, ex);
            }
            catch (ArgumentException ex)
            {
                throw new FormatException(ex.Message, ex);
            }
        }

        /// <summary>
        /// scopedPDUの内容（contextEngineID, contextName, PDU）からPDUを読む
        /// </summary>
        private static SnmpPdu ReadScopedPdu(byte[] scoped)
        {
            BerReader reader = new BerReader(scoped);
            // contextEngineID and contextName are skipped without being checked.
            reader.Read(0x04);
            reader.Read(0x04);
            return SnmpPdu.Decode(reader);
        }

        /// <summary>
        /// 受信したメッセージの認証パラメータがuserの鍵によるものか
        /// </summary>
        public bool Authenticate(UsmUser user)
        {
            // Returns false without hashing when the message is not flagged authenticated, the
            // user has no auth key, or the received field is not 12 bytes.
            if ((Flags & FLAG_AUTH) == 0 || !user.HasAuth || authParameters.Length != 12)
            {
                return false;
            }
            // Works on a copy so data keeps the received digest; zeroing the field rebuilds the
            // exact bytes the sender hashed, the same state Encode signs.
            byte[] copy = (byte[])data.Clone();
            Array.Clear(copy, authOffset, 12);
            byte[] digest = user.Digest(copy);
            // Only the first 12 bytes of the computed digest are compared.
            for (int i = 0; i < 12; i++)
            {
                if (digest[i] != authParameters[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 暗号化されたPDUをuserの鍵で戻してPduに入れる（暗号化されていなければ何もしない）。
        /// 戻せないときはFormatException
        /// </summary>
        public void Decrypt(UsmUser user)
        {
            // An unencrypted message already got its Pdu from Decode, and a decrypted one keeps
            // its first result, so repeat calls do nothing.
            if (Pdu != null)
            {
                return;
            }
            if (user == null || !user.HasPriv)
            {
                throw new FormatException("no privacy key for an encrypted message");
            }
            try
            {
                // The boots, time and salt come from the received security parameters, the same
                // values the sender's Encode passed to Encrypt.
                byte[] plain = user.Decrypt(encryptedPdu, EngineBoots, EngineTime, privParameters);
                // DESの詰め物は読まない
                Pdu = ReadScopedPdu(new BerReader(plain).Read(0x30));
            }
            catch (CryptographicException ex)
            {
                // Crypto, overflow and argument errors all surface as FormatException, so a wrong
                // key or damaged ciphertext looks to callers like an unreadable message.
                throw new FormatException(ex.Message, ex);
            }
            catch (OverflowException ex)
            {
                throw new FormatException(ex.Message, ex);
            }
            catch (ArgumentException ex)
            {
                throw new FormatException(ex.Message, ex);
            }
        }
    }
}
