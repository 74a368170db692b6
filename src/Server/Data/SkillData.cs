namespace Server.Data
{
    /// <summary>
    /// A skill the role has learnt.
    /// </summary>
    public class SkillData
    {
        public int SkillID;
    }
}
