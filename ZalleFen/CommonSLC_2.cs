/*
 * Drives a two-channel device over Modbus through single registers and coils rather than struct
 * blocks. GetTestInfo works as a poll. It reads the units and the per-channel pressure, leak and
 * differential-pressure floats, then the running, OK and NG coils. It depends on the iWorkStatus,
 * fProgressValue and record flags left in testInfo by the previous call, so the same TEST_PARAM
 * should be passed each time. Config, function and channel settings each sit at fixed addresses,
 * with times stored in tenths and each float split over two registers.
 */
using HslCommunication;
using HslCommunication.ModBus;
using System;
using System.Linq;
using System.Text;

namespace ZalleFen
{
    class CommonSLC_2 : CommonBase
    {
        public CommonSLC_2(int nType):base(nType)
        {
            // Receive buffer for register reads. Nothing here decodes it as a struct; values are
            // taken from the returned arrays instead.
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
        /// Start and stop are separate coils, 0x00D2 and 0x00D3, each written true.
        /// </summary>
        public override bool Start(bool bStart)
        {
            bool bRet = false;
            bool[] bValue = { true };
            if (bStart)
            {
                bRet = easyModbusClient.WriteCoil(0x00D2, bValue);
            }
            else
            {
                bRet = easyModbusClient.WriteCoil(0x00D3, bValue);
            }
            return bRet;
        }
        /// <summary>
        /// Each block is read on its own, so a failed read leaves just its fields as they were. The
        /// result is 1 in every case, so it does not signal failure.
        /// </summary>
        public override int GetTestInfo(ref TEST_PARAM testInfo)
        {
            // A record flag stays set for only one poll. Once any channel has reported, the flags
            // are cleared together.
            if (testInfo.chTest.Any(ch => ch.iRecordFlag == 1))
            {
                testInfo.chTest[0].iRecordFlag = 0;
                testInfo.chTest[1].iRecordFlag = 0;
            }
            //单位数据获取
            int[] getData = easyModbusClient.ReadRegister(0x000B, 2, byStructData);
            if (getData != null && getData.Length > 0)
            {
                testInfo.iPressureUnit = (short)getData[0];
                testInfo.iLeakUnit = (short)getData[1];
            }
            //测试压力数据获取
            getData = easyModbusClient.ReadRegister(0x00B4, 4, byStructData);
            if (getData != null && getData.Length > 0)
            {
                testInfo.chTest[0].fTestPressure = TwoUInt16ToFloat((ushort)getData[1], (ushort)getData[0]);
                testInfo.chTest[1].fTestPressure = TwoUInt16ToFloat((ushort)getData[3], (ushort)getData[2]);
            }
            //测试泄漏量数据获取
            getData = easyModbusClient.ReadRegister(0x00BE, 4, byStructData);
            if (getData != null && getData.Length > 0)
            {
                testInfo.chTest[0].fLeakAmount = TwoUInt16ToFloat((ushort)getData[1], (ushort)getData[0]);
                testInfo.chTest[1].fLeakAmount = TwoUInt16ToFloat((ushort)getData[3], (ushort)getData[2]);
            }
            //测试压差数据获取
            getData = easyModbusClient.ReadRegister(0x00AA, 4, byStructData);
            if (getData != null && getData.Length > 0)
            {
                testInfo.chTest[0].fTestDiffPressure = TwoUInt16ToFloat((ushort)getData[1], (ushort)getData[0]);
                testInfo.chTest[1].fTestDiffPressure = TwoUInt16ToFloat((ushort)getData[3], (ushort)getData[2]);
            }
            //工作状态
            bool[] bData = easyModbusClient.ReadCoil(0x00D4, 1);
            bool[] okData = easyModbusClient.ReadCoil(0x003C, 2);
            bool[] ngData = easyModbusClient.ReadCoil(0x0040, 2);
            // If any of the three coil reads fails, status, progress and results are all left as
            // they were.
            if (bData != null && bData.Length > 0 && okData != null && ngData != null)
            {
                // This loop must run before iWorkStatus is updated. It catches the poll where
                // running has become false while the stored status is still 1. A channel showing
                // OK or NG then gets its record flag, and progress jumps to 100.
                for (int i = 0; i < 2; i++)
                {
                    if (bData[0] == false)
                    {
                        if (okData[i] == true || ngData[i] == true)
                        {
                            if (testInfo.iWorkStatus == 1)
                            {
                                testInfo.chTest[i].iRecordFlag = 1;
                                testInfo.fProgressValue = 100;
                            }
                        }
                    }
                }
                // On the first running poll (stored status 0) progress restarts from 0, then grows
                // by 0.1 per poll. The first poll gives 0.1 and the tenth about 1.0, and the cap
                // of 100 is reached after roughly 1000 polls.
                if (bData[0])
                {
                    if (testInfo.iWorkStatus == 0)
                    {
                        testInfo.fProgressValue = 0;
                    }
                    testInfo.fProgressValue += 0.1f;
                }
                else if (testInfo.iWorkStatus == 0)
                {
                    // A test that ended in this poll keeps its 100.
                    testInfo.fProgressValue = 0;
                }
                // Stored only now, so the checks above compared against the previous poll's
                // status.
                testInfo.iWorkStatus = (short)(bData[0] ? 1 : 0);

                // OK wins when both coils are set: 1 for OK, 2 for NG, 0 for neither.
                for (int i = 0; i < 2; i++)
                {
                    if (okData[i])
                    {
                        testInfo.chTest[i].ResultFlag = 1;
                    }
                    else if (ngData[i])
                    {
                        testInfo.chTest[i].ResultFlag = 2;
                    }
                    else
                    {
                        testInfo.chTest[i].ResultFlag = 0;
                    }
                }
            }
            // Clamped to at most 100.
            testInfo.fProgressValue = Math.Min(100, testInfo.fProgressValue);
            return 1;
        }
        public override int GetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // 21 registers from 0x0006: five times, two units, then seven floats in pairs [7]-[8]
            // through [19]-[20]. A failed read leaves configInfo unchanged and returns 0.
            int[] getData = easyModbusClient.ReadRegister(0x0006, 21, byStructData);
            if (getData != null && getData.Length > 0)
            {
                // The device keeps times in tenths, so 25 reads as 2.5.
                configInfo.inflationTime = getData[0] / 10f;
                configInfo.balanceTime = getData[1] / 10f;
                configInfo.testTime1 = getData[2] / 10f;
                configInfo.exhaustTime = getData[3] / 10f;
                configInfo.delayTime1 = getData[4] / 10f;
                // Unit codes are copied as raw numbers.
                configInfo.pressureUnit = getData[5];
                configInfo.leakageUnit = getData[6];
                // The higher-address register of each pair goes first, as in GetTestInfo.
                configInfo.fEquivalentVolume = TwoUInt16ToFloat((ushort)getData[8], (ushort)getData[7]);
                configInfo.pressureUpperLimit = TwoUInt16ToFloat((ushort)getData[10], (ushort)getData[9]);
                configInfo.pressureLowerLimit = TwoUInt16ToFloat((ushort)getData[12], (ushort)getData[11]);
                configInfo.balanceUpperLimit = TwoUInt16ToFloat((ushort)getData[14], (ushort)getData[13]);
                configInfo.balanceLowerLimit = TwoUInt16ToFloat((ushort)getData[16], (ushort)getData[15]);
                configInfo.leakageUpperLimit = TwoUInt16ToFloat((ushort)getData[18], (ushort)getData[17]);
                configInfo.leakageLowerLimit = TwoUInt16ToFloat((ushort)getData[20], (ushort)getData[19]);
                return getData.Length;
            }
            return 0;
        }
        public override bool SetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // Same 21-register layout as GetConfigInfo.
            int[] writeData = new int[21];
            // Times are scaled to tenths before the cast to int, so 2.7 is written as 27.
            writeData[0] = (int)(configInfo.inflationTime * 10);
            // The cast truncates, so anything below a tenth is dropped: 2.75 becomes 27.5 and is
            // written as 27.
            writeData[1] = (int)(configInfo.balanceTime * 10);
            writeData[2] = (int)(configInfo.testTime1 * 10);
            writeData[3] = (int)(configInfo.exhaustTime * 10);
            writeData[4] = (int)(configInfo.delayTime1 * 10);
            writeData[5] = configInfo.pressureUnit;
            writeData[6] = configInfo.leakageUnit;
            // Each float is split through its bytes. On a little-endian host, offset 0 gives the
            // low 16 bits, which go to the lower register of the pair, and offset 2 the high 16
            // bits.
            byte[] byData = BitConverter.GetBytes(configInfo.fEquivalentVolume);
            writeData[7] = BitConverter.ToUInt16(byData, 0);
            writeData[8] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.pressureUpperLimit);
            writeData[9] = BitConverter.ToUInt16(byData, 0);
            writeData[10] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.pressureLowerLimit);
            writeData[11] = BitConverter.ToUInt16(byData, 0);
            writeData[12] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.balanceUpperLimit);
            writeData[13] = BitConverter.ToUInt16(byData, 0);
            writeData[14] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.balanceLowerLimit);
            writeData[15] = BitConverter.ToUInt16(byData, 0);
            writeData[16] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.leakageUpperLimit);
            writeData[17] = BitConverter.ToUInt16(byData, 0);
            writeData[18] = BitConverter.ToUInt16(byData, 2);
            byData = BitConverter.GetBytes(configInfo.leakageLowerLimit);
            writeData[19] = BitConverter.ToUInt16(byData, 0);
            writeData[20] = BitConverter.ToUInt16(byData, 2);
            // 6 is the same start address as the 0x0006 read.
            return easyModbusClient.WriteRegister(6, writeData);
        }
        public override int GetGroupId()
        {
            // Group id is at 0x025B; -1 marks a failed read.
            int[] getData = easyModbusClient.ReadRegister(0x025B, 1, byStructData);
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
            return easyModbusClient.WriteRegister(0x025B, setId);
        }
        public override int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            // Four coils from 0x01F5 are read, but only two are used: index 0 for raster and index
            // 2, coil 0x01F7, for volume test.
            bool[] bValue = easyModbusClient.ReadCoil(0x01F5, 4);
            if (bValue != null && bValue.Length > 0)
            {
                functionInfo.iRaster = (short)(bValue[0]?1:0);
                functionInfo.iVolumeTest = (short)(bValue[2]?1:0);
            }
            // Each later setting is also read on its own; a failed read leaves that field as it
            // was, and the method still returns 1.
            bValue = easyModbusClient.ReadCoil(0x0208, 1);
            if (bValue != null && bValue.Length >= 1)
            {
                functionInfo.iStartMode = (short)(bValue[0]?1:0);
            }
            int[] iValue = easyModbusClient.ReadRegister(0x02E0, 1, byStructData);
            if (iValue != null && iValue.Length >= 1)
            {
                functionInfo.iPressureMode = (short)iValue[0];
            }
            iValue = easyModbusClient.ReadRegister(0x012A, 1, byStructData);
            if (iValue!=null && iValue.Length>0)
            {
                functionInfo.iModbusSlaveId = (short)iValue[0];
            }
            return 1;
        }
        /// <summary>
        /// Each setting is written separately, and any failed write makes the result false. The
        /// volume test goes to 0x01F7, matching index 2 of the read.
        /// </summary>
        public override bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            bool[] bValue = new bool[1];
            bValue[0] = functionInfo.iRaster == 1;
            bool bRet = easyModbusClient.WriteCoil(0x01F5, bValue);
            bValue[0] = functionInfo.iStartMode == 1;
            // &= on bool does not short-circuit, so every write is attempted even after an earlier
            // one fails.
            bRet &= easyModbusClient.WriteCoil(0x0208, bValue);
            bValue[0] = functionInfo.iVolumeTest == 1;
            bRet &= easyModbusClient.WriteCoil(0x01F7, bValue);
            int[] iValue = new int[1];
            iValue[0] = functionInfo.iPressureMode;
            bRet &= easyModbusClient.WriteRegister(0x02E0, iValue);

            iValue[0] = functionInfo.iModbusSlaveId;
            bRet &= easyModbusClient.WriteRegister(0x012A, iValue);
            return bRet; 
        }
        public override bool[] GetChannel()
        {
            // Two coils from 0x0211. A failed or shorter read gives null.
            bool[] bValue = easyModbusClient.ReadCoil(0x0211, 2);
            if (bValue != null && bValue.Length >= 2)
            {
                return bValue;
            }
            return null;
        }
        public override bool SetChannel(bool[] bChannel)
        {
            // Writes as many coils as bChannel holds, starting at 0x0211.
            return easyModbusClient.WriteCoil(0x0211, bChannel);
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
        public override int setCoil(int nType, bool[] bValue)
        {
            // A failed write gives 0 and a successful one 1.
            if (!easyModbusClient.WriteCoil(nType, bValue))
            {
                return 0;
            }
            return 1;
        }
        public override int getRegister(int nType, int nLen)
        {
            // nLen counts bytes and is halved to registers. The values stay in byStructData and
            // only the count is returned.
            int[] getData = easyModbusClient.ReadRegister(nType, nLen / 2, byStructData);
            if (getData != null)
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
