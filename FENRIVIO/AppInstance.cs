/*
 * Defines a daily file logger and a set of sequential, byte-packed, ANSI-marshalled structs that
 * hold scanner, device, PLC, storage, MES, printer and statistics settings. FileLogger.Log writes
 * one timestamped line per call into a per-day file under the application's Log folder. The
 * structs carry data only and have no behaviour.
 */
using Newtonsoft.Json;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;

namespace FENRIVIO
{
    /// <summary>
    /// 日志级别
    /// </summary>
    public enum LogLevel
    {
        /// <summary>
        /// DEBUG
        /// </summary>
        DEBUG,
        /// <summary>
        /// INFO
        /// </summary>
        INFO,
        /// <summary>
        /// WARNING
        /// </summary>
        WARNING,
        /// <summary>
        /// ERROR
        /// </summary>
        ERROR
    }

    /// <summary>
    /// 日志：每天一个文件，放在程序目录下的Log文件夹
    /// </summary>
    public class FileLogger
    {
        /// <summary>
        /// A single static lock is shared by every caller, so concurrent threads never append to
        /// the same file at the same moment and their lines do not interleave.
        /// </summary>
        private static readonly object logLock = new object();

        /// <summary>
        /// Builds the line before taking the lock: a timestamp with milliseconds, the level name in
        /// brackets, then the message. A call with "start" and INFO writes "&lt;time&gt; [INFO]
        /// start" on its own line. DateTime.Now is read again when the file name is chosen, so a
        /// call just before midnight can land in the next day's file.
        /// </summary>
        public static void Log(string message, LogLevel level)
        {
            string sDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Log");
            string sLine = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + " [" + level + "] " + message + Environment.NewLine;
            lock (logLock)
            {
                // CreateDirectory has no effect when the folder already exists, so it runs before
                // every append.
                Directory.CreateDirectory(sDir);
                // The file name is the day as eight digits (yyyyMMdd) plus ".log". AppendAllText
                // creates the file if it is missing and otherwise appends the UTF-8 text.
                File.AppendAllText(Path.Combine(sDir, DateTime.Now.ToString("yyyyMMdd") + ".log"), sLine, Encoding.UTF8);
            }
        }
    }

    /// <summary>
    /// 扫码枪类型
    /// </summary>
    public enum SCANNER_TYPE
    {
        /// <summary>
        /// 普通扫码枪
        /// </summary>
        COMMON = 0,
        /// <summary>
        /// 串口
        /// </summary>
        INDUSTRY_COM = 1,
        /// <summary>
        /// 网口
        /// </summary>
        INDUSTRY_NETWORK = 2,
    } 


    /// <summary>
    /// 序列号长度
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SCAN_PARAM
    {
        /// <summary>
        /// Without a MarshalAs attribute, a bool field in a marshalled struct is passed as a 4-byte
        /// Win32 BOOL, so these flags take four bytes each even with Pack = 1.
        /// </summary>
        public bool bCheckLen;      //是否校验长度
        public bool bStart;         //启动序列号开始
        public int iCodeLength;     //序列号长度
    }


    /// <summary>
    /// 设备参数结构体
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct DEVICE_PARAM
    {
        /// <summary>
        /// ByValTStr with SizeConst 32 reserves an inline 32-character buffer that includes the
        /// terminating null, so at most 31 characters reach unmanaged code.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sDevAddr;
        public int iDevType;
        public int iProtocol;
        public int iSlaveId;
        public int iPort;
        public int iSwitch;
    };

    /// <summary>
    /// 扫描器参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct SCANNER_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sPort;
        public int iBaudrate;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sIpaddr;
        public int iPort;
    }

    /// <summary>
    /// PLC参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct PLC_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
        public string sPort;
        public int iBaudrate;
    }

    /// <summary>
    /// 数据存储参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct STORAGE_PARAM
    {
        public bool bTxt;
        public bool bCSV;
        public bool bSQL;
        public bool bExcel;
        /// <summary>
        /// The 128-character inline buffer includes the null terminator, so a path longer than 127
        /// characters is cut short when marshalled.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string sPath;
    }

    /// <summary>
    /// MES参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct MES_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string sUrl;
        public int iPort;
        public bool bCheckIn;
        public bool bCheckOut;
    }

    /// <summary>
    /// 打印机参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct PRINTER_PARAM
    {
        public bool bPrint;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string printName;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string printModel;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string codePre;  //序列号前缀
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string snPre;
        /// <summary>
        /// Unlike the string fields around it, sn is a plain 4-byte integer placed inline between
        /// the fixed-size text buffers.
        /// </summary>
        public int sn;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string codeSuffix;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 128)]
        public string codeSuffix2;
    };

    /// <summary>
    /// 统计信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct STATISTICS_CHANNEL           //统计结构体
    {
        public int iCount;      //总数
        public int iPass;       //总合格数
        public int iFailed;     //统计不合格
    } ;
    /// <summary>
    /// 统计信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct STATISTICS_INFO           //统计结构体
    {
        public int iCount;      //总数
        public int iPass;       //总合格数
        public int iFailed;     //统计不合格
        public STATISTICS_CHANNEL[] ch;
    } ;
}
