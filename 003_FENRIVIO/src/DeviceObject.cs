using System.Threading;
using System.Threading.Tasks;
using ZalleFen;
namespace FENRIVIO
{
    public class DeviceObject
    {
        public Airtight airtightObj;

        public bool bExit;

        public bool bStatus;

        public TEST_PARAM testInfo;

        public DEVICE_PARAM pDeviceInfo;

        public int groupId = -1;

        public CONFIG_PARAM configParam;

        public VERSION_PARAM versionInfo;

        public DeviceObject(ref DEVICE_PARAM pDev)
        {
            pDeviceInfo = pDev;
            bExit = false;
            airtightObj = new Airtight(pDev.iDevType, pDev.iProtocol);
            testInfo = default(TEST_PARAM);
            // Four channel entries are allocated before the first poll fills them.
            testInfo.chTest = new TEST_CHANNEL[4];
            configParam = default(CONFIG_PARAM);
            // The constructor starts the monitor loop at once; it runs until bExit is set.
            Task.Run(MonitorLoop);
        }

        /// <summary>
        /// Commands reach the device only while bStatus is set; offline they return false without
        /// touching the link.
        /// </summary>
        public bool Start(bool bStart)
        {
            if (bStatus)
            {
                return airtightObj.Start(bStart);
            }
            return false;
        }

        public int GetGroupId()
        {
            if (bStatus)
            {
                return airtightObj.GetGroupId();
            }
            return -1;
        }

        public bool SetGroupId(int iId)
        {
            if (bStatus)
            {
                return airtightObj.SetGroupId(iId);
            }
            return false;
        }

        /// <summary>
        /// configParam is updated only on a positive count; offline and failed reads both return 0.
        /// </summary>
        public int GetConfig(ref CONFIG_PARAM pInfo)
        {
            if (bStatus)
            {
                int num = airtightObj.GetConfig(ref pInfo);
                if (num > 0)
                {
                    configParam = pInfo;
                    return num;
                }
            }
            return 0;
        }

        public bool SetConfig(ref CONFIG_PARAM configInfo)
        {
            if (bStatus)
            {
                return airtightObj.SetConfig(ref configInfo);
            }
            return false;
        }

        public int GetConfig(ref CONFIG_PARAM_LL30 configInfo)
        {
            if (bStatus)
            {
                return airtightObj.GetConfig(ref configInfo);
            }
            return 0;
        }

        public bool SetConfig(ref CONFIG_PARAM_LL30 configInfo)
        {
            if (bStatus)
            {
                return airtightObj.SetConfig(ref configInfo);
            }
            return false;
        }

        public int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            if (bStatus)
            {
                return airtightObj.GetFunction(ref functionInfo);
            }
            return 0;
        }

        public bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            if (bStatus)
            {
                return airtightObj.SetFunction(ref functionInfo);
            }
            return false;
        }

        public int GetVersion(ref VERSION_PARAM version)
        {
            if (bStatus)
            {
                return airtightObj.GetVersion(ref version);
            }
            return 0;
        }

        public int GetLanguage()
        {
            if (bStatus)
            {
                return airtightObj.GetLanguage();
            }
            return 0;
        }

        public bool SetLanguage(int iLanguage)
        {
            if (bStatus)
            {
                return airtightObj.SetLanguage(iLanguage);
            }
            return false;
        }

        public int GetPassword(ref PASSWORD_PARAM password)
        {
            if (bStatus)
            {
                return airtightObj.GetPassword(ref password);
            }
            return 0;
        }

        public bool SetPassword(ref PASSWORD_PARAM password)
        {
            if (bStatus)
            {
                return airtightObj.SetPassword(ref password);
            }
            return false;
        }

        public int GetGroup(ref GROUP_PARAM group)
        {
            if (bStatus)
            {
                return airtightObj.GetGroup(ref group);
            }
            return 0;
        }

        public bool SetGroup(ref GROUP_PARAM group)
        {
            if (bStatus)
            {
                return airtightObj.SetGroup(ref group);
            }
            return false;
        }

        private void MonitorLoop()
        {
            while (!bExit)
            {
                if (!bStatus)
                {
                    // Address, port and slave id are applied again before each reconnect attempt.
                    airtightObj.AirtightInit(pDeviceInfo.sDevAddr, pDeviceInfo.iPort, pDeviceInfo.iSlaveId);
                    if (airtightObj.Open())
                    {
                        Thread.Sleep(100);
                        // The link counts as online only once a config read returns a positive
                        // count, which also fills configParam; a port that opens but does not
                        // answer is closed and retried on the next pass.
                        if (airtightObj.GetConfig(ref configParam) > 0)
                        {
                            bStatus = true;
                        }
                        else
                        {
                            airtightObj.Close();
                            bStatus = false;
                        }
                    }
                }
                else if (airtightObj.GetTestInfo(ref testInfo) <= 0)
                {
                    airtightObj.Close();
                    bStatus = false;
                }
                else
                {
                    bStatus = true;
                }
                // Each pass waits 100 ms, so polling and reconnect attempts run at most about ten
                // times a second.
                Thread.Sleep(100);
            }
            // After exit the link is closed and airtightObj cleared.
            airtightObj.Close();
            airtightObj = null;
        }
    }
}
