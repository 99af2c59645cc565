using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using Microsoft.Xna.Framework;

namespace AmazingMaze.Tests {
  /// <summary>
  /// MonoGame's graphics calls belong to the thread that made the game, so one thread of its own
  /// makes the game, runs its first frame (start screen) and does every test's work on it.
  /// </summary>
  public static class GameHost {
    private static readonly BlockingCollection<Action> s_Work = new BlockingCollection<Action>();
    private static AmazingMaze s_Game;

    static GameHost() {
      Thread thread = new Thread(() => {
        foreach (Action work in s_Work.GetConsumingEnumerable()) {
          work();
        }
      });
      thread.IsBackground = true;
      thread.Start();
    }

    public static void Run(Action<AmazingMaze> test) {
      ExceptionDispatchInfo error = null;
      using (ManualResetEventSlim done = new ManualResetEventSlim()) {
        s_Work.Add(() => {
          try {
            if (s_Game == null) {
              s_Game = new AmazingMaze();
              s_Game.RunOneFrame();
            }
            test(s_Game);
          } catch (Exception e) {
            error = ExceptionDispatchInfo.Capture(e);
          } finally {
            done.Set();
          }
        });
        done.Wait();
      }
      error?.Throw();
    }

    #region reflection on the program's own members
    public static T Field<T>(object owner, string name) {
      return (T)FindField(owner.GetType(), name).GetValue(owner);
    }

    public static void Call(object owner, string method) {
      owner.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, null);
    }

    public static AmazingComponent Screen(AmazingMaze game) {
      return Field<AmazingComponent>(game, "m_Screen");
    }

    public static List<AmazingComponent> Children(AmazingComponent component) {
      return Field<List<AmazingComponent>>(component, "m_Components");
    }

    /// <summary>
    /// What a click on the button leads to: its Click event raised with the handlers the program
    /// attached. False when none are attached.
    /// </summary>
    public static bool Click(AmazingButton button) {
      EventHandler click = Field<EventHandler>(button, "Click");
      if (click == null) {
        return false;
      }
      click(button, EventArgs.Empty);
      return true;
    }

    public static void Update(AmazingComponent component, int frames) {
      GameTime time = new GameTime(TimeSpan.Zero, TimeSpan.FromSeconds(1.0 / 60.0));
      for (int i = 0; i < frames; i++) {
        component.Update(time);
      }
    }

    private static FieldInfo FindField(Type type, string name) {
      for (; type != null; type = type.BaseType) {
        FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        if (field != null) {
          return field;
        }
      }
      throw new MissingFieldException(name);
    }
    #endregion
  }
}
