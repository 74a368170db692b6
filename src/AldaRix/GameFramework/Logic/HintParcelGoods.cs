/*
 * Plain data holder for one goods entry, giving its ID, level and quality as settable integers.
 */
namespace AldaRix.GameFramework.Logic
{
    public class HintParcelGoods
    {
        public int goodsID{get;set;}
        public int level{get;set;}
        public int quality { get; set; }
    }
}
