namespace AldaRix.GameFramework.Logic
{
    /// <summary>
    /// A part the system help (the guide) can point at.
    /// </summary>
    public interface ISystemHelpPart
    {
    }
}
