/*
 * Lays the model's blocks out as a Size by Size grid of tiles and animates a push in three steps.
 * SelectSlot moves the incoming free tile onto the clicked slot and applies the push to the model.
 * When that move ends, every tile but the ejected one goes to the cell the model now gives it, and
 * the ejected tile goes to the cell just outside the board. When that ends, BlockOut is raised and
 * the two tiles trade places in the child list. Each step subscribes to AnimationFinish and
 * unsubscribes on its first call.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using AmazingMazeModel;

namespace AmazingMaze {
  public class AmazingBoard : AmazingComponent {
    #region private fields
    private AmazingBlock m_InBlock;
    private AmazingBlock m_OutBlock;
    private AmazingRectangle m_OutBounds;
    #endregion

    #region protected fields
    private Board m_Board;
    private float m_BlockHeight;
    private float m_BlockWidth;
    #endregion

    #region public events
    public event EventHandler<AmazingBoardEventArgs> BlockOut;
    #endregion

    #region constructors
    public AmazingBoard(AmazingRectangle bounds, ContentManager content, Board board)
      : base(bounds, content) {
      m_Board = board;
      // This is the cell size; a board 700 wide with Size 7 gives cells 100 wide.
      m_BlockWidth = m_Bounds.Width / board.Size;
      m_BlockHeight = m_Bounds.Height / board.Size;
      for (int y = 0; y < board.Size; y++) {
        for (int x = 0; x < board.Size; x++) {
          float blockX = m_Bounds.X + x * m_BlockWidth;
          float blockY = m_Bounds.Y + y * m_BlockHeight;
          AmazingRectangle blockBounds = new AmazingRectangle(blockX, blockY, m_BlockWidth, m_BlockHeight);

          AmazingBlock block = new AmazingBlock(blockBounds, content, board.GetBlock(x, y));
          m_Components.Add(block);
        }
      }
    }
    #endregion

    #region public methods
    public void SelectSlot(AmazingSlot slot, AmazingBlock block) {
      float outX, outY;
      AmazingMazeModel.Slot swipe = slot.Slot;
      // The ejected tile leaves on the side the push moves toward, in the row or column given by
      // Index: one cell past the right edge for East, left of the board for West, below it for
      // South, and above it otherwise.
      switch (swipe.Direction) {
        case AmazingMazeModel.Directions.East:
          outX = m_Bounds.Right;
          outY = m_Bounds.Y + swipe.Index * m_BlockHeight;
          break;

        case AmazingMazeModel.Directions.West:
          outX = m_Bounds.X - m_BlockWidth;
          outY = m_Bounds.Y + swipe.Index * m_BlockHeight;
          break;

        case AmazingMazeModel.Directions.South:
          outX = m_Bounds.X + swipe.Index * m_BlockWidth;
          outY = m_Bounds.Bottom;
          break;

        default:
          outX = m_Bounds.X + swipe.Index * m_BlockWidth;
          outY = m_Bounds.Y - m_BlockHeight;
          break;
      }
      m_OutBounds = new AmazingRectangle(outX, outY, m_BlockWidth, m_BlockHeight);

      m_InBlock = block;
      m_InBlock.AnimationFinish += inBlock_AnimationFinish;

      m_InBlock.MoveTo(slot.Bounds);
      // The model must be pushed before the lookup, since FreeBlock names the ejected block only
      // afterwards.
      m_Board.SelectSlot(swipe);
      m_OutBlock = (AmazingBlock)m_Components.Find(item => item is AmazingBlock && ((AmazingBlock)item).Block == m_Board.FreeBlock);
    }
    #endregion

    private void inBlock_AnimationFinish(object sender, EventArgs e) {
      m_InBlock.AnimationFinish -= inBlock_AnimationFinish;
      // The Key of IndexOf is used as the row and its Value as the column.
      KeyValuePair<int, int> index = m_Board.IndexOf(m_InBlock.Block);
      float blockX = m_Bounds.X + index.Value * m_BlockWidth;
      float blockY = m_Bounds.Y + index.Key * m_BlockHeight;
      m_InBlock.MoveTo(new AmazingRectangle(blockX, blockY, m_BlockWidth, m_BlockHeight));
      // The incoming tile is not a child yet, so it is moved separately above; the ejected tile is
      // skipped so it can head out of the board instead.
      List<AmazingComponent> blocks = m_Components.FindAll(item => item is AmazingBlock);
      foreach (AmazingComponent block in blocks) {
        AmazingBlock aBlock = (AmazingBlock)block;
        if (aBlock == m_OutBlock) {
          continue;
        }
        index = m_Board.IndexOf(aBlock.Block);
        blockX = m_Bounds.X + index.Value * m_BlockWidth;
        blockY = m_Bounds.Y + index.Key * m_BlockHeight;
        aBlock.MoveTo(new AmazingRectangle(blockX, blockY, m_BlockWidth, m_BlockHeight));
      }
      m_OutBlock.AnimationFinish += outBlock_AnimationFinish;
      m_OutBlock.MoveTo(m_OutBounds);
    }

    private void outBlock_AnimationFinish(object sender, EventArgs e) {
      m_OutBlock.AnimationFinish -= outBlock_AnimationFinish;
      // The event is raised before the swap, so handlers still get the ejected tile; the swap
      // itself runs only when BlockOut has a subscriber.
      if (BlockOut != null) {
        BlockOut(this, new AmazingBoardEventArgs(m_OutBlock));
        m_Components.Remove(m_OutBlock);
        m_Components.Add(m_InBlock);
      }
    }
  }
}
