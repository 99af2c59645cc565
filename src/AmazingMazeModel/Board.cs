using System;
using System.Collections.Generic;

namespace AmazingMazeModel {
  public class Board {
    #region private fields
    /// <summary>
    /// The tiles on the board, by column and row.
    /// </summary>
    private Block[,] m_Blocks;
    private Block m_FreeBlock;
    private List<Slot> m_Slots;
    #endregion

    #region constructors
    /// <summary>
    /// Deals Size * Size + 1 tiles at random: the grid and the free tile. The first tiles made
    /// carry the treasures, one each, and the dealing order places them.
    /// </summary>
    public Board() {
      Random random = new Random();
      int treasures = Enum.GetValues(typeof(Treasures)).Length;
      List<Block> blocks = new List<Block>();
      for (int i = 0; i <= Size * Size; i++) {
        Treasures? treasure = null;
        if (i < treasures) {
          treasure = (Treasures)i;
        }
        blocks.Add(new Block((BlockTypes)random.Next(3), (Orientations)random.Next(4), treasure));
      }

      m_Blocks = new Block[Size, Size];
      for (int y = 0; y < Size; y++) {
        for (int x = 0; x < Size; x++) {
          int index = random.Next(blocks.Count);
          m_Blocks[x, y] = blocks[index];
          blocks.RemoveAt(index);
        }
      }
      m_FreeBlock = blocks[0];

      // Every second row and column can be pushed, from both of its ends.
      m_Slots = new List<Slot>();
      foreach (Directions direction in Enum.GetValues(typeof(Directions))) {
        for (int index = 1; index < Size; index += 2) {
          m_Slots.Add(new Slot(direction, index));
        }
      }
    }
    #endregion

    #region getters/setters
    public int Size {
      get {
        return 7;
      }
    }

    public List<Slot> Slots {
      get {
        return m_Slots;
      }
    }

    /// <summary>
    /// The tile off the board, the next to be pushed in.
    /// </summary>
    public Block FreeBlock {
      get {
        return m_FreeBlock;
      }
    }
    #endregion

    #region public methods
    public Block GetBlock(int x, int y) {
      return m_Blocks[x, y];
    }

    /// <summary>
    /// The key is the row and the value is the column; both are -1 for a tile off the board.
    /// </summary>
    public KeyValuePair<int, int> IndexOf(Block block) {
      for (int y = 0; y < Size; y++) {
        for (int x = 0; x < Size; x++) {
          if (m_Blocks[x, y] == block) {
            return new KeyValuePair<int, int>(y, x);
          }
        }
      }
      return new KeyValuePair<int, int>(-1, -1);
    }

    /// <summary>
    /// Pushes the free tile into the slot's row or column from the side opposite its direction.
    /// Every tile of the line moves one cell on, and the tile pushed off becomes the free tile.
    /// </summary>
    public void SelectSlot(Slot slot) {
      int x, y, stepX, stepY;
      switch (slot.Direction) {
        case Directions.East:
          x = 0;
          y = slot.Index;
          stepX = 1;
          stepY = 0;
          break;

        case Directions.West:
          x = Size - 1;
          y = slot.Index;
          stepX = -1;
          stepY = 0;
          break;

        case Directions.South:
          x = slot.Index;
          y = 0;
          stepX = 0;
          stepY = 1;
          break;

        default:
          x = slot.Index;
          y = Size - 1;
          stepX = 0;
          stepY = -1;
          break;
      }

      Block carried = m_FreeBlock;
      for (int i = 0; i < Size; i++) {
        Block pushed = m_Blocks[x, y];
        m_Blocks[x, y] = carried;
        carried = pushed;
        x += stepX;
        y += stepY;
      }
      m_FreeBlock = carried;
    }

    /// <summary>
    /// Turns the free tile a quarter, clockwise North, East, South, West, or the reverse.
    /// </summary>
    public void RotateFreeBlock(bool clockwise) {
      int turn = clockwise ? 1 : 3;
      m_FreeBlock.Orientation = (Orientations)(((int)m_FreeBlock.Orientation + turn) % 4);
    }
    #endregion
  }
}
