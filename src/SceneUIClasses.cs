/// <summary>
/// The kind of scene a map is, as the map table gives it (SceneType): it decides the main screen's bars.
/// </summary>
public enum SceneUIClasses
{
    Normal,
    FuBen,
    MingJie,
    GuMu,
    LaoFang,
    WangCheng,
    HuangCheng,
    HuangLing,
    LingDi,
    Battle,
    ArenaBattle,
    RebornMap,
    LangHunLingYu,
    CompBattle,
    Comp,
    KuaFuMap,
    AKaLunXi,
    AKaLunDong,
    ZhengDuoZhiDi,
    ZhanMengLianSaiBiSai,
    WanMoXiaGu,
    ShiLian,
    MoYu,
    KuaFuPlunderBattle,
    JingYanFuBen,
    JingJiChang,
    JinBiFuBen,
    CompBattleMiDong,
}
