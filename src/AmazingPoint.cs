using System.Linq;
using Microsoft.Xna.Framework;

namespace AmazingMaze
{
    /// <summary>
    /// This struct represents a point in 2D space
    /// </summary>
    public struct AmazingPoint
    {
        /// <summary>
        /// The location of this point
        /// </summary>
        private Vector2 m_Location;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        public AmazingPoint(float x, float y)
        {
            // All constructors funnel here, so the point is always stored as floats.
            m_Location = new Vector2(x, y);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="location">The location of this point</param>
        public AmazingPoint(Point location)
            : this(location.X, location.Y)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="location">The location of this point</param>
        public AmazingPoint(Vector2 location)
            : this(location.X, location.Y)
        {
        }

        /// <summary>
        /// Gets the X coordinate
        /// </summary>
        public float X
        {
            get { return m_Location.X; }
        }

        /// <summary>
        /// Gets the Y coordinate
        /// </summary>
        public float Y
        {
            get { return m_Location.Y; }
        }

        /// <summary>
        /// Gets or sets the location of this point as an integer coordinate
        /// </summary>
        public Point IntegerLocation
        {
            // The casts truncate toward zero, so (2.7, -1.5) becomes (2, -1), not a rounded value.
            get { return new Point((int)this.X, (int)this.Y); }
            // Setting an integer location discards any fractional part previously held.
            set { m_Location = new Vector2(value.X, value.Y); }
        }

        /// <summary>
        /// Gets or sets the location of this point as a float coordinate
        /// </summary>
        public Vector2 FloatLocation
        {
            // Returns a fresh Vector2; this is a struct, so changing the result does not change
            // the point.
            get { return new Vector2(this.X, this.Y); }
            set { m_Location = new Vector2(value.X, value.Y); }
        }

        /// <summary>
        /// Gets an AmazingPoint with the location at (0, 0)
        /// </summary>
        public static AmazingPoint Zero
        {
            // A new value on every call, equal to the default struct.
            get { return new AmazingPoint(0.0f, 0.0f); }
        }

        /// <summary>
        /// Overrides the + operator
        /// </summary>
        /// <param name="p1">The first point to add</param>
        /// <param name="p2">The second point to add</param>
        /// <returns>The sum of the two points</returns>
        public static AmazingPoint operator +(AmazingPoint p1, AmazingPoint p2)
        {
            // Operators work component by component, e.g. (1, 2) + (3, 4) = (4, 6).
            return new AmazingPoint(p1.X + p2.X, p1.Y + p2.Y);
        }

        /// <summary>
        /// Overrides the - operator
        /// </summary>
        /// <param name="p1">The point to us subtract from</param>
        /// <param name="p2">The point to subtract</param>
        /// <returns>The difference of the two points</returns>
        public static AmazingPoint operator -(AmazingPoint p1, AmazingPoint p2)
        {
            return new AmazingPoint(p1.X - p2.X, p1.Y - p2.Y);
        }

        /// <summary>
        /// Overrides the * operator
        /// </summary>
        /// <param name="p1">The first point to multiply</param>
        /// <param name="p2">The second point to multiply</param>
        /// <returns>The product of the two points</returns>
        public static AmazingPoint operator *(AmazingPoint p1, AmazingPoint p2)
        {
            // Component-wise, not a dot product: (2, 3) * (4, 5) = (8, 15), handy for scaling by a
            // per-axis factor.
            return new AmazingPoint(p1.X * p2.X, p1.Y * p2.Y);
        }

        /// <summary>
        /// Overrides the / operator
        /// </summary>
        /// <param name="p1">The point to divide</param>
        /// <param name="p2">The point to divide by</param>
        /// <returns>The quotient of the two points</returns>
        public static AmazingPoint operator /(AmazingPoint p1, AmazingPoint p2)
        {
            // Float division, so a zero component in the divisor gives infinity or NaN rather than
            // an exception.
            return new AmazingPoint(p1.X / p2.X, p1.Y / p2.Y);
        }

        /// <summary>
        /// Casts an XNA Point to an AmazingPoint and returns the result
        /// </summary>
        /// <param name="p">The Point to convert</param>
        /// <returns>The AmazingPoint, or the converted Point</returns>
        public static implicit operator AmazingPoint(Point p)
        {
            // Implicit, so XNA Points can be passed wherever an AmazingPoint is expected.
            return new AmazingPoint(p);
        }

        /// <summary>
        /// Casts an XNA Vector2 to an AmazingPoint and returns the result
        /// </summary>
        /// <param name="p">The Vector2 to convert</param>
        /// <returns>The AmazingPoint, or the converted Vector2</returns>
        public static implicit operator AmazingPoint(Vector2 p)
        {
            return new AmazingPoint(p);
        }
    }
}
