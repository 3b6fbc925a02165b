/*
 * Tests of the main window's link list, settings dialog, about box and exit command, each driving
 * a real MainForm on Ui's shared UI thread. WithMainForm shows the form, runs the body and closes
 * the form, and AddLinks enters links one at a time through the text box and the add button. A
 * modal dialog is answered by queuing Ui.Answer before the click that opens it. The settings test
 * stores the count in Program.Config and in the static shownCount, and reads both back within the
 * same test.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Hosting;
using KeywordsSpy;
using Xunit;

public class MainFormTests
{
    /// <summary>Shows a MainForm, as Program.Main does once the licence checks pass, and closes it after body.</summary>
    internal static void WithMainForm(Action<MainForm> body)
    {
        Ui.Run(() =>
        {
            using (var form = new MainForm())
            {
                form.Show();
                // Handles the messages queued by Show before the body touches any control.
                Application.DoEvents();
                body(form);
                form.Close();
            }
        });
    }

    internal static void AddLinks(MainForm form, params string[] links)
    {
        foreach (string link in links)
        {
            // The text box is filled before the add button is pressed, because the button is
            // enabled only while there is text, as the first test checks.
            Ui.Get<TextBox>(form, "KeywordText").Text = link;
            Ui.Click(form, "Добавить");
        }
    }

    private static CheckedListBox Links(MainForm form)
    {
        return Ui.Get<CheckedListBox>(form, "KeywordsList");
    }

    [Fact]
    public void AddLinkAddsTrimmedTextCheckedAndNeedsText()
    {
        WithMainForm(form =>
        {
            // With the text box still empty, the add button must be disabled.
            Assert.False(Ui.Get<Button>(form, "AddKeyword").Enabled);
            // Leading and trailing spaces are expected to be trimmed, and the new item is expected
            // to be checked.
            AddLinks(form, "  alpha.test/news  ");
            Assert.Equal(new object[] { "alpha.test/news" }, Links(form).Items.Cast<object>());
            Assert.True(Links(form).GetItemChecked(0));
        });
    }

    [Fact]
    public void ImportAddsEachNonBlankLineChecked()
    {
        string file = Path.Combine(Ui.Folder, "links.txt");
        // Blank and whitespace-only lines are expected to be skipped and the others trimmed, so
        // four lines give two items.
        File.WriteAllText(file, "alpha.test\n\n   \n beta.test \n");
        WithMainForm(form =>
        {
            // Queued before the click, so the timer types the file name into the open dialog that
            // the import button shows.
            Ui.Answer(Ui.FileName(file));
            Ui.Click(form, "Импорт...");
            Assert.Equal(new object[] { "alpha.test", "beta.test" }, Links(form).Items.Cast<object>());
            Assert.Equal(2, Links(form).CheckedItems.Count);
        });
        File.Delete(file);
    }

    [Fact]
    public void CheckAllAndUncheckAllSetEveryItem()
    {
        WithMainForm(form =>
        {
            AddLinks(form, "alpha.test", "beta.test");
            // Item 0 is unchecked first, so the select-all button has something to change.
            Links(form).SetItemChecked(0, false);
            Ui.Click(form, "Выбрать всё");
            Assert.Equal(2, Links(form).CheckedItems.Count);
            Ui.Click(form, "Снять выбор");
            Assert.Empty(Links(form).CheckedItems);
        });
    }

    [Fact]
    public void RemoveCheckedAsksAndRemovesOnlyAfterYes()
    {
        WithMainForm(form =>
        {
            AddLinks(form, "alpha.test", "beta.test", "gamma.test");
            // Item 1 is both unchecked and selected, which shows that removal follows the check
            // marks and not the selection.
            Links(form).SetItemChecked(1, false);
            Links(form).SelectedIndex = 1;

            // Refusing the confirmation must leave all three items in place.
            Ui.Answer(box => Ui.Click(box, "No"));
            Ui.Click(form, "Удалить выбор");
            Assert.Equal(3, Links(form).Items.Count);

            Ui.Answer(box => Ui.Click(box, "Yes"));
            Ui.Click(form, "Удалить выбор");
            Assert.Equal(new object[] { "beta.test" }, Links(form).Items.Cast<object>());
        });
    }

    /// <summary>
    /// Set by the dialog answer, so the test can check which count the settings dialog showed when
    /// it opened.
    /// </summary>
    private static decimal shownCount;

    private static Action<Form> SetCount(int count, DialogResult button)
    {
        return dialog =>
        {
            // Reads the first visible NumericUpDown, records its starting value, sets the new
            // count, and then presses the button whose DialogResult matches.
            var upDown = Ui.All(dialog).OfType<NumericUpDown>().First(c => c.Visible);
            shownCount = upDown.Value;
            upDown.Value = count;
            Ui.All(dialog).OfType<Button>().First(b => b.DialogResult == button).PerformClick();
        };
    }

    [Fact]
    public void SettingsShowsTheCountOkSetsItAndCancelKeepsIt()
    {
        WithMainForm(form =>
        {
            // The first item of the first menu opens the settings dialog.
            var settings = form.MainMenuStrip.Items.Cast<ToolStripMenuItem>().First().DropDownItems[0];
            Program.Config.SetCurrentCount(5);
            Ui.Answer(SetCount(3, DialogResult.OK));
            settings.PerformClick();
            // The dialog opened with the count set beforehand (5), and OK stored the new one (3).
            Assert.Equal(5, shownCount);
            Assert.Equal(3, Program.Config.GetCurrentCount());

            // Cancel discards the 7 that was typed, so the dialog opened on 3 and the stored count
            // stays 3.
            Ui.Answer(SetCount(7, DialogResult.Cancel));
            settings.PerformClick();
            Assert.Equal(3, shownCount);
            Assert.Equal(3, Program.Config.GetCurrentCount());
        });
    }

    [Fact]
    public void AboutShowsTheVersionAndOpensRegistration()
    {
        WithMainForm(form =>
        {
            string version = null;
            bool registration = false;
            // Two answers, used in order: the first handles the about box, collects every
            // control's text and opens registration from inside the answer, and the second handles
            // the registration dialog.
            Ui.Answer(
                about =>
                {
                    version = string.Join(" ", Ui.All(about).Select(c => c.Text));
                    Ui.Click(about, "Регистрация");
                    about.Close();
                },
                text =>
                {
                    registration = text is RegistrationDialog;
                    text.Close();
                });
            form.MainMenuStrip.Items[1].PerformClick();
            // The texts of all controls are joined, so it is enough that the version appears
            // anywhere in them.
            Assert.Contains("1.3.1", version);
            Assert.True(registration);
        });
    }

    [Fact]
    public void ExitClosesTheMainWindow()
    {
        WithMainForm(form =>
        {
            ((ToolStripMenuItem)form.MainMenuStrip.Items[0]).DropDownItems[1].PerformClick();
            Application.DoEvents();
            Assert.True(form.IsDisposed);
        });
    }
}
