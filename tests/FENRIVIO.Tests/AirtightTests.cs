/*
 * Runs the Airtight facade against an in-process TesterDevice for one tester model number at a
 * time: type 2 gets an RTU device, every other type a Modbus TCP one, each on a loopback port the
 * system picks. A test builds a device and opens an Airtight on it through Open. It then either
 * seeds coils and registers with device command lines (Play, SetBlock) and reads them through
 * Airtight, or writes through Airtight and checks the result on the device or by reading back.
 * Without zeroes the fields a model does not store, so whole structs can be compared with
 * Assert.Equal. Disposing the device stops its listener.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using TesterDevice;
using Xunit;
using ZalleFen;

namespace FENRIVIO.Tests
{
    /// <summary>
    /// Each tester job through the Airtight facade against the TesterDevice. Type 2 (LL28) talks
    /// Modbus RTU over TCP, the others Modbus TCP.
    /// </summary>
    public class AirtightTests
    {
        [Fact]
        public void ConnectsToTheTesterAndNotToAClosedPort()
        {
            // Type 7 is tried on a Modbus TCP device and type 2 on an RTU one, so both link kinds
            // must fail on a port with no listener.
            foreach (int type in new[] { 7, 2 })
            {
                // The port is kept past the using block, whose Dispose stops the listener, so the
                // second Airtight targets a port that was just in use but now has nobody
                // listening.
                int iPort;
                using (Device device = new Device(0, type == 2))
                {
                    Open(device, type);
                    iPort = device.iPort;
                }
                Airtight closed = new Airtight(type, 0);
                closed.AirtightInit("127.0.0.1", iPort, 1);
                Assert.False(closed.Open());
            }
        }

        /// <summary>
        /// A tester that takes the link and drops it: the reads give their failure values, a coil
        /// read first and a register read first, instead of throwing.
        /// </summary>
        [Fact]
        public void ALinkThatDropsGivesFailureValues()
        {
            // Each connection is accepted and then closed at once. The TCP connect itself
            // completes, so Open is expected to succeed; every request after that meets a closed
            // link.
            TcpListener dropping = new TcpListener(IPAddress.Loopback, 0);
            dropping.Start();
            new Thread(() =>
            {
                while (true)
                {
                    dropping.AcceptTcpClient().Close();
                }
            }) { IsBackground = true }.Start();
            try
            {
                Airtight airtight = new Airtight(7, 0);
                airtight.AirtightInit("127.0.0.1", ((IPEndPoint)dropping.LocalEndpoint).Port, 1);
                Assert.True(airtight.Open());
                FUNCTION_PARAM function = new FUNCTION_PARAM();
                airtight.GetFunction(ref function);
                // The test expects the failed read to leave the struct exactly as a fresh default
                // one, with no field partly filled.
                Assert.Equal(new FUNCTION_PARAM(), function);
                // Opened again so the register read starts on a new connection rather than on the
                // one the server already dropped.
                Assert.True(airtight.Open());
                TEST_PARAM testInfo = new TEST_PARAM { chTest = new TEST_CHANNEL[4] };
                // 0 is the failure value expected from GetTestInfo; the other tests treat a result
                // above 0 as success.
                Assert.Equal(0, airtight.GetTestInfo(ref testInfo));
            }
            finally
            {
                dropping.Stop();
            }
        }

        /// <summary>
        /// The data gives type, start coil and stop coil. For types 6 and 8 the addresses are in
        /// hex: 0xD2 is coil 210 and 0xD3 is coil 211.
        /// </summary>
        [Theory]
        [InlineData(0, 540, 86)]
        [InlineData(2, 0, 1)]
        [InlineData(3, 0, 1)]
        [InlineData(4, 208, 209)]
        [InlineData(5, 208, 209)]
        [InlineData(6, 0xD2, 0xD3)]
        [InlineData(8, 0xD2, 0xD3)]
        public void StartAndStopPulseTheirCoils(int type, int iStartCoil, int iStopCoil)
        {
            using (Device device = new Device(0, type == 2))
            {
                Airtight airtight = Open(device, type);
                Assert.True(airtight.Start(true));
                // Start(true) must raise the start coil and leave the stop coil clear.
                // Start(false) is checked only for raising the stop coil, not for clearing the
                // start one.
                Assert.True(device.Coil(iStartCoil));
                Assert.False(device.Coil(iStopCoil));
                Assert.True(airtight.Start(false));
                Assert.True(device.Coil(iStopCoil));
            }
        }

        /// <summary>
        /// A run, then its end with OK, a pressure of 1.5 (0x3FC0 high word) and a leak of 2.0
        /// (0x4000): the record flag is raised once. Models that do not clear it themselves leave
        /// that to the caller.
        /// </summary>
        [Theory]
        [InlineData(0, "reg 8 1", "reg 8 0;reg 9 1;reg 17 16320;reg 19 16384", true)]
        [InlineData(2, "reg 1034 2", "reg 1034 5;reg 1041 1;reg 1049 16320;reg 1039 16384", false)]
        [InlineData(4, "coil 210 1", "coil 210 0;coil 158 1;reg 61 16320;reg 293 16384", true)]
        [InlineData(5, "coil 210 1", "coil 210 0;coil 158 1;reg 79 16320;reg 293 16384", false)]
        [InlineData(6, "coil 212 1", "coil 212 0;coil 60 1;reg 181 16320;reg 191 16384", true)]
        [InlineData(8, "coil 212 1", "coil 212 0;coil 60 1;reg 181 16320;reg 191 16384", true)]
        public void AFinishedTestIsReportedOnce(int type, string sRunning, string sFinished, bool bClears)
        {
            // Each float value is set through its high register only, leaving the low word 0. For
            // example, "reg 17 16320" puts 0x3FC0 in register 17, giving 0x3FC00000, which is 1.5
            // as an IEEE single. Likewise 16384 is 0x4000, giving 2.0.
            using (Device device = new Device(0, type == 2))
            {
                Airtight airtight = Open(device, type);
                TEST_PARAM testInfo = new TEST_PARAM { chTest = new TEST_CHANNEL[4] };
                Play(device, sRunning);
                // While the device shows a run, the poll must succeed and must not yet raise the
                // record flag.
                Assert.True(airtight.GetTestInfo(ref testInfo) > 0);
                Assert.Equal(0, testInfo.chTest[0].iRecordFlag);
                // LL28 and SLZ_2 time the progress; the others step it 0.1 a poll.
                Assert.True(type == 2 || type == 5 || testInfo.fProgressValue > 0);

                // The end state is played as one batch before the next poll, so Airtight sees the
                // run go straight from running to finished with its results in place.
                Play(device, sFinished);
                airtight.GetTestInfo(ref testInfo);
                Assert.Equal(1, testInfo.chTest[0].iRecordFlag);
                Assert.Equal(100f, testInfo.fProgressValue);
                Assert.Equal(1, testInfo.chTest[0].ResultFlag);
                Assert.Equal(1.5f, testInfo.chTest[0].fTestPressure);
                Assert.Equal(2.0f, testInfo.chTest[0].fLeakAmount);

                // For models whose bClears is false, the test clears the flag as the caller would.
                // The third poll then sees the same finished state and must not raise it again.
                if (!bClears)
                {
                    testInfo.chTest[0].iRecordFlag = 0;
                }
                airtight.GetTestInfo(ref testInfo);
                Assert.Equal(0, testInfo.chTest[0].iRecordFlag);
            }
        }

        /// <summary>
        /// SLC models: a result on channel 1 alone is recorded once as well.
        /// </summary>
        [Theory]
        [InlineData(6)]
        [InlineData(8)]
        public void SlcRecordsAResultOnAnotherChannelOnce(int type)
        {
            // Types 6 and 8 run on Modbus TCP, hence false. Coil 61 is the channel 1 counterpart
            // of the channel 0 result coil 60 used in the test above.
            using (Device device = new Device(0, false))
            {
                Airtight airtight = Open(device, type);
                TEST_PARAM testInfo = new TEST_PARAM { chTest = new TEST_CHANNEL[4] };
                Play(device, "coil 212 1");
                airtight.GetTestInfo(ref testInfo);
                Play(device, "coil 212 0;coil 61 1");
                airtight.GetTestInfo(ref testInfo);
                // Only channel 1 may be flagged; channel 0 saw no result.
                Assert.Equal(new[] { 0, 1 }, new int[] { testInfo.chTest[0].iRecordFlag, testInfo.chTest[1].iRecordFlag });
                airtight.GetTestInfo(ref testInfo);
                // A third poll with the device unchanged must clear the channel 1 flag again, so
                // one result gives one record.
                Assert.Equal(0, testInfo.chTest[1].iRecordFlag);
            }
        }

        [Fact]
        public void Ll30ReadsItsTestBlock()
        {
            using (Device device = new Device(0, false))
            {
                // The test block is laid from register 0x100 (256) in the byte layout that
                // ModbusConvert.StructToByteArray produces. The test therefore expects type 3 to
                // decode the block with that same layout.
                TEST_PARAM_LL30 block = new TEST_PARAM_LL30 { iWorkStatus = 1, ResultFlag = 2, iRecordFlag = 1, fTestPressure = 1.5f, fLeakAmount = 2.0f };
                SetBlock(device, 0x100, ModbusConvert.StructToByteArray(block));
                Airtight airtight = Open(device, 3);
                TEST_PARAM testInfo = new TEST_PARAM { chTest = new TEST_CHANNEL[4] };
                Assert.True(airtight.GetTestInfo(ref testInfo) > 0);
                Assert.Equal(1, testInfo.iWorkStatus);
                Assert.Equal(2, testInfo.chTest[0].ResultFlag);
                Assert.Equal(1, testInfo.chTest[0].iRecordFlag);
                Assert.Equal(1.5f, testInfo.chTest[0].fTestPressure);
                Assert.Equal(2.0f, testInfo.chTest[0].fLeakAmount);
            }
        }

        /// <summary>
        /// Distinct values, so that a field read from another's register shows, and times with
        /// tenths. The fields that a model does not keep are left out of the comparison.
        /// </summary>
        [Theory]
        [InlineData(0, "bee")]
        [InlineData(2, "bypassTime bigLeakBalanceTime micLeakBalanceTime bee")]
        [InlineData(4, "testTime2 bigLeakBalanceTime micLeakBalanceTime bee")]
        [InlineData(5, "testTime2 bigLeakBalanceTime micLeakBalanceTime bee")]
        [InlineData(6, "testTime2 delayTime2 bypassTime bigLeakBalanceTime micLeakBalanceTime bee")]
        [InlineData(8, "testTime2 delayTime2 bypassTime bigLeakBalanceTime micLeakBalanceTime bee")]
        public void ParametersAreWrittenAndReadBack(int type, string sNotKept)
        {
            // Every field gets a different value, several with fractions, so a swapped register or
            // a truncated float shows up as a mismatch.
            CONFIG_PARAM config = new CONFIG_PARAM
            {
                inflationTime = 1.5f, balanceTime = 2, testTime1 = 3.5f, testTime2 = 4, exhaustTime = 5,
                bypassTime = 6, delayTime1 = 7, delayTime2 = 8, bigLeakBalanceTime = 9, micLeakBalanceTime = 10,
                pressureUpperLimit = 11.5f, pressureLowerLimit = 12.5f, balanceUpperLimit = 13, balanceLowerLimit = 14,
                leakageUpperLimit = 15.25f, leakageLowerLimit = 16.75f, fEquivalentVolume = 17.5f,
                pressureUnit = 2, leakageUnit = 3, bee = true
            };
            using (Device device = new Device(0, type == 2))
            {
                Airtight airtight = Open(device, type);
                Assert.True(airtight.SetConfig(ref config));
                CONFIG_PARAM back = new CONFIG_PARAM();
                Assert.True(airtight.GetConfig(ref back) > 0);
                // Fields named in sNotKept are zeroed in the expected struct only; back is
                // compared as read.
                Assert.Equal(Without(config, sNotKept), back);
            }
        }

        [Fact]
        public void Ll30StepParametersAreWrittenAndReadBack()
        {
            using (Device device = new Device(0, false))
            {
                Airtight airtight = Open(device, 3);
                // Step 3 is written and read back with the step number set in the request.
                CONFIG_PARAM_LL30 step = new CONFIG_PARAM_LL30 { iStepNo = 3 };
                Assert.True(airtight.SetConfig(ref step));
                CONFIG_PARAM_LL30 back = new CONFIG_PARAM_LL30 { iStepNo = 3 };
                Assert.True(airtight.GetConfig(ref back) > 0);
                Assert.Equal(step, back);
                CONFIG_PARAM_LL30 other = new CONFIG_PARAM_LL30 { iStepNo = 2 };
                airtight.GetConfig(ref other);
                // Step 2 was never written, so its registers are still zero. The test expects the
                // step number to come back as 0, not as the 2 that was asked for.
                Assert.Equal(0, other.iStepNo);
            }
        }

        [Theory]
        [InlineData(0)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(8)]
        public void GroupIdIsWrittenAndReadBack(int type)
        {
            using (Device device = new Device(0, type == 2))
            {
                Airtight airtight = Open(device, type);
                Assert.True(airtight.SetGroupId(7));
                Assert.Equal(7, airtight.GetGroupId());
            }
        }

        /// <summary>
        /// LL17 keeps start mode 2 on its own coil; SLC and SLZ keep the pressure mode apart from
        /// the start mode.
        /// </summary>
        [Theory]
        [InlineData(0, 2, "")]
        [InlineData(2, 0, "iRaster iStartMode iPressureMode iVolumeTest iMultipleTest iStartDelay iGroupNumber")]
        [InlineData(3, 2, "")]
        [InlineData(4, 0, "iMultipleTest iStartDelay iGroupNumber")]
        [InlineData(5, 0, "iMultipleTest iStartDelay iGroupNumber")]
        [InlineData(6, 0, "iMultipleTest iStartDelay iGroupNumber")]
        [InlineData(8, 0, "iMultipleTest iStartDelay iGroupNumber")]
        public void FunctionSettingsAreWrittenAndReadBack(int type, short iStartMode, string sNotKept)
        {
            // For type 2 every field except iModbusSlaveId is in sNotKept, so only the slave ID is
            // checked there. Types 0 and 3 also get iStartMode 2, the others 0.
            FUNCTION_PARAM function = new FUNCTION_PARAM
            {
                iRaster = 1, iStartMode = iStartMode, iPressureMode = 1, iVolumeTest = 1, iMultipleTest = 1,
                iModbusSlaveId = 5, iStartDelay = 6, iGroupNumber = 9
            };
            using (Device device = new Device(0, type == 2))
            {
                Airtight airtight = Open(device, type);
                Assert.True(airtight.SetFunction(ref function));
                FUNCTION_PARAM back = new FUNCTION_PARAM();
                Assert.True(airtight.GetFunction(ref back) > 0);
                Assert.Equal(Without(function, sNotKept), back);
            }
        }

        [Fact]
        public void Ll28AndLl30GiveTheirVersions()
        {
            using (Device device = new Device(0, true))
            {
                // Registers 360 to 363 hold 2, 1, 4, 3. The expected strings put register 361
                // before 360 and 363 before 362, each as four digits: 1 then 2 gives "00010002",
                // and 3 then 4 gives "00030004".
                Play(device, "reg 360 2;reg 361 1;reg 362 4;reg 363 3");
                VERSION_PARAM version = new VERSION_PARAM();
                Open(device, 2).GetVersion(ref version);
                Assert.Equal("00010002", version.sSoftWareVersion);
                Assert.Equal("00030004", version.sHardWareVersion);
            }
            using (Device device = new Device(0, false))
            {
                VERSION_PARAM stored = new VERSION_PARAM { sSoftWareVersion = "V1.2.3", sHardWareVersion = "H2" };
                // Type 3 is expected to read the whole version struct as a block from register
                // 200, laid out by StructToByteArray as in the LL30 test block above.
                SetBlock(device, 200, ModbusConvert.StructToByteArray(stored));
                VERSION_PARAM version = new VERSION_PARAM();
                Assert.True(Open(device, 3).GetVersion(ref version) > 0);
                Assert.Equal(stored, version);
            }
        }

        [Fact]
        public void Ll30KeepsLanguagePasswordAndGroupName()
        {
            using (Device device = new Device(0, false))
            {
                Airtight airtight = Open(device, 3);
                Assert.True(airtight.SetLanguage(1));
                Assert.Equal(1, airtight.GetLanguage());

                PASSWORD_PARAM password = new PASSWORD_PARAM { szPassword = "8888" };
                Assert.True(airtight.SetPassword(ref password));
                PASSWORD_PARAM passwordBack = new PASSWORD_PARAM();
                Assert.True(airtight.GetPassword(ref passwordBack) > 0);
                Assert.Equal("8888", passwordBack.szPassword);

                // A non-ASCII name must come back unchanged through the byte block that holds it.
                GROUP_PARAM group = new GROUP_PARAM { szGroupName = "气密组A" };
                Assert.True(airtight.SetGroup(ref group));
                GROUP_PARAM groupBack = new GROUP_PARAM();
                Assert.True(airtight.GetGroup(ref groupBack) > 0);
                Assert.Equal("气密组A", groupBack.szGroupName);

                // The name field holds 32 bytes; a longer name is cut to them.
                group.szGroupName = new string('N', 40);
                Assert.True(airtight.SetGroup(ref group));
                airtight.GetGroup(ref groupBack);
                Assert.Equal(new string('N', 32), groupBack.szGroupName);
            }
        }

        /// <summary>
        /// Every test starts on a live link: the Airtight is opened on the device's port, and the
        /// test fails at once if Open gives false.
        /// </summary>
        private static Airtight Open(Device device, int type)
        {
            Airtight airtight = new Airtight(type, 0);
            airtight.AirtightInit("127.0.0.1", device.iPort, 1);
            Assert.True(airtight.Open());
            return airtight;
        }

        /// <summary>
        /// Command's reply text is thrown away, so a line it rejects changes nothing and raises no
        /// error.
        /// </summary>
        private static void Play(Device device, string sCommands)
        {
            foreach (string sLine in sCommands.Split(';'))
            {
                device.Command(sLine);
            }
        }

        /// <summary>
        /// Lays bytes on registers, two a register, high byte first.
        /// </summary>
        private static void SetBlock(Device device, int iAddr, byte[] byData)
        {
            // Two bytes form one register, high byte first: bytes 0x12 and 0x34 give 0x12*256+0x34
            // = 4660. An odd final byte is dropped by the integer division.
            for (int i = 0; i < byData.Length / 2; i++)
            {
                device.Command("reg " + (iAddr + i) + " " + (byData[i * 2] * 256 + byData[i * 2 + 1]));
            }
        }

        private static T Without<T>(T value, string sFields)
        {
            // The struct is boxed once, so SetValue changes that one boxed copy and the cast at
            // the end returns it. Passing the unboxed value to each call would box a new copy
            // every time and lose the change.
            object boxed = value;
            foreach (string sField in sFields.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // A misspelt name makes GetField give null and the next line throw. The fields
                // named in this file are value types, for which CreateInstance gives the default
                // (0 or false).
                FieldInfo field = typeof(T).GetField(sField);
                field.SetValue(boxed, Activator.CreateInstance(field.FieldType));
            }
            return (T)boxed;
        }
    }
}
