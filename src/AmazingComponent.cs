/*
 * Base for every drawable element: each component holds float bounds, an optional texture region
 * with tint, rotation, origin and flip, and a list of child components. Draw renders its own
 * texture first and then each child on top, and Update forwards to each child.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace AmazingMaze {
  public abstract class AmazingComponent {
    #region private fields
    protected AmazingRectangle m_Bounds;
    protected Color m_Color;
    protected float m_Rotation;

    protected List<AmazingComponent> m_Components;
    protected Rectangle m_SrcRect;
    protected SpriteEffects m_Effect;
    protected Texture2D m_Texture;
    protected Vector2 m_Origin;
    #endregion

    #region constructors
    public AmazingComponent(AmazingRectangle bounds, ContentManager content) {
      m_Bounds = bounds;
      m_Color = Color.White;
      m_Components = new List<AmazingComponent>();
      m_Effect = SpriteEffects.None;
      m_Origin = Vector2.Zero;
      m_Rotation = 0;
      m_SrcRect = Rectangle.Empty;
      m_Texture = null;
    }
    #endregion

    #region getters/setters
    public AmazingRectangle Bounds {
      get {
        return m_Bounds;
      }
      set {
        m_Bounds = value;
      }
    }
    #endregion

    #region public methods
    #region inherited
    public virtual void Draw(SpriteBatch spritebatch, GameTime time) {
      if (m_Texture != null) {
        AmazingRectangle dstBounds = m_Bounds;
        // SpriteBatch puts the origin at the destination position, so the position is shifted by
        // the origin scaled to the destination size. A 200-pixel source with origin 100 drawn 120
        // wide shifts by 60, which centres the sprite on its bounds.
        dstBounds.X += m_Origin.X * (m_Bounds.Width / m_SrcRect.Width);
        dstBounds.Y += m_Origin.Y * (m_Bounds.Height / m_SrcRect.Height);
        spritebatch.Draw(m_Texture, dstBounds.IntegerBounds, m_SrcRect, m_Color, m_Rotation, m_Origin, m_Effect, 0);
      }
      m_Components.ForEach(component => component.Draw(spritebatch, time));
    }

    public virtual void Update(GameTime time) {
      // A copy is walked, because an update may add or remove children, as a push does.
      new List<AmazingComponent>(m_Components).ForEach(component => component.Update(time));
    }
    #endregion
    #endregion
  }
}
