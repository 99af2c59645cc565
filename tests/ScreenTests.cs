/*
 * Walks the screen flow on the shared game: start, menu, new game, credits back to start, exit,
 * and the game screen's Pause back to the menu. Each test loads the screen it needs through the
 * game's private load methods. It then raises a Click or Pause handler and checks which component
 * type m_Screen holds afterward.
 */
using System;
using System.Linq;
using System.Reflection;
using Microsoft.Xna.Framework;
using Xunit;

namespace AmazingMaze.Tests {
  public class ScreenTests {
    /// <summary>
    /// Loads a new menu and picks its single button of the given type. Cast throws if the menu
    /// holds any child that is not a menu button.
    /// </summary>
    private static AmazingMenuButton MenuButton(AmazingMaze game, AmazingMenuButtons type) {
      GameHost.Call(game, "loadMenuScreen");
      return GameHost.Children(GameHost.Screen(game)).Cast<AmazingMenuButton>().Single(b => b.Type == type);
    }

    [Fact]
    public void StartShowsTheStartScreenFullScreen() {
      GameHost.Run(game => {
        GameHost.Call(game, "LoadContent");
        AmazingComponent screen = GameHost.Screen(game);
        Assert.IsType<AmazingStartScreen>(screen);
        Assert.True(GameHost.Field<GraphicsDeviceManager>(game, "m_Graphics").IsFullScreen);
        // IntegerBounds turns the float bounds into a Rectangle for an exact comparison.
        Assert.Equal(new Rectangle(0, 0, 1920, 1080), screen.Bounds.IntegerBounds);
      });
    }

    [Fact]
    public void ClickOnTheStartScreenOpensTheMenu() {
      GameHost.Run(game => {
        GameHost.Call(game, "loadStartScreen");
        // The start screen is itself a button, so its own Click handler opens the menu.
        Assert.True(GameHost.Click((AmazingButton)GameHost.Screen(game)));
        Assert.IsType<AmazingMenu>(GameHost.Screen(game));
      });
    }

    [Fact]
    public void SinglePlayerOpensANewGameScreen() {
      GameHost.Run(game => {
        AmazingMenuButton button = MenuButton(game, AmazingMenuButtons.SinglePlayer);
        Assert.True(GameHost.Click(button));
        Assert.IsType<AmazingGame>(GameHost.Screen(game));
      });
    }

    [Fact]
    public void CreditsLeadsBackToTheStartScreen() {
      GameHost.Run(game => {
        Assert.True(GameHost.Click(MenuButton(game, AmazingMenuButtons.Credits)));
        Assert.IsType<AmazingStartScreen>(GameHost.Screen(game));
      });
    }

    [Fact]
    public void ExitEndsTheProgram() {
      GameHost.Run(game => {
        Assert.True(GameHost.Click(MenuButton(game, AmazingMenuButtons.Exit)));
        // Game.Exit asks the run loop to end; this game is shared, so the request is taken back.
        Assert.True(GameHost.Field<bool>(game, "_shouldExit"));
        typeof(Game).GetField("_shouldExit", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(game, false);
      });
    }

    [Fact]
    public void EscapeOnTheGameScreenReturnsToTheMenu() {
      GameHost.Run(game => {
        GameHost.Call(game, "loadGameScreen");
        AmazingGame screen = (AmazingGame)GameHost.Screen(game);
        // Pause is raised straight from its field, with no key input needed.
        GameHost.Field<EventHandler>(screen, "Pause")(screen, EventArgs.Empty);
        Assert.IsType<AmazingMenu>(GameHost.Screen(game));
      });
    }
  }
}
