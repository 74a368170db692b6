using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;

/// <summary>
/// An NPC's dialog (or a menu): what the NPC says and its options; a click on an option gives its ID, kind
/// (IDType) and text (Title).
/// </summary>
public class NPCDialogPart : SelectablePart
{
    public int NpcID;
    public int NpcExtensionID;

    public void AddText(string text)
    {
        Add(new TextBlock { Text = text });
    }

    public void AddOption(string text, int id, int idType)
    {
        TextBlock option = new TextBlock { Text = text };
        option.MouseLeftButtonUp = (s, e) =>
        {
            if (DPSelectedItem != null)
                DPSelectedItem(this, new DPSelectedItemEventArgs { ID = id, IDType = idType, Title = text });
        };
        Add(option);
    }

    private void Add(TextBlock line)
    {
        Canvas.SetTop(line, Container.Count * 20);
        Container.Children.Add(line);
    }
}

/// <summary>The dialog of an NPC run by a script.</summary>
public class LuaPublicDialogPart : NPCDialogPart
{
}
