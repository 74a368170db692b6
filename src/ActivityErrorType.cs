/// <summary>
/// Only RECEIVE_SUCCEED is zero and every other value is negative, so a result below zero means
/// failure.
/// </summary>
public enum ActivityErrorType
{
    /// <summary>
    /// 活动不存在
    /// </summary>
    ACTIVITY_NOTEXIST = -1,
    /// <summary>
    /// 领取成功
    /// </summary>
    RECEIVE_SUCCEED = 0,
    /// <summary>
    /// 已领取
    /// </summary>
    ALREADY_GETED = -10,
    /// <summary>
    /// 背包不够
    /// </summary>
    BAG_NOTENOUGH = -20,
    /// <summary>
    /// 不满足条件
    /// </summary>
    NOTCONDITION = -30,
    /// <summary>
    /// 领取时间已过
    /// </summary>
    AWARDTIME_OUT = -40,
    /// <summary>
    /// 奖励配置有误
    /// </summary>
    AWARDCFG_ERROR = -50,
    /// <summary>
    /// 出现严重错误
    /// </summary>
    FATALERROR = -60,
    /// <summary>
    /// 达到领取的最小条件值
    /// </summary>
    MINAWARDCONDIONVALUE = -5,
    /// <summary>
    /// 和服登陆后不是vip
    /// </summary>
    HEFULOGIN_NOTVIP = -100,
}
