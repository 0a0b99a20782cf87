/*
 * Persists the application's settings in an ini file through FormMain.form.configIni: each load
 * method reads keys from one section into fields of FormMain.form or into a parameter passed by
 * reference, and the matching save method writes them back as text. Channel methods take an index
 * where 0 and 1 map to keys suffixed CH1/CH2 or 1/2, and any other index writes nothing. Numbers
 * and booleans are written with ToString and read back with Int32.Parse and Boolean.Parse, so a
 * hand-edited value that is not a number or boolean makes the read throw. FormMain.form and its
 * configIni must exist before any call.
 */
using System;

namespace FENRIVIO
{
    /// <summary>
    /// Holds only static methods and keeps no state of its own; everything it reads or writes lives
    /// on FormMain.form or in the caller's parameters.
    /// </summary>
    internal class Config
    {
        /*************************
         * 读取本地配置文件
         *  **/
        public static void loadConfig()
        {
            // The port is preset to 9600 so that an empty CH1Port leaves that value. The IP, by
            // contrast, is assigned whenever the read is non-null, so an empty stored value
            // replaces any earlier address.
            FormMain.form.arrDevParam[0].iPort = 9600;
            string iniValue = FormMain.form.configIni.IniReadValue("Device", "CH1IP", "");   //获取本地保存的CH1的IP
            if (iniValue != null)
            {
                FormMain.form.arrDevParam[0].sDevAddr = iniValue;
            }
            iniValue = FormMain.form.configIni.IniReadValue("Device", "CH1Port", "");   //获取本地保存的CH1的端口
            if (iniValue != null && iniValue.Length > 0)
            {
                // A CH1Port that is not an integer makes Int32.Parse throw, which stops the rest
                // of loadConfig, including the CH2 and user settings.
                FormMain.form.arrDevParam[0].iPort = Int32.Parse(iniValue);
            }
            // CH2 repeats the CH1 steps against arrDevParam[1], so that array needs at least two
            // entries.
            FormMain.form.arrDevParam[1].iPort = 9600;
            iniValue = FormMain.form.configIni.IniReadValue("Device", "CH2IP", "");   //获取本地保存的CH2的IP
            if (iniValue != null)
            {
                FormMain.form.arrDevParam[1].sDevAddr = iniValue;
            }
            iniValue = FormMain.form.configIni.IniReadValue("Device", "CH2Port", "");   //获取本地保存的CH2的端口
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrDevParam[1].iPort = Int32.Parse(iniValue);
            }

            //获取本地保存的用户信息
            iniValue = FormMain.form.configIni.IniReadValue("User", "Password", "123456");
            // Unlike the ports, an empty stored password is accepted as it stands.
            if (iniValue != null)
            {
                FormMain.form.logonForm.password = iniValue;
            }
            iniValue = FormMain.form.configIni.IniReadValue("User", "Operator", "");
            if (iniValue != null)
            {
                FormMain.form.strOperator = iniValue;
            }
        }

        /*************************
        * 保存密码
         *  **/
        public static void savePassword(string password)
        {
            // Writes only to the ini file, in the key loadConfig reads into logonForm.password;
            // the in-memory copy is not touched here.
            FormMain.form.configIni.IniWriteValue("User", "Password", password);   //写入密码
        }
        /*************************
        * 保存操作员
         *  **/
        public static void saveOperator(string sOperator)
        {
            // Uses the same key that loadConfig reads into strOperator.
            FormMain.form.configIni.IniWriteValue("User", "Operator", sOperator);   //写入操作员
        }
        /*************************
         * 保存上次测试的设备信息
         *  **/
        public static bool saveDevParam(int i)
        {
            // Only indices 0 and 1 write anything, yet true is returned in every case, so callers
            // get true whether or not keys were written.
            if (i == 0)
            {
                FormMain.form.configIni.IniWriteValue("Device", "CH1IP", FormMain.form.arrDevParam[i].sDevAddr);   //写入设备信息
                FormMain.form.configIni.IniWriteValue("Device", "CH1Port", FormMain.form.arrDevParam[i].iPort.ToString());   //写入设备信息
            }
            else if (i == 1)
            {
                FormMain.form.configIni.IniWriteValue("Device", "CH2IP", FormMain.form.arrDevParam[i].sDevAddr);   //写入设备信息
                FormMain.form.configIni.IniWriteValue("Device", "CH2Port", FormMain.form.arrDevParam[i].iPort.ToString());   //写入设备信息
            }
            return true;
        }

        /*************************
         * 读取条码检测参数
         *  **/
        public static void loadScanParam()
        {
            // Each scan setting is overwritten only when the read yields a non-empty string;
            // otherwise the field keeps its current value.
            string iniValue = FormMain.form.configIni.IniReadValue("Code", "CH1CheckCode", "false");
            if (iniValue != null && iniValue.Length > 0)
            {
                // Boolean.Parse accepts "True" or "False" in any letter case and throws on other
                // text, which would leave the later fields unread.
                FormMain.form.arrScanParam[0].bCheckLen = Boolean.Parse(iniValue);
            }

            iniValue = FormMain.form.configIni.IniReadValue("Code", "CH1CodeLength", "0");
            if (iniValue != null && iniValue.Length > 0)
            {
                // A CH1CodeLength that is not an integer makes Int32.Parse throw and leaves the
                // remaining CH1 and CH2 fields unread.
                FormMain.form.arrScanParam[0].iCodeLength = Int32.Parse(iniValue);
            }
            iniValue = FormMain.form.configIni.IniReadValue("Code", "CH1ScanStart", "false");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScanParam[0].bStart = Boolean.Parse(iniValue);
            }
            iniValue = FormMain.form.configIni.IniReadValue("Code", "CH2CheckCode", "false");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScanParam[1].bCheckLen = Boolean.Parse(iniValue);
            }

            iniValue = FormMain.form.configIni.IniReadValue("Code", "CH2CodeLength", "0");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScanParam[1].iCodeLength = Int32.Parse(iniValue);
            }
            iniValue = FormMain.form.configIni.IniReadValue("Code", "CH2ScanStart", "false");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScanParam[1].bStart = Boolean.Parse(iniValue);
            }
        }
        /*************************
         * 保存条码检测参数
         *  **/
        public static bool saveScanParam(int i)
        {
            // Same index rule as saveDevParam: 0 writes the CH1 keys, 1 the CH2 keys, any other
            // index nothing, and true is returned either way.
            if (i == 0)
            {
                // bool.ToString writes "True" or "False", which Boolean.Parse in loadScanParam
                // reads back.
                FormMain.form.configIni.IniWriteValue("Code", "CH1CheckCode", FormMain.form.arrScanParam[i].bCheckLen.ToString());   //写入条码检测参数
                FormMain.form.configIni.IniWriteValue("Code", "CH1CodeLength", FormMain.form.arrScanParam[i].iCodeLength.ToString());   //写入条码检测参数
                FormMain.form.configIni.IniWriteValue("Code", "CH1ScanStart", FormMain.form.arrScanParam[i].bStart.ToString());   //写入条码检测参数
            }
            else if (i == 1)
            {
                FormMain.form.configIni.IniWriteValue("Code", "CH2CheckCode", FormMain.form.arrScanParam[i].bCheckLen.ToString());   //写入条码检测参数
                FormMain.form.configIni.IniWriteValue("Code", "CH2CodeLength", FormMain.form.arrScanParam[i].iCodeLength.ToString());   //写入条码检测参数
                FormMain.form.configIni.IniWriteValue("Code", "CH2ScanStart", FormMain.form.arrScanParam[i].bStart.ToString());   //写入条码检测参数
            }
            return true;
        }

        /*************************
         * 读取扫码配置信息
         *  **/
        public static void loadScanner()
        {
            //获取扫码个数
            string iniValue;
            // scanNum and scanType are stored on scannerForm, so that form must exist before
            // loadScanner runs.
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "Number", "1");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.scannerForm.scanNum = Int32.Parse(iniValue);
            }
            //获取扫码方式
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "ScanType", "0");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.scannerForm.scanType = Int32.Parse(iniValue);
            }

            // sPort and iBaudrate are reset before reading, so an empty Port1 or Baudrate1 key
            // yields "" and 9600. iPort and sIpaddr are not reset and keep what they held when
            // NetPort1 or IpAddress1 is empty.
            FormMain.form.arrScannerObj[0].sPort = "";
            FormMain.form.arrScannerObj[0].iBaudrate = 9600;
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "Port1", "");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[0].sPort = iniValue;
            }
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "Baudrate1", "9600");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[0].iBaudrate = Int32.Parse(iniValue);
            }
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "NetPort1", "");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[0].iPort = Int32.Parse(iniValue);
            }
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "IpAddress1", "");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[0].sIpaddr = iniValue;
            }

            // The second scanner mirrors the first, using keys suffixed 2 and arrScannerObj[1].
            FormMain.form.arrScannerObj[1].sPort = "";
            FormMain.form.arrScannerObj[1].iBaudrate = 9600;
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "Port2", "");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[1].sPort = iniValue;
            }
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "Baudrate2", "9600");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[1].iBaudrate = Int32.Parse(iniValue);
            }
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "NetPort2", "");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[1].iPort = Int32.Parse(iniValue);
            }
            iniValue = FormMain.form.configIni.IniReadValue("Scanner", "IpAddress2", "");
            if (iniValue != null && iniValue.Length > 0)
            {
                FormMain.form.arrScannerObj[1].sIpaddr = iniValue;
            }
        }
        /*************************
         * 保存扫码配置信息
         *  **/
        public static void saveScanner(int i)
        {
            if (i == 0)
            {
                // All four values for the chosen scanner are written together; an index other than
                // 0 or 1 writes nothing.
                FormMain.form.configIni.IniWriteValue("Scanner", "Port1", FormMain.form.arrScannerObj[i].sPort);   //写入扫码配置信息
                FormMain.form.configIni.IniWriteValue("Scanner", "Baudrate1", FormMain.form.arrScannerObj[i].iBaudrate.ToString());   //写入扫码配置信息
                FormMain.form.configIni.IniWriteValue("Scanner", "NetPort1", FormMain.form.arrScannerObj[i].iPort.ToString());   //写入扫码配置信息
                FormMain.form.configIni.IniWriteValue("Scanner", "IpAddress1", FormMain.form.arrScannerObj[i].sIpaddr);   //写入扫码配置信息
            }
            else if (i == 1)
            {
                FormMain.form.configIni.IniWriteValue("Scanner", "Port2", FormMain.form.arrScannerObj[i].sPort);   //写入扫码配置信息
                FormMain.form.configIni.IniWriteValue("Scanner", "Baudrate2", FormMain.form.arrScannerObj[i].iBaudrate.ToString());   //写入扫码配置信息
                FormMain.form.configIni.IniWriteValue("Scanner", "NetPort2", FormMain.form.arrScannerObj[i].iPort.ToString());   //写入扫码配置信息
                FormMain.form.configIni.IniWriteValue("Scanner", "IpAddress2", FormMain.form.arrScannerObj[i].sIpaddr);   //写入扫码配置信息
            }
        }
        //保存扫码个数
        public static void saveScanNumber(int iNum)
        {
            // Number and ScanType are saved apart from the per-scanner keys, so changing them
            // leaves the Port1 and Port2 entries untouched.
            FormMain.form.configIni.IniWriteValue("Scanner", "Number", iNum.ToString());      //写入扫码个数
        }
        //保存扫码方式
        public static void saveScanType(int iType)
        {
            FormMain.form.configIni.IniWriteValue("Scanner", "ScanType", iType.ToString());      //写入扫码方式
        }

        /*************************
         * 读取文件保存配置
         *  **/
        public static void loadStorage(ref STORAGE_PARAM pParam)
        {
            // bTxt falls back to true when the value is empty, while bCSV, bExcel and bSQL keep
            // their incoming values in that case.
            string value = FormMain.form.configIni.IniReadValue("Storage", "ExportTXT", "true");   //获取本地保存的导出txt文本功能
            if (value != null && value.Length > 0)
            {
                pParam.bTxt = Boolean.Parse(value);
            }
            else
            {
                pParam.bTxt = true;
            }
            value = FormMain.form.configIni.IniReadValue("Storage", "ExportCSV", "false");   //获取本地保存的导出csv功能
            if (value != null && value.Length > 0)
            {
                pParam.bCSV = Boolean.Parse(value);
            }
            value = FormMain.form.configIni.IniReadValue("Storage", "ExportExcel", "false");   //获取本地保存的导出Excel功能
            if (value != null && value.Length > 0)
            {
                pParam.bExcel = Boolean.Parse(value);
            }
            value = FormMain.form.configIni.IniReadValue("Storage", "ExportSQL", "false");   //获取本地保存的导出SQL功能
            if (value != null && value.Length > 0)
            {
                pParam.bSQL = Boolean.Parse(value);
            }
            value = FormMain.form.configIni.IniReadValue("Storage", "StoragePath", "");   //获取本地保存的保存地址
            if (value != null && value.Length > 0)
            {
                pParam.sPath = value;
            }
            else
            {
                // With no stored path, the folder is the application's base directory with
                // "Storage" joined by plain string concatenation.
                pParam.sPath = AppDomain.CurrentDomain.BaseDirectory + "Storage";
            }
        }

        /*************************
         * 保存文件保存配置
         *  **/
        public static void saveStorage(STORAGE_PARAM param)
        {
            // Takes the parameter by value, unlike loadStorage; every field is written, and the
            // next loadStorage reads the stored sPath back as it is.
            FormMain.form.configIni.IniWriteValue("Storage", "ExportTXT", param.bTxt.ToString());      //写入导出txt文本功能
            FormMain.form.configIni.IniWriteValue("Storage", "ExportCSV", param.bCSV.ToString());      //写入导出csv功能
            FormMain.form.configIni.IniWriteValue("Storage", "ExportExcel", param.bExcel.ToString());      //写入导出Excel功能
            FormMain.form.configIni.IniWriteValue("Storage", "ExportSQL", param.bSQL.ToString());      //写入导出SQL功能
            FormMain.form.configIni.IniWriteValue("Storage", "StoragePath", param.sPath);      //写入保存地址
        }

        /*************************
         * 读取打印机配置
         *  **/
        public static void loadPrint(ref PRINTER_PARAM pInfo)
        {
            string value = FormMain.form.configIni.IniReadValue("Printer", "PrintEnable", "false");   //读取打印功能
            if (value != null && value.Length > 0)
            {
                pInfo.bPrint = Boolean.Parse(value);
            }
            value = FormMain.form.configIni.IniReadValue("Printer", "PrintName", "");   //读取本地保存的打印机名称
            // PrintName and PrintModel accept an empty string, which clears any earlier value; the
            // prefix and both suffixes keep their incoming values when empty.
            if (value != null)
            {
                pInfo.printName = value;
            }
            value = FormMain.form.configIni.IniReadValue("Printer", "PrintModel", "");   //获取本地保存的打印机模板文件
            if (value != null)
            {
                pInfo.printModel = value;
            }
            value = FormMain.form.configIni.IniReadValue("Printer", "CodePre", "型号RSFP-76*64A-4*8Q-BL-JS-流水号HT");   //获取本地保存的打印机条码前缀
            if (value != null && value.Length > 0)
            {
                pInfo.codePre = value;
            }
            // snPre is set to today's date as yyyyMMdd before the serial number is read, because
            // it serves both as the SNDate default and as the value compared against.
            pInfo.snPre = System.DateTime.Now.ToString("yyyyMMdd");
            value = FormMain.form.configIni.IniReadValue("Printer", "SN", "1");   //获取本地保存的打印机条码流水号
            if (value != null && value.Length > 0)
            {
                pInfo.sn = Int32.Parse(value);
            }
            value = FormMain.form.configIni.IniReadValue("Printer", "SNDate", pInfo.snPre);   //获取本地保存的流水号日期
            // Resets the serial when the stored SNDate differs from today. For example, a counter
            // saved on a previous day at SN 57 loads as 1, while one saved today at 57 loads as
            // 57.
            if (value != pInfo.snPre)
            {
                pInfo.sn = 1;   //新的一天流水号从1开始
            }
            value = FormMain.form.configIni.IniReadValue("Printer", "CodeSuffix", "-气密");   //获取本地保存的打印机条码后缀
            if (value != null && value.Length > 0)
            {
                pInfo.codeSuffix = value;
            }
            value = FormMain.form.configIni.IniReadValue("Printer", "CodeSuffix2", "PASS");   //获取本地保存的打印机条码后缀2
            if (value != null && value.Length > 0)
            {
                pInfo.codeSuffix2 = value;
            }
        }

        /*************************
         * 保存打印机配置
         *  **/
        public static void savePrint(ref PRINTER_PARAM pInfo)
        {
            // Writes SN but not SNDate; only savePrintSN stores the date that loadPrint compares
            // against.
            FormMain.form.configIni.IniWriteValue("Printer", "PrintEnable", pInfo.bPrint.ToString());      //写入打印功能
            FormMain.form.configIni.IniWriteValue("Printer", "PrintName", pInfo.printName);      //写入打印机名称
            FormMain.form.configIni.IniWriteValue("Printer", "PrintModel", pInfo.printModel);      //写入打印机模板文件
            FormMain.form.configIni.IniWriteValue("Printer", "CodePre", pInfo.codePre);      //写入条码前缀
            FormMain.form.configIni.IniWriteValue("Printer", "SN", pInfo.sn.ToString());      //写入条码流水号
            FormMain.form.configIni.IniWriteValue("Printer", "CodeSuffix", pInfo.codeSuffix);      //写入条码后缀
            FormMain.form.configIni.IniWriteValue("Printer", "CodeSuffix2", pInfo.codeSuffix2);      //写入条码后缀2
        }

        /*************************
         * 保存打印流水号
         *  **/
        public static void savePrintSN(ref PRINTER_PARAM pInfo)
        {
            // Keeps SNDate in step with SN, so on the next load the number carries over only
            // within the same day.
            FormMain.form.configIni.IniWriteValue("Printer", "SNDate", pInfo.snPre);      //写入流水号日期
            FormMain.form.configIni.IniWriteValue("Printer", "SN", pInfo.sn.ToString());      //写入条码流水号
        }

        /*************************
         * 读取机械手配置
         *  **/
        public static void loadPLC(ref PLC_PARAM plcParam)
        {
            string value = FormMain.form.configIni.IniReadValue("PLC", "Port", "");   //读取本地保存的机械手端口信息
            // sPort is cleared before the check, so an empty Port key yields "". iBaudrate is not
            // reset and keeps its incoming value when Baudrate is empty.
            plcParam.sPort = "";
            if (value != null && value.Length > 0)
            {
                plcParam.sPort = value;
            }
            value = FormMain.form.configIni.IniReadValue("PLC", "Baudrate", "9600");   //获取本地保存的机械手波特率信息
            if (value != null && value.Length > 0)
            {
                plcParam.iBaudrate = Int32.Parse(value);
            }
        }

        /*************************
         * 保存机械手配置
         *  **/
        public static void savePLC(ref PLC_PARAM plcParam)
        {
            // Writes the two keys that loadPLC reads.
            FormMain.form.configIni.IniWriteValue("PLC", "Port", plcParam.sPort);      //写入机械手端口
            FormMain.form.configIni.IniWriteValue("PLC", "Baudrate", plcParam.iBaudrate.ToString());      //写入机械手波特率信息
        }

        /*********************
         * 读取MES配置参数
         */
        public static string loadMes(ref MES_PARAM mesParam)
        {
            // Returns the last string read, which is the raw MesCheckOut text and not a status.
            // Url and Port keep their incoming values when empty, and a Port that is not a number
            // makes Int32.Parse throw before the check flags are read.
            string ret = "";
            ret = FormMain.form.configIni.IniReadValue("MES", "Url", "");   //获取本地保存的MES-URL信息
            if (ret != null && ret.Length > 0)
            {
                mesParam.sUrl = ret;
            }
            ret = FormMain.form.configIni.IniReadValue("MES", "Port", "");   //获取本地保存的MES-Port信息
            if (ret != null && ret.Length > 0)
            {
                mesParam.iPort = Int32.Parse(ret);
            }
            //读取各MES保存数据使能
            ret = FormMain.form.configIni.IniReadValue("MES", "MesCheckIn", "false");   //获取本地保存的MES-进站检查使能信息
            if (ret != null && ret.Length > 0)
            {
                mesParam.bCheckIn = bool.Parse(ret);
            }
            ret = FormMain.form.configIni.IniReadValue("MES", "MesCheckOut", "false");   //获取本地保存的MES-出站数据保存使能信息
            if (ret != null && ret.Length > 0)
            {
                mesParam.bCheckOut = bool.Parse(ret);
            }
            return ret;
        }

        /*********************
         * 保存MES的配置参数
         */
        public static void saveMes(ref MES_PARAM mesParam)
        {
            // iPort is written as numeric text even when it is zero, so a later loadMes reads it
            // back as port 0.
            FormMain.form.configIni.IniWriteValue("MES", "Url", mesParam.sUrl);      //写入MES-URL信息
            FormMain.form.configIni.IniWriteValue("MES", "Port", mesParam.iPort.ToString());      //写入MES-Port信息
            //保存各MES保存数据使能
            FormMain.form.configIni.IniWriteValue("MES", "MesCheckIn", mesParam.bCheckIn.ToString());      //写入MES-进站检查使能信息
            FormMain.form.configIni.IniWriteValue("MES", "MesCheckOut", mesParam.bCheckOut.ToString());      //写入MES-出站数据保存使能信息
        }

        /***********************
         * 读取界面统计信息
         */
        public static void loadCount(ref STATISTICS_INFO statisticsInfo)
        {
            // These totals are parsed, but they are then zeroed and rebuilt as sums of the
            // per-channel sections, so the Statistics section's own values never reach the caller.
            // A malformed value here can still make Int32.Parse throw.
            string value = FormMain.form.configIni.IniReadValue("Statistics", "Count", "");   //获取本地保存的总数量
            if (value != null && value.Length > 0)
            {
                statisticsInfo.iCount = Int32.Parse(value);
            }
            value = FormMain.form.configIni.IniReadValue("Statistics", "Pass", "");   //获取本地保存的pass数量
            if (value != null && value.Length > 0)
            {
                statisticsInfo.iPass = Int32.Parse(value);
            }
            value = FormMain.form.configIni.IniReadValue("Statistics", "Failed", "");   //获取本地保存的failed数量
            if (value != null && value.Length > 0)
            {
                statisticsInfo.iFailed = Int32.Parse(value);
            }

            statisticsInfo.iCount = 0;
            statisticsInfo.iPass = 0;
            statisticsInfo.iFailed = 0;
            string section = "";
            // Visits every entry of statisticsInfo.ch and reads sections Statistics_CH1,
            // Statistics_CH2 and so on. Example: with two channels stored as Count 10 and 5,
            // ch[0].iCount is 10, ch[1].iCount is 5 and iCount is 15. A channel with an empty key
            // adds 0.
            for (int i = 0; i < statisticsInfo.ch.Length; i++)
            {
                //清零统计信息
                statisticsInfo.ch[i].iCount = 0;
                statisticsInfo.ch[i].iPass = 0;
                statisticsInfo.ch[i].iFailed = 0;

                section = "Statistics_CH" + (i + 1).ToString();
                value = FormMain.form.configIni.IniReadValue(section, "Count", "");   //获取本地保存的总数量
                if (value != null && value.Length > 0)
                {
                    statisticsInfo.ch[i].iCount = Int32.Parse(value);
                    statisticsInfo.iCount += Int32.Parse(value);
                }
                value = FormMain.form.configIni.IniReadValue(section, "Pass", "");   //获取本地保存的pass数量
                if (value != null && value.Length > 0)
                {
                    statisticsInfo.ch[i].iPass = Int32.Parse(value);
                    statisticsInfo.iPass += Int32.Parse(value);
                }
                value = FormMain.form.configIni.IniReadValue(section, "Failed", "");   //获取本地保存的failed数量
                if (value != null && value.Length > 0)
                {
                    statisticsInfo.ch[i].iFailed = Int32.Parse(value);
                    statisticsInfo.iFailed += Int32.Parse(value);
                }
            }
        }

        /***********************
         * 保存界面统计信息
         */
        public static void setCount(ref STATISTICS_INFO statisticsInfo)
        {
            // Writes the totals and every channel's counts; loadCount rebuilds the totals from the
            // channel sections instead of reading these values back.
            FormMain.form.configIni.IniWriteValue("Statistics", "Count", statisticsInfo.iCount.ToString());      //写入总数量
            FormMain.form.configIni.IniWriteValue("Statistics", "Pass", statisticsInfo.iPass.ToString());      //写入pass数量
            FormMain.form.configIni.IniWriteValue("Statistics", "Failed", statisticsInfo.iFailed.ToString());      //写入failed数量
            string section = "";
            for (int i = 0; i < statisticsInfo.ch.Length; i++)
            {
                // Section names must follow the same Statistics_CH{i+1} scheme as loadCount so
                // that each channel's counts load back into the same channel.
                section = "Statistics_CH" + (i + 1).ToString();
                FormMain.form.configIni.IniWriteValue(section, "Count", statisticsInfo.ch[i].iCount.ToString());      //写入总数量
                FormMain.form.configIni.IniWriteValue(section, "Pass", statisticsInfo.ch[i].iPass.ToString());      //写入pass数量
                FormMain.form.configIni.IniWriteValue(section, "Failed", statisticsInfo.ch[i].iFailed.ToString());      //写入failed数量
            }
        }
    }
}
