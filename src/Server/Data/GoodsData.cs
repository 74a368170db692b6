/*
 * Holds one owned goods item and can copy itself.
 */
namespace Server.Data
{
    /// <summary>
    /// A goods item the role owns.
    /// </summary>
    public class GoodsData
    {
        public int Id;
        public int GoodsID;
        public int Using;
        public int Site;
        public int GCount;
        public int Binding;
        public string Endtime;
        public int BagIndex;
        public int Strong;

        /// <summary>
        /// MemberwiseClone copies every field; all are ints or immutable strings, so the copy
        /// changes independently of the original.
        /// </summary>
        public GoodsData Clone()
        {
            return (GoodsData)MemberwiseClone();
        }
    }
}
