namespace Accessors
{
    /// <summary>
    /// One static slot shared by all callers; null until first assignment.
    /// </summary>
    sealed class DuanWeiLoversPartHolder
    {
        internal static DuanWeiLoversPart Instance;
    }
}
