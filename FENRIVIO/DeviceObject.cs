/*
 * Keeps one leak tester link alive and passes requests to it. The constructor builds the protocol
 * object from the device type and protocol, sizes the channel array and starts MonitorLoop on the
 * thread pool. Every 100 ms that loop either opens the link and proves it with a config read, or,
 * while the link is up, polls test data into testInfo. A failed read closes the link and clears
 * bStatus, so the next pass reconnects. Setting bExit ends the loop, which then closes and drops
 * the link.
 */
using System.Threading.Tasks;

namespace FENRIVIO
{
    /// <summary>
    /// Wraps one leak tester connection. Every request method checks bStatus first and returns
    /// false, 0 or -1 without touching the device when the link is down. The request methods and
    /// the monitor take oLock, so one call at a time uses the link and testInfo.
    /// </summary>
    public class DeviceObject
    {
        /// <summary>
        /// Set to null when MonitorLoop exits; the exit block clears bStatus under the same lock,
        /// so the wrappers do not reach it after that.
        /// </summary>
        public ZalleFen.Airtight airtightObj;

        /// <summary>
        /// Only MonitorLoop sets this to true, and only after a config read or a test poll returned
        /// a positive length.
        /// </summary>
        public bool bStatus;
        /// <summary>
        /// MonitorLoop reads this without taking oLock, once per pass, so setting it stops the loop
        /// after the current pass and its sleep.
        /// </summary>
        public bool bExit;
        public readonly object oLock = new object();
        /// <summary>
        /// Starts at -1, the same value GetGroupId returns when the link is down.
        /// </summary>
        public int groupId = -1;
        /// <summary>
        /// Overwritten by each successful poll in MonitorLoop.
        /// </summary>
        public ZalleFen.TEST_PARAM testInfo;
        public DEVICE_PARAM pDeviceInfo;
        /// <summary>
        /// Filled by the connect step in MonitorLoop and by the CONFIG_PARAM overload of GetConfig
        /// when its read succeeds.
        /// </summary>
        public ZalleFen.CONFIG_PARAM configParam;
        public ZalleFen.VERSION_PARAM versionInfo;

        /// <summary>
        /// The monitor starts before the constructor returns, so bStatus is false at first and
        /// every request fails fast until the first connect succeeds.
        /// </summary>
        public DeviceObject(ref DEVICE_PARAM pDev)
        {
            this.pDeviceInfo = pDev;
            this.bExit = false;
            this.airtightObj = new ZalleFen.Airtight(pDev.iDevType, pDev.iProtocol);
            this.testInfo = new ZalleFen.TEST_PARAM();
            // Four channel slots are allocated here, before testInfo is passed by ref to
            // GetTestInfo on each poll.
            this.testInfo.chTest = new ZalleFen.TEST_CHANNEL[4];
            this.configParam = new ZalleFen.CONFIG_PARAM();
            // The loop blocks a pool thread with Thread.Sleep for as long as bExit stays false.
            Task.Run(MonitorLoop);

        }

        public bool Start(bool bStart)
        {
            lock (oLock)
            {
                if(this.bStatus)
                    return this.airtightObj.Start(bStart);
                return false;
            }
        }

        public int GetGroupId()
        {
            lock (oLock)
            {
                if(this.bStatus)
                    return this.airtightObj.GetGroupId();
                return -1;
            }
        }

        public bool SetGroupId(int iId)
        {
            lock (oLock)
            {
                if (this.bStatus)
                    return this.airtightObj.SetGroupId(iId);
                return false;
            }
        }

        /// <summary>
        /// The result is cached in configParam only when the length is positive; on zero or a
        /// negative length the method returns 0 and leaves configParam as it was.
        /// </summary>
        public int GetConfig(ref ZalleFen.CONFIG_PARAM pInfo)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    int iLen = this.airtightObj.GetConfig(ref pInfo);
                    if (iLen > 0)
                    {
                        this.configParam = pInfo;
                        return iLen;
                    }
                }

                return 0;
            }
        }

        public bool SetConfig(ref ZalleFen.CONFIG_PARAM configInfo)
        {
            lock (oLock)
            {
                if (this.bStatus)
                    return this.airtightObj.SetConfig(ref configInfo);
                return false;

            }
        }

        /// <summary>
        /// Unlike the CONFIG_PARAM overload, this one caches nothing and returns the device's
        /// length unchanged, including zero or negative values.
        /// </summary>
        public int GetConfig(ref ZalleFen.CONFIG_PARAM_LL30 configInfo)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    int iLen = this.airtightObj.GetConfig(ref configInfo);
                    return iLen;
                }

                return 0;
            }
        }

        public bool SetConfig(ref ZalleFen.CONFIG_PARAM_LL30 configInfo)
        {
            lock (oLock)
            {
                if (this.bStatus)
                    return this.airtightObj.SetConfig(ref configInfo);
                return false;

            }
        }


        public int GetFunction(ref ZalleFen.FUNCTION_PARAM functionInfo)
        {
            lock (oLock)
            {
                if (this.bStatus)
                    return this.airtightObj.GetFunction(ref functionInfo);
                return 0;
            }
        }

        public bool SetFunction(ref ZalleFen.FUNCTION_PARAM functionInfo)
        {
            lock (oLock)
            {
                if (this.bStatus)
                    return this.airtightObj.SetFunction(ref functionInfo);
                return false;
            }
        }

        public int GetVersion(ref ZalleFen.VERSION_PARAM version)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    return this.airtightObj.GetVersion(ref version);
                }
                return 0;
            }
        }

        public int GetLanguage()
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    return this.airtightObj.GetLanguage();
                }
                return 0;
            }
        }

        public bool SetLanguage(int iLanguage)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    return this.airtightObj.SetLanguage(iLanguage);
                }
                return false;
            }
        }

        public int GetPassword(ref ZalleFen.PASSWORD_PARAM password)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    return this.airtightObj.GetPassword(ref password);
                }
                return 0;
            }
        }

        public bool SetPassword(ref ZalleFen.PASSWORD_PARAM password)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    return this.airtightObj.SetPassword(ref password);
                }
                return false;
            }
        }


        public int GetGroup(ref ZalleFen.GROUP_PARAM group)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    return this.airtightObj.GetGroup(ref group);
                }
                return 0;
            }
        }

        public bool SetGroup(ref ZalleFen.GROUP_PARAM group)
        {
            lock (oLock)
            {
                if (this.bStatus)
                {
                    return this.airtightObj.SetGroup(ref group);
                }
                return false;
            }
        }

        /// <summary>
        /// bStatus and testInfo are written here on the pool thread, under oLock, and read by
        /// callers on other threads.
        /// </summary>
        private void MonitorLoop()
        {
            while (!bExit)
            {
                lock (oLock)
                {
                    if (!bStatus)
                    {
                        // The address, port and slave id are read from pDeviceInfo on every
                        // reconnect attempt, not only once at construction.
                        airtightObj.AirtightInit(pDeviceInfo.sDevAddr, pDeviceInfo.iPort, pDeviceInfo.iSlaveId);
                        // If Open fails, bStatus stays false and the next pass, 100 ms later, runs
                        // AirtightInit and Open again.
                        if (airtightObj.Open())
                        {

                            // oLock is held through this pause and the config read, so a request
                            // method called during a connect attempt waits for the whole attempt.
                            System.Threading.Thread.Sleep(100);
                            // A successful Open alone does not mark the link up; the connection
                            // counts only when this read returns a positive length.
                            int iLen = airtightObj.GetConfig(ref configParam);

                            if (iLen > 0)
                            {
                                bStatus = true;
                            }
                            else
                            {
                                // The link is closed before the next attempt, so each retry starts
                                // from AirtightInit on a closed link.
                                airtightObj.Close();
                                bStatus = false;
                            }

                        
                        }

                
                    }
                    else
                    {
                        // Each poll holds oLock, so request methods run only between polls and
                        // never at the same moment as a read into testInfo.
                        int iLen = airtightObj.GetTestInfo(ref testInfo);
                        if (iLen > 0)
                        {
                            bStatus = true;
                        }
                        else
                        {
                            // On a failed poll the next pass takes the reconnect branch instead of
                            // polling again.
                            airtightObj.Close();
                            bStatus = false;
                        }


                }
                }
                // The sleep happens outside the lock, so callers waiting on oLock can take it
                // between passes.
                System.Threading.Thread.Sleep(100);
            }
            // After exit the link is marked down, so later calls return their failure values
            // without reaching the released airtightObj.
            lock (oLock)
            {
                airtightObj.Close();
                airtightObj = null;
                bStatus = false;
            }
        }

       
    }
}
