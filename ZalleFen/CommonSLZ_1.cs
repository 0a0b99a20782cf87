using System;
using System.Linq;
using HslCommunication.ModBus;
using EasyModbus;

///气密型1通道处理
///

namespace ZalleFen
{
    /// <summary>
    /// Driver for the single-channel air-leak tester. Every value goes through the easymodbus
    /// client at fixed coil and register addresses, so the address numbers are the contract with
    /// the device.
    /// </summary>
    class CommonSLZ_1 : CommonBase
    {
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
        /// The device only reacts to a true pulse, so start and stop are separate coils (208 and
        /// 209) and both are written with true, never false.
        /// </summary>
        public override bool Start(bool bStart)
        {
            bool ret = false;
            bool[] valu = new bool[1] { true };
            if (bStart)
            {
                ret = easyModbusClient.WriteCoil(208, valu);
            }
            else
            {
                ret = easyModbusClient.WriteCoil(209, valu);
            }
            return ret;
        }
        public override int GetTestInfo(ref TEST_PARAM testInfo)
        {
            int[] IDList = easyModbusClient.ReadRegister(15, 1, byStructData);
            // The record flag is raised for one poll only: it is cleared here and set again below
            // only on the poll where the running coil drops while a result coil is on.
            if (testInfo.chTest[0].iRecordFlag == 1)
            {
                testInfo.chTest[0].iRecordFlag = 0;
            }
            if (IDList != null && IDList.Length != 0)
            {
                testInfo.iPressureUnit = (short)IDList[0];
            }
            IDList = easyModbusClient.ReadRegister(26, 1, byStructData);
            if (IDList != null && IDList.Length != 0)
            {
                testInfo.iLeakUnit = (short)IDList[0];
            }
            IDList = easyModbusClient.ReadRegister(60, 2, byStructData);
            if (IDList != null && IDList.Length != 0)
            {
                // The low word sits at the lower register and the high word at the next one, so
                // index 1 is passed first. SetConfigInfo splits floats in the same order.
                testInfo.chTest[0].fTestPressure = TwoUInt16ToFloat((ushort)IDList[1], (ushort)IDList[0]);
            }
            IDList = easyModbusClient.ReadRegister(292, 2, byStructData);
            if (IDList != null && IDList.Length != 0)
            {
                testInfo.chTest[0].fLeakAmount = TwoUInt16ToFloat((ushort)IDList[1], (ushort)IDList[0]);
            }
            // Running coil 210, then the result coils 158 and 174; all three must read.
            bool[] outputs = easyModbusClient.ReadCoil(210, 1);
            bool[] outputs1 = easyModbusClient.ReadCoil(158, 1);
            bool[] outputs2 = easyModbusClient.ReadCoil(174, 1);
            if (outputs != null && outputs.Length != 0 && outputs1 != null && outputs2 != null)
            {
                if (!outputs[0])
                {
                    // The running coil is off and a result is showing. That counts as a finished
                    // test only if the previous poll saw it running, so a stale result does not
                    // raise the record flag again.
                    if (outputs1[0] || outputs2[0])
                    {
                        if (testInfo.iWorkStatus == 1)
                        {
                            testInfo.chTest[0].iRecordFlag = 1;
                            testInfo.fProgressValue = 100;
                        }
                    }
                }
                if (outputs[0])
                {
                    // A test that has just started resets progress, then each poll adds 0.1.
                    // Progress therefore counts polls, not time: 1000 polls reach 100.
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
                // The work status must be stored after the checks above, because they compare
                // against the previous poll's value.
                testInfo.iWorkStatus = (short)(outputs[0] ? 1 : 0);
                // Coil 158 takes priority over 174. With both on, ResultFlag is 1.
                if (outputs1[0])
                {
                    testInfo.chTest[0].ResultFlag = 1;
                }
                else if (outputs2[0])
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
            // The index layout here must match the one in SetConfigInfo. Any change to one has to
            // be made in both.
            int[] IDList = easyModbusClient.ReadRegister(6, 23, byStructData);
            if (IDList != null && IDList.Length != 0)
            {
                configInfo.inflationTime = IDList[0] / 10f;
                configInfo.balanceTime = IDList[1] / 10f;
                configInfo.testTime1 = IDList[2] / 10f;
                configInfo.exhaustTime = IDList[3] / 10f;
                configInfo.delayTime1 = IDList[4] / 10f;
                configInfo.delayTime2 = IDList[5] / 10f;
                configInfo.leakageUpperLimit = TwoUInt16ToFloat((ushort)IDList[7], (ushort)IDList[6]);
                configInfo.bypassTime = IDList[8] / 10f;
                configInfo.pressureUnit = IDList[9];
                configInfo.pressureUpperLimit = TwoUInt16ToFloat((ushort)IDList[11], (ushort)IDList[10]);
                configInfo.pressureLowerLimit = TwoUInt16ToFloat((ushort)IDList[13], (ushort)IDList[12]);
                configInfo.balanceUpperLimit = TwoUInt16ToFloat((ushort)IDList[15], (ushort)IDList[14]);
                configInfo.balanceLowerLimit = TwoUInt16ToFloat((ushort)IDList[17], (ushort)IDList[16]);
                configInfo.leakageLowerLimit = TwoUInt16ToFloat((ushort)IDList[19], (ushort)IDList[18]);
                configInfo.leakageUnit = IDList[20];
                configInfo.fEquivalentVolume = TwoUInt16ToFloat((ushort)IDList[22], (ushort)IDList[21]);
                return IDList.Length;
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
            int[] IDList = new int[23];
            IDList[0] = (int)(configInfo.inflationTime * 10);
            IDList[1] = (int)(configInfo.balanceTime * 10);
            IDList[2] = (int)(configInfo.testTime1 * 10);
            IDList[3] = (int)(configInfo.exhaustTime * 10);
            IDList[4] = (int)(configInfo.delayTime1 * 10);
            IDList[5] = (int)(configInfo.delayTime2 * 10);
            // BitConverter uses the machine's byte order. On little-endian hardware, bytes 0-1 are
            // the low word, which goes to the lower register to match TwoUInt16ToFloat.
            Byte[] data1 = BitConverter.GetBytes(configInfo.leakageUpperLimit);
            IDList[6] = BitConverter.ToUInt16(data1, 0);
            IDList[7] = BitConverter.ToUInt16(data1, 2);
            IDList[8] = (int)(configInfo.bypassTime * 10);
            IDList[9] = configInfo.pressureUnit;
            data1 = BitConverter.GetBytes(configInfo.pressureUpperLimit);
            IDList[10] = BitConverter.ToUInt16(data1, 0);
            IDList[11] = BitConverter.ToUInt16(data1, 2);
            data1 = BitConverter.GetBytes(configInfo.pressureLowerLimit);
            IDList[12] = BitConverter.ToUInt16(data1, 0);
            IDList[13] = BitConverter.ToUInt16(data1, 2);
            data1 = BitConverter.GetBytes(configInfo.balanceUpperLimit);
            IDList[14] = BitConverter.ToUInt16(data1, 0);
            IDList[15] = BitConverter.ToUInt16(data1, 2);
            data1 = BitConverter.GetBytes(configInfo.balanceLowerLimit);
            IDList[16] = BitConverter.ToUInt16(data1, 0);
            IDList[17] = BitConverter.ToUInt16(data1, 2);
            data1 = BitConverter.GetBytes(configInfo.leakageLowerLimit);
            IDList[18] = BitConverter.ToUInt16(data1, 0);
            IDList[19] = BitConverter.ToUInt16(data1, 2);
            IDList[20] = configInfo.leakageUnit;
            data1 = BitConverter.GetBytes(configInfo.fEquivalentVolume);
            IDList[21] = BitConverter.ToUInt16(data1, 0);
            IDList[22] = BitConverter.ToUInt16(data1, 2);
            return easyModbusClient.WriteRegister(6, IDList);
        }
        /// <summary>
        /// Returns -1 when the read fails, so callers can tell a failure apart from a group number
        /// of 0.
        /// </summary>
        public override int GetGroupId()
        {
            int[] IDList = easyModbusClient.ReadRegister(603, 1, byStructData);
            if (IDList != null && IDList.Length != 0)
            {
                return IDList[0];
            }
            return -1;
        }
        public override bool SetGroupId(int iId)
        {
            int[] IDList = new int[1] { iId };
            return easyModbusClient.WriteRegister(603, IDList);
        }
        /// <summary>
        /// A failed read leaves that field of functionInfo unchanged. The method returns 1 even
        /// when every read failed.
        /// </summary>
        public override int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            bool[] IDList = easyModbusClient.ReadCoil(502, 1);
            if (IDList != null && IDList.Length != 0)
            {
                functionInfo.iRaster = (short)(IDList[0] ? 1 : 0);
            }
            IDList = easyModbusClient.ReadCoil(519, 1);
            if (IDList != null && IDList.Length >= 1)
            {
                functionInfo.iStartMode = (short)(IDList[0] ? 1 : 0);
            }
            IDList = easyModbusClient.ReadCoil(537, 1);
            if (IDList != null && IDList.Length >= 1)
            {
                functionInfo.iVolumeTest = (short)(IDList[0] ? 1 : 0);
            }
            IDList = easyModbusClient.ReadCoil(576, 1);
            if (IDList != null && IDList.Length >= 1)
            {
                functionInfo.iPressureMode = (short)(IDList[0] ? 1 : 0);
            }
            int[] outputs = easyModbusClient.ReadRegister(648, 1, byStructData);
            if (outputs != null && outputs.Length != 0)
            {
                functionInfo.iModbusSlaveId = (short)outputs[0];
            }
            return 1;
        }
        /// <summary>
        /// Any failed coil or register write makes the result false.
        /// </summary>
        public override bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            bool[] valu = new bool[1] { functionInfo.iRaster == 1 ? true : false };
            bool bRet = easyModbusClient.WriteCoil(502, valu);
            valu[0] = functionInfo.iStartMode == 1 ? true : false;
            bRet &= easyModbusClient.WriteCoil(519, valu);
            valu[0] = functionInfo.iVolumeTest == 1 ? true : false;
            bRet &= easyModbusClient.WriteCoil(537, valu);
            valu[0] = functionInfo.iPressureMode == 1 ? true : false;
            bRet &= easyModbusClient.WriteCoil(576, valu);
            int[] valu1 = new int[1] { functionInfo.iModbusSlaveId };
            return easyModbusClient.WriteRegister(648, valu1) && bRet;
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
        public override int setCoil(int nType, bool[] bValue)
        {
            if (!easyModbusClient.WriteCoil(nType, bValue))
            {
                return 0;
            }
            return 1;
        }
        /// <summary>
        /// nLen is a byte count and each register is two bytes, so 8 bytes reads 4 registers. An
        /// odd length drops the last byte.
        /// </summary>
        public override int getRegister(int nType, int nLen)
        {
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
            return easyModbusClient.WriteRegister(nType, byData, nLen);
        }
    }
}
