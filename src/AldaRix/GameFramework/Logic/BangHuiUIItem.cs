/*
 * Holds one record of nine values, each in a private field behind a public property whose getter
 * and setter read and write that field directly. Nothing is validated, so null names, negative IDs
 * or any tick count are stored exactly as given.
 */
namespace AldaRix.GameFramework.Logic
{
	public class BangHuiUIItem
	{
		private int mBangHuiCmd;

		private int mOtherRoleID;

		private string mOtherRoleName;

		private int mBHID;

		private string mBHName;

		private long mAddedTicks;

		private int mOccupation;

		private int mLevel;

		private int mCLevel;

		public int BangHuiCmd
		{
			get
			{
				return mBangHuiCmd;
			}
			set
			{
				mBangHuiCmd = value;
			}
		}

		public int OtherRoleID
		{
			get
			{
				return mOtherRoleID;
			}
			set
			{
				mOtherRoleID = value;
			}
		}

		public string OtherRoleName
		{
			get
			{
				return mOtherRoleName;
			}
			set
			{
				mOtherRoleName = value;
			}
		}

		public int BHID
		{
			get
			{
				return mBHID;
			}
			set
			{
				mBHID = value;
			}
		}

		public string BHName
		{
			get
			{
				return mBHName;
			}
			set
			{
				mBHName = value;
			}
		}

		public long AddedTicks
		{
			get
			{
				return mAddedTicks;
			}
			set
			{
				mAddedTicks = value;
			}
		}

		public int Occupation
		{
			get
			{
				return mOccupation;
			}
			set
			{
				mOccupation = value;
			}
		}

		public int Level
		{
			get
			{
				return mLevel;
			}
			set
			{
				mLevel = value;
			}
		}

		public int CLevel
		{
			get
			{
				return mCLevel;
			}
			set
			{
				mCLevel = value;
			}
		}

		/// <summary>
		/// The empty constructor leaves every field at its default until a caller sets the
		/// properties: zero for the int fields and AddedTicks, and null for OtherRoleName and
		/// BHName.
		/// </summary>
		public BangHuiUIItem()
		{
		}
	}
}
