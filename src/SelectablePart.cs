using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// A part of a window: the player's choices in it go to DPSelectedItem; a part with data asks the server for it.
/// </summary>
public class SelectablePart : UserControl
{
    public DPSelectedItemEventHandler DPSelectedItem;

    /// <summary>The command asking for the part's data; none when the part has no data of the server's.</summary>
    protected virtual TCPGameServerCmds DataCmd
    {
        get { return 0; }
    }

    /// <summary>The item of the part's list that the player named (a choice's Tag or Data, given as text), or what was given.</summary>
    protected static object Named<T>(System.Collections.Generic.List<T> items, System.Func<T, string> name, object given) where T : class
    {
        return items.Find(i => name(i) == given as string) ?? given;
    }

    /// <summary>Shows the part empty, ready for the data the server gives.</summary>
    public virtual void InitPartData()
    {
        ShowLines();
    }

    /// <summary>The part's data as text lines, one under the other.</summary>
    public void ShowLines(params string[] lines)
    {
        Container.Children.Clear();
        foreach (string line in lines)
        {
            TextBlock text = new TextBlock { Text = line };
            Canvas.SetTop(text, Container.Children.Count * 20);
            Container.Children.Add(text);
        }
    }

    public void Destroy()
    {
        UnityEngine.Object.Destroy(gameObject);
    }

    public void GetNewData()
    {
        if (DataCmd != 0)
            GameInstance.Game.SpriteGetPartData(DataCmd);
    }
}

/// <summary>The party hall of a wedding banquet.</summary>
public class YanHuiCanJiaPart : SelectablePart { }

public class GiftBagPart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETGIFTBAGDATA; } } }
public class MeetGiftPart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETMEETGIFTDATA; } } }
public class LoginTimeGiftPart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETLOGINTIMEGIFTDATA; } } }
public class OnlineGiftPart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETONLINEGIFTDATA; } } }
public class CampaignGiftPart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETCAMPAIGNGIFTDATA; } } }
public class ActivitiesGiftPart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETACTIVITIESGIFTDATA; } } }
public class ServerNoticePart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETSERVERNOTICE; } } }
public class EmailPart : SelectablePart
{
    protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETUSERMAILLIST; } }

    /// <summary>The mail box shown afresh asks for the role's mails.</summary>
    public override void InitPartData() { GetNewData(); }
}
public class PersonalInfoPart : SelectablePart { protected override TCPGameServerCmds DataCmd { get { return TCPGameServerCmds.CMD_SPR_GETPERSONALINFO; } } }
