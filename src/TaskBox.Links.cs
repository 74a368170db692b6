using Accessors;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The task tracker's links: the mouse on a link shows its tip and makes it the current item; a click on it
/// goes to TextMouseLeftButtonDown with the link's tag as the current item.
/// </summary>
public partial class TaskBox
{
    public bool TextClick(object sender, BaseEventArgs e)
    {
        SpecialTextItem link = SpecialTextItemCaster.AsSpecialTextItem(e.Tag);
        if (link == null)
            return false;
        CurrentItemTag = link.Tag;
        if (TextMouseLeftButtonDown != null)
            TextMouseLeftButtonDown(this, (MouseEvent)e.e);
        return true;
    }

    public bool TextMouseEnter(object sender, BaseEventArgs e)
    {
        SpecialTextItem link = SpecialTextItemCaster.AsSpecialTextItem(e.Tag);
        if (link == null)
            return false;
        Cursor = Cursors.Hand;
        GTextBlockExAccessor.AsGTextBlockExItem(sender).Link(link.Color);
        GTipService.NotifyTip(this, new NotifyTipEventArgs { MouseState = true, TipType = TipTypes.NormalText, Tip = link.Text, MouseEvent = (MouseEvent)e.e });
        CurrentItemTag = link.Tag;
        if (TaskTextMouseEnter != null)
            TaskTextMouseEnter(this, (MouseEvent)e.e);
        return true;
    }
}
