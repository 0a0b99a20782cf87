/*
 * Base driver that holds the connection settings and the Modbus wrapper shared with its
 * subclasses, and supplies virtual defaults that never touch the bus. A subclass such as
 * CommonLL17 creates easyModbusClient and byStructData in its constructor and overrides only the
 * operations its model supports; anything left alone returns a fixed value. The two static helpers
 * rebuild a 32-bit float from two 16-bit register words.
 */
using System;
using EasyModbus;

namespace ZalleFen
{
    public class CommonBase
    {
        /// <summary>
        /// Left null here; CommonLL17's Close checks it, but its Open and its read and write
        /// overrides assume the constructor set it.
        /// </summary>
        public easymodbus easyModbusClient;

        public int iCommonType;

        public bool   bRun;
        public int    iStationId;
        public String strIP;
        public int    iPort;

        /// <summary>
        /// Scratch buffer that ReadRegister fills with two bytes per register, so its size caps how
        /// many registers one read may copy: 512 for CommonLL17's 1024 bytes.
        /// </summary>
        public byte[] byStructData;

        public CommonBase(int nType)
        {
            iCommonType = nType;
        }

        /// <summary>
        /// Stores the values only; Open uses them later, so this must be called first.
        /// </summary>
        public void SetServerInfo(String sIP, int nPort, int nStationId)
        {
            strIP = sIP;
            iPort = nPort;
            iStationId = nStationId;
        }

        /// <summary>
        /// The defaults report success for Open, Start and the raw coil and register calls, but 0,
        /// false or null for data getters and setters, and -1 for GetGroupId.
        /// </summary>
        public virtual bool Open()
        {
            return true;
        }

        public virtual void Close()
        {
            
        }

        public virtual bool Start(bool bStart)
        {
            return true;
        }
        
        public virtual int GetTestInfo(ref TEST_PARAM testInfo)
        {
            return 0;
        }

        public virtual int GetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            return 0;
        }

        public virtual bool SetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            return false;
        }

        public virtual int GetConfigInfo(ref CONFIG_PARAM_LL30 configInfo)
        {
            return 0;
        }

        public virtual bool SetConfigInfo(ref CONFIG_PARAM_LL30 configInfo)
        {
            return false;
        }

        public virtual int GetGroupId()
        {
            return -1;
        }

        public virtual bool SetGroupId(int iId)
        {
            return false;
        }

        public virtual int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            return 0;
        }

        public virtual bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            return false;
        }

        public virtual int GetVersion(ref VERSION_PARAM version)
        {
            return 0;
        }

        public virtual int GetLanguage()
        {
            return 0;
        }

        public virtual bool SetLanguage(int iLanguage)
        {
            return false;
        }

        public virtual int GetPassword(ref PASSWORD_PARAM password)
        {
            return 0;
        }

        public virtual bool SetPassword(ref PASSWORD_PARAM password)
        {
            return false;
        }

        public virtual int GetGroup(ref GROUP_PARAM group)
        {
            return 0;
        }

        public virtual bool SetGroup(ref GROUP_PARAM group)
        {
            return false;
        }

        public virtual bool[] GetChannel()
        {
            return null;
        }

        public virtual bool SetChannel(bool[] bChannel)
        {
            return false;
        }

        public virtual int getCoil(int nAddr, int nValue)
        {
            return 1;
        }

        public virtual int setCoil(int nAddr, bool[] bValue)
        {
            return 1;
        }

        public virtual int getRegister(int nType, int nLen)
        {
            return 1;
        }

        public virtual bool setRegister(int nType, int iValue)
        {
            return true;
        }

        public virtual bool setRegister(int nType, int nLen, byte[] byData)
        {
            return true;
        }

        public static float TwoUInt16ToFloat(ushort high, ushort low)
        {
            int num;
            // high is shifted into the upper 16 bits and low is masked to 16 bits, so + acts like
            // |. For example, high 0x3F80 and low 0x0000 give 0x3F800000, which GetBytes and
            // ToSingle read back as 1.0f because both use the host byte order.
            num = (high << 16) + (low & 0xffff);
            byte[] all;
            all = BitConverter.GetBytes(num);
            return BitConverter.ToSingle(all, 0);

        }

        public static float TwoInt16ToFloat(short high, short low)
        {
            int num;
            // The mask stops a negative low word from sign-extending into the high half, so low -1
            // becomes 0xFFFF. A negative high loses its extra sign bits in the shift, so the
            // result equals TwoUInt16ToFloat for the same bit patterns.
            num = (high << 16) + (low & 0xffff);
            byte[] all;
            all = BitConverter.GetBytes(num);
            return BitConverter.ToSingle(all, 0);

        }
    }
}
