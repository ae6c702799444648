using System;
using System.IO;
using System.Text;
using System.Windows.Forms;

/// <summary>
/// The program's log file, shared by the program and the registration part. Each call appends one
/// timestamped line with a level word. Logging never throws: a failed write is dropped.
/// </summary>
public static class Logger
{
    private static readonly object blokada = new object();

    /// <summary>
    /// &lt;ProductName&gt;.log in the user's data folder, the parent of LocalUserAppDataPath
    /// (which ends in Company\Product\Version).
    /// </summary>
    public static string PathToLogFile
    {
        get
        {
            return Path.Combine(Path.GetDirectoryName(Application.LocalUserAppDataPath), Application.ProductName + ".log");
        }
    }

    /// <summary>
    /// important only marks the line; callers show their own message to the user.
    /// </summary>
    public static void WriteError(string message, bool important = false)
    {
        Zapisz(important ? "ERROR (important)" : "ERROR", message);
    }

    public static void LogInfo(string message)
    {
        Zapisz("INFO", message);
    }

    public static void LogError(string message)
    {
        Zapisz("ERROR", message);
    }

    private static void Zapisz(string poziom, string message)
    {
        try
        {
            string linia = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + poziom + ": " + message + Environment.NewLine;
            lock (blokada)
            {
                File.AppendAllText(PathToLogFile, linia, Encoding.UTF8);
            }
        }
        catch (Exception)
        {
            // A log that cannot be written must not stop the program.
        }
    }
}
