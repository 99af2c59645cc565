using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace AmazingMaze
{
    /// <summary>
    /// This enumeration contains the buttons that can appear on the menu
    /// </summary>
    public enum AmazingMenuButtons
    {
        /// <summary>
        /// Order matches the top-to-bottom order in which the menu creates its buttons.
        /// </summary>
        SinglePlayer, MultiPlayer, Options, Credits, Exit
    }
}
