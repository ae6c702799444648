using System;
using System.IO;

/// <summary>
/// Locates the program-wide default settings file. Whether the all-users file exists decides
/// whether this is the first start of the program.
/// </summary>
static class defaultSetting
{
  private const string nazwaPliku = "defaultSetting.xml";

  public enum Directory { AllUser }

  /// <summary>
  /// Returns the full path of the settings file for the given directory. The folder is not
  /// created here and the file may not exist yet.
  /// </summary>
  public static string fileLocalisation(Directory d)
  {
    // AllUser is the only directory, so every value maps to the shared data folder.
    return Path.Combine(ApplicationDataAndAccesInSystem.CurrentPublicDataDirectory, nazwaPliku);
  }
}
