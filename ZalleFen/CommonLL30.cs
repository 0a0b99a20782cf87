/*
 * Talks to a device over the easymodbus client, moving whole parameter structs in and out of fixed
 * register blocks. Each struct getter reads a block into the shared byStructData buffer and
 * decodes it with ModbusConvert. It returns the register count, or 0 on failure. Each setter
 * serialises a struct and writes it back at the same address. Open passes the base class's strIP,
 * iPort and iStationId, so those need their values before it is called. GetTestInfo keeps the
 * decoded test block in testLL30 and maps it onto the common TEST_PARAM through ConvertTestParam.
 */
using HslCommunication.ModBus;
using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ZalleFen
{
    class CommonLL30 : CommonBase
    {
        /// <summary>
        /// Last test block decoded by GetTestInfo. ConvertTestParam copies from here, so it only
        /// reflects the device after a successful read.
        /// </summary>
        private TEST_PARAM_LL30 testLL30;
        public CommonLL30(int nType):base(nType)
        {
            // Every ReadRegister call in this class lands in these 1024 bytes, and each getter
            // decodes them right after its own read. A later read therefore replaces the bytes of
            // an earlier one.
            byStructData = new byte[1024];
            easyModbusClient = new easymodbus(nType);
            testLL30 = new TEST_PARAM_LL30();
        }
        public override bool Open()
        {
            return easyModbusClient.Open(strIP, iPort, iStationId);
        }
        public override void Close()
        {
            if (easyModbusClient != null)
            {
                easyModbusClient.Close();
            }
        }
        /// <summary>
        /// Start and stop are both a single true written to a coil: coil 0 starts and coil 1 stops.
        /// The result is the write's success.
        /// </summary>
        public override bool Start(bool bStart)
        {
            bool bRet = false;
            bool[] bValue = { true };
            if (bStart)
            {
                bRet = easyModbusClient.WriteCoil(0, bValue);
            }
            else
            {
                bRet = easyModbusClient.WriteCoil(1, bValue);
            }
            return bRet;
        }

        /// <summary>
        /// Only chTest[0] receives channel values; any other channels in testInfo keep what they
        /// held. The integer progress is stored into the float fProgressValue with the same value.
        /// </summary>
        private void ConvertTestParam(ref TEST_PARAM testInfo)
        {
            testInfo.iWorkStatus = testLL30.iWorkStatus;
            testInfo.workNumber = testLL30.workNumber;
            testInfo.iGroupNo = testLL30.iGroupNo;
            testInfo.iStepCount = testLL30.iStepCount;
            testInfo.iStepNo = testLL30.iStepNo;
            testInfo.iConfigTime = testLL30.iConfigTime;
            testInfo.iTestTime = testLL30.iTestTime;
            testInfo.fProgressValue = testLL30.iProgressValue;
            testInfo.chTest[0].fTestPressure = testLL30.fTestPressure;
            testInfo.iPressureUnit = testLL30.iPressureUnit;
            testInfo.chTest[0].fTestDiffPressure = testLL30.fTestDiffPressure;
            testInfo.chTest[0].fLeakAmount = testLL30.fLeakAmount;
            testInfo.iLeakUnit = testLL30.iLeakUnit;
            testInfo.chTest[0].ResultFlag = testLL30.ResultFlag;
            testInfo.chTest[0].iRecordFlag = testLL30.iRecordFlag;
        }
        public override int GetTestInfo(ref TEST_PARAM testInfo)
        {
            // The register count is the struct's byte size halved, since a Modbus register holds
            // 16 bits: a 40-byte struct reads 20 registers from 0x100.
            int[] getData = easyModbusClient.ReadRegister(0x100, Marshal.SizeOf(typeof(TEST_PARAM_LL30))/2, byStructData);
            if (getData != null && getData.Length > 0)
            {
                // On failure testLL30 and testInfo both stay as they were and 0 is returned.
                testLL30 = ModbusConvert.ByteArrayToStruct<TEST_PARAM_LL30>(byStructData);
                ConvertTestParam(ref testInfo);
                return getData.Length;
            }
            return 0;
        }
        public override int GetConfigInfo(ref CONFIG_PARAM_LL30 configInfo)
        {
            // Each step has its own block after 0x140, chosen by iStepNo counting from 1, and the
            // offset is the struct's byte size per step. With a 32-byte struct, step 3 starts at
            // 0x140 + 2 × 32 = 0x180. A step number of 0 would point below 0x140.
            int iAddr = 0x140 + ((configInfo.iStepNo - 1) * Marshal.SizeOf(typeof(CONFIG_PARAM_LL30)));
            int[] getData = easyModbusClient.ReadRegister(iAddr, Marshal.SizeOf(typeof(CONFIG_PARAM_LL30))/2, byStructData);
            if (getData != null && getData.Length > 0)
            {
                // The whole struct is replaced by the device's copy, iStepNo included.
                configInfo = ModbusConvert.ByteArrayToStruct<CONFIG_PARAM_LL30>(byStructData);
                return getData.Length;
            }
            return 0;
        }
        public override bool SetConfigInfo(ref CONFIG_PARAM_LL30 configInfo)
        {
            // Same address rule as GetConfigInfo, so the step number inside configInfo chooses
            // where the write lands.
            int iAddr = 0x140 + ((configInfo.iStepNo - 1) * Marshal.SizeOf(typeof(CONFIG_PARAM_LL30)));
            byte[] writeData = ModbusConvert.StructToByteArray<CONFIG_PARAM_LL30>(configInfo);
            return easyModbusClient.WriteRegister(iAddr, writeData, Marshal.SizeOf(typeof(CONFIG_PARAM_LL30)));
        }
        public override int GetGroupId()
        {
            // Register 100 holds the group id. A failed read returns -1, unlike the 0 the struct
            // getters return.
            int[] getData = easyModbusClient.ReadRegister(100, 1, byStructData);
            if (getData != null && getData.Length > 0)
            {
                return getData[0];
            }
            return -1;
        }
        public override bool SetGroupId(int iId)
        {
            int[] setId = new int[1];
            setId[0] = iId;
            return easyModbusClient.WriteRegister(100, setId);
        }
        public override int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            // Function settings are one block at 0xF0, read and written as a whole struct.
            int[] getData = easyModbusClient.ReadRegister(0xF0, Marshal.SizeOf(typeof(FUNCTION_PARAM))/2, byStructData);
            if (getData != null && getData.Length > 0)
            {
                functionInfo = ModbusConvert.ByteArrayToStruct<FUNCTION_PARAM>(byStructData);
                return getData.Length;
            }
            return 0;
        }
        public override bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            byte[] writeData = ModbusConvert.StructToByteArray<FUNCTION_PARAM>(functionInfo);
            return easyModbusClient.WriteRegister(0xF0, writeData, Marshal.SizeOf(typeof(FUNCTION_PARAM)));
        }

        public override int GetVersion(ref VERSION_PARAM version)
        {
            int[] getData = easyModbusClient.ReadRegister(200, Marshal.SizeOf(typeof(VERSION_PARAM))/2, byStructData);
            if(getData != null && getData.Length>0)
            {
                version = ModbusConvert.ByteArrayToStruct<VERSION_PARAM>(byStructData);
                return getData.Length;
            }
            return 0;
        }

        public override int GetLanguage()
        {
            // Register 101, next to the group id. A failed read also returns 0, the same as a
            // stored value of 0.
            int[] getData = easyModbusClient.ReadRegister(101, 1, byStructData);
            if (getData != null && getData.Length > 0)
            {
                return getData[0];
            }
            return 0;
        }
        public override bool SetLanguage(int iLanguage)
        {
            int[] setId = new int[1];
            setId[0] = iLanguage;
            return easyModbusClient.WriteRegister(101, setId);
        }


        public override int GetPassword(ref PASSWORD_PARAM password)
        {
            // Password block at 0x00E0; SetPassword writes the same block back.
            int[] getData = easyModbusClient.ReadRegister(0x00E0, Marshal.SizeOf(typeof(PASSWORD_PARAM)) / 2, byStructData);
            if (getData != null && getData.Length > 0)
            {
                password = ModbusConvert.ByteArrayToStruct<PASSWORD_PARAM>(byStructData);
                return getData.Length;
            }
            return 0;
        }
        public override bool SetPassword(ref PASSWORD_PARAM password)
        {
            byte[] writeData = ModbusConvert.StructToByteArray<PASSWORD_PARAM>(password);
            return easyModbusClient.WriteRegister(0x00E0, writeData, Marshal.SizeOf(typeof(PASSWORD_PARAM)));
        }

        public override int GetGroup(ref GROUP_PARAM group)
        {
            int[] getData = easyModbusClient.ReadRegister(0x120, Marshal.SizeOf(typeof(GROUP_PARAM)) / 2, byStructData);
            if (getData != null && getData.Length > 0)
            {
                group = ModbusConvert.ByteArrayToStruct<GROUP_PARAM>(byStructData);
                // The name is decoded again from the raw bytes, replacing what the struct
                // conversion put in szGroupName. It is read as UTF-8 from byte 4 for
                // COMMON_NAME_LENGTH bytes, with trailing NULs trimmed.
                group.szGroupName = System.Text.Encoding.UTF8.GetString(byStructData, 4, StructParam.COMMON_NAME_LENGTH).TrimEnd('\0');
                return getData.Length;
            }
            return 0;
        }
        /// <summary>
        /// The struct is serialised first and the UTF-8 name is then laid over bytes starting at
        /// offset 4, cut to the 32 bytes of the name field. A shorter name leaves the serialised
        /// bytes after it unchanged.
        /// </summary>
        public override bool SetGroup(ref GROUP_PARAM group)
        {
            byte[] writeData = ModbusConvert.StructToByteArray<GROUP_PARAM>(group);
            byte[] groupName = System.Text.Encoding.UTF8.GetBytes(group.szGroupName);
            Buffer.BlockCopy(groupName, 0, writeData, 4, Math.Min(groupName.Length, StructParam.COMMON_NAME_LENGTH));
            return easyModbusClient.WriteRegister(0x120, writeData, Marshal.SizeOf(typeof(GROUP_PARAM)));
        }
        /// <summary>
        /// The coil values are discarded; the method returns 0 when the read fails.
        /// </summary>
        public override int getCoil(int nType, int nValue)
        {
            if (easyModbusClient.ReadCoil(nType, nValue) == null)
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// Turns the write result into 1 for success and 0 for failure.
        /// </summary>
        public override int setCoil(int nType, bool[] bValue)
        {
            if (!easyModbusClient.WriteCoil(nType, bValue))
            {
                return 0;
            }
            return 1;
        }
        public override int getRegister(int nType, int nLen)
        {
            // nLen counts bytes and is halved to registers, so nLen 10 reads 5 registers. The
            // values stay in byStructData and only the count is returned; a failed read gives 0.
            int[] getData = easyModbusClient.ReadRegister(nType, nLen/2, byStructData);
            if(getData != null)
            {
                return getData.Length;
            }
            return 0;
        }
        public override bool setRegister(int nType, int nLen, byte[] byData)
        {
            // Address, bytes and nLen go straight to the client.
            return easyModbusClient.WriteRegister(nType, byData, nLen);
        }
    }
}
