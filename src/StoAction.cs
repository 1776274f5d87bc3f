using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Implements an Action manager class.
    /// </summary>
    public class StoAction
    {
        /// <summary>
        /// Internal component list.
        /// </summary>
        readonly List<Component> _components = new List<Component>();

        /// <summary>
        /// Backing state pushed to every connected component whenever a property changes value.
        /// </summary>
        string _title;
        string _toolTipText;
        bool _enabled = true;
        bool _visible = true;
        bool _checked;
        Keys _shortcutKeys;
        Image _image;

        /// <summary>
        /// Occurs when action is executed.
        /// </summary>
        public event EventHandler Execute;

        /// <summary>
        /// Gets or sets the visible text of the action.
        /// </summary>
        public string Title
        {
            get { return _title; }
            set
            {
                // Setters refresh components only on a real change, so assigning the same value
                // costs no reflection calls.
                if (Title != value)
                {
                    _title = value;
                    RefreshAllComponents("Title");
                }
            }
        }

        /// <summary>
        /// Gets or sets the tool tip text of the action.
        /// </summary>
        public string ToolTipText
        {
            get { return _toolTipText; }
            set
            {
                if (_toolTipText != value)
                {
                    _toolTipText = value;
                    RefreshAllComponents("ToolTipText");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is enabled.
        /// When this property is set to false, the action cannot be executed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this action is enabled; otherwise, <c>false</c>.
        /// </value>
        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                if (_enabled != value)
                {
                    _enabled = value;
                    RefreshAllComponents("Enabled");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is visible.
        /// When this property is set to false, the action cannot be executed.
        /// </summary>
        /// <value>
        /// <c>true</c> if this action is visible; otherwise, <c>false</c>.
        /// </value>
        public bool Visible
        {
            get { return _visible; }
            set
            {
                if (_visible != value)
                {
                    _visible = value;
                    RefreshAllComponents("Visible");
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether to show this instance as being checked.
        /// </summary>
        /// <value>
        /// <c>true</c> if this action is considered as being checked; otherwise, <c>false</c>.
        /// </value>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (_checked != value)
                {
                    _checked = value;
                    RefreshAllComponents("Checked");
                }
            }
        }

        /// <summary>
        /// Gets or sets the shortcut keys assigned to this action.
        /// </summary>
        public Keys ShortcutKeys
        {
            get { return _shortcutKeys; }
            set
            {
                if (_shortcutKeys != value)
                {
                    _shortcutKeys = value;
                    RefreshAllComponents("ShortcutKeys");
                }
            }
        }

        /// <summary>
        /// Gets or sets the image assigned to this action.
        /// </summary>
        public Image Image
        {
            get { return _image; }
            set
            {
                if (_image != value)
                {
                    _image = value;
                    RefreshAllComponents("Image");
                }
            }
        }

        /// <summary>
        /// Called when action is executed.
        /// </summary>
        public void OnExecute()
        {
            if (Execute != null)
                Execute(this, new EventArgs());
        }

        /// <summary>
        /// Called when action is executed via shortcut key on a registered Form.
        /// </summary>
        public void OnExecuteViaShortcut()
        {
            // Click handlers call OnExecute directly; only the shortcut path checks Visible and
            // Enabled, relying on disabled or hidden controls not raising Click.
            if (Visible && Enabled)
                OnExecute();
        }

        /// <summary>
        /// Connects to the specified component. This will put the action under the control of the component.
        /// </summary>
        /// <param name="component">The component to connect to.</param>
        /// <exception cref="System.ArgumentException">Component cannot be connected to action.</exception>
        public void ConnectTo(Component component)
        {
            // Only ButtonBase, ToolStripButton and ToolStripMenuItem pass; anything else throws
            // before it is stored, so the list holds only these types.
            if (!IsConnectable(component))
                throw new ArgumentException("Component cannot be connected to action.");
            
            // The component is stored before the first refresh so it takes the current state.
            // Connecting the same component twice stores it twice and subscribes Click twice, so
            // one click runs the action twice.
            _components.Add(component);
            RefreshComponent(component);
            CaptureEvents(component);
        }

        /// <summary>
        /// Determines whether the specified component is connectable.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <returns>
        ///   <c>true</c> if the specified component is connectable; otherwise, <c>false</c>.
        /// </returns>
        bool IsConnectable(Component component)
        {
            return (component is ButtonBase)
                || (component is ToolStripButton)
                || (component is ToolStripMenuItem);
        }

        /// <summary>
        /// Refreshes the state of all managed components.
        /// </summary>
        /// <param name="propertyName">Name of the property to refresh. Specify "*" to refresh all.</param>
        void RefreshAllComponents(string propertyName)
        {
            foreach (var component in _components)
                RefreshComponent(component, propertyName);
        }

        /// <summary>
        /// Refreshes the state of the specified component.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="propertyName">Name of the property to refresh. Specify "*" to refresh all.</param>
        void RefreshComponent(Component component, string propertyName = "*")
        {
            // "*" pushes every property; it is used once, when a component is first connected.
            if ("*" == propertyName)
            {
                SetStringProperty(component, "Title", Title);
                // Title goes to both "Title" and "Text"; a setter that lacks a property is skipped
                // silently, so buttons and tool strip items get their caption from Text.
                SetStringProperty(component, "Text", Title);
                // Menu items show their shortcut themselves, so their tooltip does not get the
                // "(keys)" suffix here.
                if (!(component is ToolStripMenuItem))
                    SetStringProperty(component, "ToolTipText", ToolTipText + CreateShortcutDecoration(ShortcutKeys));
                SetShortcutKeyProperty(component, ShortcutKeys);
                SetBoolProperty(component, "Enabled", Enabled);
                SetBoolProperty(component, "Visible", Visible);
                SetBoolProperty(component, "Checked", Checked);
                SetImageProperty(component, "Image", Image);
            }
            else if ("Title" == propertyName)
            {
                // As when connected, the caption of buttons and tool strip items follows in Text.
                SetStringProperty(component, "Title", Title);
                SetStringProperty(component, "Text", Title);
            }
            else if ("ToolTipText" == propertyName)
            {
                // The tooltip carries the shortcut suffix, so changing the tooltip rebuilds it
                // with the current keys. Menu items are left out, as when connected.
                if (!(component is ToolStripMenuItem))
                    SetStringProperty(component, "ToolTipText", ToolTipText + CreateShortcutDecoration(ShortcutKeys));
            }
            else if ("Enabled" == propertyName)
            {
                SetBoolProperty(component, "Enabled", Enabled);
            }
            else if ("Visible" == propertyName)
            {
                SetBoolProperty(component, "Visible", Visible);
            }
            else if ("Checked" == propertyName)
            {
                SetBoolProperty(component, "Checked", Checked);
            }
            else if ("Image" == propertyName)
            {
                SetImageProperty(component, "Image", Image);
            }
            else if ("ShortcutKeys" == propertyName)
            {
                // Changing the shortcut also rebuilds the tooltip, since the suffix shows the
                // keys; menu items show their shortcut themselves, as in the "*" branch.
                if (!(component is ToolStripMenuItem))
                    SetStringProperty(component, "ToolTipText", ToolTipText + CreateShortcutDecoration(ShortcutKeys));
                SetShortcutKeyProperty(component, ShortcutKeys);
            }
        }

        /// <summary>
        /// Sets the string property.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The new value.</param>
        void SetStringProperty(Component component, string propertyName, string value)
        {
            // Properties are found by name through reflection; a missing, read-only or differently
            // typed property is skipped rather than raising.
            var type = component.GetType();
            var property = type.GetProperty(propertyName);
            if (null != property && property.CanRead && property.CanWrite && property.PropertyType == typeof(string))
            {
                var oldValue = (string)property.GetValue(component, null);
                // Writes only on change, so the control's own change events are not raised for
                // nothing.
                if (value != oldValue)
                    property.SetValue(component, value, null);
            }
        }

        /// <summary>
        /// Sets the bool property.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The new value.</param>
        void SetBoolProperty(Component component, string propertyName, bool value)
        {
            var type = component.GetType();
            var property = type.GetProperty(propertyName);
            if (null != property && property.CanRead && property.CanWrite && property.PropertyType == typeof(bool))
            {
                var oldValue = (bool)property.GetValue(component, null);
                if (value != oldValue)
                    property.SetValue(component, value, null);
            }
        }

        /// <summary>
        /// Sets the image property.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="value">The new value.</param>
        void SetImageProperty(Component component, string propertyName, Image value)
        {
            var type = component.GetType();
            var property = type.GetProperty(propertyName);
            if (null != property && property.CanRead && property.CanWrite && property.PropertyType == typeof(Image))
            {
                Image oldValue = (Image)property.GetValue(component, null);
                // Images compare by reference, so an equal-looking but different Image object is
                // still assigned.
                if (value != oldValue)
                    property.SetValue(component, value, null);
            }
        }

        /// <summary>
        /// Sets the shortcut key property.
        /// </summary>
        /// <param name="component">The component.</param>
        /// <param name="shortcutKeys">The shortcut keys to assign to component.</param>
        void SetShortcutKeyProperty(Component component, Keys shortcutKeys)
        {
            // Only menu items have a real shortcut property; buttons get the shortcut only through
            // the form-level key handler.
            var menuItem = component as ToolStripMenuItem;
            if (null != menuItem)
                menuItem.ShortcutKeys = shortcutKeys;
        }

        /// <summary>
        /// Creates the shortcut decoration string.
        /// </summary>
        /// <param name="shortcut">The shortcut keys.</param>
        /// <returns>Returns a string representation for the given shortcut keys or StringEmpty if shortcut is Keys.None.</returns>
        public static string CreateShortcutDecoration(Keys shortcut)
        {
            var decoration = string.Empty;
            // Keys.None gives an empty suffix; otherwise the KeysConverter text in parentheses
            // with a leading space, e.g. Control+S becomes " (Ctrl+S)".
            if (Keys.None != shortcut)
            {
                var converter = new KeysConverter();
                decoration = string.Format(" ({0})", converter.ConvertTo(shortcut, typeof(string)));
            }
            return decoration;
        }

        /// <summary>
        /// Captures the events.
        /// </summary>
        void CaptureEvents(Component component)
        {
            // A ToolStripMenuItem is also a ToolStripItem but not a ToolStripButton, so each
            // component matches at most one of these casts and gets one handler.
            var toolStripButton = component as ToolStripButton;
            if (null != toolStripButton)
                toolStripButton.Click += CapturedClickEvent;

            var toolStripMenuItem = component as ToolStripMenuItem;
            if (null != toolStripMenuItem)
                toolStripMenuItem.Click += CapturedClickEvent;

            var buttonBase = component as ButtonBase;
            if (null != buttonBase)
                buttonBase.Click += CapturedClickEvent;
        }

        /// <summary>
        /// Called when the executable component raises an action event.
        /// </summary>
        /// <param name="sender">Source of the event.</param>
        /// <param name="e">EventArgs instance.</param>
        private void CapturedClickEvent(object sender, EventArgs e)
        {
            OnExecute();
        }
    }
}
