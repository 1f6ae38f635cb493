using System.Windows.Forms;

using APManagerApSytemex;

namespace APManagerApplication
{
    /// <summary>
    /// アクセスポイントの設定状態の管理情報
    /// </summary>
    internal enum ApSettingStatusType
    {
        /// <summary>
        /// None is the default value, so a new or unset status starts here.
        /// </summary>
        None,       // 初期状態
        Doing,      // 設定中
        Wait,       // リブート待ち
        Completed,  // 設定完了
        Error,      // エラー
    }
}
