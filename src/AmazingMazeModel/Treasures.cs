namespace AmazingMazeModel {
  /// <summary>
  /// The value is the treasure's cell in the treasure sheet, 6 a row.
  /// </summary>
  public enum Treasures {
    Key, Crown, Ring, Sword, Book, Map,
    Skull, Candle, Helmet, Shield, Purse, Chest,
    Goblet, Emerald, Owl, Bat, Spider, Dragon,
    Ghost, Genie, Lizard, Moth, Mouse, Beetle
  }
}
