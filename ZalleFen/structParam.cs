/*
 * Plain data types passed by ref between Airtight and the drivers, which fill or read them field
 * by field. Several carry Sequential, Pack = 1 layouts and fixed-size ANSI strings, which affect
 * only their marshalled byte form. TEST_PARAM keeps its channels in an array that the caller must
 * allocate before GetTestInfo writes element 0.
 */
using System.Runtime.InteropServices;

namespace ZalleFen
{
    /// <summary>
    /// MIN_NAME_LENGTH and COMMON_NAME_LENGTH set the sizes of the marshalled strings below.
    /// </summary>
    public class StructParam
    {
        /// <summary>
        /// 最大工序数
        /// </summary>
        public const int MAX_DETECTION_GROUP = 100;

        /// <summary>
        /// 最大序列数
        /// </summary>
        public const int MAX_DETECTION_STEP = 10;

        /// <summary>
        /// 名字最小长度
        /// </summary>
        public const int MIN_NAME_LENGTH = 16;

        /// <summary>
        /// 名字长度
        /// </summary>
        public const int COMMON_NAME_LENGTH = 32;

        /// <summary>
        /// 名字最大长度
        /// </summary>
        public const int MAX_NAME_LENGTH = 64;
    }

    /// <summary>
    /// 通道检测数据
    /// </summary>
    public struct TEST_CHANNEL
    {
        public float fTestPressure;     //测试压力
        public float fTestDiffPressure; //测试压差
        public float fLeakAmount;       //泄漏量
        public short ResultFlag;        //结果 1:OK 2:NG
        /// <summary>
        /// In CommonLL17 this is 1 for exactly one poll after a test finishes.
        /// </summary>
        public short iRecordFlag;       //新结果待记录
    }

    /// <summary>
    /// 检测数据
    /// </summary>
    public struct TEST_PARAM
    {
        public short iWorkStatus;       //工作状态
        public short workNumber;        //工件数
        public short iGroupNo;          //组号
        public short iStepCount;        //总步骤数
        public short iStepNo;           //当前步骤
        public short iConfigTime;       //设定时间
        public short iTestTime;         //测试时间
        /// <summary>
        /// CommonLL17 accumulates this across polls, so the caller must pass the same struct back
        /// each time.
        /// </summary>
        public float fProgressValue;    //进度
        public short iPressureUnit;     //压力单位
        public short iLeakUnit;         //泄漏单位
        /// <summary>
        /// Copying a TEST_PARAM copies only this array reference, so the copies share their channel
        /// data.
        /// </summary>
        public TEST_CHANNEL[] chTest;   //各通道数据
    }

    /// <summary>
    /// 检测参数
    /// </summary>
    public struct CONFIG_PARAM
    {
        public float inflationTime;     //充气时间
        public float balanceTime;       //平衡时间
        public float testTime1;         //测试时间1
        public float testTime2;         //测试时间2
        public float exhaustTime;       //排气时间
        public float bypassTime;        //旁通时间
        public float delayTime1;        //预延时
        public float delayTime2;        //补气延时
        public float bigLeakBalanceTime;    //大漏平衡时间
        public float micLeakBalanceTime;    //微漏平衡时间
        public float pressureUpperLimit;    //压力上限
        public float pressureLowerLimit;    //压力下限
        /// <summary>
        /// These limits are floats here, but CommonLL17 reads and writes them as whole register
        /// values.
        /// </summary>
        public float balanceUpperLimit;     //平衡压上限
        public float balanceLowerLimit;     //平衡压下限
        public float leakageUpperLimit;     //泄漏上限
        public float leakageLowerLimit;     //泄漏下限
        public float fEquivalentVolume;     //等效容积
        public int pressureUnit;        //压力单位
        public int leakageUnit;         //泄漏单位
        public bool bee;                //蜂鸣器
    }

    /// <summary>
    /// LL30检测数据，按寄存器顺序排列
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct TEST_PARAM_LL30
    {
        /// <summary>
        /// With Pack = 1 there is no padding: the eight shorts take bytes 0 to 15, fTestPressure
        /// takes 16 to 19, fTestDiffPressure starts at 22, and the struct is 36 bytes; default
        /// packing would move that float to offset 24.
        /// </summary>
        public short iWorkStatus;
        public short workNumber;
        public short iGroupNo;
        public short iStepCount;
        public short iStepNo;
        public short iConfigTime;
        public short iTestTime;
        public short iProgressValue;
        public float fTestPressure;
        public short iPressureUnit;
        public float fTestDiffPressure;
        public float fLeakAmount;
        public short iLeakUnit;
        public short ResultFlag;
        public short iRecordFlag;
    }

    /// <summary>
    /// LL30每个步骤的检测参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct CONFIG_PARAM_LL30
    {
        public short iStepNo;           //步骤号，从1开始
    }

    /// <summary>
    /// 功能参数
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct FUNCTION_PARAM
    {
        /// <summary>
        /// CommonLL17 stores iRaster, iVolumeTest and iMultipleTest as 0 or 1 and iStartMode as 0,
        /// 1 or 2, and it writes distinct coils only for iPressureMode 0 and 1.
        /// </summary>
        public short iRaster;           //光栅
        public short iStartMode;        //启动方式
        public short iPressureMode;     //压力模式
        public short iVolumeTest;       //容积测试
        public short iMultipleTest;     //多次测试
        public short iModbusSlaveId;    //从站号
        public short iStartDelay;       //启动延时
        public short iGroupNumber;      //组数
    }

    /// <summary>
    /// 版本信息
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct VERSION_PARAM
    {
        /// <summary>
        /// ByValTStr keeps room for the terminating null, so at most 15 characters of each
        /// 16-character field survive marshalling; the struct marshals to 32 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StructParam.MIN_NAME_LENGTH)]
        public string sSoftWareVersion;
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StructParam.MIN_NAME_LENGTH)]
        public string sHardWareVersion;
    }

    /// <summary>
    /// 密码
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct PASSWORD_PARAM
    {
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StructParam.MIN_NAME_LENGTH)]
        public string szPassword;
    }

    /// <summary>
    /// 组信息，组名从第4个字节开始
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
    public struct GROUP_PARAM
    {
        public int iGroupNo;
        /// <summary>
        /// As with the fields above, room is kept for the null, so 31 characters fit; together with
        /// the 4-byte int, the struct marshals to 36 bytes.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValTStr, SizeConst = StructParam.COMMON_NAME_LENGTH)]
        public string szGroupName;
    }
}
