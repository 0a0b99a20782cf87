/*
 * Shows two air-tightness test channels side by side and sends each channel's barcodes to its
 * tester. The constructor builds per-channel label arrays, loads configuration and creates a
 * device object for channel 0 only when an address is set. Barcodes arrive on serial-port event
 * threads or ScanNetwork receive threads, and receiveCode moves each one onto the UI thread before
 * checking, showing or acting on it. A 200 ms timer reads each device object's test data under its
 * oLock and redraws the labels. Closing the form stops the timer and sets bExit on each device
 * object.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace FENRIVIO
{
    public partial class FormMain : AutoResizeForm
    {
        /// <summary>
        /// 当前运行的主窗口，配置和各设置窗口通过它访问通道数据
        /// </summary>
        public static FormMain form;

        public IniFile configIni;

        /// <summary>
        /// Every per-channel array here and below uses index 0 for CH1 and 1 for CH2, matching the
        /// label arrays and the loops of 2.
        /// </summary>
        public DEVICE_PARAM[] arrDevParam = new DEVICE_PARAM[2];
        public DeviceObject[] arrDevObj = new DeviceObject[2];
        public SCAN_PARAM[] arrScanParam = new SCAN_PARAM[2];
        public SCANNER_PARAM[] arrScannerObj = new SCANNER_PARAM[2];
        public ScanNetwork[] arrScanNetwork = new ScanNetwork[2];

        public FormLogon logonForm;
        public string strOperator;
        public ConfigScanner scannerForm;

        private Label[] arrLblStatus;
        private Label[] arrLblWork;
        private Label[] arrLblPressure;
        private Label[] arrLblLeak;
        private Label[] arrLblResult;
        private Label[] arrLblCode;
        private Label[] arrLblScanStart;

        public FormMain()
        {
            // Assigned before anything else so that code reached later in this constructor through
            // FormMain.form already finds this instance.
            form = this;
            InitializeComponent();
            // Built after InitializeComponent, because the label fields are null until it runs.
            arrLblStatus = new Label[] { lblStatus1, lblStatus2 };
            arrLblWork = new Label[] { lblWork1, lblWork2 };
            arrLblPressure = new Label[] { lblPressure1, lblPressure2 };
            arrLblLeak = new Label[] { lblLeak1, lblLeak2 };
            arrLblResult = new Label[] { lblResult1, lblResult2 };
            arrLblCode = new Label[] { lblCode1, lblCode2 };
            arrLblScanStart = new Label[] { lblScanStart1, lblScanStart2 };

            configIni = new IniFile(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config.ini"));
            logonForm = new FormLogon();
            scannerForm = new ConfigScanner();
            // The loop below reads arrScanParam[i].bStart, so it has to follow these loads.
            Config.loadConfig();
            Config.loadScanParam();
            Config.loadScanner();
            for (int i = 0; i < 2; i++)
            {
                updateScanStart(i, arrScanParam[i].bStart);
            }

            // 通道1为本程序的气密仪
            arrDevParam[0].iDevType = 7;
            // Type 7 is set before the object is built from arrDevParam[0]. With an empty address
            // arrDevObj[0] stays null, so the timer shows "未连接" and receiveCode never starts a
            // test.
            if (!string.IsNullOrEmpty(arrDevParam[0].sDevAddr))
            {
                arrDevObj[0] = new DeviceObject(ref arrDevParam[0]);
            }
        }

        /// <summary>
        /// 显示通道的扫码启动状态
        /// </summary>
        public void updateScanStart(int i, bool bStart)
        {
            // i must be 0 or 1; any other value throws IndexOutOfRangeException from the label
            // array.
            arrLblScanStart[i].Text = "扫码启动: " + (bStart ? "开" : "关");
        }

        public void openScanner1()
        {
            openScanner(serialPortCode1, 0);
        }

        public void openScanner2()
        {
            openScanner(serialPortCode2, 1);
        }

        private void openScanner(SerialPort serialPort, int i)
        {
            try
            {
                // The port is closed first because SerialPort refuses a new PortName while open.
                // On failure the port is left closed, and for i = 1 the message names scanner 2.
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                }
                serialPort.PortName = arrScannerObj[i].sPort;
                serialPort.BaudRate = arrScannerObj[i].iBaudrate;
                serialPort.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show("打开扫码枪" + (i + 1) + "串口失败:" + ex.Message);
            }
        }

        /// <summary>
        /// The old connection is closed and replaced, but the new one is not opened;
        /// openScannerNetwork has to follow.
        /// </summary>
        public void addScanNetwork(int i)
        {
            closeScannerNetwork(i);
            arrScanNetwork[i] = new ScanNetwork(i, arrScannerObj[i].sIpaddr, arrScannerObj[i].iPort);
        }

        public void openScannerNetwork(int i)
        {
            if (arrScanNetwork[i] != null)
            {
                // The bool from Open is ignored; a failed connect is only written to the log by
                // ScanNetwork.
                arrScanNetwork[i].Open();
            }
        }

        public void closeScannerNetwork(int i)
        {
            if (arrScanNetwork[i] != null)
            {
                arrScanNetwork[i].Close();
            }
        }

        /// <summary>
        /// 条码送到通道：长度校验不通过时显示拒绝，否则显示条码，开启扫码启动时启动测试
        /// </summary>
        public void receiveCode(int i, string sCode)
        {
            // Callers run on serial or TCP threads. BeginInvoke queues the call on the UI thread
            // without blocking the reader.
            if (InvokeRequired)
            {
                BeginInvoke(new Action<int, string>(receiveCode), i, sCode);
                return;
            }
            // Trimming drops line endings that the scanner sends. With bCheckLen true and
            // iCodeLength 10, "ABC123" (6 characters) is shown in red and starts nothing.
            sCode = sCode.Trim();
            if (arrScanParam[i].bCheckLen && sCode.Length != arrScanParam[i].iCodeLength)
            {
                arrLblCode[i].Text = "条码长度错误: " + sCode;
                arrLblCode[i].ForeColor = Color.Red;
                return;
            }
            arrLblCode[i].Text = "条码: " + sCode;
            arrLblCode[i].ForeColor = Color.Black;
            // A valid code starts a test only when scan start is on and the channel has a device
            // object.
            if (arrScanParam[i].bStart && arrDevObj[i] != null)
            {
                arrDevObj[i].Start(true);
            }
        }

        private void serialPortCode1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // ReadLine blocks this event thread until a NewLine arrives, so each event hands on
            // one whole line.
            receiveCode(0, serialPortCode1.ReadLine());
        }

        private void serialPortCode2_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            receiveCode(1, serialPortCode2.ReadLine());
        }

        private void timerRefresh_Tick(object sender, EventArgs e)
        {
            // Runs on the UI thread, so the labels can be set directly.
            for (int i = 0; i < 2; i++)
            {
                bool bOnline = arrDevObj[i] != null && arrDevObj[i].bStatus;
                arrLblStatus[i].Text = bOnline ? "已连接" : "未连接";
                arrLblStatus[i].BackColor = bOnline ? Color.Green : Color.Red;
                if (!bOnline)
                {
                    continue;
                }
                // 在监视线程的一次读取之间取出检测数据
                ZalleFen.TEST_PARAM testInfo;
                ZalleFen.TEST_CHANNEL chTest;
                // Only element 0 of chTest is shown for each channel.
                lock (arrDevObj[i].oLock)
                {
                    testInfo = arrDevObj[i].testInfo;
                    chTest = testInfo.chTest[0];
                }
                // A work status of 0 shows standby; any other value shows testing.
                arrLblWork[i].Text = "工作状态: " + (testInfo.iWorkStatus == 0 ? "待机" : "测试中");
                arrLblPressure[i].Text = "测试压力: " + chTest.fTestPressure.ToString("0.00");
                arrLblLeak[i].Text = "泄漏量: " + chTest.fLeakAmount.ToString("0.00");
                short resultFlag = chTest.ResultFlag;
                // A result flag of 1 gives OK on green, 2 gives NG on red, and any other value,
                // such as 0, gives "--" on gray.
                arrLblResult[i].Text = resultFlag == 1 ? "OK" : resultFlag == 2 ? "NG" : "--";
                arrLblResult[i].BackColor = resultFlag == 1 ? Color.Green : resultFlag == 2 ? Color.Red : Color.Gray;
            }
        }

        private void btnParam_Click(object sender, EventArgs e)
        {
            // A new parameter window is built for each click; SetConfig fills it before the modal
            // show, and using disposes it afterwards.
            using (Electricity electricity = new Electricity())
            {
                electricity.SetConfig();
                electricity.ShowDialog();
            }
        }

        private void btnScanner_Click(object sender, EventArgs e)
        {
            // One scanner window is reused, so setConfig refreshes its fields before every show.
            scannerForm.setConfig();
            scannerForm.ShowDialog();
        }

        private void FormMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer is stopped first so that no tick touches the labels during closing.
            // Setting bExit does not wait for any device thread to end.
            timerRefresh.Stop();
            foreach (DeviceObject devObj in arrDevObj)
            {
                if (devObj != null)
                {
                    devObj.bExit = true;
                }
            }
        }
    }
}
