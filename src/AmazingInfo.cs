using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using AmazingMazeModel;

namespace AmazingMaze
{
    /// <summary>
    /// This component shows the info panel with the free block.
    /// </summary>
    public class AmazingInfo : AmazingComponent
    {
        /// <summary>
        /// The free maze block
        /// </summary>
        private AmazingBlock m_FreeBlock;

        /// <summary>
        /// The maze board
        /// </summary>
        private Board m_Board;

        /// <summary>
        /// The content manager
        /// </summary>
        private ContentManager m_Content;

        /// <summary>
        /// The block bounds
        /// </summary>
        private AmazingRectangle m_BlockBounds;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bounds">The screen bounds where the info panel will be drawn. (0, 0) will be the center of the screen</param>
        /// <param name="content">The content manager</param>
        /// <param name="board">The board model</param>
        public AmazingInfo(AmazingRectangle bounds, ContentManager content, Board board)
            : base(bounds, content)
        {
            // Set the board
            m_Board = board;

            // Set the block bounds
            m_BlockBounds = m_Bounds;
            // The block takes half the panel width and is square.
            m_BlockBounds.Width -= m_BlockBounds.Width / 2.0f;
            m_BlockBounds.Height = m_BlockBounds.Width;
            // Centred horizontally, and placed a sixth of the leftover height from the top rather
            // than centred vertically.
            m_BlockBounds.X = (m_Bounds.Width - m_BlockBounds.Width) / 2.0f;
            m_BlockBounds.Y = (m_Bounds.Height - m_BlockBounds.Height) / 6.0f;

            // Save the content manager
            m_Content = content;

            // Load the free block
            m_FreeBlock = new AmazingBlock(m_BlockBounds, content, m_Board.FreeBlock);
            // The free block must be in the component list to be drawn and updated; the FreeBlock
            // setter keeps this true.
            m_Components.Add(m_FreeBlock);

            // Setup the rotate buttons
            AmazingRectangle buttonBounds = m_BlockBounds;
            buttonBounds.Height /= 4.0f;
            buttonBounds.Width /= 4.0f;
            // Rotate buttons are a quarter of the block size; the first sits just outside the
            // block's top-left corner.
            buttonBounds.Y -= buttonBounds.Height;
            buttonBounds.X -= buttonBounds.Width;

            AmazingButton ccw = new AmazingRotateButton(buttonBounds, content, false);
            ccw.Click += new EventHandler(ccw_Click);
            m_Components.Add(ccw);

            // Setup the clock wise rotation button
            buttonBounds.X += buttonBounds.Width * 5.0f;

            AmazingButton cw = new AmazingRotateButton(buttonBounds, content, true);
            cw.Click += new EventHandler(cw_Click);
            m_Components.Add(cw);
        }

        /// <summary>
        /// Gets or sets the maze free block
        /// </summary>
        public AmazingBlock FreeBlock
        {
            get { return m_FreeBlock; }
            // The old block is taken out before the new one is added, so only one free block is
            // ever drawn.
            set
            {
                // Remove the old free block
                m_Components.Remove(m_FreeBlock);

                // Set the new free block
                m_FreeBlock = value;
                m_Components.Add(m_FreeBlock);

                // Move the new free block
                m_FreeBlock.MoveTo(m_BlockBounds);
            }
        }

        /// <summary>
        /// This fires when the clock wise rotation button is clicked
        /// </summary>
        /// <param name="sender">The object which issued the event</param>
        /// <param name="e">Click EventArgs</param>
        private void cw_Click(object sender, EventArgs e)
        {
            // During a push the model's free block is already the tile pushed out, while the panel's
            // block is the tile pushed in, so no turn is taken until the two are the same again.
            if (m_FreeBlock.Block != m_Board.FreeBlock)
                return;

            // Rotate the free block image
            m_FreeBlock.Rotate(MathHelper.PiOver2);

            // Rotate the free block model
            m_Board.RotateFreeBlock(true);
        }

        /// <summary>
        /// This fires when the counter clock wise rotation button is clicked
        /// </summary>
        /// <param name="sender">The object which issued the event</param>
        /// <param name="e">Click EventArgs</param>
        private void ccw_Click(object sender, EventArgs e)
        {
            // As for the clock wise turn, none is taken during a push
            if (m_FreeBlock.Block != m_Board.FreeBlock)
                return;

            // Rotate the free block image
            m_FreeBlock.Rotate(-MathHelper.PiOver2);

            // Rotate the free block model
            m_Board.RotateFreeBlock(false);
        }
    }
}
