using System;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// The start of the program.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Creates the main form and its presenter over a new model and runs the form.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            var form = new FormMain();
            var presenter = new MainPresenter(new MainModel());
            // RegisterView hands the presenter to the form, which FormMain_Load needs.
            presenter.RegisterView(form);
            Application.Run(form);
        }
    }
}
