/*
 * Builds the main screen's bars and keeps their visibility in step with the role's state. InitBars
 * creates each bar through AddBar, initializes it and hooks the selection handlers of the dungeon
 * box, escort bar and leader bar. Until InitBars runs the fields are null, so RefreshBars,
 * RefreshCityMapInfo and Update need it to run first. RefreshBars reads the role data and the
 * scene class once and shows or hides every bar from them. RefreshCityMapInfo passes the server's
 * city-war fields to the bar of the current city, and Update checks the time-driven parts every
 * frame.
 */
using System.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;

/// <summary>
/// The main screen's bars and boxes: each shows when the role's map, buffers, PK points or escort call for it.
/// </summary>
public partial class PlayZone
{
    public FubenBox GameFubenBox;
    public TimeLimitBar GameTimeLimitBar;
    public LaoFangBar GameLaoFangBar;
    public YaBiaoBar GameYaBiaoBar;
    public WangChengBar GameWangChengBar;
    public WangChengTimeBar GameWangChengTimeBar;
    public HuangChengBar GameHuangChengBar;
    public HuangLingTimeBar GameHuangLingTimeBar;
    public LingDiZhengduoTimeBar GameLingDiBar;
    public BattleBar GameBattleBar;
    public DBSkillBufferBox BufferBox;
    public LeaderQuickBar GameLeaderQuickBar;
    public GLianzhan GameLianzhan;
    public NewRoleGiftBox GameNewRoleGiftBox;

    /// <summary>
    /// Creates the control with U3DUtils.NEW and parents it under this zone's container; the caller
    /// has to initialize and hook it.
    /// </summary>
    private T AddBar<T>() where T : UserControl
    {
        T bar = U3DUtils.NEW<T>();
        Container.Children.Add(bar);
        return bar;
    }

    private void InitBars()
    {
        GameFubenBox = AddBar<FubenBox>();
        GameFubenBox.Init();
        GameFubenBox.DPSelectedItem = OnFubenBoxSelected;
        GameTimeLimitBar = AddBar<TimeLimitBar>();
        GameTimeLimitBar.Init();
        GameLaoFangBar = AddBar<LaoFangBar>();
        GameLaoFangBar.Init();
        GameYaBiaoBar = AddBar<YaBiaoBar>();
        GameYaBiaoBar.Init();
        GameYaBiaoBar.DPSelectedItem = OnYaBiaoBarSelected;
        GameWangChengBar = AddBar<WangChengBar>();
        GameWangChengBar.Init();
        GameWangChengTimeBar = AddBar<WangChengTimeBar>();
        GameWangChengTimeBar.Init();
        GameHuangChengBar = AddBar<HuangChengBar>();
        GameHuangChengBar.Init();
        GameHuangLingTimeBar = AddBar<HuangLingTimeBar>();
        // The imperial tomb bar is only hidden here; RefreshBars calls its Init when the scene is
        // HuangLing.
        GameHuangLingTimeBar.Hide();
        GameLingDiBar = AddBar<LingDiZhengduoTimeBar>();
        GameLingDiBar.Init();
        GameBattleBar = AddBar<BattleBar>();
        GameBattleBar.Init();
        // The buffer box gets no init call; RefreshBars refreshes its list and Update checks it
        // every frame.
        BufferBox = AddBar<DBSkillBufferBox>();
        GameLeaderQuickBar = AddBar<LeaderQuickBar>();
        GameLeaderQuickBar.InitBar();
        GameLeaderQuickBar.DPSelectedItem = OnLeaderQuickBarSelected;
        GameLianzhan = AddBar<GLianzhan>();
        GameLianzhan.Visibility = false;
        GameNewRoleGiftBox = AddBar<NewRoleGiftBox>();
        GameNewRoleGiftBox.InitBox();
    }

    /// <summary>Shows the bars the role's state calls for and hides the others.</summary>
    private void RefreshBars()
    {
        RoleData role = Global.Data.roleData;
        SceneUIClasses scene = Global.GetMapSceneUIClass();
        if (scene == SceneUIClasses.FuBen)
            GameFubenBox.Show();
        else
            GameFubenBox.Hide();
        GameFubenBoxMini.Visibility = scene == SceneUIClasses.FuBen;
        if (scene == SceneUIClasses.MingJie || scene == SceneUIClasses.GuMu)
            GameTimeLimitBar.StartTimer();
        else
            GameTimeLimitBar.StopTimer();
        // The jail bar needs both the LaoFang scene and a PKPoint strictly above
        // Global.MinLeaveJailPKPoints; at exactly the minimum it hides.
        if (scene == SceneUIClasses.LaoFang && role.PKPoint > Global.MinLeaveJailPKPoints)
            GameLaoFangBar.Show();
        else
            GameLaoFangBar.Hide();
        if (role.MyYaBiaoData != null)
            GameYaBiaoBar.Show();
        else
            GameYaBiaoBar.Hide();
        if (scene == SceneUIClasses.WangCheng)
            GameWangChengBar.Show();
        else
        {
            // Off the royal city map both city bars hide; on that map, showing the time bar is
            // left to TryShow in Update.
            GameWangChengBar.Hide();
            GameWangChengTimeBar.Hide();
        }
        if (scene == SceneUIClasses.HuangCheng)
            GameHuangChengBar.Show();
        else
            GameHuangChengBar.Hide();
        if (scene == SceneUIClasses.HuangLing)
            GameHuangLingTimeBar.Init();
        else
            GameHuangLingTimeBar.Hide();
        if (scene == SceneUIClasses.LingDi)
            GameLingDiBar.Show();
        else
            GameLingDiBar.Hide();
        // The second argument is seconds built from whole minutes, because the cast truncates
        // first: a 2.5-minute limit gives 2 * 60 = 120.
        if (Global.IsBattleMap() || Global.IsInArenaBattleMap())
            GameBattleBar.StartTimer(3, (int)Global.GetCurrentFuBenMapLimitTimeMinutes() * 60);
        else
            GameBattleBar.StopTimer();
        // These three calls run on every refresh, whatever the scene is.
        BufferBox.RefreshDataList();
        GameLeaderQuickBar.Show();
        GameNewRoleGiftBox.ProcessNewStep();
    }

    /// <summary>
    /// The server's answer about the city war (FightingState:FightingEndTime:OwnerRoleID:OwnerRoleName:OwnerBHID:
    /// OwnerBHName:NextBattleTime) for the bar of the city the role is in.
    /// </summary>
    public void RefreshCityMapInfo(string[] fields)
    {
        // Fields 0, 1, 2 and 4 are parsed here, so an array that is too short or a non-numeric
        // value throws before any bar is touched.
        int state = int.Parse(fields[0]), owner = int.Parse(fields[2]), guild = int.Parse(fields[4]);
        long end = long.Parse(fields[1]);
        if (Global.GetMapSceneUIClass() == SceneUIClasses.HuangCheng)
        {
            GameHuangChengBar.RefreshData(new HuangChengMapInfoData
            {
                FightingState = state, FightingEndTime = end, HuangDiRoleID = owner, HuangDiRoleName = fields[3], HuangDiBHName = fields[5],
            });
        }
        else if (Global.GetMapSceneUIClass() == SceneUIClasses.WangCheng)
        {
            // NextBattleTime joins every field from index 6 with ':', so the fields "20" and "30"
            // there give "20:30"; with only six fields it is empty.
            WangChengMapInfoData data = new WangChengMapInfoData
            {
                FightingState = state, FightingEndTime = end, WangZuBHid = guild, WangZuBHName = fields[5], NextBattleTime = string.Join(":", fields.Skip(6)),
            };
            GameWangChengBar.RefreshData(data);
            // Both royal city bars get the same data object.
            GameWangChengTimeBar.RefreshData(data);
        }
    }

    /// <summary>The dungeon box's link to the list of dungeons (ID 1): the dungeon window.</summary>
    private void OnFubenBoxSelected(object sender, DPSelectedItemEventArgs e)
    {
        // Any other ID is ignored.
        if (e.ID == 1)
            ShowRepetitionWindow(0, false, ActivityCategorys.JuQingFuBen, -1);
    }

    /// <summary>The escort bar's time out (ID 2): it shows again as run out, its icon leading back to the escort's NPC.</summary>
    private void OnYaBiaoBarSelected(object sender, DPSelectedItemEventArgs e)
    {
        if (e.ID == 2)
        {
            GameYaBiaoBar.Show();
            GameTaskBox.RefreshTasks();
        }
    }

    /// <summary>The leader bar's icon (ID 1): the skill window.</summary>
    private void OnLeaderQuickBarSelected(object sender, DPSelectedItemEventArgs e)
    {
        if (e.ID == 1)
            ProcessSkillEvent(0, false);
    }

    private void Update()
    {
        // The time bar is checked only while the royal city bar is visible, and RefreshBars ties
        // that bar to the WangCheng scene.
        if (GameWangChengBar.Visibility)
            GameWangChengTimeBar.TryShow();
        BufferBox.CheckBufferDataList();
        GameNewRoleGiftBox.ProcessStepTime();
    }
}
