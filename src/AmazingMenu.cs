using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;

namespace AmazingMaze
{
    /// <summary>
    /// This component represents the menu buttons
    /// </summary>
    public class AmazingMenu : AmazingComponent
    {
        /// <summary>
        /// This event is triggered whenever a button is clicked
        /// </summary>
        public event EventHandler<AmazingMenuEventArgs> ButtonClick;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="bounds">The screen bounds where the menu will be drawn. (0, 0) will be the center of the screen</param>
        /// <param name="content">The content manager</param>
        public AmazingMenu(AmazingRectangle bounds, ContentManager content)
            : base(bounds, content)
        {
            // Load the menu image
            m_Texture = content.Load<Texture2D>(@"Menu\Menu");
            // The menu background uses the full texture.
            m_SrcRect = m_Texture.Bounds;

            // Calculate the space for the menu buttons
            AmazingRectangle buttonBounds = m_Bounds;
            // Buttons are a fifth of the menu width with a 3:1 aspect, e.g. a 600 wide menu gives
            // 120 by 40 buttons.
            buttonBounds.Width /= 5.0f;
            buttonBounds.Height = buttonBounds.Width / 3.0f;
            
            // Setup the menu buttons
            buttonBounds.X = m_Bounds.Right - buttonBounds.Height - buttonBounds.Width;
            // The first button sits one button height in from the right edge and one height below
            // the top.
            buttonBounds.Y = m_Bounds.Y + buttonBounds.Height;
            AmazingMenuButton b = new AmazingMenuButton(buttonBounds, content, AmazingMenuButtons.SinglePlayer);
            // Every button shares one handler; the button's Type tells the choices apart.
            b.Click += new EventHandler(button_Click);
            m_Components.Add(b);

            // Shift and render the multiplayer button
            buttonBounds.X -= buttonBounds.Height * 2.0f;
            // Each following button moves left and down by two heights, so the buttons form a
            // diagonal staircase with a one-height gap between rows.
            buttonBounds.Y += buttonBounds.Height * 2.0f;
            b = new AmazingMenuButton(buttonBounds, content, AmazingMenuButtons.MultiPlayer);
            b.Click += new EventHandler(button_Click);
            m_Components.Add(b);

            // Shift and render the options button
            buttonBounds.X -= buttonBounds.Height * 2.0f;
            buttonBounds.Y += buttonBounds.Height * 2.0f;
            b = new AmazingMenuButton(buttonBounds, content, AmazingMenuButtons.Options);
            b.Click += new EventHandler(button_Click);
            m_Components.Add(b);

            // Shift and render the credits button
            buttonBounds.X -= buttonBounds.Height * 2.0f;
            buttonBounds.Y += buttonBounds.Height * 2.0f;
            b = new AmazingMenuButton(buttonBounds, content, AmazingMenuButtons.Credits);
            b.Click += new EventHandler(button_Click);
            m_Components.Add(b);

            // Shift and render the exit button
            buttonBounds.Width /= 2.0f;
            // The exit button is square and half the previous button width, e.g. 60 by 60 for a
            // 600 wide menu.
            buttonBounds.Height = buttonBounds.Width;
            buttonBounds.X = m_Bounds.Right - buttonBounds.Width - buttonBounds.Width / 2.0f;
            // Nudges exit up by a quarter of its height from the last button's row.
            buttonBounds.Y -= buttonBounds.Height / 4.0f;
            b = new AmazingMenuButton(buttonBounds, content, AmazingMenuButtons.Exit);
            b.Click += new EventHandler(button_Click);
            m_Components.Add(b);
        }

        /// <summary>
        /// This fires when a button is clicked
        /// </summary>
        /// <param name="sender">An AmazingMenuButton, the button clicked</param>
        /// <param name="e">Click EventArgs</param>
        private void button_Click(object sender, EventArgs e)
        {
            // Covert the sender into an AmazingMenuButton
            AmazingMenuButton b = (AmazingMenuButton)sender;

            // Fire event that some button has been fired
            if (ButtonClick != null)
                ButtonClick(this, new AmazingMenuEventArgs(b.Type));
        }
    }
}
