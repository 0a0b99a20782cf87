/*
 * Facade for one leak-test instrument: the constructor picks a CommonBase subclass from a numeric
 * model code, and each public method forwards to that object through the single comm field. Call
 * AirtightInit before Open, because CommonLL17 reads the stored address, port and station id only
 * when it connects. When the model code matches no case, comm stays null and calls return a
 * default instead of throwing: getters return 0, setters, Open and Start return false, and Close
 * does nothing. Otherwise results come straight from the chosen driver, including CommonBase's
 * defaults for operations that driver does not override.
 */
using System;
using System.IO.Ports;
using EasyModbus;
using System.Linq.Expressions;

namespace ZalleFen
{
    public class Airtight
    {
        /// <summary>
        /// Null only when the constructor's type matched no case; every method checks it before
        /// forwarding.
        /// </summary>
        private CommonBase comm;

        public Airtight(int type, int iCommType)
        {
            // Codes 0 to 8 map to nine drivers, listed out of numeric order (4 and 5 come after
            // 8); any other value, such as 9 or -1, leaves comm null. iCommType is passed to the
            // driver unchanged.
            switch (type)
            {
                case 0:
                    comm = new CommonLL17(iCommType);
                    break;

                case 1:
                    comm = new CommonLL25(iCommType);
                    break;

                case 2:
                    comm = new CommonLL28(iCommType);
                    break;

                case 3:
                    comm = new CommonLL30(iCommType);
                    break;

                case 6:
                    comm = new CommonSLC_2(iCommType);
                    break;

                case 8:
                    comm = new CommonSLC_4(iCommType);
                    break;

                case 4:
                    comm = new CommonSLZ_1(iCommType);
                    break;
                    
                case 5:
                    comm = new CommonSLZ_2(iCommType);
                    break;

                case 7:
                    comm = new CommonFENRIVIO(iCommType);
                    break;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="portName">地址</param>
        /// <param name="baudRate">端口</param>
        /// <param name="stationId">站号</param>
        public void AirtightInit(String portName, int baudRate, int stationId)
        {
            // Only stores the values, and no connection is made until Open; with CommonLL17 they
            // become the ModbusClient address and port.
            if (comm != null)
            {
                comm.SetServerInfo(portName, baudRate, stationId);
            }
        }

        /// <summary>
        /// 打开气密检测仪器
        /// </summary>
        /// <returns>bool：成功/失败</returns>
        public bool Open()
        {
            // Returns false without a driver; with CommonLL17 it also returns false when the
            // connection attempt throws, which is logged rather than raised.
            if (comm != null)
            {
                return comm.Open();
            }
            return false;
        }

        /// <summary>
        /// 关闭检测仪器
        /// </summary>
        public void Close()
        {
            if (comm != null)
            {
                comm.Close();
            }
        }

        /// <summary>
        /// 启动检测
        /// </summary>
        /// <param name="bStart"></param>
        /// <returns></returns>
        public bool Start(bool bStart)
        {
            // The flag is passed on unchanged; in CommonLL17 true and false each write true to a
            // different coil instead of clearing one.
            if (comm != null)
            {
                return comm.Start(bStart);
            }
            return false;
        }

        /// <summary>
        /// 读取检测参数
        /// </summary>
        /// <param name="testInfo"></param>
        /// <returns></returns>
        public int GetTestInfo(ref TEST_PARAM testInfo)
        {
            // 0 here means no driver, but CommonLL17 also returns 0 when its final read fails and
            // 2 when it succeeds. testInfo.chTest must already hold an element.
            if (comm != null)
            {
                return comm.GetTestInfo(ref testInfo);
            }
            return 0;
        }

        /// <summary>
        /// 读取设置参数
        /// </summary>
        /// <param name="configInfo"></param>
        /// <returns></returns>
        public int GetConfig(ref CONFIG_PARAM configInfo)
        {
            if (comm != null)
            {
                return comm.GetConfigInfo(ref configInfo);
            }
            return 0;
        }

        /// <summary>
        /// The GetConfig and SetConfig overloads are chosen at compile time by the struct type;
        /// CommonLL17 implements only the CONFIG_PARAM pair, so the LL30 pair falls to CommonBase's
        /// 0 or false there.
        /// </summary>
        public bool SetConfig(ref CONFIG_PARAM configInfo)
        {
            if (comm != null)
            {
                return comm.SetConfigInfo(ref configInfo);
            }
            return false;
        }

        public int GetConfig(ref CONFIG_PARAM_LL30 configInfo)
        {
            if (comm != null)
            {
                return comm.GetConfigInfo(ref configInfo);
            }
            return 0;
        }

        public bool SetConfig(ref CONFIG_PARAM_LL30 configInfo)
        {
            if (comm != null)
            {
                return comm.SetConfigInfo(ref configInfo);
            }
            return false;
        }

        /// <summary>
        /// Returns 0 with no driver, whereas CommonBase and CommonLL17 use -1 for a missing or
        /// failed read.
        /// </summary>
        public int GetGroupId()
        {
            if (comm != null)
            {
                return comm.GetGroupId();
            }
            return 0;
        }

        public bool SetGroupId(int iId)
        {
            if (comm != null)
            {
                return comm.SetGroupId(iId);
            }
            return false;
        }

        /// <summary>
        /// With CommonLL17 this returns 1 even when some of its reads fail, leaving those fields as
        /// the caller passed them.
        /// </summary>
        public int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            if (comm != null)
            {
                return comm.GetFunction(ref functionInfo);
            }
            return 0;
        }

        public bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            if (comm != null)
            {
                return comm.SetFunction(ref functionInfo);
            }
            return false;
        }

        /// <summary>
        /// CommonLL17 does not override the version, language, password and group calls, so with
        /// that driver they return CommonBase's 0 or false and leave the ref struct as passed.
        /// </summary>
        public int GetVersion(ref VERSION_PARAM version)
        {
            if (comm != null)
            {
                return comm.GetVersion(ref version);
            }
            return 0;
        }

        public int GetLanguage()
        {
            if (comm != null)
            {
                return comm.GetLanguage();
            }
            return 0;
        }

        public bool SetLanguage(int iLanguage)
        {
            if(comm != null)
            {
                return comm.SetLanguage(iLanguage);
            }
            return false;
        }

        public int GetPassword(ref PASSWORD_PARAM password)
        {
            if (comm != null)
            {
                return comm.GetPassword(ref password);
            }
            return 0;
        }

        public bool SetPassword(ref PASSWORD_PARAM password)
        {
            if(comm != null)
            {
                return comm.SetPassword(ref password);
            }
            return false;
        }

        public int GetGroup(ref GROUP_PARAM group)
        {
            if (comm != null)
            {
                return comm.GetGroup(ref group);
            }
            return 0;
        }

        public bool SetGroup(ref GROUP_PARAM group)
        {
            if(comm != null)
            {
                return comm.SetGroup(ref group);
            }
            return false;
        }

    }
}
