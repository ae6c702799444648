/*
 * Application entry point. It sets up WinForms, loads the admin settings, the database and the
 * interface language, and initialises registration. It then creates the main Krypton form,
 * switches off custom window chrome on some Windows versions, shows the first-start dialog if
 * needed, and runs the message loop. The static fields keep these main objects reachable from the
 * rest of the program. Setup stops with a silent return if the database reports an error or the
 * first-start dialog is cancelled. Any other exception is logged and shown in a message box.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Data.SqlClient;
using ComponentFactory.Krypton.Ribbon;
using ComponentFactory.Krypton.Toolkit;
using LannoTro;
static class Program
{
  internal static ComponentFactory.Krypton.Toolkit.KryptonManager kryptonManager;

  /// <summary>
  /// Główne obiekty programu
  /// </summary>
  internal static MainFormClass mainForm = null;
  internal static LannoTro.Pomocnicze.myLang3 interfaceLang = null;
	/// <summary>
	/// Null until Main has loaded the language, so callers that run earlier get null.
	/// </summary>
	internal static LannoTro.Pomocnicze.myLang3 Lang
	{
		get
		{
			return interfaceLang;
		}
	}
	internal static string katalogEXE = null;
  internal static LannoTro.DastawcyDanych.adminDefaultSettingClass adminProgramSetting = null;
  internal static LannoTro.DastawcyDanych.bazaDanychClass bazaDanych = null;
	internal static LannoTro.DastawcyDanych.Protocol.classProtokol protokol = null;

  /// <summary>
  /// Forces a Krypton form to repaint both its client and non-client areas and to process the paint
  /// at once.
  /// </summary>
  internal static void FixDisplay(KryptonForm form)
  {
    form.PerformNeedPaint(true);
    form.RecalcNonClient();
    form.RedrawNonClient();
    form.Refresh();
    form.Update();
  }

  internal static bool ShowMPI530 = true;

  /// <summary>
  /// Punkt startowy głównej aplikacji.
  /// </summary>
  [STAThread]
  static void Main(string[] args)
  {
    try
    {
      bool firstStart = false;
      Application.EnableVisualStyles();
      Application.SetCompatibleTextRenderingDefault(false);
      // The executable folder always ends with a backslash, so file names can be appended
      // directly.
      katalogEXE = Path.GetDirectoryName(System.Windows.Forms.Application.ExecutablePath) + "\\";

      //sprawdza czy pierwszy start programu
      firstStart = !File.Exists(defaultSetting.fileLocalisation(defaultSetting.Directory.AllUser));

      // The first-start check above runs before this settings object is built for the all-user
      // location.
      adminProgramSetting = new LannoTro.DastawcyDanych.adminDefaultSettingClass(defaultSetting.Directory.AllUser);

			bazaDanych = new LannoTro.DastawcyDanych.bazaDanychClass();
			// A non-zero errorCode ends the program without showing any window.
			if (bazaDanych.errorCode != 0)
			{
				return;
			}

      // The language file is chosen from the user's saved setting. Data without language text is
      // loaded first, then the text for the chosen language.
      interfaceLang = new LannoTro.Pomocnicze.myLang3(LannoTro.Pomocnicze.langSource.PathToLangXML(bazaDanych.userProgramSetting.interfaceLang));
			bazaDanych.LoadDataNoLang();
			bazaDanych.LoadDataForLang(interfaceLang.WczytajJezyk());
			
			// Must run before any Registration check, because it creates the object that those
			// checks use.
			Registration.Initialise(256, false, Program.Lang.WczytajJezyk());
			
			mainForm = new MainFormClass();
			mainForm.startArguments = args;
			kryptonManager = mainForm.kryptonManager;

      // Form chrome is disabled on Windows versions with major number below 6. It is also disabled
      // when the registry ReleaseId reads "1809" or cannot be read at all.
      if (Environment.OSVersion.Version.Major < 6)
      {
        Program.kryptonManager.GlobalAllowFormChrome = false;
      }
      else
      {
        //wyłączenie dla wersji win1809
        try
        {
          if (Microsoft.Win32.Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", "ReleaseId", "").ToString() == "1809")
          {
            Program.kryptonManager.GlobalAllowFormChrome = false;
          }
        }
        catch(Exception)
        {
          Program.kryptonManager.GlobalAllowFormChrome = false;
        }
      }

			//jeżeli pierwszy start to pokazuje okno pierwszego startu
			if (firstStart == true)
			{
				LannoTro.KontrolkiGlowne.FirstStart.frmFirstStart frmF = new LannoTro.KontrolkiGlowne.FirstStart.frmFirstStart();
				// Cancelling the first-start dialog exits before the main form is ever shown.
				if (frmF.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
				{
					return;
				}

				//tryb importu danych z programu PE4
				if (frmF.importFromPE4 == true)
				{
					LannoTro.KontrolkiGlowne.importDanych.frmImportDataFromPE4.importDataFromPE4();
				}
				frmF.Dispose();
			}

			// Blocks until the main form closes. The cleanup below runs only after that.
			Application.Run(mainForm);

			if (adminProgramSetting != null)
      {
        adminProgramSetting.Dispose();
      }

      if (bazaDanych != null)
      {
        bazaDanych.Dispose();
      }

      Application.DoEvents();
      GC.Collect();
    }
    catch (Exception exe)
    {
      // Logs the message, source, stack trace, target site and inner exception, then shows the
      // message to the user.
      Logger.WriteError("Program.Main - unknown error:" + exe.Message + "\n-----------" + exe.Source + "\n-------------\n" + exe.StackTrace + "\n--------------\n" + exe.TargetSite + "\n-----------\n" + exe.InnerException + "\n-----------\n", true);
      MessageBox.Show(exe.Message);
    }
  }
}
