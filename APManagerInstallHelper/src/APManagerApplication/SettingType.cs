/*
 * Lists the setting operations that can be applied to an access point and maps each one to a
 * display label, a success or failure message and a default wait time. The enum's numeric value is
 * used directly as an index into DEFAULT_TIMES and texts, so all three must keep the same order
 * and length. WaitTimeProvider also pairs the names from Enum.GetNames with DEFAULT_TIMES by
 * position.
 */
namespace APManagerApplication
{
    /// <summary>
    /// Members take the implicit values 0 to 60 in declaration order. A new member belongs at the
    /// end, with matching entries appended to DEFAULT_TIMES and texts; otherwise every later label
    /// and time shifts by one.
    /// </summary>
    public enum SettingType
    {
        ApSetting2_4G,
        ApSetting5G,
        SsidSetting2_4G,
        SsidSetting5G,
        MACFilter,
        MACFilterDelete,
        MACFilterSelectedDelete,
        SyslogServer,
        Configuration,
        FWUpdate,
        FWAutoUpdateSetting,
        FWAutoUpdateCheck,
        FWAutoUpdateNow,
        APReboot,
        NumOfSsid2_4G,
        NumOfSsid5G,
        MultiSsidSetting,
        NTPServer,
        RadiusServer,
        GuestNetwork,
        EmergencyMode,
        LanSetting,
        ApCommunityName,
        Management,
        VLan,
        OperationMode,
        RouterWan,
        RouterLan,
        RouterWiredMac,
        RouterWiredMacDelete,
        RouterWiredMacSelectedDelete,
        RouterFixedDhcp,
        RouterFixedDhcpDelete,
        RouterHttpAcc,
        RouterSnmpAcc,
        RouterDdns,
        RouterQos,
        RouterQosDelete,
        RouterDmz,
        RouterPort,
        RouterPortDelete,
        SnmpVersion,
        WirelessDatail2_4G,
        WirelessDatail5G,
        LanDhcpSetting,
        RebootSchedule,
        RebootScheduleDelete,
        ConfigurationSave,
        ApSettingExport,
        AdminLink,
        FWInitialize,
        MACFilterName,
        ApSetting6G,
        NumOfSsid6G,
        WirelessDatail6G,
        MLO,
        WDS2_4G,
        WDS5G,
        WDS6G,
        WDSMLO,
        InitialSetting,

    }

    public static class SettingTypeExt
    {
        /// <summary>
        /// A plain array lookup: for example, SyslogServer has value 7 and maps to the eighth
        /// label. A value outside the array throws IndexOutOfRangeException.
        /// </summary>
        public static string ToText(this SettingType t)
        {
            return texts[(int)t];
        }

        /// <summary>
        /// Operations that do more than change a setting get whole messages of their own, such as
        /// firmware updates, reboots, list deletions, saving, export and initialization. The
        /// wired-LAN MAC filter deletions share the wireless MAC filter messages.
        /// </summary>
        public static string ToSuccessText(this SettingType t)
        {
            if (t == SettingType.FWUpdate) return "ファームウェアを更新しました";

            if (t == SettingType.FWAutoUpdateCheck)
            {
                return "ファームウェア最新バージョンの確認が実行されました。";
            }

            if (t == SettingType.FWAutoUpdateNow)
            {
                return "ファームウェア即時更新が実行されました。";
            }

            if(t == SettingType.APReboot)
            {
                return "APを再起動しました。";
            }

            if (t == SettingType.MACFilterSelectedDelete || t == SettingType.RouterWiredMacSelectedDelete)
            {
                return "MACアドレスフィルタの個別削除が実行されました。";
            }

            if (t == SettingType.MACFilterDelete || t == SettingType.RouterWiredMacDelete)
            {
                return "MACアドレスフィルタの全削除が実行されました。";
            }

            if (t == SettingType.RouterFixedDhcpDelete)
            {
                return "固定DHCPリストの全削除が実行されました。";
            }

            if (t == SettingType.RouterPortDelete)
            {
                return "ポートフォワーディングリストの全削除が実行されました。";
            }

            if (t == SettingType.RouterQosDelete)
            {
                return "QoSリストの全削除が実行されました。";
            }

            if (t == SettingType.RebootScheduleDelete)
            {
                return "再起動スケジュールリストの全削除が実行されました。";
            }

            if (t == SettingType.ConfigurationSave)
            {
                return "コンフィギュレーションファイルを保存しました。";
            }

            if (t == SettingType.ApSettingExport)
            {
                return "AP設定をエクスポートしました。";
            }

            if (t == SettingType.FWInitialize)
            {
                return "APを初期化しました。";
            }

            // Every other type falls back to its label followed by a fixed "updated" suffix.
            return texts[(int)t] + "を更新しました";
        }

        public static string ToFailureText(this SettingType t)
        {
            // No special cases here: every type uses its label plus the same failure suffix.
            return texts[(int)t] + "に失敗しました";
        }

        /// <summary>
        /// Default wait for each SettingType value, with 61 entries matching the 61 members. For
        /// example, index 7 (SyslogServer) is 10 and index 60 (InitialSetting) is 45.
        /// ConfigurationSave and ApSettingExport default to 0, and WaitTimeProvider keeps that 0
        /// unless the file supplies a value from 1 to 600.
        /// </summary>
        public static int[] DEFAULT_TIMES = {60, 60, 60, 60, 105, 105, 105, 10, 110, 150,
                                                      10, 60, 150, 90, 140, 140, 140, 10, 50, 130,
                                                      130, 90, 10, 45, 90, 100, 60, 60, 60, 60,
                                                      60, 60, 15, 15, 30, 15, 30, 30, 20, 20,
                                                      20, 15, 80, 80, 90, 10, 10, 0, 0, 20,
                                                      100, 105, 60, 140, 80, 60, 60, 60, 60, 60,
                                                      45
        };

        /// <summary>
        /// Display labels in enum order, used as the stem of every message built above.
        /// </summary>
        private static string[] texts =
         {"無線設定 (2.4G)",
		 "無線設定 (5G)",
		 "SSID設定 (2.4G)",  
		 "SSID設定 (5G)",
		 "MACフィルタ設定",
		 "MACフィルタ削除",
		 "MACフィルタ選択削除",
		 "Syslogサーバー設定",
		 "コンフィギュレーション設定",
		 "ファームウェア更新",
		 "ファームウェア自動更新設定",
		 "ファームウェアバージョン確認",
		 "ファームウェア即時更新",
		 "AP再起動",
		 "有効SSID数設定（2.4G）",
		 "有効SSID数設定（5G）",
		 "マルチSSID設定",
		 "NTPサーバー設定",
		 "RADIUSサーバー設定",
		 "ゲストネットワーク設定",
		 "災害モード",
		 "LAN側IPアドレス設定",
		 "SNMPコミュニティ設定",
		 "管理者情報設定",
		 "VLAN設定",
		 "動作モード設定",
		 "ルーターモードWAN設定",
		 "ルーターモードLAN設定",
		 "ルーターモード有線LAN MACフィルタ設定",
		 "ルーターモード有線LAN MACフィルタ削除",
		 "ルーターモード有線LAN MACフィルタ選択削除",
		 "ルーターモード固定DHCP設定",
		 "ルーターモード固定DHCP設定削除",
		 "ルーターモードHTTPアクセス設定",
		 "ルーターモードSNMPアクセス設定",
		 "ルーターモードDDNS設定",
		 "ルーターモードQoS設定",
		 "ルーターモードQoS設定削除",
		 "ルーターモードDMZ設定",
         "ルーターモードポートフォワーディング設定",
         "ルーターモードポートフォワーディング設定削除",
		 "SNMP設定",
		 "無線詳細設定（2.4G）",
		 "無線詳細設定（5G）",
		 "LAN側IPアドレス DHCPサーバー設定",
		 "再起動スケジュール設定",
		 "再起動スケジュール設定削除",
		 "コンフィギュレーション保存",
		 "AP設定エクスポート",
		 "アドミリンク設定",
		 "初期化",
		 "フィルター名設定",
		 "無線設定 (6G)",
		 "有効SSID数設定（6G）",
		 "無線詳細設定（6G）",
		 "MLO設定",
		 "WDS設定（2.4G）",
		 "WDS設定（5G）",
		 "WDS設定（6G）",
		 "WDS設定（MLO）",
		 "初期設定"
		};
       

    }
}
