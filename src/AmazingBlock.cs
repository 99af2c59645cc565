/*
 * Draws one maze tile from a vertical strip of 200-pixel tiles, turned to match its model
 * orientation, and animates it. MoveTo spreads a move over the next 60 updates, Rotate queues an
 * angle that Update eases in, and Update raises AnimationFinish whenever no move steps remain.
 * When the model block has a treasure, a treasure child is made and kept on the tile's bounds
 * after every update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using AmazingMazeModel;

namespace AmazingMaze {
  public class AmazingBlock : AmazingComponent {
    #region private fields
    private AmazingTreasure m_Treasure;
    #endregion

    #region protected fields
    private Block m_Block;

    private float m_AniRotation;
    private int m_FrameCount;
    private AmazingRectangle m_AniMovDelta;
    private AmazingRectangle m_AniMovDst;
    #endregion

    #region constructors
    public AmazingBlock(AmazingRectangle bounds, ContentManager content, Block block)
      : base(bounds, content) {
      m_Block = block;
      m_Texture = content.Load<Texture2D>("Game\\Board\\Blocks");
      m_SrcRect = new Rectangle(0, (int)block.BlockType * 200, 200, 200);

      m_AniRotation = 0.0f;
      m_AniMovDelta = AmazingRectangle.Empty;
      m_AniMovDst = m_Bounds;

      switch (m_Block.Orientation) {
        case Orientations.East:
          m_Rotation = MathHelper.PiOver2;
          break;

        case Orientations.South:
          m_Rotation = MathHelper.Pi;
          break;

        case Orientations.West:
          m_Rotation = MathHelper.PiOver2 + MathHelper.Pi;
          break;

        default:
          m_Rotation = 0.0f;
          break;
      }

      // The pivot sits at the centre of the 200-pixel cell, so rotation turns the tile in place.
      m_Origin.X = m_SrcRect.Width / 2;
      m_Origin.Y = m_SrcRect.Height / 2;

      m_Treasure = null;
      if (m_Block.Treasure != null) {
        m_Treasure = new AmazingTreasure(m_Bounds, content, (Treasures)m_Block.Treasure);
        m_Components.Add(m_Treasure);
      }
    }
    #endregion

    #region getters/setters
    public Block Block {
      get {
        return m_Block;
      }
    }
    #endregion

    #region public methods
    #region inherited
    public override void Draw(SpriteBatch spritebatch, GameTime time) {
      base.Draw(spritebatch, time);
    }
    #endregion

    public void MoveTo(AmazingRectangle destination) {
      m_FrameCount = 60;
      m_AniMovDst = destination;
      // This is the per-update step for all four values; moving X from 100 to 220 gives 2 per
      // update.
      m_AniMovDelta = m_AniMovDst - m_Bounds;
      m_AniMovDelta /= new AmazingRectangle(60, 60, 60, 60);
    }

    public void Rotate(float angle) {
      m_AniRotation += angle;
    }
    #endregion

    #region public events
    public event EventHandler AnimationFinish;
    #endregion

    #region inherited
    public override void Update(GameTime time) {
      base.Update(time);
      // Eases in the queued angle: with 1/60-second updates each one applies 5/60, about 8%, of
      // what remains, so under 1% is left after a second.
      m_Rotation += (float)(m_AniRotation * time.ElapsedGameTime.TotalSeconds * 5);
      m_AniRotation -= (float)(m_AniRotation * time.ElapsedGameTime.TotalSeconds * 5);
      if (m_FrameCount > 0) {
        m_Bounds += m_AniMovDelta;
        m_FrameCount -= 1;
      } else {
        // Once the steps run out, every update snaps to the destination and raises AnimationFinish
        // again, so handlers unsubscribe on their first call; before any MoveTo this already
        // happens on the first update.
        m_Bounds = m_AniMovDst;
        if (AnimationFinish != null) {
          AnimationFinish(this, new EventArgs());
        }
      }
      if (m_Treasure != null) {
        m_Treasure.Bounds = this.m_Bounds;
      }
    }
    #endregion
  }
}
