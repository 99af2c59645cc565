/*
 * Shows one treasure picture cut from a sheet of 200-pixel cells, six per row, so treasure 8 maps
 * to column 2, row 1, the cell at (400, 200).
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using AmazingMazeModel;

namespace AmazingMaze {
  public class AmazingTreasure : AmazingComponent {
    #region constructors
    public AmazingTreasure(AmazingRectangle bounds, ContentManager content, Treasures treasure)
      : base(bounds, content) {
      m_Texture = content.Load<Texture2D>("Game\\Board\\Treasures");
      int column = (int)treasure % 6;
      int row = (int)treasure / 6;
      m_SrcRect = new Rectangle(column * 200, row * 200, 200, 200);
    }
    #endregion
  }
}
