/*
 * Runs a background search for access points on the configured network. Each pass gets a terminal
 * list from TerminalSearch, then starts one task per terminal that reads the device over SNMP,
 * falling back between versions, and reports each outcome through IApSearch. Setters write the
 * settings under lockObject, and doSearch copies them into locals at the start of every pass, so a
 * change applies from the next pass. Stop clears running, stops the terminal scan, then interrupts
 * and joins the thread. In one-shot mode one pass runs; if periodic search is enabled, the finally
 * block re-enters doSearch in periodic mode, starting with the wait.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Net;
using System.Threading.Tasks;
using APManagerDatabase;
using APManagerApElecom;
using APManagerApSytemex;

namespace APManagerApplication
{
    public class ApSearch
    {
        /// <summary>
        /// Passed to every notification; when true, doSearch leaves its loop after one pass. The
        /// finally block in doSearch may clear it to switch to periodic mode.
        /// </summary>
        bool isSearchOneShot;

        /// <summary>
        /// Loop flag checked by doSearch, its timer and task creation; cleared by Stop, by the
        /// timer when periodic search is disabled, and at the end of doSearch.
        /// </summary>
        bool running;
        Thread thread;
        IApSearch notify;
        /// <summary>
        /// Value given to Stop, handed back through ApSearchFinished.
        /// </summary>
        bool canceld;

        /// <summary>
        /// When true, the next pass skips the terminal search and goes straight to the interval
        /// wait; set only around the recursive doSearch call, and cleared after every pass.
        /// </summary>
        bool withoutFirstSearch;

        /// <summary>
        /// Shared by all passes so Stop can end a scan that is in progress.
        /// </summary>
        TerminalSearch tmSearch = new TerminalSearch();

        /// <summary>
        /// Guards the settings fields below; the public setters write them and doSearch reads them.
        /// </summary>
        private object lockObject = new object();
        private string networkAddressPart;
        private int networkAddressMask;
        private bool subnetMaskLimitEnable;
        private bool terminalSearchEnable;
        private int terminalSearchInterval;
        private string setCommunityName;

        private string getCommunityName;
        private SnmpVersionParameter snmpVersion = new SnmpVersionParameter();

        private bool useAutoSNMPv3;

        public string NetworkAddressPart { set { lock (lockObject) { networkAddressPart = value; } } }
        public int NetworkAddressMask { set { lock (lockObject) { networkAddressMask = value; } } }
        public bool SubnetMaskLimitEnable { set { lock (lockObject) { subnetMaskLimitEnable = value; } } }
        public bool TerminalSearchEnable { set { lock (lockObject) { terminalSearchEnable = value; } } }
        public int TerminalSearchInterval { set { lock (lockObject) { terminalSearchInterval = value; } } }

        public string GetCommunityName { set { lock (lockObject) { getCommunityName = value; } } }
        public string SetCommunityName { set { lock (lockObject) { setCommunityName = value; } } }
        /// <summary>
        /// The held object is kept and filled through Copy, so doSearch always copies from the same
        /// reference under the lock.
        /// </summary>
        public SnmpVersionParameter SnmpVersion { set { lock (lockObject) { snmpVersion.Copy(value); } } }
        public bool UseAutoSNMPv3 { set { lock (lockObject) { useAutoSNMPv3 = value; } } }

		/// <summary>
		/// Resets the cancel and skip flags and stores the notifier before the thread starts,
		/// because doSearch reads them from its first line.
		/// </summary>
		public void Start(bool isSearchOneShot, IApSearch notify)
		{
            canceld = false;
            withoutFirstSearch = false;
			this.notify = notify;
			this.isSearchOneShot = isSearchOneShot;
			running = true;
			// Mono raises Stop's interrupt only when doSearch's finally ends; the thread ends quietly on it
			thread = new Thread(() => { try { this.doSearch(); } catch (ThreadInterruptedException) { } });
            thread.Name = "AP Search Thread";
			thread.IsBackground = true;
			thread.Start();
		}
		/// <summary>
		/// Order matters: running is cleared first so every loop exits at its next check. The scan
		/// is then stopped and the thread interrupted to wake a sleep or wait, and Join blocks
		/// until doSearch has returned. A null thread means nothing is running.
		/// </summary>
		public void Stop(bool canceld)
		{
            this.canceld = canceld;
			running = false;
            if (thread != null)
            {
                tmSearch.Stop();
                thread.Interrupt();
                thread.Join();
                thread = null;
            }
			GC.Collect();
		}

        /// <summary>
        /// Builds an unstarted task; the caller starts it. A device absent from ApListManager is
        /// tried with the v3 initial setting, then the default parameter, and then v3Sp only when
        /// useSnmpV3 is set. A known device is tried with its stored version; if that fails and
        /// useSnmpV3 is set, the code switches from V1 to v3Sp, or from any other version to the
        /// default parameter.
        /// </summary>
        Task CreateTask(TerminalItem tm, String get, String set, bool useSnmpV3, SnmpVersionParameter v3Sp)
        {
            return new Task(() =>
                {
                    ApElecomInterface apif = new ApElecomInterface();
                    apif.GetCommunityName = get;
                    apif.SetCommunityName = set;
                    apif.V3Sp = v3Sp;

                    try
                    {
                        ApDevice info = ApListManager.GetInstance().GetDevice(tm.MacAddressString);
                        bool infoIsNull = (info == null);
                        SnmpVersionParameter deviceSnmpVersion = (infoIsNull) ? new SnmpVersionParameter() : info.SnmpVersion;
                        // Default-constructed parameter used for the v1 attempts described in the
                        // comments below.
                        SnmpVersionParameter unknownSnmpVersion = new SnmpVersionParameter();

                        // GetApBase throws on failure, so ApSearchFound is called only for a
                        // version that answered, and each throw moves the code on to the next
                        // fallback.
                        Action<SnmpVersionParameter> getSnmpValueAction = delegate(SnmpVersionParameter snpmVersionParameter)
                            {
                                ApBase apBase = apif.GetApBase(IPAddress.Parse(tm.IPAddressString), tm.MacAddressString, snpmVersionParameter);

                                if (notify != null)
                                {
                                    notify.ApSearchFound(isSearchOneShot, apBase, snpmVersionParameter);
                                }
                            };

                        // Trace with useSnmpV3 set: the initial v3 attempt fails, then the default
                        // parameter fails, then v3Sp is tried. If v3Sp also fails, the exception
                        // reaches the outer catch.
                        if (infoIsNull)
                        {
                            try
                            {
                                //v3の初期設定でアクセス
                                getSnmpValueAction.Invoke(SnmpVersionParameter.GetSnmpV3InitialSetting());
                            }
                            catch (Exception)
                            {
                                //v3でのアクセス失敗時にはv1でアクセスを試みて取る
                                if (useSnmpV3)
                                {
                                    try
                                    {
                                        getSnmpValueAction.Invoke(unknownSnmpVersion);
                                    }
                                    catch (Exception)
                                    {
                                        getSnmpValueAction.Invoke(v3Sp);
                                    }
                                }
                                else
                                {
                                    getSnmpValueAction.Invoke(unknownSnmpVersion);
                                }
                            }
                            // Ends the task so the known-device path below is not also tried.
                            return;
                        }

                        //既存データの場合
                        if (useSnmpV3)
                        {
                            try
                            {
                                //v一覧にあるSNMPパラメータでアクセス
                                getSnmpValueAction.Invoke(deviceSnmpVersion);
                            }
                            catch (Exception)
                            {
                                if (deviceSnmpVersion.VersionCode == SnmpVersionParameter.Version.V1)
                                {
                                    //v1ならv3でアクセス
                                    getSnmpValueAction.Invoke(v3Sp);
                                }
                                else
                                {
                                    //v3ならv1でアクセス
                                    getSnmpValueAction.Invoke(unknownSnmpVersion);
                                }
                            }
                        }
                        else
                        {
                            // Without auto SNMPv3, only the stored version is tried, with no
                            // fallback.
                            getSnmpValueAction.Invoke(deviceSnmpVersion);
                        }
                    }
                    catch (System.Exception)
                    {
                        // Any failure that escapes the fallbacks is logged to the console only.
                        Console.WriteLine(string.Format("APSearch SNMP get error from {0}", tm.IPAddressString));
                        // Only a terminal whose MAC string equals this literal is reported as not
                        // found.
                        if (tm.MacAddressString == "00:00:00:00:00:00")
                        {
                            notify.ApSearchNotFound(isSearchOneShot, tm.IPAddressString);
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Runs on the search thread. It reports the start, then loops through passes of scan,
        /// per-terminal tasks and done-notification, each followed by the interval wait, until
        /// running is cleared or a one-shot pass ends.
        /// </summary>
        public void doSearch()
        {
            string _networkAddressPart;
            int _networkAddressMask;
            bool _subnetMaskLimitEnable;
            bool _terminalSearchEnable;
            int _terminalSearchInterval;
            string _getCommunityName;
            string _setCommunityName;
            bool _useAutoSNMPv3;
            SnmpVersionParameter _snmpVersion = new SnmpVersionParameter();

            FileLogger flog = FileLogger.GetInstance();

            // The first snapshot is taken before ApSearchStarted; the loop copies the settings
            // again at the start of each pass.
            lock (lockObject)
            {
                _networkAddressPart = networkAddressPart;
                _networkAddressMask = networkAddressMask;
                _subnetMaskLimitEnable = subnetMaskLimitEnable;
                _terminalSearchEnable = terminalSearchEnable;
                _terminalSearchInterval = terminalSearchInterval;
                _getCommunityName = getCommunityName;
                _setCommunityName = setCommunityName;

                _useAutoSNMPv3 = useAutoSNMPv3;
                _snmpVersion.Copy(snmpVersion);
            }

            if (notify != null)
            {
                notify.ApSearchStarted(isSearchOneShot);
            }
            try
            {
                while (running)
                {
                    flog.WriteLine("APSearch Thread Loop Start");

                    //Copy snmpVersion local
                    lock (lockObject)
                    {
                        _networkAddressPart = networkAddressPart;
                        _networkAddressMask = networkAddressMask;
                        _subnetMaskLimitEnable = subnetMaskLimitEnable;
                        _terminalSearchEnable = terminalSearchEnable;
                        _terminalSearchInterval = terminalSearchInterval;
                        _getCommunityName = getCommunityName;
                        _setCommunityName = setCommunityName;

                        _useAutoSNMPv3 = useAutoSNMPv3;
                        _snmpVersion.Copy(snmpVersion);
                    }


                    // Skipped only on the first pass of the recursive call made from finally.
                    if (!withoutFirstSearch)
                    {
                        List<TerminalItem> itemList = tmSearch.Start(_networkAddressPart, _networkAddressMask, 10, _subnetMaskLimitEnable);
                        foreach (TerminalItem tm in itemList)
                        {
                            flog.WriteLine(string.Format("TerminalSearch result IP:{0} MAC:{1}", tm.IPAddressString, tm.MacAddressString));
                        }

                        flog.WriteLine("APSearch create and wait tasks...");
                        List<Task> searchTaskList = new List<Task>();
                        // Stops creating tasks once running is cleared; tasks already started are
                        // still awaited below.
                        for (int i = 0; (i < itemList.Count) && running; i++)
                        {
                            Task task = CreateTask(itemList[i], _getCommunityName, _setCommunityName, useAutoSNMPv3, _snmpVersion);
                            searchTaskList.Add(task);
                            task.Start();
                        }
                        // Blocks until every started task ends, so ApSearchDone follows all found
                        // and not-found reports of the pass.
                        Task.WaitAll(searchTaskList.ToArray());
                        flog.WriteLine("APSearch tasks ended");

                        if (notify != null)
                        {
                            notify.ApSearchDone();
                        }
                    }
                    // Cleared after every pass so later passes scan again.
                    withoutFirstSearch = false;

                    if (isSearchOneShot)
                    {
                        break;
                    }

                    //Searchタイマ
                    {
                        // Polls every 100 ms and rereads the interval on each poll, so a new
                        // interval applies to the wait in progress. For example, with an interval
                        // of 60 the loop breaks after about 60 seconds; with 0 or less it breaks
                        // on the first poll.
                        DateTime previousTime = System.DateTime.Now;
                        while (running)
                        {
                            // Uses the snapshot taken at the start of the pass, so periodic search
                            // that is disabled during a wait takes effect only after the next
                            // pass. When it is off, running is cleared and the outer loop ends.
                            if (!_terminalSearchEnable)
                            {
                                running = false;
                                break;
                            }
                            TimeSpan diff = System.DateTime.Now - previousTime;

                            lock (lockObject)
                            {
                                _terminalSearchInterval = terminalSearchInterval;
                            }
                            if (diff.TotalSeconds >= _terminalSearchInterval)
                            {
                                break;
                            }
                            Thread.Sleep(100);
                        }
                    }
                }
                // Reached when the loop ends normally: a one-shot break, Stop, or periodic search
                // turned off.
                if (notify != null)
                {
                    notify.ApSearchFinished(isSearchOneShot, canceld, null);
                }
            }
            catch (ThreadInterruptedException)
            {
                // An interrupt from Stop returns without ApSearchFinished; the finally block still
                // runs.
                return;
            }
            catch (System.Exception e)
            {
                if (notify != null)
                {
                    // Any other failure ends the search and is reported with the exception.
                    notify.ApSearchFinished(isSearchOneShot, canceld, e);
                }
                return;
            }
            finally
            {
                // Holds after a one-shot pass that was not stopped. With periodic search enabled,
                // the thread continues in periodic mode through a nested doSearch that starts with
                // the wait; the nested call sends ApSearchStarted again, this time as not
                // one-shot.
                if (running && isSearchOneShot)
                {
                    if (_terminalSearchEnable)
                    {
                        //config on
                        isSearchOneShot = false;
                        canceld = false;
                        //再計測するよー送りたくないため
                        withoutFirstSearch = true;
                        doSearch();
                        withoutFirstSearch = false;
                    }
                    else
                    {
                        running = false;
                    }
                }
                // Cleared on every exit so isRunning reports false once doSearch returns.
                running = false;
            }
        }
        public bool isRunning()
        {
            return running;
        }
    }
}
