/*
 * Holds a piece of text with its colour, X and Y position, and a public type field; the properties
 * pass values to and from private fields unchecked.
 */
using AldaRix.GameEngine.Logic;

namespace AldaRix.GameFramework.Logic
{
	public class ErrTextItem
	{
		public ShowGameInfoTypes type;

		private string mText;

		private uint mTextClr;

		private int mX;

		private int mY;

		public string Text
		{
			get
			{
				return mText;
			}
			set
			{
				mText = value;
			}
		}

		public uint TextColor
		{
			get
			{
				return mTextClr;
			}
			set
			{
				mTextClr = value;
			}
		}

		public int X
		{
			get
			{
				return mX;
			}
			set
			{
				mX = value;
			}
		}

		public int Y
		{
			get
			{
				return mY;
			}
			set
			{
				mY = value;
			}
		}

		/// <summary>
		/// A new instance has null Text, zero colour and position, and the default of type.
		/// </summary>
		public ErrTextItem()
		{
		}
	}
}
