/*
 * Watches registered access points on a background thread and reports any that stop answering.
 * Callers queue update and remove events while holding a lock on the queue. About once a second
 * the thread moves those events into a dictionary keyed by MAC string. It then probes each item
 * that is ALIVE, enabled and flagged for monitoring, either by ICMP ping or by reading the MAC
 * back over SNMP. Failed rounds are counted per item; when the count reaches the item's
 * consecutive threshold, the item is marked TIMEOUT and IApAliveMonitor.ApDisappeared is called.
 * Start launches this loop, and Stop clears the running flag and waits for the thread to end.
 */
namespace APManagerApplication
{
    using APManagerApSytemex;
    using APManagerAuthentication;
    using System;
    using System.Collections.Generic;
    using System.Net.NetworkInformation;
    using System.Threading;
    using System.Threading.Tasks;

    public class ApAliveMonitor
    {
        /// <summary>
        /// Timeout in milliseconds for each Ping.Send, so a ping round costs about AliveSendCount
        /// times this for an unreachable AP.
        /// </summary>
        private const int TIMEOUT_VALUE = 100;
        /// <summary>
        /// Monitored items keyed by MAC string. Only the monitor thread adds or removes entries,
        /// and it does so while draining apEventQueue.
        /// </summary>
        private Dictionary<string, ApAliveMonitorItem> apAliveMonitorDict = new Dictionary<string, ApAliveMonitorItem>();
        /// <summary>
        /// Holds pending update and remove events. It is also the lock object that every producer
        /// and the drain use.
        /// </summary>
        private Queue<ApAliveMonitorEvent> apEventQueue = new Queue<ApAliveMonitorEvent>();
        /// <summary>
        /// Interface object used for SNMP reads of an AP's MAC. Its community names and SNMP
        /// version are set once in the constructor.
        /// </summary>
        private ApSytemexInterface iface = ApSytemexInterface.GetInstance();
        /// <summary>
        /// Receives ApDisappeared with the MAC when an item reaches its consecutive failure
        /// threshold.
        /// </summary>
        private IApAliveMonitor notify;
        /// <summary>
        /// Loop condition for doAliveMonitor; Stop clears it and then joins the thread.
        /// </summary>
        private bool running;
        private Thread thread;

        public ApAliveMonitor(IApAliveMonitor notify)
        {
            this.notify = notify;

            // Community names and SNMP version come from the first entry of Option's FileList, so
            // that list needs at least one entry when the monitor is built.
            this.iface.SetCommunityName = Option.GetInstance().FileList[0].WriteCommunityName;
            this.iface.GetCommunityName = Option.GetInstance().FileList[0].ReadCommunityName;
            this.iface.V3Sp = Option.GetInstance().FileList[0].SnmpVersion;
        }

        /// <summary>
        /// Builds, without starting, a task that runs one probe round for item and updates its
        /// NonActivatedNumber. Unlike the main loop, it logs every ping and never calls the notify
        /// target.
        /// </summary>
        private Task CreateTask(ApAliveMonitorItem item, string get, string set)
        {
            return new Task(delegate {
                int missedNumber;
                int count;
                ApSytemexInterface apInterface = new ApSytemexInterface();
                FileLogger instance = FileLogger.GetInstance();
                apInterface.GetCommunityName = get;
                apInterface.SetCommunityName = set;
                if (item.Type == Type.Ping)
                {
                    missedNumber = 0;
                    for (count = 0; count < item.AliveSendCount; count++)
                    {
                        instance.WriteLine(string.Format("  AliveMonitor pinging to IP:{0}", item.IPAddressString));
                        if (!this.DoPing(item.IPAddressString, TIMEOUT_VALUE))
                        {
                            missedNumber++;
                        }
                    }
                    instance.WriteLine(string.Format("  AliveMonitor ping missed count:{0} IP:{1}", missedNumber, item.IPAddressString));
                    if (missedNumber < item.AliveThresholdCount)
                    {
                        item.NonActivatedNumber = 0;
                    }
                    else
                    {
                        item.NonActivatedNumber++;
                    }
                }
                else
                {
                    bool flag = true;
                    try
                    {
                        ApDevice device = ApListManager.GetInstance().GetDevice(item.MacAddressString);
                        instance.WriteLine(string.Format("  AliveMonitor SNMP get from IP:{0}", item.IPAddressString));
                        // Here the SNMP reply must equal the stored MAC string exactly; the main
                        // loop also accepts a last byte that differs by one.
                        if (this.iface.GetMacAddress(item.IPAddressString, 0, device.SnmpVersion) != item.MacAddressString)
                        {
                            throw new TimeoutException();
                        }
                    }
                    catch
                    {
                        flag = false;
                    }
                    if (flag)
                    {
                        item.NonActivatedNumber = 0;
                    }
                    else
                    {
                        item.NonActivatedNumber++;
                    }
                    instance.WriteLine(string.Format("  AliveMonitor SNMP get missed count:{0} IP:{1}", item.NonActivatedNumber, item.IPAddressString));
                }
            });
        }

        /// <summary>
        /// Returns true only for IPStatus.Success. Any exception from Ping.Send, for example an
        /// address that cannot be resolved, counts as a miss instead of propagating.
        /// </summary>
        private bool DoPing(string ipAddressString, int timeout)
        {
            Ping ping = new Ping();
            try
            {
                if (ping.Send(ipAddressString, timeout).Status == IPStatus.Success)
                {
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
            return false;
        }

        /// <summary>
        /// Body of the monitor thread. After a one-second wait, each pass drains the event queue,
        /// probes the items that are due, then sleeps one second. The queue lock is held only
        /// during the drain, not while walking the dictionary.
        /// </summary>
        private void doAliveMonitor()
        {
            // Fixed reference time for the thread's lifetime; every due check measures from it.
            DateTime now = DateTime.Now;
            ApListManager instance = ApListManager.GetInstance();
            FileLogger logger = FileLogger.GetInstance();
            Thread.Sleep(0x3e8);
            while (this.running)
            {
                // Draining under the queue lock keeps producers from enqueuing mid-drain, and all
                // dictionary changes land before the probe loop below reads it.
                lock (this.apEventQueue)
                {
                    while (this.apEventQueue.Count != 0)
                    {
                        ApAliveMonitorEvent item = this.apEventQueue.Dequeue();
                        switch (item.EventType)
                        {
                            case ApAliveMonitorEventType.ApUpdate:
                            {
                                // A new MAC gets a copy of the queued item. The object initializer
                                // runs after the copy constructor, so the queued Enabled value,
                                // which setQueuedEnabled may have set false, replaces the
                                // constructor's true.
                                if (!this.apAliveMonitorDict.ContainsKey(item.MonitorItem.MacAddressString))
                                {
                                    this.apAliveMonitorDict.Add(item.MonitorItem.MacAddressString, new ApAliveMonitorItem(item.MonitorItem) { Enabled = item.MonitorItem.Enabled });
                                    logger.WriteLine(string.Format("  AliveMonitor ap information added IP:{0}", item.MonitorItem.IPAddressString));
                                }
                                else
                                {
                                    // For a known MAC, the queued values overwrite the stored ones
                                    // and reset the failure count. The stored Enabled is kept, so
                                    // enable or disable state survives updates.
                                    this.apAliveMonitorDict[item.MonitorItem.MacAddressString].CopyTo(item.MonitorItem);
                                }
                                break;
                            }
                            case ApAliveMonitorEventType.ApRemove:
                            {
                                // A remove for a MAC that is not monitored is ignored.
                                if (this.apAliveMonitorDict.ContainsKey(item.MonitorItem.MacAddressString))
                                {
                                    this.apAliveMonitorDict.Remove(item.MonitorItem.MacAddressString);
                                    logger.WriteLine(string.Format("  AliveMonitor ap information removed IP:{0}", item.MonitorItem.IPAddressString));
                                }
                                break;
                            }
                        }
                    }
                }
                TimeSpan elapsed = DateTime.Now - now;
                // Whole seconds since the thread started, truncated, so 5.9 s counts as 5.
                int elapsedSeconds = (int) elapsed.TotalSeconds;

                foreach (KeyValuePair<string, ApAliveMonitorItem> nkvp in this.apAliveMonitorDict)
                {
                    // Only ALIVE, enabled, flagged items with a nonzero interval are probed.
                    // Excluding a zero interval here keeps the modulo below from dividing by zero.
                    // Every other item has its failure count cleared on each pass.
                    if ((nkvp.Value.Status == ApStatus.ALIVE) && (nkvp.Value.AliveIntervalTime != 0) && (nkvp.Value.Enabled && nkvp.Value.AliveMonitorFlag))
                    {
                        // An item is due when the elapsed seconds are a multiple of its interval:
                        // with AliveIntervalTime 5 it is probed on passes that land on 5, 10, 15 s
                        // and so on. Each pass takes one second of sleep plus probe time, so a
                        // multiple that no pass lands on brings no probe.
                        if ((elapsedSeconds % nkvp.Value.AliveIntervalTime) == 0)
                        {
                            if (nkvp.Value.Type == Type.Ping)
                            {
                                // A round fails only when misses reach AliveThresholdCount. With
                                // the ApDevice defaults of 4 pings and threshold 4, three misses
                                // and one reply still reset the count, while four misses add one.
                                int missedNumber = 0;
                                for (int j = 0; j < nkvp.Value.AliveSendCount; j++)
                                {
                                    if (!this.DoPing(nkvp.Value.IPAddressString, TIMEOUT_VALUE))
                                    {
                                        missedNumber++;
                                    }
                                }
                                if (missedNumber < nkvp.Value.AliveThresholdCount)
                                {
                                    nkvp.Value.NonActivatedNumber = 0;
                                }
                                else
                                {
                                    nkvp.Value.NonActivatedNumber++;
                                }
                            }
                            else
                            {
                                bool flag = true;
                                try
                                {
                                    // If the device is not in ApListManager, device is null and
                                    // reading SnmpVersion throws. The catch counts that as a
                                    // failed round, just like a timeout or a parse error.
                                    ApDevice device = instance.GetDevice(nkvp.Value.MacAddressString);
                                    string mac = this.iface.GetMacAddress(nkvp.Value.IPAddressString, 0, device.SnmpVersion);
                                    // The reply must split into six colon-separated parts; each
                                    // part is parsed as hex and cast to a byte.
                                    string[] macParts = mac.Split(new char[] { ':' });
                                    if (macParts.Length != 6)
                                    {
                                        throw new TimeoutException();
                                    }
                                    byte[] macBytes = new byte[] { (byte) Convert.ToUInt16(macParts[0], 16), (byte) Convert.ToUInt16(macParts[1], 16), (byte) Convert.ToUInt16(macParts[2], 16), (byte) Convert.ToUInt16(macParts[3], 16), (byte) Convert.ToUInt16(macParts[4], 16), (byte) Convert.ToUInt16(macParts[5], 16) };
                                    // The stored MAC may equal the reported one or differ by one
                                    // in the last byte, compared as lowercase two-digit hex. A
                                    // reply of 00:11:22:33:44:55 accepts ...:54, ...:55 and
                                    // ...:56, so the stored MacAddressString must be lowercase and
                                    // colon separated to match.
                                    string prevMac = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", new object[] { macBytes[0], macBytes[1], macBytes[2], macBytes[3], macBytes[4], macBytes[5] - 1 }).ToLower();
                                    string currentMac = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", new object[] { macBytes[0], macBytes[1], macBytes[2], macBytes[3], macBytes[4], macBytes[5] }).ToLower();
                                    string nextMac = string.Format("{0:X2}:{1:X2}:{2:X2}:{3:X2}:{4:X2}:{5:X2}", new object[] { macBytes[0], macBytes[1], macBytes[2], macBytes[3], macBytes[4], macBytes[5] + 1 }).ToLower();
                                    if ((!nkvp.Value.MacAddressString.Equals(prevMac) && !nkvp.Value.MacAddressString.Equals(currentMac)) && !nkvp.Value.MacAddressString.Equals(nextMac))
                                    {
                                        throw new TimeoutException();
                                    }
                                }
                                catch
                                {
                                    flag = false;
                                }
                                if (flag)
                                {
                                    nkvp.Value.NonActivatedNumber = 0;
                                }
                                else
                                {
                                    nkvp.Value.NonActivatedNumber++;
                                }
                            }
                            // With the default threshold of 4 and a 5 s interval, four consecutive
                            // failed rounds, about 20 s, trigger the notice.
                            if (nkvp.Value.NonActivatedNumber >= nkvp.Value.ConsecutiveAliveThresholdCount)
                            {
                                logger.WriteLine(string.Format("AliveMonitor notify disappeared to application IP:{0}", nkvp.Value.IPAddressString));
                                nkvp.Value.NonActivatedNumber = 0;
                                // TIMEOUT takes the item out of probing on later passes until an
                                // update brings a new status; the counter was cleared above for
                                // that next cycle.
                                nkvp.Value.Status = ApStatus.TIMEOUT;
                                this.notify.ApDisappeared(nkvp.Value.MacAddressString);
                            }
                        }
                    }
                    else
                    {
                        nkvp.Value.NonActivatedNumber = 0;
                    }
                }
                // One-second pause between passes. Stop's Join may have to wait for this and for
                // the current probes.
                Thread.Sleep(0x3e8);
            }
        }

        /// <summary>
        /// Changes the dictionary directly, without the queue lock, from the caller's thread, and
        /// the updates still queued for the MAC.
        /// </summary>
        public void NotifyDisableAp(string apMacAddrs)
        {
            if (this.apAliveMonitorDict.ContainsKey(apMacAddrs))
            {
                this.apAliveMonitorDict[apMacAddrs].Enabled = false;
            }
            // A MAC not yet in the dictionary is still disabled here if it has a queued update.
            this.setQueuedEnabled(apMacAddrs, false);
        }

        /// <summary>
        /// Counterpart of NotifyDisableAp: sets Enabled true on the stored item, if there is one,
        /// and on queued updates for the MAC.
        /// </summary>
        public void NotifyEnableAp(string apMacAddrs)
        {
            if (this.apAliveMonitorDict.ContainsKey(apMacAddrs))
            {
                this.apAliveMonitorDict[apMacAddrs].Enabled = true;
            }
            this.setQueuedEnabled(apMacAddrs, true);
        }

        /// <summary>
        /// Applies Enabled also to updates still in the queue, so an AP disabled before the monitor
        /// thread has added it is not added enabled.
        /// </summary>
        private void setQueuedEnabled(string apMacAddrs, bool enabled)
        {
            lock (this.apEventQueue)
            {
                foreach (ApAliveMonitorEvent queued in this.apEventQueue)
                {
                    // Matches by exact MAC string. Remove events carry only a MAC; their Enabled
                    // is changed too but is never read when a remove is handled.
                    if (queued.MonitorItem.MacAddressString == apMacAddrs)
                    {
                        queued.MonitorItem.Enabled = enabled;
                    }
                }
            }
        }

        /// <summary>
        /// All removes are enqueued under one lock, so a single drain sees either all of them, in
        /// array order, or none.
        /// </summary>
        public void NotifyRemoveAp(string[] apMacAddrs)
        {
            lock (this.apEventQueue)
            {
                foreach (string str in apMacAddrs)
                {
                    ApAliveMonitorEvent item = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApRemove, str);
                    this.apEventQueue.Enqueue(item);
                }
            }
        }

        public void NotifyRemoveAp(string macAddress)
        {
            lock (this.apEventQueue)
            {
                ApAliveMonitorEvent item = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApRemove, macAddress);
                this.apEventQueue.Enqueue(item);
            }
        }

        /// <summary>
        /// Each event snapshots the device's status, addresses and alive settings at call time.
        /// Later changes to the ApDevice reach the monitor only through another NotifyUpdateAp.
        /// </summary>
        public void NotifyUpdateAp(ApDevice[] apDevices)
        {
            lock (this.apEventQueue)
            {
                foreach (ApDevice apDevice in apDevices)
                {
                    ApAliveMonitorEvent item = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApUpdate, apDevice.Status, apDevice.MacAddressString, apDevice.IPAddressString, apDevice.AliveSendCount, apDevice.AliveThresholdCount, apDevice.AliveIntervalTime, apDevice.AliveMonitorType, apDevice.AliveMonitorFlag, apDevice.ConsecutiveAliveThresholdCount);
                    this.apEventQueue.Enqueue(item);
                }
            }
        }

        public void NotifyUpdateAp(ApDevice apDevice)
        {
            // The event is built before taking the lock, since only the enqueue touches the queue.
            ApAliveMonitorEvent item = new ApAliveMonitorEvent(ApAliveMonitorEventType.ApUpdate, apDevice.Status, apDevice.MacAddressString, apDevice.IPAddressString, apDevice.AliveSendCount, apDevice.AliveThresholdCount, apDevice.AliveIntervalTime, apDevice.AliveMonitorType, apDevice.AliveMonitorFlag, apDevice.ConsecutiveAliveThresholdCount);
            lock (this.apEventQueue)
            {
                this.apEventQueue.Enqueue(item);
            }
        }

        public void Start()
        {
            this.running = true;
            // Background thread, so it does not keep the process alive at exit.
            this.thread = new Thread(new ThreadStart(this.doAliveMonitor)) {
                Name = "AP Alive Monitor Thread",
                IsBackground = true
            };
            this.thread.Start();
        }

        public void Stop()
        {
            // The loop checks running once per pass, so Join returns only after the current probes
            // and sleep finish.
            this.running = false;
            if (this.thread != null)
            {
                this.thread.Join();
                this.thread = null;
            }
            GC.Collect();
        }

        /// <summary>
        /// Selects the probe: Ping sends ICMP echoes, and any other value goes through the SNMP MAC
        /// read.
        /// </summary>
        public enum Type
        {
            Ping,
            Snmp
        }
    }
}
