using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace ColorBug.Tests
{
    /// <summary>
    /// Starts the program as Program.Main joins it: FormMain with MainPresenter over MainModel,
    /// shown; and reaches the form's controls and private members.
    /// </summary>
    internal sealed class App : IDisposable
    {
        public readonly FormMain Form;
        public readonly MainPresenter Presenter;
        public readonly MainModel Model;

        private App(FormMain form, MainPresenter presenter, MainModel model)
        {
            Form = form;
            Presenter = presenter;
            Model = model;
        }

        /// <summary>
        /// Starts the program; without keepSettings as a first start, with no saved settings.
        /// </summary>
        public static App Start(bool keepSettings = false)
        {
            if (!keepSettings)
            {
                var directory = UserSettings.GetSettingsDirectory();
                File.Delete(Path.Combine(directory, "ColorBugSettings.xml"));
                File.Delete(Path.Combine(directory, "ColorBugSnapshot.png"));
            }
            var form = new FormMain();
            var model = new MainModel();
            var presenter = new MainPresenter(model);
            presenter.RegisterView(form);
            form.Show();
            Application.DoEvents();
            return new App(form, presenter, model);
        }

        public T Find<T>(string name) where T : Control
        {
            return (T)Form.Controls.Find(name, true)[0];
        }

        public ToolStripItem Item(string name)
        {
            return Item(Find<ToolStrip>("toolStripMain").Items, name);
        }

        private static ToolStripItem Item(ToolStripItemCollection items, string name)
        {
            foreach (ToolStripItem item in items)
            {
                var found = (item.Name == name) ? item
                    : (item is ToolStripDropDownItem) ? Item(((ToolStripDropDownItem)item).DropDownItems, name) : null;
                if (found != null)
                    return found;
            }
            return null;
        }

        public object Field(string name)
        {
            return Get(Form, name);
        }

        public void Call(string method, params object[] args)
        {
            Call(Form, method, args);
        }

        public ColorPalette SelectedPalette
        {
            get { return (ColorPalette)Find<ComboBox>("cmbPalettes").SelectedItem; }
        }

        /// <summary>
        /// The active work color as RGB.
        /// </summary>
        public Color ActiveColor
        {
            get { return HslColor.HslToRgb(Model.WorkColors[(WorkColorIndex)Field("_workColorIndex")]); }
        }

        public static object Get(object target, string name)
        {
            return target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(target);
        }

        public static void Call(object target, string method, params object[] args)
        {
            target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(target, args);
        }

        public static void MouseDown(Control control, int x, int y)
        {
            Call(control, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, x, y, 0));
            Application.DoEvents();
        }

        public static Color Rgb(HslColor color)
        {
            return HslColor.HslToRgb(color);
        }

        public static void AssertRgb(int r, int g, int b, Color color)
        {
            Xunit.Assert.Equal(Color.FromArgb(r, g, b).ToArgb(), color.ToArgb());
        }

        public void Dispose()
        {
            if (!Form.IsDisposed)
                Form.Close();
            Form.Dispose();
        }
    }
}
