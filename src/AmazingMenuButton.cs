/*
 * A menu button that picks its image by type from a sheet, shows the pressed image while held and
 * grows by a tenth while hovered.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using AmazingMazeModel;

namespace AmazingMaze {
  public class AmazingMenuButton : AmazingButton {
    #region private fields
    AmazingMenuButtons m_Type;
    AmazingRectangle m_InflatedBounds;
    AmazingRectangle m_NormalBounds;
    #endregion

    #region constructors
    public AmazingMenuButton(AmazingRectangle bounds, ContentManager content, AmazingMenuButtons type)
      : base(bounds, content) {
      m_Type = type;
      m_Texture = content.Load<Texture2D>("Menu\\Buttons");

      // Each type starts at a row at type × 200; the Exit button uses 300-square cells instead of
      // 600 by 200.
      m_SrcRect = new Rectangle(0, (int)m_Type * 200, 600, 200);
      if (m_Type == AmazingMenuButtons.Exit) {
        m_SrcRect.Width = 300;
        m_SrcRect.Height = 300;
      }

      m_InflatedBounds = m_Bounds;
      // Adds 10% and moves back 5%, so the button grows evenly about its centre: 200 by 100 at (0,
      // 0) becomes 220 by 110 at (-10, -5).
      m_InflatedBounds.Width += m_Bounds.Width / 10;
      m_InflatedBounds.Height += m_Bounds.Height / 10;
      m_InflatedBounds.X -= m_Bounds.Width / 20;
      m_InflatedBounds.Y -= m_Bounds.Height / 20;
      m_NormalBounds = m_Bounds;
    }
    #endregion

    #region getters/setters
    public AmazingMenuButtons Type {
      get {
        return m_Type;
      }
    }
    #endregion

    #region inherited
    public override void Update(GameTime time) {
      base.Update(time);
      if (m_MouseDown) {
        m_SrcRect.X = 600;
        if (m_Type == AmazingMenuButtons.Exit) {
          m_SrcRect.X = 300;
        }
      } else {
        m_SrcRect.X = 0;
      }
      if (m_MouseOver) {
        // The base hit test reads m_Bounds, so while the button is hovered the hover area is the
        // inflated one.
        m_Bounds = m_InflatedBounds;
      } else {
        m_Bounds = m_NormalBounds;
      }
    }
    #endregion
  }
}
