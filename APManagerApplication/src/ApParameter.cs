using System;
using System.Windows.Forms;

using ClosedXML.Excel;

using APManagerApSytemex;

namespace APManagerApplication
{
    #region アクセスポイント詳細情報

    /// <summary>
    /// アクセスポイント詳細の行情報
    /// </summary>
    enum RowApDetail
    {
        LatestDate,     // 0：最終検知日時
        Name,           // 1：AP名
        IpAddress,      // 2：IPアドレス
        SubnetMask,     // 3：サブネットマスク
        Gateway,        // 4：ゲートウェイ
        IpAddressGet,   // 5：IPアドレス取得方法
        MacAddress,     // 6：MACアドレス
        Model,          // 7：機種名
        Version,        // 8：バージョン
        AssocStaNum,    // 9：接続クライアント数
        EmergencyMode,  // 10：緊急モード
        /// <summary>
        /// MAX is not a row; it counts the rows above it, here 11. A new row goes before it.
        /// </summary>
        MAX,            // 11：行の数

        // FormMain.ApListViews.cs での呼び名
        DateTime = LatestDate,
        Ip = IpAddress,
        Mask = SubnetMask,
        Gw = Gateway,
        IpSetting = IpAddressGet,
        Mac = MacAddress,
        Firm = Version,
        ClientCount = AssocStaNum,
        Emergency = EmergencyMode,
    }
        #endregion


    #region SSID詳細情報

    /// <summary>
    /// SSID詳細の行情報
    /// </summary>
    enum RowSsidDetail
    {
        Ssid,           // 0：SSID
        Frequency,      // 1：無線周波数
        Enabled,        // 2：無線機能
        Mode,           // 3：動作モード
        AutoChannel,    // 4：チャンネル自動調整
        Channel,        // 5：チャンネル
        BandWidth,      // 6：チャンネル帯域幅
        /// <summary>
        /// Separator holds no setting; it only splits the channel rows from the authentication
        /// rows.
        /// </summary>
        Separator,      // 7：セパレータ
        Auth,           // 8：認証方式
        AddAuth,        // 9：追加認証方式
        TxPower,        // 10：送信出力
        Stealth,        // 11：SSIDステルス
        PacketTx,       // 12：パケット送信数
        PacketRx,       // 13：パケット受信数
        PacketTxError,  // 14：パケット送信エラー数
        PacketRxError,  // 15：パケット受信エラー数
        /// <summary>
        /// MAX counts the rows above it, here 16. Each value is the row's position, so reordering
        /// them reorders the table.
        /// </summary>
        MAX,            // 16：行の数

        // FormMain.ApListViews.cs での呼び名
        Auto = AutoChannel,
        Bandwidth = BandWidth,
        AdditionalAuth = AddAuth,
        Power = TxPower,
        BroadcastSsid = Stealth,
    }
    #endregion


    #region ステーション詳細情報

    /// <summary>
    /// ステーション詳細の行情報（SSID詳細の行を使う）
    /// </summary>
    enum RowStationDetail
    {
        MacAdderss,             // 0：MACアドレス
        ConnectionTime,         // 1：接続時間
        ConnectionStartDate,    // 2：接続開始日時
        IpAddress,              // 3：IPアドレス
    }
    #endregion
}
