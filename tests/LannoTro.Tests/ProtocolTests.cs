/*
 * Creates, saves, reopens and closes protocol files through classProtokol with the same global
 * state the main window uses. xUnit makes a new instance for each test. The constructor then fills
 * Program's static fields and a fresh temporary directory, and Dispose closes any protocol still
 * open before disposing the main form and the data. NowyProtokol stores each new protocol in
 * Program.protokol, which the main window and Dispose both read. The class's other part reuses the
 * same fixture and helper for its printing tests.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Windows.Forms;
using LannoTro.DastawcyDanych;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.KontrolkiGlowne;
using LannoTro.KontrolkiGlowne.badania;
using LannoTro.Pomocnicze;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// Protocol files through classProtokol, as the main window creates, saves and opens them.
    /// </summary>
    public partial class ProtocolTests : IDisposable
    {
        /// <summary>
        /// The temporary directory that holds this test's protocol files.
        /// </summary>
        private readonly string katalog;

        /// <summary>
        /// The order matters: katalogEXE comes first, then the settings, data and language, and the
        /// main form last. Program.kryptonManager is taken from that form, so the form must already
        /// exist.
        /// </summary>
        public ProtocolTests()
        {
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            Program.interfaceLang = new myLang3(langSource.PathToLangXML("English"));
            Program.bazaDanych.LoadDataNoLang();
            Program.mainForm = new MainFormClass();
            Program.kryptonManager = Program.mainForm.kryptonManager;
            katalog = Path.Combine(Path.GetTempPath(), "LannoTroProt" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(katalog);
        }

        public void Dispose()
        {
            // A test may already have cleared Program.protokol, for example by closing the main
            // window, so it is checked before being closed and set to null for the next test.
            if (Program.protokol != null)
            {
                Program.protokol.Close(false);
                Program.protokol = null;
            }
            Program.mainForm.Dispose();
            Program.bazaDanych.Dispose();
        }

        /// <summary>
        /// Creates the protocol in this test's directory, asserts that CreateNew succeeded and
        /// stores it in Program.protokol before returning it.
        /// </summary>
        private classProtokol NowyProtokol(string nazwa)
        {
            Program.protokol = new classProtokol(Path.Combine(katalog, nazwa));
            Assert.True(Program.protokol.CreateNew());
            return Program.protokol;
        }

        [Fact]
        public void NewProtocol_SavedAndReopened_KeepsItsTreeAndDefinition()
        {
            // Setting the next number to 1 makes the number predictable: this protocol takes 0001
            // and the counter moves to 2.
            Program.bazaDanych.userProgramSetting.SetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 1);
            classProtokol protokol = NowyProtokol("a.sp2");
            long obiekt = protokol.ObiectTree.AddObject(0, "Switchboard A");
            protokol.ObiectTree.AddObject(obiekt, "Circuit 1");
            protokol.mainInformationData.Set(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxCustomer, "ACME Plant");
            // The protocol is saved and closed, then read back through a new instance from the
            // file.
            protokol.Save();
            protokol.Close(false);

            Program.protokol = protokol = new classProtokol(Path.Combine(katalog, "a.sp2"));
            Assert.True(protokol.Open(false, false, false));
            // Node 0 is the root, so only Switchboard A is at top level and Circuit 1 sits under
            // it.
            TreeNode[] obiekty = protokol.ObiectTree.GetNodsChildFor(0);
            Assert.Single(obiekty);
            Assert.Equal("Switchboard A", obiekty[0].Text);
            Assert.Equal("Circuit 1", obiekty[0].Nodes[0].Text);
            Assert.Equal("ACME Plant", protokol.mainInformationData.Get(ProtocolClassMainSettings.KeyEnum.TITLE_PAGE_textBoxCustomer, ""));
            // The stored next number 1 is this protocol's number; the next protocol gets 2.
            Assert.Equal("RAP - 0001 - " + DateTime.Now.Year, protokol.mainInformationData.NumerProtokoluValue);
            Assert.Equal(2, Program.bazaDanych.userProgramSetting.GetValue(userProgramSettingClass.settingElement.NumberNextProtocol, 0));
            // A freshly opened protocol must not count as modified.
            Assert.False(protokol.isModified);

            // A file of an older structure version opens and is brought up to the current one.
            protokol.ustawienia.ProtocolVersionStructure = 3;
            protokol.Save();
            protokol.Close(false);
            Program.protokol = protokol = new classProtokol(Path.Combine(katalog, "a.sp2"));
            Assert.True(protokol.Open(false, false, false));
            // The file saved as structure version 3 is expected to open as version 4.
            Assert.Equal(4, protokol.ustawienia.ProtocolVersionStructure);
        }

        /// <summary>
        /// Closing the main window closes its protocol as the Close button does: Cancel on the save
        /// prompt keeps the window and the new object, Yes saves it and leaves no working copy, also
        /// with the cursor in a table's grid.
        /// </summary>
        [Fact]
        public void ClosingTheMainWindow_CancelKeepsTheProtocolOpen_YesSavesItAndEnds()
        {
            string plik = Path.Combine(katalog, "close.sp2");
            // The window's Load shows the start screen, which reads the registration (demo here).
            Registration.Initialise(256, false, Program.Lang.WczytajJezyk());
            // Showing the window and pumping messages lets its Load run before the protocol is
            // created.
            Program.mainForm.Show();
            Application.DoEvents();
            Assert.True(Program.mainForm.CreateNew(plik, true));
            // Selecting the new object as the current node makes the child panel its tests panel,
            // which the next line asserts.
            Program.protokol.ObiectTree.CurrentTREk_1_ID = Program.protokol.ObiectTree.AddObject(0, "Room 1").ToString();
            // The cursor stays in a cell of the new object's R01 table while the window closes.
            mainObiectBadania panel = Assert.IsType<mainObiectBadania>(kontrolkaChild.oknoDziecka);
            panel.DodajTabele(TableAndElements.TableR01);
            DataGridView siatka = panel.AktywnaTabela.dataGridView;
            // One row is added so that row 0 exists for the current cell; with focus in the grid,
            // the cell stays in edit while the window closes.
            panel.AktywnaTabela.AddNewDataRowInEndTable(1);
            siatka.CurrentCell = siatka.Rows[0].Cells["TAB_Rs"];
            Assert.True(siatka.Focus());

            NaKomunikacie(DialogResult.Cancel);
            Program.mainForm.Close();
            // Cancel must leave the window open and the protocol loaded.
            Assert.True(Program.mainForm.Visible);
            Assert.NotNull(Program.protokol);

            NaKomunikacie(DialogResult.Yes);
            Program.mainForm.Close();
            Assert.Null(Program.protokol);
            // After Yes, Program.protokol is cleared and no working copy named with a trailing
            // underscore remains.
            Assert.False(File.Exists(plik + "_"));
            // Reopening from the file confirms that the object added after creation was saved.
            Program.protokol = new classProtokol(plik);
            Assert.True(Program.protokol.Open(false, false, false));
            Assert.Equal("Room 1", Assert.Single(Program.protokol.ObiectTree.GetNodsChildFor(0)).Text);
        }

        [Fact]
        public void Undo_RevertsTheLastChangeOnly()
        {
            classProtokol protokol = NowyProtokol("b.sp2");
            protokol.ObiectTree.AddObject(0, "Switchboard A");
            protokol.ObiectTree.AddObject(0, "Switchboard B");
            Assert.Equal(2, protokol.ObiectTree.GetNodsChildFor(0).Length);

            // Undo removes only Switchboard B, the last change, and keeps A.
            Assert.True(protokol.UNDORollbackLast());
            TreeNode[] obiekty = protokol.ObiectTree.GetNodsChildFor(0);
            Assert.Single(obiekty);
            Assert.Equal("Switchboard A", obiekty[0].Text);
        }

        [Fact]
        public void OpeningADatabaseThatIsNotAProtocol_IsRefused()
        {
            string plik = Path.Combine(katalog, "other.sp2");
            // A valid SQLite database with an unrelated table is written, so the file opens but
            // holds none of a protocol's tables.
            using (SQLiteConnection polaczenie = new SQLiteConnection("Data Source=" + plik + ";Version=3;"))
            {
                polaczenie.Open();
                using (SQLiteCommand polecenie = new SQLiteCommand("CREATE TABLE Other (a TEXT)", polaczenie))
                {
                    polecenie.ExecuteNonQuery();
                }
            }
            // Clearing the pools releases pooled connections, so the file is no longer held when
            // classProtokol opens it.
            SQLiteConnection.ClearAllPools();

            classProtokol protokol = new classProtokol(plik);
            // Open returns false for a database that is not a protocol.
            Assert.False(protokol.Open(false, false, false));
        }
    }
}
