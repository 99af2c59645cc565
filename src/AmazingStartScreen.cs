using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace AmazingMaze
{
    /// <summary>
    /// This component represents the start screen
    /// </summary>
    public class AmazingStartScreen : AmazingButton
    {
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bounds">The space occupied by the component</param>
        /// <param name="content">The content manager</param>
        public AmazingStartScreen(AmazingRectangle bounds, ContentManager content)
            : base(bounds, content)
        {
            // Load the start screen image
            m_Texture = content.Load<Texture2D>(@"Start\Start");
            // The start screen is a button filling its bounds with the whole image, so a click
            // anywhere on it counts.
            m_SrcRect = m_Texture.Bounds;
        }
    }
}
