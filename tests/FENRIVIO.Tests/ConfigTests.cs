/*
 * Round-trips each group of settings through Config's static save and load methods, using one
 * FormMain per test. The form field's initializer calls Ui.NewMain, which writes an empty
 * Config.ini before building the form, so every test starts from a blank file. Each test saves
 * values, then overwrites the in-memory copy with a fresh array or a default value, then loads and
 * compares. Because of that overwrite, a pass depends on the load and not on leftovers.
 */
using System;
using FENRIVIO;
using Xunit;

namespace FENRIVIO.Tests
{
    /// <summary>
    /// Each Config save and load pair, through Config.ini: what is saved, cleared in memory, then
    /// loaded, comes back.
    /// </summary>
    public class ConfigTests : IDisposable
    {
        private readonly FormMain form = Ui.NewMain("");

        /// <summary>
        /// xUnit builds a new ConfigTests for each test and calls Dispose after it, so each form
        /// lives for one test only.
        /// </summary>
        public void Dispose()
        {
            form.Dispose();
        }

        [Fact]
        public void DevicePasswordAndOperator()
        {
            form.arrDevParam[0].sDevAddr = "127.0.0.1";
            form.arrDevParam[0].iPort = 1502;
            form.arrDevParam[1].sDevAddr = "127.0.0.2";
            form.arrDevParam[1].iPort = 1503;
            Config.saveDevParam(0);
            Config.saveDevParam(1);
            Config.savePassword("654321");
            Config.saveOperator("张工");
            // This is a new array rather than cleared entries, so loadConfig is expected to fill
            // slots 0 and 1 of whatever array the form holds when it runs.
            form.arrDevParam = new DEVICE_PARAM[2];
            Config.loadConfig();
            Assert.Equal("127.0.0.1", form.arrDevParam[0].sDevAddr);
            Assert.Equal(1502, form.arrDevParam[0].iPort);
            Assert.Equal("127.0.0.2", form.arrDevParam[1].sDevAddr);
            Assert.Equal(1503, form.arrDevParam[1].iPort);
            Assert.Equal("654321", form.logonForm.password);
            Assert.Equal("张工", form.strOperator);
        }

        [Fact]
        public void ScanSettings()
        {
            SCAN_PARAM scan = new SCAN_PARAM { bCheckLen = true, bStart = true, iCodeLength = 12 };
            form.arrScanParam[1] = scan;
            Config.saveScanParam(1);
            // Only slot 1 was saved and loaded, and resetting it to the default means Assert.Equal
            // passes only if loadScanParam restores all three fields.
            form.arrScanParam[1] = new SCAN_PARAM();
            Config.loadScanParam();
            Assert.Equal(scan, form.arrScanParam[1]);
        }

        [Fact]
        public void Scanners()
        {
            SCANNER_PARAM[] scanners =
            {
                new SCANNER_PARAM { sPort = "/dev/ttyS0", iBaudrate = 115200, sIpaddr = "127.0.0.1", iPort = 2001 },
                new SCANNER_PARAM { sPort = "COM4", iBaudrate = 19200, sIpaddr = "127.0.0.1", iPort = 2002 }
            };
            // The form gets its own copy, so the expected array in the final assert is never the
            // one the form held or replaced.
            form.arrScannerObj = (SCANNER_PARAM[])scanners.Clone();
            Config.saveScanner(0);
            Config.saveScanner(1);
            Config.saveScanNumber(2);
            // Count 2 and type 1 are expected back on form.scannerForm as scanNum and scanType
            // after loadScanner.
            Config.saveScanType(1);
            form.arrScannerObj = new SCANNER_PARAM[2];
            Config.loadScanner();
            Assert.Equal(scanners, form.arrScannerObj);
            Assert.Equal(2, form.scannerForm.scanNum);
            Assert.Equal(1, form.scannerForm.scanType);
        }

        [Fact]
        public void Storage()
        {
            // The path holds non-ASCII characters, so the round trip covers text beyond ASCII.
            STORAGE_PARAM storage = new STORAGE_PARAM { bTxt = false, bCSV = true, bSQL = true, bExcel = false, sPath = "/tmp/气密" };
            Config.saveStorage(storage);
            STORAGE_PARAM back = new STORAGE_PARAM();
            Config.loadStorage(ref back);
            Assert.Equal(storage, back);
        }

        [Fact]
        public void PrinterAndItsSerialNumber()
        {
            PRINTER_PARAM printer = new PRINTER_PARAM
            {
                bPrint = true, printName = "P1", printModel = "label.btw", codePre = "A-", sn = 5, codeSuffix = "-X", codeSuffix2 = "OK"
            };
            Config.savePrint(ref printer);
            printer.sn = 42;
            printer.snPre = DateTime.Now.ToString("yyyyMMdd");
            // savePrint stored sn 5. savePrintSN then writes sn 42 and today's yyyyMMdd prefix,
            // and the expected value is this final printer, so the loaded sn must be 42, not 5.
            Config.savePrintSN(ref printer);
            PRINTER_PARAM back = new PRINTER_PARAM();
            Config.loadPrint(ref back);
            Assert.Equal(printer, back);
        }

        [Fact]
        public void Plc()
        {
            PLC_PARAM plc = new PLC_PARAM { sPort = "COM3", iBaudrate = 38400 };
            Config.savePLC(ref plc);
            PLC_PARAM back = new PLC_PARAM();
            Config.loadPLC(ref back);
            Assert.Equal(plc, back);
        }

        [Fact]
        public void Mes()
        {
            MES_PARAM mes = new MES_PARAM { sUrl = "http://127.0.0.1:8080/mes", iPort = 8080, bCheckIn = true, bCheckOut = true };
            Config.saveMes(ref mes);
            MES_PARAM back = new MES_PARAM();
            Config.loadMes(ref back);
            Assert.Equal(mes, back);
        }

        [Fact]
        public void StatisticsAddUpTheChannels()
        {
            STATISTICS_INFO statistics = new STATISTICS_INFO
            {
                ch = new[]
                {
                    new STATISTICS_CHANNEL { iCount = 10, iPass = 8, iFailed = 2 },
                    new STATISTICS_CHANNEL { iCount = 5, iPass = 5, iFailed = 0 }
                },
                iCount = 99
            };
            Config.setCount(ref statistics);
            // back.ch is sized to two entries before loadCount runs, matching the two channels
            // saved.
            STATISTICS_INFO back = new STATISTICS_INFO { ch = new STATISTICS_CHANNEL[2] };
            Config.loadCount(ref back);
            Assert.Equal(statistics.ch, back.ch);
            // The totals are expected to be sums over the loaded channels, not the saved iCount of
            // 99: count 10+5=15, pass 8+5=13, failed 2+0=2.
            Assert.Equal(new[] { 15, 13, 2 }, new[] { back.iCount, back.iPass, back.iFailed });
        }
    }
}
