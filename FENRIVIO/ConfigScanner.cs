/*
 * Edits the connection settings of up to two barcode scanners, by serial port or by network, and
 * reads and writes the shared objects on FormMain.form. The caller sets scanType and scanNum and
 * then calls setConfig, which fills the controls from arrScannerObj, paints each channel's status
 * and shows only the group boxes that fit the type and count. Each connect button copies its
 * inputs into arrScannerObj, saves them through Config, opens the channel and repaints its status.
 * The type and count drop-downs save their choice at once and re-run ShowScanBox.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Net;
using System.Text.RegularExpressions;
using System.Drawing;

namespace FENRIVIO
{
    public partial class ConfigScanner : Form
    {
        public string[] ports;
        public int scanNum;
        /// <summary>
        /// Types 0 and 1 both use the serial group boxes; only 2 uses the network ones.
        /// </summary>
        public int scanType = 0;//0为普通，1为工业串口，2为工业网络

        public ConfigScanner()
        {
            InitializeComponent();

            cmbScanType.Items.Add("普通扫码枪");
            cmbScanType.Items.Add("工业扫码枪-串口");
            cmbScanType.Items.Add("工业扫码枪-网络");
        }

        private void Form_Load(object sender, EventArgs e)
        {
            // The network boxes sit on top of the serial boxes, so ShowScanBox shows one set at a
            // time by toggling Visible.
            uiGroupNetwork1.Location = uiGroupCom1.Location; 
            uiGroupNetwork2.Location = uiGroupCom2.Location;
        }

        /// <summary>
        /// Call after scanType and scanNum are set. Setting SelectedIndex raises
        /// cmbScanType_SelectedIndexChanged when the index changes, which saves the type and
        /// redraws the boxes before the fields below are filled.
        /// </summary>
        public void setConfig()
        {
            // The port list is rebuilt before the saved port text is written, so Items.Clear
            // cannot wipe it afterwards.
            refreshPort();
            cmbScanType.SelectedIndex = scanType;

            if (scanType == (int)SCANNER_TYPE.COMMON || scanType == (int)SCANNER_TYPE.INDUSTRY_COM)
            {//串口
                CH1CodeBaud.Text = FormMain.form.arrScannerObj[0].iBaudrate + "";
                CH1CodePort.Text = FormMain.form.arrScannerObj[0].sPort;

                CH2CodeBaud.Text = FormMain.form.arrScannerObj[1].iBaudrate + "";
                CH2CodePort.Text = FormMain.form.arrScannerObj[1].sPort;

            }
            else if (scanType == (int)SCANNER_TYPE.INDUSTRY_NETWORK)
            {//网络
                textIP1.Text = FormMain.form.arrScannerObj[0].sIpaddr;
                textPort1.Text = FormMain.form.arrScannerObj[0].iPort + "";

                textIP2.Text = FormMain.form.arrScannerObj[1].sIpaddr;
                textPort2.Text = FormMain.form.arrScannerObj[1].iPort + "";
            }

            // All four status labels are refreshed, including those of the hidden boxes, so
            // switching type later shows current state.
            showComm1Status();
            showComm2Status();

            showNetwork1Status();
            showNetwork2Status();


            ShowScanBox();
        }

        //串口
        public void showComm1Status()
        {
            // Reads the live serial port on FormMain.form rather than any local flag; Connect is
            // enabled only while closed and Disconnect only while open.
            if (FormMain.form.serialPortCode1.IsOpen)
            {
                CH1CodeIsComm.Text = "已打开";
                CH1CodeIsComm.BackColor = Color.Green;
                CH1CodeCon.Enabled = false;
                CH1CodeBreak.Enabled = true;

            }
            else
            {
                CH1CodeIsComm.Text = "未打开";
                CH1CodeIsComm.BackColor = Color.Red;
                CH1CodeCon.Enabled = true;
                CH1CodeBreak.Enabled = false;
            }
        }

        public void showComm2Status()
        {
            if (FormMain.form.serialPortCode2.IsOpen)
            {
                CH2CodeIsComm.Text = "已打开";
                CH2CodeIsComm.BackColor = Color.Green;
                CH2CodeCon.Enabled = false;
                CH2CodeBreak.Enabled = true;

            }
            else
            {
                CH2CodeIsComm.Text = "未打开";
                CH2CodeIsComm.BackColor = Color.Red;
                CH2CodeCon.Enabled = true;
                CH2CodeBreak.Enabled = false;
            }
        }

        //网络
        public void showNetwork1Status()
        {
            // A channel with no network object yet counts as not connected.
            if (FormMain.form.arrScanNetwork[0] != null && FormMain.form.arrScanNetwork[0].IsConnected)
            {
                CH1NetworkComm.Text = "已连接";
                CH1NetworkComm.BackColor = Color.Green;
                buttonConnect1.Enabled = false;
                buttonDisconnect1.Enabled = true;

            }
            else
            {
                CH1NetworkComm.Text = "未连接";
                CH1NetworkComm.BackColor = Color.Red;
                buttonConnect1.Enabled = true;
                buttonDisconnect1.Enabled = false;
            }
        }

        //网络
        public void showNetwork2Status()
        {
            if (FormMain.form.arrScanNetwork[1] != null && FormMain.form.arrScanNetwork[1].IsConnected)
            {
                CH2NetworkComm.Text = "已连接";
                CH2NetworkComm.BackColor = System.Drawing.Color.Green;
                buttonConnect2.Enabled = false;
                buttonDisconnect2.Enabled = true;

            }
            else
            {
                CH2NetworkComm.Text = "未连接";
                CH2NetworkComm.BackColor = Color.Red;
                buttonConnect2.Enabled = true;
                buttonDisconnect2.Enabled = false;
            }
        }

        public void refreshPort()
        {
            CH1CodePort.Items.Clear();
            CH2CodePort.Items.Clear();
            // ports keeps the last list of port names; with no ports found, both drop-downs stay
            // empty.
            ports = SerialPort.GetPortNames();
            if (ports.Length > 0)
            {
                CH1CodePort.Items.AddRange(ports);
                CH2CodePort.Items.AddRange(ports);
            }
        }

        private void CH1CodeRefresh_Click(object sender, EventArgs e)
        {
            refreshPort();
        }

        //串口
        private void CH1CodeCon_Click(object sender, EventArgs e)
        {
            // int.Parse throws if the baud text is empty or not a number, before anything is saved
            // or opened.
            FormMain.form.arrScannerObj[0].iBaudrate = int.Parse(CH1CodeBaud.Text);
            FormMain.form.arrScannerObj[0].sPort = CH1CodePort.Text;
            // Settings are saved before openScanner1, so a failed open still keeps the new values.
            Config.saveScanner(0);
            FormMain.form.openScanner1();

            showComm1Status();

        }

        private void CH1CodeBreak_Click(object sender, EventArgs e)
        {
            // Closing only when open lets the button be pressed on a closed port without error.
            if (FormMain.form.serialPortCode1.IsOpen)
            {
                FormMain.form.serialPortCode1.Close();
            }
            showComm1Status();
        }

        private void CH2CodeCon_Click(object sender, EventArgs e)
        {
            FormMain.form.arrScannerObj[1].iBaudrate = int.Parse(CH2CodeBaud.Text);
            FormMain.form.arrScannerObj[1].sPort = CH2CodePort.Text;
            Config.saveScanner(1);
            FormMain.form.openScanner2();
            showComm2Status();
        }

        private void CH2CodeBreak_Click(object sender, EventArgs e)
        {
            if (FormMain.form.serialPortCode2.IsOpen)
            {
                FormMain.form.serialPortCode2.Close();
            }
            showComm2Status();
        }

        private void ShowScanBox()
        {
            // With scanNum 1 the index is 0, and with 2 it is 1. A change of index raises
            // cmbScanNum_SelectedIndexChanged, which saves the count and calls this method again.
            cmbScanNum.SelectedIndex = scanNum - 1;

            if (scanType == (int)SCANNER_TYPE.COMMON || scanType == (int)SCANNER_TYPE.INDUSTRY_COM)
            {//串口
                uiGroupCom1.Visible = true;
                // The second box appears only when two scanners are chosen, for example index 1
                // for 2个.
                uiGroupCom2.Visible = cmbScanNum.SelectedIndex == 1;
                uiGroupNetwork1.Visible = false;
                uiGroupNetwork2.Visible = false;
                CH1CodeRefresh.Visible = true;
            }
            else if (scanType == (int)SCANNER_TYPE.INDUSTRY_NETWORK)
            {//网络
                uiGroupNetwork1.Visible = true;
                uiGroupNetwork2.Visible = cmbScanNum.SelectedIndex == 1;
                uiGroupCom1.Visible = false;
                uiGroupCom2.Visible = false;
                // The refresh button lists serial ports only, so it is hidden in network mode.
                CH1CodeRefresh.Visible = false;
            }
        }

        private void cmbScanNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is stored 1-based, so index 0 saves a count of 1.
            scanNum = cmbScanNum.SelectedIndex + 1;
            Config.saveScanNumber(scanNum);

            ShowScanBox();
        }

        private void cmbScanType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The combo index is the scanType value itself, so the order of items added in the
            // constructor must match SCANNER_TYPE.
            scanType = cmbScanType.SelectedIndex;
            Config.saveScanType(scanType);

            ShowScanBox();
        }

        private void buttonConnect1_Click(object sender, EventArgs e)
        {
            // int.Parse throws on an empty or non-numeric port before the address is stored.
            FormMain.form.arrScannerObj[0].iPort = int.Parse(textPort1.Text);
            FormMain.form.arrScannerObj[0].sIpaddr = textIP1.Text;
            Config.saveScanner(0);
            // The network object is created from the saved address and port before it is opened,
            // and the status check reads that object.
            FormMain.form.addScanNetwork(0);
            FormMain.form.openScannerNetwork(0);
            showNetwork1Status();
        }

        private void buttonDisconnect1_Click(object sender, EventArgs e)
        {
            FormMain.form.closeScannerNetwork(0);
            showNetwork1Status();
        }

        private void buttonConnect2_Click(object sender, EventArgs e)
        {
            FormMain.form.arrScannerObj[1].iPort = int.Parse(textPort2.Text);
            FormMain.form.arrScannerObj[1].sIpaddr = textIP2.Text;
            Config.saveScanner(1);
            FormMain.form.addScanNetwork(1);
            FormMain.form.openScannerNetwork(1);
            showNetwork2Status();
        }

        private void buttonDisconnect2_Click(object sender, EventArgs e)
        {
            FormMain.form.closeScannerNetwork(1);
            showNetwork2Status();
        }

        /// <summary>
        /// TryParse alone accepts short forms such as 10.1.1 and IPv6 text; the four-part split
        /// rejects those, and a null ip returns false before Split runs.
        /// </summary>
        public static bool IsValidIp(string ip)
        {
            // 尝试解析IP  
            IPAddress ipaddr;
            if (!IPAddress.TryParse(ip, out ipaddr) || ip.Split('.').Length != 4)
            {
                return false; // 无法解析或者不符合IP结构  
            }

            // 符合IP结构的正则  
            string pattern = @"^(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)(\.(25[0-5]|2[0-4][0-9]|[01]?[0-9][0-9]?)){3}$";
            return Regex.IsMatch(ip, pattern);
        }
    }

}
