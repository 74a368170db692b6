namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// 一次性奖励的位掩码。
    /// </summary>
    public class OnceAwardMask
    {
        /// <summary>
        /// 下载小客户端获取的一次性激励。
        /// </summary>
        public const long DownloadTinyClient = 1;

        /// <summary>
        /// 使用月卡获取的一次性激励。
        /// </summary>
        public const long UseMonthVipCard = 2;

        /// <summary>
        /// 使用季卡获取的一次性激励。
        /// </summary>
        public const long UseSeasonVipCard = 4;

        /// <summary>
        /// 使用半年卡获取的一次性激励。
        /// </summary>
        public const long UseHalfYearVipCard = 8;

        /// <summary>
        /// 其他未知的一次性激励。
        /// </summary>
        public const long Other = 1L << 62;
    }
}
