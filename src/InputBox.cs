using System.Drawing;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// A small modal dialog that asks for one line of text.
    /// </summary>
    public static class InputBox
    {
        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <param name="owner">The owner window.</param>
        /// <param name="caption">The title of the dialog.</param>
        /// <param name="text">The prompt.</param>
        /// <param name="value">The text shown first; on OK it takes the entered text.</param>
        /// <returns>The result of the dialog.</returns>
        public static DialogResult Show(IWin32Window owner, string caption, string text, ref string value)
        {
            using (var form = new Form())
            {
                var label = new Label { Text = text, Location = new Point(9, 9), Size = new Size(300, 32) };
                var textBox = new TextBox { Text = value, Location = new Point(12, 44), Size = new Size(296, 20) };
                var btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(152, 76), Size = new Size(75, 23) };
                var btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(233, 76), Size = new Size(75, 23) };

                form.Text = caption;
                form.ClientSize = new Size(320, 110);
                form.FormBorderStyle = FormBorderStyle.FixedDialog;
                form.StartPosition = FormStartPosition.CenterParent;
                form.MinimizeBox = false;
                form.MaximizeBox = false;
                form.ShowInTaskbar = false;
                form.Controls.AddRange(new Control[] { label, textBox, btnOk, btnCancel });
                form.AcceptButton = btnOk;
                form.CancelButton = btnCancel;
                textBox.SelectAll();

                var result = form.ShowDialog(owner);
                if (result == DialogResult.OK)
                    value = textBox.Text;
                return result;
            }
        }
    }
}
