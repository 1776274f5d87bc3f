using System;
using System.Windows.Forms;

namespace ColorBug
{
    /// <summary>
    /// Shows the CSS made from the export template and the three gradient colors. The template
    /// can be edited and is handed to the presenter, which keeps it with the settings.
    /// </summary>
    public partial class FormCssExport : Form
    {
        private IMainPresenter _presenter;
        private string _colorLight;
        private string _colorMain;
        private string _colorDark;

        public FormCssExport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Translates the form, keeps the colors and shows the presenter's template with its
        /// result.
        /// </summary>
        public void RegisterPresenter(IMainPresenter presenter, string colorLight, string colorMain, string colorDark)
        {
            _colorLight = colorLight;
            _colorMain = colorMain;
            _colorDark = colorDark;
            presenter.Language.TranslateForm(this);
            txtTemplate.Text = presenter.GetCssExportTemplate();
            RefreshResult();
            // Registered last, so that showing the template doesn't count as an edit.
            _presenter = presenter;
        }

        private void RefreshResult()
        {
            var template = txtTemplate.Text;
            txtResult.Text = template
                .Replace("%LIGHT%", _colorLight)
                .Replace("%MAIN%", _colorMain)
                .Replace("%DARK%", _colorDark);
        }

        private void txtTemplate_TextChanged(object sender, EventArgs e)
        {
            RefreshResult();
            if (_presenter != null)
                _presenter.OnCssExportTemplateChanged(txtTemplate.Text);
        }

        private void btnCopy_Click(object sender, EventArgs e)
        {
            // Nothing is copied for empty text. The text stays on the clipboard after the program ends.
            if (!String.IsNullOrEmpty(txtResult.Text))
                Clipboard.SetDataObject(txtResult.Text, true);
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
