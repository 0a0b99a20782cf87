/*
 * Drives an LL28 tester over Modbus RTU framed on TCP. Reads go through Modbusread, which stores
 * each register in ReadData at its own address, so every field is looked up by register number;
 * writes go to the client directly with string addresses. GetTestInfo first calls GetTestTime to
 * refresh the phase durations and the clock, then reads the status block and derives progress from
 * the time since status 2 was entered. The client exists only between Open and Close, and
 * operateResult holds the outcome of whichever call ran last.
 */
using HslCommunication;
using HslCommunication.ModBus;
using FENRIVIO;
using System;
using System.Linq;
using System.Text;

namespace ZalleFen
{
    /// <summary>
    /// LL28 model using HslCommunication's Modbus RTU over TCP. Progress is estimated from
    /// wall-clock time.
    /// </summary>
    internal class CommonLL28 : CommonBase
    {
        /// <summary>
        /// Built in Open and nulled in Close; until Open runs, Start and the write methods have no
        /// client to call.
        /// </summary>
        private ModbusRtuOverTcp modbusClient;

        /// <summary>
        /// Overwritten by each read or write, so its IsSuccess is checked right after the call that
        /// set it.
        /// </summary>
        private OperateResult operateResult;

        /// <summary>
        /// These six durations hold raw register values, unlike GetConfigInfo, which divides them
        /// by 10.
        /// </summary>
        private float delayTime1;

        private float delayTime2;

        private float inflationTime;

        private float balanceTime;

        private float testTime;

        private float exhaustTime;

        /// <summary>
        /// Progress divisor; it stays 0 until a GetTestTime read succeeds.
        /// </summary>
        private float totalTime;

        /// <summary>
        /// Unix milliseconds of the latest poll; elapsed time is this minus startTime.
        /// </summary>
        private long curTime;

        /// <summary>
        /// Unix milliseconds; stays 0 until a poll sees status 2 being entered.
        /// </summary>
        private long startTime;

        /// <summary>
        /// Indexed by register address, one for each device, so that two LL28 channels polled at
        /// once keep their values apart.
        /// </summary>
        private ushort[] ReadData = new ushort[3000];
        
        /// <summary>
        /// No client or buffer is made here; Open builds the client.
        /// </summary>
        public CommonLL28(int nType) : base(nType)
        {

        }

        public override bool Open()
        {
            bool ret = false;

            // An existing client is reused, so a changed IP, port or station id applies only after
            // Close clears it.
            if (this.modbusClient == null)
            {
                // Convert.ToByte throws when the station id is outside 0..255.
                this.modbusClient = new ModbusRtuOverTcp(this.strIP, this.iPort, Convert.ToByte(this.iStationId));
            }

            // ConnectServer runs on every Open, whether the client is new or reused.
            if (this.modbusClient.ConnectServer().IsSuccess)
            {
                ret = true;
            }

            return ret;
        }

        public override void Close()
        {
            if (this.modbusClient != null)
            {
                this.modbusClient.ConnectClose();
                // Clearing the field makes the next Open build a new client.
                this.modbusClient = null;
            }
        }

        public override bool Start(bool bStart)
        {
            if (bStart)
            {
                // Start and stop are separate coils at addresses "0" and "1", each pulsed with
                // true.
                this.operateResult = this.modbusClient.Write("0", true);
            }
            else
            {
                this.operateResult = this.modbusClient.Write("1", true);
            }


            return this.operateResult.IsSuccess;
        }


        /// <summary>
        /// Loads phase durations for the progress estimate and stamps the current time even when
        /// the read fails.
        /// </summary>
        private bool GetTestTime()
        {
            // Seven registers, 1006 to 1012, land at those indexes of ReadData; 1010 is read but
            // not used here.
            this.operateResult = this.Modbusread(1006, 7, ReadData);
            if (this.operateResult.IsSuccess)
            {
                // Casting through short makes register values above 32767 negative, e.g. 65535
                // becomes -1.
                this.inflationTime = (short)ReadData[1006];
                this.balanceTime = (short)ReadData[1007];
                this.testTime = (short)ReadData[1008];
                this.exhaustTime = (short)ReadData[1009];
                this.delayTime1 = (short)ReadData[1011];
                this.delayTime2 = (short)ReadData[1012];
                // Exhaust and delay times are not part of the total used for progress.
                this.totalTime = this.inflationTime + this.balanceTime + this.testTime;
            }

            this.curTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
            return this.operateResult.IsSuccess;
        }

        public override int GetTestInfo(ref TEST_PARAM testInfo)
        {
            // Its return is ignored; after a failed read the durations from the last good read
            // still apply.
            this.GetTestTime();
            // Registers 1027 to 1051; the status is at 1034 and the result flag at 1041.
            this.operateResult = this.Modbusread(1027, 25, ReadData);
            if (this.operateResult.IsSuccess)
            {
                testInfo.iPressureUnit = (short)ReadData[1027];
                testInfo.iLeakUnit = (short)ReadData[1028];
                testInfo.chTest[0].ResultFlag = (short)ReadData[1041];
                // Each float passes the higher address as the high half, e.g. 1039 high and 1038
                // low.
                testInfo.chTest[0].fLeakAmount = CommonBase.TwoUInt16ToFloat(ReadData[1039], ReadData[1038]);
                testInfo.chTest[0].fTestPressure = CommonBase.TwoUInt16ToFloat(ReadData[1049], ReadData[1048]);
                testInfo.chTest[0].fTestDiffPressure = CommonBase.TwoUInt16ToFloat(ReadData[1051], ReadData[1050]);
           
                // Status 2 marks the start of a run, and startTime is reset only on entering that
                // state.
                if (ReadData[1034] == 2 && ReadData[1034] != testInfo.iWorkStatus)
                {
                    this.startTime = DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
                }
            
                // Running with no result yet. For example, 3000 ms after status 2 with raw times
                // 10, 20 and 30 (total 60) gives 50.
                if (ReadData[1034] != 0 && ReadData[1041] == 0)
                {    
                    // Elapsed milliseconds divided by the total of the raw register times. A total
                    // of 0 gives infinity, which the cap below limits to 100.
                    testInfo.fProgressValue = (this.curTime - this.startTime) / (this.totalTime);
                }
                else if (ReadData[1034] != 0 && ReadData[1041] != 0)
                {
                    testInfo.fProgressValue = 100.0f;
                }
                else if (ReadData[1034] == 0)
                {
                    testInfo.fProgressValue = 0.0f;
                }
            
                // Entering status 5 with a nonzero result marks a finished test to record.
                if (ReadData[1034] == 5 && ReadData[1041] != 0 && ReadData[1034] != testInfo.iWorkStatus)
                {
                    testInfo.chTest[0].iRecordFlag = 1;
                    testInfo.fProgressValue = 100.0f;
                    // Printed to the console once for each newly flagged result.
                    System.Console.WriteLine("IP=" + this.strIP + "; RecordFlag =" + testInfo.chTest[0].iRecordFlag.ToString());
                }
            
                // The status is saved after the comparisons, which need the previous value.
                testInfo.iWorkStatus = (short)ReadData[1034];
                // Capped at 100 and truncated through short to a whole number.
                testInfo.fProgressValue = (short)Math.Min(100, testInfo.fProgressValue);

                // Returns 1 for any successful read, whatever the status.
                return 1;
            }

            return 0;
        }

        public override int GetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // One read covers 1000 to 1028; only 1006 onward is used here.
            this.operateResult = this.Modbusread(1000, 29, ReadData);
            if (this.operateResult.IsSuccess)
            {
                // Times are tenths cast through short, so 25 gives 2.5 and 65535 gives -0.1.
                configInfo.inflationTime = (short)ReadData[1006] / 10f;
                configInfo.balanceTime = (short)ReadData[1007] / 10f;
                configInfo.testTime1 = (short)ReadData[1008] / 10f;
                configInfo.exhaustTime = (short)ReadData[1009] / 10f;
                configInfo.testTime2 = (short)ReadData[1010] / 10f;
                configInfo.delayTime1 = (short)ReadData[1011] / 10f;
                configInfo.delayTime2 = (short)ReadData[1012] / 10f;

                configInfo.pressureUpperLimit = CommonBase.TwoUInt16ToFloat(ReadData[1014], ReadData[1013]);
                configInfo.pressureLowerLimit = CommonBase.TwoUInt16ToFloat(ReadData[1016], ReadData[1015]);
                configInfo.balanceUpperLimit = CommonBase.TwoUInt16ToFloat(ReadData[1018], ReadData[1017]);
                configInfo.balanceLowerLimit = CommonBase.TwoUInt16ToFloat(ReadData[1020], ReadData[1019]);
                configInfo.leakageUpperLimit = CommonBase.TwoUInt16ToFloat(ReadData[1022], ReadData[1021]);
                configInfo.leakageLowerLimit = CommonBase.TwoUInt16ToFloat(ReadData[1024], ReadData[1023]);
                configInfo.fEquivalentVolume = CommonBase.TwoUInt16ToFloat(ReadData[1026], ReadData[1025]);

                // The unit codes come from the same registers GetTestInfo reads as units.
                configInfo.pressureUnit = (short)ReadData[1027];
                configInfo.leakageUnit = (short)ReadData[1028];

                return 1;
            }

            return 0;
        }

        public override bool SetConfigInfo(ref CONFIG_PARAM configInfo)
        {
            // Starts at register 1006: seven times in tenths, seven floats written low word first,
            // then the two unit codes.
            ushort[] buff = new ushort[23];

            // Scaled before the cast, so 2.5 s becomes 25; the ushort cast keeps only 16 bits.
            buff[0] = (ushort)(configInfo.inflationTime * 10);
            buff[1] = (ushort)(configInfo.balanceTime * 10);
            buff[2] = (ushort)(configInfo.testTime1 * 10);
            buff[3] = (ushort)(configInfo.exhaustTime * 10);
            buff[4] = (ushort)(configInfo.testTime2 * 10);
            buff[5] = (ushort)(configInfo.delayTime1 * 10);
            buff[6] = (ushort)(configInfo.delayTime2 * 10);

            // On a little-endian host bytes 0 and 1 form the low word, which goes to the lower
            // address as the read side expects.
            byte[] bData = BitConverter.GetBytes(configInfo.pressureUpperLimit);
            buff[7] = BitConverter.ToUInt16(bData, 0);
            buff[8] = BitConverter.ToUInt16(bData, 2);

            bData = BitConverter.GetBytes(configInfo.pressureLowerLimit);
            buff[9] = BitConverter.ToUInt16(bData, 0);
            buff[10] = BitConverter.ToUInt16(bData, 2);

            bData = BitConverter.GetBytes(configInfo.balanceUpperLimit);
            buff[11] = BitConverter.ToUInt16(bData, 0);
            buff[12] = BitConverter.ToUInt16(bData, 2);

            bData = BitConverter.GetBytes(configInfo.balanceLowerLimit);
            buff[13] = BitConverter.ToUInt16(bData, 0);
            buff[14] = BitConverter.ToUInt16(bData, 2);

            bData = BitConverter.GetBytes(configInfo.leakageUpperLimit);
            buff[15] = BitConverter.ToUInt16(bData, 0);
            buff[16] = BitConverter.ToUInt16(bData, 2);

            bData = BitConverter.GetBytes(configInfo.leakageLowerLimit);
            buff[17] = BitConverter.ToUInt16(bData, 0);
            buff[18] = BitConverter.ToUInt16(bData, 2);

            bData = BitConverter.GetBytes(configInfo.fEquivalentVolume);
            buff[19] = BitConverter.ToUInt16(bData, 0);
            buff[20] = BitConverter.ToUInt16(bData, 2);

            buff[21] = (ushort)configInfo.pressureUnit;
            buff[22] = (ushort)configInfo.leakageUnit;

            // The whole block goes out in one write, so one result covers every field.
            this.operateResult = this.modbusClient.Write("1006", buff);

            return this.operateResult.IsSuccess;
        }

        public override int GetGroupId()
        {
            // Six registers are read but only 1000 is used.
            this.operateResult = this.Modbusread(1000, 6, ReadData);
            if (this.operateResult.IsSuccess)
            {
                // The ushort becomes an int from 0 to 65535, so -1 only ever means a failed read.
                return ReadData[1000];
            }

            return -1;
        }

        public override bool SetGroupId(int iId)
        {
            // Only the low 16 bits are written, e.g. 65537 is stored as 1.
            this.operateResult = this.modbusClient.Write("1000", (short)iId);
            return this.operateResult.IsSuccess;
        }

        public override int GetFunction(ref FUNCTION_PARAM functionInfo)
        {
            // Only the slave id is read; the other FUNCTION_PARAM fields are left as they were.
            this.operateResult = this.Modbusread(1076, 1, ReadData);
            if (this.operateResult.IsSuccess)
            {
                functionInfo.iModbusSlaveId = (short)ReadData[1076];

                return 1;
            }
            return 0;
        }

        public override bool SetFunction(ref FUNCTION_PARAM functionInfo)
        {
            // Writes the short slave id as one register at 1076, the register GetFunction reads.
            this.operateResult = this.modbusClient.Write("1076", functionInfo.iModbusSlaveId);
            return this.operateResult.IsSuccess;
            
        }

        public override int GetVersion(ref VERSION_PARAM version)
        {
            this.operateResult = this.Modbusread(360, 4, ReadData);
            if (this.operateResult.IsSuccess)
            {
                // Each version is shown as two 4-digit hex words, higher register first.
                version.sSoftWareVersion = ReadData[361].ToString("X4") + ReadData[360].ToString("X4");
                version.sHardWareVersion = ReadData[363].ToString("X4") + ReadData[362].ToString("X4");
                return 1;
            }

            return 0;

        }

        /// <summary>
        /// 连续读取写寄存器 功能码0x03
        /// </summary>
        /// <param name="sta">寄存器的起始地址</param>
        /// <param name="number">获取寄存器的数量</param>
        /// <param name="readData">存放读取结果的数组</param>
        public OperateResult<byte[]> Modbusread(int sta, int number, ushort[] readData)
        {
            try
            {

                // Sends the start address as a string and the count as a ushort; the reply content
                // holds two bytes per register.
                OperateResult<byte[]> result = this.modbusClient.Read(Convert.ToString(sta), Convert.ToUInt16(number));
                // i counts registers in the reply; m keeps the start because sta is advanced as
                // the loop's address.
                int i = 0, m = sta;
                if (result.IsSuccess)
                {
                    for (; sta < m + number; sta++)
                    {
                        // Big-endian pair, e.g. bytes 0x12 and 0x34 give 0x1234 = 4660. An address
                        // of 3000 or more throws, which the catch returns as a failed result.
                        readData[sta] = (ushort)(result.Content[2 * i] * (256) + result.Content[2 * i + 1]);
                        i++;
                    }
                }
                // The raw result is returned so callers test IsSuccess; ReadData is filled only on
                // success.
                return result;
            }
            catch (Exception ex)
            {
                //异常处理
                FileLogger.Log("读取寄存器失败！" + ex.Message, LogLevel.ERROR);
                // Exceptions become a failed result, so callers only need to check IsSuccess.
                return new OperateResult<byte[]>(ex.Message);
            }
        }

    }
}
