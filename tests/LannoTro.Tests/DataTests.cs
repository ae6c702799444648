/*
 * Exercises the program's data layer against real files and checks what comes back. Three tests
 * open a classUniwersalDataBase in a fresh temporary directory, add, edit, find and delete meters,
 * persons or owners with their sites, and compare the returned rows and out values. The remaining
 * tests first fill Program's static fields (settings, bazaDanychClass, interface language) and
 * then check the meters window, the persisted user settings, fuse Ia lookups and the default
 * protocol settings. The meters window test adds a meter to the shared catalogue and deletes it
 * again in its finally block.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LannoTro.DastawcyDanych;
using LannoTro.DastawcyDanych.BazaDanych;
using LannoTro.DastawcyDanych.BazaDanych.UniwersalData;
using LannoTro.DastawcyDanych.Protocol;
using LannoTro.Pomocnicze;
using Xunit;

// The tests share Program's static state and the user's data files, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace LannoTro.Tests
{
    /// <summary>
    /// The program's own data: the user's settings, the catalogue of meters and persons, the fuse
    /// catalogue and the default protocol settings.
    /// </summary>
    public class DataTests
    {
        /// <summary>
        /// Returns a new empty temporary directory whose path ends with a separator, so callers can
        /// append file names directly. It also sets Program.katalogEXE to the test output
        /// directory, as the other tests do before they build a data class.
        /// </summary>
        private static string NowyKatalog()
        {
            // The GUID in "N" format is 32 hex digits without hyphens, so every call gets its own
            // directory and no test sees another's files.
            string katalog = Path.Combine(Path.GetTempPath(), "LannoTroData" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(katalog);
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            return katalog;
        }

        [Fact]
        public void Meters_AreAddedEditedFoundAndDeleted_WithTheirPrecisionAndEmptyDates()
        {
            // The store starts over an empty directory, and the finally block disposes it even
            // when an assertion fails.
            classUniwersalDataBase baza = new classUniwersalDataBase(NowyKatalog());
            try
            {
                // The first meter has a calibration date but DateTime.MinValue as its next date;
                // the second has MinValue for both dates and empty certificate and lab strings.
                Assert.True(baza.DodajMiernik("Earth tester", "earth meter", "SN-1", "2000 Ω", "2 %", new DateTime(2026, 1, 5), DateTime.MinValue, "C-17", "Lab A", null));
                Assert.True(baza.DodajMiernik("Installation tester", "multimeter", "SN-2", "1000 V", "1 %", DateTime.MinValue, DateTime.MinValue, "", "", null));

                // Filtering on "SN-1" must return exactly one row, so SN-2 is not matched.
                DataTable znalezione = baza.DajMierniki("SN-1");
                Assert.Single(znalezione.Rows);
                DataRow miernik = znalezione.Rows[0];
                Assert.Equal("2000 Ω", miernik["MIE_MaxValue"]);
                Assert.Equal("2 %", miernik["MIE_Precision"]);
                Assert.Equal(new DateTime(2026, 1, 5), miernik["MIE_CalibrationDate"]);
                // The MinValue passed as the next calibration date is expected back as DBNull, so
                // an empty date reads back as no value rather than as the minimum date.
                Assert.Equal(DBNull.Value, miernik["MIE_NextCalibrationDate"]);

                // The key is read as a string because UpdateMiernik and UsunMiernik take the id as
                // a string.
                string id = miernik["MIEk_1_ID"].ToString();
                // The serial stays SN-1, so the re-read at the next line finds the same row with
                // the new range, precision and next date.
                Assert.True(baza.UpdateMiernik(id, "Earth tester", "earth meter", "SN-1", "20 kΩ", "3 %", new DateTime(2026, 1, 5), new DateTime(2027, 1, 5), "C-18", "Lab B", null));
                miernik = baza.DajMierniki("SN-1").Rows[0];
                Assert.Equal("20 kΩ", miernik["MIE_MaxValue"]);
                Assert.Equal("3 %", miernik["MIE_Precision"]);
                Assert.Equal(new DateTime(2027, 1, 5), miernik["MIE_NextCalibrationDate"]);

                Assert.True(baza.UsunMiernik(id));
                Assert.Empty(baza.DajMierniki("SN-1").Rows);
                // An empty filter lists every meter, and only SN-2 is left, so there is one row.
                Assert.Single(baza.DajMierniki("").Rows);
            }
            finally
            {
                baza.Dispose();
            }
        }

        [Fact]
        public void Persons_RoundTrip_WithTheirSignatureAndWithoutALicenceDate()
        {
            classUniwersalDataBase baza = new classUniwersalDataBase(NowyKatalog());
            try
            {
                // A 300-byte signature whose last byte is 7 makes the round-trip comparison check
                // the whole array, not only zeros.
                byte[] podpis = new byte[300];
                podpis[299] = 7;
                // The 10-byte scan lies below the size limit noted further down, so it is expected
                // back as null.
                Assert.True(baza.DodajOsobe("Nowak", "Anna", "Street 1", "E/123", "inspector", podpis, DateTime.MinValue, new byte[10]));

                long id;
                string adres, stanowisko;
                DateTime dataUprawnien;
                byte[] odczytanyPodpis, skan;
                // DajOsobe takes the first name before the surname, which is the reverse of
                // DodajOsobe and EdytujOsobe.
                Assert.True(baza.DajOsobe("Anna", "Nowak", "E/123", out id, out adres, out stanowisko, out dataUprawnien, out odczytanyPodpis, out skan));
                Assert.Equal("Street 1", adres);
                Assert.Equal("inspector", stanowisko);
                // A MinValue licence date comes back unchanged as MinValue.
                Assert.Equal(DateTime.MinValue, dataUprawnien);
                Assert.Equal(podpis, odczytanyPodpis);
                // An image of 256 bytes or less counts as none.
                Assert.Null(skan);

                // The edit passes null for the scan and sets a real licence date, which the
                // re-read must return.
                Assert.True(baza.EdytujOsobe(id.ToString(), "Nowak", "Anna", "Street 2", "E/123", "manager", podpis, new DateTime(2030, 6, 1), null));
                Assert.True(baza.DajOsobe("Anna", "Nowak", "E/123", out id, out adres, out stanowisko, out dataUprawnien, out odczytanyPodpis, out skan));
                Assert.Equal("manager", stanowisko);
                Assert.Equal(new DateTime(2030, 6, 1), dataUprawnien);

                Assert.True(baza.UsunOsobe(id.ToString()));
                // After the only person is deleted, an empty filter lists nothing.
                Assert.Empty(baza.DajOsoby("").Rows);
            }
            finally
            {
                baza.Dispose();
            }
        }

        [Fact]
        public void Owners_AndTheirSites_AreAddedEditedAndDeletedTogether()
        {
            classUniwersalDataBase baza = new classUniwersalDataBase(NowyKatalog());
            try
            {
                // DodajWlasciciel returns the new owner's id, and a positive value means it was
                // added.
                long firma = baza.DodajWlasciciel("Energo Ltd", "Energo", "Street 1", "00-001 Town", "", "", "", "", "", "123");
                Assert.True(firma > 0);
                // The site is tied to the owner through the owner id passed as a string.
                Assert.True(baza.DodajMiejsce(firma.ToString(), "Plant", "P", "Road 2", "00-002 Town", "", "", "", "", "") > 0);
                Assert.True(baza.EdytujWlasciciela(firma.ToString(), "Energo S.A.", "Energo", "Street 1", "00-001 Town", "", "", "", "", "", "123"));

                // Only the edited name contains "S.A.", so finding it shows that the edit was
                // stored and that the filter matches part of a name.
                DataTable firmy = baza.DajFirmy("S.A.");
                Assert.Single(firmy.Rows);
                Assert.Equal("Energo S.A.", firmy.Rows[0]["WLA_Nazwa"]);
                // DajObiektyFirmy takes an int, so the long id is cast.
                Assert.Single(baza.DajObiektyFirmy((int)firma).Rows);

                // Deleting the owner must also remove its site, as the next two assertions check.
                Assert.True(baza.UsunWlasiciela(firma.ToString()));
                Assert.Empty(baza.DajFirmy("").Rows);
                Assert.Empty(baza.DajObiektyFirmy((int)firma).Rows);
            }
            finally
            {
                baza.Dispose();
            }
        }

        [Fact]
        public void MetersWindow_ListsTheCatalogue_WithTheColumnsOfTheDefaultSettings()
        {
            // Program's state is built in the same order as in the ProtocolTests constructor:
            // executable directory, admin settings, data, language, then LoadDataNoLang.
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            Program.adminProgramSetting = new adminDefaultSettingClass(defaultSetting.Directory.AllUser);
            Program.bazaDanych = new bazaDanychClass();
            Program.interfaceLang = new myLang3(langSource.PathToLangXML("English"));
            Program.bazaDanych.LoadDataNoLang();
            // A unique serial lets the test find its own meter among whatever the shared catalogue
            // already holds, and delete it in the finally block.
            string sn = "SN-" + Guid.NewGuid().ToString("N");
            // Calibrated a year ago, due for the next calibration yesterday.
            Program.bazaDanych.Zasoby.DodajMiernik("Earth tester", "earth meter", sn, "2000 Ω", "2 %", DateTime.Today.AddYears(-1), DateTime.Today.AddDays(-1), "", "", null);
            frmMierniki okno = new frmMierniki();
            okno.Width = 1000;
            okno.Height = 700;
            try
            {
                // The window is modal, as the main window opens it; a timer reads the grid and closes it.
                DataGridView siatka = (DataGridView)okno.Controls.Find("dataGridView1", true)[0];
                // The values -1 and null mean the timer never ran; if so, the assertions below
                // fail on them.
                int wiersze = -1;
                string[] podpowiedzi = null;
                // The hint a pointer over the meter's cell of a column gets (Mono's grid never asks).
                Func<string, string> podpowiedz = kolumna =>
                {
                    // Locates the grid row of the added meter by its serial; First throws if the
                    // window did not list it.
                    int wiersz = siatka.Rows.Cast<DataGridViewRow>().First(w => sn.Equals(w.Cells["MIE_SN"].Value)).Index;
                    // The event arguments type has no public constructor, so it is built by
                    // reflection from its non-public one, with an empty starting text and the row
                    // and column indices.
                    DataGridViewCellToolTipTextNeededEventArgs zdarzenie = (DataGridViewCellToolTipTextNeededEventArgs)Activator.CreateInstance(typeof(DataGridViewCellToolTipTextNeededEventArgs),
                        BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { "", wiersz, siatka.Columns[kolumna].Index }, null);
                    // Calls the window's private handler as the grid would for a resting pointer;
                    // the handler writes its hint into ToolTipText.
                    typeof(frmMierniki).GetMethod("dataGridView1_CellToolTipTextNeeded", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(okno, new object[] { siatka, zdarzenie });
                    return zdarzenie.ToolTipText;
                };
                // A Windows Forms timer ticks on the UI thread only while ShowDialog's message
                // loop runs, 300 ms after start, once the window has been shown.
                Timer zegar = new Timer { Interval = 300 };
                zegar.Tick += (s, e) =>
                {
                    // Stopping first keeps a second tick from repeating the reads while the window
                    // closes.
                    zegar.Stop();
                    wiersze = siatka.Rows.Count;
                    podpowiedzi = new[] { podpowiedz("MIE_CalibrationDate"), podpowiedz("MIE_NextCalibrationDate") };
                    // Closing ends ShowDialog, so execution continues at the timer's disposal.
                    okno.Close();
                };
                zegar.Start();
                okno.ShowDialog();
                zegar.Dispose();

                // The window must list as many rows as the catalogue returns for an empty filter,
                // that is, every meter.
                Assert.Equal(Program.bazaDanych.Zasoby.DajMierniki("").Rows.Count, wiersze);
                Assert.False(siatka.Columns["MIEk_1_ID"].Visible);
                Assert.True(siatka.Columns["MIE_SN"].Visible);
                Assert.Equal("Serial number", siatka.Columns["MIE_SN"].HeaderText);
                Assert.IsType<DataGridViewImageColumn>(siatka.Columns["MIE_CalibrationDocument"]);
                // The overdue hint is on the next calibration date, where the icon is.
                Assert.Equal(new[] { "", Program.interfaceLang.ReadString("frmMierniki", "DateCalibrationEnd", "DateCalibrationEnd") }, podpowiedzi);
            }
            finally
            {
                // The window is disposed first; then the added meter is found again by its serial
                // and deleted, leaving the shared catalogue as it was.
                okno.Dispose();
                DataTable dodany = Program.bazaDanych.Zasoby.DajMierniki(sn);
                Program.bazaDanych.Zasoby.UsunMiernik(dodany.Rows[0]["MIEk_1_ID"].ToString());
                Program.bazaDanych.Dispose();
            }
        }

        [Fact]
        public void UserSetting_SurvivesReopen_AndCompatibleWithMPI530IsTheSameKey()
        {
            string katalog = NowyKatalog();
            // The settings live in the given directory. They are disposed before being reopened,
            // so the second instance reads what the first one stored.
            userProgramSettingClass ustawienia = new userProgramSettingClass(katalog);
            ustawienia.SetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, "PR/");
            // The flag is written through SetValue with its settingElement and read back through
            // the CompatibleWithMPI530 property, so both must use the same key.
            ustawienia.SetValue(userProgramSettingClass.settingElement.compatibleWithMPI530, true);
            ustawienia.Dispose();

            ustawienia = new userProgramSettingClass(katalog);
            try
            {
                // The empty string is only the default for a missing value; the stored prefix is
                // expected instead.
                Assert.Equal("PR/", ustawienia.GetValue(userProgramSettingClass.settingElement.NumberPrzedrostekProtocol, ""));
                Assert.True(ustawienia.CompatibleWithMPI530);
            }
            finally
            {
                ustawienia.Dispose();
            }
        }

        [Fact]
        public void FuseIa_ComesFromTheCatalogue_AndIsMissingForAnUnknownFuse()
        {
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            Program.bazaDanych = new bazaDanychClass();
            try
            {
                // An errorCode of 0 means bazaDanychClass opened without error, before any Fuse
                // reads the fuse catalogue.
                Assert.Equal(0, Program.bazaDanych.errorCode);
                Fuse bezpiecznik = new Fuse { Name = "gG", Characteristic = "gG", In = 16, ta = 0.4m };
                // A gG fuse of 16 A with ta 0.4 s is expected to give Ia = 107 A from the
                // catalogue.
                Assert.Equal(107m, bezpiecznik.Ia);
                bezpiecznik = new Fuse { Name = "MCB", Characteristic = "B", In = 16, ta = 5 };
                // A type B breaker of 16 A with ta 5 s is expected to give 80 A, which is 5 × 16.
                Assert.Equal(80m, bezpiecznik.Ia);

                // No catalogue entry exists for 17 A, so Ia is negative and its text form is "-".
                Fuse nieznany = new Fuse { Name = "gG", Characteristic = "gG", In = 17, ta = 0.4m };
                Assert.True(nieznany.Ia < 0);
                Assert.Equal("-", nieznany.IaString);
            }
            finally
            {
                Program.bazaDanych.Dispose();
            }
        }

        [Fact]
        public void DefaultProtocolSetting_ForATable_HoldsOnlyThatTablesColumnSetups()
        {
            Program.katalogEXE = AppDomain.CurrentDomain.BaseDirectory + "\\";
            Program.bazaDanych = new bazaDanychClass();
            try
            {
                Program.bazaDanych.LoadDataNoLang();
                defaultSettingSQLite ustawienia = Program.bazaDanych.defaultProtocolSetting;
                // VersionSettin, as the name stands, must be positive once LoadDataNoLang has run.
                Assert.True(ustawienia.VersionSettin > 0);
                DataTable tabela = ustawienia.GetDefaultSettingForTable(TableAndElements.TableR07);
                Assert.NotEmpty(tabela.Rows);
                foreach (DataRow wiersz in tabela.Rows)
                {
                    // Each key has the form table.column.property, so every row of R07's settings
                    // must start with "TableR07.".
                    Assert.StartsWith("TableR07.", wiersz["SET_Key"].ToString());
                }
                Assert.Equal("Fuses", ustawienia.GetValue("TableR07.TAB_FuseName.typ", null));
                // An unknown key returns the default that was passed, here null.
                Assert.Null(ustawienia.GetValue("TableR07.TAB_NoSuchColumn.typ", null));
            }
            finally
            {
                Program.bazaDanych.Dispose();
            }
        }
    }
}
