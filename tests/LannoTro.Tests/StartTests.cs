/*
 * Starts the program along the path Program.Main takes, then checks the main window, its language
 * menu, the settings file, the recent-files list and the language-file reader. NaOknieGlownym
 * fills the static Program fields in order, each step reading what an earlier one set. The
 * interface language comes from the database's user settings, the language-dependent data and
 * registration use that language, and the window is built last. The window and database are closed
 * and disposed even when the body throws. The remaining tests make their own objects, and those
 * that change a stored file or setting put it back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using LannoTro.DastawcyDanych;
using LannoTro.Pomocnicze;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// xUnit runs the tests of one class one after another, which these tests need because they
    /// share the static Program fields.
    /// </summary>
    public class StartTests
    {
        /// <summary>
        /// The steps of Program.Main up to the main window: settings, database, language,
        /// registration, then the window, whose Load shows the start screen and sets the title;
        /// then w runs on the shown window, which is closed afterwards.
        /// </summary>
        private static void NaOknieGlownym(Action w)
        {
            // With the trailing separator, as Program.Main gives it (the fuse catalogue reads Data\ beside it).
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\') + "\\";
            // Settings are read for all users, as at program start.
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            // The chain stops here when opening the database reported a nonzero error code.
            Assert.Equal(0, Program.bazaDanych.errorCode);
            Program.interfaceLang = new myLang3(langSource.PathToLangXML(Program.bazaDanych.userProgramSetting.interfaceLang));
            // Data that does not depend on language loads first, then the data for the language
            // name the language file reports, such as English.
            Program.bazaDanych.LoadDataNoLang();
            Program.bazaDanych.LoadDataForLang(Program.interfaceLang.WczytajJezyk());
            // Registration is initialised only after the language is loaded, with that language's
            // name.
            Registration.Initialise(256, false, Program.Lang.WczytajJezyk());
            Program.mainForm = new MainFormClass();
            // The shared Krypton manager is taken from the new window, so it exists only once the
            // window is built.
            Program.kryptonManager = Program.mainForm.kryptonManager;
            try
            {
                // Show raises Load, and DoEvents runs the messages queued by it before the body
                // looks at the window.
                Program.mainForm.Show();
                Application.DoEvents();
                w();
            }
            finally
            {
                // Cleanup runs in reverse order of creation: window first, then the database.
                Program.mainForm.Close();
                Program.mainForm.Dispose();
                Program.bazaDanych.Dispose();
            }
        }

        [Fact]
        public void StartChain_OpensTheStartScreenWithTheDemoHolderInTheTitle()
        {
            NaOknieGlownym(() =>
            {
                Assert.True(Registration.IsDemo);
                string template = Program.Lang.ReadString("MainFormClass", "RegisterFor", null);
                // The template must have the %3% slot, or the holder's name could not appear in
                // the title.
                Assert.Contains("%3%", template);
                // The program's own product name and version (the test runner is the entry here).
                Assembly program = typeof(Program).Assembly;
                string product = program.GetCustomAttribute<AssemblyProductAttribute>().Product;
                string version = program.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
                // The expected title is the template with %1% as product, %2% as version and %3%
                // as whatever Registration.UserName gives in demo mode.
                Assert.Equal(template.Replace("%1%", product).Replace("%2%", version).Replace("%3%", Registration.UserName), Program.mainForm.Text);
                // The start screen is found among the window's direct controls under this key.
                Assert.True(Program.mainForm.Controls.ContainsKey("startControlClass"));
            });
        }

        private static object Pole(object obiekt, string nazwa)
        {
            // Reads a private instance field by name; for a misspelled name GetField returns null
            // and GetValue then throws NullReferenceException.
            return obiekt.GetType().GetField(nazwa, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(obiekt);
        }

        /// <summary>
        /// The language menu lists the shipped languages; its Polish item puts the ribbon and the
        /// start screen into Polish and stores the choice, its English item puts them back.
        /// </summary>
        [Fact]
        public void LanguageMenu_SwitchesTheWindowToPolishAndBack()
        {
            NaOknieGlownym(() =>
            {
                // The click stores the chosen language in the user settings, so the old value is
                // kept here and restored in the finally block.
                string zapisany = Program.bazaDanych.userProgramSetting.interfaceLang;
                try
                {
                    // The expected texts are read straight from each language file rather than
                    // from the window.
                    Lang polski = new myLang3(langSource.PathToLangXML("Polish"));
                    Lang angielski = new myLang3(langSource.PathToLangXML("English"));
                    // The click handler is private, so it is invoked by reflection with the menu
                    // item as sender.
                    MethodInfo kliknij = typeof(MainFormClass).GetMethod("LangItem_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                    ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton mierniki = (ComponentFactory.Krypton.Ribbon.KryptonRibbonGroupButton)Pole(Program.mainForm, "buttonMierniki");
                    Control ekranStartowy = Program.mainForm.Controls["startControlClass"];
                    // The menu is fetched again at every call and searched by item text; Single
                    // throws when no item, or more than one, has that text.
                    Func<string, object> pozycja = jezyk =>
                    {
                        ComponentFactory.Krypton.Toolkit.KryptonContextMenu menu = (ComponentFactory.Krypton.Toolkit.KryptonContextMenu)Pole(Program.mainForm, "contextMenuJezyk");
                        return menu.Items.Cast<ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem>().Single(p => p.Text == jezyk);
                    };

                    kliknij.Invoke(Program.mainForm, new[] { pozycja("Polish"), EventArgs.Empty });
                    Assert.Equal("Polish", Program.bazaDanych.userProgramSetting.interfaceLang);
                    Assert.Equal(polski.ReadString("MainFormClass", "buttonMierniki", null), mierniki.TextLine1);
                    Assert.Equal(polski.ReadString("startControlClass", "buttonNew", null), ekranStartowy.Controls.Find("buttonNew", true)[0].Text);
                    // The chosen item is shown checked.
                    Assert.True(((ComponentFactory.Krypton.Toolkit.KryptonContextMenuItem)pozycja("Polish")).Checked);

                    kliknij.Invoke(Program.mainForm, new[] { pozycja("English"), EventArgs.Empty });
                    Assert.Equal(angielski.ReadString("MainFormClass", "buttonMierniki", null), mierniki.TextLine1);
                    Assert.Equal(angielski.ReadString("startControlClass", "buttonNew", null), ekranStartowy.Controls.Find("buttonNew", true)[0].Text);
                    // The Polish and English texts differ for this button, so the English checks
                    // could not pass with the Polish text still in place.
                    Assert.NotEqual(mierniki.TextLine1, polski.ReadString("MainFormClass", "buttonMierniki", null));
                }
                finally
                {
                    Program.bazaDanych.userProgramSetting.interfaceLang = zapisany;
                }
            });
        }

        [Fact]
        public void SettingsFile_IsWrittenOnDisposeSoOnlyTheFirstStartFindsItMissing()
        {
            string plik = defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser);
            string kopia = plik + ".test";
            // An existing settings file is moved aside so that the constructor meets a missing
            // file.
            if (File.Exists(plik)) File.Move(plik, kopia);
            try
            {
                adminDefaultSettingClass ustawienia = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
                // Creating the settings object does not write the file.
                Assert.False(File.Exists(plik));
                ustawienia.Dispose();
                // Dispose is what writes it.
                Assert.True(File.Exists(plik));
            }
            finally
            {
                // When there was an original file, it replaces the one written during the run.
                if (File.Exists(kopia))
                {
                    File.Delete(plik);
                    File.Move(kopia, plik);
                }
            }
        }

        [Fact]
        public void RecentFiles_NewestFirstWithoutRepeatsAtMostTenAndOnlyExistingFiles()
        {
            bazaDanychClass baza = new bazaDanychClass();
            // A new random folder under the temp path keeps these files apart from any others.
            string katalog = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(katalog);
            try
            {
                // Twelve files, 0 to 11, are created and added in order, so 11 is the newest.
                for (int i = 0; i < 12; i++)
                {
                    string plik = Path.Combine(katalog, i + ".sp2");
                    File.WriteAllText(plik, "");
                    baza.ListaOstatnioOtwartychPlikowDodajNowy(plik);
                }
                // Adding 5 again moves it to the front instead of listing it twice.
                baza.ListaOstatnioOtwartychPlikowDodajNowy(Path.Combine(katalog, "5.sp2"));
                // 11 is deleted on disk after it was listed.
                File.Delete(Path.Combine(katalog, "11.sp2"));

                List<string> lista = baza.ListaOstatnioOtwartychPlikow;
                // Worked through: after twelve adds the list holds 11 down to 2, because only ten
                // are kept and 1 and 0 fall off. Re-adding 5 gives 5, 11, 10, 9, 8, 7, 6, 4, 3, 2,
                // and reading skips the missing 11, leaving nine names. The list is not refilled
                // with 1, so the limit is applied when adding, not when reading.
                Assert.Equal(new[] { "5", "10", "9", "8", "7", "6", "4", "3", "2" }, lista.ConvertAll(Path.GetFileNameWithoutExtension));
            }
            finally
            {
                // Directory.Delete with true removes the folder together with its files.
                Directory.Delete(katalog, true);
                baza.Dispose();
            }
        }

        [Fact]
        public void WczytajAutoDlaKontenera_SetsTextsByTagOrNameAndSkipsIgnoredControls()
        {
            // Section S has one key for the window caption, one matched by tag, one matched by
            // name and one whose control is on the ignore list.
            string xml = "<Settings language=\"Test\"><Section name=\"S\"><Key name=\"Text\" value=\"Caption\" />"
                + "<Key name=\"tagged\" value=\"By tag\" /><Key name=\"named\" value=\"By name\" /><Key name=\"ignored\" value=\"No\" /></Section></Settings>";
            myLang3 lang = new myLang3(new MemoryStream(Encoding.UTF8.GetBytes(xml)));
            using (Form form = new Form())
            {
                Panel panel = new Panel();
                Label tagged = new Label { Name = "x", Tag = "tagged", Text = "old" };
                Label named = new Label { Name = "named", Text = "old" };
                Label ignored = new Label { Name = "ignored", Text = "old" };
                Label unknown = new Label { Name = "unknown", Text = "old" };
                // The labels sit inside a panel, so they are reached only if the method walks into
                // child controls.
                panel.Controls.AddRange(new Control[] { tagged, named, ignored, unknown });
                form.Controls.Add(panel);

                // The list given last names the controls to leave alone.
                lang.WczytajAutoDlaKontenera(form.Controls, true, "S", new List<string> { "ignored" });

                // The Text key sets the caption of the form that owns the collection.
                Assert.Equal("Caption", form.Text);
                // A control's Tag is looked up before its Name; the name x has no key.
                Assert.Equal("By tag", tagged.Text);
                Assert.Equal("By name", named.Text);
                Assert.Equal("old", ignored.Text);
                // A control with no matching key keeps its text.
                Assert.Equal("old", unknown.Text);
            }
        }

        [Fact]
        public void ReadString_GivesTheFileTextOrTheCallersDefaultForAMissingKey()
        {
            myLang3 lang = new myLang3(langSource.PathToLangXML("English"));
            // WczytajJezyk returns the language name read from the file.
            Assert.Equal("English", lang.WczytajJezyk());
            Assert.Equal("Protocol files (*.sp2)|*.sp2", lang.ReadString("Other", "filterPE5file", "default"));
            // A missing key returns the caller's default.
            Assert.Equal("default", lang.ReadString("Other", "noSuchKey", "default"));
            // A missing section with a null default gives null.
            Assert.Null(lang.ReadString("noSuchSection", "filterPE5file", null));
        }
    }
}
