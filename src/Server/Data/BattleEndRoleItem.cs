namespace Server.Data
{
    /// <summary>
    /// A role in the list at the end of a battle.
    /// </summary>
    public class BattleEndRoleItem
    {
    }
}
