namespace FENRIVIO
{
    partial class FormMain
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.groupCH1 = new System.Windows.Forms.GroupBox();
            this.lblStatus1 = new System.Windows.Forms.Label();
            this.lblWork1 = new System.Windows.Forms.Label();
            this.lblPressure1 = new System.Windows.Forms.Label();
            this.lblLeak1 = new System.Windows.Forms.Label();
            this.lblResult1 = new System.Windows.Forms.Label();
            this.lblCode1 = new System.Windows.Forms.Label();
            this.lblScanStart1 = new System.Windows.Forms.Label();
            this.groupCH2 = new System.Windows.Forms.GroupBox();
            this.lblStatus2 = new System.Windows.Forms.Label();
            this.lblWork2 = new System.Windows.Forms.Label();
            this.lblPressure2 = new System.Windows.Forms.Label();
            this.lblLeak2 = new System.Windows.Forms.Label();
            this.lblResult2 = new System.Windows.Forms.Label();
            this.lblCode2 = new System.Windows.Forms.Label();
            this.lblScanStart2 = new System.Windows.Forms.Label();
            this.btnParam = new System.Windows.Forms.Button();
            this.btnScanner = new System.Windows.Forms.Button();
            this.timerRefresh = new System.Windows.Forms.Timer(this.components);
            this.serialPortCode1 = new System.IO.Ports.SerialPort(this.components);
            this.serialPortCode2 = new System.IO.Ports.SerialPort(this.components);
            this.groupCH1.SuspendLayout();
            this.groupCH2.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupCH1
            // 
            this.groupCH1.Controls.Add(this.lblStatus1);
            this.groupCH1.Controls.Add(this.lblWork1);
            this.groupCH1.Controls.Add(this.lblPressure1);
            this.groupCH1.Controls.Add(this.lblLeak1);
            this.groupCH1.Controls.Add(this.lblResult1);
            this.groupCH1.Controls.Add(this.lblCode1);
            this.groupCH1.Controls.Add(this.lblScanStart1);
            this.groupCH1.Font = new System.Drawing.Font("宋体", 15F);
            this.groupCH1.Location = new System.Drawing.Point(12, 12);
            this.groupCH1.Name = "groupCH1";
            this.groupCH1.Size = new System.Drawing.Size(430, 340);
            this.groupCH1.TabIndex = 0;
            this.groupCH1.TabStop = false;
            this.groupCH1.Text = "CH1";
            // 
            // lblStatus1
            // 
            this.lblStatus1.BackColor = System.Drawing.Color.Red;
            this.lblStatus1.Location = new System.Drawing.Point(20, 35);
            this.lblStatus1.Name = "lblStatus1";
            this.lblStatus1.Size = new System.Drawing.Size(390, 30);
            this.lblStatus1.TabIndex = 1;
            this.lblStatus1.Text = "未连接";
            this.lblStatus1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWork1
            // 
            this.lblWork1.Location = new System.Drawing.Point(20, 80);
            this.lblWork1.Name = "lblWork1";
            this.lblWork1.Size = new System.Drawing.Size(390, 30);
            this.lblWork1.TabIndex = 2;
            this.lblWork1.Text = "工作状态: --";
            this.lblWork1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPressure1
            // 
            this.lblPressure1.Location = new System.Drawing.Point(20, 125);
            this.lblPressure1.Name = "lblPressure1";
            this.lblPressure1.Size = new System.Drawing.Size(390, 30);
            this.lblPressure1.TabIndex = 3;
            this.lblPressure1.Text = "测试压力: --";
            this.lblPressure1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLeak1
            // 
            this.lblLeak1.Location = new System.Drawing.Point(20, 170);
            this.lblLeak1.Name = "lblLeak1";
            this.lblLeak1.Size = new System.Drawing.Size(390, 30);
            this.lblLeak1.TabIndex = 4;
            this.lblLeak1.Text = "泄漏量: --";
            this.lblLeak1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult1
            // 
            this.lblResult1.BackColor = System.Drawing.Color.Gray;
            this.lblResult1.Location = new System.Drawing.Point(20, 215);
            this.lblResult1.Name = "lblResult1";
            this.lblResult1.Size = new System.Drawing.Size(390, 30);
            this.lblResult1.TabIndex = 5;
            this.lblResult1.Text = "--";
            this.lblResult1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode1
            // 
            this.lblCode1.Location = new System.Drawing.Point(20, 260);
            this.lblCode1.Name = "lblCode1";
            this.lblCode1.Size = new System.Drawing.Size(390, 30);
            this.lblCode1.TabIndex = 6;
            this.lblCode1.Text = "条码: --";
            this.lblCode1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScanStart1
            // 
            this.lblScanStart1.Location = new System.Drawing.Point(20, 305);
            this.lblScanStart1.Name = "lblScanStart1";
            this.lblScanStart1.Size = new System.Drawing.Size(390, 30);
            this.lblScanStart1.TabIndex = 7;
            this.lblScanStart1.Text = "扫码启动: 关";
            this.lblScanStart1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupCH2
            // 
            this.groupCH2.Controls.Add(this.lblStatus2);
            this.groupCH2.Controls.Add(this.lblWork2);
            this.groupCH2.Controls.Add(this.lblPressure2);
            this.groupCH2.Controls.Add(this.lblLeak2);
            this.groupCH2.Controls.Add(this.lblResult2);
            this.groupCH2.Controls.Add(this.lblCode2);
            this.groupCH2.Controls.Add(this.lblScanStart2);
            this.groupCH2.Font = new System.Drawing.Font("宋体", 15F);
            this.groupCH2.Location = new System.Drawing.Point(458, 12);
            this.groupCH2.Name = "groupCH2";
            this.groupCH2.Size = new System.Drawing.Size(430, 340);
            this.groupCH2.TabIndex = 8;
            this.groupCH2.TabStop = false;
            this.groupCH2.Text = "CH2";
            // 
            // lblStatus2
            // 
            this.lblStatus2.BackColor = System.Drawing.Color.Red;
            this.lblStatus2.Location = new System.Drawing.Point(20, 35);
            this.lblStatus2.Name = "lblStatus2";
            this.lblStatus2.Size = new System.Drawing.Size(390, 30);
            this.lblStatus2.TabIndex = 9;
            this.lblStatus2.Text = "未连接";
            this.lblStatus2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWork2
            // 
            this.lblWork2.Location = new System.Drawing.Point(20, 80);
            this.lblWork2.Name = "lblWork2";
            this.lblWork2.Size = new System.Drawing.Size(390, 30);
            this.lblWork2.TabIndex = 10;
            this.lblWork2.Text = "工作状态: --";
            this.lblWork2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblPressure2
            // 
            this.lblPressure2.Location = new System.Drawing.Point(20, 125);
            this.lblPressure2.Name = "lblPressure2";
            this.lblPressure2.Size = new System.Drawing.Size(390, 30);
            this.lblPressure2.TabIndex = 11;
            this.lblPressure2.Text = "测试压力: --";
            this.lblPressure2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblLeak2
            // 
            this.lblLeak2.Location = new System.Drawing.Point(20, 170);
            this.lblLeak2.Name = "lblLeak2";
            this.lblLeak2.Size = new System.Drawing.Size(390, 30);
            this.lblLeak2.TabIndex = 12;
            this.lblLeak2.Text = "泄漏量: --";
            this.lblLeak2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblResult2
            // 
            this.lblResult2.BackColor = System.Drawing.Color.Gray;
            this.lblResult2.Location = new System.Drawing.Point(20, 215);
            this.lblResult2.Name = "lblResult2";
            this.lblResult2.Size = new System.Drawing.Size(390, 30);
            this.lblResult2.TabIndex = 13;
            this.lblResult2.Text = "--";
            this.lblResult2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblCode2
            // 
            this.lblCode2.Location = new System.Drawing.Point(20, 260);
            this.lblCode2.Name = "lblCode2";
            this.lblCode2.Size = new System.Drawing.Size(390, 30);
            this.lblCode2.TabIndex = 14;
            this.lblCode2.Text = "条码: --";
            this.lblCode2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblScanStart2
            // 
            this.lblScanStart2.Location = new System.Drawing.Point(20, 305);
            this.lblScanStart2.Name = "lblScanStart2";
            this.lblScanStart2.Size = new System.Drawing.Size(390, 30);
            this.lblScanStart2.TabIndex = 15;
            this.lblScanStart2.Text = "扫码启动: 关";
            this.lblScanStart2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnParam
            // 
            this.btnParam.Font = new System.Drawing.Font("宋体", 12F);
            this.btnParam.Location = new System.Drawing.Point(12, 370);
            this.btnParam.Name = "btnParam";
            this.btnParam.Size = new System.Drawing.Size(150, 40);
            this.btnParam.TabIndex = 16;
            this.btnParam.Text = "参数设置";
            this.btnParam.UseVisualStyleBackColor = true;
            this.btnParam.Click += new System.EventHandler(this.btnParam_Click);
            // 
            // btnScanner
            // 
            this.btnScanner.Font = new System.Drawing.Font("宋体", 12F);
            this.btnScanner.Location = new System.Drawing.Point(180, 370);
            this.btnScanner.Name = "btnScanner";
            this.btnScanner.Size = new System.Drawing.Size(150, 40);
            this.btnScanner.TabIndex = 17;
            this.btnScanner.Text = "扫码枪设置";
            this.btnScanner.UseVisualStyleBackColor = true;
            this.btnScanner.Click += new System.EventHandler(this.btnScanner_Click);
            // 
            // timerRefresh
            // 
            this.timerRefresh.Enabled = true;
            this.timerRefresh.Interval = 200;
            this.timerRefresh.Tick += new System.EventHandler(this.timerRefresh_Tick);
            // 
            // serialPortCode1
            // 
            this.serialPortCode1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortCode1_DataReceived);
            // 
            // serialPortCode2
            // 
            this.serialPortCode2.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPortCode2_DataReceived);
            // 
            // FormMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.ClientSize = new System.Drawing.Size(900, 425);
            this.Controls.Add(this.groupCH1);
            this.Controls.Add(this.groupCH2);
            this.Controls.Add(this.btnParam);
            this.Controls.Add(this.btnScanner);
            this.Name = "FormMain";
            this.Text = "气密检测";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormMain_FormClosing);
            this.groupCH1.ResumeLayout(false);
            this.groupCH2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupCH1;
        private System.Windows.Forms.Label lblStatus1;
        private System.Windows.Forms.Label lblWork1;
        private System.Windows.Forms.Label lblPressure1;
        private System.Windows.Forms.Label lblLeak1;
        private System.Windows.Forms.Label lblResult1;
        private System.Windows.Forms.Label lblCode1;
        private System.Windows.Forms.Label lblScanStart1;
        private System.Windows.Forms.GroupBox groupCH2;
        private System.Windows.Forms.Label lblStatus2;
        private System.Windows.Forms.Label lblWork2;
        private System.Windows.Forms.Label lblPressure2;
        private System.Windows.Forms.Label lblLeak2;
        private System.Windows.Forms.Label lblResult2;
        private System.Windows.Forms.Label lblCode2;
        private System.Windows.Forms.Label lblScanStart2;
        private System.Windows.Forms.Button btnParam;
        private System.Windows.Forms.Button btnScanner;
        private System.Windows.Forms.Timer timerRefresh;
        public System.IO.Ports.SerialPort serialPortCode1;
        public System.IO.Ports.SerialPort serialPortCode2;
    }
}
