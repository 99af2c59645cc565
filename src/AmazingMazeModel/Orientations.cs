namespace AmazingMazeModel {
  /// <summary>
  /// A tile's turn, a quarter at a time clockwise from North, the unturned tile.
  /// </summary>
  public enum Orientations {
    North, East, South, West
  }
}
