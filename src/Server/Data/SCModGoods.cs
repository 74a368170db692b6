namespace Server.Data
{
    /// <summary>
    /// The server's change of one of the role's goods.
    /// </summary>
    public class SCModGoods
    {
        public int ID;
    }
}
