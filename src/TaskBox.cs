/*
 * Builds and runs a draggable task-tracker panel with two tabbed pages inside one scroll view. On
 * the "自动" page, RefreshTasks rebuilds ListPanel from the role's current task list and pads it
 * with waiting or hint entries: the next main task, PaoHuan tasks, the escort entry and
 * level-gated dungeon hints. On the "指定" page, TaskChange asks the game for new-task data and
 * RefreshAccessList fills accessPanel with what comes back. PageNum and isNewTaskChange are shared
 * between these paths: they decide whether a refresh must send that request. Entries are
 * TaskBoxItem rows stacked top to bottom, and their clickable target texts carry SP-prefixed jump
 * flags.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Server;
using Server.Data;
using Server.Tools;
using System.Xml.Linq;
using Accessors;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.Logic;
using AldaRix.GameFramework.Logic;
using AldaRix.Drawing;
using Canvas = AldaRix.GameEngine.SilverLight.Canvas;

public partial class TaskBox : UserControl
{
    protected NPCNewTasksPart NpcNewTasksPart = null;
    /// <summary>
    /// Delegate slots assigned by the owner of this panel; TaskTextMouseLeave is invoked at the end
    /// of TextMouseLeave, after the hover tip has been told to hide.
    /// </summary>
    public BaseEventHandler2 TextMouseLeftButtonDown = null;
    public BaseEventHandler2 TaskTextMouseEnter = null;
    public BaseEventHandler2 TaskTextMouseLeave = null;
    /// <summary>
    /// Raised by TaskIconClick with IDType 0; left null, the task icon click does nothing.
    /// </summary>
    public DPSelectedItemEventHandler DPSelectedItem = null;
    /// <summary>
    /// Rows built by RefreshTasks and the Add* helpers for ListPanel. They are kept so
    /// ClearTaskBoxItemList can detach their text handlers and RefreshLimitLevelTasks can revisit
    /// their limit levels. Rows placed on accessPanel by RefreshAccessList are not recorded here.
    /// </summary>
    private List<TaskBoxItem> TaskBoxItemList = new List<TaskBoxItem>();//任务项列表
    /// <summary>
    /// Reset to StringHolder.Value whenever the pointer leaves a special text item.
    /// </summary>
    public string CurrentItemTag = null;
    protected NPCDoingTasksPart NpcDoingTasksPart = null;
    /// <summary>
    /// Background behind the list; InitPartSize leaves it hidden, and it is shown while the pointer
    /// is over ListPanel or when the switch opens the panel.
    /// </summary>
    private Canvas BakPanel = new Canvas();//背景画布
    private Canvas ListPanel = new Canvas();//指定任务列表画布
    protected SwitchControl SwitchTaskBox = null;
    /// <summary>
    /// Content of the scroll view; TaskChange clears it and puts back either ListPanel or
    /// accessPanel, so only one page is in it at a time.
    /// </summary>
    private Canvas view = null;
    private Canvas accessPanel = null;
    GScrollView box = null;
    /// <summary>
    /// 0 until a tab is picked, 1 after "自动" and 2 after "指定". A value of 2 lets RefreshAccessList
    /// draw and makes the refresh methods request new-task data.
    /// </summary>
    private int PageNum;
    /// <summary>
    /// Drag bounds, rebuilt by startDragWindow at each drag start from the main window size.
    /// </summary>
    Rectangle rect;

    public TaskBox()
        : base()
    {
        // The drag rectangle starts reset. The day field is seeded with today so the first
        // AutoRefreshTasks call on the same day returns without rebuilding.
        rect = new Rectangle(); RectangleResetter.Reset(ref rect);
        LastAutoRefreshTasksDayID = DateTime.Now.DayOfYear;
    }

    /// <summary>
    /// Lays out the panel. Background and scroll box go into Container first, with the box at
    /// (5,10). A header row at y -25 holds the tab strip from AssortTaskBtn, the task icon at x 24,
    /// the drag handle at x 0 and the show/hide switch at x 197 with z-index 4. ListPanel is the
    /// initial content of view, so the panel opens on the list page.
    /// </summary>
    protected override void InitializeComponent()
    {
        this.view = new Canvas();
        this.accessPanel = new Canvas();
        this.box = new GScrollView(216, 182, 0);//滚动板
        this.box.VerticalScrollBarVisibility = ScrollBarVisibility.Auto;
        this.box.HorizontalAlignment = Layout.Left;
        this.box.HorizontalScrollBarVisibility = ScrollBarVisibility.Disabled;
        this.box.Viewer = view;

        view.Add(ListPanel);//
        this.ListPanel.addEventListener(LangKeys.Get(102455), ListPanelMouseOver);//
        this.ListPanel.addEventListener(LangKeys.Get(102474), ListPanelMouseLeave);//从指定画布区域移走时的响应

        this.Container.Children.Add(BakPanel);//背景板
        this.BakPanel.Visibility = true;//显示
        this.BakPanel.IsHitTestVisible = false;//设置hittest属性
        Canvas.SetLeft(BakPanel, 0);//左上角
        Canvas.SetTop(BakPanel, 0);

        this.Container.Children.Add(box);//box加入整体
        Canvas.SetLeft(box, 5);//调整
        Canvas.SetTop(box, 10);

        AssortTaskBtn();//任务按钮

        //增加任务切换开关
        GIcon item = U3DUtils.NEW<GIcon>();//
        item.Width = 38d;//宽
        item.Height = 25 * 1d;//高
        item.BodySource = new ImageBrush(Super.ConvertBitmapDataByGrid9(Global.GetLoginResImage(LangKeys.Get(160734)), 38d, 25 * 1d, 3d, 2d));
        item.NewSource = new ImageBrush(Super.ConvertBitmapDataByGrid9(Global.GetLoginResImage(LangKeys.Get(160797)), 38d, 25 * 1d, 3d, 2d));
        item.Text = Global.GetLang("任务");//文本
        item.TextColor = new SolidColorBrush(10610652u);
        Canvas.SetLeft(item, 24);//偏移
        Canvas.SetTop(item, -25);
        this.Container.Children.Add(item);
        item.MouseLeftButtonUp = new MouseLeftButtonUpEventHandler(TaskIconClick);//左击后响应  
        //------------------------------
        //可拖动
        item = U3DUtils.NEW<GIcon>();
        item.Width = 25;//宽
        item.Height = 25;//高
        item.BodySource = new ImageBrush(Super.ConvertBitmapDataByGrid9(Global.GetLoginResImage(LangKeys.Get(183403)), 25 * 1d, 25 * 1d, 3d, 2d));
        item.NewSource = new ImageBrush(Super.ConvertBitmapDataByGrid9(Global.GetLoginResImage(LangKeys.Get(183468)), 25 * 1d, 25 * 1d, 3d, 2d));
        Canvas.SetLeft(item, 0);//偏移
        Canvas.SetTop(item, -25);
        this.Container.Children.Add(item);
        
        //可拖动-----------------------
        item.addEventListener(LangKeys.Get(73280),//按下
            startDragWindow);
        item.addEventListener(LangKeys.Get(72903),//抬起
            stopDragWindow);
        item.addEventListener(LangKeys.Get(116302),//在该区域移动
            new MouseEventHandler(onMouseMove));
        //---------------
        this.SwitchTaskBox = U3DUtils.NEW<SwitchControl>();//SwitchControl
        this.SwitchTaskBox.ImgStrShowNormal = LangKeys.Get(183531);//打开图释 
        this.SwitchTaskBox.ImgStrShowHover = LangKeys.Get(183588);
        this.SwitchTaskBox.ImgStrHideNormal = LangKeys.Get(183643);//关闭图释
        this.SwitchTaskBox.ImgStrHideHover = LangKeys.Get(183708);
        this.SwitchTaskBox.SwitchWidth = 25 * 1;//宽
        this.SwitchTaskBox.SwitchHeight = 25 * 1;//高
        this.SwitchTaskBox.Init();
        this.SwitchTaskBox.SwitchType(false);//显示图片

        this.SwitchTaskBox.SetSwitchTip(Global.GetLang("收起指定任务"), Global.GetLang("展开指定任务"));
        Canvas.SetLeft(this.SwitchTaskBox, 172 + 25);
        Canvas.SetTop(this.SwitchTaskBox, -25);
        Canvas.SetZIndex(this.SwitchTaskBox, 4d);
        this.Container.Children.Add(this.SwitchTaskBox);

        this.SwitchTaskBox.SwitchNotify = new EventHandler(SwitchTaskBoxSwitchNotify);
    }
    #region 拖拽事件
    /// <summary>
    /// Drag can only start when the control has a parent. The allowed rectangle keeps the panel
    /// inside the main window: a 10 px margin on the right and none at the bottom.
    /// </summary>
    private void startDragWindow(MouseEvent e)
    {
        UserControl parent1 = this.parent;
        if (null == parent1) { return; }

        int minx = 0;
        int miny = 0;
        double winwidth = Global.GlobalMainWindow.ActualWidth;
        double width = Width;
        // Example: with a window 1000 wide and Width 216, maxx is 1000 - 216 - 10 = 774. With a
        // window 600 high and Height 182, maxy is 418.
        int maxx = (int)(winwidth - width - 10);
        double winHeight = Global.GlobalMainWindow.ActualHeight;
        double height = Height;
        int maxy = (int)(winHeight - height);
        rect = new Rectangle(minx, miny, maxx, maxy);
        this.startDrag(false, this.rect);
    }
    private void stopDragWindow(MouseEvent e)//释放鼠标
    {
        this.stopDrag();
    }
    /// <summary>
    /// Attached to the drag handle's move event. If a move arrives with no button held, the release
    /// happened elsewhere, so dragging is stopped here as well.
    /// </summary>
    private void onMouseMove(MouseEvent e)//拖拽，鼠标弹起响应
    {
        if (e.buttonDown == false)
        {
            this.stopDrag();
        }
    }
    #endregion
    /// <summary>
    /// Fills accessPanel from a list of task IDs. It skips IDs with no config and tasks whose
    /// MaxLevel is below the role's level. Only classes whose numeric value lies from Major to
    /// PaoHuan5 are kept. Rows are stacked with a 3 px gap and are not added to TaskBoxItemList.
    /// </summary>
    public void RefreshAccessList(List<int> NewTaskDataList)
    {
        // Cleared before the null and page checks, so a null list or a call while not on page 2
        // still leaves the page empty.
        this.accessPanel.Clear();//accessPanel是个画布
        if (NewTaskDataList == null)
        {
            return;
        }
        if (this.PageNum != 2)
        {
            return;
        }
        double realHeight = 0.0;
        for (int i = 0; i < NewTaskDataList.Count; i++)
        {
            int taskID = NewTaskDataList[i];//任务编号
            TaskVO taskDBItem = ConfigTasks.GetTaskXmlNodeByID(taskID);//获取任务配置
            if (taskDBItem == null)//为空
            {
            }
            else//不为空
            {
                int mLimitLevel = taskDBItem.MaxLevel;//最大等级
                // MaxLevel is an upper bound: a role one level above it gets no row for that task.
                if (Global.Data.roleData.Level > mLimitLevel)//限制条件
                {
                }
                else//满足条件
                {
                    int doingTaskFocus = 0;
                    int taskClass = taskDBItem.TaskClass;//任务分类
                    // Relies on the numeric order of DoingTaskTypes; any class value between Major
                    // and PaoHuan5 passes, not just the ones named.
                    if (taskClass >= (int)DoingTaskTypes.Major && taskClass <= (int)DoingTaskTypes.PaoHuan5)//任务是主线或日常
                    {
                        string taskTitle = taskDBItem.Title;
                        if (taskClass == (int)DoingTaskTypes.PaoHuan1 || taskClass == (int)DoingTaskTypes.PaoHuan2 || taskClass == (int)DoingTaskTypes.PaoHuan3 || taskClass == (int)DoingTaskTypes.PaoHuan4 || taskClass == (int)DoingTaskTypes.PaoHuan5) //如果是日常,则加特殊处理
                        {
                            // PaoHuan titles are rewritten by Global.GetPaoHuanTaskTitle instead
                            // of using the plain config title.
                            taskTitle = Global.GetPaoHuanTaskTitle(taskDBItem, taskTitle);
                        }

                        string destNPCName = StringHolder.Value;//接任务
                        string destNPCDesc = string.Empty;
                        NPCInfoVO destNPCVO;
                        if (taskDBItem.SourceNPC > 0)//如果是接任务
                        {
                            destNPCVO = ConfigNPCs.GetNPCVOByID(taskDBItem.SourceNPC);//通过ID获取NPC信息
                            if (destNPCVO != null)//
                            {
                                destNPCDesc = destNPCVO.SName;//获取说明
                                destNPCDesc = LangKeys.Get(41471) + ConfigSettings.GetMapNameByCode(Global.GetNPCOrMonsterMapCodeByID(destNPCVO.MapCode), false) + LangKeys.Get(281608) + destNPCDesc;//获取信息
                                destNPCName = StringUtil.substitute(LangKeys.Get(52945), new object[]//跳转连接
								{                                    
									destNPCVO.ID,//注意此外是编号
									Global.GetNPCOrMonsterMapCodeByID(destNPCVO.MapCode)
								});
                            }
                        }

                        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立任务项目框
                        string taskTypeName =this.GetTaskClassName(taskClass);
                        // The row title is "[class name]title", with the class name from
                        // GetTaskClassName, followed by a yellow "接任务" marker.
                        item.TaskDescText = StringUtil.substitute(Global.GetLang("[{0}]{1}"), taskTypeName, taskTitle);//[主线]**
                        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);//[主线]**

                        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);//注册项目的target的单击事件
                        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);//项目的target的移入事件
                        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);//项目的target的移出事件
                        item.TaskTarget1IconTag = StringHolder.Value;
                        item.TaskTarget1Text = Super.GetTaskSourceNPCDesc(taskDBItem);
                        // A jump link is only added when the source NPC description is non-empty
                        // and a source NPC name exists. The flag packs the target type, task ID,
                        // target ID and map code from GetTaskSourceNPCID.
                        if (item.TaskTarget1Text.Length > 0)//有target1任务描述
                        {
                            string gotoName = Super.GetTaskSourceNPCName(taskDBItem);
                            if (string.Empty != gotoName)//有target1目标
                            {
                                int gotoType = -1;
                                int gotoID = -1, gotoMapCode = -1;
                                Super.GetTaskSourceNPCID(taskDBItem, out gotoType, out gotoID, out gotoMapCode);
                                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoType, taskID, gotoID, gotoMapCode);
                                item.TaskTarget1SetSpecialText(gotoName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                                // doingTaskFocus is set to 0 above and not changed, so this branch
                                // runs and the row icon takes the jump flag.
                                if (doingTaskFocus <= 0)
                                {
                                    item.TaskTarget1IconTag = gotoFlag;
                                }
                            }
                        }
                        // Rows stack downward: each starts where the previous one ended plus 3.
                        // Example: rows of height 40 and 52 sit at 0 and 43, leaving realHeight at
                        // 98.
                        Canvas.SetTop(item, realHeight);
                        this.accessPanel.Children.Add(item);//增加到窗体
                        realHeight += item.RealHeight;
                        realHeight += 3.0;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Sizes the control, its Container and the background to the given size. ListPanel is given a
    /// fixed width of 180 and the full height.
    /// </summary>
    public void InitPartSize(int width, int height)
    {
        this.Width = width;//设置本面板的宽
        this.Height = height;//设置本面板的高
        //
        this.Container.Width = width;//缩放后显示的宽，这个会改变整个控件的原始宽度
        this.Container.Height = height;//缩放后显示的高，这个会改变整个控件的原始高度
        //
        this.ListPanel.Width = 180d;//ListPanel 画布宽
        this.ListPanel.Height = height;

        this.BakPanel.Width = width;
        this.BakPanel.Height = height;
        this.BakPanel.Visibility = true;//显示
        // The background image is assigned and the panel then hidden. It stays hidden until
        // ListPanelMouseOver or the switch makes it visible.
        this.BakPanel.Background = new ImageBrush(Global.GetGameResImage(LangKeys.Get(183809)));
        this.BakPanel.Visibility = false;
    }

    /// <summary>
    /// Builds the two header tabs, "自动" and "指定", 69 by 25 each, starting 61 px in at y -25.
    /// TaskChange receives each selection change and decides which page is shown.
    /// </summary>
    private void AssortTaskBtn()
    {
        GTabControl item = U3DUtils.NEW<GTabControl>();//
        item.TabItemOrientation = Layout.Horizontal;//横向
        item.TabHeight = 25d;//
        item.BodyTop = 25d;
        item.TabItemPos = new Thickness(61d, 0, 0, 0);
        item.TabItemTextColor_Normal = 10610652u;
        item.TabItemTextColor_Active = 16776960u;
        // The third argument differs between the tabs, 0 here and -1 for "指定". All four image keys
        // reuse the two task-icon images.
        item.AddItem(69, 25, 0, LangKeys.Get(160734), LangKeys.Get(160734), LangKeys.Get(160797), LangKeys.Get(160797), Global.GetLang("自动"));//两开关联动
        item.AddItem(69, 25, -1, LangKeys.Get(160734), LangKeys.Get(160734), LangKeys.Get(160797), LangKeys.Get(160797), Global.GetLang("指定"));//两开关联动
        this.Container.Children.Add(item);
        item.Y = -25d;
        item.SelectionChanged = new ObjectEventHandler2(TaskChange);//选项修改
    }//切换任务选项

    /// <summary>
    /// The flag is raised before the request. This stops TaskChange from sending a second request
    /// until a refresh on another page clears it.
    /// </summary>
    private void sendNewTaskData()
    {
        this.isNewTaskChange = true;
        GameInstance.Game.SpriteGetNewTaskData();
    }

    /// <summary>
    /// Maps a task class number to the short label shown in brackets. The class value 1 is tested
    /// as a literal. Every class not matched, including unlisted numbers, falls back to "支线".
    /// </summary>
    private string GetTaskClassName(int taskClass)
    {
        if (taskClass == (int)DoingTaskTypes.Major)
        {
            return Global.GetLang("主线");//主线
        }
        if (taskClass == 1)
        {
            return Global.GetLang("皇城");//皇城
        }
        if (taskClass == (int)DoingTaskTypes.Daily)
        {
            return Global.GetLang("悬赏");//悬赏
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan1)
        {
            return Global.GetLang("新兵");//新兵
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan2)
        {
            return Global.GetLang("国运");//国运
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan3)
        {
            return Global.GetLang("清匪");//清匪
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan4)
        {
            return Global.GetLang("夺宝");//夺宝
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan5)
        {
            return Global.GetLang("烽火");//烽火
        }
        return Global.GetLang("支线");//支线
    }

    /// <summary>
    /// Rechecks rows that carry a limit level after a level change. Each such row gets a fresh tip,
    /// and rows still above the role's level get the red requirement text. It returns true, after a
    /// full RefreshTasks, when at least one limit is now met.
    /// </summary>
    public bool RefreshLimitLevelTasks(out int taskID)
    {
        taskID = -1;
        bool tobeDeleted = false;
        for (int i = 0; i < TaskBoxItemList.Count; i++)
        {
            if (TaskBoxItemList[i].TaskLimitLevel > 0)
            {
                // The flag is OR-ed so it stays true once any row qualifies. Example: limits 30
                // and 45 at level 32 give true from the first row.
                tobeDeleted = (tobeDeleted || Global.Data.roleData.Level >= TaskBoxItemList[i].TaskLimitLevel);
                // Overwritten on each match, so the out value is the ID of the last row with a
                // positive limit, not necessarily the one that was met.
                taskID = TaskBoxItemList[i].TaskID;
                string limitLevelTxt = StringUtil.substitute(Global.GetLang("等级显示：当前等级({0})/限制等级({1})【未满足】"),//格式化字符串
                    Global.Data.roleData.Level, TaskBoxItemList[i].TaskLimitLevel);
                TaskBoxItemList[i].TaskTipText = StringUtil.substitute(Global.GetLang("需求等级：{0}"),//格式化字符串
                      limitLevelTxt);
                if (Global.Data.roleData.Level < TaskBoxItemList[i].TaskLimitLevel)//明确表明没有满足条件的
                {
                    TaskBoxItemList[i].TaskDescSetSpecialText(limitLevelTxt, new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
                }
            }
        }
        // Same page rule as the end of RefreshTasks: on page 2, new-task data is requested;
        // otherwise the pending flag is cleared.
        if (PageNum == 2)
        {
            this.sendNewTaskData();
        }
        else
        {
            this.isNewTaskChange = false;
        }

        if (tobeDeleted)//提示需刷新一次列表
        {
            this.RefreshTasks();
        }
        return tobeDeleted;
    }

    /// <summary>
    /// Adds the next main task to be accepted and returns the new stacking height. With no
    /// completed main task, the FirstTaskID system parameter is used. Otherwise the completed
    /// task's NextTask is used. Example: completed task 105 with NextTask 106 shows 106, and
    /// NextTask 0 adds nothing.
    /// </summary>
    public double AddWaitingMainTask(double realHeight)
    {
        TaskVO taskDBItem = null;
        int NextTaskID = Global.Data.roleData.CompletedMainTaskID;
        if (NextTaskID <= 0)//如果当前还没有主线任务，则跳转到第1个任务来
        {
            NextTaskID = (int)ConfigSystemParam.GetSystemParamIntByName("FirstTaskID");
        }
        else//如果有主线任务，则找到下一个任务ID来工作
        {
            taskDBItem = ConfigTasks.GetTaskXmlNodeByID(NextTaskID);
            if (taskDBItem == null)
            {
                // Unknown completed task IDs and a non-positive NextTask both end here with the
                // height unchanged.
                return realHeight;
            }
            NextTaskID = taskDBItem.NextTask;
            if (NextTaskID <= 0)
            {
                return realHeight;
            }
        }
        taskDBItem = ConfigTasks.GetTaskXmlNodeByID(NextTaskID);//找不到以后要用这个
        if (taskDBItem == null)
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        string taskTitle = taskDBItem.Title;
        // The label is fixed to "[主线]" rather than looked up by class, since this entry is only
        // used for main tasks.
        item.TaskDescText = StringUtil.substitute(Global.GetLang("[主线]{0}"), taskTitle);//文本极qi样式
        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = Super.GetTaskSourceNPCDesc(taskDBItem);

        if (item.TaskTarget1Text.Length > 0)
        {
            string gotoName = Super.GetTaskSourceNPCName(taskDBItem);
            if (string.Empty != gotoName)
            {
                int gotoType = -1;
                int gotoID = -1, gotoMapCode = -1;
                Super.GetTaskSourceNPCID(taskDBItem, out gotoType, out gotoID, out gotoMapCode);
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoType, NextTaskID, gotoID, gotoMapCode);
                item.TaskTarget1SetSpecialText(gotoName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                item.TaskTarget1IconTag = gotoFlag;
            }
        }

        Canvas.SetTop(item, realHeight);
        // The row goes both onto the canvas and into TaskBoxItemList. That way the next
        // ClearTaskBoxItemList detaches its handlers.
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Adds an entry for a PaoHuan class not currently held. It is gated by a fixed level per
    /// class: 30, 40, 35, 40 and 50 for PaoHuan1 to PaoHuan5. Example: at level 38, PaoHuan1 and
    /// PaoHuan3 pass and PaoHuan2 returns early. Other class values pass the gates, but their row
    /// gets no description or target text.
    /// </summary>
    public double AddWaitingDailyPaoHuanTask(double realHeight, int taskClass)
    {
        if (taskClass == (int)DoingTaskTypes.PaoHuan1 && Global.Data.roleData.Level < 30)
        {
            return realHeight;
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan2 && Global.Data.roleData.Level < 40)
        {
            return realHeight;
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan3 && Global.Data.roleData.Level < 35)
        {
            return realHeight;
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan4 && Global.Data.roleData.Level < 40)
        {
            return realHeight;
        }
        if (taskClass == (int)DoingTaskTypes.PaoHuan5 && Global.Data.roleData.Level < 50)
        {
            return realHeight;
        }
        int todayCount = 0;
        int totalCount = 0;
        // Global.CanTaskPaoHuanTask also returns today's and total counts; they are shown in the
        // tip as "today/total". A false result adds nothing.
        if (!Global.CanTaskPaoHuanTask(taskClass, out todayCount, out totalCount, true))
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        if (taskClass == (int)DoingTaskTypes.PaoHuan1)
        {
            // Each class has a fixed description string; the title text is not read from task
            // config here.
            item.TaskDescText = StringUtil.substitute(Global.GetLang("[新兵]讨伐二(炊事兵)(点击传送)"));//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan2)
        {
            item.TaskDescText = StringUtil.substitute(Global.GetLang("[国运]讨伐三(自制土炸药)(点击传送)"));//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan3)
        {
            item.TaskDescText = StringUtil.substitute(Global.GetLang("[清匪]讨伐四(土匪的走狗)(点击传送)"));//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan4)
        {
            item.TaskDescText = StringUtil.substitute(Global.GetLang("[夺宝]讨伐五(陆路先锋)(点击传送)"));//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan5)
        {
            item.TaskDescText = StringUtil.substitute(Global.GetLang("[烽火]讨伐六(烽火击鞠赛)(点击传送)"));//显示信息
        }

        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTipText = StringUtil.substitute(Global.GetLang("今日次数：{0}/{1}"), todayCount, totalCount);//任务提示

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        if (taskClass == (int)DoingTaskTypes.PaoHuan1)
        {
            item.TaskTarget1Text = Global.GetLang("我是新兵(马永)");//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan2)
        {
            item.TaskTarget1Text = Global.GetLang("点击传送(马永)");//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan3)
        {
            item.TaskTarget1Text = Global.GetLang("点击传送(马永)");//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan4)
        {
            item.TaskTarget1Text = Global.GetLang("点击传送(马永)");//显示信息
        }
        else if (taskClass == (int)DoingTaskTypes.PaoHuan5)
        {
            item.TaskTarget1Text = Global.GetLang("点击传送(马永)");//显示信息
        }

        // Every class gets a fixed jump target: object type 3 on map 2, with a class-specific ID.
        // The task ID slot is -1 because no task has been accepted yet.
        if (item.TaskTarget1Text.Length > 0)//自动跳转任务
        {
            if (taskClass == (int)DoingTaskTypes.PaoHuan1)
            {
                int gotoMapCode = 2;
                int gotoObjType = 3;
                int gotoID = 207;
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
                item.TaskTarget1SetSpecialText(Global.GetLang("我是新兵"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                item.TaskTarget1IconTag = gotoFlag;
            }
            else if (taskClass == (int)DoingTaskTypes.PaoHuan2)
            {
                int gotoMapCode = 2;
                int gotoObjType = 3;
                int gotoID = 204;
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
                item.TaskTarget1SetSpecialText(Global.GetLang("队友规划"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                item.TaskTarget1IconTag = gotoFlag;
            }
            else if (taskClass == (int)DoingTaskTypes.PaoHuan3)
            {
                int gotoMapCode = 2;
                int gotoObjType = 3;
                int gotoID = 225;
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
                item.TaskTarget1SetSpecialText(Global.GetLang("杀戮时刻"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                item.TaskTarget1IconTag = gotoFlag;
            }
            else if (taskClass == (int)DoingTaskTypes.PaoHuan4)
            {
                int gotoMapCode = 2;
                int gotoObjType = 3;
                int gotoID = 205;
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
                item.TaskTarget1SetSpecialText(Global.GetLang("荆棘关卡"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                item.TaskTarget1IconTag = gotoFlag;
            }
            else if (taskClass == (int)DoingTaskTypes.PaoHuan5)
            {
                int gotoMapCode = 2;
                int gotoObjType = 3;
                int gotoID = 236;
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
                item.TaskTarget1SetSpecialText(Global.GetLang("烽火击鞠"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                item.TaskTarget1IconTag = gotoFlag;
            }
        }

        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Adds the escort row when the role has escort data with a positive ID and a matching XML
    /// node. The row has three states. Still within Global.MaxYaBiaoTicks with State &lt;= 0, it
    /// needs delivery. Within time with State &gt; 0, it is marked "已完成". Past the time limit, it
    /// is marked "已超时".
    /// </summary>
    public double AddYaBiaoTask(double realHeight)
    {
        if (Global.Data.roleData.MyYaBiaoData == null)
        {
            return realHeight;
        }
        if (Global.Data.roleData.MyYaBiaoData.YaBiaoID <= 0)
        {
            return realHeight;
        }
        XElement yabiao = Global.GetYaBiaoXmlNodeByID(Global.Data.roleData.MyYaBiaoData.YaBiaoID);
        if (yabiao == null)
        {
            return realHeight;
        }
        string endYaBiaoTip = string.Empty;
        bool isNeedEndYaBiao = false;
        // The elapsed time is the current corrected local time minus StartTime, in the same unit
        // as Global.MaxYaBiaoTicks.
        if (Global.GetCorrectLocalTime() - Global.Data.roleData.MyYaBiaoData.StartTime < Global.MaxYaBiaoTicks)
        {
            if (Global.Data.roleData.MyYaBiaoData.State <= 0)
            {
                isNeedEndYaBiao = true;
            }
            else//已完成
            {
                endYaBiaoTip = Global.GetLang("已完成");
            }
        }
        else
        {
            endYaBiaoTip = Global.GetLang("已超时");
        }
        string orgTxt = Global.GetXElementAttributeStr(yabiao, "name");
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        // Only the delivery state gets the "(点击交付)" title. The other two append the state text in
        // brackets and colour it red.
        if (isNeedEndYaBiao)
        {
            item.TaskDescText = StringUtil.substitute(Global.GetLang("[运镖]{0}(点击交付)"), orgTxt);//文本极qi样式
        }
        else
        {
            item.TaskDescText = StringUtil.substitute(Global.GetLang("[运镖]{0}[{1}]"), orgTxt, endYaBiaoTip);//文本极qi样式
            item.TaskDescSetSpecialText(endYaBiaoTip, new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
        }

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        string yaBiaoName = Global.GetYaBiaoName(Global.Data.roleData.MyYaBiaoData.YaBiaoID);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = StringUtil.substitute(Global.GetLang("镖车状态:{0}"), yaBiaoName);
        if (item.TaskTarget1Text.Length > 0)//自动跳转任务
        {
            // Target 1 shows the escort name. Its jump flag uses type 10001 with no task, ID or
            // map. The flag is passed only while delivery is pending; otherwise null is passed.
            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", 10001, -1, -1, -1);//表示列表
            item.TaskTarget1SetSpecialText(yaBiaoName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, isNeedEndYaBiao ? gotoFlag : null);
        }

        item.TaskTarget2.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget2.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget2.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        // For pending delivery, TakeGoods > 0 points target 2 at the Fin_Point NPC with "货物送到".
        // Otherwise it points at the Task_Point NPC with "镖车提取". Both jump flags use object type 3
        // with the NPC's resolved map.
        if (isNeedEndYaBiao)
        {
            if (Global.Data.roleData.MyYaBiaoData.TakeGoods > 0)
            {
                int finPoint = Global.GetXElementAttributeInt(yabiao, "Fin_Point");
                NPCInfoVO npcInfo = ConfigNPCs.GetNPCVOByID(finPoint);
                string targetName = npcInfo.SName;
                int NpcMap = Global.GetNPCOrMonsterMapCodeByID(npcInfo.MapCode);
                string targetMapName = ConfigSettings.GetMapNameByCodeEx(NpcMap, false);

                item.TaskTarget2IconTag = StringHolder.Value;//清空
                item.TaskTarget2Text = StringUtil.substitute(Global.GetLang("货物送到: {0} {1}"), targetMapName, targetName);
                if (item.TaskTarget2Text.Length > 0)
                {
                    string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", 3, -1, finPoint, NpcMap);
                    item.TaskTarget2SetSpecialText(targetName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                }
            }
            else
            {
                int taskPoint = Global.GetXElementAttributeInt(yabiao, "Task_Point");
                NPCInfoVO npcInfo = ConfigNPCs.GetNPCVOByID(taskPoint);
                string targetName = npcInfo.SName;
                int NpcMap = Global.GetNPCOrMonsterMapCodeByID(npcInfo.MapCode);
                string targetMapName = ConfigSettings.GetMapNameByCode(NpcMap, false);

                item.TaskTarget2IconTag = StringHolder.Value;//清空
                item.TaskTarget2Text = StringUtil.substitute(Global.GetLang("镖车提取: {0} {1}"), targetMapName, targetName);
                if (item.TaskTarget2Text.Length > 0)
                {
                    string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", 3, -1, taskPoint, NpcMap);
                    item.TaskTarget2SetSpecialText(targetName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                }
            }
        }
        else
        {
            int taskPoint = Global.GetXElementAttributeInt(yabiao, "Fin_Point");
            NPCInfoVO npcInfo = ConfigNPCs.GetNPCVOByID(taskPoint);
            string targetName = npcInfo.SName;
            int NpcMap = Global.GetNPCOrMonsterMapCodeByID(npcInfo.MapCode);
            string targetMapName = ConfigSettings.GetMapNameByCode(NpcMap, false);

            item.TaskTarget2IconTag = StringHolder.Value;//清空
            item.TaskTarget2Text = StringUtil.substitute(Global.GetLang("镖车提取: {0} {1}"), targetMapName, targetName);
            if (item.TaskTarget2Text.Length > 0)
            {
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", 3, -1, taskPoint, NpcMap);
                item.TaskTarget2SetSpecialText(targetName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
            }
        }
        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Dungeon hint shown from level 40 when Global.CanTodayEnterAnyFuBen allows an entry today.
    /// Its jump flag is type 3 to ID 211 on map 2.
    /// </summary>
    public double AddFuBenHintTask(double realHeight)
    {
        if (Global.Data.roleData.Level < 40)//有要求的等级
        {
            return realHeight;
        }
        if (!Global.CanTodayEnterAnyFuBen())
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        item.TaskDescText = StringUtil.substitute(Global.GetLang("[烽火]讨伐斩除达人(直接报名)"));//文本极qi样式
        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = Global.GetLang("我是天下无敌(何塞)");
        if (item.TaskTarget1Text.Length > 0)//点击是跳到跳转任务
        {
            int gotoMapCode = 2;
            int gotoObjType = 3;
            int gotoID = 211;
            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
            item.TaskTarget1SetSpecialText(Global.GetLang("我是天下无敌"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
            item.TaskTarget1IconTag = gotoFlag;
        }
        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Level-45 hint with no daily check; it jumps to ID 209 on map 2 with object type 3.
    /// </summary>
    public double AddBossFuBenHintTask(double realHeight)
    {
        if (Global.Data.roleData.Level < 45)
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        item.TaskDescText = StringUtil.substitute(Global.GetLang("[烽火战场]跳过重重阻挠(直接报名)"));//文本极qi样式
        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = Global.GetLang("烽火战场(蛋多)");
        if (item.TaskTarget1Text.Length > 0)//点击是跳到跳转任务
        {
            int gotoMapCode = 2;
            int gotoObjType = 3;
            int gotoID = 209;
            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
            item.TaskTarget1SetSpecialText(Global.GetLang("烽火战场"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
            item.TaskTarget1IconTag = gotoFlag;
        }
        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Level-46 hint with the same pattern; it jumps to ID 215 on map 2.
    /// </summary>
    public double AddGuMuHintTask(double realHeight)
    {
        if (Global.Data.roleData.Level < 46)
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        item.TaskDescText = StringUtil.substitute(Global.GetLang("[古墓迷窟]抓捕逃犯(直接报名)"));//文本极qi样式
        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = Global.GetLang("逃犯被困在迷窟(冰心)");
        if (item.TaskTarget1Text.Length > 0)//点击是跳到跳转任务
        {
            int gotoMapCode = 2;
            int gotoObjType = 3;
            int gotoID = 215;
            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
            item.TaskTarget1SetSpecialText(Global.GetLang("古墓迷窟"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
            item.TaskTarget1IconTag = gotoFlag;
        }
        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Level-45 hint; it jumps to ID 233 on map 2.
    /// </summary>
    public double AddKuangDongHintTask(double realHeight)
    {
        if (Global.Data.roleData.Level < 45)
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        item.TaskDescText = StringUtil.substitute(Global.GetLang("[矿洞先锋]去矿洞击毙熊熊(直接报名)"));//文本极qi样式
        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = Global.GetLang("忍者熊熊已苏醒(加置)");
        if (item.TaskTarget1Text.Length > 0)//点击是跳到跳转任务
        {
            int gotoMapCode = 2;
            int gotoObjType = 3;
            int gotoID = 233;
            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
            item.TaskTarget1SetSpecialText(Global.GetLang("矿洞先锋"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
            item.TaskTarget1IconTag = gotoFlag;
        }
        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Level-46 hint. Unlike the other hints, its flag uses object type 10002 with ID 0 and map 0.
    /// </summary>
    public double AddBaoDianHintTask(double realHeight)
    {
        if (Global.Data.roleData.Level < 46)
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        item.TaskDescText = StringUtil.substitute(Global.GetLang("[战斗皇族]堡伞保卫战(直接报名)"));//文本极qi样式
        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = Global.GetLang("妹子要用堡伞(魅儿)");
        if (item.TaskTarget1Text.Length > 0)//点击是跳到跳转任务
        {
            int gotoMapCode = 0;
            int gotoObjType = 10002;
            int gotoID = 0;
            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoObjType, -1, gotoID, gotoMapCode);
            item.TaskTarget1SetSpecialText(Global.GetLang("妹子要用堡伞(魅儿)"), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
            item.TaskTarget1IconTag = gotoFlag;
        }
        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Returns a constant false, so callers asking whether a rebuild is needed for this case always
    /// get no.
    /// </summary>
    public bool MustRefreshTaskBoxForCZSecondTask()
    {
        return false;
    }

    /// <summary>
    /// Returns the height unchanged; it adds no row.
    /// </summary>
    private double AddSecondTask(double realHeight)
    {
        return realHeight;
    }

    /// <summary>
    /// Adds an entry for the given task ID titled with the bare config title, linking to its source
    /// NPC the same way AddWaitingMainTask does. An unknown ID leaves the height unchanged.
    /// </summary>
    private double AddSecondTaskToBoxList(int taskID, double realHeight)
    {
        TaskVO taskDBItem = ConfigTasks.GetTaskXmlNodeByID(taskID);
        if (taskDBItem == null)
        {
            return realHeight;
        }
        TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();//建立一个新的任务ITEM
        string taskTitle = taskDBItem.Title;
        item.TaskDescText = StringUtil.substitute(Global.GetLang("{0}"), taskTitle);//文本极qi样式
        item.TaskDescSetSpecialText(Global.GetLang("接任务"), new SolidColorBrush(ColorSL.FromArgb(255, 204, 204, 0)), false);

        item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
        item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
        item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
        item.TaskTarget1IconTag = StringHolder.Value;
        item.TaskTarget1Text = Super.GetTaskSourceNPCDesc(taskDBItem);

        if (item.TaskTarget1Text.Length > 0)
        {
            string gotoName = Super.GetTaskSourceNPCName(taskDBItem);
            if (string.Empty != gotoName)
            {
                int gotoType = -1;
                int gotoID = -1, gotoMapCode = -1;
                Super.GetTaskSourceNPCID(taskDBItem, out gotoType, out gotoID, out gotoMapCode);
                string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoType, taskID, gotoID, gotoMapCode);
                item.TaskTarget1SetSpecialText(gotoName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                item.TaskTarget1IconTag = gotoFlag;
            }
        }

        Canvas.SetTop(item, realHeight);
        this.ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
        this.TaskBoxItemList.Add(item);//加入本管理表
        realHeight += item.RealHeight;
        realHeight += 3.0;
        return realHeight;
    }

    /// <summary>
    /// Comparison for List.Sort that orders tasks by ascending class number. Example: a class-0
    /// task sorts before a class-3 task; tasks with equal class compare as equal.
    /// </summary>
    private int ItemsList_Sort(TaskData a, TaskData b)
    {
        int classA = Global.GetTaskClassByID(a.DoingTaskID);
        int classB = Global.GetTaskClassByID(b.DoingTaskID);
        return classA - classB;
    }

    /// <summary>
    /// Scans the role's task list for a task whose config class is Major. A null list, or entries
    /// with no config, count as not found.
    /// </summary>
    private bool FindHavingMainTask()
    {
        List<TaskData> arrTaskData = Global.Data.roleData.TaskDataList;
        if (arrTaskData == null)
        {
            return false;
        }
        for (int i = 0; i < arrTaskData.Count; i++)
        {
            TaskVO dbItem = ConfigTasks.GetTaskXmlNodeByID(arrTaskData[i].DoingTaskID);
            if (dbItem == null)
            {
                continue;
            }
            int taskClass = dbItem.TaskClass;
            if (taskClass == (int)DoingTaskTypes.Major)
            {
                return true;
            }
        }
        return false;
    }
    private int LastAutoRefreshTasksDayID;
    /// <summary>
    /// Rebuilds at most once per calendar day. The stored DayOfYear is compared with today's, and
    /// the rebuild only runs when they differ.
    /// </summary>
    public void AutoRefreshTasks()
    {
        int newDayID = DateTime.Now.DayOfYear;
        if (newDayID == LastAutoRefreshTasksDayID)
        {
            return;
        }
        LastAutoRefreshTasksDayID = newDayID;
        this.RefreshTasks();
    }


    /// <summary>
    /// Rebuilds ListPanel from scratch, adding rows top to bottom in a fixed order. The escort row
    /// comes first, then any waiting main task, then held tasks sorted by class, then waiting
    /// PaoHuan entries and level-gated hints. Each helper takes the running height and returns it
    /// advanced past its own row.
    /// </summary>
    public void RefreshTasks()
    {
        // The canvas, the item list and the system navigation box are all cleared first. Rows and
        // guide arrows from the previous build can't linger.
        this.ListPanel.Children.Clear();//画布清空
        this.ClearTaskBoxItemList();//清楚TaskItem管理
        Super.RemoveSystemNaviBox(Container, Global.GetLang("GD[{0}:{1}({2},{3})]"), NaviBoxIds.Value);
        double realHeight = 0.0;//初始位置=0
        realHeight = AddYaBiaoTask(realHeight);//加入运镖任务，无则不加
        //刚登录时无任务数据，增加提示性任务。随便接了任务后等删除，以防等级不够
        if (Global.Data.roleData.TaskDataList == null)
        {
            // With no task data at all, only waiting and hint entries are shown, in the same order
            // as the tail of the normal path. The method returns before the page-2 request at its
            // end, so isNewTaskChange keeps its value.
            realHeight = AddWaitingMainTask(realHeight);//加入等待领取的主线任务，此任务完成后还会出现提示
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan1);//增加特殊任务
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan2);//增加特殊任务
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan3);//增加特殊任务
            realHeight = AddFuBenHintTask(realHeight);//强制增加三界副本
            realHeight = AddBossFuBenHintTask(realHeight);//强制增加boos副本
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan4);//增加特殊任务
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan5);//增加特殊任务
            realHeight = AddKuangDongHintTask(realHeight);//强制增加矿洞
            realHeight = AddGuMuHintTask(realHeight);//强制增加古墓迷雏
            realHeight = AddBaoDianHintTask(realHeight);//强制增加堡殿保卫战
            return;
        }

        //有任务数据
        bool foundMainTask = FindHavingMainTask();
        // A missing main task is replaced by the next one waiting to be accepted, placed right
        // after the escort row.
        if (foundMainTask == false)//如果本来没有主线任务
        {
            realHeight = AddWaitingMainTask(realHeight);
        }
        bool foundLuZhongTask = false;//新增炉中，2012-06-30
        bool foundFengHuoTask = false;//烽火击鞠赛
        bool foundNaiWenPaoHuanTask = false;
        bool foundQingFeiPaoHuanTask = false;
        bool foundDuoBaoPaoHuanTask = false;
        bool foundSystemNaviBox = false;
        TaskData taskData = null;
        List<TaskData> taskDataList = Global.Data.roleData.TaskDataList;
        // Sorts the shared TaskDataList in place, so the role's list stays in class order after
        // this call.
        taskDataList.Sort(ItemsList_Sort);//数据排序
        for (int i = 0; i < taskDataList.Count; i++)//循环所有任务
        {
            taskData = taskDataList[i];//当前任务
            TaskVO taskDBItem = ConfigTasks.GetTaskXmlNodeByID(taskData.DoingTaskID);//获取配置信息
            if (taskDBItem == null) { continue; }//无配置则跳过
            int taskClass = taskDBItem.TaskClass;//获取类型
            // Every held task, focused or not, marks its class as present. That stops the tail
            // from adding a duplicate waiting entry for that PaoHuan class.
            if (taskClass == (int)DoingTaskTypes.Major)//主线任务
            {
                foundMainTask = true;//主线则标记
            }
            if (taskClass == (int)DoingTaskTypes.PaoHuan1)
            {
                foundNaiWenPaoHuanTask = true;//新的任务
            }
            if (taskClass == (int)DoingTaskTypes.PaoHuan2)
            {
                foundQingFeiPaoHuanTask = true;
            }
            if (taskClass == (int)DoingTaskTypes.PaoHuan3)//国运
            {
                foundDuoBaoPaoHuanTask = true;
            }
            if (taskClass == (int)DoingTaskTypes.PaoHuan4) //新增炉中，2012-06-30
            {
                foundLuZhongTask = true;
            }
            if (taskClass == (int)DoingTaskTypes.PaoHuan5)
            {
                foundFengHuoTask = true;
            }

            // Only tasks with a positive DoingTaskFocus get a row; the rest only feed the found
            // flags above.
            if (taskData.DoingTaskFocus <= 0) { continue; }//如果任务没有选中
            int doingTaskFocus = 0;
            bool isFinishedTask = false;

            /***添加任务列表***/
            TaskBoxItem item = U3DUtils.NEW<TaskBoxItem>();
            item.TaskID = taskData.DoingTaskID;
            string doingTaskTitle = taskDBItem.Title;
            //新增炉中，2012-06-30
            string taskTypeName = GetTaskClassName(taskClass);//任务简称
            // A completed task gets the "(点击交任务)" title and later links to its destination NPC
            // instead of its targets.
            if (Super.JugeTaskComplete(taskDBItem, taskData.DoingTaskVal1, taskData.DoingTaskVal2))
            {
                isFinishedTask = true;
                item.TaskDescText = StringUtil.substitute(Global.GetLang("[{0}]{1}(点击交任务)"), taskTypeName, doingTaskTitle);//文本极qi样式，探索进度值
                if (foundSystemNaviBox == false)
                {
                    // Only the first qualifying task gets a navigation box. The return value is
                    // checked for null, so a failed add lets a later task try. Completed tasks
                    // pass 1,1, and untouched unfinished ones pass 0,1 below.
                    foundSystemNaviBox = (null != Super.AddSystemNaviBoxByPos(Container, Global.GetLang("GD[{0}:{1}({2},{3})]"), taskData.DoingTaskID, 1, 1));
                }
            }
            else
            {
                bool fetchTimeFailed = false;
                //如果有装备提取时间
                int fetchTime = taskDBItem.Taketime;
                if (fetchTime > 0)
                {
                    // Taketime is multiplied by 1000 before comparing with the time since
                    // AddDateTime. Example: Taketime 3600 expires once 3,600,000 has passed.
                    if (Global.GetCorrectLocalTime() - taskData.AddDateTime >= fetchTime * 1000)
                    {
                        fetchTimeFailed = true;
                        item.TaskDescText = StringUtil.substitute(Global.GetLang("[{0}]{1}[提取过期]"), taskTypeName, doingTaskTitle);//文本极qi样式，探索进度值
                        item.TaskDescSetSpecialText(Global.GetLang("已完成"), new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
                    }
                }

                string openDateForbid = taskDBItem.PubStartTime;
                string endDateForbid = taskDBItem.PubEndTime;
                // The publish window only applies when both start and end strings are set. Being
                // before the start or after the end marks the task as expired, with the same text
                // as a pickup timeout.
                if (!string.IsNullOrEmpty(openDateForbid))
                {
                    if (!string.IsNullOrEmpty(endDateForbid))
                    {
                        double now = Global.GetCorrectLocalTime();
                        double startTicks = Global.SafeConvertToTicks(openDateForbid);
                        double endTicks = Global.SafeConvertToTicks(endDateForbid);
                        if (now < startTicks || now > endTicks)
                        {
                            fetchTimeFailed = true;
                            item.TaskDescText = StringUtil.substitute(Global.GetLang("[{0}]{1}[提取过期]"), taskTypeName, doingTaskTitle);//文本极qi样式，探索进度值
                            item.TaskDescSetSpecialText(Global.GetLang("已完成"), new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
                        }
                    }
                }

                // Tasks that passed both checks show red "未完成". PaoHuan1, 2, 3 and 5 also show the
                // description icon; PaoHuan4 does not.
                if (!fetchTimeFailed)
                {
                    item.TaskDescText = StringUtil.substitute(Global.GetLang("[{0}]{1}"), taskTypeName, doingTaskTitle);//文本极qi样式
                    item.TaskDescSetSpecialText(Global.GetLang("未完成"), new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
                    if (taskClass == (int)DoingTaskTypes.PaoHuan1 || taskClass == (int)DoingTaskTypes.PaoHuan2 ||
                        taskClass == (int)DoingTaskTypes.PaoHuan3 || taskClass == (int)DoingTaskTypes.PaoHuan5)
                    {
                        item.TaskDescIconVisible = true;//是否显示icon
                    }
                }

                if (foundSystemNaviBox == false)
                {
                    // An unfinished task only gets the navigation box while both progress values
                    // are still zero or less, that is before any progress.
                    if (taskData.DoingTaskVal1 <= 0 && taskData.DoingTaskVal2 <= 0)
                    {
                        foundSystemNaviBox = (null != Super.AddSystemNaviBoxByPos(Container, Global.GetLang("GD[{0}:{1}({2},{3})]"), taskData.DoingTaskID, 0, 1));
                    }
                }
            }
            //增加已领任务剩余次数提示
            //新增炉中，2012-06-30
            if (taskClass == (int)DoingTaskTypes.Daily)//每日任务
            {
                // The count shown is DoneCount + 1 over MaxRedoing. Example: DoneCount 2 and
                // MaxRedoing 10 show "3/10".
                item.TaskTipText = StringUtil.substitute(Global.GetLang("今日次数：{0}/{1}"), (taskData.DoneCount + 1), taskDBItem.MaxRedoing);
            }
            else if (taskClass == (int)DoingTaskTypes.PaoHuan1 || taskClass == (int)DoingTaskTypes.PaoHuan2 || taskClass == (int)DoingTaskTypes.PaoHuan3 || taskClass == (int)DoingTaskTypes.PaoHuan5)
            {
                item.TaskTipText = StringUtil.substitute(Global.GetLang("任务：{0}"), Global.GetPaoHuanTaskTitle(taskDBItem, string.Empty));
            }
            else if (taskClass == (int)DoingTaskTypes.Major && taskDBItem.LimitLevel > 0)
            {
                // Main tasks with a limit level get a requirement tip, red while the role is below
                // it. TaskLimitLevel and TaskID are stored so RefreshLimitLevelTasks can update
                // this row later.
                string limitLevelTxt = StringUtil.substitute(Global.GetLang("等级显示：当前等级({0})/限制等级({1})【未满足】"),//格式化字符串
                    Global.Data.roleData.Level, taskDBItem.LimitLevel);
                item.TaskTipText = StringUtil.substitute(Global.GetLang("需求等级：{0}"),//格式化字符串
                      limitLevelTxt);
                if (Global.Data.roleData.Level < taskDBItem.LimitLevel)//明确表明没有满足
                {
                    item.TaskTipSetSpecialText(limitLevelTxt, new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
                }
                item.TaskLimitLevel = taskDBItem.LimitLevel;
                item.TaskID = taskData.DoingTaskID;
            }
            // Both targets get handlers even when a target stays empty, so ClearTaskBoxItemList
            // can reset all six uniformly.
            item.TaskTarget1.TextClick = new UIEventEventHandler(TextClick);
            item.TaskTarget1.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
            item.TaskTarget1.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
            item.TaskTarget2.TextClick = new UIEventEventHandler(TextClick);
            item.TaskTarget2.TextMouseEnter = new UIEventEventHandler(TextMouseEnter);
            item.TaskTarget2.TextMouseLeave = new UIEventEventHandler(TextMouseLeave);
            if (!isFinishedTask)
            {
                // Target 1 text is "description:progress", with the progress string from
                // Super.GetTaskTargetNum for the first value.
                string targetNum = Super.GetTaskTargetNum(taskDBItem, taskData.DoingTaskVal1, 1);
                item.TaskTarget1IconTag = StringHolder.Value;
                item.TaskTarget1Text = StringUtil.substitute("{0}:{1}", Super.GetTaskTargetDesc(taskDBItem, 1, true), targetNum);
                if (item.TaskTarget1Text.Length > 0)
                {
                    string goodsName = Super.GetTaskGoodsName(taskDBItem, 1);
                    string goodsFlag;
                    if (goodsName != string.Empty)
                    {
                        goodsFlag = StringHolder.Value;
                        // Goods names are highlighted as links only when the target type is not
                        // None. The icon tag still takes the goods flag in either case.
                        if (taskDBItem.TargetType1 != (int)TaskObjectTypes.None)//无归属，直接打
                        {
                            item.TaskTarget1SetSpecialText(goodsName, null, true, goodsFlag);
                        }
                        if (doingTaskFocus <= 0)
                        {
                            item.TaskTarget1IconTag = goodsFlag;
                        }
                    }

                    string gotoName = Super.GetTaskTargetName(taskDBItem, 1);
                    if (string.Empty != gotoName)
                    {
                        int gotoType = -1;
                        int gotoID = -1, gotoMapCode = -1;
                        int gotoSourceType;
                        int gotoSourceID;
                        int gotoSourceMapCode = -1;
                        int endNPCChatID = -1;
                        // Resolves where target 1 lives. Only type, ID and map go into the flag,
                        // together with the task ID.
                        Super.GetTaskTargetID(taskDBItem, 1, out gotoSourceType, out gotoType, out gotoID, out gotoMapCode, out gotoSourceID, false, out gotoSourceMapCode, out endNPCChatID);
                        string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoType, taskData.DoingTaskID, gotoID, gotoMapCode);
                        item.TaskTarget1SetSpecialText(gotoName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                        // The icon tag only takes the goto flag when the name actually appears in
                        // the text built above.
                        if (item.TaskTarget1Text.IndexOf(gotoName) >= 0)
                        {
                            if (doingTaskFocus <= 0)
                            {
                                item.TaskTarget1IconTag = gotoFlag;
                            }
                        }
                    }

                    // The progress part is coloured red and not clickable; it is applied after the
                    // links so it overrides them on the same span.
                    if (!string.IsNullOrEmpty(targetNum))
                    {
                        item.TaskTarget1SetSpecialText(targetNum, new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
                    }

                    // A non-negative target map with a non-empty position adds a "跳转位置" link. Its
                    // flag uses type 10000 and carries the map and position as extra fields.
                    if (taskDBItem.TargetMapCode1 >= 0)
                    {
                        string moveToType = taskDBItem.TargetMapCode1.ToString();
                        string moveToPos = taskDBItem.TargetPos1;
                        if (moveToPos != string.Empty)
                        {
                            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4},{5}]", 10000, -1, -1, moveToType, moveToPos);
                            item.TaskTarget1SetSpecialText(StringUtil.substitute("跳转位置:{0}", moveToPos), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)),
                                true, gotoFlag, false);
                            if (doingTaskFocus <= 0)
                            {
                                item.TaskTarget1IconTag = gotoFlag;
                            }
                        }
                    }
                }

                //target2
                targetNum = string.Empty;
                // targetNum is reset so a target-2 description of zero length leaves no progress
                // to colour. The text is rebuilt with progress only when the description exists.
                item.TaskTarget2IconTag = StringHolder.Value;
                item.TaskTarget2Text = Super.GetTaskTargetDesc(taskDBItem, 2, true);
                if (item.TaskTarget2Text.Length > 0)
                {
                    targetNum = Super.GetTaskTargetNum(taskDBItem, taskData.DoingTaskVal2, 2);
                    item.TaskTarget2Text = StringUtil.substitute("{0}:{1}", Super.GetTaskTargetDesc(taskDBItem, 2, true), targetNum);
                }
                if (item.TaskTarget2Text.Length > 0)
                {
                    string goodsName = Super.GetTaskGoodsName(taskDBItem, 2);
                    string goodsFlag;
                    if (goodsName != string.Empty)
                    {
                        goodsFlag = StringHolder.Value;
                        if (taskDBItem.TargetType2 != (int)TaskObjectTypes.None)//无归属，直接打
                        {
                            item.TaskTarget2SetSpecialText(goodsName, null, true, goodsFlag);
                        }
                        if (doingTaskFocus <= 0)
                        {
                            item.TaskTarget2IconTag = goodsFlag;
                        }
                    }

                    string gotoName = Super.GetTaskTargetName(taskDBItem, 2);
                    if (string.Empty != gotoName)
                    {
                        int gotoType = -1;
                        int gotoID = -1, gotoMapCode = -1;
                        int gotoSourceType;
                        int gotoSourceID;
                        int gotoSourceMapCode = -1;
                        int endNPCChatID = -1;
                        Super.GetTaskTargetID(taskDBItem, 2, out gotoSourceType, out gotoType, out gotoID, out gotoMapCode, out gotoSourceID, false, out gotoSourceMapCode, out endNPCChatID);
                        string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoType, taskData.DoingTaskID, gotoID, gotoMapCode);
                        item.TaskTarget2SetSpecialText(gotoName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                        if (item.TaskTarget2Text.IndexOf(gotoName) >= 0)
                        {
                            if (doingTaskFocus <= 0)
                            {
                                item.TaskTarget2IconTag = gotoFlag;
                            }
                        }
                    }

                    if (!string.IsNullOrEmpty(targetNum))
                    {
                        item.TaskTarget2SetSpecialText(targetNum, new SolidColorBrush(ColorSL.FromArgb(255, 255, 0, 0)), false);
                    }

                    if (taskDBItem.TargetMapCode2 >= 0)
                    {
                        string moveToType = taskDBItem.TargetMapCode2.ToString();
                        string moveToPos = taskDBItem.TargetPos2;
                        if (moveToPos != string.Empty)
                        {
                            string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4},{5}]", 10000, -1, -1, moveToType, moveToPos);
                            item.TaskTarget2SetSpecialText(StringUtil.substitute("跳转位置:{0}", moveToPos), new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)),
                                true, gotoFlag, true);
                            if (doingTaskFocus <= 0)
                            {
                                item.TaskTarget2IconTag = gotoFlag;
                            }
                        }
                    }
                }
            }
            else//已完成的任务
            {
                // Completed tasks show only target 1, pointing at the destination NPC resolved by
                // GetTaskDestNPCID. Target 2 is left unset.
                item.TaskTarget1IconTag = StringHolder.Value;
                item.TaskTarget1Text = Super.GetTaskDestNPCDesc(taskDBItem, true);
                if (item.TaskTarget1Text.Length > 0)
                {
                    string gotoName = Super.GetTaskDestNPCName(taskDBItem);
                    if (string.Empty != gotoName)
                    {
                        int gotoMapCode = -1;
                        int gotoType = -1;
                        int gotoID = -1;
                        Super.GetTaskDestNPCID(taskDBItem, ref gotoMapCode, ref gotoType, ref gotoID);
                        string gotoFlag = StringUtil.substitute("SP{0}[{1},{2},{3},{4}]", gotoType, taskData.DoingTaskID, gotoID, gotoMapCode);
                        item.TaskTarget1SetSpecialText(gotoName, new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0)), true, gotoFlag);
                        if (doingTaskFocus <= 0)
                        {
                            item.TaskTarget1IconTag = gotoFlag;
                        }
                    }
                }
            }
            // Same stacking rule as the helpers: top at the running height, then advance by the
            // row height plus 3.
            Canvas.SetTop(item, realHeight);
            ListPanel.Children.Add(item);//加入列表，这里会立即添加HintList
            TaskBoxItemList.Add(item);//加入本管理表
            realHeight += item.RealHeight;
            realHeight += 3.0;
            //增加新手屋任务提示
            if (taskClass == (int)DoingTaskTypes.Major)
            {
                // Main-task rows at levels 15 to 27 get the hint decoration. The && binds tighter
                // than ||: a finished task qualifies, and so does one with both progress values
                // zero or less.
                if (Global.Data.roleData.Level >= 15 && Global.Data.roleData.Level < 28)//15到28级才有
                {
                    //当主线不是任务执行或达人时提示为新手任务，
                    if (taskData.DoingTaskVal1 <= 0 && taskData.DoingTaskVal2 <= 0 || isFinishedTask == true)
                    {
                        item.ShowHintDeco = true;
                    }
                }
            }
        }

        // Waiting PaoHuan entries are added only for classes not seen in the loop; the dungeon and
        // other hints are added regardless, each gated by its own level.
        if (foundNaiWenPaoHuanTask == false)//如果本来没有国运守关任务
        {
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan1);
        }
        if (foundQingFeiPaoHuanTask == false)
        {
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan2);
        }
        if (foundDuoBaoPaoHuanTask == false)
        {
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan3);
        }
        realHeight = AddFuBenHintTask(realHeight);//强制增加副本任务
        realHeight = AddBossFuBenHintTask(realHeight);//强制增加副本任务
        if (foundLuZhongTask == false) //新增炉中，2012-06-30
        {
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan4);
        }
        if (foundFengHuoTask == false)
        {
            realHeight = AddWaitingDailyPaoHuanTask(realHeight, (int)DoingTaskTypes.PaoHuan5);
        }
        realHeight = AddKuangDongHintTask(realHeight);//强制增加矿洞
        realHeight = AddGuMuHintTask(realHeight);//强制增加古墓迷雏
        realHeight = AddBaoDianHintTask(realHeight);//强制增加堡殿保卫战

        // Page 2 sends a new-task data request after every list rebuild. Any other page clears the
        // pending flag instead, so switching to "指定" later will request again.
        if (this.PageNum == 2)
        {
            this.sendNewTaskData();
        }
        else
        {
            this.isNewTaskChange = false;
        }
    }

    /// <summary>
    /// Replaces every text handler on the stored rows with one shared cached instance. Rows removed
    /// from the canvas then stop calling back into this panel. Then the list is emptied.
    /// </summary>
    private void ClearTaskBoxItemList()
    {
        if (this.TaskBoxItemList.Count <= 0)
        {
            return;
        }
        for (int i = 0; i < this.TaskBoxItemList.Count; i++)//清除事件绑定
        {
            TaskBoxItem item = this.TaskBoxItemList[i];//当前任务框
            item.TaskTarget1.TextClick = UIEventEventHandlerHolder.CachedInstance;
            item.TaskTarget1.TextMouseEnter = UIEventEventHandlerHolder.CachedInstance;
            item.TaskTarget1.TextMouseLeave = UIEventEventHandlerHolder.CachedInstance;
            item.TaskTarget2.TextClick = UIEventEventHandlerHolder.CachedInstance;
            item.TaskTarget2.TextMouseEnter = UIEventEventHandlerHolder.CachedInstance;
            item.TaskTarget2.TextMouseLeave = UIEventEventHandlerHolder.CachedInstance;
        }
        TaskBoxItemList.RemoveRange(0, TaskBoxItemList.Count);
    }

    /// <summary>
    /// Initial fill; the same full rebuild as RefreshTasks.
    /// </summary>
    public void InitPartData()
    {
        this.RefreshTasks();
    }

    /// <summary>
    /// Leave handler for target texts. Returns false and does nothing when the tag is not a special
    /// text item. Otherwise it resets the cursor, unlinks the text, hides the tip, clears
    /// CurrentItemTag and forwards the event.
    /// </summary>
    public bool TextMouseLeave(object sender, BaseEventArgs e)
    {
        if (SpecialTextItemCaster.AsSpecialTextItem(e.Tag) != null)
        {
            // The cursor is only reset while the game cursor ID is below 100; other cursor IDs are
            // left as they are.
            if (Global.Data.GameCursorImageID < 100)
            {
                this.Cursor = Cursors.Auto;
            }
            GTextBlockExAccessor.AsGTextBlockExItem(sender).Unlink();
        }
        else
        {
            return false;
        }
        NotifyTipEventArgs nArgs = new NotifyTipEventArgs();
        // MouseState false tells GTipService to hide rather than show the tip.
        nArgs.MouseState = false;//加入鼠标状态的处理，此变量为true,才会显示
        nArgs.TipType = TipTypes.NormalText;//常规文本
        nArgs.Tip = Global.GetLang(LangKeys.Get(102610));
        nArgs.MouseEvent = (MouseEvent)e.e;//鼠标信息
        GTipService.NotifyTip(this, nArgs);
        this.CurrentItemTag = StringHolder.Value;
        if (this.TaskTextMouseLeave != null)
        {
            this.TaskTextMouseLeave(this, (MouseEvent)e.e);
        }
        return true;
    }
    #region 边界矩形
    /// <summary>
    /// Bounds in the control's own coordinates, origin at its top-left, sized by its current Width
    /// and Height.
    /// </summary>
    public Rect GetBoundsRect()
    {
        return new Rect(0f, 0f, (float)Width, (float)Height);
    }
    #endregion

    #region 自动做任务
    /// <summary>
    /// Accepts a task directly by its source NPC. A missing config or a non-positive SourceNPC
    /// returns without sending anything. The ID sent is the NPC ID offset by a fixed constant,
    /// passed with the task ID, and then a guide hint is added.
    /// </summary>
    public void AutoAcceptTask(int taskID)
    {
        TaskVO taskDBItem = ConfigTasks.GetTaskXmlNodeByID(taskID);//获取配置
        if (taskDBItem == null)
        {
            return;
        }
        int gotoID = taskDBItem.SourceNPC;//获取第一目标NPCID
        if (gotoID <= 0)//无此ID则退出
        {
            return;
        }
        int sourceGoodsID = 2130706432 + gotoID;
        GameInstance.Game.SpriteNewTask(sourceGoodsID, taskID);
        SystemHintWindow.AddTaskGuidHintText(taskID);
    }
    /// <summary>
    /// Background is shown only while the pointer is over the list canvas; ListPanelMouseLeave
    /// hides it again.
    /// </summary>
    public void ListPanelMouseOver(MouseEvent evt)
    {
        BakPanel.Visibility = true;
    }

    public void ListPanelMouseLeave(MouseEvent evt)
    {
        BakPanel.Visibility = false;
    }
    public void Show()
    {
        this.Visibility = true;
    }

    public void Hide()
    {
        this.Visibility = false;
    }

    private void TaskIconClick(object s, MouseEvent e)
    {
        //消息分发
        if (this.DPSelectedItem != null)
        {
            this.DPSelectedItem(this, new DPSelectedItemEventArgs
            {
                IDType = 0
            });
        }
    }
    #endregion
    #region 开关任务指引
    /// <summary>
    /// Opens or closes the background, scroll box and view together, following the switch's
    /// ShowControl state.
    /// </summary>
    private void SwitchTaskBoxSwitchNotify(object sender, EventArgs e)
    {
        if (SwitchTaskBox.ShowControl)
        {
            BakPanel.Visibility = true;
            box.Visibility = true;
            view.Visibility = true;
        }
        else
        {
            BakPanel.Visibility = false;
            view.Visibility = false;
            box.Visibility = false;
        }
    }

    /// <summary>
    /// Handles tab changes by comparing the tab's text. "自动" sets page 1 and puts ListPanel back in
    /// view. "指定" sets page 2, requests new-task data unless a request is already pending, and
    /// shows accessPanel. Any other text is ignored.
    /// </summary>
    private void TaskChange(object sender, object item)
    {
        string text = AS3Ext.toChineseLang(BaseEventArgsCaster.AsBaseEventArgs(item).Text);
        switch (text)
        {
            case "自动":
                PageNum = 1;//改变任务页面状态
                // view is cleared first because it holds exactly one of the two page canvases.
                this.view.Clear();//view防止自动导引任务，accessPanel防止指定任务
                view.Add(ListPanel);//
                return;
            case "指定":
                break;
            default:
                return;
        }
        this.PageNum = 2;
        // isNewTaskChange stays true from sendNewTaskData until a refresh runs while not on page
        // 2. Switching back and forth without such a refresh sends no further requests.
        if (this.isNewTaskChange == false)
        {
            this.sendNewTaskData();
        }
        this.view.Clear();
        view.Add(accessPanel);
    }
    /// <summary>
    /// Pending-request flag set by sendNewTaskData and cleared by a refresh made while PageNum is
    /// not 2.
    /// </summary>
    private bool isNewTaskChange;
    #endregion
}
