using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// The main screen: the role's name, level and the name of its map; its windows open in its container.
/// </summary>
public partial class PlayZone : BasePlayZone, ISystemHelpPart
{

    private TextBlock RoleNameText;
    private TextBlock RoleLevelText;
    private TextBlock MapNameText;

    public Canvas Root
    {
        get { return Container; }
    }

    public Canvas Children
    {
        get { return Container.Children; }
    }

    protected override void InitializeComponent()
    {
        RoleNameText = new TextBlock { Name = "RoleName" };
        RoleLevelText = new TextBlock { Name = "RoleLevel" };
        MapNameText = new TextBlock { Name = "MapName" };
        Container.Children.Add(RoleNameText);
        Container.Children.Add(RoleLevelText);
        Container.Children.Add(MapNameText);
        InitBars();
        InitTaskBoxes();
        InitBottomMenu();
        InitMenus();
        InitActivityIcons();
        InitLogicParts();
        InitDialogMenus();
        RefreshRoleInfo();
        RefreshTasks();
    }

    /// <summary>Shows the role's name, level and map, and the bars its state calls for.</summary>
    public void RefreshRoleInfo()
    {
        RoleNameText.Text = Global.Data.roleData.RoleName;
        RoleLevelText.Text = "Lv." + Global.Data.roleData.Level;
        MapNameText.Text = ConfigSettings.GetMapNameByCode(Global.Data.roleData.MapCode);
        RefreshNPCs();
        RefreshBars();
    }

    public void InitChildWindow(GChildWindow window, string title)
    {
        window.Title = Global.GetLang(title);
        window.ModalType = ChildWindowModalType.TransBak;
    }

    public void CloseChildWindow(GChildWindow window)
    {
        Super.CloseChildWindow(Root, window);
    }

    /// <summary>A guide step asked for by a part (its ID is the step): the guide goes on with it.</summary>
    public void ProcessGuideRequest(DPSelectedItemEventArgs e)
    {
        SystemHelpMgr.OnGuideRequest(e.ID);
    }
}
