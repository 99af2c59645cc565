namespace AmazingMaze {
#if WINDOWS || XBOX
  static class Program {
    /// <summary>
    /// The main entry point for the application.
    /// </summary>
    static void Main(string[] args) {
      using (AmazingMaze game = new AmazingMaze()) {
        game.Run();
      }
    }
  }
#endif
}
