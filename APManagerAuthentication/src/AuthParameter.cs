/*
 * Reads and writes the install date as a string value under the HKLM APManager key. MoveKeys
 * copies values that a 32-bit installer left under the WOW6432Node path into that key, then
 * deletes the old key.
 */
using Microsoft.Win32;

namespace APManagerAuthentication
{
    /// <summary>
    /// インストール時に保存する値（レジストリ HKLM\SOFTWARE\SYTEMEX\APManager）
    /// </summary>
    public class AuthParameter
    {
        // AP管理のレジストリキーパス
        private const string KEY_APMANAGER = @"SOFTWARE\SYTEMEX\APManager";

        // 32ビット版のインストーラが書き込んだ場合のレジストリキーパス
        private const string KEY_APMANAGER_WOW64 = @"SOFTWARE\WOW6432Node\SYTEMEX\APManager";

        // インストール日の値の名称
        private const string VAL_PACKED = "Packed";

        /// <summary>
        /// インストール日（保存されていなければ空文字）
        /// </summary>
        public static string Packed
        {
            get
            {
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(KEY_APMANAGER, false))
                {
                    // A missing key or a missing value both give an empty string. The cast expects
                    // the value to be stored as a string.
                    return (regKey == null) ? string.Empty : (string)regKey.GetValue(VAL_PACKED, string.Empty);
                }
            }
            set
            {
                // CreateSubKey opens the key when it already exists and creates it otherwise, so
                // the setter works on a fresh machine.
                using (RegistryKey regKey = Registry.LocalMachine.CreateSubKey(KEY_APMANAGER))
                {
                    regKey.SetValue(VAL_PACKED, value);
                }
            }
        }

        /// <summary>
        /// 32ビット側のキーに残っている値をAP管理のキーへ移す（移し先に同じ名前の値があれば移し先を残す）
        /// </summary>
        public static void MoveKeys()
        {
            using (RegistryKey oldKey = Registry.LocalMachine.OpenSubKey(KEY_APMANAGER_WOW64, false))
            {
                // If there is no old key, the method returns here and the delete below is never
                // reached.
                if (oldKey == null)
                {
                    return;
                }

                using (RegistryKey newKey = Registry.LocalMachine.CreateSubKey(KEY_APMANAGER))
                {
                    foreach (string name in oldKey.GetValueNames())
                    {
                        // Only names absent from the new key are copied, and each keeps its
                        // registry kind. For example, if both keys hold Packed, the new key's
                        // Packed stays unchanged.
                        if (newKey.GetValue(name) == null)
                        {
                            newKey.SetValue(name, oldKey.GetValue(name), oldKey.GetValueKind(name));
                        }
                    }
                }
            }

            // Deletes the whole old key, including values that were skipped because the new key
            // already had them. The false argument means a missing key raises no error.
            Registry.LocalMachine.DeleteSubKeyTree(KEY_APMANAGER_WOW64, false);
        }
    }
}
