/*
 * Exercises the palette commands and the two small dialogs through a started application, checking
 * both the model and the controls that show it. Each test opens its own app in a using block,
 * which disposes it at the end. The CSS export test reads the user settings back after that block,
 * so the edited template must already be stored by the time the app is disposed. The palette tests
 * call presenter methods directly and then look at the combo box, the selected palette and the
 * toolbar button states.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ColorBug.Tests
{
    public class DialogTests
    {
        [Fact]
        public void NewPaletteAddsAndSelectsANamedPalette()
        {
            using (var app = App.Start())
            {
                // On a fresh start only "User palette 1" exists, so the first free name the
                // presenter offers is number 2.
                Assert.Equal("User palette 2", app.Presenter.FindUnusedPaletteName());
                // The slash is dropped from the title. The new palette goes to the front of the
                // model's list and becomes the selection, and the rename button is enabled because
                // it is a user palette.
                app.Presenter.OnNewColorPalette("My/palette");
                Assert.Equal("Mypalette", app.SelectedPalette.Title);
                Assert.Same(app.Model.ColorPalettes[0], app.SelectedPalette);
                Assert.True(app.Item("btnRenamePalette").Enabled);

                var count = app.Model.ColorPalettes.Count;
                // An empty name adds nothing, so the combo box still holds as many entries as the
                // model held before the call.
                app.Presenter.OnNewColorPalette("");
                Assert.Equal(count, app.Find<ComboBox>("cmbPalettes").Items.Count);
            }
        }

        [Fact]
        public void RenameAndDeleteChangeOnlyUserPalettes()
        {
            using (var app = App.Start())
            {
                // On a fresh start, index 0 is the writable user palette and index 2 is the
                // read-only "Tango" palette.
                var user = app.Model.ColorPalettes[0];
                var tango = app.Model.ColorPalettes[2];
                // "Second" is inserted in front, which moves the original user palette to index 1
                // of the combo box; the renamed title is read from there.
                app.Presenter.OnNewColorPalette("Second");
                app.Presenter.OnRenameColorPalette(user, "Renamed");
                Assert.Equal("Renamed", ((ColorPalette)app.Find<ComboBox>("cmbPalettes").Items[1]).Title);

                // Renaming a read-only palette is ignored. While it is selected the delete button
                // is disabled, and a direct delete call leaves it in the model.
                app.Presenter.OnRenameColorPalette(tango, "Mine");
                Assert.Equal("Tango", tango.Title);
                app.Find<ComboBox>("cmbPalettes").SelectedItem = tango;
                Assert.False(app.Item("btnDeletePalette").Enabled);
                app.Presenter.OnDeleteColorPalette(tango);
                Assert.Contains(tango, app.Model.ColorPalettes);

                // Although "Tango" was selected, deleting the user palette leaves the selection on
                // "Second", which is now the first palette.
                app.Presenter.OnDeleteColorPalette(user);
                Assert.DoesNotContain(user, app.Model.ColorPalettes);
                Assert.Equal("Second", app.SelectedPalette.Title);
            }
        }

        [Fact]
        public void CssExportFillsTheResultAndHandsAnEditedTemplateOn()
        {
            using (var app = App.Start())
            {
                using (var dialog = new FormCssExport())
                {
                    // The three colours fill the light, main and dark placeholders in that order.
                    // The gradient runs from the first to the third, the second appears on its
                    // own, and no percent sign from a placeholder may remain.
                    dialog.RegisterPresenter(app.Presenter, "#aaaaaa", "#bbbbbb", "#cccccc");
                    var template = (TextBox)dialog.Controls.Find("txtTemplate", true)[0];
                    var result = (TextBox)dialog.Controls.Find("txtResult", true)[0];
                    Assert.Equal(app.Presenter.GetCssExportTemplate(), template.Text);
                    Assert.Contains("linear-gradient(to bottom, #aaaaaa, #cccccc)", result.Text);
                    Assert.Contains("#bbbbbb", result.Text);
                    Assert.DoesNotContain("%", result.Text);
                    Assert.Equal("CSS export", dialog.Text);

                    // Editing the template reworks the result at once: %MAIN% becomes #bbbbbb,
                    // %LIGHT% becomes #aaaaaa and %DARK% becomes #cccccc.
                    template.Text = "x { color: %MAIN%; border-color: %LIGHT% %DARK%; }";
                    Assert.Equal("x { color: #bbbbbb; border-color: #aaaaaa #cccccc; }", result.Text);
                    // The dialog is shown with the main form as owner before the copy click, and
                    // the clipboard must then hold exactly the result text.
                    dialog.Show(app.Form);
                    ((Button)dialog.Controls.Find("btnCopy", true)[0]).PerformClick();
                    Assert.Equal(result.Text, Clipboard.GetText());
                }
                // Once the dialog is gone the presenter hands out the edited template, and once
                // the app is disposed the settings loaded from disk hold it too.
                Assert.Equal("x { color: %MAIN%; border-color: %LIGHT% %DARK%; }", app.Presenter.GetCssExportTemplate());
            }
            var settings = UserSettings.Load();
            Assert.Equal("x { color: %MAIN%; border-color: %LIGHT% %DARK%; }", settings.CssExportTemplate);
        }

        [Fact]
        public void InfoShowsTheAssemblyVersion()
        {
            using (var app = App.Start())
            using (var info = new FormInfo())
            {
                // Translation is applied to the form first, and then the texts of its top-level
                // controls are checked. One must name the product together with the assembly
                // version, and none may start with a digit, so a bare version number doesn't pass.
                app.Presenter.Language.TranslateForm(info);
                var version = typeof(FormMain).Assembly.GetName().Version.ToString();
                var texts = info.Controls.Cast<Control>().Select(c => c.Text).ToList();
                Assert.Contains(texts, t => t.Contains("ColorBug") && t.Contains(version));
                Assert.DoesNotContain(texts, t => char.IsDigit(t[0]));
            }
        }
    }
}
