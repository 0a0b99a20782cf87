/*
 * Drives the running program end to end. Station starts FormMain with channel 1 pointed at a
 * simulated tester, and the tests set its registers, click buttons, fill dialogs, then read back
 * labels, tester registers and coils, and Config.ini. Results that arrive later are awaited with
 * Ui.WaitFor, which pumps messages until a label shows the expected text. Modal dialogs are driven
 * through Ui.WithDialog, whose timers run the step inside the dialog's message loop and collect
 * the texts of any message boxes. Two tests stand up a TcpListener as the network barcode scanner,
 * which the program connects to as a client.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using FENRIVIO;
using Xunit;

namespace FENRIVIO.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void ComesUpOnlineFollowsTestPressureAndStopsItsDeviceOnClose()
        {
            using (Station station = new Station())
            {
                Assert.True(Ui.WaitFor(() => station.Text("lblStatus1") == "已连接"));
                // Station's ini only gives channel 1 an address, so channel 2 stays shown as not
                // connected.
                Assert.Equal("未连接", station.Text("lblStatus2"));
                // Register 17 holds the pressure's high word: 0x3FC0 0000 is 1.5.
                station.device.Command("reg 17 16320");
                Assert.True(Ui.WaitFor(() => station.Text("lblPressure1") == "测试压力: 1.50"), station.Text("lblPressure1"));

                // The channel's DeviceObject is held before closing so its bExit flag can still be
                // checked once the form is closed.
                DeviceObject devObj = station.form.arrDevObj[0];
                station.form.Close();
                Assert.True(devObj.bExit);
            }
        }

        [Fact]
        public void ParameterWindowShowsTheTestersParametersAndSavesEditedOnes()
        {
            using (Station station = new Station())
            {
                // The parameter block starts at register 25: inflation time in tenths first, the
                // leak unit at 40 and the pressure unit at 41.
                station.device.Command("reg 25 30");
                station.device.Command("reg 40 2");
                station.device.Command("reg 41 1");
                string sShown = null, sPUnit = null, sLUnit = null;
                // Clicking btnParam opens Electricity modally. The step reads the shown values,
                // types 5 and saves, and WithDialog returns the message box texts.
                List<string> messages = Ui.WithDialog<Electricity>(() => Click(station.form, "btnParam"), dlg =>
                {
                    sShown = Ui.Find<Control>(dlg, "tb_FullTime").Text;
                    sPUnit = Ui.Find<Label>(dlg, "lb_PUnit1").Text;
                    sLUnit = Ui.Find<Label>(dlg, "lb_LUnit1").Text;
                    Ui.Find<Control>(dlg, "tb_FullTime").Text = "5";
                    Click(dlg, "BtnSave");
                });
                Assert.Equal("3", sShown);
                Assert.Equal("KPa", sPUnit);
                // Per the asserts, leak unit code 2 shows as mbar and pressure unit code 1 shows
                // as KPa.
                Assert.Equal("mbar", sLUnit);
                // Register 25 holds tenths in both directions: 30 is shown as 3, and the 5 typed
                // in is written back as 50.
                Assert.Equal(50, station.device.Register(25));
                Assert.Equal(new[] { "配置成功" }, messages);
            }
        }

        [Fact]
        public void BarcodeSettingsAreSavedAndScanStartReachesTheMainWindow()
        {
            using (Station station = new Station())
            {
                IniFile ini = station.form.configIni;
                string sCheckSaved = null, sScanStart = null;
                List<string> messages = Ui.WithDialog<Electricity>(() => Click(station.form, "btnParam"), dlg =>
                {
                    Ui.Find<CheckBox>(dlg, "checkCode1").Checked = true;
                    // This is read right after ticking the box and before any save button, so the
                    // CH1CheckCode key must already be written by then.
                    sCheckSaved = ini.IniReadValue("Code", "CH1CheckCode", "");
                    Ui.Find<CheckBox>(dlg, "checkStart1").Checked = true;
                    // The main window's scan-start label is read while the dialog is still open.
                    sScanStart = station.Text("lblScanStart1");
                    Ui.Find<Control>(dlg, "uiTextCH1Length").Text = "8";
                    Click(dlg, "uiButtonSaveCode");
                });
                Assert.Equal("True", sCheckSaved);
                Assert.Equal("扫码启动: 开", sScanStart);
                Assert.Equal("True", ini.IniReadValue("Code", "CH1ScanStart", ""));
                Assert.Equal("8", ini.IniReadValue("Code", "CH1CodeLength", ""));
                Assert.Equal(new[] { "设置成功" }, messages);
            }
        }

        [Fact]
        public void ScannerWindowSavesTypeAndCountAndConnectsTheNetworkScanner()
        {
            TcpListener scanner = new TcpListener(IPAddress.Loopback, 0);
            scanner.Start();
            string sPort = ((IPEndPoint)scanner.LocalEndpoint).Port.ToString();
            using (Station station = new Station())
            {
                string sConnected = null, sDisconnected = null;
                Ui.WithDialog<ConfigScanner>(() => Click(station.form, "btnScanner"), dlg =>
                {
                    Ui.Find<ComboBox>(dlg, "cmbScanType").SelectedIndex = 2;
                    Ui.Find<ComboBox>(dlg, "cmbScanNum").SelectedIndex = 1;
                    Ui.Find<TextBox>(dlg, "textIP1").Text = "127.0.0.1";
                    Ui.Find<TextBox>(dlg, "textPort1").Text = sPort;
                    Click(dlg, "buttonConnect1");
                    // The label is read with no wait after the click, so the connect is expected
                    // to finish inside the click.
                    sConnected = Ui.Find<Label>(dlg, "CH1NetworkComm").Text;
                    Click(dlg, "buttonDisconnect1");
                    sDisconnected = Ui.Find<Label>(dlg, "CH1NetworkComm").Text;
                });
                Assert.Equal("已连接", sConnected);
                Assert.Equal("未连接", sDisconnected);
                IniFile ini = station.form.configIni;
                // Index 2 of cmbScanType is stored as 2, while index 1 of cmbScanNum is stored as
                // Number 2, one more than the index.
                Assert.Equal("2", ini.IniReadValue("Scanner", "ScanType", ""));
                Assert.Equal("2", ini.IniReadValue("Scanner", "Number", ""));
                Assert.Equal("127.0.0.1", ini.IniReadValue("Scanner", "IpAddress1", ""));
                Assert.Equal(sPort, ini.IniReadValue("Scanner", "NetPort1", ""));
            }
            scanner.Stop();
        }

        [Fact]
        public void NetworkBarcodeStartsTheTestAndOneOfWrongLengthIsRefused()
        {
            TcpListener scanner = new TcpListener(IPAddress.Loopback, 0);
            scanner.Start();
            int iPort = ((IPEndPoint)scanner.LocalEndpoint).Port;
            // Channel 1 checks for barcode length 6 and starts on scan, and scanner 1 points at
            // the listener.
            using (Station station = new Station("[Code]\r\nCH1CheckCode=True\r\nCH1CodeLength=6\r\nCH1ScanStart=True\r\n"
                + "[Scanner]\r\nIpAddress1=127.0.0.1\r\nNetPort1=" + iPort + "\r\n"))
            {
                station.form.addScanNetwork(0);
                station.form.openScannerNetwork(0);
                // The form connects as a client, so accepting here gets the scanner end of that
                // connection.
                using (TcpClient client = scanner.AcceptTcpClient())
                {
                    Send(client, "ABC\r\n");
                    Assert.True(Ui.WaitFor(() => station.Text("lblCode1") == "条码长度错误: ABC"), station.Text("lblCode1"));
                    // ABC has 3 characters against the required 6, so it is refused and coil 540
                    // stays off.
                    Assert.False(station.device.Coil(540));

                    Send(client, "ABC123\r\n");
                    Assert.True(Ui.WaitFor(() => station.Text("lblCode1") == "条码: ABC123"), station.Text("lblCode1"));
                    // ABC123 has 6 characters and is accepted, and coil 540 is then expected on.
                    Assert.True(station.device.Coil(540));
                }
                station.form.closeScannerNetwork(0);
            }
            scanner.Stop();
        }

        /// <summary>
        /// Single throws unless exactly one control in the tree has that name.
        /// </summary>
        private static void Click(Control root, string sName)
        {
            Ui.Find<Button>(root, sName).PerformClick();
        }

        private static void Send(TcpClient client, string sText)
        {
            byte[] data = Encoding.UTF8.GetBytes(sText);
            client.GetStream().Write(data, 0, data.Length);
        }
    }
}
