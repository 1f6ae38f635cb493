/*
 * An exception type that carries a message together with the exception that caused it, and a
 * two-valued result enum whose default value is FAILURE because it is listed first.
 */
using System;

namespace APManagerApSytemex
{
    /// <summary>
    /// APとの通信に失敗した（応答なし、エラー応答）
    /// </summary>
    public class ApSytemexInterfaceException : Exception
    {
        public ApSytemexInterfaceException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// 設定の結果
    /// </summary>
    public enum SNMP_RESULT
    {
        FAILURE,
        SUCCESS
    }
}
