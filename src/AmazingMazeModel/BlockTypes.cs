namespace AmazingMazeModel {
  /// <summary>
  /// The value is the tile's row in the block sheet.
  /// </summary>
  public enum BlockTypes {
    Straight, Corner, Junction
  }
}
