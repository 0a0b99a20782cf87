/*
 * Modbus driver for one instrument model that maps the generic TEST_PARAM, CONFIG_PARAM and
 * FUNCTION_PARAM structs onto fixed coil and register addresses through easymodbus. Open must
 * follow SetServerInfo; the other methods assume a connection exists and report failures as 0, -1
 * or false instead of exceptions. GetTestInfo is meant to be polled: it compares the new work
 * status with the value the previous poll left in the caller's struct, which raises a one-poll
 * record flag and advances a progress value. Floats span two registers with the low word at the
 * lower address.
 */
using EasyModbus.Exceptions;
using System;
using System.Linq;
using System.Text;

namespace ZalleFen
{
    internal class CommonLL17 : CommonBase
	{
		public CommonLL17(int nType)
			: base(nType)
		{
			// 1024 bytes hold 512 registers; the largest read here is 125 registers, which is 250
			// bytes.
			this.byStructData = new byte[1024];
			this.easyModbusClient = new easymodbus(nType);
		}

		public override bool Open()
		{
			// Uses the values stored by SetServerInfo; a failed connect returns false and is
			// logged, not thrown.
			return this.easyModbusClient.Open(this.strIP, this.iPort, this.iStationId);
		}

		public override void Close()
		{
			if (this.easyModbusClient != null)
			{
				this.easyModbusClient.Close();
			}
		}

		public override bool Start(bool bStart)
		{
			bool ret = false;
			bool[] bVal = new bool[] { true };

			// Both branches write true, to coil 540 or to coil 86, so stopping sets a separate
			// coil instead of clearing the start coil.
			if (bStart)
			{
				ret = this.easyModbusClient.WriteCoil(540, bVal); // OK
			}
			else
			{
				ret = this.easyModbusClient.WriteCoil(86, bVal); // OK
			}
			return ret;
		}

		public override int GetTestInfo(ref TEST_PARAM testInfo)
		{
			// Reads 125 registers from address 0 but uses only offsets 8, 9, 16 to 19, 40 and 41;
			// testInfo.chTest must already hold at least one element.
			int[] RegRead = easyModbusClient.ReadRegister(0, 125, this.byStructData);
            int[] bitRead;
            if (RegRead != null && RegRead.Length > 0)
			{
                // The record flag lasts one poll: it is set when a test ends and cleared at the
                // start of the next successful poll.
                if (testInfo.chTest[0].iRecordFlag == 1)
                {
                    testInfo.chTest[0].iRecordFlag = 0;
                }
                // A finish is a change of status into 0 with a nonzero result; the comparison
                // works because iWorkStatus still holds the previous poll's status until it is
                // overwritten below.
                if (RegRead[8] == 0 && RegRead[9] != 0 && RegRead[8] != testInfo.iWorkStatus)
                {
                    testInfo.chTest[0].iRecordFlag = 1;
                    testInfo.fProgressValue = 100.0f;
                }
                // While the status is 1, progress restarts at 0 on the first running poll and then
                // grows by 0.1 per poll, reaching the cap after about 1000 polls. Traced with
                // result 1, statuses 1, 1, 0, 0 give 0.1, then 0.2, then 100 with the flag set,
                // then 0 with the flag cleared.
                if (RegRead[8] == 1)
                {
                    if (RegRead[8] != testInfo.iWorkStatus)
                    {
                        testInfo.fProgressValue = 0.0f;
                    }
                    testInfo.fProgressValue += 0.1f;
                }
                else if (testInfo.chTest[0].iRecordFlag == 0)
                {
                    // A test finished in this poll keeps its 100.
                    testInfo.fProgressValue = 0.0f;
                }

                // Capped at 100.
                testInfo.fProgressValue = Math.Min(100, testInfo.fProgressValue);     // 总步骤数

				// Must stay after the checks above, which need the previous status.
				testInfo.iWorkStatus = (short)RegRead[8];
				testInfo.chTest[0].ResultFlag = (short)RegRead[9];
				testInfo.iPressureUnit = (short)RegRead[41];
				// Register 17 is the high word and 16 the low word; registers 18 and 19 follow the
				// same order.
				testInfo.chTest[0].fTestPressure = TwoUInt16ToFloat((ushort)RegRead[17], (ushort)RegRead[16]); //OK
				testInfo.iLeakUnit = (short)RegRead[40];
				testInfo.chTest[0].fLeakAmount = TwoUInt16ToFloat((ushort)RegRead[19], (ushort)RegRead[18]); //OK
			}
			// Runs even when the first read failed, and only its own length decides the return
			// value: 2 on success, 0 otherwise. A failed first read can therefore still return 2
			// with those fields unchanged.
			bitRead = this.easyModbusClient.ReadRegister(161, 2, this.byStructData);
			if (bitRead != null && bitRead.Length > 0)
			{
				testInfo.chTest[0].fTestDiffPressure = TwoUInt16ToFloat((ushort)bitRead[1], (ushort)bitRead[0]);
				return bitRead.Length;
			}
			return 0;
		}

		public override int GetConfigInfo(ref CONFIG_PARAM configInfo)
		{
			// Times are stored in tenths of a second, e.g. 25 is 2.5 s.
			int[] RegRead = easyModbusClient.ReadRegister(25, 24, this.byStructData);
			if (RegRead != null && RegRead.Length > 0)
			{
				configInfo.inflationTime = RegRead[0] / 10f;
				configInfo.balanceTime = RegRead[1] / 10f;
				configInfo.testTime1 = RegRead[2] / 10f;
				configInfo.exhaustTime = RegRead[3] / 10f;
				configInfo.bypassTime = RegRead[4] / 10f;
				configInfo.delayTime1 = RegRead[5] / 10f;
				configInfo.delayTime2 = RegRead[6] / 10f;
				// Each float takes the lower offset as its low word, here 7 and 8; the balance
				// limits at offsets 11 and 12 are whole register values and are not scaled.
				configInfo.pressureUpperLimit = TwoUInt16ToFloat((ushort)RegRead[8], (ushort)RegRead[7]);
				configInfo.bigLeakBalanceTime = RegRead[9] / 10f;
				configInfo.micLeakBalanceTime = RegRead[10] / 10f;
				configInfo.balanceUpperLimit = RegRead[11];
				configInfo.balanceLowerLimit = RegRead[12];
				configInfo.leakageUpperLimit = TwoUInt16ToFloat((ushort)RegRead[14], (ushort)RegRead[13]);
				configInfo.leakageUnit = RegRead[15];
				configInfo.pressureUnit = RegRead[16];
				configInfo.fEquivalentVolume = TwoUInt16ToFloat((ushort)RegRead[18], (ushort)RegRead[17]);
				configInfo.leakageLowerLimit = TwoUInt16ToFloat((ushort)RegRead[20], (ushort)RegRead[19]);
				configInfo.pressureLowerLimit = TwoUInt16ToFloat((ushort)RegRead[22], (ushort)RegRead[21]);
				configInfo.testTime2 = RegRead[23] / 10f;
				return RegRead.Length;
			}
			return 0;
		}

		public override bool SetConfigInfo(ref CONFIG_PARAM configInfo)
		{
			// The offsets match GetConfigInfo, so a read followed by this write keeps the values,
			// apart from truncation to whole tenths and to whole balance limits.
			int[] RegWrite = new int[24];

			// Times are scaled to tenths before the cast, so 2.7 s is written as 27.
			RegWrite[0] = (int)(configInfo.inflationTime * 10);
			RegWrite[1] = (int)(configInfo.balanceTime * 10);
			RegWrite[2] = (int)(configInfo.testTime1 * 10);
			RegWrite[3] = (int)(configInfo.exhaustTime * 10);
			RegWrite[4] = (int)(configInfo.bypassTime * 10);
			RegWrite[5] = (int)(configInfo.delayTime1 * 10);
			RegWrite[6] = (int)(configInfo.delayTime2 * 10);
			// On a little-endian host, bytes 0 and 1 of the float form the low word, which goes to
			// the lower offset just as TwoUInt16ToFloat expects when reading.
			byte[] bData = BitConverter.GetBytes(configInfo.pressureUpperLimit);
			RegWrite[7] = BitConverter.ToUInt16(bData, 0);
			RegWrite[8] = BitConverter.ToUInt16(bData, 2);
			RegWrite[9] = (int)(configInfo.bigLeakBalanceTime * 10);
			RegWrite[10] = (int)(configInfo.micLeakBalanceTime * 10);
			// The cast truncates, so a balance limit of 12.9 is written as 12.
			RegWrite[11] = (int)configInfo.balanceUpperLimit;
			RegWrite[12] = (int)configInfo.balanceLowerLimit;

			bData = BitConverter.GetBytes(configInfo.leakageUpperLimit);
			RegWrite[13] = BitConverter.ToUInt16(bData, 0);
			RegWrite[14] = BitConverter.ToUInt16(bData, 2);
			RegWrite[15] = configInfo.leakageUnit;
			RegWrite[16] = configInfo.pressureUnit;
			bData = BitConverter.GetBytes(configInfo.fEquivalentVolume);
			RegWrite[17] = BitConverter.ToUInt16(bData, 0);
			RegWrite[18] = BitConverter.ToUInt16(bData, 2);

			bData = BitConverter.GetBytes(configInfo.leakageLowerLimit);
			RegWrite[19] = BitConverter.ToUInt16(bData, 0);
			RegWrite[20] = BitConverter.ToUInt16(bData, 2);
			bData = BitConverter.GetBytes(configInfo.pressureLowerLimit);
			RegWrite[21] = BitConverter.ToUInt16(bData, 0);
			RegWrite[22] = BitConverter.ToUInt16(bData, 2);

			RegWrite[23] = (int)(configInfo.testTime2 * 10);

			// Every write must succeed for the parameters to count as saved.
			bool bRet = this.easyModbusClient.WriteRegister(25, RegWrite);

			bool[] bVal = new bool[] { true };

			// After the register write, coils 36 and 38 are set in that order and then cleared in
			// the same order, 500 ms apart, so the call blocks for at least 1.5 s; &= does not
			// short-circuit, so every step runs even after a failure.
			bRet &= this.easyModbusClient.WriteCoil(36, bVal);
			System.Threading.Thread.Sleep(500);
			bRet &= this.easyModbusClient.WriteCoil(38, bVal);
			System.Threading.Thread.Sleep(500);
			bVal[0] = false;
			bRet &= this.easyModbusClient.WriteCoil(36, bVal);
			System.Threading.Thread.Sleep(500);
			// The write is the left operand, so it runs before bRet is tested.
			return this.easyModbusClient.WriteCoil(38, bVal) && bRet;
		}

		public override int GetGroupId()
		{
			// The group id is the single register 15, and -1 marks a failed read.
			int[] RegRead = easyModbusClient.ReadRegister(15, 1, this.byStructData);
			if (RegRead != null && RegRead.Length > 0)
			{
				return RegRead[0];
			}
			return -1;
		}

		public override bool SetGroupId(int iId)
		{
			int[] RegWrite = new int[1];
			RegWrite[0] = iId;

			return this.easyModbusClient.WriteRegister(15, RegWrite);
		}

		public override int GetFunction(ref FUNCTION_PARAM functionInfo)
		{
			bool[] bitRead = easyModbusClient.ReadCoil(580, 2);
			if (bitRead != null && bitRead.Length >= 2)
			{
				// Fields change only when their read succeeds, and the method returns 1 either
				// way.
				functionInfo.iRaster = (short)(bitRead[0] ? 1 : 0);
				// Start mode 2 comes from coil 581; coil 610 below only sets start mode 1.
				functionInfo.iStartMode = (short)(bitRead[1] ? 2 : 0);
			}

			bitRead = easyModbusClient.ReadCoil(604, 8);
			if (bitRead != null && bitRead.Length >= 8) 
			{
				// Only coil 605 decides the pressure mode; coil 604, which SetFunction writes, is
				// not read back.
				functionInfo.iPressureMode = (short)(bitRead[1] ? 1 : 0);
				functionInfo.iVolumeTest = (short)(bitRead[2] ? 1 : 0);
				// If coils 581 and 610 are both set, the start mode ends as 1.
				functionInfo.iStartMode = (short)(bitRead[6] ? 1 : functionInfo.iStartMode);
				functionInfo.iMultipleTest = (short)(bitRead[7] ? 1 : 0);
			}

			int[] RegRead = this.easyModbusClient.ReadRegister(360, 1, this.byStructData);
			if (RegRead != null && RegRead.Length > 0)
			{
				functionInfo.iModbusSlaveId = (short)RegRead[0];
			}

			// Offsets 0 and 9 of this block are registers 409 and 418, the same registers
			// SetFunction writes.
			RegRead = this.easyModbusClient.ReadRegister(409, 10, this.byStructData);
			if(RegRead != null && RegRead.Length >= 10)
			{ 
				functionInfo.iStartDelay = (short)RegRead[0];
				functionInfo.iGroupNumber = (short)RegRead[9];
			}

			return 1;
		}

		public override bool SetFunction(ref FUNCTION_PARAM functionInfo)
		{
			bool[] bitWrite = new bool[2];
			bitWrite[0] = functionInfo.iRaster == 1;
			// Start mode 2 sets coil 581 and mode 1 sets coil 610 below; mode 0 clears both.
			bitWrite[1] = functionInfo.iStartMode == 2;

			bool bRet = this.easyModbusClient.WriteCoil(580, bitWrite);

			bitWrite = new bool[8];
			// Coils 604 and 605 are written as a complementary pair for modes 0 and 1, and any
			// other mode clears both; bits 3 to 5, coils 607 to 609, are always written false.
			bitWrite[0] = functionInfo.iPressureMode == 0;
			bitWrite[1] = functionInfo.iPressureMode == 1;
			bitWrite[2] = functionInfo.iVolumeTest == 1;
			bitWrite[6] = functionInfo.iStartMode == 1;
			bitWrite[7] = functionInfo.iMultipleTest == 1;

			bRet &= this.easyModbusClient.WriteCoil(604, bitWrite);

			int[] RegWrite = new int[1];
			RegWrite[0] = functionInfo.iModbusSlaveId;

			// The same one-element buffer is reused for three writes, and any failed write makes
			// the result false.
			bRet &= this.easyModbusClient.WriteRegister(360, RegWrite);
			
			RegWrite[0] = functionInfo.iStartDelay;

			bRet &= this.easyModbusClient.WriteRegister(409, RegWrite);

			RegWrite[0] = functionInfo.iGroupNumber;

			// Registers 409 and 418 are written one at a time, so 410 to 417 are left untouched.
			return this.easyModbusClient.WriteRegister(418, RegWrite) && bRet;
		}

		public override int getCoil(int nType, int nValue)
		{
			// Reports success only; the coil values read are discarded.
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

		public override int getRegister(int nType, int nLen)
		{
			// nLen counts bytes and is halved into registers, so 7 reads 3 registers; the data
			// stays in byStructData and the register count is returned.
			int[] readData = this.easyModbusClient.ReadRegister(nType, nLen / 2, this.byStructData);
			if (readData != null)
			{
				return readData.Length;
			}
			return 0;
		}

		public override bool setRegister(int nType, int nLen, byte[] byData)
		{
			// Bytes are packed high byte first, two per register, and an odd nLen drops the last
			// byte.
			return this.easyModbusClient.WriteRegister(nType, byData, nLen);
		}
	}
}
