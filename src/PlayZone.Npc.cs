/*
 * Lists the NPCs of the role's map as stacked, clickable names and builds each NPC's dialog from
 * the NPCs.xml and Tasks.xml tables. RefreshNPCs rebuilds the layer from the table. AddSceneNPC
 * and RemoveSceneNPC add and drop server-sent NPCs on the same layer by the name "NPC" plus an ID,
 * so the layer must exist before they run. ClickNPC records the NPC being talked to, which the
 * materials sale later reuses, and fills its options through AddOptions. The remaining methods
 * open one window each, mostly through ShowPart or OpenPartWindow with a title.
 */
using System.Linq;
using System.Xml.Linq;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;

/// <summary>
/// The NPCs of the role's map stand on the main screen as names; a click on one opens its dialog with its tasks
/// (to hand in: IDType 0, to take: IDType 1), functions (2), scripts (3) and sale lists (4) from the NPC table.
/// The windows the options open are here.
/// </summary>
public partial class PlayZone
{
    private Canvas NpcLayer;
    /// <summary>
    /// Set by ClickNPC for NPCs without a script and 0 until then. StartSaleGoodsToNpc sells to
    /// this NPC.
    /// </summary>
    private int talkingNpcID;

    /// <summary>The names of the NPCs of the role's map.</summary>
    private void RefreshNPCs()
    {
        // Created once, on the first refresh; later refreshes clear and reuse it.
        if (NpcLayer == null)
        {
            NpcLayer = new Canvas { Name = "NpcLayer" };
            Container.Children.Add(NpcLayer);
        }
        NpcLayer.Clear();
        // Only rows whose MapCode equals the role's map are shown. The (int) cast throws on a row
        // that lacks the attribute.
        foreach (XElement npc in Global.GetGameResXml("NPCs.xml").Elements("NPC").Where(n => (int)n.Attribute("MapCode") == Global.Data.roleData.MapCode))
        {
            int npcID = (int)npc.Attribute("ID");
            TextBlock name = new TextBlock { Name = "NPC" + npcID, Text = (string)npc.Attribute("SName") };
            // Gathering NPCs (CaiJi "1") open the gather bar instead of a dialog.
            if ((string)npc.Attribute("CaiJi") == "1")
                name.MouseLeftButtonUp = (s, e) => ShowCaijiBar(npcID, true);
            else
                name.MouseLeftButtonUp = (s, e) => ClickNPC(npcID);
            // Names stack 20 apart in layer order, so the fourth sits at 60.
            Canvas.SetTop(name, NpcLayer.Count * 20);
            NpcLayer.Add(name);
        }
    }

    /// <summary>An NPC the server puts into the scene (its command): a click opens its menu.</summary>
    public void AddSceneNPC(NPCData npc, int taskID)
    {
        // Named by ExtensionID, the key RemoveSceneNPC matches. NpcLayer must already exist from
        // RefreshNPCs.
        TextBlock name = new TextBlock { Name = "NPC" + npc.ExtensionID, Text = ConfigNPCs.GetNPCVOByID(npc.NPCID).SName };
        name.MouseLeftButtonUp = (s, e) => ShowNPCMenu(npc, taskID);
        Canvas.SetTop(name, NpcLayer.Count * 20);
        NpcLayer.Add(name);
    }

    /// <summary>The scene NPC the server took away (its answer to the delete): it leaves the screen.</summary>
    public void RemoveSceneNPC(int extensionID)
    {
        // Walks backwards so a removal does not shift the indices still to visit; every matching
        // name is removed.
        for (int i = NpcLayer.Count - 1; i >= 0; i--)
            if (NpcLayer[i].Name == "NPC" + extensionID)
                NpcLayer.Remove(NpcLayer[i], true);
    }

    /// <summary>Opens the NPC's dialog (the script dialog for an NPC run by a script).</summary>
    public void ClickNPC(int npcID)
    {
        XElement npc = Global.GetXElement(Global.GetGameResXml("NPCs.xml"), "NPC", "ID", npcID.ToString());
        // Script NPCs get only their Scripts options, with IDType 3, in a separate window, and
        // they leave talkingNpcID unchanged.
        if (Global.GetXElementAttributeStr(npc, "Lua") == "1")
        {
            // Closing any open script dialog first keeps only one on screen.
            CloseNPCLuaDialogWindow();
            NpcLuaDialogHandler lua = new NpcLuaDialogHandler { npcID = npcID, Zone = this };
            LuaPublicDialogPart luaPart = U3DUtils.NEW<LuaPublicDialogPart>();
            luaPart.NpcID = npcID;
            luaPart.AddText(Global.GetXElementAttributeStr(npc, "Talk"));
            AddOptions(luaPart, npc, "Scripts", 3);
            luaPart.DPSelectedItem = lua.OnNpcDialogSelected;
            npcLuaDialogWindow = NewWindow(Global.GetXElementAttributeStr(npc, "SName"), luaPart, lua.OnCloseDialog);
            return;
        }
        CloseNPCDialogWindow();
        talkingNpcID = npcID;
        NpcDialogHandler h = new NpcDialogHandler { npcID = npcID, mapCode = Global.Data.roleData.MapCode, Zone = this };
        NPCDialogPart part = U3DUtils.NEW<NPCDialogPart>();
        part.NpcID = npcID;
        part.AddText(Global.GetXElementAttributeStr(npc, "Talk"));
        // A null task list counts as empty. Tasks in progress whose destination is this NPC become
        // hand-in options keyed by task ID.
        foreach (TaskData task in Global.Data.roleData.TaskDataList ?? new System.Collections.Generic.List<TaskData>())
        {
            TaskVO vo = ConfigTasks.GetTaskXmlNodeByID(task.DoingTaskID);
            if (vo != null && vo.DestNPC == npcID)
                part.AddOption("[任务]" + vo.Title, vo.ID, 0);
        }
        foreach (XElement row in Global.GetGameResXml("Tasks.xml").Elements("Task"))
        {
            TaskVO vo = ConfigTasks.GetTaskXmlNodeByID((int)row.Attribute("ID"));
            // Offered when this NPC gives the task, the role has not taken it, and the role's
            // level is at most MaxLevel. A level-40 role sees a task with MaxLevel 40 but not one
            // with MaxLevel 39.
            if (vo.SourceNPC == npcID && Super.GetTaskDataByTaskID(vo.ID) == null && Global.Data.roleData.Level <= vo.MaxLevel)
                part.AddOption("[可接]" + vo.Title, vo.ID, 1);
        }
        // Options keep a fixed order: hand-ins, takeable tasks, functions, scripts, sales.
        AddOptions(part, npc, "Functions", 2);
        AddOptions(part, npc, "Scripts", 3);
        AddOptions(part, npc, "Sales", 4);
        part.DPSelectedItem = h.OnNpcOptionSelected;
        npcDialogWindow = NewWindow(Global.GetXElementAttributeStr(npc, "SName"), part, h.OnCloseBoxRequested);
        // The close button gets its own handler, separate from the window's close request.
        npcDialogWindow.CloseButton.MouseLeftButtonUp = h.OnMouseClose;
    }

    /// <summary>The NPC row's options of a kind ("ID:text,ID:text").</summary>
    private static void AddOptions(NPCDialogPart part, XElement npc, string attribute, int idType)
    {
        // Empty entries are dropped, so an empty attribute adds nothing. Every remaining entry
        // must hold a colon.
        foreach (string option in Global.GetXElementAttributeStr(npc, attribute).Split(new[] { ',' }, System.StringSplitOptions.RemoveEmptyEntries))
            part.AddOption(option.Substring(option.IndexOf(':') + 1), int.Parse(option.Substring(0, option.IndexOf(':'))), idType);
    }

    /// <summary>Asks the player to run the NPC's script (its option's text); OK runs it.</summary>
    public void ExecuteNPCScriptHint(int npcID, int scriptID)
    {
        XElement npc = Global.GetXElement(Global.GetGameResXml("NPCs.xml"), "NPC", "ID", npcID.ToString());
        // The prefix includes the colon, so script 3 matches "3:Enter" and not "31:Leave". With no
        // match, the fallback ":" leaves the text empty.
        string script = Global.GetXElementAttributeStr(npc, "Scripts").Split(',').FirstOrDefault(o => o.StartsWith(scriptID + ":")) ?? ":";
        ShowNPCScriptDialog(npcID, scriptID, script.Substring(script.IndexOf(':') + 1));
    }

    public void ShowNPCSaleWindow(int npcID, int saleType)
    {
        ShowPart<NPCSalePart>("商店", (s, e) => OnNpcSaleWindowSelected(s, e)).ShowSale(npcID, saleType);
    }

    /// <summary>Sells only the role's materials to the NPC the role talks to (its materials sale).</summary>
    public void StartSaleGoodsToNpc()
    {
        // Reuses the NPC from the last dialog opened by ClickNPC; before any, the ID is 0.
        ShowNPCSaleWindow(talkingNpcID, 1);
    }

    private void ShowTaskWindow<T>(int npcID, int taskID, bool newTask) where T : NPCTaskPart
    {
        TaskVO task = ConfigTasks.GetTaskXmlNodeByID(taskID);
        // Falls back to the generic title when the task ID is not in the table.
        OpenPartWindow<T>(task == null ? "任务" : task.Title);
    }

    public void ShowNPCDoingTaskWindow(int npcID, int taskID, int extensionID, bool caching, bool newTask)
    {
        ShowTaskWindow<NPCTaskPart>(npcID, taskID, newTask);
    }

    public void ShowRiChangTaskPart(int npcID, int taskID, int extensionID, int mapCode, bool newTask)
    {
        ShowTaskWindow<RiChangTaskPart>(npcID, taskID, newTask);
    }

    public void ShowTaskPart(int npcID, int taskID, int extensionID, int mapCode, bool newTask, int page)
    {
        ShowTaskWindow<TaskPart>(npcID, taskID, newTask);
    }

    public void ShowEnchaseBijouWindow() { OpenPartWindow<EnchaseBijouPart>("镶嵌"); }
    /// <summary>
    /// The window's only line shows the page number after the localized page label.
    /// </summary>
    public void ShowSyntesizeWindow(bool fromBag, int page) { ShowPart<SyntesizePart>("炼化", (s, e) => HandleSyntesizeSelected(s, e)).ShowLines(Global.GetLang("页") + " " + page); }
    public void ShowEquipUpgradeWindow() { NewPart<EquipUpgradePart>(ref EquipUpgradeWindow, "装备升级", HandleEquipUpgradeSelected, null); }
    public void ShowRepetitionWindow(int npcID, bool fromBag, ActivityCategorys category, int page) { ShowPart<RepetitionPart>("副本", HandleRepetitionSelected); }

    /// <summary>The dungeon chosen (its ID): the dungeon's hint, whose confirmation enters it.</summary>
    private void HandleRepetitionSelected(object s, DPSelectedItemEventArgs e)
    {
        // The dungeon list closes before the dungeon hint opens.
        ClosePartWindow<RepetitionPart>();
        ShowFuBenTiShiPartWindow(e.ID);
    }

    public void ShowYabiaoWindow() { ShowPart<YabiaoPart>("押镖", HandleYabiaoSelected); }
    public void ShowShiLianTaWindow() { ShowPart<ShiLianTaPart>("试炼塔", HandleShiLianTaItemSelected); }
    public void ShowPortableBagWindow(bool fromNpc, bool sale)
    {
        ShowPart<PortableBagPart>("随身仓库", (s, e) => HandlePortableBagItemSelected(s, e));
        // Fetches the window that ShowPart registered for this part type. TryGetValue leaves the
        // field null when none is registered.
        partWindows.TryGetValue(typeof(PortableBagPart), out PortableBagWindow);
    }
    public void ShowGamePayerRoleWindow(GamePayerRolePart_PartID page) { gamePayerRolePart = ShowPart<GamePayerRolePart>("角色", (s, e) => HandlePayerRoleMenuSelected(s, e)); }
    public void ShowHuiZhangSHWindow() { OpenPartWindow<HuiZhangShopPart>("徽章商店"); }
    public void ShowHunqiSHWindow() { OpenPartWindow<HunqiShopPart>("魂器商店"); }
    public void ShowZhuanZhiPart() { OpenPartWindow<ZhuanZhiPart>("转职"); }
    public void ShowZhuanShengPart() { OpenPartWindow<ZhuanShengPart>("转生"); }
    public void ShowActivityWindow(bool fromIcon, int activityID, int page) { OpenPartWindow<ActivityPart>("活动"); }
    public void ShowMuDuiHuanWindow(int page, int goodsID) { ShowPart<MUDuiHuanPart>("兑换", (s, e) => HandleMuDuiHuanSelected(s, e)); }
    /// <summary>
    /// Calls the two-argument overload with 0 as its second argument.
    /// </summary>
    public void OPenHuoDongWindow(int page) { OPenHuoDongWindow(page, 0); }
    public void OpenJoinHunYanPart() { ShowPart<JoinHunYanPart>("参加婚宴", OnJoinHunYanCloseSelected); }
}
