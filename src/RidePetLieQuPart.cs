using System.Collections.Generic;
using AldaRix.GameEngine.Logic;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;

/// <summary>
/// The ride-pet hunting part: the goods it hunts (Config/SystemParams RidePetLieQuGoods: ID,count|...), one line
/// and icon each.
/// </summary>
public class RidePetLieQuPart : SelectablePart
{
    private List<GGoodIcon> GoodIcons = new List<GGoodIcon>();

    public RidePetLieQuPart()
    {
        foreach (string item in ConfigSystemParam.GetSystemParamByName("RidePetLieQuGoods", true).Split('|'))
        {
            string[] fields = item.Split(',');
            GoodIcons.Add(new GGoodIcon { ItemObject = new GoodsData { GoodsID = int.Parse(fields[0]), GCount = int.Parse(fields[1]) } });
        }
        ShowLines(GoodIcons.ConvertAll(i => ResName(i) + " x" + ((GoodsData)i.ItemObject).GCount).ToArray());
        for (int i = 0; i < GoodIcons.Count; i++)
        {
            Canvas.SetTop(GoodIcons[i], i * 20);
            Container.Children.Add(GoodIcons[i]);
        }
    }

    private static string ResName(GGoodIcon icon)
    {
        return ConfigGoods.GetGoodsName(((GoodsData)icon.ItemObject).GoodsID);
    }

    /// <summary>The goods icon the player chose (its goods' name given as Data).</summary>
    public DPSelectedItemEventArgs Pick(DPSelectedItemEventArgs e)
    {
        e.Data = Named(GoodIcons, ResName, e.Data);
        return e;
    }

    /// <summary>Plays or stops the hunt's animation: the engine stand-in plays none.</summary>
    public void ActiveAnimation(bool active)
    {
    }
}
