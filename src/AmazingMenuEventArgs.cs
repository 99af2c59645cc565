using System;

namespace AmazingMaze
{
    /// <summary>
    /// This class contains the event arguments for AmazingMenu ClickButton events
    /// </summary>
    public class AmazingMenuEventArgs : EventArgs
    {
        /// <summary>
        /// The button clicked
        /// </summary>
        private AmazingMenuButtons m_Button;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="button">The button being clicked</param>
        public AmazingMenuEventArgs(AmazingMenuButtons button)
        {
            // Carries which menu choice was picked so one ButtonClick handler can branch on it.
            m_Button = button;
        }

        /// <summary>
        /// Gets the button clicked
        /// </summary>
        public AmazingMenuButtons Button
        {
            // Read-only; the choice is fixed when the event is raised.
            get { return m_Button; }
        }
    }
}
