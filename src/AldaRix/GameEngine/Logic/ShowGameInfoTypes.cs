namespace AldaRix.GameEngine.Logic
{
    /// <summary>
    /// How a game info message is shown.
    /// </summary>
    public enum ShowGameInfoTypes
    {
        /// <summary>
        /// This is the only kind; every other way of showing needs a member here.
        /// </summary>
        ErrAndBox,
    }
}
