/*
 * Pairs an item type number with an ID in two unchecked properties; both start at zero.
 */
namespace AldaRix.GameFramework.Logic
{
	public class QuickKeyItem
	{
		private int mItemType;

		private int mID;

		public int ItemType
		{
			get
			{
				return mItemType;
			}
			set
			{
				mItemType = value;
			}
		}

		public int ID
		{
			get
			{
				return mID;
			}
			set
			{
				mID = value;
			}
		}

		public QuickKeyItem()
		{
		}
	}
}
