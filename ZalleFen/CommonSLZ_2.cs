/*
 * Drives a two-channel leak tester over Modbus. It uses the same coil and register map as the
 * single-channel class for start and stop, config, group id and function settings, and adds
 * channel selection coils from 529. GetTestInfo reads two floats each for pressure and leak, and
 * sets record flags and results for chTest[0] and chTest[1]. Progress is computed from wall-clock
 * time: each poll first calls GetTestTime to cache the raw phase times and the current time in
 * fields, and a start edge stores startTime. So the class keeps its own state between polls
 * alongside testInfo.
 */
using System;
using System.Linq;
using HslCommunication.ModBus;
using EasyModbus;

///气密型2通道处理
///
namespace ZalleFen
{
    class CommonSLZ_2 : CommonBase
    {
        /// <summary>
        /// The phase times below hold raw register values in tenths of a second, not seconds.
        /// GetConfigInfo divides by 10, but GetTestTime does not.
        /// </summary>
        private float delayTime1 = 0;//预延时

        private float delayTime2 = 0;//补气延时

        private float inflationTime = 0;//充气时间
        private float balanceTime = 0;//平衡时间
        private float testTime = 0; //泄漏时间
        private float exhaustTime = 0;//排气时间

        /// <summary>
        /// The sum of the inflation, balance and leak times in tenths; exhaust and both delays are
        /// left out.
        /// </summary>
        private float totalTime = 0;//总时间

        /// <summary>
        /// Both are Unix milliseconds: curTime is refreshed on every poll, and startTime only when
        /// a test starts.
        /// </summary>
        private long curTime = 0;
        private long startTime = 0;
        public CommonSLZ_2(int nType) : base(nType)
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
        /// Reads registers 6 to 11, the same times GetConfigInfo reads. If the read fails, the
        /// previous values and totalTime stay. curTime is updated either way, and the method always
        /// returns true.
        /// </summary>
        private bool GetTestTime()
        {
            int[] getData = easyModbusClient.ReadRegister(6, 6, byStructData);
            if (getData != null && getData.Length != 0)
            {
                inflationTime = getData[0];
                balanceTime = getData[1];
                testTime = getData[2];
                exhaustTime = getData[3];
                delayTime1 = getData[4];
                delayTime2 = getData[5];

                totalTime = inflationTime + balanceTime + testTime ;
            }
            
            curTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            return true;
        } 

        public override int GetTestInfo(ref TEST_PARAM testInfo)
        {
            // Runs first so that curTime and totalTime are current for the progress step below.
            GetTestTime();
            int[] getData = easyModbusClient.ReadRegister(15, 1, byStructData);
            if (getData != null && getData.Length != 0)
            {
                testInfo.iPressureUnit = (short)getData[0];
            }
            getData = easyModbusClient.ReadRegister(26, 1, byStructData);
            if (getData != null && getData.Length != 0)
            {
                testInfo.iLeakUnit = (short)getData[0];
            }
            // Registers 78 to 81 hold one float per channel, two registers each. The leak amounts
            // follow the same way at 292 to 295.
            getData = easyModbusClient.ReadRegister(78, 4, byStructData);
            if (getData != null && getData.Length != 0)
            {
                testInfo.chTest[0].fTestPressure = TwoUInt16ToFloat((ushort)getData[1], (ushort)getData[0]);
                testInfo.chTest[1].fTestPressure = TwoUInt16ToFloat((ushort)getData[3], (ushort)getData[2]);
            }
            getData = easyModbusClient.ReadRegister(292, 4, byStructData);
            if (getData != null && getData.Length != 0)
            {
                testInfo.chTest[0].fLeakAmount = TwoUInt16ToFloat((ushort)getData[1], (ushort)getData[0]);
                testInfo.chTest[1].fLeakAmount = TwoUInt16ToFloat((ushort)getData[3], (ushort)getData[2]);
            }
            bool[] outputs = easyModbusClient.ReadCoil(210, 1);
            // Two coils per channel: 158/159 are the first result per channel and 174/175 the
            // second. All three reads must succeed.
            bool[] okData = easyModbusClient.ReadCoil(158, 2);
            bool[] ngData = easyModbusClient.ReadCoil(174, 2);
            if (outputs != null && outputs.Length != 0 && okData != null && ngData != null)
            {
                // outputs[0] is one running coil shared by both channels, while the result coils
                // are per channel, so either channel finishing sets progress to 100.
                for (int i = 0; i < 2; i++)
                {
                    if (!outputs[0])
                    {
                        if (okData[i] || ngData[i])
                        {
                            if (testInfo.iWorkStatus == 1)
                            {
                                testInfo.chTest[i].iRecordFlag = 1;
                                testInfo.fProgressValue = 100;
                            }
                        }
                    }

                }
                if (outputs[0])
                {
                    if (testInfo.iWorkStatus == 0)
                    {
                        // startTime is taken only on the first running poll after a stopped one.
                        startTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                    }
                    // Milliseconds divided by tenths of a second gives a percentage. With
                    // totalTime 100 (10 s) and 5000 ms elapsed, 5000 / 100 = 50.
                    testInfo.fProgressValue = (curTime - startTime)/totalTime;
                }
                else if (testInfo.iWorkStatus == 0)
                {
                    // A test that ended in this poll keeps its 100.
                    testInfo.fProgressValue = 0;
                }
                // Stored after the edge checks, which compare against the previous poll.
                testInfo.iWorkStatus = (short)(outputs[0] ? 1 : 0);
                // The same priority holds per channel: 1 if coil 158 + i is set, otherwise 2 if
                // coil 174 + i is set, otherwise 0.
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

            // The int cast drops the fraction before capping, so 57.9 becomes 57 and anything
            // above 100 becomes 100. This also runs when the coil reads failed.
            testInfo.fProgressValue = (short)Math.Min(100, (int)testInfo.fProgressValue);

            return 1;
        }

        public override int GetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // The register block layout is the same as in CommonSLZ_1. The times are in tenths.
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
        /// This uses the same tenths encoding as CommonSLZ_1, scaled before the cast, so 2.7 s is
        /// written as 27.
        /// </summary>
        public override bool SetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // The order matches GetConfigInfo, and each float is split into two 16-bit halves in
            // BitConverter's byte order. The times are truncated after scaling, so 2.75 is written
            // as 27.
            int[] writeData = new int[23];
            writeData[0] = (int)(configInfo.inflationTime * 10);
            writeData[1] = (int)(configInfo.balanceTime * 10);
            writeData[2] = (int)(configInfo.testTime1 * 10);
            writeData[3] = (int)(configInfo.exhaustTime * 10);
            writeData[4] = (int)(configInfo.delayTime1 * 10);
            writeData[5] = (int)(configInfo.delayTime2 * 10);
            Byte[] byData = BitConverter.GetBytes(configInfo.leakageUpperLimit);
            writeData[6] = BitConverter.ToUInt16(byData, 0);
            writeData[7] = BitConverter.ToUInt16(byData, 2);
            writeData[8] = (int)(configInfo.bypassTime * 10);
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
        public override int GetGroupId()
        {
            // -1 means the read of register 603 failed, and otherwise the raw register value is
            // returned.
            int[] getData = easyModbusClient.ReadRegister(603, 1, byStructData);
            if (getData != null && getData.Length != 0)
            {
                return getData[0];
            }
            return -1;
        }
        public override bool SetGroupId(int iId)
        {
            int[] setId = new int[1] { iId };
            return easyModbusClient.WriteRegister(603, setId);
        }

        /// <summary>
        /// A failed coil or register read leaves its field unchanged, and the result is 1
        /// regardless.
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
            int[] getData = easyModbusClient.ReadRegister(648, 1, byStructData);
            if (getData != null && getData.Length != 0)
            {
                functionInfo.iModbusSlaveId = (short)getData[0];
            }
            return 1;
        }
        /// <summary>
        /// All five writes are attempted, because &amp;= does not short-circuit and WriteRegister
        /// runs before &amp;&amp; bRet. The result is false if any one of them fails.
        /// </summary>
        public override bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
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
        /// Reads coils 529 and 530, one per channel. Returns null when the read fails or gives
        /// fewer than two values.
        /// </summary>
        public override bool[] GetChannel()
        {
            bool[] outputs = easyModbusClient.ReadCoil(529, 2);
            if (outputs != null && outputs.Length >= 2)
            {
                return outputs;
            }
            return null;
        }
        /// <summary>
        /// Writes bChannel from coil 529 as given, which is the start address GetChannel reads.
        /// </summary>
        public override bool SetChannel(bool[] bChannel)
        {
            return easyModbusClient.WriteCoil(529, bChannel);
        }
        /// <summary>
        /// Only reports whether the read returned data: 1 when it did, 0 when it returned null. The
        /// coil values are dropped.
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
        /// nLen is halved into a register count, so 9 reads 4 registers. The number of values that
        /// came back is returned, or 0 when the read fails.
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
        /// <summary>
        /// A pass-through: nType, byData and nLen go to the client unchanged.
        /// </summary>
        public override bool setRegister(int nType, int nLen, byte[] byData)
        {
            return easyModbusClient.WriteRegister(nType, byData, nLen);
        }
    }
}
