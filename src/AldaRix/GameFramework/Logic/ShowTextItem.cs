
/*
 * Settable fields for one floating-text entry: its text, its colour, a numeric type, two numeric
 * values and a number format. None are checked, so unset ints stay zero and Text stays null.
 */
namespace AldaRix.GameFramework.Logic
{
    /// <summary>
    /// 显示飘字项
    /// </summary>
    public class ShowTextItem
    {
        public int PicTextColor
        {
            get;
            set;
        }

        public string Text
        {
            get;
            set;
        }

        public int NumType
        {
            get;
            set;
        }

        /// <summary>
        /// NumVal is a double, while NumVal2 is only an int.
        /// </summary>
        public double NumVal
        {
            get;
            set;
        }

        public int NumVal2
        {
            get;
            set;
        }

        public int NumFormat
        {
            get;
            set;
        }
    }
}
