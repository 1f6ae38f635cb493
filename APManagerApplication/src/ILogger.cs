/*
 * Log users implement this to receive exceptions and log-update signals.
 */
using System;

namespace APManagerApplication
{
    /// <summary>
    /// ログユーザーのインターフェース
    /// </summary>
    public interface ILogger
    {
        void NotifyException(Exception ex);
        void NotifyLogUpdate();
    }
}
