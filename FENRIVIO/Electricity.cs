/*
 * Shows and edits the test parameters of the device chosen in cb_MachineNum, and the barcode
 * settings of two channels, both held on the shared FormMain.form. readConfig fetches parameters
 * into configParam through the device's GetConfig, and showConfig copies them into the boxes.
 * BtnSave_Click parses the boxes back into that same configParam and sends it with the device's
 * SetConfig. Scan settings live in arrScanParam entries 0 and 1 and are written to storage through
 * Config.saveScanParam after each change. The form's own SetConfig is the entry point that loads
 * scan settings first and device parameters second.
 */
using System;

using System.Windows.Forms;

namespace FENRIVIO
{
    public partial class Electricity : Form
    {
        /// <summary>
        /// The one buffer shared by reads and writes, so a save sends back any fields the boxes
        /// don't cover exactly as they were last read.
        /// </summary>
        public ZalleFen.CONFIG_PARAM configParam;
        public Electricity()
        {
            InitializeComponent();
            // Created before the machine index is set, because cb_MachineNum's
            // SelectedIndexChanged handler calls readConfig, which passes this buffer to
            // GetConfig.
            configParam = new ZalleFen.CONFIG_PARAM();
            cb_MachineNum.SelectedIndex = 0;
            cb_ParaNum.SelectedIndex = 0;
        }
        /// <summary>
        /// Setting checkStart1/2.Checked raises their CheckedChanged handlers when the value
        /// differs from the box's current state. Those handlers save the same value back and call
        /// updateScanStart.
        /// </summary>
        public void SetConfig()
        {
            // Assigning checkCode1/2.Checked also fires their handlers on a change, and these save
            // the channel straight away.
            checkCode1.Checked = FormMain.form.arrScanParam[0].bCheckLen;
            uiTextCH1Length.Text = FormMain.form.arrScanParam[0].iCodeLength.ToString();
            checkStart1.Checked = FormMain.form.arrScanParam[0].bStart;

            checkCode2.Checked = FormMain.form.arrScanParam[1].bCheckLen;
            uiTextCH2Length.Text = FormMain.form.arrScanParam[1].iCodeLength.ToString();
            checkStart2.Checked = FormMain.form.arrScanParam[1].bStart;

            readConfig();
        }
        public void readConfig()
        {
            try
            {
                // SelectedIndex picks entry 0 or 1 of arrDevObj. A missing or disconnected device
                // is skipped with no message. An index of -1 throws, and the catch below reports
                // it.
                if (FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex] != null && FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex].bStatus)
                {
                    // A result above zero counts as a successful read. Any other value leaves the
                    // boxes as they were and shows a failure message.
                    if (FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex].GetConfig(ref configParam) > 0)
                    {
                        showConfig(ref configParam);
                    }
                    else
                    {
                        MessageBox.Show("读取参数失败！");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                BtnRead.Enabled = true;
            }
        }
        private void BtnRead_Click(object sender, EventArgs e)
        {
            readConfig();
        }
        private void showConfig(ref ZalleFen.CONFIG_PARAM pParam)
        {
            tb_FullTime.Text = pParam.inflationTime.ToString();
            tb_BalanTime.Text = pParam.balanceTime.ToString();
            tb_TestTime1.Text = pParam.testTime1.ToString();
            tb_ExhaustTime.Text = pParam.exhaustTime.ToString();
            tb_Evolume.Text = pParam.fEquivalentVolume.ToString();
            tb_DelayTime1.Text = pParam.delayTime1.ToString();
            tb_DelayTime2.Text = pParam.delayTime2.ToString();
            // tb_RelieveDelay displays and saves testTime2.
            tb_RelieveDelay.Text = pParam.testTime2.ToString();
            tb_FPtoplimit.Text = pParam.pressureUpperLimit.ToString();
            tb_FPlowlimit.Text = pParam.pressureLowerLimit.ToString();
            tb_BalanPreMax.Text = pParam.balanceUpperLimit.ToString();
            tb_BalanPreMin.Text = pParam.balanceLowerLimit.ToString();
            tb_Leaktoplimit.Text = pParam.leakageUpperLimit.ToString();
            tb_Leaklowlimit.Text = pParam.leakageLowerLimit.ToString();
            // Unit fields are item indexes: 0–7 for pressure and 0–6 for leak. Setting the index
            // changes the combo text, which fires PUnit_TextChanged/LUnit_TextChanged. For
            // example, pressureUnit 3 selects "bar", and both pressure unit labels then read
            // "bar".
            cb_PUnit.SelectedIndex = pParam.pressureUnit;
            cb_LUnit.SelectedIndex = pParam.leakageUnit;
            chk_ChkBee.Checked = pParam.bee;

            BtnRead.Enabled = true;
        }
        private void BtnSave_Click(object sender, EventArgs e)
        {
            // float.Parse throws on empty or non-numeric text, and nothing here catches it. In
            // that case the fields parsed so far are already changed in configParam, and nothing
            // is sent to the device.
            configParam.inflationTime = float.Parse(tb_FullTime.Text);
            configParam.balanceTime = float.Parse(tb_BalanTime.Text);
            configParam.testTime1 = float.Parse(tb_TestTime1.Text);
            configParam.exhaustTime = float.Parse(tb_ExhaustTime.Text);
            configParam.fEquivalentVolume = float.Parse(tb_Evolume.Text);
            configParam.delayTime1 = float.Parse(tb_DelayTime1.Text);
            configParam.delayTime2 = float.Parse(tb_DelayTime2.Text);
            configParam.testTime2 = float.Parse(tb_RelieveDelay.Text);
            configParam.pressureUpperLimit = float.Parse(tb_FPtoplimit.Text);
            configParam.pressureLowerLimit = float.Parse(tb_FPlowlimit.Text);
            configParam.balanceUpperLimit = float.Parse(tb_BalanPreMax.Text);
            configParam.balanceLowerLimit = float.Parse(tb_BalanPreMin.Text);
            configParam.leakageUpperLimit = float.Parse(tb_Leaktoplimit.Text);
            configParam.leakageLowerLimit = float.Parse(tb_Leaklowlimit.Text);
            configParam.pressureUnit = cb_PUnit.SelectedIndex;
            configParam.leakageUnit = cb_LUnit.SelectedIndex;
            configParam.bee = chk_ChkBee.Checked;

            // The device check comes only after every box has been copied in.
            if (FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex] != null && FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex].bStatus)
            {
                if (FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex].SetConfig(ref configParam))
                {
                    MessageBox.Show("配置成功");
                }
                else
                {
                    MessageBox.Show("配置失败");
                }
            }
            else
            {
                // Shows the channel number counted from 1, so SelectedIndex 1 is shown as channel
                // 2.
                MessageBox.Show("通道" + (cb_MachineNum.SelectedIndex + 1) + "未连接");
            }

        }

        private void ParaNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex] != null && FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex].bStatus)
            {
                // Selects the parameter group on the device before readConfig, so the read returns
                // that group's values.
                FormMain.form.arrDevObj[cb_MachineNum.SelectedIndex].SetGroupId(cb_ParaNum.SelectedIndex);
                readConfig();
            }
        }

        private void MachineNum_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Marking every key as handled stops typed input, so the channel can only change
            // through the list.
            e.Handled = true;
        }

        private void MachineNum_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void CH1CHKVacuum_Click(object sender, EventArgs e)
        {

        }

        private void CH2CHKVacuum_Click(object sender, EventArgs e)
        {

        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton1.Checked)
            {
            }
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            if (radioButton2.Checked)
            {
            }
        }

        private void checkCode1_CheckedChanged(object sender, EventArgs e)
        {
            // Updates the in-memory flag first, because saveScanParam(0) writes arrScanParam[0].
            FormMain.form.arrScanParam[0].bCheckLen = checkCode1.Checked;
            Config.saveScanParam(0);
        }

        private void checkCode2_CheckedChanged(object sender, EventArgs e)
        {
            FormMain.form.arrScanParam[1].bCheckLen = checkCode2.Checked;
            Config.saveScanParam(1);
        }

        private void PUnit_TextChanged(object sender, EventArgs e)
        {
            // Copies the chosen pressure unit into the two labels beside the pressure limits.
            lb_PUnit1.Text = cb_PUnit.Text;
            lb_PUnit2.Text = cb_PUnit.Text;
        }

        private void LUnit_TextChanged(object sender, EventArgs e)
        {
            lb_LUnit1.Text = cb_LUnit.Text;
            lb_LUnit2.Text = cb_LUnit.Text;
        }

        private void checkStart1_CheckedChanged(object sender, EventArgs e)
        {

            // Saves the flag before updateScanStart applies it to channel 0.
            FormMain.form.arrScanParam[0].bStart = checkStart1.Checked;
            Config.saveScanParam(0);
            FormMain.form.updateScanStart(0, checkStart1.Checked);
        }

        private void checkStart2_CheckedChanged(object sender, EventArgs e)
        {

            FormMain.form.arrScanParam[1].bStart = checkStart2.Checked;
            Config.saveScanParam(1);
            FormMain.form.updateScanStart(1, checkStart2.Checked);
        }

        private void uiButtonSaveCode_Click(object sender, EventArgs e)
        {
            FormMain.form.arrScanParam[0].bCheckLen = checkCode1.Checked;
            // Both lengths are parsed before anything is saved. If channel 2's text is invalid,
            // int.Parse throws after arrScanParam[0] has already changed in memory, and neither
            // channel is written to storage.
            FormMain.form.arrScanParam[0].iCodeLength = int.Parse(uiTextCH1Length.Text);
            FormMain.form.arrScanParam[0].bStart = checkStart1.Checked;

            FormMain.form.arrScanParam[1].bCheckLen = checkCode2.Checked;
            FormMain.form.arrScanParam[1].iCodeLength = int.Parse(uiTextCH2Length.Text);
            FormMain.form.arrScanParam[1].bStart = checkStart2.Checked;

            // Writes both channel entries, indexes 0 and 1, only after all six fields are set.
            for (int i = 0; i < 2; i++)
            {
                Config.saveScanParam(i);
            }
            MessageBox.Show("设置成功");
        }

        private void cb_MachineNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Switching channel reloads the parameters, so the boxes always show the device now
            // selected.
            readConfig();
        }
    }
}
