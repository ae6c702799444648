using System;
using System.Windows.Forms;
using System.IO;
using System.Security.AccessControl;
using System.Security;
using System.Security.Principal;
using System.Data.Common;
using System.Xml.Serialization;

using System.Data.SQLite;
using System.Diagnostics;

internal class ApplicationDataAndAccesInSystem
{
  /// <summary>
  /// Grants FullControl on the file to every account already listed in its explicit rules. Errors
  /// are logged and never thrown.
  /// </summary>
  internal static void SetFileAttributes(string plik)
	{
		try
		{
			if (File.Exists(plik) == false) { return; }

			// Version 6 and later only; older systems leave the file as it is.
			if (Environment.OSVersion.Version.Major < 6) { return; }


			System.Security.AccessControl.FileSecurity fileSecurity = null;
			System.Security.AccessControl.AuthorizationRuleCollection acl = null;

			try
			{
				// Get a FileSecurity object that represents the
				// current security settings.
				fileSecurity = File.GetAccessControl(plik);
				if (fileSecurity == null)
				{
					return;
				}

				// Explicit rules only, not inherited ones, read as NTAccount names.
				acl = fileSecurity.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));
			}
			catch (Exception exstrace)
			{
        Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + exstrace.Message, false);
				return;
			}

			if (acl == null)
			{
				return;
			}

			// The rules are added to the fileSecurity object, not to the acl being iterated, so
			// the loop is not altered by them.
			foreach (System.Security.AccessControl.AuthorizationRule rule in acl)
			{

				var mSUserName = rule.IdentityReference.Value;

				// Add the FileSystemAccessRule to the security settings. 
				fileSecurity.AddAccessRule(new System.Security.AccessControl.FileSystemAccessRule(mSUserName,
																		System.Security.AccessControl.FileSystemRights.FullControl,
																		System.Security.AccessControl.AccessControlType.Allow));
			}
			// Set the new access settings.
			File.SetAccessControl(plik, fileSecurity);

		}
		catch (Exception ex)
		{
      Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: message:" + ex.Message, false);
      Logger.WriteError("ApplicationDataAndAccesInSystem.SetFileAttributes: stackTrace:" + ex.StackTrace, false);
		}
	}

	/// <summary>
	/// Same as SetFileAttributes but for a directory. Failures are only logged.
	/// </summary>
	internal static void SetDirectoryAttributes(string directory)
	{
		try
		{
			if (Directory.Exists(directory) == false) { return; }
			if (Environment.OSVersion.Version.Major < 6) { return; }


			// Get a FileSecurity object that represents the
			// current security settings.
			DirectorySecurity dirSecur = Directory.GetAccessControl(directory);

			var acl = dirSecur.GetAccessRules(false, true, Type.GetType("System.Security.Principal.NTAccount"));

			foreach (System.Security.AccessControl.AuthorizationRule rule in acl)
			{

				var mSUserName = rule.IdentityReference.Value;

				// Add the FileSystemAccessRule to the security settings.
				dirSecur.AddAccessRule(new FileSystemAccessRule(mSUserName,
																		System.Security.AccessControl.FileSystemRights.FullControl,
																		System.Security.AccessControl.AccessControlType.Allow));
			}

			// Set the new access settings.
			Directory.SetAccessControl(directory, dirSecur);
		}
		catch (Exception ex)
		{
      Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: " + ex.Message, false);
      Logger.WriteError("ApplicationDataAndAccesInSystem.SetDirectoryAttributes: stackTrace:" + ex.StackTrace, false);
		}
	}

  /// <summary>
	/// Zwraca katalog do zapisu plików zewnętrznych na potrzeby programu
	/// </summary>
	internal static string CurrentPublicDataDirectory
	{
		get
		{
			// Goes one level up from CommonAppDataPath and always ends with a directory separator,
			// so callers can append names directly.
			string katalog = Path.GetFullPath(Path.Combine(Application.CommonAppDataPath, ".."));

			if (!katalog.EndsWith(Path.DirectorySeparatorChar.ToString())) { katalog = katalog + Path.DirectorySeparatorChar; }
			return katalog;

		}
	}

  internal static string CreatePublicDirectory(string DirectoryName)
	{
		string dir;
    // Both branches return the same path. Creation happens only when the folder is missing.
    if (Directory.Exists(CurrentPublicDataDirectory + DirectoryName) == false)
    {
			Directory.CreateDirectory(CurrentPublicDataDirectory + DirectoryName);
			dir = CurrentPublicDataDirectory + DirectoryName;
		}
		else
		{
			dir = CurrentPublicDataDirectory + DirectoryName;
		}
		return dir;
	}

	/// <summary>
	/// File.Copy throws if a destination file already exists, so copying into a partly filled
	/// folder stops at the first clash.
	/// </summary>
	public static void CopyFolderRecursively(string sourceFolder, string destFolder)
	{
		if (!Directory.Exists(destFolder))
			Directory.CreateDirectory(destFolder);
		string[] files = Directory.GetFiles(sourceFolder);
		foreach (string file in files)
		{
			string name = Path.GetFileName(file);
			string dest = Path.Combine(destFolder, name);
			File.Copy(file, dest);
		}
		string[] folders = Directory.GetDirectories(sourceFolder);
		foreach (string folder in folders)
		{
			string name = Path.GetFileName(folder);
			string dest = Path.Combine(destFolder, name);
			ApplicationDataAndAccesInSystem.CopyFolderRecursively(folder, dest);
		}
	}


	/// <summary>
    /// Kopiuje plik zewnętrzny do vezpscoierzego zapiu danych
    /// </summary>
	internal static string CreatePublicDataFile(string sourceFile, string destinationFile)
	{
		string publicDataDirectory = CurrentPublicDataDirectory;
		//sprawdza czy istanieje plik tlumaczen fun
		if (File.Exists(publicDataDirectory + destinationFile) == false)
		{
			if (File.Exists(sourceFile))
			{
				if (Directory.Exists(Path.GetDirectoryName(publicDataDirectory + destinationFile)) == false)
				{
					// Only a newly created folder gets its rights widened; an existing one is left
					// unchanged.
					Directory.CreateDirectory(Path.GetDirectoryName(publicDataDirectory + destinationFile));
					SetDirectoryAttributes(Path.GetDirectoryName(publicDataDirectory + destinationFile));
				}

				File.Copy(sourceFile, publicDataDirectory + destinationFile);
				SetFileAttributes(publicDataDirectory + destinationFile);
			}
		}
		return publicDataDirectory;
	}

	/// <summary>
	/// Zwraca katalog do zapisu plików zewnętrznych na potrzeby programu
	/// </summary>
	internal static string CurrentUserDataDirectory
	{
		get
		{
			string katalog = Path.GetFullPath(Path.Combine(Application.LocalUserAppDataPath, ".."));

			if (!katalog.EndsWith(Path.DirectorySeparatorChar.ToString())) { katalog = katalog + Path.DirectorySeparatorChar; }
			return katalog;
		}
	}

	/// <summary>
	/// Kopiuje plik zewnętrzny do przeznaczonego dla aktualnego użytkownika na danym kompputerze
	/// </summary>
	internal static string CreateCurrentUserDataFile(string sourceFile, string destinationFile)
	{
		// Unlike the public variant, this does not create missing subfolders, so destinationFile
		// needs an existing directory.
		string publicDataDirectory = CurrentUserDataDirectory;
		//sprawdza czy istanieje plik tlumaczen fun
		if (File.Exists(publicDataDirectory + destinationFile) == false)
		{
			if (File.Exists(sourceFile))
			{
				File.Copy(sourceFile, publicDataDirectory + destinationFile);
				SetFileAttributes(publicDataDirectory + destinationFile);
			}
		}
		return publicDataDirectory;
	}

	/// <summary>
    /// Testuje czy prawa dostępu do podanego katalogu pozwalają na zapis wybranego pliku.
    /// Wykorzystywane na przykład aby zapisać plik projektu w tym katalogu.
    /// </summary>
    /// <param name="userDirectory">katalog na zapis pliku</param>
	internal static bool CanUseThisDirectoryToSaveUserProjectFile(string userDirectory)
	{
		if (string.IsNullOrEmpty(userDirectory)) { return false; }

		//sprawdza czy plik znajduje się w katalogu programu
		string programfiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
		if (userDirectory.StartsWith(programfiles)) { return false; }

		//sprawdza czy plik znajduje się w katalogu systemowym
		programfiles = Environment.GetFolderPath(Environment.SpecialFolder.System);
		if (userDirectory.StartsWith(programfiles)) { return false; }
		return true;
	}
}
