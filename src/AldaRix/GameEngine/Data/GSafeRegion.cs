/*
 * Stores a region's data as a mutable record: an integer identifier, a center point and a radius,
 * each read and written through a plain property with no other logic.
 */
namespace AldaRix.GameEngine.Data
{
    using AldaRix.Drawing;

    public class GSafeRegion
    {
        private int id;
        private AldaRix.Drawing.Point centerPoint;
        private int radius;

        public int ID
        {
            get
            {
                return this.id;
            }
            set
            {
                this.id = value;
            }
        }

        /// <summary>
        /// Setting this replaces the whole stored Point value.
        /// </summary>
        public AldaRix.Drawing.Point CenterPoint
        {
            get
            {
                return this.centerPoint;
            }
            set
            {
                this.centerPoint = value;
            }
        }

        /// <summary>
        /// Any int is stored as given, including zero or negative values.
        /// </summary>
        public int Radius
        {
            get
            {
                return this.radius;
            }
            set
            {
                this.radius = value;
            }
        }
    }
}
