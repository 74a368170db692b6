
/*
 * Settable fields for one team entry: a command, the other role's ID, name, occupation, level and
 * ChangeLifeLevel, and AddedTicks.
 */
namespace AldaRix.GameFramework.Logic
{
    public class TeamUIItem
    {
        public int TeamCmd
        {
            get;
            set;
        }

        public int OtherRoleID
        {
            get;
            set;
        }

        public string OtherRoleName
        {
            get;
            set;
        }

        /// <summary>
        /// Nothing in this class sets AddedTicks, so it stays zero until a caller assigns it.
        /// </summary>
        public long AddedTicks
        {
            get;
            set;
        }

        public int Occupation
        {
            get;
            set;
        }

        public int Level
        {
            get;
            set;
        }

        public int ChangeLifeLevel
        {
            get;
            set;
        }
    }
}
