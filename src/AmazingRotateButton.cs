/*
 * A rotate button drawn from one whole texture and mirrored horizontally for the counter-clockwise
 * variant. It grows by a tenth while hovered and drops back to normal size while pressed, which
 * gives a push-in look; clicks come from AmazingButton.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AmazingMazeModel;

namespace AmazingMaze {
  public class AmazingRotateButton : AmazingButton {
    #region private fields
    AmazingRectangle m_InflatedBounds;
    AmazingRectangle m_NormalBounds;
    #endregion

    #region constructors
    public AmazingRotateButton(AmazingRectangle bounds, ContentManager content, bool clockwise)
      : base(bounds, content) {
      m_Texture = content.Load<Texture2D>("Game\\Info\\Rotate");
      m_SrcRect = m_Texture.Bounds;

      // Grows 10% evenly about the centre by adding a tenth to the size and moving back a
      // twentieth.
      m_InflatedBounds = m_Bounds;
      m_InflatedBounds.Width += m_Bounds.Width / 10;
      m_InflatedBounds.Height += m_Bounds.Height / 10;
      m_InflatedBounds.X -= m_Bounds.Width / 20;
      m_InflatedBounds.Y -= m_Bounds.Height / 20;
      m_NormalBounds = m_Bounds;

      if (clockwise) {
        m_Effect = SpriteEffects.None;
      } else {
        m_Effect = SpriteEffects.FlipHorizontally;
      }
    }
    #endregion

    #region inherited
    #region public methods
    public override void Update(GameTime time) {
      base.Update(time);
      if (m_MouseOver) {
        if (m_MouseDown) {
          m_Bounds = m_NormalBounds;
        } else {
          m_Bounds = m_InflatedBounds;
        }
      } else {
        m_Bounds = m_NormalBounds;
      }
    }
    #endregion
    #endregion
  }
}
