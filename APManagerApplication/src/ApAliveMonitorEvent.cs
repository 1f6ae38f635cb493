/*
 * Carries one queued instruction for ApAliveMonitor: an event kind plus an ApAliveMonitorItem
 * snapshot. Remove events use the MAC-only constructor and leave the item's other fields at their
 * defaults; update events copy every alive setting.
 */
namespace APManagerApplication
{
    using System;

    public class ApAliveMonitorEvent
    {
        public ApAliveMonitorEventType EventType;
        public ApAliveMonitorItem MonitorItem;

        public ApAliveMonitorEvent(ApAliveMonitorEventType eventType, string macAddress)
        {
            this.EventType = eventType;
            this.MonitorItem = new ApAliveMonitorItem(macAddress);
        }

        public ApAliveMonitorEvent(ApAliveMonitorEventType eventType, ApStatus status, string macAddress, string ipAddress, int aliveSendCount, int aliveThresholdCount, int aliveIntervalTime, ApAliveMonitor.Type type, bool aliveMonitorFlag, int consecutiveAliveThresholdCount)
        {
            this.EventType = eventType;
            // The item constructor also sets Enabled true and the failure count to zero.
            this.MonitorItem = new ApAliveMonitorItem(status, macAddress, ipAddress, aliveSendCount, aliveThresholdCount, aliveIntervalTime, type, aliveMonitorFlag, consecutiveAliveThresholdCount);
        }
    }
}
