/*
 * Runs the game in a 1920 by 1080 full-screen window that shows one screen component at a time.
 * Each load method builds a screen on the viewport and replaces m_Screen, so only that screen is
 * updated and drawn. Clicks move between screens: the start screen leads to the menu, the menu to
 * the game, back to the start screen or out, and pausing the game returns to the menu.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace AmazingMaze {
  public class AmazingMaze : Game {
    #region protected fields
    private GraphicsDeviceManager m_Graphics;
    private AmazingComponent m_Screen;
    private SpriteBatch m_SpriteBatch;
    #endregion

    #region constructors
    public AmazingMaze() {
      m_Graphics = new GraphicsDeviceManager(this);
      m_Graphics.PreferredBackBufferWidth = 1920;
      m_Graphics.PreferredBackBufferHeight = 1080;
      m_Screen = null;
      Content.RootDirectory = "Content";
    }
    #endregion

    #region inherited
    #region protected methods
    protected override void Initialize() {
      IsMouseVisible = true;
      m_Graphics.ToggleFullScreen();
      // Spins until the switch is reported, so base.Initialize, and the LoadContent call it makes,
      // start in full screen.
      do { } while (!m_Graphics.IsFullScreen);

      base.Initialize();
    }
    protected override void LoadContent() {
      m_SpriteBatch = new SpriteBatch(GraphicsDevice);
      loadStartScreen();
    }
    protected override void UnloadContent() {
    }
    protected override void Update(GameTime gameTime) {
      if (m_Screen != null) {
        m_Screen.Update(gameTime);
      }

      base.Update(gameTime);
    }
    protected override void Draw(GameTime gameTime) {
      GraphicsDevice.Clear(Color.Black);
      if (m_Screen != null) {
        // One Begin/End pair covers the whole screen tree, so components only call Draw.
        m_SpriteBatch.Begin();
        m_Screen.Draw(m_SpriteBatch, gameTime);
        m_SpriteBatch.End();
      }

      base.Draw(gameTime);
    }
    #endregion
    #endregion

    #region private methods
    private void loadGameScreen() {
      // Viewport.Bounds becomes an AmazingRectangle through its implicit operator.
      AmazingGame screen = new AmazingGame(GraphicsDevice.Viewport.Bounds, Content);
      screen.Pause += startscreen_Click;
      m_Screen = screen;
    }
    private void loadMenuScreen() {
      AmazingMenu screen = new AmazingMenu(GraphicsDevice.Viewport.Bounds, Content);
      screen.ButtonClick += menu_ButtonClick;
      m_Screen = screen;
    }
    private void loadStartScreen() {
      AmazingButton screen = new AmazingStartScreen(GraphicsDevice.Viewport.Bounds, Content);
      screen.Click += startscreen_Click;
      m_Screen = screen;
    }
    /// <summary>
    /// Any button not listed leaves the current screen in place.
    /// </summary>
    private void menu_ButtonClick(object sender, AmazingMenuEventArgs e) {
      switch (e.Button) {
        case AmazingMenuButtons.SinglePlayer:
          loadGameScreen();
          break;

        case AmazingMenuButtons.Credits:
          loadStartScreen();
          break;

        case AmazingMenuButtons.Exit:
          this.Exit();
          break;

        default:
          break;
      }
    }
    private void startscreen_Click(object sender, EventArgs e) {
      loadMenuScreen();
    }
    #endregion
  }
}
