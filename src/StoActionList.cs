using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Implements StoAction list manager class.
    /// </summary>
    public class StoActionList : List<StoAction>
    {
        /// <summary>
        /// Ocurrs when the action list is being updated
        /// </summary>
        public event EventHandler UpdateActions;

        /// <summary>
        /// Registers the parent form for handling the actions through shortcut keys.
        /// </summary>
        /// <param name="parent">A reference to a parent Form object</param>
        public void RegisterParentForm(Form parent)
        {
            // KeyPreview makes the form see key presses before the focused control, so shortcuts
            // fire whichever control has focus.
            parent.KeyPreview = true;
            parent.KeyDown += FormKeyDown;
        }

        /// <summary>
        /// Called when the action list is being updated
        /// </summary>
        public void OnUpdateActions()
        {
            if (UpdateActions != null)
                UpdateActions(this, new EventArgs());
        }

        /// <summary>
        /// Handles FormKeyDown event of a Form.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">KeyEventArgs instance.</param>
        void FormKeyDown(object sender, KeyEventArgs e)
        {
            // Only the first action whose shortcut matches runs; if two actions share a key, the
            // later one is never reached.
            foreach (StoAction action in this)
            {
                if (action.ShortcutKeys == e.KeyData)
                {
                    // Goes through OnExecuteViaShortcut so hidden or disabled actions ignore the
                    // key.
                    action.OnExecuteViaShortcut();
                    break;
                }
            }
        }
    }
}
