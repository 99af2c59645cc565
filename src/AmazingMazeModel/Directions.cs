namespace AmazingMazeModel {
  /// <summary>
  /// The way a push through a slot moves the tiles of its row or column.
  /// </summary>
  public enum Directions {
    North, East, South, West
  }
}
