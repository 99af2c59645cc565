using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace AmazingMaze {
  public class AmazingButton : AmazingComponent {
    #region protected fields
    protected bool m_MouseDown;
    protected bool m_MouseOver;
    #endregion

    #region constructors
    public AmazingButton(AmazingRectangle bounds, ContentManager content)
      : base(bounds, content) {
      m_MouseDown = false;
      m_MouseOver = false;
    }
    #endregion

    #region getters/setters
    protected EventHandler ClickEvent {
      get {
        return Click;
      }
    }
    #endregion

    #region public events
    public virtual event EventHandler Click;
    #endregion

    #region public methods
    #region inherited
    /// <summary>
    /// Child updates run first, then the mouse is sampled once per frame.
    /// </summary>
    public override void Update(GameTime time) {
      base.Update(time);
      MouseState state = Mouse.GetState();

      //Mouse is over the button
      m_MouseOver = m_Bounds.Contains(state.X, state.Y);
      if (m_MouseOver) {
        bool mouseDown = state.LeftButton == ButtonState.Pressed;

        //The button is not listed as MouseDown in the last frame,
        //the left mouse button is not pressed in this frame
        //and there is a Click event for this button
        if (!mouseDown && this.m_MouseDown && Click != null) {
          Click(this, new EventArgs());
        }

        //The left mouse button is pressed while the mouse is over the button
        //The button is listed as MouseDown
        this.m_MouseDown = mouseDown;
      } else {
        //The mouse is outside the button
        //The button is not MouseDown
        this.m_MouseDown = false;
      }
    }
    #endregion
    #endregion
  }
}
