// The parts of the windows the main screen opens from NPCs' functions and its menus: each shows its window and
// gives the player's choices to DPSelectedItem.

/// <summary>An NPC's shop: what it sells (its sale type: goods, materials, bound materials, gems, or a list).</summary>
public class NPCSalePart : SelectablePart
{
    public int NpcID;
    public int SaleType;
}

public class ForgePart : SelectablePart { }
public class EnhancePart : SelectablePart { }
public class EnchaseBijouPart : SelectablePart { }
public class SyntesizePart : SelectablePart { }
public class EquipUpgradePart : SelectablePart { }
public class RepetitionPart : SelectablePart { }
public class YabiaoPart : SelectablePart { }
public class ShiLianTaPart : SelectablePart { }
public class PortableBagPart : SelectablePart { }
public class GamePayerRolePart : SelectablePart { }
public class HuiZhangShopPart : SelectablePart { }
public class HunqiShopPart : SelectablePart { }
public class ZhuanZhiPart : SelectablePart { }
public class ZhuanShengPart : SelectablePart { }
public class ActivityPart : SelectablePart { }
public class MuDuiHuanPart : SelectablePart { }
public class HuoDongPart : SelectablePart { }
public class HunYanPart : SelectablePart { }
public class JoinHunYanPart : SelectablePart { }
public class MUVipPart : SelectablePart { }
public class ErrMsgPart : SelectablePart { }
public class ExceptionPart : SelectablePart { }
public class SortListPart : SelectablePart { }
public class EmailPart : SelectablePart { }
public class DailyTasksPart : SelectablePart { }
public class WorldMapPart : SelectablePart { }
public class FriendsPart : SelectablePart { }
public class TeamPart : SelectablePart { }
public class ChengJiuPart : SelectablePart { }
public class PVPMenuPart : SelectablePart { }

/// <summary>A task's window at an NPC: taking it or handing it in.</summary>
public class NPCTaskPart : SelectablePart
{
    public int NpcID;
    public int TaskID;
    public bool NewTask;
}

/// <summary>A daily task's window at an NPC.</summary>
public class RiChangTaskPart : NPCTaskPart { }

/// <summary>A task of another kind's window at an NPC.</summary>
public class TaskPart : NPCTaskPart { }
