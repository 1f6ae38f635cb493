/*
 * Holds the registered APs in one process-wide dictionary keyed by MAC and mirrors it to
 * ApDictionary.xml under the common app path. Initialize must run first: it loads the file, or
 * starts empty, and returns the dictionary itself. Reads and writes lock on the dictionary object,
 * and each add, remove or sort rewrites the whole file. ApAliveMonitor fetches devices here
 * through GetDevice to get their SNMP version.
 */
namespace APManagerApplication
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Xml.Serialization;
    using APManagerApSytemex;

    public class ApListManager
    {
        /// <summary>
        /// Created when the class is first used; every caller shares it through GetInstance.
        /// </summary>
        private static ApListManager instance = new ApListManager();
        /// <summary>
        /// Null until Initialize runs. Most members lock on it, and locking on null throws, so they
        /// need Initialize first.
        /// </summary>
        private SerializableDictionary<string, ApDevice> apDict;
        private string path;
        private ApListManager()
        {
        }

        public static ApListManager GetInstance()
        {
            return instance;
        }

        public SerializableDictionary<string, ApDevice> Initialize()
        {
            // XMLファイルのパス
            this.path = Const.GetCommonAppPath("ApDictionary.xml");

            // XMLファイル読込
            this.ApDictRead();                                             // xml file(ApDictionary.xml)を読む→一時リスト(apDict)に追加

            // The caller gets the live dictionary, not a copy. Its changes reach the file only
            // through SaveApList or another write here.
            return this.apDict;
        }

        /// <summary>
        /// A null MAC throws. A MAC already present makes Dictionary.Add throw ArgumentException,
        /// and the file is then not written.
        /// </summary>
        public void AddDevice(string macAddress, ApDevice apDevice)
        {
            if (macAddress == null)
            {
                throw new Exception("MACアドレスが無効です。");
            }
            lock (this.apDict)
            {
                this.apDict.Add(macAddress, apDevice);
                this.ApDictWrite();
            }
        }

        /// <summary>
        /// Writes the file whether or not the MAC was found; returns true only when an entry was
        /// removed.
        /// </summary>
        public bool RemoveDevice(string macAddress)
        {
            bool flag = false;
            if (macAddress == null)
            {
                throw new Exception("MACアドレスが無効です。");
            }
            lock (this.apDict)
            {
                if (this.apDict.ContainsKey(macAddress))
                {
                    this.apDict.Remove(macAddress);
                    flag = true;
                }
                this.ApDictWrite();
            }
            return flag;
        }

        /// <summary>
        /// All removals and the single write happen under one lock. A null entry throws at that
        /// point, leaving earlier removals in memory without a write.
        /// </summary>
        public void RemoveDevices(string[] macAddressList)
        {
            lock (this.apDict)
            {
                foreach (string str in macAddressList)
                {
                    if (str == null)
                    {
                        throw new Exception("MACアドレスが無効です。");
                    }
                    if (this.apDict.ContainsKey(str))
                    {
                        this.apDict.Remove(str);
                    }
                }
                this.ApDictWrite();
            }
        }

        /// <summary>
        /// Returns null for a null or empty MAC, before Initialize, or for an unknown MAC.
        /// </summary>
        public ApDevice GetDevice(string macAddress)
        {
            ApDevice device = null;
            if (((macAddress != null) && (macAddress.Length > 0)) && ((this.apDict != null) && this.apDict.ContainsKey(macAddress)))
            {
                lock (this.apDict)
                {
                    device = this.apDict[macAddress];
                }
            }
            return device;
        }

        /// <summary>
        /// Linear scan that returns the key of the first device whose IP string matches exactly, or
        /// null.
        /// </summary>
        public string GetDeviceMacAddressFromIpAddress(string ipAddress)
        {
            string str = null;
            if ((ipAddress != null) && (ipAddress.Length > 0))
            {
                lock (this.apDict)
                {
                    foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                    {
                        if (pair.Value.IPAddressString == ipAddress)
                        {
                            str = pair.Key;
                            break;
                        }
                    }
                }
            }
            return str;
        }

        public string GetDeviceName(string macAddress)
        {
            string name = null;
            if (((macAddress != null) && (macAddress.Length > 0)) && this.apDict.ContainsKey(macAddress))
            {
                lock (this.apDict)
                {
                    name = this.apDict[macAddress].Name;
                }
            }
            return name;
        }

        /// <summary>
        /// When no entry has the MAC as its key, falls back to the first device, in enumeration
        /// order, whose IsMyMacAddress accepts it.
        /// </summary>
        public string GetDeviceNameEx(string macAddress)
        {
            string deviceName = this.GetDeviceName(macAddress);
            if (deviceName == null)
            {
                lock (this.apDict)
                {
                    foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                    {
                        ApDevice device = pair.Value;
                        if (device.IsMyMacAddress(macAddress))
                        {
                            deviceName = device.Name;
                            break;
                        }
                    }
                }
            }
            return deviceName;
        }

        public List<string> GetDeviceList()
        {
            List<string> list = new List<string>();
            lock (this.apDict)
            {
                foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                {
                    list.Add(pair.Key);
                }
            }
            return list;
        }

        /// <summary>
        /// Reorders by rebuilding the dictionary in the order of macs and saving it. Nothing
        /// happens unless the array length equals the current count. An unknown MAC is stored with
        /// a null device, and a repeated MAC makes Add throw before the old dictionary is replaced.
        /// </summary>
        public void Sort(string[] macs)
        {
            if (macs.Length != this.apDict.Count)
            {
                return;
            }
            SerializableDictionary<string, ApDevice> dictionary = new SerializableDictionary<string, ApDevice>();
            foreach (string str in macs)
            {
                dictionary.Add(str, this.GetDevice(str));
            }
            this.apDict = dictionary;
            this.ApDictWrite();
        }

        /// <summary>
        /// Looks for another device, with a different MAC string, that accepts the target's MAC
        /// through IsMyMacAddress and whose own MAC the target accepts the same way. If that device
        /// is ALIVE, the target's MAC is returned, otherwise the other device's MAC; null when no
        /// such device exists.
        /// </summary>
        public string CheckDuplicate(ApDevice targetAp)
        {
            string str = null;
            lock (this.apDict)
            {
                foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                {
                    ApDevice device = pair.Value;
                    if (((device.MacAddressString != targetAp.MacAddressString) && device.IsMyMacAddress(targetAp.MacAddressString)) && targetAp.IsMyMacAddress(device.MacAddressString))
                    {
                        str = (device.Status == ApStatus.ALIVE) ? targetAp.MacAddressString : device.MacAddressString;
                        break;
                    }
                }
            }
            return str;
        }

        // プロパティ名：緊急モード中のAPがあるか判別する
        // true  ： 緊急モード中のAPあり
        // false ： 緊急モード中のAPなし
        public bool IsEmergencyMode
        {
            get
            {
                lock (this.apDict)
                {
                    foreach (var ap in this.apDict)
                    {
                        if (ap.Value.IsEmergency() == true)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Status is XmlIgnore, so this reset exists only in memory; every device shows NOT_FOUND
        /// until something sets it again.
        /// </summary>
        public void InitializeDeviceStatus()
        {
            lock (this.apDict)
            {
                foreach (KeyValuePair<string, ApDevice> pair in this.apDict)
                {
                    pair.Value.Status = ApStatus.NOT_FOUND;
                }
            }
        }

        /// <summary>
        /// Lets callers persist changes they made through the dictionary that Initialize returned.
        /// </summary>
        public void SaveApList()
        {
            lock (this.apDict)
            {
                // XMLファイル保存
                this.ApDictWrite();
            }
        }

        // http://www.atmarkit.co.jp/fdotnet/dotnettips/083xmlflatfile/xmlflatfile.html
        // XML 形式で構成定義ファイルを保存
        private void ApDictWrite()
        {
            // XMLシリアライザ
            XmlSerializer serializer = new XmlSerializer(typeof(SerializableDictionary<string, ApDevice>));
            // XML保存 (パス, ファイルモード, 文字コード)
            StreamWriter streamWriter = new StreamWriter(this.path, false, new UTF8Encoding(false));
            // Overwrites the whole file with the current dictionary, with no byte order mark.
            serializer.Serialize(streamWriter, this.apDict);
            streamWriter.Close();
        }

        // XML 形式の構成定義ファイルから構成定義パラメータを読み込む処理。
        private void ApDictRead()
        {
            // A missing file gives an empty dictionary that is written at once. A file that fails
            // to deserialize gives an empty dictionary that is not written until the next change.
            try
            {
                // XMLシリアライザ
                XmlSerializer serializer = new XmlSerializer(typeof(SerializableDictionary<string, ApDevice>));
                // XMLファイル読込
                StreamReader streamReader = new StreamReader(this.path, new UTF8Encoding(false));
                try
                {
                    // 逆シリアル化
                    this.apDict = (SerializableDictionary<string, ApDevice>)serializer.Deserialize(streamReader);
                }
                catch (InvalidOperationException)
                {
                    this.apDict = new SerializableDictionary<string, ApDevice>();
                }
                finally
                {
                    streamReader.Close();
                }
            }
            catch (FileNotFoundException)
            {
                this.apDict = new SerializableDictionary<string, ApDevice>();
                this.ApDictWrite();
            }
        }
    }
}
