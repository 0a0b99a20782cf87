namespace ZalleFen
{
    /// <summary>
    /// Size limits shared by the parameter structures.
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
        public const int COMMON_NMAE_LENGTH = 32;

        /// <summary>
        /// 名字最大长度
        /// </summary>
        public const int MAX_NAME_LENGTH = 64;
    }
}
