using System;
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.Net.Sockets;

using APManagerAuthentication;
using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// Receives progress of the automatic access point search. Every call but ApSearchDone carries
    /// the one-shot flag, so a single search can be told apart from the startup or periodic search.
    /// </summary>
    public interface IApSearch
    {
        /// <summary>
        /// アクセスポイント自動探索の検索開始を通知します
        /// </summary>
        /// <param name="isOheShot">単発探索フラグ</param>
        void ApSearchStarted(bool isOheShot);

        /// <summary>
        /// アクセスポイント自動探索の機器検出を通知します
        /// </summary>
        /// <param name="isOheShot">単発探索フラグ</param>
        /// <param name="apBase">起動時･定期探索で見つかったアクセスポイント</param>
        /// <param name="sp">単発探索で見つかたアクセスポイント</param>
        void ApSearchFound(bool isOheShot, ApBase apBase, SnmpVersionParameter sp = null);

        /// <summary>
        /// アクセスポイント自動探索の機器未検出を通知します
        /// </summary>
        /// <param name="isOneShot">単発探索フラグ</param>
        /// <param name="ipAddress">未検出IPアドレス</param>
        void ApSearchNotFound(bool isOneShot, string ipAddress);

        /// <summary>
        /// アクセスポイント自動探索の検索終了を通知します
        /// </summary>
        /// <param name="isOheShot">単発探索フラグ</param>
        /// <param name="canceld">ユーザーに中止されたフラグ</param>
        /// <param name="ex">例外</param>
        void ApSearchFinished(bool isOheShot, bool canceld, Exception ex);

		/// <summary>
		/// Takes no flag or result.
		/// </summary>
		void ApSearchDone();
	}
}
