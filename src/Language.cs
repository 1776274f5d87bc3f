using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace StoLanguage
{
    /// <summary>
    /// The translation engine of the interface texts. Designer texts start with a numeric id,
    /// which is replaced with the text for that id. The program holds no translations, so the
    /// text for an id is the default text given with it.
    /// </summary>
    public class Language
    {
        /// <summary>
        /// An id of digits, an optional space, then the default text. A text that goes on with a
        /// digit, a point or a comma after its first digits is a number, not an id.
        /// </summary>
        private static readonly Regex IdPattern = new Regex(@"^(\d+) ?([^\d.,].*)$", RegexOptions.Singleline);

        /// <summary>
        /// Gets the text for the id.
        /// </summary>
        /// <param name="id">The id of the text.</param>
        /// <param name="defaultText">The text used when no translation holds the id.</param>
        /// <returns>The text for the id.</returns>
        public string LoadStr(int id, string defaultText)
        {
            return defaultText;
        }

        /// <summary>
        /// Gets the format for the id and formats the arguments with it.
        /// </summary>
        public string FmtLoadStr(int id, string format, params object[] args)
        {
            return string.Format(LoadStr(id, format), args);
        }

        /// <summary>
        /// Replaces each text of the form that starts with a numeric id: the form's text, the
        /// texts of its controls, tool strip items and tool tips.
        /// </summary>
        /// <param name="form">The form to translate.</param>
        public void TranslateForm(Form form)
        {
            var toolTips = new List<ToolTip>();
            var field = form.GetType().GetField("components", BindingFlags.Instance | BindingFlags.NonPublic);
            var container = (field != null) ? field.GetValue(form) as IContainer : null;
            if (container != null)
            {
                foreach (var component in container.Components)
                {
                    var toolTip = component as ToolTip;
                    if (toolTip != null)
                        toolTips.Add(toolTip);
                }
            }

            form.Text = Translate(form.Text);
            TranslateControls(form.Controls, toolTips);
        }

        private void TranslateControls(Control.ControlCollection controls, List<ToolTip> toolTips)
        {
            foreach (Control control in controls)
            {
                control.Text = Translate(control.Text);
                foreach (var toolTip in toolTips)
                {
                    var tip = toolTip.GetToolTip(control);
                    if (!string.IsNullOrEmpty(tip))
                        toolTip.SetToolTip(control, Translate(tip));
                }

                var toolStrip = control as ToolStrip;
                if (toolStrip != null)
                    TranslateToolStripItems(toolStrip.Items);

                TranslateControls(control.Controls, toolTips);
            }
        }

        private void TranslateToolStripItems(ToolStripItemCollection items)
        {
            foreach (ToolStripItem item in items)
            {
                item.Text = Translate(item.Text);
                item.ToolTipText = Translate(item.ToolTipText);
                var dropDownItem = item as ToolStripDropDownItem;
                if (dropDownItem != null)
                    TranslateToolStripItems(dropDownItem.DropDownItems);
            }
        }

        private string Translate(string text)
        {
            if (string.IsNullOrEmpty(text))
                return text;
            var match = IdPattern.Match(text);
            if (!match.Success)
                return text;
            return LoadStr(int.Parse(match.Groups[1].Value), match.Groups[2].Value);
        }
    }
}
