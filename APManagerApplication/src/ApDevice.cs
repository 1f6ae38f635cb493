/*
 * Describes one managed AP as stored by ApListManager: the ApItem data plus alive-monitor
 * settings. The defaults are 4 pings, threshold 4, a 5 s interval and 4 consecutive failures. It
 * also builds a config file name and makes shallow clones.
 */
namespace APManagerApplication
{
    using APManagerApSytemex;
    using System;
    using System.Xml.Serialization;

    public class ApDevice : ApItem
    {
        /// <summary>
        /// Not serialized, so a reloaded device starts at the enum's default value until
        /// InitializeDeviceStatus or other code sets it.
        /// </summary>
        [XmlIgnore]
        public ApStatus Status;
        public ApAliveMonitor.Type AliveMonitorType;
        public bool AliveMonitorFlag = true;
        public int AliveSendCount = 4;
        public int AliveThresholdCount = 4;
        public int AliveIntervalTime = 5;
        public int ConsecutiveAliveThresholdCount = 4;
        public int CloneNumber;

        public ApDevice() : base("", "", "", ApModel.UNDEFINED, "", "")
        {
        }

        public ApDevice(string ipAddressString, string macAddressString, string name, ApModel model, string modelString, string version)
            : base(ipAddressString, macAddressString, name, model, modelString, version)
        {
        }

        public ApDevice(ApBase apBase) : base(apBase)
        {
        }

        /// <summary>
        /// For Name AP1 and MAC 00:11:22:33:44:55 this gives AP1(00-11-22-33-44-55).cfg.
        /// </summary>
        public string ConfigFileName
        {
            get
            {
                return this.Name + "(" + this.MacAddressString.Replace(":", "-") + ").cfg";
            }
        }

        /// <summary>
        /// MemberwiseClone is shallow, so reference fields are shared with the source; CloneNumber
        /// becomes the source's value plus one.
        /// </summary>
        public ApDevice Clone()
        {
            ApDevice device = (ApDevice) base.MemberwiseClone();
            device.CloneNumber++;
            return device;
        }

        public ApDevice Clone(int i)
        {
            ApDevice device = (ApDevice) base.MemberwiseClone();
            device.CloneNumber = i;
            return device;
        }

        public override string ToString()
        {
            return ("Name: " + this.Name + "\r\nMAC Address: " + this.MacAddressString + "\r\nIP Address: " + this.IPAddressString + "\r\nModel: " + this.ModelString + "\r\nVersion: " + this.Version);
        }
    }
}
