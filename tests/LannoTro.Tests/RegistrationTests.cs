/*
 * Checks the registration wizard and the stored registration record, reaching private members by
 * reflection where needed. Each test first calls Registration.Initialise with the same arguments,
 * then builds its own wizard window or record. KrokWysylki writes the user data and serial number
 * into the window's KlasaRejestracji, then creates the step-5 control for that window. The saving
 * test shows the window and pumps its message loop, so work done on a worker thread can call back
 * into it; the other two never show a window. Together they check that a saved request holds the
 * entered data, that an entered activation key is refused and that a stored key still leaves the
 * program in demo mode.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using reg;
using reg.FunkcjeWewnetrzne;
using reg_wspulne.Programy;
using Xunit;

namespace LannoTro.Tests
{
    /// <summary>
    /// The registration part: what the wizard stores never makes this machine registered.
    /// </summary>
    public class RegistrationTests
    {
        /// <summary>
        /// The wizard window with the user's data entered, on step 5 with the given method.
        /// </summary>
        private static CH5 KrokWysylki(frmRejestruj okno, int metoda)
        {
            // The values go into the data object held by the window, and the step created below is
            // given that same window.
            KlasaRejestracji.DaneUzytkownika dane = okno.KlasaRejestracji.DaneUrzytkownika;
            dane.Nazwa = "Firm";
            dane.FullName = "Firm Ltd";
            dane.Ulica = "Street 1";
            dane.Kod = "00-001";
            dane.Miasto = "Town";
            dane.Kraj = "Country";
            dane.Email = "firm@example.com";
            okno.KlasaRejestracji.SN.SN = "SN-7";
            CH5 krok = new CH5(okno);
            // The number picks how the request is sent: the file-saving case uses 1 and the
            // key-entry case uses 3.
            krok.metodaWysylki = metoda;
            return krok;
        }

        [Fact]
        public void SaveToFile_WritesTheRequestWithTheEnteredDataOnTheDesktop()
        {
            Registration.Initialise(256, false, "English");
            string pulpit = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            // CreateDirectory does nothing when the folder already exists, and File.Delete does
            // not throw when the file is missing, so the read below can only find a file written
            // during this run.
            Directory.CreateDirectory(pulpit);
            string plik = Path.Combine(pulpit, "REGISTRATION_LannoTro.txt");
            File.Delete(plik);
            frmRejestruj okno = new frmRejestruj(256, "English");
            try
            {
                okno.ShowControl(KrokWysylki(okno, 1));
                okno.Show();
                // The step saves on a worker thread once it is shown; it enables Next when the file
                // is written, then stores the record and calls back into the window once more.
                Control dalej = okno.Controls.Find("ribbonButtonNext", true)[0];
                // Waits at most 100 × 50 ms, about five seconds, pumping messages so the worker's
                // calls onto the UI thread can run.
                for (int i = 0; i < 100 && !dalej.Enabled; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                // About half a second more lets the storing of the record and the last callback
                // finish before the file is read and the window closed.
                for (int i = 0; i < 10; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }
                string tresc = File.ReadAllText(plik);
                // Each entered value appears in the file as Key:[value].
                Assert.Contains("ProgramID:[256]", tresc);
                Assert.Contains("Nazwa:[Firm]", tresc);
                Assert.Contains("Miasto:[Town]", tresc);
                Assert.Contains("EMail:[firm@example.com]", tresc);
                Assert.Contains("SN:[SN-7]", tresc);
                // The hardware id is computed here with the same call and argument, so the
                // expected text matches this machine.
                Assert.Contains("HID:[" + funkcjeReg.DajHIDCPU(4) + "]", tresc);
            }
            finally
            {
                okno.Close();
                okno.Dispose();
            }
        }

        [Fact]
        public void EnteredActivationKey_IsRefused()
        {
            Registration.Initialise(256, false, "English");
            frmRejestruj okno = new frmRejestruj(256, "English");
            try
            {
                CH5 krok = KrokWysylki(okno, 3);
                MethodInfo sprawdz = typeof(CH5).GetMethod("SprawdzPoprawnoscKodu", BindingFlags.NonPublic | BindingFlags.Instance);
                // The array is kept in a variable because Invoke writes a by-reference argument
                // back into it. The key is "04-" followed by the hardware id with its dashes
                // removed and its first two characters dropped.
                object[] argumenty = { "04-" + funkcjeReg.DajHIDCPU(4).Replace("-", "").Substring(2) };
                Assert.False((bool)sprawdz.Invoke(krok, argumenty));
                // On refusal the method has replaced the passed text with this message.
                Assert.Equal(" AK CRC error", argumenty[0]);
            }
            finally
            {
                okno.Dispose();
            }
        }

        [Fact]
        public void StoredRecordWithAnActivationKey_LeavesTheProgramInDemo()
        {
            Registration.Initialise(256, false, "English");
            funkcjeReg.ZapiszREG("Firm", "Firm Ltd", "Street 1", "00-001", "Town", "Country", "123", "", "a@b.c",
                false, false, ListaProgramow.LannoTro, "SN-1", "", true, "01234567890123456789012345678901", funkcjeReg.DajHIDCPU(1));
            Assert.Equal(ListaProgramow.LannoTro, Reg.aktualnyProgram);
            // The record as Reg.a3 and Reg.a4 open it.
            MethodInfo otworz = typeof(Reg).GetMethod("OtworzRekord", BindingFlags.NonPublic | BindingFlags.Static);
            // The record is opened the same way the registration code opens it, to see that the
            // key really was stored.
            using (RegistryKey rekord = (RegistryKey)otworz.Invoke(null, null))
            {
                Assert.Equal("01234567890123456789012345678901", rekord.GetValue(Reg.WartoscAK));
            }
            // Checking succeeds, yet the program stays in demo, so a stored key alone does not
            // make it registered.
            Assert.True(Registration.CheckRegistration());
            Assert.True(Registration.IsDemo);
        }
    }
}
