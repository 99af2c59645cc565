/*
 * Holds one maze tile: a shape fixed at construction, a treasure that may be absent, and a turn
 * that stays settable so Board.RotateFreeBlock can step the free tile a quarter at a time.
 */
namespace AmazingMazeModel {
  public class Block {
    #region private fields
    private BlockTypes m_BlockType;
    private Orientations m_Orientation;
    private Treasures? m_Treasure;
    #endregion

    #region constructors
    public Block(BlockTypes blockType, Orientations orientation, Treasures? treasure) {
      m_BlockType = blockType;
      m_Orientation = orientation;
      m_Treasure = treasure;
    }
    #endregion

    #region getters/setters
    public BlockTypes BlockType {
      get {
        return m_BlockType;
      }
    }

    public Orientations Orientation {
      get {
        return m_Orientation;
      }
      // Any Orientations value is stored as given; the wrap past West happens in Board.
      set {
        m_Orientation = value;
      }
    }

    /// <summary>
    /// Null on a tile without a treasure.
    /// </summary>
    public Treasures? Treasure {
      get {
        return m_Treasure;
      }
    }
    #endregion
  }
}
