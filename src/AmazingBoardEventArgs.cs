using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace AmazingMaze
{
    /// <summary>
    /// This class contains the event arguments for board block events
    /// </summary>
    public class AmazingBoardEventArgs : EventArgs
    {
        /// <summary>
        /// The block attached to the event
        /// </summary>
        private AmazingBlock m_Block;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="freeblock">The block attached to the event</param>
        public AmazingBoardEventArgs(AmazingBlock freeblock)
        {
            // The block is stored as given; a null block is not rejected.
            m_Block = freeblock;
        }

        /// <summary>
        /// Gets the block attached to the event
        /// </summary>
        public AmazingBlock Block
        {
            // Read-only; listeners get the block that was passed when the event was raised.
            get { return m_Block; }
        }
    }
}
