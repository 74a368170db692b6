using System;
using AldaRix.GameEngine.SilverLight;

/// <summary>
/// The body of a message box: its text, an optional check box and its buttons. A button gives its index as
/// the box's return and raises MessageBoxClosed.
/// </summary>
public class MyMessageBoxPart : UserControl
{
    private TextBlock Text;
    public GCheckBox CheckBox;
    public int MyMessageBoxPartReturn = -1;
    public EventHandler MessageBoxClosed;

    public void InitPart(string text, string[] buttons, string checkText = null, int fontSize = 12)
    {
        Text = new TextBlock { Text = text, FontSize = fontSize };
        Container.Children.Add(Text);
        if (checkText != null)
        {
            CheckBox = new GCheckBox { Name = "CheckBox", Label = checkText };
            Container.Children.Add(CheckBox);
        }
        for (int i = 0; i < buttons.Length; i++)
        {
            int index = i;
            TextBlock button = new TextBlock { Name = "Button" + i, Text = buttons[i] };
            button.MouseLeftButtonUp = (s, e) =>
            {
                MyMessageBoxPartReturn = index;
                if (MessageBoxClosed != null)
                    MessageBoxClosed(this, EventArgs.Empty);
            };
            Container.Children.Add(button);
        }
    }
}

/// <summary>A message box about spending diamonds, with its "don't ask again" check.</summary>
public class ZuanShiMessageBox : MyMessageBoxPart
{
}

public class MyMessageBoxExPart : MyMessageBoxPart
{
}

public class MessageBoxExtPart : MyMessageBoxPart
{
}

/// <summary>The account warning.</summary>
public class ZhangHaoJingGao : MyMessageBoxPart
{
}

public class MyDialogBoxPart : MyMessageBoxPart
{
    public int MyDialogBoxPartReturn
    {
        get { return MyMessageBoxPartReturn; }
    }
}

public enum MessBoxIsHintTypes
{
    UseZuanShi = 0,
    MaxVal,
}
