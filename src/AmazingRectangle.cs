/*
 * A float rectangle stored as one Vector4, with width in Z and height in W. It offers edge and
 * corner views, inclusive hit tests, value equality, and arithmetic that works on all four values,
 * which the tiles use to step their moves. Implicit conversions let an XNA Rectangle or Vector4 be
 * passed wherever a rectangle is expected.
 */
using System;
using Microsoft.Xna.Framework;

namespace AmazingMaze {
  public struct AmazingRectangle {
    #region private fields
    private Vector4 m_Bounds;
    #endregion

    #region constructors
    public AmazingRectangle(float x, float y, float width, float height) {
      m_Bounds = new Vector4(x, y, width, height);
    }
    public AmazingRectangle(AmazingPoint location, float width, float height)
      : this(location.X, location.Y, width, height) {
    }
    public AmazingRectangle(Rectangle bounds)
      : this(bounds.X, bounds.Y, bounds.Width, bounds.Height) {
    }
    public AmazingRectangle(Vector4 bounds)
      : this(bounds.X, bounds.Y, bounds.Z, bounds.W) {
    }
    /// <summary>
    /// Width and height come from the X and Y of lowerRight minus upperLeft.
    /// </summary>
    public AmazingRectangle(AmazingPoint upperLeft, AmazingPoint lowerRight) {
      AmazingPoint sizes = lowerRight - upperLeft;
      m_Bounds = new Vector4(upperLeft.X, upperLeft.Y, sizes.X, sizes.Y);
    }
    #endregion

    #region getters/setters
    public float X {
      get {
        return m_Bounds.X;
      }
      set {
        m_Bounds.X = value;
      }
    }

    public float Y {
      get {
        return m_Bounds.Y;
      }
      set {
        m_Bounds.Y = value;
      }
    }

    public float Width {
      get {
        return m_Bounds.Z;
      }
      set {
        m_Bounds.Z = value;
      }
    }

    public float Height {
      get {
        return m_Bounds.W;
      }
      set {
        m_Bounds.W = value;
      }
    }

    public float Left {
      get {
        return X;
      }
      // Setting Left or Top keeps the opposite edge fixed by changing the size: X 10 and Width 20
      // (Right 30), with Left set to 15, give X 15 and Width 15.
      set {
        m_Bounds = new Vector4(value, Y, Right - value, Height);
      }
    }

    public float Right {
      get {
        return X + Width;
      }
      // Setting Right or Bottom keeps X or Y and changes only the size.
      set {
        m_Bounds = new Vector4(X, Y, value - Left, Height);
      }
    }

    public float Top {
      get {
        return Y;
      }
      set {
        m_Bounds = new Vector4(X, value, Width, Bottom - value);
      }
    }

    public float Bottom {
      get {
        return Y + Height;
      }
      set {
        m_Bounds = new Vector4(X, Y, Width, value - Top);
      }
    }

    public AmazingPoint UpperLeft {
      get {
        return new AmazingPoint(Left, Top);
      }
      set {
        // Left is set before Top; since each keeps only its own opposite edge, the order does not
        // change the result.
        Left = value.X;
        Top = value.Y;
      }
    }

    public AmazingPoint LowerRight {
      get {
        return new AmazingPoint(Right, Bottom);
      }
      set {
        Right = value.X;
        Bottom = value.Y;
      }
    }

    public AmazingPoint Size {
      get {
        return new AmazingPoint(Width, Height);
      }
      set {
        Width = value.X;
        Height = value.Y;
      }
    }

    public Vector4 FloatBounds {
      get {
        return new Vector4(X, Y, Width, Height);
      }
      set {
        m_Bounds = new Vector4(value.X, value.Y, value.Z, value.W);
      }
    }

    public Rectangle IntegerBounds {
      get {
        // The casts truncate toward zero, so 12.7 becomes 12 and -0.5 becomes 0.
        return new Rectangle((int)this.X, (int)this.Y, (int)this.Width, (int)this.Height);
      }
      set {
        m_Bounds = new Vector4(value.X, value.Y, value.Width, value.Height);
      }
    }
    #endregion

    #region public static getters/setters
    /// <summary>
    /// An all-zero rectangle, which AmazingBlock uses as a step that moves nothing.
    /// </summary>
    public static AmazingRectangle Empty {
      get {
        return new AmazingRectangle(0, 0, 0, 0);
      }
    }
    #endregion

    #region public methods
    public bool Contains(float x, float y) {
      // Edges are inclusive, so a point exactly on Right or Bottom counts as inside.
      return x >= X && x <= Right && y >= Y && y <= Bottom;
    }

    public bool Contains(AmazingPoint point) {
      return Contains(point.X, point.Y);
    }

    public bool Contains(float x, float y, float width, float height) {
      // A rectangle counts as inside when both its upper-left and lower-right corners are.
      return Contains(x, y) && Contains(x + width, y + height);
    }

    public bool Contains(AmazingRectangle bounds) {
      return Contains(bounds.X, bounds.Y, bounds.Width, bounds.Height);
    }

    public bool Equals(AmazingRectangle r) {
      return m_Bounds.Equals(r.FloatBounds);
    }

    public override bool Equals(object obj) {
      if (obj is AmazingRectangle) {
        return Equals((AmazingRectangle)obj);
      }
      // Any other object is compared with the stored Vector4, so a Vector4 holding the same four
      // values counts as equal.
      return m_Bounds.Equals(obj);
    }

    public override int GetHashCode() {
      return m_Bounds.GetHashCode();
    }
    #region operators
    /// <summary>
    /// All four values are combined, sizes included; AmazingBlock relies on this to compute and
    /// apply its per-update steps.
    /// </summary>
    public static AmazingRectangle operator +(AmazingRectangle r1, AmazingRectangle r2) {
      return new AmazingRectangle(r1.X + r2.X, r1.Y + r2.Y, r1.Width + r2.Width, r1.Height + r2.Height);
    }

    public static AmazingRectangle operator -(AmazingRectangle r1, AmazingRectangle r2) {
      return new AmazingRectangle(r1.X - r2.X, r1.Y - r2.Y, r1.Width - r2.Width, r1.Height - r2.Height);
    }

    public static AmazingRectangle operator *(AmazingRectangle r1, AmazingRectangle r2) {
      return new AmazingRectangle(r1.X * r2.X, r1.Y * r2.Y, r1.Width * r2.Width, r1.Height * r2.Height);
    }

    public static AmazingRectangle operator /(AmazingRectangle r1, AmazingRectangle r2) {
      // A zero component in r2 gives an infinite or NaN result under float rules.
      return new AmazingRectangle(r1.X / r2.X, r1.Y / r2.Y, r1.Width / r2.Width, r1.Height / r2.Height);
    }

    public static bool operator ==(AmazingRectangle r1, AmazingRectangle r2) {
      // This is an exact float comparison, with no tolerance.
      return r1.FloatBounds == r2.FloatBounds;
    }

    public static bool operator !=(AmazingRectangle r1, AmazingRectangle r2) {
      return r1.FloatBounds != r2.FloatBounds;
    }

    public static implicit operator AmazingRectangle(Rectangle r) {
      return new AmazingRectangle(r);
    }

    public static implicit operator AmazingRectangle(Vector4 r) {
      return new AmazingRectangle(r);
    }
    #endregion
    #endregion
  }
}
