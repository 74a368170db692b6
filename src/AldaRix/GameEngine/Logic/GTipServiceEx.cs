using AldaRix.GameEngine.Network;
using AldaRix.GameEngine.SilverLight;
using AldaRix.GameFramework.Logic;
using Server.Data;

namespace AldaRix.GameEngine.Logic
{
    public enum TipTypes
    {
        GoodsText,
        NormalText,
    }

    public enum GoodsOwnerTypes
    {
        SysGifts,
    }

    public enum GameInfoTypeIndexes
    {
        Error,
        Hot,
    }

    /// <summary>
    /// The tip shown over an element: one at a time, on the main window.
    /// </summary>
    public static class GTipServiceEx
    {
        private static TextBlock tip;

        /// <summary>A click closes the tip, as its button (ID 1) does.</summary>
        private static void CloseTip()
        {
            Super.MainWindowRoot.Children.Remove(tip, true);
            tip = null;
            DPSelectedItemEventHandler closed = CloseHander;
            CloseHander = null;
            if (closed != null)
                closed(null, new DPSelectedItemEventArgs { ID = 1 });
        }

        /// <summary>Called when the player closes the tip shown.</summary>
        public static DPSelectedItemEventHandler CloseHander;

        public static void ShowTip(SpriteSL target, TipTypes tipType, GoodsOwnerTypes ownerType, object data)
        {
            if (tip != null)
                Super.MainWindowRoot.Children.Remove(tip, true);
            GoodsData goods = data as GoodsData;
            tip = new TextBlock { Name = "Tip", Text = goods == null ? "" : ConfigGoods.GetGoodsName(goods.GoodsID) + " x" + goods.GCount };
            tip.MouseLeftButtonUp = (s, e) => CloseTip();
            Super.MainWindowRoot.Children.Add(tip);
            Canvas.SetLeft(tip, Canvas.GetLeft(target));
            Canvas.SetTop(tip, Canvas.GetTop(target));
        }
    }

    /// <summary>
    /// The game's info messages to the player: they show as the main hint.
    /// </summary>
    public static class GGameInfocs
    {
        public static void AddGameInfoMessage(GameInfoTypeIndexes index, ShowGameInfoTypes showType, string text, int arg1, int arg2 = 0, int arg3 = 0, int arg4 = 0)
        {
            Super.HintMainText(text);
        }
    }

    /// <summary>
    /// The scene the role is in.
    /// </summary>
    public class GameScene
    {
        /// <summary>Asks the server to take the NPC away from the map.</summary>
        public void ServerDelNPC(int extensionID, int mapCode)
        {
            GameInstance.Game.SpriteDelNPC(extensionID, mapCode);
        }

        /// <summary>Out of drugs, the auto fight goes back without asking again.</summary>
        public bool NoHintNoDrugGoBack { get; private set; }

        /// <summary>The role goes back to the town now, and from now on whenever the drugs run out.</summary>
        public void SetNoHintNoDrugGoBack()
        {
            NoHintNoDrugGoBack = true;
            GameInstance.Game.SpriteGoBackCity();
        }

        public void CancelAutoFight(int reason, bool hint)
        {
            Global.Data.GlobalPlayZone.AutoPlaying = false;
        }

        /// <summary>The role plays the interaction (its name) for the others around.</summary>
        public void DoInteractionAction(string action)
        {
            Super.HintMainText(Global.Data.roleData.RoleName + " " + action);
        }

        public bool IsDead()
        {
            return Global.Data.roleData != null && Global.Data.roleData.LifeV <= 0;
        }
    }
}
