namespace AmazingMazeModel {
  public class Slot {
    #region private fields
    private Directions m_Direction;
    private int m_Index;
    #endregion

    #region constructors
    public Slot(Directions direction, int index) {
      m_Direction = direction;
      m_Index = index;
    }
    #endregion

    #region getters/setters
    public Directions Direction {
      get {
        return m_Direction;
      }
    }

    /// <summary>
    /// The row for East and West, the column for North and South, from 0.
    /// </summary>
    public int Index {
      get {
        return m_Index;
      }
    }
    #endregion
  }
}
