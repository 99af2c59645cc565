/*
 * Checks the Board model without graphics. A push through a slot shifts its line one cell and
 * swaps the free tile, and a free-tile turn wraps at both ends of Orientations. IndexOf reports
 * row then column, and the slots cover both ends of rows and columns 1, 3 and 5.
 */
using System.Collections.Generic;
using System.Linq;
using AmazingMazeModel;
using Xunit;

namespace AmazingMaze.Tests {
  public class BoardTests {
    /// <summary>
    /// East enters at column 0 and walks x up, while North enters at row 6 and walks y down. Index
    /// 5 picks one slot per direction.
    /// </summary>
    [Theory]
    [InlineData(Directions.East, 0, 5, 1, 0)]
    [InlineData(Directions.West, 6, 5, -1, 0)]
    [InlineData(Directions.South, 5, 0, 0, 1)]
    [InlineData(Directions.North, 5, 6, 0, -1)]
    public void SelectSlotMovesTheLineOneCellOnFromTheOppositeSide(Directions direction, int x, int y, int stepX, int stepY) {
      Board board = new Board();
      Slot slot = board.Slots.Single(s => s.Direction == direction && s.Index == 5);
      Block free = board.FreeBlock;
      // The cells of the line in the order the push walks them, from where the free tile enters.
      List<KeyValuePair<int, int>> cells = Enumerable.Range(0, 7).Select(i => new KeyValuePair<int, int>(x + i * stepX, y + i * stepY)).ToList();
      List<Block> line = cells.Select(c => board.GetBlock(c.Key, c.Value)).ToList();

      board.SelectSlot(slot);

      Assert.Same(free, board.GetBlock(cells[0].Key, cells[0].Value));
      for (int i = 1; i < 7; i++) {
        Assert.Same(line[i - 1], board.GetBlock(cells[i].Key, cells[i].Value));
      }
      Assert.Same(line[6], board.FreeBlock);
    }

    /// <summary>
    /// West plus one quarter gives (3 + 1) % 4 = 0, North; North turned back adds 3, giving 3,
    /// West. Both ends of the enum are covered.
    /// </summary>
    [Theory]
    [InlineData(true, Orientations.West, Orientations.North)]
    [InlineData(false, Orientations.North, Orientations.West)]
    public void RotateFreeBlockTurnsAQuarterAndWrapsAround(bool clockwise, Orientations from, Orientations to) {
      Board board = new Board();
      board.FreeBlock.Orientation = from;
      board.RotateFreeBlock(clockwise);
      Assert.Equal(to, board.FreeBlock.Orientation);
    }

    [Fact]
    public void IndexOfGivesRowThenColumnAndMinusOneOffTheBoard() {
      Board board = new Board();
      // GetBlock takes column then row, so cell (2, 4) comes back as row 4, column 2.
      Assert.Equal(new KeyValuePair<int, int>(4, 2), board.IndexOf(board.GetBlock(2, 4)));
      Assert.Equal(new KeyValuePair<int, int>(-1, -1), board.IndexOf(board.FreeBlock));
    }

    [Fact]
    public void SlotsArePushableFromBothEndsOfEverySecondLine() {
      Board board = new Board();
      // Four directions times the odd indices 1, 3 and 5 of a 7-wide board give 12. The Distinct
      // count proves none repeats.
      Assert.Equal(12, board.Slots.Count);
      Assert.All(board.Slots, s => Assert.Contains(s.Index, new[] { 1, 3, 5 }));
      Assert.Equal(12, board.Slots.Select(s => (s.Direction, s.Index)).Distinct().Count());
    }
  }
}
