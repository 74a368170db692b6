using System.Collections.Generic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Xunit;

public class MessageBoxTests : GameTest
{
    readonly List<int> results = new List<int>();

    void Handler(object s, DPSelectedItemEventArgs e)
    {
        results.Add(e.ID);
    }

    bool Closed(object s, System.EventArgs e)
    {
        results.Add(((GChildWindow)s).MessageBoxReturn);
        return true;
    }

    [Fact]
    public void The_ok_and_confirm_boxes_give_the_pressed_button_to_the_close_handler_and_close()
    {
        Super.ShowMessageBox(Super.MainWindowRoot, "提示", "第一个", Closed);
        Input("click 确定");
        Super.ShowMessageBoxConfirm(Super.MainWindowRoot, "提示", "第二个", Closed);
        Input("click 取消");
        Assert.Equal(new[] { 0, 1 }, results);
        Assert.False(Shows("第一个"));
        Assert.False(Shows("第二个"));
    }

    [Fact]
    public void The_close_and_dialog_boxes_close_themselves()
    {
        Super.ShowMessageBoxClose(Super.MainWindowRoot, "公告", "通知");
        Input("click 确定");
        Super.ShowDialogBox(Super.MainWindowRoot, "对话", new[] { "好" }, Closed, true);
        Input("click 好");
        Assert.Equal(new[] { 0 }, results);
        Input("click CloseButton");
        Assert.False(Shows("通知"));
        Assert.False(Shows("对话"));
    }

    [Fact]
    public void The_ext_box_gives_the_pressed_button_to_the_handler_and_closes()
    {
        EnterGame();
        Super.ShowMessageBoxExt("提示", "四", 12f, Handler, new[] { "甲", "乙" });
        Input("click 乙");
        Assert.Equal(new[] { 1 }, results);
        Assert.False(Shows("四"));
    }
}
