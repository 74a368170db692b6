/*
 * A battle statistics overlay that shows a per-second timer and kill counts as a single rendered
 * bitmap. StartTimer sets the seconds count and battle phase, then starts a one-second timer. Each
 * Timer_Tick decrements the count and picks the camp-battle or arena text routine by the current
 * map type. It then re-renders Panel into PanelImage, which is the only element added to
 * Container, so text changes appear only after that re-render. Callers push the counters in
 * through the properties, and StopTimer resets state and hides the bar.
 */
using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;

/// <summary>
/// 战斗统计
/// </summary>
public class BattleBar : UserControl {
	#region Fields
	/// <summary>
	/// Set only by StartTimer types 4 and 5 and cleared only by StopTimer, so the post-battle text
	/// persists across later StartTimer calls until StopTimer runs.
	/// </summary>
	private bool Clearance;
	/// <summary>
	/// Starts at StartTimer's leftSecs and drops by 1 per tick; shown as minutes and seconds, e.g.
	/// 125 gives "2" and "5".
	/// </summary>
	private double LeftSecs;
	/// <summary>
	/// Stored by NotifyEndInfo and set to null by StopTimer.
	/// </summary>
	private List<BattleEndRoleItem> BattleEndRoleItemList;
	private DispatcherTimer Timer;
	private int _KillEnemiesNum;
	private int _SuiEnemiesNum;
	private int _TangEnemiesNum;
	private int _AllKillEnemiesNum;
	private int _StartTotalRoleNum;
	private int _MyArenaKillEnemiesNum;
	private int _ArenaNowTotalRoleNum;
	private string ShowType = string.Empty;
	private Canvas Panel = new Canvas();
	private GTextBlockOutLine BarName = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
	private GTextBlockOutLine TextLine1 = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
	private GTextBlockOutLine TextLine2 = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
	private GTextBlockOutLine TextLine3 = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
	private GTextBlockOutLine TextLine4 = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
	private GTextBlockOutLine TextLine5 = new GTextBlockOutLine(string.Empty, -1, -1, 0, -1, -1);
	private Image PanelImage = new Image();
	#endregion

	#region Constructor
	/// <summary>
	/// The image is a snapshot of Panel taken now; later text changes are only visible after
	/// Timer_Tick renders Panel again.
	/// </summary>
	public BattleBar() {
		this.Panel.Width = 400;
		this.Panel.Height = 211;

		this.BarName.TextColor = new SolidColorBrush(0xFFFF0000);
		this.BarName.TextSize  = FontSizeMgr.BattleBarNameFontSize;
		// Depends on which map is current when the bar is built, so the title may be "unknown"
		// until the first tick refreshes it.
		this.BarName.Text      = this.GetTitleString();

		this.TextLine1.TextColor = new SolidColorBrush(0xFF008000);
		this.TextLine1.TextSize  = HSTextField.defaultFontSize;
		this.TextLine1.Text      = Global.GetLang("战斗中，请专注!");

		this.TextLine2.TextColor = new SolidColorBrush(0xFF008000);
		this.TextLine2.TextSize  = HSTextField.defaultFontSize;

		this.TextLine3.TextColor = new SolidColorBrush(0xFF008000);
		this.TextLine3.TextSize  = HSTextField.defaultFontSize;

		this.TextLine4.TextColor = new SolidColorBrush(0xFF008000);
		this.TextLine4.TextSize  = HSTextField.defaultFontSize;

		this.TextLine5.TextColor = new SolidColorBrush(0xFF008000);
		this.TextLine5.TextSize  = HSTextField.defaultFontSize;

		this.PanelImage.Width  = this.Panel.Width;
		this.PanelImage.Height = this.Panel.Height;

		this.PanelImage.Source = new ImageBrush(Super.GetCanvasImage(this.Panel, this.PanelImage.Width, this.PanelImage.Height));
	}
	#endregion

	#region 消灭炎黄联军敌人数目
	public int KillEnemiesNum {
		get {
			return this._KillEnemiesNum;
		}
		set {
			this._KillEnemiesNum = value;
		}
	}
	#endregion

	#region 隋消灭敌人数目
	public int SuiEnemiesNum {
		get {
			return this._SuiEnemiesNum;
		}
		set {
			this._SuiEnemiesNum = value;
		}
	}
	#endregion

	#region 唐消灭敌人数目
	public int TangEnemiesNum {
		get {
			return this._TangEnemiesNum;
		}
		set {
			this._TangEnemiesNum = value;
		}
	}
	#endregion

	#region ShowYanHuangBattleInfo
	private void ShowYanHuangBattleInfo() {
		// The post-battle layout puts the Sui and Tang counts above the coalition count, while the
		// in-battle layout lists the coalition count first.
		if (this.Clearance == true) {
			this.BarName.Text = Server.Tools.StringUtil.substitute(Global.GetLang("跳过，fight共{0}秒, 当前胜利条件{1}"), Global.FormatStr("{0:F0}", this.LeftSecs), GetTitleString());
			this.TextLine1.Text = Server.Tools.StringUtil.substitute(Global.GetLang("结算，战斗中，请专注！本局战斗历时：{0}分{1}秒"), Global.FormatStr("{0:F0}", (int)(this.LeftSecs / 60)), Global.FormatStr("{0:F0}", this.LeftSecs % 60));
			this.TextLine2.Text = Server.Tools.StringUtil.substitute(Global.GetLang("隋消灭{0}个三级士兵"), this.SuiEnemiesNum);
			this.TextLine3.Text = Server.Tools.StringUtil.substitute(Global.GetLang("唐消灭{0}个三级士兵"), this.TangEnemiesNum);
			this.TextLine4.Text = Server.Tools.StringUtil.substitute(Global.GetLang("炎黄联军消灭{0}个敌人"), this.KillEnemiesNum);
		} else {
			this.BarName.Text = GetTitleString();
			// This format string is not passed through Global.GetLang, unlike the others.
			this.TextLine1.Text = Server.Tools.StringUtil.substitute("战斗中，请专注！正在进攻的阵营：{0}, 已战斗{1}分{2}秒", this.ShowType, Global.FormatStr("{0:F0}", (int)(this.LeftSecs / 60)), Global.FormatStr("{0:F0}", this.LeftSecs % 60));
			this.TextLine2.Text = Server.Tools.StringUtil.substitute(Global.GetLang("炎黄联军消灭{0}个敌人"), this.KillEnemiesNum);
			this.TextLine3.Text = Server.Tools.StringUtil.substitute(Global.GetLang("隋消灭{0}个三级士兵"), this.SuiEnemiesNum);
			this.TextLine4.Text = Server.Tools.StringUtil.substitute(Global.GetLang("唐消灭{0}个三级士兵"), this.TangEnemiesNum);
		}
	}
	#endregion

	#region 阵营战 个人战 统计数据
	/// <summary>
	/// 所有单位死亡数目(无论敌我)
	/// </summary>
	public int AllKillEnemiesNum {
		get {
			return this._AllKillEnemiesNum;
		}
		set {
			this._AllKillEnemiesNum = value;
		}
	}
	/// <summary>
	/// 开战时本方总士兵
	/// </summary>
	public int StartTotalRoleNum {
		get {
			return this._StartTotalRoleNum;
		}
		set {
			this._StartTotalRoleNum = value;
		}
	}

	/// <summary>
	/// 竞技场中本人消灭敌人的数目
	/// </summary>
	public int MyArenaKillEnemiesNum {
		get {
			return this._MyArenaKillEnemiesNum;
		}
		set {
			this._MyArenaKillEnemiesNum = value;
		}
	}

	/// <summary>
	/// 竞技场中本人开战时,开战双方总人数
	/// </summary>
	public int ArenaNowTotalRoleNum {
		get {
			return this._ArenaNowTotalRoleNum;
		}
		set {
			this._ArenaNowTotalRoleNum = value;
		}
	}
	#endregion

	#region ShowArenaBattleInfo
	private void ShowArenaBattleInfo() {
		if (this.Clearance == true) {
			this.BarName.Text = Server.Tools.StringUtil.substitute(Global.GetLang("战斗已经结束!fight共{0}秒, 当前胜利条件{1}"), Global.FormatStr("{0:F0}", this.LeftSecs), GetTitleString());
			this.TextLine1.Text       = Server.Tools.StringUtil.substitute(Global.GetLang("结算，战斗中，请专注！本局战斗历时：{0}分{1}秒"), Global.FormatStr("{0:F0}", (int)(this.LeftSecs / 60)), Global.FormatStr("{0:F0}", this.LeftSecs % 60));
			this.TextLine2.Text       = Server.Tools.StringUtil.substitute(Global.GetLang("本次战斗中您的初始兵力:{0}"), _StartTotalRoleNum);
			this.TextLine3.Text       = Server.Tools.StringUtil.substitute(Global.GetLang("开战时场上兵力:{0}"), _ArenaNowTotalRoleNum);
			this.TextLine4.Text       = Server.Tools.StringUtil.substitute(Global.GetLang("消灭敌人所产生的奖励兵力:{0}"), _MyArenaKillEnemiesNum);
		} else {
			this.BarName.Text         = GetTitleString();
			this.TextLine1.Text       = Server.Tools.StringUtil.substitute("战斗中，请专注！正在进攻的阵营：{0}, 已战斗{1}分{2}秒", this.ShowType, Global.FormatStr("{0:F0}", (int)(this.LeftSecs / 60)), Global.FormatStr("{0:F0}", this.LeftSecs % 60));
			if (Global.Data.IsArenaBattling) {
				this.TextLine2.Text   = Server.Tools.StringUtil.substitute(Global.GetLang("本次战斗中您的初始兵力:{0}"), _StartTotalRoleNum);
				this.TextLine3.Text   = Server.Tools.StringUtil.substitute(Global.GetLang("开战时场上兵力:{0}"), _ArenaNowTotalRoleNum);
				this.TextLine4.Text   = Server.Tools.StringUtil.substitute(Global.GetLang("消灭敌人所产生的奖励兵力:{0}"), _MyArenaKillEnemiesNum);
			} else {
				this.TextLine2.Text   = "";
				this.TextLine3.Text   = "";
				this.TextLine4.Text   = "";
			}
		}
	}
	#endregion

	#region InitializeComponent
	/// <summary>
	/// The text lines are stacked 20 pixels apart starting at 25 under the title. Only PanelImage
	/// joins the visual tree; the Panel canvas exists solely as a render source.
	/// </summary>
	protected override void InitializeComponent() {
		this.Panel.Children.Add(this.BarName); this.BarName.IsHitTestVisible = false; this.BarName.Height = 23; Canvas.SetLeft(this.BarName, 1); Canvas.SetTop(this.BarName, 3);
		this.Panel.Children.Add(this.TextLine1); this.TextLine1.IsHitTestVisible = false; this.TextLine1.Height = 23; Canvas.SetLeft(this.TextLine1, 0); Canvas.SetTop(this.TextLine1, 25);
		this.Panel.Children.Add(this.TextLine2); this.TextLine2.IsHitTestVisible = false; this.TextLine2.Height = 23; Canvas.SetLeft(this.TextLine2, 0); Canvas.SetTop(this.TextLine2, 45);
		this.Panel.Children.Add(this.TextLine3); this.TextLine3.IsHitTestVisible = false; this.TextLine3.Height = 23; Canvas.SetLeft(this.TextLine3, 0); Canvas.SetTop(this.TextLine3, 65);
		this.Panel.Children.Add(this.TextLine4); this.TextLine4.IsHitTestVisible = false; this.TextLine4.Height = 23; Canvas.SetLeft(this.TextLine4, 0); Canvas.SetTop(this.TextLine4, 85);
		this.Panel.Children.Add(this.TextLine5); this.TextLine5.IsHitTestVisible = false; this.TextLine5.Height = 23; Canvas.SetLeft(this.TextLine5, 0); Canvas.SetTop(this.TextLine5, 105);
		this.Container.Children.Add(this.PanelImage); this.PanelImage.Stretch = StretchSL.None; this.PanelImage.IsHitTestVisible = false; Canvas.SetLeft(this.PanelImage, 0); Canvas.SetTop(this.PanelImage, 0);
	}
	#endregion

	#region Init
	public void Init() {
		this.Visibility = false;
	}
	#endregion

	#region GetTitleString
	private string GetTitleString() {
		// The battle map is tested before the arena map, so if both report true the camp-battle
		// title wins.
		if (Global.IsBattleMap()) {
			return Global.GetLang("联军阵营战");
		} else if (Global.IsInArenaBattleMap()) {
			return Global.GetLang("联军个人战");
		}
		return Global.GetLang("未知类型战斗");
	}
	#endregion

	#region ShowTimerInfo
	/// <summary>
	/// On any other map no text is updated, but Timer_Tick still re-renders the unchanged panel.
	/// </summary>
	private void ShowTimerInfo() {
		if (Global.IsBattleMap()) {
			this.ShowYanHuangBattleInfo();
		} else if (Global.IsInArenaBattleMap()) {
			this.ShowArenaBattleInfo();
		}
	}
	#endregion

	#region Timer_Tick
	/// <summary>
	/// Visibility is switched on only while on a battle or arena map, and once on it is not turned
	/// off here.
	/// </summary>
	private void Timer_Tick(object sender, object e) {
		if (!this.Visibility) {
			this.Visibility = Global.IsBattleMap() || Global.IsInArenaBattleMap();
		}

		// The decrement happens before the check, so a start value of 1 stops the timer on the
		// first tick without redrawing. The last rendered image then stays on screen.
		this.LeftSecs--;
		if (this.LeftSecs <= 0) {
			// The handler is detached before Stop so that this timer can no longer call back into
			// the control after it is dropped.
			this.Timer.Tick = null;
			this.Timer.Stop();
			this.Timer = null;
		} else {
			this.ShowTimerInfo();

			this.PanelImage.Width  = this.Panel.Width;
			this.PanelImage.Height = this.Panel.Height;
			this.PanelImage.Source = new ImageBrush(Super.GetCanvasImage(this.Panel, this.PanelImage.Width, this.PanelImage.Height));
		}
	}
	#endregion

	#region NotifyEndInfo
	public void NotifyEndInfo(List<BattleEndRoleItem> battleEndRoleItemList) {
		this.BattleEndRoleItemList = battleEndRoleItemList;
	}
	#endregion

	#region StopTimer
	/// <summary>
	/// Resets the phase and counters and hides the bar. ShowType returns to the type 1 value.
	/// </summary>
	public void StopTimer() {
		if (this.Timer != null) {
			this.Timer.Tick = null;
			this.Timer.Stop();
			this.Timer = null;
		}

		this.Visibility = false;
		this.BarName.Text = Global.GetLang("BattleBar");

		this.ShowType = Global.GetLang("yanhuang");

		this.Clearance     = false;
		this.KillEnemiesNum = 0;
		this.AllKillEnemiesNum = 0;
		this.StartTotalRoleNum = 0;
		this.BattleEndRoleItemList = null;

		this.SuiEnemiesNum = 0;
		this.TangEnemiesNum = 0;
	}
	#endregion

	#region StartTimer
	/// <summary>
	/// 倒计时
	/// </summary>
	/// <param name="leftSecs">剩余秒数</param>
	public void StartTimer(int type, int leftSecs) {
		// The cast to double lets the minutes and seconds be computed with division and % in the
		// display routines.
		this.LeftSecs = leftSecs;

		// Types 1 and 2 only choose the attacking camp label. Type 3 marks battling for the
		// current map kind and labels the camp undecided. Types 4 and 5 clear both battling flags
		// and switch to the post-battle layout, keeping the previous ShowType. Other values only
		// restart the timer.
		if (type == 1) {
			this.ShowType = Global.GetLang("yanhuang");
		} else if (type == 2) {
			this.ShowType = Global.GetLang("caocao");
		} else if (type == 3) {
			if (Global.IsInArenaBattleMap()) {
				Global.Data.IsArenaBattling = true;
			} else if (Global.IsBattleMap()) {
				Global.Data.IsYanHuangBattling = true;
			}
			this.ShowType = Global.GetLang("undecided");
		} else if (type == 4 || type == 5) {
			Global.Data.IsArenaBattling = false;
			Global.Data.IsYanHuangBattling = false;
			this.Clearance = true;
		}

		// Any running timer is detached and stopped first, so repeated calls never leave two
		// timers ticking the same LeftSecs.
		if (this.Timer != null) {
			this.Timer.Tick = null;
			this.Timer.Stop();
			this.Timer = null;
		}

		this.Timer          = new DispatcherTimer("BattleBar Timer");
		this.Timer.Interval = System.TimeSpan.FromSeconds(1);
		this.Timer.Tick     = new DispatcherTimerEventHandler(this.Timer_Tick);
		this.Timer.Start();
	}
	#endregion
}
