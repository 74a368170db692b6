/*
 * Shows a single clickable icon inside a 59x59 list box and reports clicks through the
 * DPSelectedItem event. The constructor takes the list box's ItemsSource as ItemCollection, and
 * InitBar adds the icon to that collection so it appears in the list box. Show makes the bar
 * visible and may attach a tutorial hint to Container, while Hide or a click removes that hint.
 */
using AldaRix.GameFramework.Logic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using Server.Data;
using AldaRix.GameEngine;
using Accessors;


public class LeaderQuickBar : UserControl
{
    public DPSelectedItemEventHandler DPSelectedItem;
    bool ShowNaviBox;
    /// <summary>
    /// Static, so the hint is offered at most once per run across all instances of the bar.
    /// </summary>
    private static bool ShowHintSkillNavi = false;
    ListBox listBox = new ListBox();
    Canvas Root;
    ObservableCollection _ItemCollection;

    public LeaderQuickBar()
    {
        // InitBar adds to this collection, so it relies on the list box's ItemsSource being
        // non-null here.
        ItemCollection = listBox.ItemsSource;
    }

    protected override void InitializeComponent()
    {

        Root = Container;
        Container.Children.Add(listBox);
        listBox.Width = 59;
        listBox.Height  = 59; 
        Canvas.SetLeft(listBox,0);
        Canvas.SetTop(listBox,0);
        listBox.Background = new SolidColorBrush(0xFFFFFFu);
        listBox.BorderThickness = 0;

    }
    public ObservableCollection ItemCollection
    {
        get { return _ItemCollection; }
        set { _ItemCollection = value; }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void InitBar()
    {

        GIcon gSkillIcon = U3DUtils.NEW<GIcon>();
        gSkillIcon.Width = 57;
        gSkillIcon.Height = 57;
        gSkillIcon.BodySource = new ImageBrush(Global.GetGameResImage("DikuangKuai.png"));
        gSkillIcon.NewSource = new ImageBrush(Global.GetGameResImage("animal_newIcon.swf"));
        gSkillIcon.TextColor = new SolidColorBrush(ColorSL.FromArgb(255, 0, 255, 0));
        gSkillIcon.Text = string.Empty;
        ItemCollection.Add(gSkillIcon);//绑定到listBox的ItemsSOurce中

        gSkillIcon.MouseLeftButtonUp  = this.OnIconClicked;

    }

    /// <summary>
    /// Returns true at the first skill whose looked-up config has MagicType -1; skills with no
    /// config are skipped, and a null list gives false.
    /// </summary>
    bool HavingAnyBeiDongSkill()
    {
        if(Global.Data.roleData.SkillDataList == null)
        {
            return false;
        }

        bool exists = false;
        for (int skillind=0;skillind<Global.Data.roleData.SkillDataList.Count ;skillind++)
        {
            MagicInfoVO magic = Global.GetSkillXmlNode(Global.Data.roleData.SkillDataList[skillind].SkillID);
            if (magic == null)
                continue;

            if (magic.MagicType == -1 )
            {
                exists = true;
                break;
            }

        }

        return exists;
    
    }

    public void Show()
    {
        Visibility = true;

        RoleData role =  Global.Data.roleData;
        // Level 20 still qualifies for the hint; level 21 does not.
        if (role.Level <= 20)
        {
            if (!ShowHintSkillNavi)
            {
                if (HavingAnyBeiDongSkill())
                {
                    ShowHintSkillNavi = true;
                    ShowNaviBox = true;
                    Super.AddSystemNaviBoxByPos(Container, Global.GetLang("Tutorial_JnLan"), 620001, 0, 1);
                }
            }
        }
    
    
    }
    public void Hide()
    {
        // ShowNaviBox stays true once set, so every later Hide and click calls the remove again.
        if (ShowNaviBox)
        {
            Super.RemoveSystemNaviBox(this.Container, Global.GetLang("Tutorial_JnLan"), NaviBoxIds.KeyNavi);
        }

        Visibility = false;
    }


    void OnIconClicked(object s,MouseEvent e)
    {

        if (ShowNaviBox)
        {
            Super.RemoveSystemNaviBox(this.Container, Global.GetLang("Tutorial_JnLan"), NaviBoxIds.KeyNavi);
        }

        // Every click reports the same selection, with ID 1 and IDType 0.
        if (DPSelectedItem != null)
        {
            DPSelectedItem(this, new DPSelectedItemEventArgs() { ID = 1, IDType = 0 });
        }
       
    }


}
