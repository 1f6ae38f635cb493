/*
 * Carries why an SNMP request failed, and which constructor was used decides the case: the
 * message-only one means no response, the error-status one an error response, and the OID one a v3
 * Report. IsTimeout is computed rather than stored, from the state those constructors leave
 * behind. ErrorName turns an error-status number into its protocol name for messages.
 */
using System;

namespace APManagerApSytemex
{
    /// <summary>
    /// SNMPの要求が失敗した（応答なし、error-statusつきの応答、またはv3のReport）
    /// </summary>
    public class SnmpException : Exception
    {
        /// <summary>
        /// Indexed directly by the error-status value, so the order has to follow the protocol
        /// numbering: index 2 is noSuchName, matching SnmpPdu.NO_SUCH_NAME.
        /// </summary>
        private static readonly string[] ERROR_NAMES =
        {
            "noError", "tooBig", "noSuchName", "badValue", "readOnly", "genErr", "noAccess",
            "wrongType", "wrongLength", "wrongEncoding", "wrongValue", "noCreation",
            "inconsistentValue", "resourceUnavailable", "commitFailed", "undoFailed",
            "authorizationError", "notWritable", "inconsistentName",
        };

        /// <summary>
        /// 応答のerror-status（タイムアウトのときは0）
        /// </summary>
        public int ErrorStatus { get; private set; }

        /// <summary>
        /// 応答のerror-index（1から、タイムアウトのときは0）
        /// </summary>
        public int ErrorIndex { get; private set; }

        /// <summary>
        /// v3で相手が返したReportのOID（usmStatsWrongDigests など。Reportでなければnull）
        /// </summary>
        public string ReportOid { get; private set; }

        /// <summary>
        /// 応答がなかったか
        /// </summary>
        public bool IsTimeout
        {
            // A non-null ReportOid keeps a Report from counting as a timeout even though its
            // ErrorStatus stays 0.
            get { return ErrorStatus == SnmpPdu.NO_ERROR && ReportOid == null; }
        }

        public SnmpException(string message) : base(message)
        {
        }

        public SnmpException(string message, int errorStatus, int errorIndex) : base(message)
        {
            ErrorStatus = errorStatus;
            ErrorIndex = errorIndex;
        }

        public SnmpException(string message, string reportOid) : base(message)
        {
            ReportOid = reportOid;
        }

        /// <summary>
        /// error-statusの名前（"noSuchName" など）
        /// </summary>
        public static string ErrorName(int errorStatus)
        {
            // Negative or out-of-table values fall back to a plain number, so 25 gives "error 25".
            if (errorStatus >= 0 && errorStatus < ERROR_NAMES.Length)
            {
                return ERROR_NAMES[errorStatus];
            }
            return "error " + errorStatus;
        }
    }
}
