/*
 * Builds the playing screen: an info panel on the left and, to its right, a square holding a ring
 * of slots around the board. A slot click detaches every slot's handler and hands the info panel's
 * free tile to the board for a push. When the board ejects a tile, that tile becomes the new free
 * tile, and the slots are reattached once it next raises AnimationFinish, so only one push runs at
 * a time. Pause is raised after Escape is released.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AmazingMazeModel;

namespace AmazingMaze {
  public class AmazingGame : AmazingComponent {
    #region private fields
    private AmazingBoard m_Board;
    private AmazingInfo m_Info;
    private bool m_Pause;
    #endregion

    #region constructors
    public AmazingGame(AmazingRectangle bounds, ContentManager content)
      : base(bounds, content) {
      Board board = new Board();

      AmazingRectangle boardBounds = m_Bounds;
      // The square's side is the shorter screen side, pushed to the bottom-right; on 1920 by 1080
      // it is 1080 wide at X 840, which leaves an info strip 840 wide.
      boardBounds.Width = Math.Min(m_Bounds.Width, m_Bounds.Height);
      boardBounds.Height = boardBounds.Width;

      boardBounds.X = m_Bounds.X + (m_Bounds.Width - boardBounds.Width);
      boardBounds.Y = m_Bounds.Y + (m_Bounds.Height - boardBounds.Height);

      AmazingRectangle infoBounds = m_Bounds;
      infoBounds.Width = m_Bounds.Width - boardBounds.Width;

      // One extra cell per side makes room for the slot ring; with Size 7 on 1080 pixels each cell
      // is 120.
      float slotWidth = boardBounds.Width / (board.Size + 2);
      float slotHeight = boardBounds.Height / (board.Size + 2);
      foreach (AmazingMazeModel.Slot slot in board.Slots) {
        AmazingRectangle slotBounds;
        // Each slot sits on the edge its push comes from: East slots down the left column, West
        // down the right, South along the top and the rest along the bottom, offset one cell to
        // skip the corner.
        switch (slot.Direction) {
          case AmazingMazeModel.Directions.East:
            slotBounds = new AmazingRectangle(boardBounds.X, boardBounds.Y + slot.Index * slotHeight + slotHeight, slotWidth, slotHeight);
            break;

          case AmazingMazeModel.Directions.West:
            slotBounds = new AmazingRectangle(boardBounds.Right - slotWidth, boardBounds.Y + slot.Index * slotHeight + slotHeight, slotWidth, slotHeight);
            break;

          case AmazingMazeModel.Directions.South:
            slotBounds = new AmazingRectangle(boardBounds.X + slot.Index * slotWidth + slotWidth, boardBounds.Y, slotWidth, slotHeight);
            break;

          default:
            slotBounds = new AmazingRectangle(boardBounds.X + slot.Index * slotWidth + slotWidth, boardBounds.Bottom - slotHeight, slotWidth, slotHeight);
            break;
        }
        AmazingSlot amazingSlot = new AmazingSlot(slotBounds, content, slot);
        amazingSlot.Click += slot_Click;
        m_Components.Add(amazingSlot);
      }

      // Shrinking by one slot on each side leaves the board exactly Size cells of the slot size.
      boardBounds.X += slotWidth;
      boardBounds.Y += slotHeight;
      boardBounds.Width -= 2 * slotWidth;
      boardBounds.Height -= 2 * slotHeight;

      m_Board = new AmazingBoard(boardBounds, content, board);
      m_Board.BlockOut += board_BlockOut;
      m_Components.Add(m_Board);

      m_Info = new AmazingInfo(infoBounds, content, board);
      m_Components.Add(m_Info);

      m_Pause = false;
    }
    #endregion

    #region inherited
    #region public events
    public event EventHandler Pause;
    #endregion

    public override void Update(GameTime time) {
      base.Update(time);
      KeyboardState ks = Keyboard.GetState();
      // The flag is set while Escape is down, and Pause is raised on the first update with the key
      // up, so holding the key raises it once.
      if (ks.IsKeyDown(Keys.Escape)) {
        m_Pause = true;
      }
      if (m_Pause) {
        if (Keyboard.GetState().IsKeyUp(Keys.Escape)) {
          if (Pause != null) {
            Pause(this, new EventArgs());
          }
          m_Pause = false;
        }
      }
    }
    #endregion

    private void board_BlockOut(object sender, AmazingBoardEventArgs e) {
      e.Block.AnimationFinish += freeBlock_AnimationFinish;
      m_Info.FreeBlock = e.Block;
    }

    private void freeBlock_AnimationFinish(object sender, EventArgs e) {
      AmazingBlock block = (AmazingBlock)sender;
      block.AnimationFinish -= freeBlock_AnimationFinish;
      m_Components.FindAll(item => item is AmazingSlot).ForEach(s => {
        ((AmazingSlot)s).Click += slot_Click;
      });
    }

    private void slot_Click(object sender, EventArgs e) {
      AmazingSlot slot = (AmazingSlot)sender;
      m_Components.FindAll(item => item is AmazingSlot).ForEach(s => {
        ((AmazingSlot)s).Click -= slot_Click;
      });
      m_Board.SelectSlot(slot, m_Info.FreeBlock);
    }
  }
}
