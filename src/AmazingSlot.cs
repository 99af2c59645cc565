using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using AmazingMazeModel;

namespace AmazingMaze
{
    /// <summary>
    /// This component represents a maze slot on the board
    /// </summary>
    public class AmazingSlot : AmazingButton
    {
        /// <summary>
        /// The slot
        /// </summary>
        private Slot m_Slot;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bounds">The screen space for this component</param>
        /// <param name="content">The content manager</param>
        /// <param name="slot">The maze slot model</param>
        public AmazingSlot(AmazingRectangle bounds, ContentManager content, Slot slot)
            : base(bounds, content)
        {
            // Save the slot
            m_Slot = slot;

            // Load the slot
            m_Texture = content.Load<Texture2D>(@"Game\Board\Slots");
            // The whole texture is used as the source, so the slot art is one image drawn at any
            // of four rotations.
            m_SrcRect = m_Texture.Bounds;

            // Set the rotation
            switch (m_Slot.Direction)
            {
                // A south slot is drawn unrotated; the others turn the same image by quarter
                // turns, with west falling to the default half turn.
                case Directions.North: m_Rotation = 3.0f * MathHelper.PiOver2; break;
                case Directions.East: m_Rotation = MathHelper.PiOver2; break;
                case Directions.South: m_Rotation = 0.0f; break;
                default: m_Rotation = MathHelper.Pi; break;
            }

            // Find the origin for centering the rotations
            m_Origin.X = m_Texture.Width / 2;
            // Integer division, so an odd texture size puts the origin half a pixel off centre;
            // rotating about this point keeps the slot in place.
            m_Origin.Y = m_Texture.Height / 2;
        }

        /// <summary>
        /// Gets the maze slot
        /// </summary>
        public AmazingMazeModel.Slot Slot
        {
            // Exposes the model so click handlers can tell which slot was picked.
            get { return m_Slot; }
        }

        /// <summary>
        /// Updates this componenet
        /// </summary>
        /// <param name="time">The game time object</param>
        public override void Update(GameTime time)
        {
            // Call the base method
            base.Update(time);

            // Set the color based on whether
            // Or not a click event has been attached
            if (ClickEvent != null)
            {
                // Set the color based on whether or not the
                // Mouse is over the component or not.
                if (m_MouseOver)
                    m_Color = Color.LimeGreen;
                else
                    m_Color = Color.White;
            }
            else
            {
                // No event attach, set color to white
                m_Color = Color.White;
            }
        }

    }
}
