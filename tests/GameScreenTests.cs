/*
 * Drives the game screen through GameHost on its shared game thread. Each test loads a game screen
 * with the private loadGameScreen and finds its parts among child components by type. It checks
 * them against the Board model read from the AmazingBoard's m_Board field. Clicks run the handlers
 * the program attached, and animations are run out by calling Update for many 1/60-second frames.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AmazingMazeModel;
using Xunit;

namespace AmazingMaze.Tests {
  public class GameScreenTests {
    private static AmazingGame NewGame(AmazingMaze game) {
      GameHost.Call(game, "loadGameScreen");
      return (AmazingGame)GameHost.Screen(game);
    }

    private static List<T> Children<T>(AmazingComponent component) {
      return GameHost.Children(component).OfType<T>().ToList();
    }

    [Fact]
    public void GameScreenShowsBoardTreasuresSlotsAndInfo() {
      GameHost.Run(game => {
        AmazingGame screen = NewGame(game);
        AmazingBoard board = Children<AmazingBoard>(screen).Single();
        AmazingInfo info = Children<AmazingInfo>(screen).Single();
        List<AmazingBlock> blocks = Children<AmazingBlock>(board);
        // 7 x 7 grid tiles sit on the board. The free tile sits in the info panel, so it is added
        // before checking that all 50 model tiles are distinct.
        Assert.Equal(49, blocks.Count);

        blocks.Add(info.FreeBlock);
        Assert.Equal(50, blocks.Select(b => b.Block).Distinct().Count());
        // 24 treasures, one per tile, so exactly 24 tiles show one treasure child.
        Assert.Equal(24, blocks.Count(b => Children<AmazingTreasure>(b).Count == 1));
        Assert.Equal(24, blocks.Select(b => b.Block.Treasure).OfType<Treasures>().Distinct().Count());
        Assert.Equal(12, Children<AmazingSlot>(screen).Count);
        Assert.Equal(2, Children<AmazingRotateButton>(info).Count);
        Assert.Same(GameHost.Field<Board>(board, "m_Board").FreeBlock, info.FreeBlock.Block);
      });
    }

    [Theory]
    [InlineData(0, -1)]
    [InlineData(1, 1)]
    public void RotateButtonsTurnTheFreeTileAQuarter(int button, int quarters) {
      GameHost.Run(game => {
        AmazingInfo info = Children<AmazingInfo>(NewGame(game)).Single();
        AmazingBlock free = info.FreeBlock;
        Orientations before = free.Block.Orientation;
        float rotation = GameHost.Field<float>(free, "m_Rotation");

        Assert.True(GameHost.Click(Children<AmazingRotateButton>(info)[button]));
        // 240 frames, four seconds of game time, are taken as long enough for the turn animation
        // to finish.
        GameHost.Update(info, 240);

        Assert.Equal((Orientations)(((int)before + 4 + quarters) % 4), free.Block.Orientation);
        // The on-screen angle must have moved by exactly quarters * pi / 2, compared to three
        // decimals because the animation works in floats.
        Assert.Equal(rotation + quarters * MathF.PI / 2, GameHost.Field<float>(free, "m_Rotation"), 3);
      });
    }

    [Fact]
    public void PushSlidesTheLineOnAndThePushedOffTileBecomesTheFreeTile() {
      GameHost.Run(game => {
        AmazingGame screen = NewGame(game);
        AmazingBoard board = Children<AmazingBoard>(screen).Single();
        AmazingInfo info = Children<AmazingInfo>(screen).Single();
        Board model = GameHost.Field<Board>(board, "m_Board");
        List<AmazingSlot> slots = Children<AmazingSlot>(screen);
        AmazingSlot slot = slots.First(s => s.Slot.Direction == Directions.East && s.Slot.Index == 3);
        AmazingBlock pushedIn = info.FreeBlock;
        Block[] row = Enumerable.Range(0, 7).Select(x => model.GetBlock(x, 3)).ToArray();
        AmazingRectangle freeBounds = pushedIn.Bounds;
        Orientations pushedOut = row[6].Orientation;
        float pushedInRotation = GameHost.Field<float>(pushedIn, "m_Rotation");

        Assert.True(GameHost.Click(slot));
        // While the push runs, the slots' Click handlers are detached, so a second push is refused
        // and Click reports false.
        Assert.False(GameHost.Click(slots[0]));
        // A turn during the push must not turn the pushed-in tile on screen and the pushed-out one in the model.
        Assert.True(GameHost.Click(Children<AmazingRotateButton>(info)[1]));
        GameHost.Update(screen, 200);

        Assert.Same(pushedIn.Block, model.GetBlock(0, 3));
        for (int x = 1; x < 7; x++) {
          Assert.Same(row[x - 1], model.GetBlock(x, 3));
        }
        Assert.Same(row[6], model.FreeBlock);
        Assert.Same(row[6], info.FreeBlock.Block);
        // The pushed-out tile is shown where the free tile was in the info panel.
        Assert.Equal(freeBounds, info.FreeBlock.Bounds);
        Assert.Equal(pushedOut, model.FreeBlock.Orientation);
        Assert.Equal(pushedInRotation, GameHost.Field<float>(pushedIn, "m_Rotation"), 3);

        List<AmazingBlock> blocks = Children<AmazingBlock>(board);
        Assert.Equal(49, blocks.Count);
        Assert.Contains(pushedIn, blocks);
        // Each tile must sit at its model cell: Value is the column, giving X, and Key is the row,
        // giving Y. Row 3, column 0 lands at the board's left edge, three cells down.
        float cell = board.Bounds.Width / 7;
        foreach (AmazingBlock block in blocks) {
          KeyValuePair<int, int> index = model.IndexOf(block.Block);
          AmazingRectangle expected = new AmazingRectangle(board.Bounds.X + index.Value * cell, board.Bounds.Y + index.Key * cell, cell, cell);
          Assert.Equal(expected, block.Bounds);
        }
        // Once the push ends, every slot's handler is attached again.
        Assert.True(slots.All(s => GameHost.Field<EventHandler>(s, "Click") != null));
      });
    }
  }
}
