/*
 * Drives a single-channel leak tester over Modbus through the easymodbus client built in the
 * constructor, and every method goes through that client. Start and stop each write a coil.
 * GetTestInfo is polled repeatedly: it turns the unit registers, pressure and leak floats and
 * three status coils into progress, a result code and a one-poll record flag. The config and
 * function pairs read and write fixed register and coil blocks. Open connects using strIP, iPort
 * and iStationId from the base class, and each register read passes byStructData along.
 */
using System;
using System.Linq;
using HslCommunication.ModBus;
using EasyModbus;

///气密型1通道处理
///

namespace ZalleFen
{
    /// <summary>
    /// Each override maps a CommonBase call onto fixed coil and register addresses, and only
    /// chTest[0] is ever filled.
    /// </summary>
    class CommonSLZ_1 : CommonBase
    {
        /// <summary>
        /// The 1024-byte buffer and the client are created once here, and nType goes both to the
        /// base and to the client.
        /// </summary>
        public CommonSLZ_1(int nType) : base(nType)
        {
            byStructData = new byte[1024];
            easyModbusClient = new easymodbus(nType);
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
        /// Start and stop are two separate coils, 208 and 209, and both are written true, so
        /// stopping does not clear 208. The result is that of the single write.
        /// </summary>
        public override bool Start(bool bStart)
        {
            bool ret = false;
            bool[] bValue = new bool[1] { true };
            if (bStart)
            {
                ret = easyModbusClient.WriteCoil(208, bValue);
            }
            else
            {
                ret = easyModbusClient.WriteCoil(209, bValue);
            }
            return ret;
        }
        /// <summary>
        /// Meant to be polled: testInfo carries iWorkStatus and fProgressValue over from the
        /// previous call, and comparing against them is how the start and end of a test are found.
        /// A failed read leaves its field unchanged, and the method returns 1 either way.
        /// </summary>
        public override int GetTestInfo(ref TEST_PARAM testInfo)
        {
            int[] getData = easyModbusClient.ReadRegister(15, 1, byStructData);
            // Clearing first means the flag stays 1 for exactly one poll, because iWorkStatus is
            // set to 0 on the poll that raised it, so the finish check below cannot fire again on
            // the next one.
            if (testInfo.chTest[0].iRecordFlag == 1)
            {
                testInfo.chTest[0].iRecordFlag = 0;
            }
            if (getData != null && getData.Length != 0)
            {
                // Register 15 is the same register GetConfigInfo stores as pressureUnit, and
                // register 26 below is its leakageUnit.
                testInfo.iPressureUnit = (short)getData[0];
            }
            getData = easyModbusClient.ReadRegister(26, 1, byStructData);
            if (getData != null && getData.Length != 0)
            {
                testInfo.iLeakUnit = (short)getData[0];
            }
            getData = easyModbusClient.ReadRegister(60, 2, byStructData);
            if (getData != null && getData.Length != 0)
            {
                // Two registers form one float, and TwoUInt16ToFloat receives the second register
                // as its first argument.
                testInfo.chTest[0].fTestPressure = TwoUInt16ToFloat((ushort)getData[1], (ushort)getData[0]);
            }
            getData = easyModbusClient.ReadRegister(292, 2, byStructData);
            if (getData != null && getData.Length != 0)
            {
                testInfo.chTest[0].fLeakAmount = TwoUInt16ToFloat((ushort)getData[1], (ushort)getData[0]);
            }
            // Running coil 210, then the result coils 158 and 174; all three must read.
            bool[] outputs = easyModbusClient.ReadCoil(210, 1);
            bool[] okData = easyModbusClient.ReadCoil(158, 1);
            bool[] ngData = easyModbusClient.ReadCoil(174, 1);
            if (outputs != null && outputs.Length != 0 && okData != null && ngData != null)
            {
                // Finish edge: the test is not running now, a result coil is set, and iWorkStatus
                // is still 1 from the last poll. Example: poll N reads running, then poll N+1
                // reads stopped with coil 158 set, so poll N+1 raises the record flag and sets
                // progress to 100.
                if (!outputs[0])
                {
                    if (okData[0] || ngData[0])
                    {
                        if (testInfo.iWorkStatus == 1)
                        {
                            testInfo.chTest[0].iRecordFlag = 1;
                            testInfo.fProgressValue = 100;
                        }
                    }
                }
                // Start edge: running now but stopped last poll resets progress to 0. Each running
                // poll then adds 0.1, so progress counts polls, not elapsed time, and 500 running
                // polls give about 50.
                if (outputs[0])
                {
                    if (testInfo.iWorkStatus == 0)
                    {
                        testInfo.fProgressValue = 0;
                    }
                    testInfo.fProgressValue = testInfo.fProgressValue + 0.1f;
                }
                else if (testInfo.iWorkStatus == 0)
                {
                    // A test that ended in this poll keeps its 100.
                    testInfo.fProgressValue = 0;
                }
                // Saved only after both edge checks, since they compare against the previous
                // poll's value.
                testInfo.iWorkStatus = (short)(outputs[0] ? 1 : 0);
                // Coil 158 takes priority: 1 if it is set, otherwise 2 if coil 174 is set,
                // otherwise 0.
                if (okData[0])
                {
                    testInfo.chTest[0].ResultFlag = 1;
                }
                else if (ngData[0])
                {
                    testInfo.chTest[0].ResultFlag = 2;
                }
                else
                {
                    testInfo.chTest[0].ResultFlag = 0;
                }
            }
            // Capped at 100.
            testInfo.fProgressValue = Math.Min(100, testInfo.fProgressValue);
            return 1;
        }
        /// <summary>
        /// This reads registers 6 to 28 in one block. The times are stored in tenths, so a raw 35
        /// becomes 3.5.
        /// </summary>
        public override int GetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // Index i of getData is register 6 + i. The times are at 6 to 11, leakageUpperLimit at
            // 12 and 13, bypassTime at 14, pressureUnit at 15, leakageUnit at 26, and
            // fEquivalentVolume at 27 and 28.
            int[] getData = easyModbusClient.ReadRegister(6, 23, byStructData);
            if (getData != null && getData.Length != 0)
            {
                configInfo.inflationTime = getData[0] / 10f;
                configInfo.balanceTime = getData[1] / 10f;
                configInfo.testTime1 = getData[2] / 10f;
                configInfo.exhaustTime = getData[3] / 10f;
                configInfo.delayTime1 = getData[4] / 10f;
                configInfo.delayTime2 = getData[5] / 10f;
                configInfo.leakageUpperLimit = TwoUInt16ToFloat((ushort)getData[7], (ushort)getData[6]);
                configInfo.bypassTime = getData[8] / 10f;
                configInfo.pressureUnit = getData[9];
                configInfo.pressureUpperLimit = TwoUInt16ToFloat((ushort)getData[11], (ushort)getData[10]);
                configInfo.pressureLowerLimit = TwoUInt16ToFloat((ushort)getData[13], (ushort)getData[12]);
                configInfo.balanceUpperLimit = TwoUInt16ToFloat((ushort)getData[15], (ushort)getData[14]);
                configInfo.balanceLowerLimit = TwoUInt16ToFloat((ushort)getData[17], (ushort)getData[16]);
                configInfo.leakageLowerLimit = TwoUInt16ToFloat((ushort)getData[19], (ushort)getData[18]);
                configInfo.leakageUnit = getData[20];
                configInfo.fEquivalentVolume = TwoUInt16ToFloat((ushort)getData[22], (ushort)getData[21]);
                // Returns the number of registers read, and 0 when the read gives nothing.
                return getData.Length;
            }
            else
            {
                return 0;
            }
        }
        /// <summary>
        /// Times are scaled to tenths before the cast to int, so 2.7 s is written as 27. Read back,
        /// 27 returns 2.7.
        /// </summary>
        public override bool SetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // writeData follows the same index-to-register layout GetConfigInfo reads, so all 23
            // registers from 6 are rewritten in one call.
            int[] writeData = new int[23];
            // The cast truncates, so 2.75 s becomes 27.5 and is written as 27.
            writeData[0] = (int)(configInfo.inflationTime * 10);
            writeData[1] = (int)(configInfo.balanceTime * 10);
            writeData[2] = (int)(configInfo.testTime1 * 10);
            writeData[3] = (int)(configInfo.exhaustTime * 10);
            writeData[4] = (int)(configInfo.delayTime1 * 10);
            writeData[5] = (int)(configInfo.delayTime2 * 10);
            // BitConverter uses machine byte order; on a little-endian machine bytes 0 and 1 of
            // the float's bits go to the lower register and bytes 2 and 3 to the next.
            Byte[] byData = BitConverter.GetBytes(configInfo.leakageUpperLimit);
            writeData[6] = BitConverter.ToUInt16(byData, 0);
            writeData[7] = BitConverter.ToUInt16(byData, 2);
            writeData[8] = (int)(configInfo.bypassTime * 10);
            // Unit codes are written as they are, without scaling.
            writeData[9] = configInfo.pressureUnit;
            byData = BitConverter.GetBytes(configInfo.pressureUpperLimit);
            writeData[10] = BitConverter.ToUInt16(byData, 0);
            writeData[11] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.pressureLowerLimit);
            writeData[12] = BitConverter.ToUInt16(byData, 0);
            writeData[13] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.balanceUpperLimit);
            writeData[14] = BitConverter.ToUInt16(byData, 0);
            writeData[15] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.balanceLowerLimit);
            writeData[16] = BitConverter.ToUInt16(byData, 0);
            writeData[17] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.leakageLowerLimit);
            writeData[18] = BitConverter.ToUInt16(byData, 0);
            writeData[19] = BitConverter.ToUInt16(byData, 2);
            writeData[20] = configInfo.leakageUnit;
            byData = BitConverter.GetBytes(configInfo.fEquivalentVolume);
            writeData[21] = BitConverter.ToUInt16(byData, 0);
            writeData[22] = BitConverter.ToUInt16(byData, 2);
            return easyModbusClient.WriteRegister(6, writeData);
        }
        /// <summary>
        /// Returns -1 when register 603 cannot be read, and otherwise its raw value.
        /// </summary>
        public override int GetGroupId()
        {
            int[] getData = easyModbusClient.ReadRegister(603, 1, byStructData);
            if (getData != null && getData.Length != 0)
            {
                return getData[0];
            }
            return -1;
        }
        /// <summary>
        /// Writes iId alone to register 603, the register GetGroupId reads back.
        /// </summary>
        public override bool SetGroupId(int iId)
        {
            int[] setId = new int[1] { iId };
            return easyModbusClient.WriteRegister(603, setId);
        }
        /// <summary>
        /// Each coil is read on its own and turned into 1 or 0, and a failed read leaves that field
        /// as it was. Returns 1 even if every read fails.
        /// </summary>
        public override int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            bool[] bValue = easyModbusClient.ReadCoil(502, 1);
            if (bValue != null && bValue.Length != 0)
            {
                functionInfo.iRaster = (short)(bValue[0] ? 1 : 0);
            }
            bValue = easyModbusClient.ReadCoil(519, 1);
            if (bValue != null && bValue.Length >= 1)
            {
                functionInfo.iStartMode = (short)(bValue[0] ? 1 : 0);
            }
            bValue = easyModbusClient.ReadCoil(537, 1);
            if (bValue != null && bValue.Length >= 1)
            {
                functionInfo.iVolumeTest = (short)(bValue[0] ? 1 : 0);
            }
            bValue = easyModbusClient.ReadCoil(576, 1);
            if (bValue != null && bValue.Length >= 1)
            {
                functionInfo.iPressureMode = (short)(bValue[0] ? 1 : 0);
            }
            // Register 648 holds iModbusSlaveId, and the value is cast to short.
            int[] getData = easyModbusClient.ReadRegister(648, 1, byStructData);
            if (getData != null && getData.Length != 0)
            {
                functionInfo.iModbusSlaveId = (short)getData[0];
            }
            return 1;
        }
        /// <summary>
        /// Any failed coil or register write makes the result false.
        /// </summary>
        public override bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            // The non-short-circuit &= and the WriteRegister call placed before && bRet make every
            // one of the five writes run, even after an earlier one fails.
            bool[] bValue = new bool[1] { functionInfo.iRaster == 1 };
            bool bRet = easyModbusClient.WriteCoil(502, bValue);
            bValue[0] = functionInfo.iStartMode == 1;
            bRet &= easyModbusClient.WriteCoil(519, bValue);
            bValue[0] = functionInfo.iVolumeTest == 1;
            bRet &= easyModbusClient.WriteCoil(537, bValue);
            bValue[0] = functionInfo.iPressureMode == 1;
            bRet &= easyModbusClient.WriteCoil(576, bValue);
            int[] iValue = new int[1] { functionInfo.iModbusSlaveId };
            return easyModbusClient.WriteRegister(648, iValue) && bRet;
        }
        /// <summary>
        /// The coil values read here are thrown away; the method returns 0 when the read fails.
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
        /// Maps the client's write result to 1 for success and 0 for failure.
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
            // nLen is halved into a register count, so 10 reads 5 registers and an odd 7 reads 3.
            // The count read is returned, not the values.
            int[] getvalue = easyModbusClient.ReadRegister(nType, nLen / 2, byStructData);
            if (getvalue != null)
            {
                return getvalue.Length;
            }
            else
            {
                return 0;
            }
        }
        public override bool setRegister(int nType, int nLen, byte[] byData)
        {
            // A pass-through: nType, byData and nLen go to the client unchanged.
            return easyModbusClient.WriteRegister(nType, byData, nLen);
        }
    }
}
