/*
 * Holds the per-AP state the alive monitor works on: addresses, probe settings, status, an Enabled
 * switch and NonActivatedNumber, the count of consecutive failed rounds. Items are built inside
 * events, copied into the monitor's dictionary, and refreshed in place by later updates.
 */
namespace APManagerApplication
{
    using System;

    public class ApAliveMonitorItem
    {
        public string IPAddressString;
        public string MacAddressString;
        /// <summary>
        /// Every constructor and CopyTo reset this to zero, so any update restarts the
        /// consecutive-failure count.
        /// </summary>
        public int NonActivatedNumber;
        public ApStatus Status;
        public int AliveSendCount;
        public int AliveThresholdCount;
        public int ConsecutiveAliveThresholdCount;
        public int AliveIntervalTime;
        public ApAliveMonitor.Type Type;
        public bool AliveMonitorFlag;
        public bool Enabled;

        /// <summary>
        /// MAC-only form used for remove events; the other fields keep their defaults, so Enabled
        /// is false and all counts are zero.
        /// </summary>
        public ApAliveMonitorItem(string macAddress)
        {
            this.MacAddressString = macAddress;
        }

        public ApAliveMonitorItem(ApStatus status, string macAddress, string ipAddress, int aliveSendCount, int aliveThresholdCount, int aliveIntervalTime, ApAliveMonitor.Type type, bool aliveMonitorFlag, int consecutiveAliveThresholdCount)
        {
            this.Status = status;
            this.MacAddressString = macAddress;
            this.IPAddressString = ipAddress;
            this.AliveSendCount = aliveSendCount;
            this.AliveThresholdCount = aliveThresholdCount;
            this.ConsecutiveAliveThresholdCount = consecutiveAliveThresholdCount;
            this.NonActivatedNumber = 0;
            this.AliveIntervalTime = aliveIntervalTime;
            this.Type = type;
            this.AliveMonitorFlag = aliveMonitorFlag;
            this.Enabled = true;
        }

        /// <summary>
        /// Copies the settings but not Enabled or the count: Enabled is forced true, and
        /// ApAliveMonitor overrides it with an object initializer when adding.
        /// </summary>
        public ApAliveMonitorItem(ApAliveMonitorItem src)
        {
            this.Status = src.Status;
            this.IPAddressString = src.IPAddressString;
            this.MacAddressString = src.MacAddressString;
            this.AliveSendCount = src.AliveSendCount;
            this.AliveThresholdCount = src.AliveThresholdCount;
            this.ConsecutiveAliveThresholdCount = src.ConsecutiveAliveThresholdCount;
            this.NonActivatedNumber = 0;
            this.AliveIntervalTime = src.AliveIntervalTime;
            this.Type = src.Type;
            this.AliveMonitorFlag = src.AliveMonitorFlag;
            this.Enabled = true;
        }
        /// <summary>
        /// Copies the fields of the argument into this item, except Enabled, which keeps its
        /// current value. ApAliveMonitor relies on this to keep enable or disable state across
        /// updates.
        /// </summary>
        public void CopyTo(ApAliveMonitorItem src)
        {
            this.AliveIntervalTime = src.AliveIntervalTime;
            this.AliveSendCount = src.AliveSendCount;
            this.AliveThresholdCount = src.AliveThresholdCount;
            this.ConsecutiveAliveThresholdCount = src.ConsecutiveAliveThresholdCount;
            this.NonActivatedNumber = 0;
            this.IPAddressString = src.IPAddressString;
            this.MacAddressString = src.MacAddressString;
            this.Type = src.Type;
            this.AliveMonitorFlag = src.AliveMonitorFlag;
            this.Status = src.Status;
        }
    }
}
