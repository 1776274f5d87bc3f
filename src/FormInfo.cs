using System;
using System.Reflection;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// The information dialog: the program's name and version and what it is.
    /// </summary>
    public partial class FormInfo : Form
    {
        public FormInfo()
        {
            InitializeComponent();
            var name = Assembly.GetExecutingAssembly().GetName();
            lblVersion.Text = String.Format("{0} {1}", name.Name, name.Version);
        }
    }
}
