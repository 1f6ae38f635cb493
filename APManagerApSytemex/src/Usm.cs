using System;
using System.Security.Cryptography;
using System.Text;
using System.Threading;

namespace APManagerApSytemex
{
    /// <summary>
    /// USM（RFC 3414）のユーザー: エンジンIDで局所化した鍵と、認証（HMAC-MD5-96/HMAC-SHA-96）・
    /// 暗号化（DES-CBC、RFC 3826のAES-128-CFB）
    /// </summary>
    public class UsmUser
    {
        // 暗号化のsaltのカウンタ（DESは下位32ビット、AESは64ビットを使う）
        private static long saltCounter = new Random().Next();

        /// <summary>
        /// ユーザー名
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// 鍵を局所化したエンジンID
        /// </summary>
        public byte[] EngineId { get; private set; }

        public SnmpVersionParameter.Authentication AuthenticationType { get; private set; }

        /// <summary>
        /// 暗号化（認証なしのときは暗号化もしない）
        /// </summary>
        public SnmpVersionParameter.Encryption EncryptionType { get; private set; }

        private byte[] authKey;
        private byte[] privKey;

        /// <summary>
        /// spのユーザーの鍵をエンジンengineIdで作る（パスワードが空ならArgumentException）
        /// </summary>
        public UsmUser(SnmpVersionParameter sp, byte[] engineId)
        {
            Name = sp.UserName ?? string.Empty;
            EngineId = engineId;
            AuthenticationType = sp.AuthenticationType;
            EncryptionType = HasAuth ? sp.EncryptionType : SnmpVersionParameter.Encryption.None;
            if (HasAuth)
            {
                authKey = LocalizeKey(sp.Password);
            }
            if (HasPriv)
            {
                privKey = LocalizeKey(sp.PreSharedKey);
            }
        }

        public bool HasAuth
        {
            get { return AuthenticationType != SnmpVersionParameter.Authentication.None; }
        }

        public bool HasPriv
        {
            get { return EncryptionType != SnmpVersionParameter.Encryption.None; }
        }

        /// <summary>
        /// msgFlagsの認証・暗号化のビット
        /// </summary>
        public byte Flags
        {
            get { return (byte)((HasAuth ? SnmpV3Message.FLAG_AUTH : 0) | (HasPriv ? SnmpV3Message.FLAG_PRIV : 0)); }
        }

        private HashAlgorithm NewHash()
        {
            return (AuthenticationType == SnmpVersionParameter.Authentication.MD5) ? (HashAlgorithm)MD5.Create() : SHA1.Create();
        }

        /// <summary>
        /// パスワードから鍵（RFC 3414 A.2: パスワードを繰り返した1MBのハッシュ）を作り、
        /// エンジンIDで局所化する（H(Ku + engineID + Ku)）
        /// </summary>
        private byte[] LocalizeKey(string password)
        {
            byte[] pw = Encoding.UTF8.GetBytes(password ?? string.Empty);
            if (pw.Length == 0)
            {
                throw new ArgumentException("SNMPv3 password is empty");
            }
            byte[] buffer = new byte[1048576];
            for (int i = 0; i < buffer.Length; i++)
            {
                buffer[i] = pw[i % pw.Length];
            }
            using (HashAlgorithm hash = NewHash())
            {
                byte[] ku = hash.ComputeHash(buffer);
                byte[] input = new byte[ku.Length * 2 + EngineId.Length];
                Array.Copy(ku, 0, input, 0, ku.Length);
                Array.Copy(EngineId, 0, input, ku.Length, EngineId.Length);
                Array.Copy(ku, 0, input, ku.Length + EngineId.Length, ku.Length);
                return hash.ComputeHash(input);
            }
        }

        /// <summary>
        /// メッセージ全体（認証パラメータは0の12バイト）のHMACの先頭12バイト
        /// </summary>
        public byte[] Digest(byte[] message)
        {
            using (HMAC hmac = (AuthenticationType == SnmpVersionParameter.Authentication.MD5) ? (HMAC)new HMACMD5(authKey) : new HMACSHA1(authKey))
            {
                byte[] digest = new byte[12];
                Array.Copy(hmac.ComputeHash(message), digest, digest.Length);
                return digest;
            }
        }

        /// <summary>
        /// scopedPDUを暗号化する。privParametersにsaltを返す
        /// </summary>
        public byte[] Encrypt(byte[] data, int boots, int time, out byte[] privParameters)
        {
            long counter = Interlocked.Increment(ref saltCounter);
            if (EncryptionType == SnmpVersionParameter.Encryption.DES)
            {
                // salt = engineBoots + カウンタ、IV = salt XOR pre-IV（鍵の後半8バイト）
                privParameters = Concat(BigEndian(boots), BigEndian((int)counter));
                byte[] padded = new byte[(data.Length + 7) / 8 * 8];
                Array.Copy(data, padded, data.Length);
                using (ICryptoTransform des = NewDes().CreateEncryptor(Part(privKey, 0, 8), DesIv(privParameters)))
                {
                    return des.TransformFinalBlock(padded, 0, padded.Length);
                }
            }
            privParameters = Concat(BigEndian((int)(counter >> 32)), BigEndian((int)counter));
            return AesCfb(data, boots, time, privParameters, true);
        }

        /// <summary>
        /// 暗号化されたscopedPDUを戻す（長さが合わなければCryptographicException）
        /// </summary>
        public byte[] Decrypt(byte[] data, int boots, int time, byte[] privParameters)
        {
            if (privParameters.Length != 8)
            {
                throw new CryptographicException("msgPrivacyParameters is not 8 bytes");
            }
            if (EncryptionType == SnmpVersionParameter.Encryption.DES)
            {
                if (data.Length % 8 != 0)
                {
                    throw new CryptographicException("DES data is not a multiple of 8 bytes");
                }
                using (ICryptoTransform des = NewDes().CreateDecryptor(Part(privKey, 0, 8), DesIv(privParameters)))
                {
                    return des.TransformFinalBlock(data, 0, data.Length);
                }
            }
            return AesCfb(data, boots, time, privParameters, false);
        }

        private static DES NewDes()
        {
            DES des = DES.Create();
            des.Mode = CipherMode.CBC;
            des.Padding = PaddingMode.None;
            return des;
        }

        private byte[] DesIv(byte[] salt)
        {
            byte[] iv = new byte[8];
            for (int i = 0; i < 8; i++)
            {
                iv[i] = (byte)(salt[i] ^ privKey[8 + i]);
            }
            return iv;
        }

        /// <summary>
        /// AES-128-CFB（RFC 3826）。IV = engineBoots + engineTime + salt。ECBの暗号化でCFB128を組む
        /// </summary>
        private byte[] AesCfb(byte[] data, int boots, int time, byte[] salt, bool encrypt)
        {
            byte[] feedback = Concat(BigEndian(boots), BigEndian(time), salt);
            byte[] result = new byte[data.Length];
            byte[] stream = new byte[16];
            using (Aes aes = Aes.Create())
            {
                aes.Mode = CipherMode.ECB;
                aes.Padding = PaddingMode.None;
                using (ICryptoTransform ecb = aes.CreateEncryptor(Part(privKey, 0, 16), new byte[16]))
                {
                    for (int offset = 0; offset < data.Length; offset += 16)
                    {
                        ecb.TransformBlock(feedback, 0, 16, stream, 0);
                        int n = Math.Min(16, data.Length - offset);
                        for (int i = 0; i < n; i++)
                        {
                            result[offset + i] = (byte)(data[offset + i] ^ stream[i]);
                        }
                        // 次のブロックには暗号文を戻す
                        Array.Copy(encrypt ? result : data, offset, feedback, 0, n);
                    }
                }
            }
            return result;
        }

        private static byte[] BigEndian(int value)
        {
            return new byte[] { (byte)(value >> 24), (byte)(value >> 16), (byte)(value >> 8), (byte)value };
        }

        private static byte[] Part(byte[] bytes, int offset, int length)
        {
            byte[] part = new byte[length];
            Array.Copy(bytes, offset, part, 0, length);
            return part;
        }

        private static byte[] Concat(params byte[][] parts)
        {
            int length = 0;
            foreach (byte[] part in parts)
            {
                length += part.Length;
            }
            byte[] result = new byte[length];
            int offset = 0;
            foreach (byte[] part in parts)
            {
                Array.Copy(part, 0, result, offset, part.Length);
                offset += part.Length;
            }
            return result;
        }
    }
}
